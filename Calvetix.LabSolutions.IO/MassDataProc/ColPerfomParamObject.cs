/*
 * Keeps one column performance parameter record in memory, loads it from and saves it to a
 * compound-file stream as a fixed little-endian binary layout, and exchanges it with callers
 * through Clone rather than handing out the held record. LoadPefomParam always builds a new record
 * before reading, so IsLoading turns true after the first load, set or copy, and GetPerfomParam
 * fails while no record is held. SavePefomParam writes the fields in the order LoadPefomParam
 * reads them, with zero bytes where the reader skips padding. The modified flag changes only
 * through its two explicit methods, never as a side effect of loading, saving or setting.
 */
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using System.IO;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal class ColPerfomParamObject
    {
        /// <summary>
        /// Null until LoadPefomParam, SetPerfomParam or CopyFrom assigns it; IsLoading,
        /// GetPerfomParam, SavePefomParam and Compare all depend on whether it is set.
        /// </summary>
        ColPerfomParam _colPerfomParam = null;

        internal bool IsModified { get; private set; }

        internal bool IsLoading
        {
            get
            {
                if (_colPerfomParam == null)
                {
                    return false;
                }

                return true;
            }
        }

        internal bool IsReadable()
        {
            return true;
        }

        internal void SetModifiedFlag()
        {
            this.IsModified = true;
        }

        internal void ClearModifiedFlag()
        {
            this.IsModified = false;
        }

        /// <summary>
        /// パフォーマンスパラメータをロードする
        /// </summary>
        /// <param name="stream">( I ) ストリーム。</param>
        /// <returns>成功した場合はtrue。失敗した場合はfalse。</returns>
        public IoModuleResult LoadPefomParam(IStream stream = null)
        {
            // The result is S_OK on every path: a null stream, or a stream whose content cannot be
            // read, leaves the record at its Initialize defaults instead of returning a failure
            // code.
            IoModuleResult rt = IoModuleResult.S_OK;
            // Replacing the record before reading means earlier values are discarded even when the
            // read below fails.
            _colPerfomParam = new ColPerfomParam();

            if (stream != null)
            {
                try
                {
                    // The layout read here is a 2-byte integer, two flag bytes and seven 4-byte
                    // floats (32 bytes so far), a 64-byte name field, three flag bytes, one pad
                    // byte, a 2-byte peak ID, two pad bytes, a 4-byte float and 23 trailing bytes,
                    // 131 bytes in all; content shorter than the fixed fields makes a Read call
                    // throw, which the catch turns into defaults.
                    using (BinaryReader memoryReader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        _colPerfomParam.CalcMethod = memoryReader.ReadInt16();
                        _colPerfomParam.KDeadFlag = memoryReader.ReadByte();
                        _colPerfomParam.IdentPeakFlag = memoryReader.ReadByte();
                        _colPerfomParam.KDeadTime = memoryReader.ReadSingle();
                        _colPerfomParam.ColumnLen = memoryReader.ReadSingle();
                        _colPerfomParam.UserPerPlate = memoryReader.ReadSingle();
                        _colPerfomParam.UserCoePlate = memoryReader.ReadSingle();
                        _colPerfomParam.UserPerTailing = memoryReader.ReadSingle();
                        _colPerfomParam.UserPerResolution = memoryReader.ReadSingle();
                        _colPerfomParam.UserCoeResolution = memoryReader.ReadSingle();

                        _colPerfomParam.UserCalcName = Tool.BytesToString(memoryReader.ReadBytes(64));
                        _colPerfomParam.RelativeRtFlag = memoryReader.ReadByte();
                        _colPerfomParam.RelativeRtRefrtFlag = memoryReader.ReadByte();
                        _colPerfomParam.RelativeRtUnretainedpeaktimeFlag = memoryReader.ReadByte();
                        // Skips the pad byte so RelativeRtPeakID is read from offset 100.
                        memoryReader.ReadByte();
                        _colPerfomParam.RelativeRtPeakID = memoryReader.ReadInt16();
                        // Skips two pad bytes so the final float is read from offset 104.
                        memoryReader.ReadInt16();
                        _colPerfomParam.RelativeRtRefrt = memoryReader.ReadSingle();

                        // ReadBytes returns fewer bytes instead of throwing at the end of the
                        // data, so content that stops inside this trailing block still loads.
                        memoryReader.ReadBytes(23);
                    }

                    rt = IoModuleResult.S_OK;
                }
                catch
                {
                    // Resets the partly filled record, so a failed read never leaves a mix of
                    // stream values and defaults.
                    _colPerfomParam.Initialize();
                }
            }
            else
            {
                _colPerfomParam.Initialize();
            }

            return rt;
        }

        /// <summary>
        /// パフォーマンスパラメータを保存する
        /// </summary>
        /// <param name="stream">( I ) ストリーム。</param>
        /// <returns>成功した場合はtrue。失敗した場合はfalse。</returns>
        internal IoModuleResult SavePefomParam(IStream stream)
        {
            // Checked before anything is built, so a null stream fails without serialising.
            if (stream == null)
            {
                return IoModuleResult.E_FAIL;
            }

            // Stays E_FAIL if any step throws, including when no record has been loaded or set yet
            // and the field reads below dereference null.
            IoModuleResult ioModuleResult = IoModuleResult.E_FAIL;

            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(memoryStream))
                    {
                        // The field order here must stay in step with LoadPefomParam, otherwise a
                        // saved stream reads back into the wrong fields.
                        writer.Write(_colPerfomParam.CalcMethod);
                        writer.Write(_colPerfomParam.KDeadFlag);
                        writer.Write(_colPerfomParam.IdentPeakFlag);
                        writer.Write(_colPerfomParam.KDeadTime);
                        writer.Write(_colPerfomParam.ColumnLen);
                        writer.Write(_colPerfomParam.UserPerPlate);
                        writer.Write(_colPerfomParam.UserCoePlate);
                        writer.Write(_colPerfomParam.UserPerTailing);
                        writer.Write(_colPerfomParam.UserPerResolution);
                        writer.Write(_colPerfomParam.UserCoeResolution);
                        writer.Write(Tool.StringToBytes(_colPerfomParam.UserCalcName, 64));
                        writer.Write(_colPerfomParam.RelativeRtFlag);
                        writer.Write(_colPerfomParam.RelativeRtRefrtFlag);
                        writer.Write(_colPerfomParam.RelativeRtUnretainedpeaktimeFlag);
                        // Zero bytes fill the pad slots that LoadPefomParam skips.
                        byte[] unused = new byte[1]; //0 byte
                        writer.Write(unused);
                        writer.Write(_colPerfomParam.RelativeRtPeakID);
                        unused = new byte[2]; //0 byte
                        writer.Write(unused);
                        writer.Write(_colPerfomParam.RelativeRtRefrt);
                        unused = new byte[23]; //0 byte
                        writer.Write(unused);
                        unused = new byte[1]; //0 byte
                        writer.Write(unused);

                        // The success code comes from CompoundFile.WriteStream; the buffer is
                        // taken after every field has been written.
                        ioModuleResult = CompoundFile.WriteStream(stream, memoryStream.ToArray());
                    }
                }
            }
            catch
            {
            }

            return ioModuleResult;
        }

        /// <summary>
        /// パフォーマンスパラメータを取得する
        /// </summary>
        /// <param name="colPerformParam">( O ) パフォーマンスパラメータデータ。</param>
        /// <returns>成功した場合はtrue。失敗した場合はfalse。</returns>
        public IoModuleResult GetPerfomParam(out ColPerfomParam colPerformParam)
        {
            IoModuleResult rt = IoModuleResult.S_OK;

            if (_colPerfomParam != null)
            {
                colPerformParam = _colPerfomParam.Clone();
            }
            else
            {
                // With no record held the out value is null and E_FAIL is returned, so callers
                // must check the result before using it.
                colPerformParam = null;
                rt = IoModuleResult.E_FAIL;
            }

            return rt;
        }

        /// <summary>
        /// パフォーマンスパラメータを設定する
        /// </summary>
        /// <param name="colPerformParam">( I ) パフォーマンスパラメータデータ。</param>
        /// <returns>成功した場合はtrue。失敗した場合はfalse。</returns>
        public IoModuleResult SetPerfomParam(ColPerfomParam colPerformParam)
        {
            // There is no null check: a null argument makes the Clone call throw out of this
            // method, and a successful set leaves IsModified unchanged.
            _colPerfomParam = colPerformParam.Clone();
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// パフォーマンスパラメータ構造体の内容が等しいかどうかを比較する。
        /// </summary>
        /// <param name="srcObj">( I ) 比較対象となるパフォーマンスパラメータへの参照。</param>
        /// <returns>等しい場合はfalse。等しくない場合はtrue。</returns>
        internal bool Compare(ColPerfomParamObject srcObj)
        {
            // The result is inverted relative to equality: true means the records differ. Two
            // objects with no record count as equal, and exactly one missing record counts as
            // different.
            if (srcObj._colPerfomParam == null && _colPerfomParam == null)
            {
                return false;
            }

            if (srcObj._colPerfomParam == null || _colPerfomParam == null)
            {
                return true;
            }

            return _colPerfomParam.Compare(srcObj._colPerfomParam);
        }

        /// <summary>
        /// 指定したオブジェクトのパフォーマンスパラメータを、このオブジェクトにコピーする。
        /// </summary>
        /// <param name="fromObj">( I ) コピー元のパフォーマンスパラメータへの参照。</param>
        /// <returns>成功した場合はtrue。失敗した場合はfalse。</returns>
        internal IoModuleResult CopyFrom(ColPerfomParamObject fromObj)
        {
            // fromObj must already hold a record; with none, the Clone call throws rather than
            // returning a failure code.
            _colPerfomParam = fromObj._colPerfomParam.Clone();
            return IoModuleResult.S_OK;
        }
    }
}
