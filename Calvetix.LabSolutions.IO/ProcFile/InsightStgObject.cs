using Calvetix.LabSolutions.IO.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.IO;

namespace Calvetix.LabSolutions.IO.ProcFile
{
    /// <summary>
    /// A class provides the function to manage the insight information in the processing file.
    /// </summary>
    internal class InsightStgObject : LssStgObject
    {
        #region definition

        /// <summary>Storage name</summary>
        /// <summary>ストレージ名</summary>
        private const string STGN_PROCFILEINSIGHT = "Processing File Insight";

        /// <summary>Stream name</summary>
        /// <summary>ストリーム名</summary>
        private const string STMN_PROCFILEINSIGHTINFO = "Insight Infomation";

        #endregion

        #region variable declaration

        /// <summary>Variable to hold the insight information</summary>
        /// <summary>insight情報を保持する領域</summary>
        private byte[] _insightInfo;

        /// <summary>Variable that indicates whether this storage has been changed</summary>
        /// <summary>ストレージが書き換わったかどうかを示すフラグ領域</summary>
        private bool _isModified;

        #endregion

        #region public methods

        /// <summary>This property is used to access the insight info</summary>
        /// <summary>insight情報取りだし用プロパティ</summary>
        internal byte[] InsightInfo
        {
            get
            {
                // Loading is lazy and the load result is dropped here; if loading fails, the
                // getter returns null and the next get tries the file again.
                this.LoadProc();
                // A copy is returned so a caller cannot change the held data without going through
                // the setter, which is what marks the storage as modified.
                return (_insightInfo != null ? (byte[])_insightInfo.Clone() : _insightInfo);
            }
            set
            {
                // The incoming array is copied, so later changes by the caller are not saved.
                // Setting null also marks the storage as modified, but a null block is never
                // written.
                _insightInfo = (value != null ? (byte[])value.Clone() : value);
                this._isModified = true;
            }
        }

        /// <summary>This property is used to determine whether this storage has been changed</summary>
        /// <summary>ストレージが書き換わったかどうかを判別するためのプロパティ</summary>
        internal override bool IsModified
        {
            get { return _isModified; }

        }

        /// <summary>constructor</summary>
        /// <summary>コンストラクタ</summary>
        public InsightStgObject()
        {
            // The base class uses this name to find the storage that holds the block within the
            // processing file.
            _myStorageName = STGN_PROCFILEINSIGHT;
        }

        #endregion

        #region private methods

        /// <summary>This method is to read the insight information from the file if it has not been read yet.</summary>
        /// <summary>ファイルから情報を取得する。</summary>
        /// <returns>処理結果</returns>
        private IoModuleResult LoadProc()
        {
            IoModuleResult retStatus = IoModuleResult.S_OK;

            // 未読の場合はファイルから読み込む
            if (_insightInfo == null)
            {
                retStatus = this.LoadProcFileInsightInfo();
            }

            return retStatus;
        }

        /// <summary>This method is to save the insight information to the file.</summary>
        /// <summary>insight情報の保存を行う。</summary>
        /// <returns>処理結果</returns>
        internal override IoModuleResult SaveProc()
        {
            // ストレージをそのまま使うと異常終了するため
            // 一度取得してクローズしてから書き込む
            IStorage selfStgCloser = this._fileObj.GetStorage(this._myStorageName, true);
            // The storage is fetched with the create flag and closed at once, so it exists before
            // the stream is written. The comment above says writing through the open storage ends
            // abnormally.
            this._fileObj.CloseStorage(selfStgCloser);
            selfStgCloser = null;

            // 書き込み
            return SaveProcFileInsightInfo();
        }

        #region Read processing file insight info

        /// <summary>This method is to read the insight info information from the file.</summary>
        /// <summary>insight情報をファイルから読み込む。</summary>
        /// <returns>処理結果</returns>
        private IoModuleResult LoadProcFileInsightInfo()
        {
            IoModuleResult retStatus = IoModuleResult.S_OK;

            // 返却用のストリーム
            IStream insightInfoStream;

            retStatus = GetStream(STMN_PROCFILEINSIGHTINFO, out insightInfoStream);

            // コンテンツの読み込み
            if ((Tool.Succeeded(retStatus)) && (insightInfoStream != null))
            {
                retStatus = this.LoadInsightInfoData(insightInfoStream);
            }

            // The same applies to reads: the stream is closed on every path.
            CloseStream(insightInfoStream);

            return retStatus;
        }

