/*
 * Returns a mass spectrum for a retention time shifted by the MS detector delay, and caches the
 * ionization type read from the file's GummInformationObject.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.GummInformation;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
	partial class LabSolutionsGCMSRawDataObject : MassRawDataObject
	{
        #region Private
        private IonizationType GetIonizationType()
        {
            // The lookup runs only while the cached value is None, so a lookup that yields None is
            // repeated on the next call.
            if (IonizationType.None == _ifKind)
            {
                GummInformationObject gummInformation = (GummInformationObject)_fileObj.GetLssStgObject(typeof(GummInformationObject).FullName);
                _ifKind = gummInformation.GetIonizationType();
            }
            return _ifKind;
        }
        #endregion

        public override IoModuleResult GetSpectrum(out MassSpectrumObject spectrum, int rt, short eventNo, bool bProfile)
        {
            spectrum = new MassSpectrumObject();

            IoModuleResult result = _labsolutionsgcmsRawDataMain.GetMSDetectorDelayTime();

            // On failure, the caller gets an empty spectrum together with the delay-time error.
            if( Tool.Succeeded( result ) )
            {
                rt = _labsolutionsgcmsRawDataMain.SubDelayTime( rt );
                result = GetSpectrumHelper(spectrum, rt, eventNo);
            }

            return result;
        }
    }
}
