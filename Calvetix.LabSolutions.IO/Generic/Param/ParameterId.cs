using System;
using System.Text;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param
{
    /// <summary>
    ///  Handling of parameter IDs
    /// </summary>
    public class ParameterId
    {
        // The delimiting character for the parameter ID.
        public const char SEPARATOR = '.';

        // The lower limit of gum number.
        public const int GUM_NO_MINIMUM = 1;

        // The lower limit of line number.
        public const int LINE_NO_MINIMUM = 1;

        // The lower limit of unit number.
        public const int UNIT_NO_MINIMUM = 1;

        // Field for GumName.
        private string _gumName;

        // Field for GumNo.
        private int _gumNo;

        // Field for LineNo.
        private int _lineNo;

        // Field for UnitName.
        private string _unitName;

        // Field for UnitNo.
        private int _unitNo;

        // Field for ParameterName.
        private string _parameterName;

        // Field for ParameterId.
        private string _parameterId;

        // Field for SeparatorCount.
        private int _separatorCount;

        // Field for Changed.
        private bool _changed;

        /// <summary>
        ///  Constructor of ParameterId class
        /// </summary>
        /// <remarks>
        /// Creates an object of ParameterId class with all members of parameters initialized as default values. GumNo, 
        /// LineNo and UnitNo are initialized as '0', all other members initialized as empty strings.
        /// </remarks>
        public ParameterId()
        {
            // Clear goes through the setters, so the instance starts as changed and ToString
            // rebuilds the ID.
            Clear();
        }

        /// <summary>
        ///  Constructor of ParameterId class
        /// </summary>
        /// <param name="gumName">
        ///  The name of the instrument module connected to the control unter.
        /// </param>
        /// <param name="gumNo">
        ///  The number of the instrument module for the data.
        /// </param>
        /// <param name="lineNo">
        ///  The acquisition channel number of the module.
        /// </param>
        /// <param name="unitName">
        ///  The detector name for the acquisition channel.
        /// </param>
        /// <param name="unitNo">
        ///  The channel number of the detector for acquisition channel.
        /// </param>
        /// <param name="parameterName">
        ///  The data name of the channel.
        /// </param>
        public ParameterId( string gumName,
                            int    gumNo,
                            int    lineNo,
                            string unitName,
                            int    unitNo,
                            string parameterName )
        {
            GumName = gumName;
            GumNo = gumNo;
            LineNo = lineNo;
            UnitName = unitName;
            UnitNo = unitNo;
            ParameterName = parameterName;
        }

        /// <summary>
        ///  Constructor of ParameterId class
        /// </summary>
        /// <param name="parameterId">
        ///  A string formatted with the names and the numbers of the instrument module connected to the 
        ///  control unter.
        /// </param>
        public ParameterId(string parameterId)
        {
            // A null ID is treated as an empty string, so Parse never sees null.
            _parameterId = ( parameterId == null ) ? "" : parameterId;
            Parse();
        }

        /// <summary>
        ///  Constructor of ParameterId class
        /// </summary>
        /// <param name="parameterId">
        ///  An instance of ParameterId class for which parameters are set.
        /// </param>
        /// <remarks>
        /// Copy an instance of ParameterId class parameters to the new object, and then create the new instance. 
        /// </remarks>
        public ParameterId(ParameterId parameterId)
        {
            // The copy includes _changed and the cached _parameterId, so the new instance builds
            // its string exactly as the source would.
            _gumName = parameterId._gumName;
            _gumNo = parameterId._gumNo;
            _lineNo = parameterId._lineNo;
            _unitName = parameterId._unitName;
            _unitNo = parameterId._unitNo;
            _parameterName = parameterId._parameterName;
            _parameterId = parameterId._parameterId;
            _separatorCount = parameterId._separatorCount;
            _changed = parameterId._changed;
        }

        /// <summary>
        ///  The instrument name.
        /// </summary>
        /// <value>
        ///  A string indicating the name of the instrument connected to the control unit.
        /// </value>
        /// <exception cref="System.Exception">
        ///  Thrown when specified value is invalid.
        /// </exception>
        /// <remarks>
        /// Get/Set string indicating the name of the instrument connected to the control unter. Specify a
        /// character string with no empty string character.
        /// </remarks>
        public string GumName
        {
            get {
                return _gumName;
            }
            set {
                // Null is stored as an empty string, and _changed is set only when the value
                // actually changes, so the cached ID is reused otherwise.
                string r = ( value == null ) ? "" : value;
                if ( r != _gumName )
                {
                    _gumName = r;
                    _changed = true;
                }
            }
        }

        /// <summary>
        ///  The instrument number.
        /// </summary>
        /// <value>
        /// Count number given to identify the instrument.
        /// </value>
        /// <exception cref="System.Exception">
        ///  Thrown when specified value is invalid.
        /// </exception>
        /// <remarks>
        /// Get/Set a count number given to identify the instrument. Specify a value equal or greater than
        /// '1'.
        /// </remarks>
        public int GumNo
        {
            get {
                return _gumNo;
            }
            set {
                // The setter does not check the value; 0 or a negative number is accepted and
                // later left out of the built ID.
                if ( value != _gumNo )
                {
                    _gumNo = value;
                    _changed = true;
                }
            }
        }

        /// <summary>
        ///  The analysis module number.
        /// </summary>
        /// <value>
        ///  The channel number for identifying the analysis module.
        /// </value>
        /// <exception cref="System.Exception">
        ///  Thrown when specified value is invalid.
        /// </exception>
        /// <remarks>
        /// Get/Set the channel number for identifying the analysis module. Specify a value equal or greater
        /// than '1'.
        /// </remarks>
        public int LineNo
        {
            get {
                return _lineNo;
            }
            set {
                if ( value != _lineNo )
                {
                    _lineNo = value;
                    _changed = true;
                }
            }
        }

        /// <summary>
        ///  The analysis module number.
        /// </summary>
        /// <value>
        ///  Type of the unit assigned to the acquisition channel.
        /// </value>
        /// <exception cref="System.Exception">
        ///  Thrown when specified value is invalid.
        /// </exception>
        /// <remarks>
        /// Get/Set the type of the unit assigned to the acquisition channel. Specify a character string with
        /// no empty string character.
        /// </remarks>
        public string UnitName
        {
            get {
                return _unitName;
            }
            set {
                string r = ( value == null ) ? "" : value;
                if ( r != _unitName )
                {
                    _unitName = r;
                    _changed = true;
                }
            }
        }

        /// <summary>
        ///  The acquisition module number.
        /// </summary>
        /// <value>
        ///  The identification number of the unit assigned to the acquisition channel.
        /// </value>
        /// <exception cref="System.Exception">
        ///  Thrown when specified value is invalid.
        /// </exception>
        /// <remarks>
        /// Get/Set the identification number of the unit assigned to the acquisition channel. Specify a
        /// value equal or greater than '1'.
        /// </remarks>
        public int UnitNo
        {
            get {
                return _unitNo;
            }
            set {
                if ( value != _unitNo )
                {
                    _unitNo = value;
                    _changed = true;
                }
            }
        }

        /// <summary>
        ///  The acquisition module name.
        /// </summary>
        /// <value>
        ///  Name of the unit assigned to the acquisition channel.
        /// </value>
        /// <exception cref="System.Exception">
        ///  Thrown when specified value is invalid.
        /// </exception>
        /// <remarks>
        /// Get/Set the name of the unit assigned to the acquisition channel. Specify a character string with
        /// no empty string character.
        /// </remarks>
        public string ParameterName
        {
            get {
                return _parameterName;
            }
            set {
                string r = ( value == null ) ? "" : value;
                if ( r != _parameterName )
                {
                    _parameterName = r;
                    _changed = true;
                }
            }
        }

        /// <summary>
        /// Detector number
        /// Returns Undefined when the ID cannot be converted 
        /// into a detector number. The standard type is set when 
        /// the PDA or ILTCELS. There is a case of the return DetectorNumber.PDA in the future.
        /// </summary>
        public DetectorNumber DetectorNumber
        {
            get
            {
                DetectorNumber res;

                // Any failure from GetDetectorNumber is reported as Undefined instead of an error.
                if (Tool.Succeeded(GetDetectorNumber(this, out res)))
                {
                    return res;
                }

                return DetectorNumber.Undefined;
            }
        }

        /// <summary>
        ///  The number of delimiting characters.
        /// </summary>
        /// <value>
        ///  Integer indicating the number of delimiting characters.
        /// </value>
        /// <remarks>
        /// The number of the delimiting character ('.') of the parameter ID is returned. The value does not
        /// update until the parameter ID is parsed.
        /// </remarks>
        public int SeparatorCount
        {
            get {
                return _separatorCount;
            }
        }

        /// <summary>
        ///  Conversion operator from ParameterID to string
        /// </summary>
        public static implicit operator string(ParameterId parameterId)
        {
            // A null instance throws here, because ToString is called on it.
            return parameterId.ToString();
        }

        /// <summary>
        ///  String conversion of ParameterID
        /// </summary>
        /// <returns>
        ///  String converted ID
        /// </returns>
        /// <remarks>
        ///  Converts the parameter ID to string.
        /// </remarks>
        public override string ToString()
        {
            // Rebuilds the string only when a property has changed since the last build or parse.
            Build();

            return _parameterId;
        }

        /// <summary>
        ///  Clear the parameters
        /// </summary>
        /// <remarks>
        ///  Clears the parameters of the parameter ID.
        /// </remarks>
        public void Clear()
        {
            GumName = "";
            GumNo = 0;
            LineNo = 0;
            UnitName = "";
            UnitNo = 0;
            ParameterName = "";
        }

        /// <summary>
        /// Format parameter IDs
        /// </summary>
        /// <param name="formatString">The format string. Combinations {0} to {5} are allowed as the parameters 
        /// used by the format string.</param>
        /// <remarks>
        ///  This method formats the parameter IDs using the {0} to {5} parameters contained in formatString.
        ///  Formatted data are returned as the return value.
        /// </remarks>
        /// <returns> 
        ///  The formatted result data.
        /// </returns>
        public string Format(string formatString)
        {
            // The index order is: {0} gum name, {1} gum number, {2} line number, {3} unit name,
            // {4} unit number, {5} parameter name.
            return ( string.Format(formatString,
                                   _gumName,
                                   _gumNo,
                                   _lineNo,
                                   _unitName,
                                   _unitNo,
                                   _parameterName));
        }

        /// <summary>
        ///  Creates a new object from the caller.
        /// </summary>
        /// <param name="parameterName">
        ///  Name of parameter for creating the new object.
        /// </param>
        /// <returns>
        ///  New object.
        /// </returns>
        /// <remarks>
        ///  Creates a new object from the caller using the specified parameter name, and return the new 
        ///  object as a return value.
        /// </remarks>
        public ParameterId Build(string parameterName)
        {
            // Copies this ID and replaces only the parameter name; the source object is left
            // unchanged.
            return new ParameterId(this) { ParameterName = parameterName };
        }

        /// <summary>
        ///  Creates a new object from the caller.
        /// </summary>
        /// <param name="unitNo">
        ///  The unit number.
        /// </param>
        /// <param name="parameterName">
        ///  The name of the parameter used for creating new object.
        /// </param>
        /// <returns>
        ///  New object
        /// </returns>
        /// <remarks>
        ///  Creates a new object from the caller using the specified unit number and the parameter name, and 
        ///  return it as a return value.
        /// </remarks>
        public ParameterId Build(int    unitNo,
                                 string parameterName)
        {
            return new ParameterId(this) { UnitNo = unitNo, ParameterName = parameterName };
        }

        /// <summary>
        /// Update parameter ID
        /// </summary>
        /// <remarks>
        ///  Update the parameter ID using specified parameters.
        /// </remarks>
        private void Build()
        {
            // For example, "LC", 1, 1, "DET", 1, "CH1" builds "LC.1.1.DET.1.CH1" with 5
            // separators. With gum number 0 and an empty name it builds "LC..1.DET.1" with 4.
            if ( _changed )
            {
                // Format the string of each properties, and make them as one string to a ParameterID.
                _separatorCount = 0;

                StringBuilder paramId = new StringBuilder();

                paramId.Append(_gumName);
                    paramId.Append(SEPARATOR);
                _separatorCount++;
                // Numbers of 0 or less leave an empty slot between separators, which Parse reads
                // back as 0.
                if ( _gumNo > 0 ) {
                    paramId.Append(_gumNo);
                }
                paramId.Append(SEPARATOR);
                _separatorCount++;
                if ( _lineNo > 0 ) {
                    paramId.Append(_lineNo);
                }
                paramId.Append(SEPARATOR);
                _separatorCount++;
                paramId.Append(_unitName);
                paramId.Append(SEPARATOR);
                _separatorCount++;
                if ( _unitNo > 0 ) {
                    paramId.Append(_unitNo);
                }
                // The last separator is added only when there is a parameter name, so
                // SeparatorCount is 4 or 5.
                if ( _parameterName != "" ) {
                    paramId.Append(SEPARATOR);
                    _separatorCount++;
                    paramId.Append(_parameterName);
                }

                _parameterId = paramId.ToString();
                _changed = false;
            }
        }


        /// <summary>
        /// Parsing parameter IDs.
        /// </summary>
        /// <remarks>
        ///  Parse parameter IDs and set the analysis results to parameter properties.
        /// </remarks>
        private void Parse()
        {
            // Clear sets _changed through the setters, so it is reset here; the fields below are
            // then written directly, which keeps the original string as the cached ID.
            Clear();
            _changed = false;

            // Parse string, and put each elements into 'gumParam' array.
            string[] gumParam = _parameterId.Split(new char[] { SEPARATOR });

            // The separator count (empty strings are delimited by separator) is added to 
            // '_separatorCount' from the starting number.
            _separatorCount = 0;
            if ( gumParam.Length != 0 )
            {
                // For "LC.1.1.DET.1.CH1" this gives 6 tokens and 5 separators. An empty string
                // still gives 1 token.
                _separatorCount = gumParam.Length - 1;

                // Setting the GumName.
                    _gumName = gumParam[0];
                // A number that cannot be parsed leaves 0 in its field, because TryParse writes 0
                // on failure.
                if ( gumParam.Length > 1 )
                {
                    // Setting the GumNo.
                    int.TryParse(gumParam[1], out _gumNo);
                                
                    if ( gumParam.Length > 2 )
                    {
                        // Setting the LineNo.
                        int.TryParse(gumParam[2], out _lineNo);
                        if ( gumParam.Length > 3 )
                        {
                            // Setting the UnitName.
                            _unitName = gumParam[3];
                            if ( gumParam.Length > 4 )
                            {
                                // Setting the UnitNo.
                                int.TryParse(gumParam[4], out _unitNo);
                                // Any tokens after the sixth are ignored, but they are still
                                // counted in _separatorCount.
                                if ( gumParam.Length > 5 )
                                {
                                    // Setting the ParameterName.
                                    _parameterName = gumParam[5];
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method for getting the detector number from ParameterID.
        /// </summary>
        /// <param name="paramId">Parameter ID</param>
        /// <param name="detectorNumber">Detector number</param>
        /// <returns>A result code.</returns>
        /// <remarks>
        /// <list type="number">
        /// <item><description>
        /// In the case of the detection parameter ID, the detector number corresponding to the ID number is set.
        /// <br/>But, It is limited only to OK in the two cases of the "UnitName = "PDA"" or "UnitName = "ELSD"". Although there is not detector number corresponding to the ID number, the detector number corresponding to "UnitName" is set.
        /// </description></item>
        /// <item><description>
        /// In the case of a parameter ID other than this, Undefined is set.
        /// </description></item>
        /// </list>
        /// </remarks>
        public static IoModuleResult GetDetectorNumber(ParameterId paramId, out DetectorNumber detectorNumber)
        {
            detectorNumber = DetectorNumber.Undefined;
            IoModuleResult apiResult = IoModuleResult.S_OK;

            // The out value is already set to Undefined when an error code is returned.
            if (paramId == null) return IoModuleResult.E_INVALIDARG;

            switch (paramId.UnitName)
            {
                case "DET":

                    switch (paramId.UnitNo)
                    {
                        case 1:
                            {
                                detectorNumber = DetectorNumber.DetA;
                                break;
                            }
                        case 2:
                            {
                                detectorNumber = DetectorNumber.DetB;
                                break;
                            }
                        case 3:
                            {
                                // Detectors C and D are accepted only when the gum name is "GC";
                                // any other gum name is rejected.
                                if (!paramId.GumName.Equals("GC")) return IoModuleResult.E_INVALIDARG;
                                detectorNumber = DetectorNumber.DetC;
                                break;
                            }
                        case 4:
                            {
                                if (!paramId.GumName.Equals("GC")) return IoModuleResult.E_INVALIDARG;
                                detectorNumber = DetectorNumber.DetD;
                                break;
                            }
                        default:
                            {
                                return IoModuleResult.E_INVALIDARG;
                            }
                    }
                    break;

                case "AD":

                    switch (paramId.UnitNo)
                    {
                        case 1:
                            {
                                detectorNumber = DetectorNumber.AD1;
                                break;
                            }
                        case 2:
                            {
                                detectorNumber = DetectorNumber.AD2;
                                break;
                            }
                        default:
                            {
                                return IoModuleResult.E_INVALIDARG;
                            }
                    }

                    break;

                // PDA and ELSD map on the unit name alone; their unit number is not checked.
                case "PDA":

                    detectorNumber = DetectorNumber.PDA;
                    break;

                case "ELSD":

                    detectorNumber = DetectorNumber.ELSD;
                    break;

                // Unit names are matched case-sensitively; any other name is rejected.
                default:
                    return IoModuleResult.E_INVALIDARG;
            }

            return apiResult;
        }
    }
}
