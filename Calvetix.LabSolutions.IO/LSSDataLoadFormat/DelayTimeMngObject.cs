/*
 * Keeps one LssDelayTime record and moves it between a compound-file stream and memory as a fixed
 * sequence of binary fields: two UInt16 modes, six Int32 detector delay times, six Int32 delay
 * volumes, an Int32 peak threshold and a UInt16 align flag, which is 58 bytes when read.
 * LoadLSSDelayTime or AllocDelayTimeParam creates the record. IsLoading reports whether a record
 * exists, and SaveDelayTime writes nothing until one does. GetCalculatedDelaytime reads the record
 * without a null check, so one of the two creators must run first. SaveDelayTime writes the fields
 * in the same order that LoadLSSDelayTime reads them.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.IO;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSDataLoadFormat
{
    /// <summary>
    /// ディレイタイムを管理するクラス
    /// </summary>
    internal class DelayTimeMngObject
    {
        /// <summary>ディレイタイム情報</summary>
        private LssDelayTime _delayTime;

        /// <summary>データ読み込み中か</summary>
        internal bool IsLoading
        {
            get
            {
                // True whenever a record object exists, including after a failed or null-stream
                // load, because LoadLSSDelayTime assigns a new record before it reads anything.
                if (_delayTime == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal DelayTimeMngObject()
        {
        }
        /// <summary>
        /// 読み込みの準備を行なう
        /// </summary>
        /// <returns>読み込み可能か</returns>
        internal bool IsReadable()
        {
            // No preparation is done here; the result is always true.
            return true;
        }

        /// <summary>
        /// ディレイタイムパラメータを確保する
        /// </summary>
        /// <returns>処理結果（IoModuleResult）</returns>
        internal IoModuleResult AllocDelayTimeParam()
        {
            // Any record already held is replaced by a fresh one, after which IsLoading is true
            // and SaveDelayTime will write it.
            _delayTime = new LssDelayTime();
            _delayTime.Initialize();

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// ディレイタイム情報（DelayTime）を取得
        /// </summary>
        /// <param name="stream">読み込むストリーム</param>
        /// <returns>処理結果（IoModuleResult）</returns>
        internal IoModuleResult LoadLSSDelayTime(IStream stream)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // The record is created before the stream is checked, so IsLoading becomes true even
            // when the stream is null or the read fails.
            _delayTime = new LssDelayTime();

            if (stream != null)
            {
                try
                {
                    // The whole content from CompoundFile.ReadStream is read through a
                    // MemoryStream in BinaryReader's little-endian order. Content shorter than 58
                    // bytes throws EndOfStreamException, which the catch turns into E_FAIL; any
                    // extra bytes are ignored.
                    using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        //返却値初期化
                        _delayTime.UnitMode = reader.ReadUInt16();
                        _delayTime.ViewMode = reader.ReadUInt16();
                        _delayTime.DetA_DelayTime = reader.ReadInt32();
                        _delayTime.DetB_DelayTime = reader.ReadInt32();
                        _delayTime.DetC_DelayTime = reader.ReadInt32();
                        _delayTime.DetD_DelayTime = reader.ReadInt32();
                        _delayTime.DetPDA_DelayTime = reader.ReadInt32();
                        _delayTime.DetMS_DelayTime = reader.ReadInt32();
                        _delayTime.DetA_DelayVolume = reader.ReadInt32();
                        _delayTime.DetB_DelayVolume = reader.ReadInt32();
                        _delayTime.DetC_DelayVolume = reader.ReadInt32();
                        _delayTime.DetD_DelayVolume = reader.ReadInt32();
                        _delayTime.DetPDA_DelayVolume = reader.ReadInt32();
                        _delayTime.DetMS_DelayVolume = reader.ReadInt32();
                        _delayTime.PeakThreshold = reader.ReadInt32();
                        _delayTime.AlignPeak = reader.ReadUInt16();
                    }
                    result = IoModuleResult.S_OK;
                }
                catch
                {
                    // On any exception the result is E_FAIL, and Initialize is called on the
                    // partly filled record.
                    result = IoModuleResult.E_FAIL;
                    _delayTime.Initialize();
                }
            }
            else
            {
                // A null stream is not an error: the result stays S_OK and the record is only
                // initialized.
                _delayTime.Initialize();
            }
            return result;
        }

        /// <summary>
        /// 指定した検出器のディレイタイムを取得する
        /// </summary>
        /// <param name="delayTime">[Out]ディレイタイム</param>
        /// <param name="detId">[In]検出器番号</param>
        /// <returns>処理結果（IoModuleResult）</returns>
        internal IoModuleResult GetCalculatedDelaytime(out int delayTime, DetectorNumber detId)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            delayTime = 0;

            // UnitMode 1 is not handled. A warning is logged and S_OK is returned with delayTime
            // 0, so the result code alone does not show that no value was read.
            if (1 == _delayTime.UnitMode)
            {
                IoModuleLogger.Warning("Volume mode is not supported.");
                return result;
            }

            // AD1 reads the DetC slot and AD2 the DetD slot, the same values that DetC and DetD
            // get. ELSD and any unlisted detector give 0, and the delay volumes are never read
            // here.
            switch (detId)
            {
                case DetectorNumber.DetA: delayTime = _delayTime.DetA_DelayTime; break;
                case DetectorNumber.DetB: delayTime = _delayTime.DetB_DelayTime; break;
                case DetectorNumber.AD1: delayTime = _delayTime.DetC_DelayTime; break;
                case DetectorNumber.AD2: delayTime = _delayTime.DetD_DelayTime; break;
                case DetectorNumber.DetC: delayTime = _delayTime.DetC_DelayTime; break;
                case DetectorNumber.DetD: delayTime = _delayTime.DetD_DelayTime; break;
                case DetectorNumber.PDA: delayTime = _delayTime.DetPDA_DelayTime; break;
                case DetectorNumber.LCMS: delayTime = _delayTime.DetMS_DelayTime; break;
                case DetectorNumber.ELSD: delayTime = 0; break;
                default: delayTime = 0; break;
            }
            return result;
        }

        /// <summary>
        /// ロードしたディレイタイム取得
        /// </summary>
        /// <param name="delayTimeRef">[Out]ロードしたディレイタイム</param>
        /// <returns>処理結果（IoModuleResult）</returns>
        internal IoModuleResult GetDelayTimeRef(out LssDelayTime delayTimeRef)
        {
            // The held record itself is handed out, so changes made through it are what a later
            // SaveDelayTime writes.
            delayTimeRef = _delayTime;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Saves delay time information to the specified stream.
        /// </summary>
        /// <param name="stream">Output stream to write delay time information to.</param>
        /// <returns>The result of this operation.</returns>
        public IoModuleResult SaveDelayTime(IStream stream)
        {
            // A null stream is rejected with E_INVALIDARG before anything else; with no record
            // held, the call succeeds without writing.
            if (stream == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (IsLoading == false)
            {
                return IoModuleResult.S_OK;
            }

            try
            {
                // Fields go to a MemoryStream first. ToArray runs after the writer's using block
                // has flushed and closed it, which MemoryStream still allows.
                using (MemoryStream tempStream = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(tempStream))
                    {
                        writer.Write(_delayTime.UnitMode);
                        writer.Write(_delayTime.ViewMode);
                        writer.Write(_delayTime.DetA_DelayTime);
                        writer.Write(_delayTime.DetB_DelayTime);
                        writer.Write(_delayTime.DetC_DelayTime);
                        writer.Write(_delayTime.DetD_DelayTime);
                        writer.Write(_delayTime.DetPDA_DelayTime);
                        writer.Write(_delayTime.DetMS_DelayTime);
                        writer.Write(_delayTime.DetA_DelayVolume);
                        writer.Write(_delayTime.DetB_DelayVolume);
                        writer.Write(_delayTime.DetC_DelayVolume);
                        writer.Write(_delayTime.DetD_DelayVolume);
                        writer.Write(_delayTime.DetPDA_DelayVolume);
                        writer.Write(_delayTime.DetMS_DelayVolume);
                        writer.Write(_delayTime.PeakThreshold);
                        writer.Write(_delayTime.AlignPeak);
                    }

                    // The stream receives the whole buffer in one CompoundFile.WriteStream call.
                    CompoundFile.WriteStream(stream, tempStream.ToArray());
                }

                return IoModuleResult.S_OK;
            }
            catch (Exception ex)
            {
                // Any exception, whether from building the buffer or from the compound-file write,
                // is logged and reported as E_FAIL.
                IoModuleLogger.Error(ex, "Failed to save delay time.");
                return IoModuleResult.E_FAIL;
            }
        }
    }
}
