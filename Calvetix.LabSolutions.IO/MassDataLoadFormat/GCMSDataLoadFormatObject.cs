/*
 * Reads the GC-MS data load format storage of a compound file, which holds a spectrum format
 * parameter stream and a MIC table stream made of fixed-size binary page records. Both are loaded
 * lazily and cached in fields. The getters call the matching Load method first, and later calls
 * reuse the cached objects. After a successful read the MIC page list is padded with blank pages
 * up to eight, and it grows when a higher page number is requested. _maxMicTablePages limits which
 * pages GetMicTable hands out. Profile smoothing and conversion parameters are never provided.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataLoadFormat
{
    /// <summary>
    /// For GCMS object manage
    /// </summary>
    internal partial class GCMSDataLoadFormatObject : MassDataLoadFormatObject
    {
        #region private constants
        private const string STGN_GCMSDATALOADFORMAT = "GCMS Data Load Format";
        /// <summary>
        /// Name of the MIC table stream read from this object's storage in LoadMicTable.
        /// </summary>
        private const string STMN_MICTABLE = "MIC Table";
        #endregion

        #region private method field
        /// <summary>
        /// Cached spectrum format; once it is non-null, LoadSpcForm returns at once without reading
        /// the stream again.
        /// </summary>
        private MassSpcForm _massSpcFormObject;
        /// <summary>
        /// In the code here this object is used only as a template, to get the per-table byte
        /// length when the stream is split into tables.
        /// </summary>
        private MassMicTable _massMicTable;
        #endregion

        #region public method field
        /// <summary>
        /// Mic table list
        /// </summary>
        public List<MassMicTable> _massMicTableList;
        #endregion

        #region private field
        /// <summary>
        /// Number of pages GetMicTable accepts; it is set to 8 after a stream read and raised when
        /// LoadMicTable gets a higher page id.
        /// </summary>
        private int _maxMicTablePages;
        #endregion       

        #region internal method
        /// <summary>
        /// Always reports the storage as readable.
        /// </summary>
        internal override bool IsReadable()
        {
            return true;
        }
        #endregion

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public GCMSDataLoadFormatObject()
        {
            // Selects the sub-storage that the base class opens for GetStream.
            _myStorageName = STGN_GCMSDATALOADFORMAT;
        }
        #endregion

        #region internal methods
        /// <summary>
        /// Obtaining profile smoothing processing parameters
        /// </summary>
        /// <param name="profSmooth">smoothing processing name</param>
        /// <returns number="-1">'profSmooth' is not supported.</returns>
        internal override IoModuleResult GetProfileSmoothParam(out MassProfSmooth profSmooth)
        {
            // No smoothing data exists in this format, so the out value is null and the call
            // fails.
            profSmooth = null;
            return IoModuleResult.E_FAIL;
        }

        /// <summary>
        /// Obtaining profile convert processing parameter
        /// </summary>
        /// <param name="profConv">convert processing parameter</param>
        /// <returns number="-1">'profConv' is not supported.</returns>
        internal override IoModuleResult GetProfileConvertParam(out MassProfConvParam profConv)
        {
            profConv = null;
            return IoModuleResult.E_FAIL;
        }

        /// <summary>
        /// Get SPC format.
        /// </summary>
        /// <param name="spcForm">SPC format output</param>
        /// <returns>Error code</returns>
        public override IoModuleResult GetSpcForm(out MassSpcForm spcForm)
        {
            spcForm = null;
            // The form is returned even when loading failed, so callers must check the result
            // before using it.
            IoModuleResult result = LoadSpcForm(true);
            spcForm = this._massSpcFormObject;

            return result;
        }

        /// <summary>
        /// Load SPC format.
        /// </summary>
        /// <param name="loadFlg">Data loading type</param>
        /// <returns>Error code</returns>
        internal override IoModuleResult LoadSpcForm(bool loadFlg = true)
        {
            if (this._massSpcFormObject != null)
            {
                return IoModuleResult.S_OK;
            }

            // The form is assigned before any reading, so any later call returns S_OK with this
            // object whether or not the load below succeeded.
            this._massSpcFormObject = new MassSpcForm();
            // With loadFlg false the caller gets an empty form that is never read from the stream.
            if (!loadFlg)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult result;
            IStream stream;
            result = GetStream(STMN_SPCFORMATPARAM, out stream);
            if (result == IoModuleResult.S_OK)
            {
                result = this._massSpcFormObject.LoadSpcFormGcms(stream);
            }
            else if (Tool.Succeeded(result))
            {
                // A success code other than S_OK from GetStream leaves the form empty and is
                // reported as plain S_OK.
                result = IoModuleResult.S_OK;
            }

            if (stream != null)
            {
                CloseStream(stream);
                stream = null;
            }

            return result;
        }

        /// <summary>
        /// Initialize Mic table.
        /// </summary>
        /// <param name="micPageNo">Page number</param>
        /// <returns>Error code</returns>
        private IoModuleResult InitializeMicTableGcms(Int16 micPageNo)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            MassMicTable micTable = new MassMicTable();
            micTable.MicMax = 0;
            micTable.MicPageNo = micPageNo;

            // Each page has a fixed 64 mass-range slots; a blank page zeroes all of them so
            // indexing MicList never finds a missing entry.
            for (int i = 0; i < 64; i++)
            {
                MassMicTableList micList = new MassMicTableList();
                micList.StartMass = 0;
                micList.EndMass = 0;
                micTable.MicList[i] = micList;
            }

            // Always returns S_OK after appending; the caller renumbers the pages afterwards.
            this._massMicTableList.Add(micTable);
            return result;
        }

        /// <summary>
        /// Load Mic table.
        /// </summary>
        /// <param name="loadFlg">Data loading type</param>
        /// <param name="micPageId">Mic page number</param>
        /// <returns>Error code</returns>
        internal override IoModuleResult LoadMicTable(bool loadFlg = true, int micPageId = 1)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // Page ids are 1-based, so 0 is rejected before any state changes.
            if (micPageId == 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // The null list marks the first call, which is the only call that reads the stream;
            // every later call only resizes the list.
            if (this._massMicTableList == null)
            {
                this._massMicTableList = new List<MassMicTable>();
                this._massMicTable = new MassMicTable();
                this._maxMicTablePages = micPageId;
            }
            else
            {
                // The list only grows: for example, with 8 pages loaded, a request for page 10
                // appends two blank pages and renumbers them 1 to 10, while a request for page 3
                // changes nothing.
                if (this._maxMicTablePages < micPageId)
                {
                    this._maxMicTablePages = micPageId;
                    while (this._massMicTableList.Count < this._maxMicTablePages)
                    {
                        InitializeMicTableGcms((Int16)this._massMicTableList.Count);
                    }
                    for (int i = 0; i < this._maxMicTablePages; i++)
                    {
                        this._massMicTableList[i].MicPageNo = (short)(i + 1);
                    }
                }

                return result;
            }

            // With loadFlg false the list stays empty while _maxMicTablePages already holds the
            // requested page id.
            if (loadFlg == false)
            {
                return result;
            }

            IStream stream;
            result = GetStream(STMN_MICTABLE, out stream);
            if (Tool.Succeeded(result))
            {
                int streamLength = CompoundFile.GetStreamSize(stream);
                // A successful read always exposes eight pages, whatever page id the caller asked
                // for.
                micPageId = 8;

                // Integer division drops any trailing partial record.
                int numMicTables = (int)(streamLength / this._massMicTable.GetByteStreamLengthGcms());
                this._maxMicTablePages = micPageId;

                if (stream != null)
                {
                    try
                    {
                        using (BinaryReader binReader
                            = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                        {
                            for (int i = 0; i < numMicTables; i++)
                            {
                                MassMicTable micTable = new MassMicTable();
                                // Each record is 8 header bytes plus 64 entries of 8 bytes, 520
                                // bytes read in all: two Int16 values and 4 skipped bytes, then
                                // the entries.
                                micTable.MicMax = binReader.ReadInt16();
                                micTable.MicPageNo = binReader.ReadInt16();
                                binReader.ReadBytes(4);

                                for (int j = 0; j < 64; j++)
                                {
                                    MassMicTableList micList = new MassMicTableList();
                                    // The raw Int16 values are kept next to the converted
                                    // StartMass and EndMass, which here are simply copies of them.
                                    micList.StartMassRaw = binReader.ReadInt16();
                                    micList.EndMassRaw = binReader.ReadInt16();
                                    micList.StartMass = micList.StartMassRaw;
                                    micList.EndMass = micList.EndMassRaw;
                                    binReader.ReadBytes(4);

                                    micTable.MicList[j] = micList;
                                }

                                this._massMicTableList.Add(micTable);
                            }

                            // For example, a stream with 3 tables gets 5 blank pages appended,
                            // giving 8; the temporary page numbers are overwritten by the loop
                            // below.
                            if (numMicTables < micPageId)
                            {
                                for (int init = 0; init < micPageId - numMicTables; init++)
                                {
                                    InitializeMicTableGcms((Int16)init);
                                }

                            }

                        }
                    }
                    catch
                    {
                        // On any read error the stream is closed here and E_FAIL is returned,
                        // skipping the renumbering and the close at the end.
                        CloseStream(stream);
                        stream = null;
                        return IoModuleResult.E_FAIL;
                    }
                }


                // Only the first _maxMicTablePages entries are renumbered 1 to n; any tables read
                // beyond eight stay in the list, but GetMicTable never returns them.
                for (int i = 0; i < this._maxMicTablePages; i++)
                {
                    this._massMicTableList[i].MicPageNo = (short)(i + 1);
                }
            }

            CloseStream(stream);
            stream = null;

            return result;
        }
        #endregion

        #region internal methods

        /// <summary>
        /// Obtain max mic page
        /// </summary>
        /// <returns>Mic max page </returns>
        internal override int GetMaxMicPages()
        {
            // Uses the default page id 1, so on the first call this loads the table, and later
            // calls leave the page count unchanged.
            IoModuleResult res = LoadMicTable();
            if (Tool.Succeeded(res))
            {
                return this._maxMicTablePages;
            }

            // 0 signals failure, because valid page counts start at 1.
            return 0;
        }

        /// <summary>
        /// Get MIC table.
        /// </summary>
        /// <param name="micTable">Mic table output</param>
        /// <param name="micPageId">Mic page number</param>
        /// <returns>Error code</returns>
        internal override IoModuleResult GetMicTable(out MassMicTable micTable, int micPageId)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            micTable = null;

            result = LoadMicTable();
            if (Tool.Succeeded(result))
            {
                // Callers pass the MIC selector of a transition's StartMass, 0xFFFFFFFF - page + 1
                // (-page as an int), so this gives the page back.
                Int16 iCurPage = (Int16)(Math.Abs(uint.MaxValue - micPageId) + 1);

                // The arithmetic is done in long and then cast to Int16, keeping the low 16 bits:
                // -3 gives 4294967298 + 1, which truncates to page 3, while a plain positive 3
                // truncates to -3 and is rejected here.
                if (iCurPage < 1)
                {
                    result = IoModuleResult.E_INVALIDARG;
                }
                else if (iCurPage > this._maxMicTablePages)
                {
                    // Pages above the current count fail rather than grow the list; LoadMicTable
                    // with a higher page id must be called to add pages.
                    result = IoModuleResult.E_FAIL;
                }
                else
                {
                    // The caller receives the stored table object itself, not a copy, so any
                    // changes it makes affect the cached list.
                    micTable = this._massMicTableList[iCurPage - 1];
                    // Sets the page number back to the 1-based index before returning, in case a
                    // caller has changed it.
                    this._massMicTableList[iCurPage - 1].MicPageNo = iCurPage;
                }
            }

            return result;
        }
        #endregion
    }
}
