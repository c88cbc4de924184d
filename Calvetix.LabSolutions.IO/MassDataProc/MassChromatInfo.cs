/*
 * Defines two data-contract classes (parallel intensity and retention-time arrays, and a single
 * string member) and a class that holds one QCCheckParam in memory and moves it to and from a
 * compound-file stream in a fixed binary layout. LoadQCCheckParam fills the held object from a
 * stream, or with defaults when no stream is given, and SaveQCCheckParam writes it back field by
 * field in the same order. IsReadable checks the stored version number, but loading does not check
 * it itself. Get, Set, CopyFrom and Compare give other code access to the held object and compare
 * copies, and the modified flag changes only through its own two methods.
 */
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;
using System.IO.Compression;

// 20190604 システムチューンアップキットVer2の機能:セキュリティ強化対応  --->
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using System.Runtime.InteropServices.ComTypes;
// 20190604 システムチューンアップキットVer2の機能:セキュリティ強化対応 <---


namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// マスクロマトのクロマトグラム情報を保持するクラスです。
    /// </summary>
    [DataContract]

    class MassChromatInfo
    {
        /// <summary>
        /// マスクロマトのクロマトグラム（強度）
        /// </summary>
        [DataMember()]
        public int[] ChromIntList;

        /// <summary>
        /// マスクロマトのクロマトグラム（保持時間）
        /// </summary>
        [DataMember()]
        public float[] RetTimeList;
    }

    // 20190604 システムチューンアップキットVer2の機能:セキュリティ強化対応  --->
    /// <summary>
    /// パスワード情報をjsonファイルに保存する際のタグ名の設定をしているクラスです。
    /// </summary>
    [DataContract]
    class JsonPassword
    {
        /// <summary>
        /// データ保持名:password
        /// </summary>
        [DataMember()]
        public string password;
    }
    // 20190604 システムチューンアップキットVer2の機能:セキュリティ強化対応 <---



    // 20190605 システムチューンアップキットVer2の機能:定量QC --->

    // 20190604 システムチューンアップキットVer2の機能:定量QC
    /// <summary>
    /// 内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータを管理するクラス
    /// </summary>
    class QCCheckParamObject
    {
        #region Constants
        /// <summary>
        /// 構造体のバージョン
        /// </summary>
        private const ushort STRUCTURE_QCCHECK_VERSION = 1;
        #endregion

        #region Private fields
        /// <summary>
        /// 内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータ
        /// </summary>
        private QCCheckParam _qcCheckParam;
        #endregion

        #region Public/internal properties
        /// <summary>
        /// 変更の有無フラグ
        /// </summary>
        public bool IsModified { get; private set; }

        /// <summary>
        /// 内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータ情報をメモリに読み込んでいるか
        /// </summary>
        public bool IsLoading
        {
            get
            {
                // The object counts as loaded as soon as the field is allocated, so this is true
                // after LoadQCCheckParam, SetQCCheckParam, or CopyFrom from a loaded source, but
                // not after GetQCCheckParamRef alone.
                if (null == _qcCheckParam)
                {
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// QCCheckparamObjectクラスの新しいインスタンスを初期化します。
        /// </summary>
        internal QCCheckParamObject()
        {
        }

        #endregion

        #region Public/internal methods

        /// <summary>
        /// 最新バージョンの構造体かチェックします。
        /// </summary>
        internal bool IsReadable(IStream stream)
        {
            // A null stream counts as readable (true), because loading without a stream just sets
            // the defaults.
            bool bRet = false; //ReadStreamがnullだったり最新の構造体でなかったら false

            if (stream != null)
            {
                // Any exception from reading the stream is caught and leaves the result false. A
                // stream shorter than two bytes makes ReadUInt16 throw EndOfStreamException, so it
                // counts as unreadable.
                try
                {
                    using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        ushort usVersion = reader.ReadUInt16();

                        // このバージョン＋同じバージョンなら有効 
                        if (STRUCTURE_QCCHECK_VERSION >= usVersion)
                        {
                            bRet = true;
                        }
                    }
                }
                catch
                { }
            }
            else
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// フラグを "変更あり" に設定します。
        /// </summary>
        internal void SetModifiedFlag()
        {
            // Nothing in this class calls these two methods, so loading, saving, Set and CopyFrom
            // leave IsModified as it was.
            IsModified = true;
        }

        /// <summary>
        /// フラグを "変更なし"に設定します。
        /// </summary>
        internal void ClearModifiedFlag()
        {
            IsModified = false;
        }

        /// <summary>
        /// データセットをロードします。（公開パラメータ専用）
        /// </summary>
        /// <param name="stream">データセット（stream）</param>
        /// <returns>戻り値の列挙型の説明をご参照ください。</returns>
        /// <remarks>
        /// </remarks>
        internal IoModuleResult LoadQCCheckParam(IStream stream = null)
        {
            IoModuleResult retVal;

            // 合成バイナリデータを削除し、初期値設定
            DeleteQCCheckParam();

            // With no stream (creation mode) the result is S_OK whether or not the defaults were
            // set.
            if (null == stream)
            {
                // Createモードなので各データの初期値を設定する
                if (Tool.Succeeded(AllocateMemoryQCCheckParam()))
                {
                    // 初期値設定
                    SetInitialData_QCCheckParam(_qcCheckParam);
                }
                return IoModuleResult.S_OK;
            }

            IoModuleResult retAlloc = AllocateMemoryQCCheckParam();

            if (Tool.Succeeded(retAlloc))
            {
                try
                {
                    // Fields are read little-endian in a fixed order that must match
                    // SaveQCCheckParam exactly. The layout is a 2-byte version and 2 reserved
                    // bytes (4), then four 32-byte blocks (two Int16, three Single, 16 reserved),
                    // then an Int16 flag and 14 reserved bytes: 4 + 128 + 16 = 148 bytes.
                    using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        // ------------------ 構造体 ---------------------------
                        _qcCheckParam.StructureVersion = reader.ReadUInt16();

                        // リザーブ分読み飛ばし
                        reader.ReadBytes(2);

                        // ------------------ StandardQCCheckParam ---------------------------
                        _qcCheckParam.Standard.UseAccuracyPerc = reader.ReadInt16();
                        // These four fields finish the Standard block: after the two Int16 and
                        // three Single values (16 bytes), the 16 reserved bytes below bring the
                        // block to 32.
                        _qcCheckParam.Standard.UseDevPerc = reader.ReadInt16();
                        _qcCheckParam.Standard.AccuracyDownLimit = reader.ReadSingle();
                        _qcCheckParam.Standard.AccuracyUpLimit = reader.ReadSingle();
                        _qcCheckParam.Standard.DevPercRange = reader.ReadSingle();

                        // リザーブ分読み飛ばし
                        reader.ReadBytes(4 * sizeof(int));


                        // ------------------ ControlQCCheckParam ---------------------------
                        _qcCheckParam.Control.UseAccuracyPerc = reader.ReadInt16();
                        // The Control block has the same 32-byte shape as Standard and starts at
                        // byte 36.
                        _qcCheckParam.Control.UseDevPerc = reader.ReadInt16();
                        _qcCheckParam.Control.AccuracyDownLimit = reader.ReadSingle();
                        _qcCheckParam.Control.AccuracyUpLimit = reader.ReadSingle();
                        _qcCheckParam.Control.DevPercRange = reader.ReadSingle();

                        // リザーブ分読み飛ばし
                        reader.ReadBytes(4 * sizeof(int));

                        // ------------------ UnknownQCCheckParam ---------------------------
                        _qcCheckParam.Unknown.UseAccuracyPerc = reader.ReadInt16();
                        // The Unknown block has the same layout and starts at byte 68.
                        _qcCheckParam.Unknown.UseDevPerc = reader.ReadInt16();
                        _qcCheckParam.Unknown.AccuracyDownLimit = reader.ReadSingle();
                        _qcCheckParam.Unknown.AccuracyUpLimit = reader.ReadSingle();
                        _qcCheckParam.Unknown.DevPercRange = reader.ReadSingle();

                        // リザーブ分読み飛ばし
                        reader.ReadBytes(4 * sizeof(int));

                        // ------------------ SpikedQCCheckParam ---------------------------
                        _qcCheckParam.Spiked.UseAccuracyPerc = reader.ReadInt16();
                        // The Spiked block has the same layout and starts at byte 100; the check
                        // flag follows at byte 132.
                        _qcCheckParam.Spiked.UseDevPerc = reader.ReadInt16();
                        _qcCheckParam.Spiked.AccuracyDownLimit = reader.ReadSingle();
                        _qcCheckParam.Spiked.AccuracyUpLimit = reader.ReadSingle();
                        _qcCheckParam.Spiked.DevPercRange = reader.ReadSingle();

                        // リザーブ分読み飛ばし
                        reader.ReadBytes(4 * sizeof(int));

                        // ------------------ 判定フラグ ---------------------------
                        _qcCheckParam.CheckFlag = reader.ReadInt16();

                        // リザーブ分読み飛ばし
                        reader.ReadBytes(7 * sizeof(short));


                    }
                    retVal = IoModuleResult.S_OK;
                }

                catch
                {
                    retVal = retAlloc;
                }
            }
            else
            {
                // 内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータメモリ取得に失敗しました。
                retVal = retAlloc;
            }
            return retVal;
        }

        /// <summary>
        ///  データセットをセーブします。（公開パラメータ専用）
        /// </summary>
        /// <param name="stream">データセット（stream）</param>
        /// <returns>戻り値の列挙型の説明をご参照ください。</returns>
        /// <remarks>
        /// </remarks>
        internal IoModuleResult SaveQCCheckParam(IStream stream)
        {
            // Without a target stream nothing is written and E_FAIL is returned.
            if (null == stream)
            {
                // ストリームにオブジェクトが入っていません。
                return IoModuleResult.E_FAIL;
            }

            // データセットをセーブ 
            IoModuleResult retVal = IoModuleResult.E_FAIL;

            try
            {
                // The record is first built completely in memory, and the target stream gets a
                // single write only after every field has been written.
                using (MemoryStream writeStream = new MemoryStream())
                using (BinaryWriter writer = new BinaryWriter(writeStream))
                {
                    // ------------------ 構造体 ---------------------------
                    writer.Write(_qcCheckParam.StructureVersion);

                    // リザーブ分書込み
                    writer.Write(new byte[2]);

                    // ------------------ StandardQCCheckParam ---------------------------
                    writer.Write(_qcCheckParam.Standard.UseAccuracyPerc);
                    // The number of bytes each Write produces depends on the declared type of each
                    // property, so keeping those types equal to the types LoadQCCheckParam reads
                    // keeps the two methods in step.
                    writer.Write(_qcCheckParam.Standard.UseDevPerc);
                    writer.Write(_qcCheckParam.Standard.AccuracyDownLimit);
                    writer.Write(_qcCheckParam.Standard.AccuracyUpLimit);
                    writer.Write(_qcCheckParam.Standard.DevPercRange);

                    // リザーブ分書込み
                    writer.Write(new byte[4 * sizeof(int)]);


                    // ------------------ ControlQCCheckParam ---------------------------
                    writer.Write(_qcCheckParam.Control.UseAccuracyPerc);
                    // Control, then Unknown and Spiked, are written in the same order as they are
                    // read.
                    writer.Write(_qcCheckParam.Control.UseDevPerc);
                    writer.Write(_qcCheckParam.Control.AccuracyDownLimit);
                    writer.Write(_qcCheckParam.Control.AccuracyUpLimit);
                    writer.Write(_qcCheckParam.Control.DevPercRange);

                    // リザーブ分書込み
                    writer.Write(new byte[4 * sizeof(int)]);

                    // ------------------ UnknownQCCheckParam ---------------------------
                    writer.Write(_qcCheckParam.Unknown.UseAccuracyPerc);
                    writer.Write(_qcCheckParam.Unknown.UseDevPerc);
                    writer.Write(_qcCheckParam.Unknown.AccuracyDownLimit);
                    writer.Write(_qcCheckParam.Unknown.AccuracyUpLimit);
                    writer.Write(_qcCheckParam.Unknown.DevPercRange);

                    // リザーブ分書込み
                    writer.Write(new byte[4 * sizeof(int)]);

                    // ------------------ SpikedQCCheckParam ---------------------------
                    writer.Write(_qcCheckParam.Spiked.UseAccuracyPerc);
                    writer.Write(_qcCheckParam.Spiked.UseDevPerc);
                    writer.Write(_qcCheckParam.Spiked.AccuracyDownLimit);
                    writer.Write(_qcCheckParam.Spiked.AccuracyUpLimit);
                    writer.Write(_qcCheckParam.Spiked.DevPercRange);

                    // リザーブ分書込み
                    writer.Write(new byte[4 * sizeof(int)]);

                    // ------------------ 判定フラグ ---------------------------
                    writer.Write(_qcCheckParam.CheckFlag);

                    // リザーブ分書込み
                    writer.Write(new byte[7 * sizeof(short)]);



                    // データセットをセーブ
                    retVal = CompoundFile.WriteStream(stream, writeStream.ToArray());
                }
            }
            catch
            {
            }
            return retVal;
        }

        /// <summary>
        /// 内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータを取得します。
        /// </summary>
        /// <param name="qcCheckParam">内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータ</param>
        /// <returns></returns>
        internal IoModuleResult GetQCCheckParamRef(out QCCheckParam qcCheckParam)
        {
            // Both branches return the value 0 cast to IoModuleResult.
            int retVal = 0;

            if (null != _qcCheckParam)
            {
                // 内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータをロード済みの場合は、
                // 内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータを返す
                qcCheckParam = _qcCheckParam;
                return (IoModuleResult)retVal;
            }

            // 内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータがNULLの場合は新規で作成して初期値を入れて返す
            qcCheckParam = new QCCheckParam();
            SetInitialData_QCCheckParam(qcCheckParam);

            return (IoModuleResult)retVal;
        }
        /// <summary>
        /// 内標準して定量値を確認するためのQCチェックパラメータを設定します。
        /// </summary>
        /// <param name="qcCheckParam">内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータ</param>
        /// <returns></returns>
        internal IoModuleResult SetQCCheckParam(QCCheckParam qcCheckParam)
        {
            // 初めてSetで作った場合はメモリを確保する
            IoModuleResult retVal = AllocateMemoryQCCheckParam();
            if (Tool.Succeeded(retVal))
            {
                // 内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータを差し替える
                _qcCheckParam = qcCheckParam.Clone();
            }

            return retVal;
        }

        /// <summary>
        /// 内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータをコピーします。
        /// </summary>
        /// <param name="fromObj">コピー元の内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータ</param>
        /// <returns>戻り値の列挙型の説明をご参照ください。</returns>
        internal IoModuleResult CopyFrom(QCCheckParamObject fromObj)
        {
            // If the source holds nothing, this instance keeps its current value instead of
            // becoming empty, and S_OK is still returned. A null fromObj throws
            // NullReferenceException.
            if (null != fromObj._qcCheckParam)
            {
                // コピー元の内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータがnullでなければコピー
                _qcCheckParam = fromObj._qcCheckParam.Clone();
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータを比較する
        /// </summary>
        /// <param name="srcObj">比較先</param>
        /// <returns>true:違う、false:同じ</returns>
        internal bool Compare(QCCheckParamObject srcObj)
        {
            // The return value means "different": two empty objects count as equal (false), and
            // exactly one empty object counts as different (true).
            if (null == srcObj._qcCheckParam && null == _qcCheckParam)
            {
                // 双方がnullなら比較せずfalseを返す
                return false;
            }
            if (null == srcObj._qcCheckParam || null == _qcCheckParam)
            {
                // どちらかがnullなら違うのでtrue
                return true;
            }
            // When both hold a value, the result comes from QCCheckParam.Compare on the two
            // objects.
            return _qcCheckParam.Compare(srcObj._qcCheckParam);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// 内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータを格納するメモリを確保します。
        /// </summary>
        /// <returns>戻り値の列挙型の説明をご参照ください。</returns>
        private IoModuleResult AllocateMemoryQCCheckParam()
        {
            int ret;

            // An object that is already allocated is kept as it is, so repeated calls neither
            // discard nor reset its contents.
            if (null == _qcCheckParam)
            {
                _qcCheckParam = new QCCheckParam();
            }
            // Every call returns S_OK.
            ret = (int)IoModuleResult.S_OK;

            return (IoModuleResult)ret;
        }

        /// <summary>
        /// 断片データセットを削除します。
        /// </summary>
        private void DeleteQCCheckParam()
        {
            // Nothing is allocated here; when no object is held this does nothing, and
            // LoadQCCheckParam allocates afterwards.
            if (null != _qcCheckParam)
            {
                // 初期値を入れなおす
                SetInitialData_QCCheckParam(_qcCheckParam);
            }
        }

        /// <summary>
        /// 内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータに初期値を入れる
        /// </summary>
        /// <param name="qcCheckParam">内標準して定量値を確認してもよいかを確認するためのQCチェックパラメータ</param>
        private void SetInitialData_QCCheckParam(QCCheckParam qcCheckParam)
        {
            // Defaults are written into the object passed in, which may be the held object or the
            // free-standing one from GetQCCheckParamRef. The version is set to the current
            // constant so that a record saved from defaults passes IsReadable.
            qcCheckParam.StructureVersion = STRUCTURE_QCCHECK_VERSION;

            // Both Use flags start at 0 for every block. Standard defaults to an accuracy window
            // of 85 to 115 with a deviation range of 15.
            qcCheckParam.Standard.UseAccuracyPerc = 0;
            qcCheckParam.Standard.UseDevPerc = 0;
            qcCheckParam.Standard.AccuracyDownLimit = 85.0f;
            qcCheckParam.Standard.AccuracyUpLimit = 115.0f;
            qcCheckParam.Standard.DevPercRange = 15.0f;

            // Control defaults to an accuracy window of 80 to 125 with a deviation range of 20.
            qcCheckParam.Control.UseAccuracyPerc = 0;
            qcCheckParam.Control.UseDevPerc = 0;
            qcCheckParam.Control.AccuracyDownLimit = 80.0f;
            qcCheckParam.Control.AccuracyUpLimit = 125.0f;
            qcCheckParam.Control.DevPercRange = 20.0f;

            // Unknown uses the same defaults as Control: 80 to 125 and 20.
            qcCheckParam.Unknown.UseAccuracyPerc = 0;
            qcCheckParam.Unknown.UseDevPerc = 0;
            qcCheckParam.Unknown.AccuracyDownLimit = 80.0f;
            qcCheckParam.Unknown.AccuracyUpLimit = 125.0f;
            qcCheckParam.Unknown.DevPercRange = 20.0f;

            // Spiked combines the lower limit of Standard (85) with the upper limit (125) and
            // deviation range (20) of Control.
            qcCheckParam.Spiked.UseAccuracyPerc = 0;
            qcCheckParam.Spiked.UseDevPerc = 0;
            qcCheckParam.Spiked.AccuracyDownLimit = 85.0f;
            qcCheckParam.Spiked.AccuracyUpLimit = 125.0f;
            qcCheckParam.Spiked.DevPercRange = 20.0f;

            // The check flag starts at zero.
            qcCheckParam.CheckFlag = 0x00;

        }

        #endregion

    }
    // 20190605 システムチューンアップキットVer2の機能:定量QC <---


}
