/*
 * Reads the tuning results stored in the compressed "LCMSMS3030 Tuning" storage of a data file and
 * renders one selected record as XML. OpenStorage decompresses the storage under that name.
 * LoadTLMTuningResults first asks GetIfsMax how many result groups the version stream implies,
 * then reads that many pairs of records into _tlmTuningResultsList. SetXmlForm reads from that
 * list, choosing a group by the file's interface type and an element by the given polarity, so it
 * can only succeed after a load has added enough groups. The list is the only state shared between
 * loading and formatting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS.MSTuning
{
    /// <summary>
    /// LCMSMS3030 flash tuning result of 2 group.
    /// </summary>
    internal class TLM3030TuningObject : LssStgObject
    {
        #region Property

        /// <summary>
        /// Storage name "LCMSMS3030 Tuning".
        /// </summary>
        private static readonly string STGN_LCMSMS3030_TUNING = "LCMSMS3030 Tuning";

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

        #region method

        /// <summary>
        ///  constructor.
        /// </summary>
        public TLM3030TuningObject() : base()
        {
            // Records the storage name on the inherited _myStorageName field; it is the same
            // constant that OpenStorage passes to DecompressStorage.
            this._myStorageName = TLM3030TuningObject.STGN_LCMSMS3030_TUNING;
        }

        /// <summary>
        ///  Openstorage
        /// </summary>
        /// <returns></returns>
        public IoModuleResult OpenStorage()
        {
            // Returns the file object's result code unchanged.
            return this._fileObj.DecompressStorage(TLM3030TuningObject.STGN_LCMSMS3030_TUNING);
        }

        /// <summary>
        /// Gets the ifsMax from FilePath.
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
                result = this.GetStream(TLM3030TuningObject.STMN_TUNING_STORAGE_VERSION, out stream);
                if (Tool.Failed(result))
                {
                    return result;
                }

                // Reaching this point means GetStream succeeded. A null stream then means there is
                // no version stream, and such files are read as four groups, the same count as
                // versions below 106.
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

                // Reads the version number from the stream. A failure code is returned as is, and
                // ifsMax stays 0.
                result = TLMTuningUtility.GetStorageVerion(stream, out ver);
                if (Tool.Failed(result))
                {
                    return result;
                }

                // Maps the version to a group count: below 106 gives 4, exactly 106 gives 5 and
                // exactly 107 gives 6. A version above 107 matches no branch, so ifsMax stays 0
                // while the success result is still returned, and the caller then reads no groups.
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
                // Runs on every exit, including the early returns, so the version stream is
                // released before LoadTLMTuningResults opens the results stream.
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
            // The group count is fetched before the try block, so a failure here returns without
            // touching the results stream.
            result = this.GetIfsMax(out ifsMax);
            if (Tool.Failed(result))
            {
                return result;
            }

            try
            {
                result = this.GetStream(TLM3030TuningObject.STMN_TUNING_RESULTS, out stream);
                if (Tool.Failed(result))
                {
                    return result;
                }

                // When GetStream succeeds but gives no stream, the results stream is absent.
                // Unlike a missing version stream, that is treated as an error.
                if (stream == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                // Rewinds the COM stream: offset 0 with origin 0 (STREAM_SEEK_SET) moves the
                // position to the start before the whole stream is read.
                stream.Seek(0, 0, IntPtr.Zero);
                byte[] sourceAddress = null;
                // Any exception from reading the stream becomes E_FAIL, and the outer finally
                // block still closes the stream.
                try
                {
                    sourceAddress = CompoundFile.ReadStream(stream);
                }
                catch (Exception)
                {
                    return IoModuleResult.E_FAIL;
                }

                // The records are parsed from an in-memory copy of the bytes. The BinaryReader and
                // its MemoryStream are disposed when the loop ends.
                using (BinaryReader reader = new BinaryReader(new MemoryStream(sourceAddress)))
                {
                    // Each group is two records stored back to back and read in this order into
                    // elements 0 and 1 of the pair. For example, version 106 gives 5 groups, so 10
                    // records are read one after another. The list is not cleared first, so a
                    // second load appends its groups after those already there.
                    for (int i = 0; i < ifsMax; i++)
                    {
                        TLMTuningResults scanTun = new TLMTuningResults();
                        TLMTuningResults sim = new TLMTuningResults();
                        scanTun.SetByteStream(reader);
                        sim.SetByteStream(reader);
                        this._tlmTuningResultsList.Add(new TLMTuningResults[] { scanTun, sim });
                    }
                }

                // Returns the GetStream result, which is a success code at this point.
                return result;
            }
            finally
            {
                CloseStream(stream);
                stream = null;
            }
        }

        /// <summary>
        /// set xm form
        /// </summary>
        /// <param name="xmlinfo"></param>
        /// <param name="polarity"></param>
        /// <returns></returns>
        public IoModuleResult SetXmlForm(out string xmlinfo, Int16 polarity)
        {
            xmlinfo = string.Empty;

            // Fetches the GummInformationObject registered on the file object under its full type
            // name, reads its ionization type and converts that to an interface type index.
            Int16 ifType = TLMTuningUtility.IonizationToInterfacetype(
                ((Calvetix.LabSolutions.IO.GummInformation.GummInformationObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.GummInformation.GummInformationObject")).GetIonizationType());

            // A negative interface type is reported as an unsupported file, and xmlinfo stays
            // empty.
            if (ifType < 0)
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            XElement tuningresultsForLabnet = new XElement("TuningResults");
            XElement tuningresultCommon = new XElement("TuningResultCommon");
            // The interface type picks the group and polarity picks element 0 or 1 of its pair.
            // The list must already hold more than ifType groups and polarity must be 0 or 1, or
            // the indexer throws.
            TLMTuningResultCommon common = this._tlmTuningResultsList[ifType][polarity]._tlmTuningResultCommon;

            // Elements are added in a fixed order. The optional ones are inserted at their place
            // in that order only for certain interface types.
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
            tuningresultCommon.Add(new XElement("CollisionGas", common._collisionGas));
            tuningresultCommon.Add(new XElement("IFVoltage", common._IFVoltage));
            // Interface type 3 adds the needle voltage right after IFVoltage.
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
        #endregion method
    }
}
