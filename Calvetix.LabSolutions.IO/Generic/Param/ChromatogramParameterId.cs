using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.LSSRawData;
using System.Text.RegularExpressions;

namespace Calvetix.LabSolutions.IO.Generic.Param
{
    /// <summary>
    /// Represents the identification ID (ParameterId) of the data saved in the chromatogram.
    /// </summary>
    /// <remarks>
    /// Inherits the ParameterID class. <br></br>
    /// A random instance does not exist from the outside. <br></br>
    /// It is a form in which data only of each constructor are separated by '.' whereas ParameterID is a normative form such as "LC.1.1.DET.1.CHROMATOGRAM"..<br></br>
    /// </remarks>
    public class ChromatogramParameterId : ParameterId
    {
        /// <summary>
        /// Get the channel number.
        /// </summary>
        public Int16 ChNum { get; private set; }

        /// <summary>
        /// Get the AdditionalDataName.
        /// </summary>
        public string AdditionalDataName { get; private set; }

        /// <summary>
        /// Get the UserDefinedDataSourceName.
        /// </summary>
        public string UserDefinedDataSourceName { get; private set; }

        /// <summary>
        /// Get the DataSourceChannelName.
        /// </summary>
        public string DataSourceChannelName { get; private set; }

        /// <summary>
        /// Get the DataName.
        /// </summary>
        public string DataName { get; private set; }

        /// <summary>
        /// Get the DataSourceName.
        /// </summary>
        public string DataSourceName { get; private set; }

        /// <summary>
        /// Get the ConventionalDeviceName.
        /// </summary>
        public string ConventionalDetectorName { get; private set; }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parameterId">The ParameterID</param>
        ChromatogramParameterId(string parameterId) : base(parameterId) 
        { 
        }

        /// <summary>
        /// Generate an object that holds information related to a chromatogram identification ID (ParameterID).
        /// </summary>
        /// <param name="info">The GUD 2D data item information.</param>
        /// <param name="chromatogramParameterIdObj">A processing target object.</param>
        /// <returns>A result code.</returns>
        /// <remarks>
        /// This is inherited from ParameterID. Random instance is not possible outside. Operation is only this API.
        /// </remarks>
        internal static IoModuleResult GetChromatogramParameterId(GUD2DDataItemInfo info, out ChromatogramParameterId chromatogramParameterIdObj)
        {
            IoModuleResult res = IoModuleResult.E_FAIL;
            chromatogramParameterIdObj = null;

            //Checking the GUD2DDataItemInfo.
            if (info == null)
            {
                return res;
            }

            var parameterId = info.DataSourceID;
            // Parsing a null DataSourceID yields an empty ID, which then fails the gum name
            // checks.
            chromatogramParameterIdObj = new ChromatogramParameterId(parameterId);

            //Check the gumName.
            if (chromatogramParameterIdObj.GumName.Equals("GC"))
            {
                // A GC chromatogram always uses channel 1, whatever its parameter name.
                chromatogramParameterIdObj.ChNum = 1;
                res = IoModuleResult.S_OK;
            }
            else if (chromatogramParameterIdObj.GumName.Equals("LC") || chromatogramParameterIdObj.GumName.Equals("ELSD")
                || chromatogramParameterIdObj.GumName.Equals("PDA") || chromatogramParameterIdObj.GumName.Equals("LHS"))
            {
                string[] chToken;

                // A name like "CH1" becomes "CH#1" and splits into "CH" and "1". "CH#2" splits on
                // the existing '#'.
                if (!chromatogramParameterIdObj.ParameterName.Contains("#"))
                {
                    chToken = chromatogramParameterIdObj.ParameterName.Replace("CH", "CH#").Split(new char[] { '#' });
                }
                else
                {
                    chToken = chromatogramParameterIdObj.ParameterName.Split(new char[] { '#' });
                }

                // Anything other than exactly a "CH" prefix and one number is rejected, and the
                // out object is still returned.
                if (chToken.Length != 2 || chToken[0] != "CH")
                {
                    return res;
                }

                short chNum;
                if (short.TryParse(chToken[chToken.Length - 1], out chNum))
                {
                    chromatogramParameterIdObj.ChNum = chNum;
                    res = IoModuleResult.S_OK;
                }
            }

            // The info names are copied only on success; on failure the returned object keeps them
            // null.
            if (res == IoModuleResult.S_OK)
            {
                chromatogramParameterIdObj.AdditionalDataName = info.AdditionalDataName;
                chromatogramParameterIdObj.DataSourceChannelName = info.DataSourceChannelName;
                chromatogramParameterIdObj.DataSourceName = info.DataSourceName;
                chromatogramParameterIdObj.DataName = info.DataName;
                chromatogramParameterIdObj.UserDefinedDataSourceName = info.UserDefinedDataSourceName;
                chromatogramParameterIdObj.ConventionalDetectorName = info.ConventionalDetectorName;
            }

            return res;
        }

        /// <summary>
        /// Get the numerical data specified by the "AdditionalDataName" and "NumericalDataType"
        /// </summary>
        /// <returns>The numerical data set. If there is no numerical data, returns an empty set.</returns>
        /// <remarks>
        /// Get the Dictionary containing numerical data related to the chromatogram. <br></br>
        /// </remarks>
        public Dictionary<NumericalDataType, int> GetNumericalDataInAdditionalDataName()
        {
            var mapNum = new Dictionary<NumericalDataType, int>();

            if (this.AdditionalDataName == null)
            {
                return mapNum;
            }

            // Only the pattern digits followed by "nm" matches; for example, "254nm" gives a
            // WaveLength of 254.
            if (Regex.IsMatch(this.AdditionalDataName, @"^\d+(nm)$"))
            {
                string[] numbers = Regex.Replace(this.AdditionalDataName, @"[^0-9]+", ",").Split(new char[] { ',' });
                // int.Parse throws if the digits are too many to fit in an int.
                mapNum.Add(NumericalDataType.WaveLength, int.Parse(numbers[0]));
                return mapNum;
            }

            return mapNum;
        }

        /// <summary>
        /// Get the DetectorNumber.
        /// </summary>
        /// <param name="chromatogramParameterID"> - The ChromatogramParameterID.</param>
        /// <param name="detectorNumber"> - The DetectorNumber </param>
        /// <returns> - A result code. </returns>
        /// <remarks>
        /// Returns DetectorNumber.Undefined if the ID can not be converted to a 
        /// detector number. Use DetectorNumber.PDA if it is PDA or ILTCELS. There is a possibility of returning  
        /// DetectorNumber.PDA in the future.
        /// </remarks>
        [Obsolete("Use chromatogramParameterID.DetectorNumber")]
        public static IoModuleResult GetDetectorNumberFromChromatogramParameterID(ChromatogramParameterId chromatogramParameterID, out DetectorNumber detectorNumber)
        {
            detectorNumber = DetectorNumber.Undefined;
            var res = IoModuleResult.S_OK;

            if (chromatogramParameterID == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Errors in the lookup come back as Undefined with S_OK; only a null argument fails.
            detectorNumber=chromatogramParameterID.DetectorNumber;

            return res;
        }

        /// <summary>
        /// Numerical data type.
        /// </summary>
        public enum NumericalDataType
        {
            /// <summary>
            /// Wavelength
            /// </summary>
            WaveLength,
        }
    }
}
