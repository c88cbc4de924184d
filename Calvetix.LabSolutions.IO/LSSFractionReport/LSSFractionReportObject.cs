/*
 * Reads a fraction report from a LabSolutions storage on first demand and hands out copies of it.
 * Each public getter calls LoadFractionReport, which opens the "Fraction Report" stream, reads a
 * 16-bit data version at byte offset 6 and passes the stream to one of four per-version loaders.
 * Each loader reads a table header struct, checks with RecordsFitInStream that the stream is long
 * enough, reads fixed-size records into the table and fills the shared _fractionDelayTime and
 * _fractionData fields. Once those fields exist, later calls skip the stream and only clone the
 * cached data.
 */
namespace Calvetix.LabSolutions.IO.LSSFractionReport
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    using Calvetix.LabSolutions.IO.Generic;
    using Calvetix.LabSolutions.IO.Generic.Param.LSS;
    using static Calvetix.LabSolutions.IO.Generic.Param.LSSFractionReportTableStruct;

    /// <summary>
    /// Fraction report class
    /// </summary>
    public class LSSFractionReportObject : LssStgObject
    {
        #region Const
        /// <summary>
        /// Storage and stream names that LoadFractionReport passes, through the base class, to
        /// locate the report data.
        /// </summary>
        private const string STGN_FRACTIONREPORT = "Fraction Collection Data";
        private const string STMN_FRACTIONREPORT = "Fraction Report";
        #endregion

        #region Const Data
        /// <summary>
        /// Both fields stay null until LoadFractionReport gets a stream, then are assigned
        /// together; IsLoading and the getters test them for null.
        /// </summary>
        private List<FractionData> _fractionData = null;
        private FractionDelayTime _fractionDelayTime = null;
        #endregion

        #region Property
        /// <summary>
        /// Loaded flag
        /// </summary>
        private bool IsLoading
        {
            get
            {
                // Acts as an "already loaded" flag: it turns true as soon as LoadFractionReport
                // assigns the fields, whether or not parsing then succeeds.
                if (_fractionData == null && _fractionDelayTime == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public LSSFractionReportObject(FileObject fileObj)
        {
            // Only records where to read from; nothing is read until GetFractionData or
            // GetFractionDelayTime is called.
            _myStorageName = STGN_FRACTIONREPORT;
            _fileObj = fileObj;
        }
        #endregion

        #region Private method

        /// <summary>
        /// Load fraction report data
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private IoModuleResult LoadFractionReport()
        {
            // Cached data is reused, so the stream is opened at most once after the fields are
            // set.
            if (IsLoading)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult hr = GetStream(STMN_FRACTIONREPORT, out IStream mySTM);
            if (Tool.Failed(hr))
            {
                return hr;
            }

            // A successful call with no stream leaves both fields null, so IsLoading stays false
            // and the next getter tries again; the getters then return S_OK with a null out value.
            if (mySTM == null)
            {
                CloseStream(mySTM);
                return IoModuleResult.S_OK;
            }

            // Created before the version is checked, so from here on IsLoading is true and later
            // calls return S_OK from cache even if the parsing below fails or the version is
            // unknown.
            _fractionDelayTime = new FractionDelayTime();
            _fractionData = new List<FractionData>();
            if (Tool.Succeeded(hr))
            {
                try
                {
                    long temp = 0;
                    mySTM.Seek(temp, 0, IntPtr.Zero);

                    System.Runtime.InteropServices.ComTypes.STATSTG statStg;
                    mySTM.Stat(out statStg, 1);

                    // An empty stream skips parsing and leaves both fields as the empty objects
                    // just created.
                    if (statStg.cbSize > 0)
                    {
                        // The version field starts after an int and a ushort: 4 + 2 = 6 bytes. For
                        // example, bytes 03 00 at offset 6 give version 3 on a little-endian
                        // machine, which selects LoadFractionReport_Version2_3.
                        temp = Marshal.SizeOf(typeof(int)) + Marshal.SizeOf(typeof(ushort));
                        mySTM.Seek(temp, 0, IntPtr.Zero);
                        byte[] DataVersionNoBuf = new byte[Marshal.SizeOf(typeof(short))];
                        mySTM.Read(DataVersionNoBuf, Marshal.SizeOf(typeof(short)), IntPtr.Zero);
                        int DataVersionNo = BitConverter.ToInt16(DataVersionNoBuf, 0);

                        // Each version has its own table header struct. Versions 0 and 1 use the
                        // same old record struct. Versions 2 and 3 share one loader.
                        switch (DataVersionNo)
                        {
                            //Ver.0 (~55A)
                            case 0:
                                hr = LoadFractionReport_VersionOld(mySTM);
                                break;
                            //Ver.1 (BSL 56 and IT/TOF 2.96)
                            case 1:
                                hr = LoadFractionReport_Version1(mySTM);
                                break;
                            //Ver.2 (BSL 57 and IT/TOF 2.97)
                            //Ver.3 Timer Clear No.
                            case 2:
                            case 3:
                                hr = LoadFractionReport_Version2_3(mySTM);
                                break;
                            //Ver.4 (BSL 58 and IT/TOF 2.98)
                            case 4:
                                hr = LoadFractionReport_Version4(mySTM);
                                break;
                            // An unrecognised version parses nothing, so the fields stay empty and
                            // the call still reports S_OK.
                            default:
                                break;
                        }
                    }
                    // The loader's result is replaced here. The caller gets E_FAIL only when Seek,
                    // Stat or Read in this block throws; the loaders catch their own exceptions.
                    hr = IoModuleResult.S_OK;
                }
                catch (System.Exception)
                {
                    // The stream is still closed below when parsing throws.
                    hr = IoModuleResult.E_FAIL;
                }
            }

            //2V->CS
            CloseStream(mySTM);
            mySTM = null;
            return hr;
        }

        /// <summary>
        /// Load fraction report data from PP version.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private IoModuleResult LoadFractionReport_VersionOld(IStream stream)
        {
            if (stream == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            IoModuleResult hr = IoModuleResult.S_OK;
            try
            {
                long temp = 0;
                // Rewinds because the caller left the position after the version field. The table
                // header is read from offset 0, and records follow it directly.
                stream.Seek(temp, 0, IntPtr.Zero);

                /*Fractuin report table*/
                uint structSize = (uint)Marshal.SizeOf(typeof(S_LSS_FRACREP_TABLE_OLD));
                byte[] buf = new byte[(int)structSize];
                IntPtr userData = Marshal.AllocHGlobal((int)structSize);
                stream.Read(buf, (int)structSize, userData);
                S_LSS_FRACREP_TABLE_OLD frTable;
                frTable = new S_LSS_FRACREP_TABLE_OLD();
                frTable.Clear();
                frTable = Tool.ByteToStructure<S_LSS_FRACREP_TABLE_OLD>(buf);

                /*Fractuin report*/
                uint frStructSize = (uint)Marshal.SizeOf(typeof(S_LSS_FRACREP_OLD));
                // The old format stores max_frac - 1 records after the header. With max_frac = 5,
                // four records are checked and read, yet the loop below builds five FractionData
                // from frac_data[0] to frac_data[4]. A max_frac of 0 gives a count of -1, which
                // passes the check and reads nothing.
                if (!RecordsFitInStream(stream, structSize, frTable.max_frac - 1, frStructSize))
                {
                    return IoModuleResult.E_FAIL;
                }
                for (int i = 0; i < frTable.max_frac - 1; i++)
                {
                    S_LSS_FRACREP_OLD frData;
                    frData = new S_LSS_FRACREP_OLD();
                    byte[] frBuf = new byte[(int)frStructSize];
                    stream.Read(frBuf, (int)frStructSize, IntPtr.Zero);
                    frData = Tool.ByteToStructure<S_LSS_FRACREP_OLD>(frBuf);
                    frBuf = null;

                    frTable.AddData(frData);
                }

                // Runs only after every record has been appended with AddData, so the delay time
                // and the FractionData list are built from the complete table.
                _fractionDelayTime.SetFractionDelayTime(frTable);

                for (int i = 0; i < frTable.max_frac; i++)
                {
                    FractionData fractionData = new FractionData(frTable.frac_data[i]);
                    _fractionData.Add(fractionData);
                }
            }
            catch (System.Exception)
            {
                hr = IoModuleResult.E_FAIL;
            }
            return hr;
        }

        /// <summary>
        /// Load fraction report data from Version1.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private IoModuleResult LoadFractionReport_Version1(IStream stream)
        {
            if (stream == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            IoModuleResult hr = IoModuleResult.S_OK;
            try
            {
                long temp = 0;
                stream.Seek(temp, 0, IntPtr.Zero);

                /*Fractuin report table*/
                uint structSize = (uint)Marshal.SizeOf(typeof(S_LSS_FRACREP_TABLE_VER1));
                byte[] buf = new byte[(int)structSize];
                IntPtr userData = Marshal.AllocHGlobal((int)structSize);
                stream.Read(buf, (int)structSize, userData);
                S_LSS_FRACREP_TABLE_VER1 frTable;
                frTable = new S_LSS_FRACREP_TABLE_VER1();
                frTable.Clear();
                frTable = Tool.ByteToStructure<S_LSS_FRACREP_TABLE_VER1>(buf);

                /*Fractuin report*/
                uint frStructSize = (uint)Marshal.SizeOf(typeof(S_LSS_FRACREP_OLD));
                // Version 1 has its own table header but reads max_frac records in the old record
                // layout.
                if (!RecordsFitInStream(stream, structSize, frTable.max_frac, frStructSize))
                {
                    return IoModuleResult.E_FAIL;
                }
                for (int i = 0; i < frTable.max_frac; i++)
                {
                    S_LSS_FRACREP_OLD frData;
                    frData = new S_LSS_FRACREP_OLD();
                    byte[] frBuf = new byte[(int)frStructSize];
                    stream.Read(frBuf, (int)frStructSize, IntPtr.Zero);
                    frData = Tool.ByteToStructure<S_LSS_FRACREP_OLD>(frBuf);
                    frBuf = null;

                    frTable.AddData(frData);
                }

                // The same order as the other loaders: records first, then delay time, then one
                // FractionData per index below max_frac.
                _fractionDelayTime.SetFractionDelayTime(frTable);

                for (int i = 0; i < frTable.max_frac; i++)
                {
                    FractionData fractionData = new FractionData(frTable.frac_data[i]);
                    _fractionData.Add(fractionData);
                }
            }
            catch (System.Exception)
            {
                hr = IoModuleResult.E_FAIL;
            }
            return hr;
        }

        /// <summary>
        /// Load fraction report data from Version2-3
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private IoModuleResult LoadFractionReport_Version2_3(IStream stream)
        {
            if (stream == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            IoModuleResult hr = IoModuleResult.S_OK;
            try
            {
                long temp = 0;
                stream.Seek(temp, 0, IntPtr.Zero);

                /*Fractuin report table*/
                uint structSize = (uint)Marshal.SizeOf(typeof(S_LSS_FRACREP_TABLE_VER3));
                byte[] buf = new byte[(int)structSize];
                IntPtr userData = Marshal.AllocHGlobal((int)structSize);
                stream.Read(buf, (int)structSize, userData);
                S_LSS_FRACREP_TABLE_VER3 frTable;
                frTable = new S_LSS_FRACREP_TABLE_VER3();
                frTable.Clear();
                frTable = Tool.ByteToStructure<S_LSS_FRACREP_TABLE_VER3>(buf);

                /*Fractuin report*/
                uint frStructSize = (uint)Marshal.SizeOf(typeof(S_LSS_FRACREP_VER3));
                // Versions 2 and 3 share both the table and the record struct, so one loader
                // serves both.
                if (!RecordsFitInStream(stream, structSize, frTable.max_frac, frStructSize))
                {
                    return IoModuleResult.E_FAIL;
                }
                for (int i = 0; i < frTable.max_frac; i++)
                {
                    S_LSS_FRACREP_VER3 frData;
                    frData = new S_LSS_FRACREP_VER3();
                    byte[] frBuf = new byte[(int)frStructSize];
                    stream.Read(frBuf, (int)frStructSize, IntPtr.Zero);
                    frData = Tool.ByteToStructure<S_LSS_FRACREP_VER3>(frBuf);
                    frBuf = null;

                    frTable.AddData(frData);
                }

                _fractionDelayTime.SetFractionDelayTime(frTable);

                for (int i = 0; i < frTable.max_frac; i++)
                {
                    FractionData fractionData = new FractionData(frTable.frac_data[i]);
                    _fractionData.Add(fractionData);
                }
            }
            catch (System.Exception)
            {
                hr = IoModuleResult.E_FAIL;
            }
            return hr;
        }

        //Version4
        /// <summary>
        /// Load Version4 fraction report data
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private IoModuleResult LoadFractionReport_Version4(IStream stream)
        {
            if (stream == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult hr = IoModuleResult.S_OK;
            try
            {
                long temp = 0;
                stream.Seek(temp, 0, IntPtr.Zero);

                //Load Fraction report structure
                uint structSize = (uint)Marshal.SizeOf(typeof(S_LSS_FRACREP_TABLE));
                byte[] buf = new byte[(int)structSize];
                IntPtr userData = Marshal.AllocHGlobal((int)structSize);
                stream.Read(buf, (int)structSize, userData);
                S_LSS_FRACREP_TABLE frTable;
                frTable = new S_LSS_FRACREP_TABLE();
                frTable.Clear();
                frTable = Tool.ByteToStructure<S_LSS_FRACREP_TABLE>(buf);

                //Load Fraction report structure
                uint frStructSize = (uint)Marshal.SizeOf(typeof(S_LSS_FRACREP));
                // If the stream is too short for max_frac records, this returns before any record
                // is read, leaving the lists empty.
                if (!RecordsFitInStream(stream, structSize, frTable.max_frac, frStructSize))
                {
                    return IoModuleResult.E_FAIL;
                }
                for (int i = 0; i < frTable.max_frac; i++)
                {
                    S_LSS_FRACREP frData;
                    frData = new S_LSS_FRACREP();

                    byte[] frBuf = new byte[(int)frStructSize];
                    stream.Read(frBuf, (int)frStructSize, IntPtr.Zero);
                    frData = Tool.ByteToStructure<S_LSS_FRACREP>(frBuf);
                    frBuf = null;

                    frTable.AddData(frData);
                }

                _fractionDelayTime.SetFractionDelayTime(frTable);

                for (int i = 0; i < frTable.max_frac; i++)
                {
                    FractionData fractionData = new FractionData(frTable.frac_data[i]);
                    _fractionData.Add(fractionData);
                }
            }
            catch (System.Exception)
            {
                hr = IoModuleResult.E_FAIL;
            }

            return hr;
        }

        /// <summary>
        /// Whether the stream holds the given number of records after its header.
        /// </summary>
        private static bool RecordsFitInStream(IStream stream, uint headerSize, long count, uint recordSize)
        {
            // A zero or negative count needs no bytes, so the stream size is not queried.
            if (count <= 0)
            {
                return true;
            }
            System.Runtime.InteropServices.ComTypes.STATSTG statStg;
            stream.Stat(out statStg, 1);
            // The header size is subtracted as a 64-bit value, so a stream shorter than the header
            // gives a negative result instead of wrapping around.
            long remaining = statStg.cbSize - headerSize;
            // Integer division counts whole records only. For example, with a size of 1000, a
            // header of 200 and records of 64, 800 / 64 = 12, so up to 12 records fit. A zero
            // record size always fails.
            return remaining >= 0 && recordSize > 0 && remaining / recordSize >= count;
        }

        #endregion

        #region public Method - Read Only

        /// <summary>
        /// Get fraction data list.
        /// </summary>
        /// <param name="fractionData"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public IoModuleResult GetFractionData(out List<FractionData> fractionData)
        {
            fractionData = null;
            // The first call reads the stream; later calls reuse the cached list.
            var retVal = LoadFractionReport();
            if (Tool.Succeeded(retVal))
            {
                if (_fractionData != null)
                {
                    // Preset to E_FAIL so that if a Clone throws, the empty catch leaves E_FAIL
                    // and the partly filled list in the out parameter.
                    retVal = IoModuleResult.E_FAIL;
                    fractionData = new List<FractionData>();
                    try
                    {

                        foreach (FractionData fd in _fractionData)
                        {
                            // Hands out Clone results rather than the cached instances, so the
                            // cache is not shared with callers.
                            fractionData.Add(fd.Clone());
                        }

                        retVal = IoModuleResult.S_OK;
                    }
                    catch
                    {
                    }
                    return retVal;
                }
            }
            // Reached with the load error and a null out value, or with S_OK and null when no
            // stream existed.
            return retVal;
        }

        /// <summary>
        /// Get fraction delay time
        /// </summary>
        /// <param name="fractionDelayTime"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public IoModuleResult GetFractionDelayTime(out FractionDelayTime fractionDelayTime)
        {
            fractionDelayTime = null;
            IoModuleResult hr = LoadFractionReport();
            if (Tool.Succeeded(hr))
            {
                if (_fractionDelayTime != null)
                {
                    // Called only when loading succeeded and the field exists. Otherwise the out
                    // value stays null and the load result is returned unchanged.
                    fractionDelayTime = _fractionDelayTime.Clone();
                }
            }
            return hr;
        }
        #endregion
    }
}
