/*
 * Reads the tuning results stored in the compressed "LCMSMS8045 Tuning" storage of a data file and
 * renders one selected record as XML. OpenStorage decompresses the storage under that name.
 * LoadTLMTuningResults uses GetIfsMax to turn the version stream into a group count, then reads
 * that many pairs of records into _tlmTuningResultsList. SetXmlForm picks a group by the file's
 * interface type and an element by polarity, so it depends on a prior load having filled the list.
 * Compared with the 3030 object, its XML adds heating gas and ESI temperature for some interface
 * types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS.MSTuning
{
    /// <summary>
    /// LCMSMS8045 flash tuning result of 2 group.
    /// </summary>
    internal class TLM8045TuningObject : LssStgObject
    {
        #region Property

        /// <summary>
        /// Storage name "LCMSMS8045 Tuning".
        /// </summary>
        private static readonly string STGN_LCMSMS8045_TUNING = "LCMSMS8045 Tuning";

        /// <summary>
        /// Flash tuning Storage version.
        /// </summary>
        private static readonly string STMN_TUNING_STORAGE_VERSION = "Tuning Storage Version";

        /// <summary>
        /// Flash tuning results.
        /// </summary>
        private static readonly string STMN_TUNING_RESULTS = "Tuning Results";

        /// <summary>
        /// MSTuningResults List( Positive/Negative ).
        /// </summary>
        internal List<TLMTuningResults[]> _tlmTuningResultsList = new List<TLMTuningResults[]>();

        #endregion Property

        /// <summary>
        ///  constructor.
        /// </summary>
        public TLM8045TuningObject() : base()
        {
            // Records the storage name on the inherited _myStorageName field; it is the same
            // constant that OpenStorage passes to DecompressStorage.
            this._myStorageName = TLM8045TuningObject.STGN_LCMSMS8045_TUNING;
        }

        /// <summary>
        ///  OpenStorage
        /// </summary>
        /// <returns></returns>
        public IoModuleResult OpenStorage()
        {
            // Returns the file object's result code unchanged.
            return this._fileObj.DecompressStorage(TLM8045TuningObject.STGN_LCMSMS8045_TUNING);
        }

        /// <summary>
        /// Gets the ifsmax from file.
        /// </summary>
        /// <param name="ifsMax"></param>
        /// <returns></returns>
        private IoModuleResult GetIfsMax(out UInt16 ifsMax)
        {
            UInt16 ver = 0;
            // ifsMax is set to 0 first so that every early return leaves a defined value in the
            // out parameter.
            ifsMax = 0;
            System.Runtime.InteropServices.ComTypes.IStream stream = null;
            IoModuleResult result = IoModuleResult.E_FAIL;

            try
            {
                result = this.GetStream(TLM8045TuningObject.STMN_TUNING_STORAGE_VERSION, out stream);
                if (Tool.Failed(result))
                {
                    return result;
                }

                // GetStream has succeeded at this point. A null stream means there is no version
                // stream, and such files are read as four groups, the same as versions below 106.
                if (stream == null && Tool.Succeeded(result))
                {
                    ifsMax = 4;
                    return IoModuleResult.S_OK;
                }
                else
                {
                    if (stream == null)
                    {
                        return result;
                    }
                }

                // Reads the version number from the stream. A failure code is passed back as is,
                // with ifsMax still 0.
                result = TLMTuningUtility.GetStorageVerion(stream, out ver);
                if (Tool.Failed(result))
                {
                    return result;
                }

                // The thresholds are the TLM3030 version constants of TLMTuningUtility: below 106
                // gives 4 groups, exactly 106 gives 5 and exactly 107 gives 6. Any higher version
                // leaves ifsMax at 0 and still returns success, so no groups are read.
                if (ver < TLMTuningUtility.TLM3030_STORAGE_VER_106)
                {
                    ifsMax = 4;
                }
                else if (TLMTuningUtility.TLM3030_STORAGE_VER_106 == ver)
                {
                    ifsMax = 5;
                }
                else if (TLMTuningUtility.TLM3030_STORAGE_VER_107 == ver)
                {
                    ifsMax = 6;
                }

                return result;
            }
            finally
            {
                // Runs on every exit, including the early returns, so the version stream is closed
                // before the results stream is opened.
                CloseStream(stream);
                stream = null;
            }
        }

        /// <summary>
        /// Load TLM tuning results.
        /// </summary>
        /// <returns></returns>
        public IoModuleResult LoadTLMTuningResults()
        {
            System.Runtime.InteropServices.ComTypes.IStream stream = null;
            IoModuleResult result = IoModuleResult.E_FAIL;

            UInt16 ifsMax;
            // The group count is fetched before the try block, so a failure here returns before
            // the results stream is opened.
            result = this.GetIfsMax(out ifsMax);
            if (Tool.Failed(result))
            {
                return result;
            }

            try
            {
                result = this.GetStream(TLM8045TuningObject.STMN_TUNING_RESULTS, out stream);
                if (Tool.Failed(result))
                {
                    return result;
                }

                // A successful GetStream with no stream means the results stream is absent, which
                // is reported as E_FAIL.
                if (stream == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                // Offset 0 with origin 0 (STREAM_SEEK_SET) rewinds the COM stream so the whole
                // content is read from its start.
                stream.Seek(0, 0, IntPtr.Zero);
                byte[] sourceAddress = null;
                // An exception while reading is turned into E_FAIL, and the outer finally block
                // still closes the stream.
                try
                {
                    sourceAddress = CompoundFile.ReadStream(stream);
                }
                catch (Exception)
                {
                    return IoModuleResult.E_FAIL;
                }

                // Parsing works on an in-memory copy of the bytes; the reader and its MemoryStream
                // are disposed when the loop ends.
                using (BinaryReader reader = new BinaryReader(new MemoryStream(sourceAddress)))
                {
                    // Each group is two consecutive records, read in this order into elements 0
                    // and 1 of the pair. Version 107, for example, gives 6 groups, so 12 records
                    // are read in sequence. The list is not cleared first, so repeated loads
                    // append further groups.
                    for (int i = 0; i < ifsMax; i++)
                    {
                        TLMTuningResults scanTun = new TLMTuningResults();
                        TLMTuningResults sim = new TLMTuningResults();
                        scanTun.SetByteStream(reader);
                        sim.SetByteStream(reader);
                        this._tlmTuningResultsList.Add(new TLMTuningResults[] { scanTun, sim });
                    }
                }

                // Returns the GetStream result, which is a success code here.
                return result;
            }
            finally
            {
                CloseStream(stream);
                stream = null;
            }
        }

        /// <summary>
        /// setxmlform.
        /// </summary>
        /// <param name="xmlinfo"></param>
        /// <param name="polarity"></param>
        /// <returns></returns>
        public IoModuleResult SetXmlForm(out string xmlinfo, Int16 polarity)
        {
            xmlinfo = string.Empty;

            // Fetches the GummInformationObject registered on the file object under its full type
            // name and converts its ionization type to an interface type index.
            Int16 ifType = TLMTuningUtility.IonizationToInterfacetype(
                ((Calvetix.LabSolutions.IO.GummInformation.GummInformationObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.GummInformation.GummInformationObject")).GetIonizationType());

            // A negative interface type is reported as an unsupported file, with xmlinfo left
            // empty.
            if (ifType < 0)
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            XElement tuningresultsForLabnet = new XElement("TuningResults");
            XElement tuningresultCommon = new XElement("TuningResultCommon");
            // ifType indexes the group and polarity indexes element 0 or 1 of its pair. The list
            // must hold more than ifType groups and polarity must be 0 or 1, or the indexer
            // throws.
            TLMTuningResultCommon common = this._tlmTuningResultsList[ifType][polarity]._tlmTuningResultCommon;

            // Elements follow a fixed order, and optional ones are inserted at their place only
            // for particular interface types.
            tuningresultCommon.Add(new XElement("NebulizerGas", common._nebulizerGas));
            tuningresultCommon.Add(new XElement("DryingGas", common._dryingGas));
            // Interface type 1 adds APCITemp between DryingGas and BlockTemp.
            if (1 == ifType)
            {
                tuningresultCommon.Add(new XElement("APCITemp", common._aPCITemp));
            }
            tuningresultCommon.Add(new XElement("BlockTemp", common._blockTemp));
            tuningresultCommon.Add(new XElement("DLTemp", common._dLTemp));
            tuningresultCommon.Add(new XElement("Q1RFCTemp", common._q1RFCTemp));
            tuningresultCommon.Add(new XElement("Q3RFCTemp", common._q3RFCTemp));
            tuningresultCommon.Add(new XElement("AccumulateTimes", common._accumulateTimes));
            tuningresultCommon.Add(new XElement("det_sw", common._det_sw));
            tuningresultCommon.Add(new XElement("Res_sw", common._res_sw));
            tuningresultCommon.Add(new XElement("Sens_sw", common._sens_sw));
            tuningresultCommon.Add(new XElement("MassCal_sw", common._massCal_sw));
            // HeatingGas and ESITemp go after MassCal_sw for types 0 and 3. Type 3 also gets the
            // needle voltage below, and type 1 gets APCITemp above.
            if (0 == ifType || 3 == ifType)  //  ESI,DUIS
            {
                tuningresultCommon.Add(new XElement("HeatingGas", common._heatingGas));
                tuningresultCommon.Add(new XElement("ESITemp", common._ESITemp));
            }
            tuningresultCommon.Add(new XElement("CollisionGas", common._collisionGas));
            tuningresultCommon.Add(new XElement("IFVoltage", common._IFVoltage));
            if (3 == ifType)
            {
                tuningresultCommon.Add(new XElement("DUISColonaNeedleVoltage", common._DUISColonaNeedleVoltage));
            }
            tuningresultCommon.Add(new XElement("ConversionVoltage", common._ConversionVoltage));
            tuningresultCommon.Add(new XElement("DetectorVoltage", common._DetectorVoltage));
            tuningresultCommon.Add(new XElement("InterfaceType", common._InterfaceType));
            tuningresultCommon.Add(new XElement("DeviceType", common._DeviceType));

            tuningresultsForLabnet.Add(tuningresultCommon);
            // The result is a TuningResults root with one TuningResultCommon child, and
            // XElement.ToString writes it indented.
            xmlinfo = tuningresultsForLabnet.ToString();

            return IoModuleResult.S_OK;
        }
    }
}
