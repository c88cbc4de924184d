/*
 * Builds a total ion chromatogram for a retention-time range from six raw-data streams of a GCMS
 * file. GetTICHelper opens the streams one at a time in a fixed order with GetStream. It wraps
 * each in a "GCMSStreamLoader" object through CreateWrapperClass on _labsolutionsgcmsRawDataMain.
 * Once all six wrappers exist, it passes them, the chromatogram, the range and the event number to
 * GetTIC. A failure at any stage stops later streams from being opened, and whatever was opened is
 * then closed and disposed. The chromatogram's ionization kind is set last.
 */
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
    {


        #region Methods

        /// <summary>
        /// Retrieves the total ion chromatogram (TIC) for a specified range.
        /// </summary>
        /// <param name="chrom">Output: Chromatogram data including Retention Time (RT) and Intensity (INT).</param>
        /// <param name="startRT">Starting RT.</param>
        /// <param name="endRT">Ending RT.</param>
        /// <param name="eventNo">Event number. 0 selects the first event; negative values are rejected.</param>
        /// <returns>The processing result.</returns>
        private IoModuleResult GetTICHelper(MassChromatogramObject chrom, int startRT, int endRT, short eventNo)
        {
            // Check EventNo
            if (eventNo < 0)
            {
                // A negative event number returns before any stream is opened, so there is nothing
                // to clean up and chrom.IfKind is left unset.
                return IoModuleResult.E_INVALIDARG;
            }

            if (eventNo == 0)
            {
                // Event 0 is mapped to 1, so passing 0 or 1 gives the same chromatogram. Only the
                // local parameter changes.
                eventNo = 1;
            }

            // Prepare for dynamic operations
            dynamic rawdataObj1 = null;

            dynamic rawdataObj2 = null;

            dynamic rawdataObj3 = null;

            dynamic rawdataObj4 = null;

            dynamic rawdataObj5 = null;

            dynamic rawdataObj6 = null;

            // Stream to RawData
            IStream stream1 = null;

            IStream stream2 = null;

            IStream stream3 = null;

            IStream stream4 = null;

            IStream stream5 = null;

            IStream stream6 = null;

            // MethodResult
            IoModuleResult methodResult = this.GetStream(STMN_GCMSRAWDATA_STATUS, out stream1);

            // If GetStream succeeds but yields a null stream, methodResult stays a success and
            // rawdataObj1 stays null. Later stages still run, but GetTIC is then skipped by the
            // null check below.
            if (Tool.Succeeded(methodResult) && stream1 != null)
            {
                methodResult = this._labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref rawdataObj1, stream1);
            }

            // MethodResult
            if (Tool.Succeeded(methodResult))
            {
                // Each stage runs only while every earlier stage succeeded. The first failure code
                // is kept unchanged and is what the method returns.
                methodResult = this.GetStream(STMN_GCMSRAWDATA_RETENTIONTIME, out stream2);
                if (Tool.Succeeded(methodResult) && stream2 != null)
                {
                    methodResult = this._labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref rawdataObj2, stream2);
                }
            }

            // MethodResult
            if (Tool.Succeeded(methodResult))
            {
                // The status, retention-time, TIC, MS raw data, scan-group index and spectrum
                // index streams are opened in that order. They are passed to GetTIC in the same
                // order, so reordering stages would also reorder GetTIC's arguments.
                methodResult = this.GetStream(STMN_GCMSRAWDATA_TICDATA, out stream3);
                if (Tool.Succeeded(methodResult) && stream3 != null)
                {
                    methodResult = this._labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref rawdataObj3, stream3);
                }
            }

            // MethodResult
            if (Tool.Succeeded(methodResult))
            {
                methodResult = this.GetStream(STMN_GCMSRAWDATA_MSRAWDATA, out stream4);
                if (Tool.Succeeded(methodResult) && stream4 != null)
                {
                    methodResult = this._labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref rawdataObj4, stream4);
                }
            }

            // MethodResult
            if (Tool.Succeeded(methodResult))
            {
                methodResult = this.GetStream(STMN_GCMSRAWDATA_SCANGROUPINDEX, out stream5);
                if (Tool.Succeeded(methodResult) && stream5 != null)
                {
                    methodResult = this._labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref rawdataObj5, stream5);
                }
            }

            // MethodResult
            if (Tool.Succeeded(methodResult))
            {
                methodResult = this.GetStream(STMN_GCMSRAWDATA_SPECTRUMINDEX, out stream6);
                if (Tool.Succeeded(methodResult) && stream6 != null)
                {
                    methodResult = this._labsolutionsgcmsRawDataMain.CreateWrapperClass("GCMSStreamLoader", ref rawdataObj6, stream6);
                }
            }

            if (Tool.Succeeded(methodResult))
            {
                // All six wrappers must exist before GetTIC is called. If a wrapper is missing
                // while the result is still a success, GetTIC is skipped and the method reports
                // success although GetTIC never filled chrom.
                if (rawdataObj1 != null && rawdataObj2 != null && rawdataObj3 != null
                    && rawdataObj4 != null && rawdataObj5 != null && rawdataObj6 != null)
                {
                    methodResult = this._labsolutionsgcmsRawDataMain.GetTIC(
                            rawdataObj1, rawdataObj2, rawdataObj3, rawdataObj4,
                            rawdataObj5, rawdataObj6, chrom, startRT, endRT, eventNo);
                }
            }

            // Close the Stream
            if (stream1 != null)
            {
                // Cleanup runs after a success, a failure or a skipped GetTIC alike, because
                // nothing returns early between the event check and here. Each close is guarded
                // because stages after a failure never opened their streams.
                this.CloseStream(stream1);
                stream1 = null;
            }

            if (stream2 != null)
            {
                this.CloseStream(stream2);
                stream2 = null;
            }

            if (stream3 != null)
            {
                this.CloseStream(stream3);
                stream3 = null;
            }

            if (stream4 != null)
            {
                this.CloseStream(stream4);
                stream4 = null;
            }

            if (stream5 != null)
            {
                this.CloseStream(stream5);
                stream5 = null;
            }

            if (stream6 != null)
            {
                this.CloseStream(stream6);
                stream6 = null;
            }

            // Close StreamLoaderModule
            if (rawdataObj1 != null)
            {
                // The wrappers are disposed only after every stream has been closed. Each variable
                // is set to null after its object is released.
                rawdataObj1.Dispose();
                rawdataObj1 = null;
            }

            if (rawdataObj2 != null)
            {
                rawdataObj2.Dispose();
                rawdataObj2 = null;
            }

            if (rawdataObj3 != null)
            {
                rawdataObj3.Dispose();
                rawdataObj3 = null;
            }

            if (rawdataObj4 != null)
            {
                rawdataObj4.Dispose();
                rawdataObj4 = null;
            }

            if (rawdataObj5 != null)
            {
                rawdataObj5.Dispose();
                rawdataObj5 = null;
            }

            if (rawdataObj6 != null)
            {
                rawdataObj6.Dispose();
                rawdataObj6 = null;
            }

            // The ionization kind is assigned on every path past the event check, even when a
            // stream failed or GetTIC was skipped.
            chrom.IfKind = GetIonizationType();

            // Returns GetTIC's result when it ran. Otherwise it returns the first failing stage's
            // code, or the success left by a null stream.
            return methodResult;
        }
        #endregion

    }

}
