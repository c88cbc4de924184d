/*
 * Builds a mass chromatogram into chrom for a retention-time window and event. It first loads the
 * MIC table for the given page and the hydrogen compensation value, then opens six raw-data
 * streams and wraps each in a "GCMSStreamLoader" object. All six wrappers go to GetMIC together.
 * Each open runs only while every earlier step has succeeded. Streams are then closed and wrappers
 * disposed whatever the outcome, and the ionization type is stored on chrom.
 */
using System.Runtime.InteropServices.ComTypes;
using System.IO.Compression;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {
        #region Get data / information
        private Generic.IoModuleResult GetMICHelper(Generic.MassChromatogramObject chrom, int startRT, int endRT, int micPageId, short eventNo)
        {
            // A negative event number is rejected outright, while 0 is mapped to 1, so event 0 and
            // event 1 give the same chromatogram.
            if (eventNo < 0)
                return Generic.IoModuleResult.E_INVALIDARG;
            else if (eventNo == 0)
                eventNo = 1;

            // A failure here or from the compensation lookup returns before any stream is opened,
            // so there is nothing yet to close or dispose.
            var rtn = this._labsolutionsgcmsRawDataMain.GetMICTable(out var micTable, micPageId);
            if (Generic.Tool.Failed(rtn))
                return rtn;

            double hydrogenCompensation = 0;

            // The value starts at 0 and is overwritten through ref; it is passed unchanged to
            // GetMIC.
            rtn = GetHydrogenCompensation(ref hydrogenCompensation);
            if (Generic.Tool.Failed(rtn))
                return rtn;

            #region Load raw data and index data by stream
            dynamic statusCalc = null;
            dynamic rtTable = null;
            dynamic ticArray = null;
            dynamic usefulpartsCalc = null;
            dynamic scanGroupIndex = null;
            dynamic specIndex = null;
            IStream iStatus = null;
            IStream iRtTable = null;
            IStream iTic = null;
            IStream iData = null;
            IStream iUsefulparts = null;
            IStream iSpecIndex = null;

            // If GetStream succeeds but yields a null stream, rtn keeps its success code and the
            // wrapper stays null. The later all-non-null check then skips GetMIC, and the method
            // returns that success code.
            rtn = GetStream(STMN_GCMSRAWDATA_STATUS, out iStatus);
            if (Generic.Tool.Succeeded(rtn) && iStatus != null)
                rtn = this._labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref statusCalc, iStatus);

            if (Generic.Tool.Succeeded(rtn))
            {
                rtn = GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out iRtTable);
                if (Generic.Tool.Succeeded(rtn) && iRtTable != null)
                    rtn = this._labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref rtTable, iRtTable);
            }

            if (Generic.Tool.Succeeded(rtn))
            {
                rtn = GetStream(STMN_GCMSRAWDATA_TICDATA, out iTic);
                if (Generic.Tool.Succeeded(rtn) && iTic != null)
                    rtn = this._labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref ticArray, iTic);
            }

            if (Generic.Tool.Succeeded(rtn))
            {
                // The MS raw-data stream feeds usefulpartsCalc. The scan group index stream below
                // is held in iUsefulparts and feeds scanGroupIndex, matching the argument order of
                // GetMIC.
                rtn = GetStream(STMN_GCMSRAWDATA_MSRAWDATA, out iData);
                if (Generic.Tool.Succeeded(rtn) && iData != null)
                    rtn = this._labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref usefulpartsCalc, iData);
            }

            if (Generic.Tool.Succeeded(rtn))
            {
                rtn = GetStream(STMN_GCMSRAWDATA_SCANGROUPINDEX, out iUsefulparts);
                if (Generic.Tool.Succeeded(rtn) && iUsefulparts != null)
                    rtn = this._labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref scanGroupIndex, iUsefulparts);
            }

            if (Generic.Tool.Succeeded(rtn))
            {
                rtn = GetStream(STMN_GCMSRAWDATA_SPECTRUMINDEX, out iSpecIndex);
                if (Generic.Tool.Succeeded(rtn) && iSpecIndex != null)
                    rtn = this._labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref specIndex, iSpecIndex);
            }
            #endregion // Load raw data and index data by stream

            // Load MIC data
            if (Generic.Tool.Succeeded(rtn))
                if (statusCalc != null && rtTable != null && ticArray != null && usefulpartsCalc != null && scanGroupIndex != null && specIndex != null)
                    rtn = this._labsolutionsgcmsRawDataMain.GetMIC(statusCalc, rtTable, ticArray, usefulpartsCalc, scanGroupIndex, specIndex, micTable, hydrogenCompensation, chrom, startRT, endRT, eventNo);

            // Cleanup is not guarded by rtn, so any stream opened before a failing step is still
            // closed here.
            if (iStatus != null)
            {
                CloseStream(iStatus);
                iStatus = null;
            }
            if (iRtTable != null)
            {
                CloseStream(iRtTable);
                iRtTable = null;
            }
            if (iTic != null)
            {
                CloseStream(iTic);
                iTic = null;
            }
            if (iData != null)
            {
                CloseStream(iData);
                iData = null;
            }
            if (iUsefulparts != null)
            {
                CloseStream(iUsefulparts);
                iUsefulparts = null;
            }
            if (iSpecIndex != null)
            {
                CloseStream(iSpecIndex);
                iSpecIndex = null;
            }

            // The wrappers are dynamic, so Dispose is bound at run time on whatever object
            // CreateWrapperClass returned.
            if (statusCalc != null)
            {
                statusCalc.Dispose();
                statusCalc = null;
            }
            if (rtTable != null)
            {
                rtTable.Dispose();
                rtTable = null;
            }
            if (ticArray != null)
            {
                ticArray.Dispose();
                ticArray = null;
            }
            if (usefulpartsCalc != null)
            {
                usefulpartsCalc.Dispose();
                usefulpartsCalc = null;
            }
            if (scanGroupIndex != null)
            {
                scanGroupIndex.Dispose();
                scanGroupIndex = null;
            }
            if (specIndex != null)
            {
                specIndex.Dispose();
                specIndex = null;
            }

            // IfKind is set even when rtn holds a failure code from loading or from GetMIC.
            chrom.IfKind = GetIonizationType();

            // rtn holds the first failing step's code, or GetMIC's result when every step ran.
            return rtn;
        }
        #endregion // Get data / information
    }
}