        /// <summary>This method is to save the insight info information to the file.</summary>
        /// <summary>insight情報をファイルに書き込む。</summary>
        /// <returns>処理結果</returns>
        private IoModuleResult SaveProcFileInsightInfo()
        {
            // 返却値情報
            IoModuleResult retStatus = IoModuleResult.S_OK;

            // 返却用のストリーム
            IStream sampleRowStream;

            retStatus = GetStreamSave(STMN_PROCFILEINSIGHTINFO, out sampleRowStream);

            // コンテンツの書き込み
            if ((Tool.Succeeded(retStatus)) && (sampleRowStream != null))
            {
                retStatus = this.SaveInsightInfoData(sampleRowStream);
            }

            // The stream is closed even when opening it or writing to it failed, so CloseStream
            // has to accept whatever GetStreamSave left in the out variable.
            CloseStream(sampleRowStream);
            sampleRowStream = null;

            return retStatus;
        }

        /// <summary>This method is to read the data from the file by targeting the designated stream.</summary>
        /// <summary>指定されたストリームを対象にファイルからデータを読み込む。</summary>
        /// <param name="stream">読み込み用ストリーム</param>
        /// <returns>処理結果</returns>
        private IoModuleResult LoadInsightInfoData(IStream stream)
        {
            IoModuleResult retStatus = IoModuleResult.E_FAIL;
            try
            {
                // The whole stream is copied into memory before parsing, so a truncated stream
                // ends in a read exception, which the empty catch turns into the E_FAIL result set
                // above.
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    byte[] imageBuffer;

                    // 読み込み
                    retStatus = LoadProcessingFileChars(reader, out imageBuffer);
                    if (Tool.Succeeded(retStatus))
                    {
                         _insightInfo = imageBuffer;
                    }
                }
            }
            catch
            {
            }
            return retStatus;
        }

        /// <summary>This method is to write the data to the file by targeting the designated stream.</summary>
        /// <summary>指定されたストリームを対象にファイルへデータを書き込む。</summary>
        /// <param name="stream">書き込み用ストリーム</param>
        /// <returns>処理結果</returns>
        private IoModuleResult SaveInsightInfoData(IStream stream)
        {
            // insight情報がnullなら書きこむ必要がない
            if (_insightInfo == null)
            {
                // With nothing loaded or set, the stream is opened but left unwritten and the save
                // still counts as a success.
                return IoModuleResult.S_OK;
            }

            IoModuleResult retStatus = IoModuleResult.E_FAIL;
            try
            {
                using (MemoryStream mstream = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(mstream))
                    {
                        byte[] image = _insightInfo;

                        // 書き込み
                        this.SaveProcessingFileChars(writer, image);

                        // ストリームにコンテンツを書き込む
                        retStatus = CompoundFile.WriteStream(stream, mstream.ToArray());
                    }
                }
            }
            catch
            {
            }
            return retStatus;
        }


        /// <summary>This method is to read the length-prefixed byte data from the file.</summary>
        /// <summary>データ数付きのバイト列をファイルから読み込む。</summary>
        /// <param name="reader">読み込み用バイナリ・リーダー</param>
        /// <param name="outImageBuffer">読み込んだバイト列</param>
        /// <returns>処理結果</returns>
        private IoModuleResult LoadProcessingFileChars(BinaryReader reader, out byte[] outImageBuffer)
        {
            outImageBuffer = null;

            // データ数を読み込む
            int bufSize = reader.ReadInt32();
            if (0 < bufSize)
            {
                outImageBuffer = new byte[bufSize];
                // ReadBytes returns a shorter array when the stream ends early, so the buffer can
                // hold fewer than bufSize bytes without any error being reported.
                outImageBuffer = reader.ReadBytes(bufSize);

            }
            else
            {
                // A zero or negative stored length gives an empty array rather than null, so a
                // later get does not read the file again.
                outImageBuffer = new byte[0];
            }

            return IoModuleResult.S_OK;
        }

        #endregion

        #region Write processing file insight info

        /// <summary>This method is to write the byte data to the file, preceded by its length.</summary>
        /// <summary>データ数に続けてバイト列をファイルへ書き込む。</summary>
        /// <param name="writer">書き込み用バイナリ・ライター</param>
        /// <param name="image">書き込むバイト列</param>
        /// <returns>処理結果</returns>
        private IoModuleResult SaveProcessingFileChars(BinaryWriter writer, byte[] image)
        {
            int imageSize = 0;

            if (image != null)
            {
                imageSize = image.Length;
            }

            // データ数を書き込む
            writer.Write(imageSize);

            if (0 < imageSize)
            {
                writer.Write(image);
            }

            return IoModuleResult.S_OK;
        }

        #endregion

        /// <summary>This method is a setting when saving has been completed.</summary>
        /// <summary>保存が完了したときの各設定を行う。</summary>
        /// <returns>処理結果</returns>
        internal override IoModuleResult SaveCompleted()
        {
            // フラグを消す
            this._isModified = false;

            return IoModuleResult.S_OK;
        }

        #endregion private
    }
}
