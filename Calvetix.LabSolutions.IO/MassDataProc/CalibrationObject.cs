/*
 * Keeps the calibration state of one quantitation method and lets callers query and edit it in
 * place. The state has three parts: a map of calibration curves keyed by component number, a flat
 * list of calibration peaks tagged with component and level, and a CalibDataFile whose FileNameMap
 * gives, for each level from 1 to 64, a list of replicate file names. AddFileName caps each of
 * those lists at 10 entries. Subclasses read and write the state through IStream. Setters create
 * the CalibDataFile when it is missing, while getters fall back to zero, false, an empty list or
 * S_FALSE. Compare and CompareFunctionParameters diff this object against another instance, and
 * the modified flag changes only through its two explicit methods.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Calibration curve information management class
    /// </summary>
    abstract class CalibrationObject
    {
        #region Member variables
        /// <summary>
        /// Component number and calibration curve management dictionary 
        /// </summary>
        protected Dictionary<short, CalibCurve> _calibCurveMap;

        /// <summary>
        /// Peak area management object
        /// </summary>
        protected List<CalibPeak> _calibPeakList;

        /// <summary>
        /// Calibration Graph information management class
        /// </summary>
        protected CalibDataFile _calibDataFile;

        /// <summary>
        /// Modified flag
        /// </summary>
		protected bool _modified;

        #endregion

        #region Abstract functions

        /// <summary>
        /// Read calibration information
        /// </summary>
        /// <param name="stmCurveInfo">Calibration stream curve information</param>
        /// <param name="stmPeakInfo">Calibration stream peak information</param>
        /// <param name="stmDataFile">Calibration data file stream</param>
        /// <returns>reply code</returns>
        internal abstract IoModuleResult LoadCalibInfo(IStream stmCurveInfo, IStream stmPeakInfo, IStream stmDataFile);

        /// <summary>
        /// Save calibration information
        /// </summary>
        /// <param name="stmCurveInfo">Calibration stream curve information</param>
        /// <param name="stmPeakInfo">Calibration stream peak information</param>
        /// <param name="stmDataFile">Calibration data file stream</param>
        /// <returns>reply code</returns>
        internal abstract IoModuleResult SaveCalibInfo(IStream stmCurveInfo, IStream stmPeakInfo, IStream stmDataFile);
        #endregion

        #region Properties
        /// <summary>
        /// Get the modified flag
        /// </summary>
        public bool IsModified { get { return _modified; } }

        /// <summary>
        /// Load flag acquisition
        /// </summary>
        public bool IsLoading
        {
            get
            {
                // Reports loaded only when all three containers exist, so an object holding curves
                // but no data file still reads as not loaded.
                if (null == _calibCurveMap ||
                    null == _calibPeakList ||
                    null == _calibDataFile)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Get paint calibration curve flag
        /// </summary>
        public bool IsMakeCalibCurve
        {
            get
            {
                // IsLoading is checked first so that _calibDataFile is never dereferenced while
                // null. Any non-zero MakeCalibCurve value counts as set, though SetMakeCalibCurve
                // only ever writes 1 or 0.
                return (IsLoading && 0 != _calibDataFile.MakeCalibCurve);
            }
        }

        /// <summary>
        /// Get the calibration data file class
        /// </summary>
        internal CalibDataFile CalibDataFile { get { return _calibDataFile; } }

        /// <summary>
        /// Get the Peak Area Management Class
        /// </summary>
        internal List<CalibPeak> CalibPeaks { get { return _calibPeakList; } }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        internal CalibrationObject()
        {
        }

        #region Public functions
        /// <summary>
        /// Clear the modified flag
        /// </summary>
		internal void ClearModifiedFlag()
        {
            // No editing method in this class writes _modified, so the flag holds whatever a
            // caller last reported through this method or SetModifiedFlag.
            _modified = false;
        }

        /// <summary>
        /// Set the modified flag
        /// </summary>
        internal void SetModifiedFlag()
        {
            _modified = true;
        }

        /// <summary>
        /// Compare calibration information
        /// </summary>
        /// <param name="srcObj">Source object</param>
        /// <returns>comparison result</returns>
        internal bool Compare(CalibrationObject srcObj)
        {
            // Returns true when the two objects differ and false when they match. If both data
            // files are null the method returns false at once, without looking at curves or peaks;
            // if only one is null it counts as a difference.
            if (null == srcObj._calibDataFile && null == _calibDataFile) { return false; }
            else if (null == srcObj._calibDataFile || null == _calibDataFile) { return true; }
            // A true result from CalibDataFile.Compare is taken as a difference and ends the
            // method before the curves are checked.
            if (_calibDataFile.Compare(srcObj._calibDataFile))
            {
                return true;
            }
            // Both curve maps null returns false here, so the peak lists are not compared in that
            // case.
            if (null == srcObj._calibCurveMap && null == _calibCurveMap) { return false; }
            else if (null == srcObj._calibCurveMap || null == _calibCurveMap) { return true; }
            // Every key in this map must also be in the source, and CalibCurve.Compare must return
            // false for it. A missing key or a true result reports a difference.
            foreach (var map in _calibCurveMap)
            {
                CalibCurve srcCalibCurve;
                if (srcObj._calibCurveMap.TryGetValue(map.Key, out srcCalibCurve))
                {
                    if (!map.Value.Compare(srcCalibCurve))
                    {
                        continue;
                    }
                }
                return true;
            }
            // This second pass finds keys that exist only in the source. Keys both maps share are
            // compared again with the two curves swapped.
            foreach (var map in srcObj._calibCurveMap)
            {
                CalibCurve dstCalibCurve;
                if (_calibCurveMap.TryGetValue(map.Key, out dstCalibCurve))
                {
                    if (!map.Value.Compare(dstCalibCurve))
                    {
                        continue;
                    }
                }
                return true;
            }
            // Peaks are matched by list position, not by component and level, so the same peaks
            // held in a different order count as a difference.
            if (null != _calibPeakList && null != srcObj._calibPeakList)
            {
                if (_calibPeakList.Count != srcObj._calibPeakList.Count)
                {
                    return true;
                }
                for (short i = 0; i < _calibPeakList.Count; i++)
                {
                    if (_calibPeakList[i].Compare(srcObj._calibPeakList[i]))
                    {
                        return true;
                    }
                }
            }
            else if (null != _calibPeakList && null == srcObj._calibPeakList || null == _calibPeakList && null != srcObj._calibPeakList)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds one entry per changed component number: a tuple of status, old function info
        /// taken from srcObj and new function info taken from this object. A curve whose Function
        /// is 0 takes quant.Function as its type. Curves that CheckCalibCurvefunctionParamIsInvalid
        /// rejects are treated as having no usable equation. The result is empty when nothing
        /// changed.
        /// </summary>
        internal Dictionary<short, Tuple<ChangeStatus, CalibCurveFunctionInfo, CalibCurveFunctionInfo>> CompareFunctionParameters(
            CalibrationObject srcObj, QuantitationParam quant)
        {
            Dictionary<short, Tuple<ChangeStatus, CalibCurveFunctionInfo, CalibCurveFunctionInfo>> changeComponentMap = 
                new Dictionary<short, Tuple<ChangeStatus, CalibCurveFunctionInfo, CalibCurveFunctionInfo>>();

            // Both sides have no calibration curve
            if (null == srcObj._calibCurveMap && null == _calibCurveMap)
            {
                // Neither side has curves, so no component can be listed.
                return changeComponentMap;
            }

            // Copy source calibration curve information is empty
            if (null == srcObj._calibCurveMap && null != _calibCurveMap)
            {
                // Create all calibration curve information
                foreach (var map in _calibCurveMap)
                {
                    // For example, a curve with Function 0 under a quant.Function of 3 is checked
                    // and formatted as a quadratic.
                    short newFuncType = (map.Value.Function == 0) ? quant.Function : map.Value.Function;
                    // A curve whose coefficients are all zero is left out here, so an all-zero
                    // curve produces no Create entry.
                    if (!(CheckCalibCurvefunctionParamIsInvalid(map.Value, newFuncType)))
                    {
                        changeComponentMap.Add(map.Key, Tuple.Create<ChangeStatus, CalibCurveFunctionInfo, CalibCurveFunctionInfo>(
                            ChangeStatus.Create, new CalibCurveFunctionInfo(), new CalibCurveFunctionInfo(newFuncType, CreatefunctionString(map.Value, newFuncType))));
                    }
                }

                // Every entry in this branch is Create, with an empty old side.
                return changeComponentMap;
            }

            // Copy destination calibration curve information is empty
            if (null != srcObj._calibCurveMap && null == _calibCurveMap)
            {
                // Delete all calibration curve information
                foreach (var map in srcObj._calibCurveMap)
                {
                    // Same default-type rule, applied to the source curves, which make up the old
                    // side.
                    short oldFuncType = (map.Value.Function == 0) ? quant.Function : map.Value.Function;
                    if (!(CheckCalibCurvefunctionParamIsInvalid(map.Value, oldFuncType)))
                    {
                        changeComponentMap.Add(map.Key, Tuple.Create<ChangeStatus, CalibCurveFunctionInfo, CalibCurveFunctionInfo>(
                            ChangeStatus.Delete, new CalibCurveFunctionInfo(oldFuncType, CreatefunctionString(map.Value, oldFuncType)), new CalibCurveFunctionInfo()));
                    }
                }

                // Every entry in this branch is Delete, with an empty new side.
                return changeComponentMap;
            }

            // Both maps exist from here on, and each component of this object is matched by key
            // against the source.
            foreach (var map in _calibCurveMap)
            {
                short newFuncType = (map.Value.Function == 0) ? quant.Function : map.Value.Function;
                CalibCurve srcCalibCurve;
                if (srcObj._calibCurveMap.TryGetValue(map.Key, out srcCalibCurve))
                {
					// The old type is worked out from the source curve by itself, so the two sides
					// can end up with different function types.
					short oldFuncType = (srcCalibCurve.Function == 0) ? quant.Function : srcCalibCurve.Function;
					// Entries are recorded only when CompareFunctionParam returns true. Validity
					// then picks the status: invalid to valid is Create, valid to invalid is
					// Delete, and valid to valid is Different. Invalid on both sides records
					// nothing.
					if (map.Value.CompareFunctionParam(srcCalibCurve))
                    {
                        // 可用回帰曲線の情報が等しくない場合
                        if (CheckCalibCurvefunctionParamIsInvalid(srcCalibCurve, oldFuncType)
                            && !CheckCalibCurvefunctionParamIsInvalid(map.Value, newFuncType))
                        {
                            // The source equation had no usable coefficients, so the old side is
                            // left empty.
                            changeComponentMap.Add(map.Key, Tuple.Create<ChangeStatus, CalibCurveFunctionInfo, CalibCurveFunctionInfo>(
                                ChangeStatus.Create, new CalibCurveFunctionInfo(), new CalibCurveFunctionInfo(newFuncType, CreatefunctionString(map.Value, newFuncType))));
                        }
                        else if (!(CheckCalibCurvefunctionParamIsInvalid(srcCalibCurve, oldFuncType))
                            && CheckCalibCurvefunctionParamIsInvalid(map.Value, newFuncType))
                        {
                            // The current curve has no usable coefficients, so the new side is
                            // left empty.
                            changeComponentMap.Add(map.Key, Tuple.Create<ChangeStatus, CalibCurveFunctionInfo, CalibCurveFunctionInfo>(
                                ChangeStatus.Delete, new CalibCurveFunctionInfo(oldFuncType, CreatefunctionString(srcCalibCurve, oldFuncType)), new CalibCurveFunctionInfo()));
                        }
                        else if (!(CheckCalibCurvefunctionParamIsInvalid(srcCalibCurve, oldFuncType))
                            && !(CheckCalibCurvefunctionParamIsInvalid(map.Value, newFuncType)))
                        {
                            // Both equations are shown, e.g. "Y = (1.0000)X + (0.0000)" as the old
                            // side beside "Y = (1.2000)X + (0.0000)" as the new.
                            changeComponentMap.Add(map.Key, Tuple.Create<ChangeStatus, CalibCurveFunctionInfo, CalibCurveFunctionInfo>(
                                ChangeStatus.Different, new CalibCurveFunctionInfo(oldFuncType, CreatefunctionString(srcCalibCurve, oldFuncType)), new CalibCurveFunctionInfo(newFuncType, CreatefunctionString(map.Value, newFuncType))));
                        }
                    }
                }
                else
                {
                    // A component found only in this object is recorded as Create without the
                    // validity check, so an all-zero curve still shows up here.
                    changeComponentMap.Add(map.Key, Tuple.Create<ChangeStatus, CalibCurveFunctionInfo, CalibCurveFunctionInfo>(
                        ChangeStatus.Create, new CalibCurveFunctionInfo(), new CalibCurveFunctionInfo(newFuncType, CreatefunctionString(map.Value, newFuncType))));
                }
            }
            // This second pass picks up components that exist only in the source. Components
            // present in both were already handled above.
            foreach (var map in srcObj._calibCurveMap)
            {
                CalibCurve dstCalibCurve;
                if (!_calibCurveMap.TryGetValue(map.Key, out dstCalibCurve))
                {
                    // Recorded as Delete without the validity check, using the source curve's
                    // equation as the old side.
                    short oldFuncType = (map.Value.Function == 0) ? quant.Function : map.Value.Function;
                    changeComponentMap.Add(map.Key, Tuple.Create<ChangeStatus, CalibCurveFunctionInfo, CalibCurveFunctionInfo>(
                        ChangeStatus.Delete, new CalibCurveFunctionInfo(oldFuncType, CreatefunctionString(map.Value, oldFuncType)), new CalibCurveFunctionInfo()));
                }
            }
            return changeComponentMap;
        }

        /// <summary>
        /// Turns a curve's coefficients into equation text with four decimals each. string.Format
        /// is called without a format provider, so the decimal separator follows the current
        /// culture. Types 2, 7, 8, 9 and any unlisted type produce an empty string.
        /// </summary>
        private string CreatefunctionString(CalibCurve calibCurve, short functionType)
        {
            string ret = "";

            switch (functionType)
            {
                case 1:
                    // Linear form with F1 as slope and F0 as intercept. For example, F1 = 2.5 and
                    // F0 = -0.1 give "Y = (2.5000)X + (-0.1000)".
                    ret = string.Format("Y = ({0:f4})X + ({1:f4})", calibCurve.F1, calibCurve.F0);
                    break;

                case 3:
                    // Quadratic form, with F2 through F0 listed from the highest power down.
                    ret = string.Format("Y = ({0:f4})X^2 + ({1:f4})X + ({2:f4})", calibCurve.F2, calibCurve.F1, calibCurve.F0);
                    break;

                case 4:
                    // Cubic form, with F3 through F0 listed from the highest power down.
                    ret = string.Format("Y = ({0:f4})X^3 + ({1:f4})X^2 + ({2:f4})X + ({3:f4})", calibCurve.F3, calibCurve.F2, calibCurve.F1, calibCurve.F0);
                    break;

                case 5:
                    // The line through the origin uses only F1. ret is still empty at this point,
                    // so += gives the same text as plain assignment.
                    ret += string.Format("Y = ({0:f4})X", calibCurve.F1);
                    break;

                case 6:
                    // Power form: F1 is the exponent of X and F0 the argument of EXP.
                    ret = string.Format("Y = X^({0:f4}) * EXP({1:f4})", calibCurve.F1, calibCurve.F0);
                    break;

                // Types 7, 8 and 9 deliberately leave the text empty.
                case 7:

                    break;

                case 8:

                    break;

                case 9:

                    break;
            }

            return ret;
        }


        /// <summary>
        /// Returns true when every coefficient the function type uses is exactly zero, tested with
        /// == and not a tolerance, so a tiny non-zero value counts as usable. Types 2, 7, 8, 9 and
        /// any unlisted type are never reported invalid. Only the coefficients a type uses are
        /// checked; type 5, for example, ignores F0.
        /// </summary>
        private bool CheckCalibCurvefunctionParamIsInvalid(CalibCurve calibCurve, short functionType)
        {            
            bool ret = false;

            switch (functionType)
            {
                case 1:
                    // For a linear curve, F1 = 0 with F0 = 0.3 is still usable, because only both
                    // being zero counts as invalid.
                    if (calibCurve.F1 == 0 && calibCurve.F0 == 0)
                    {
                        ret = true;
                    }
                    break;

                case 2:
                    ret = false;
                    break;

                case 3:
                    if (calibCurve.F2 == 0 && calibCurve.F1 == 0 && calibCurve.F0 == 0)
                    {
                        ret = true;
                    }
                    break;

                case 4:
                    if (calibCurve.F3 == 0 && calibCurve.F2 == 0 && calibCurve.F1 == 0 && calibCurve.F0 == 0)
                    {
                        ret = true;
                    }
                    break;

                case 5:
                    // Type 5 has only a slope, so a zero F1 alone makes it invalid.
                    if (calibCurve.F1 == 0)
                    {
                        ret = true;
                    }
                    break;

                case 6:
                    if (calibCurve.F1 == 0 && calibCurve.F0 == 0)
                    {
                        ret = true;
                    }
                    break;

                case 7:
                case 8:
                case 9:
                    ret = false;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Check load
        /// </summary>
        /// <returns>Load state</returns>
        internal bool IsReadable()
        {
            // Returns true whatever the object holds.
            return true;
        }

        /// <summary>
        /// Check if data exists in the corresponding level
        /// </summary>
        /// <param name="levelNo">level number</param>
        /// <returns>data existence state</returns>
        internal bool IsExistDataForLevel(short levelNo)
        {
            // Valid levels run from 1 to 64. Any other value reports no data without looking at
            // the map.
            if (levelNo > 64 || levelNo <= 0)
            {
                return false;
            }

            // True when the level's list has at least one non-null entry. Deleting without
            // compaction leaves null slots behind, so a list such as [null, "a"] has data while
            // [null, null] does not.
            bool backDt = false;
            if (null != _calibDataFile)
            {
                short aveTimes = 0;
                List<string> calFileListMap;
                if (_calibDataFile.FileNameMap.TryGetValue(levelNo, out calFileListMap))
                {
                    aveTimes = (short)calFileListMap.Count;
                    if (aveTimes > 0)
                    {
                        for (short i = 0; i < aveTimes; i++)
                        {
                            if (null != calFileListMap[i])
                            {
                                backDt = true;
                                break;
                            }
                        }
                    }
                }
            }

            return backDt;
        }

        /// <summary>
        /// Check for existence of repeat number data in the corresponding level
        /// </summary>
        /// <param name="levelNo">level number</param>
        /// <param name="timeNo">Repeat number</param>
        /// <returns>data existence state</returns>
        internal bool IsExistData(short levelNo, short timeNo)
        {
            // Replicate numbers run from 1 to 10 and are 1-based, so timeNo 3 on a list of 3
            // checks index 2. A replicate past the end of the list, or a null slot, reports no
            // data.
            if (levelNo > 64 || levelNo <= 0 || timeNo > 10 || timeNo <= 0)
            {
                return false;
            }

            bool backDt = false;
            if (null != _calibDataFile)
            {
                short aveTimes = 0;
                List<string> calFileListMap;
                if (_calibDataFile.FileNameMap.TryGetValue(levelNo, out calFileListMap))
                {
                    aveTimes = (short)calFileListMap.Count;
                    if (timeNo <= aveTimes)
                    {
                        if (null != calFileListMap[timeNo - 1])
                        {
                            backDt = true;
                        }
                    }
                }
            }

            return backDt;
        }

        /// <summary>
        /// Get the file name
        /// </summary>
        /// <param name="fullPath">File name</param>
        /// <param name="levelNo">level number</param>
        /// <param name="timeNo">Repeat number</param>
        /// <returns>reply code</returns>
        internal IoModuleResult GetFileName(out string fullPath, short levelNo, short timeNo)
        {
            // fullPath starts as "" so that every failure path leaves a defined value in it.
            fullPath = "";
            if (levelNo > 64 || levelNo <= 0 || timeNo > 10 || timeNo <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // A missing level or data file gives S_FALSE with fullPath still "". A replicate past
            // the end of the list gives E_INVALIDARG.
            IoModuleResult result = IoModuleResult.S_FALSE;
            List<string> calFileListMap;
            if (null != _calibDataFile && _calibDataFile.FileNameMap.TryGetValue(levelNo, out calFileListMap))
            {
                if (timeNo <= calFileListMap.Count)
                {
                    // This returns whatever the slot holds, which can be null when the replicate
                    // was deleted without compaction, even though the result is S_OK.
                    fullPath = calFileListMap[timeNo - 1];
                    result = IoModuleResult.S_OK;
                }
                else
                {
                    result = IoModuleResult.E_INVALIDARG;
                }
            }

            return result;
        }

        /// <summary>
        /// Get a response series list
        /// </summary>
        /// <param name="instrumentResponseList">Response series list</param>
        /// <param name="levelNo">level number</param>
        /// <returns>reply code</returns>
        internal IoModuleResult GetInstrumentResponseList(out List<short> instrumentResponseList, short levelNo)
        {
            // Lists the replicate numbers 1 through the level's entry count. For example, a level
            // with 3 entries gives [1, 2, 3]. Null slots are counted too, because GetAveTimes
            // counts list entries.
            instrumentResponseList = new List<short>();
            if (levelNo > 64 || levelNo <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            short replicates;
            // GetAveTimes succeeds for any level in range, so a level with no data gives an empty
            // list and S_OK.
            if (GetAveTimes(out replicates, levelNo).Succeeded())
            {
                for (short i = 1; i <= replicates; i++)
                {
                    instrumentResponseList.Add(i);
                }
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get the repeat number
        /// </summary>
        /// <param name="aveTimeNum">averaging number of times</param>
        /// <param name="levelNo">level number</param>
        /// <returns>reply code</returns>
        internal IoModuleResult GetAveTimes(out short aveTimeNum, short levelNo)
        {
            // The count includes null slots left by deletion without compaction. A missing data
            // file or level leaves 0 and still returns S_OK.
            aveTimeNum = 0;
            if (levelNo > 64 || levelNo <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            List<string> strList;
            if (null != _calibDataFile && _calibDataFile.FileNameMap.TryGetValue(levelNo, out strList))
            {
                aveTimeNum = (short)strList.Count;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Calibration data (creation date and time) setting
        /// </summary>
        /// <param name="dateTime">date and time</param>
        /// <returns>reply code</returns>
        internal IoModuleResult SetCalDataDateTime(DateTime dateTime)
        {
            // Only the data file is created here, not the curve map or peak list, so IsLoading can
            // stay false after this call. The other setters below follow the same pattern.
            if (null == _calibDataFile)
            {
                _calibDataFile = new CalibDataFile();
            }
            _calibDataFile.CalibDateTime = dateTime;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Acquisition calibration curve element
        /// </summary>
        /// <param name="calCurve">calibration curve</param>
        /// <param name="compId">Component number</param>
        /// <returns>reply code(TRUE:Acquisition normally  FALSE:Acquisition error)</returns>
        internal bool GetCalCurve(CalibCurve calCurve, short compId)
        {
            // Copies the stored curve into a curve object the caller supplies, so calCurve must
            // not be null. When no curve matches compId this method leaves calCurve alone and
            // returns false.
            CalibCurve curve;
            if (null != _calibCurveMap && _calibCurveMap.TryGetValue(compId, out curve))
            {
                curve.CopyTo(calCurve);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get the calibration curve dictionary
        /// </summary>
        /// <param name="calCurveMap">Calibration curve dictionary</param>
        internal void GetCalCurve(out Dictionary<short, CalibCurve> calCurveMap)
        {
            // Always returns a new dictionary, empty when no map exists, so adding or removing
            // keys in it never affects _calibCurveMap. Each value is the stored curve's Clone()
            // result.
            calCurveMap = new Dictionary<short, CalibCurve>();
            if (null != _calibCurveMap)
{
                foreach (var item in _calibCurveMap)
                {
                    calCurveMap[item.Key] = item.Value.Clone();
                }
            }
        }

        /// <summary>
        /// Acquisition calibration data Component number maximum value
        /// </summary>
        /// <returns>Component number maximum value</returns>
        internal short GetCalDataIdMax()
        {
            // Gives 0 when no data file has been created.
            if (null != _calibDataFile)
            {
                return _calibDataFile.IdMax;
            }

            return 0;
        }

        /// <summary>
        /// Setting the maximum number of calibration data components
        /// </summary>
        /// <param name="idMax">Component number maximum value</param>
        /// <returns>reply code</returns>
        internal IoModuleResult SetCalDataIdMax(short idMax)
        {
            if (null == _calibDataFile)
            {
                _calibDataFile = new CalibDataFile();
            }
            _calibDataFile.IdMax = idMax;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get maximum level number
        /// </summary>
        /// <returns>Level number maximum</returns>
        internal short GetCalDataLevelMax()
        {
            // Gives 0 when no data file has been created.
            if (null != _calibDataFile)
            {
                return _calibDataFile.LevelMax;
            }

            return 0;
        }

        /// <summary>
        /// Setting the maximum level number
        /// </summary>
        /// <param name="levelMax">Level number maximum</param>
        /// <returns>reply code</returns>
        internal IoModuleResult SetCalDataLevelMax(short levelMax)
        {
            if (null == _calibDataFile)
            {
                _calibDataFile = new CalibDataFile();
            }

            // Besides storing the new maximum, this drops every level above it from FileNameMap.
            // Peaks for those levels are not touched.
            _calibDataFile.LevelMax = levelMax;

            List<short> deleteLevelNo = new List<short>();
            // Keys are gathered first and removed in a second loop, because removing from a
            // Dictionary while enumerating it throws InvalidOperationException. For example, a
            // levelMax of 3 with levels 1 to 5 present removes levels 4 and 5.
            foreach (var item in _calibDataFile.FileNameMap)
            {
                if (item.Key > levelMax)
                {
                    deleteLevelNo.Add(item.Key);
                }
            }
            foreach (var item in deleteLevelNo)
            {
                _calibDataFile.FileNameMap.Remove(item);
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Setting the drawing flag calibration curve flag
        /// </summary>
        /// <param name="makeCalibCurve">Drawing Calibration curve flag</param>
        /// <returns>reply code</returns>
        internal IoModuleResult SetMakeCalibCurve(bool makeCalibCurve)
        {
            if (null == _calibDataFile)
            {
                _calibDataFile = new CalibDataFile();
            }
            // The bool is stored as 1 or 0, which is what IsMakeCalibCurve tests.
            if (makeCalibCurve)
            {
                _calibDataFile.MakeCalibCurve = 1;
            }
            else
            {
                _calibDataFile.MakeCalibCurve = 0;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Add calibration data
        /// </summary>
        /// <param name="calData">Calibration file name management class,Information input destination of calibration file name information</param>
        /// <returns>reply code</returns>
        internal IoModuleResult AddCalData(CalibDataFile calData)
        {
            // A null argument is rejected before any state changes.
            if (null == calData) { return IoModuleResult.E_INVALIDARG; }

            if (null == _calibDataFile)
            {
                _calibDataFile = new CalibDataFile();
            }
            else
            {
                DeleteAllFileName();
            }

            CalibDataFile calibDataFile = calData.Clone();
            // The stored data file becomes the result of calData.Clone() rather than calData
            // itself, and it replaces whatever the branch above produced.
            _calibDataFile = calibDataFile;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Clear the contents of calibration information
        /// </summary>
        internal void ClearContents()
        {
            // Nothing happens when no data file exists, and in that case the curve map and peak
            // list keep their contents.
            if (null != _calibDataFile)
            {
                // The collections are emptied in place before the references are dropped, so
                // anyone still holding the list returned by CalibPeaks sees it empty. Afterwards
                // IsLoading is false.
                DeleteCalibInfoAll(true);
                _calibCurveMap = null;
                _calibPeakList = null;
                _calibDataFile = null;
            }
        }

        /// <summary>
        /// Remove all calibration information
        /// </summary>
        /// <param name="deleteCalData">Flag to delete calibration data management information</param>
        internal void DeleteCalibInfoAll(bool deleteCalData)
        {
            // Returns at once when there is no data file, even if curves or peaks exist.
            if (null == _calibDataFile)
            {
                return;
            }
            // Curves and peaks are always cleared. The flag only decides what happens to the data
            // file.
            DeleteCalCurve();

            if (null != _calibPeakList)
            {
                _calibPeakList.Clear();
            }

            // true empties the file name slots and reinitializes the data file. false keeps the
            // file names and only resets the curve-drawing flag to 0.
            if (deleteCalData)
            {
                DeleteAllFileName();
                _calibDataFile.Initialize();
            }
            else
            {
                SetMakeCalibCurve(false);
            }
        }

        /// <summary>
        /// Deletion of calibration curve information
        /// </summary>
        /// <returns>reply code</returns>
        internal IoModuleResult DeleteCalCurve()
        {
            // Gives S_FALSE when there was nothing to clear. The map is left as an empty
            // dictionary, not null.
            IoModuleResult result = IoModuleResult.S_FALSE;
            if (null != _calibCurveMap && 0 < _calibCurveMap.Count)
            {
                _calibCurveMap.Clear();
                result = IoModuleResult.S_OK;
            }
            return result;
        }

        /// <summary>
        /// Deletion of all calibration data file name information
        /// </summary>
        internal void DeleteAllFileName()
        {
            IoModuleResult result = IoModuleResult.S_FALSE;
            if (null != _calibDataFile)
            {
                // Visits every replicate from 1 to 10 at every level from 1 to 64, passing false
                // for compaction so that lists keep their length and hold nulls. Each loop
                // condition checks result.Succeeded() before every call.
                for (short i = 1; i <= 10 && result.Succeeded(); i++)
                {
                    for (short j = 1; j <= 64 && result.Succeeded(); j++)
                    {
                        result = DeleteFileName(j, i, false);
                    }
                }
            }
        }

        /// <summary>
        /// Calibration data file name information removed
        /// </summary>
        /// <param name="levelNo">level number</param>
        /// <param name="timeNo">Repeat number</param>
        /// <param name="frontStuff">Compaction flag</param>
        /// <returns>reply code</returns>
        internal IoModuleResult DeleteFileName(short levelNo, short timeNo, bool frontStuff)
        {
            // timeNo -1 means every replicate of the level. 0, values below -1 and values above 10
            // are rejected.
            if (levelNo < 1 || levelNo > 64 || (timeNo > 10 || (0 >= timeNo && -1 != timeNo)))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // S_FALSE is the result when the level is missing, its list is empty or timeNo lies
            // past the end of the list.
            IoModuleResult result = IoModuleResult.S_FALSE;
            List<string> calFileListMap;
            if (null != _calibDataFile && _calibDataFile.FileNameMap.TryGetValue(levelNo, out calFileListMap))
            {
                short aveTimes = (short)calFileListMap.Count;
                if (0 < aveTimes)
                {
                    if (timeNo >= 1 && timeNo <= aveTimes)
                    {
                        // With compaction the later replicates move down: deleting replicate 2 of
                        // [a, b, c] gives [a, c]. Without it the slot is nulled and positions are
                        // kept: [a, null, c].
                        if (frontStuff)
                        {
                            calFileListMap.RemoveAt(timeNo - 1);
                            result = IoModuleResult.S_OK;
                        }
                        else
                        {
                            calFileListMap[timeNo - 1] = null;
                            result = IoModuleResult.S_OK;
                        }
                    }
                    else if (-1 == timeNo)
                    {
                        if (frontStuff)
                        {
                            calFileListMap.Clear();
                            result = IoModuleResult.S_OK;
                        }
                        else
                        {
                            for (int i = 0; i < aveTimes; i++)
                            {
                                calFileListMap[i] = null;
                            }
                            result = IoModuleResult.S_OK;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Addition of calibration data file name information
        /// </summary>
        /// <param name="levelNo">level number</param>
        /// <param name="timeNo">Repeat number</param>
        /// <param name="fileName">File name</param>
        /// <returns>reply code</returns>
        internal IoModuleResult AddFileName(short levelNo, ref short timeNo, string fileName)
        {
            // timeNo -1 asks for an append. GetPosAddAveTimes turns it into an explicit position
            // and writes that position back through the ref parameter.
            if (levelNo < 1 || levelNo > 64 || (0 >= timeNo && -1 != timeNo) || timeNo > 10)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (null == _calibDataFile)
            {
                _calibDataFile = new CalibDataFile();
            }

            IoModuleResult result = IoModuleResult.S_OK;

            result = GetPosAddAveTimes(levelNo, ref timeNo);
            if (result.Succeeded())
            {
                // The target slot is cleared first, and the name is then placed by one of the
                // branches below.
                result = DeleteFileName(levelNo, timeNo, false);
                if (result.Succeeded())
                {
                    short aveTimes = 0;
                    List<string> calFileListMap;
                    if (_calibDataFile.FileNameMap.TryGetValue(levelNo, out calFileListMap))
                    {
                        aveTimes = (short)calFileListMap.Count;

                        // An existing slot is overwritten through SetFileName, which fails on an
                        // empty fileName.
                        if (-1 != timeNo && timeNo <= aveTimes)
                        {
                            result = SetFileName(levelNo, ref timeNo, fileName);
                        }
                        else if (aveTimes < 10)
                        {
                            // Past the end of the list the name is appended at Count + 1, which
                            // can be lower than the requested timeNo. For example, a list of 2
                            // entries with timeNo 5 puts the name third.
                            calFileListMap.Add(fileName);
                        }
                        else
                        {
                            // A level already holding 10 names cannot take another.
                            result = IoModuleResult.QUANTI_E_OVERMAXCALIBAVE;
                        }
                    }
                    else
                    {
                        // A level not yet in the map starts a new list with this name as its first
                        // entry, whatever timeNo was.
                        calFileListMap = new List<string>();
                        calFileListMap.Add(fileName);
                        _calibDataFile.FileNameMap.Add(levelNo, calFileListMap);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Get the addition location (repeat number)
        /// </summary>
        /// <param name="levelNo">level number</param>
        /// <param name="timeNo">Repeat number･【Return value】Addition repeat index number</param>
        /// <returns>reply code</returns>
        internal IoModuleResult GetPosAddAveTimes(short levelNo, ref short timeNo)
        {
            // Turns timeNo -1 into the next free position: a level with 3 entries gives 4. An
            // explicit timeNo passes through unchanged.
            if (levelNo < 1 || levelNo > 64)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (null == _calibDataFile)
            {
                _calibDataFile = new CalibDataFile();
            }

            IoModuleResult result = IoModuleResult.S_OK;

            short aveTimes;
            result = GetAveTimes(out aveTimes, levelNo);
            if (result.Succeeded())
            {
                short calibTmNum = 0;
                if (-1 == timeNo)
                {
                    calibTmNum = (short)(aveTimes + 1);
                }
                else
                {
                    calibTmNum = timeNo;
                }
                // With 10 entries, -1 would become 11, so the method returns
                // QUANTI_E_OVERMAXCALIBAVE and leaves timeNo unchanged.
                if (10 < calibTmNum)
                {
                    result = IoModuleResult.QUANTI_E_OVERMAXCALIBAVE;
                }
                else
                {
                    timeNo = calibTmNum;
                }
            }

            return result;
        }

        /// <summary>
        /// Replacement of file name information before and after file name change
        /// </summary>
        /// <param name="nameBefore">File name before change</param>
        /// <param name="nameAfter">File name after change</param>
        /// <returns>reply code</returns>
        internal IoModuleResult ReplaceDataFileName(string nameBefore, string nameAfter)
        {
            // Both names must be non-null. Identical names return S_OK without scanning.
            if (nameBefore == null || nameAfter == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (nameBefore == nameAfter)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            if (null != _calibDataFile)
            {
                // Replaces every exact, case-sensitive match across levels 1 to 64. If no name
                // matches, the result is still S_OK.
                for (short i = 1; i <= 64; i++)
                {
                    List<string> calFileListMap;
                    if (_calibDataFile.FileNameMap.TryGetValue(i, out calFileListMap))
                    {
                        for (short j = 1; j <= calFileListMap.Count; j++)
                        {
                            if (calFileListMap[j - 1] == nameBefore)
                            {
                                // The first failure stops both loops, so matches already replaced
                                // stay replaced. An empty nameAfter fails at the first match,
                                // because SetFileName rejects empty names.
                                result = SetFileName(i, ref j, nameAfter);
                                if (result.Failed())
                                {
                                    break;
                                }
                            }
                        }
                        if (result.Failed())
                        {
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Calibration data file name information addition/update processing
        /// </summary>
        /// <param name="levelNo">level number</param>
        /// <param name="timeNo">Repeat number</param>
        /// <param name="fileName">File name</param>
        /// <returns>reply code</returns>
        internal IoModuleResult SetFileName(short levelNo, ref short timeNo, string fileName)
        {
            // Only overwrites an existing slot; it never appends and never creates a level.
            // _calibDataFile and fileName must be non-null, because both are dereferenced without
            // a check.
            if (levelNo < 1 || levelNo > 64 || timeNo < 1 || timeNo > 10)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // E_FAIL covers an empty name, a missing level and a slot past the end of the list.
            IoModuleResult result = IoModuleResult.E_FAIL;
            List<string> calFileListMap;
            if (fileName.Length > 0 && _calibDataFile.FileNameMap.TryGetValue(levelNo, out calFileListMap))
            {
                if (calFileListMap.Count >= timeNo)
                {
                    calFileListMap[timeNo - 1] = fileName;
                    result = IoModuleResult.S_OK;
                }
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Linear search for the first peak whose IdNo and LevelNo both match. It returns the
        /// stored instance, and its list position through index.
        /// </summary>
        internal CalibPeak GetCalPeakRef(ref short index, short compId, short levelNo)
        {
            // index is also 0 when nothing matches, so callers must test the returned peak for
            // null rather than the index.
            index = 0;
            if (null != _calibPeakList)
            {
                for (int ii = 0; ii < _calibPeakList.Count; ii++)
                {
                    CalibPeak calPeak = _calibPeakList[ii];
                    if (calPeak.IdNo == compId && calPeak.LevelNo == levelNo)
                    {
                        index = (short)ii;
                        return calPeak;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The new list holds the stored peak instances for the level. It is empty when none match,
        /// and the result is always S_OK.
        /// </summary>
        internal IoModuleResult GetCalPeakForLevelRef(out List<CalibPeak> calPeakList, short levelNo)
        {
            calPeakList = new List<CalibPeak>();
            IoModuleResult result = IoModuleResult.S_OK;

            if (null != _calibPeakList)
            {
                for (int ii = 0; ii < _calibPeakList.Count; ii++)
                {
                    if (_calibPeakList[ii].LevelNo == levelNo)
                    {
                        calPeakList.Add(_calibPeakList[ii]);
                    }
                }
            }
            return result;
        }

        internal void SortCalPeak()
        {
            if (null != _calibPeakList)
            {
                // Sorts in place using CalibPeakComparer, so any index obtained earlier from
                // GetCalPeakRef may no longer point at the same peak.
                _calibPeakList.Sort(new CalibPeakComparer());
            }
        }

        /// <summary>
        /// Component number specification calibration peak area acquisition
        /// </summary>
        /// <param name="calPeakList">Peak area management class list</param>
        /// <param name="compId">Component number</param>
        /// <returns>reply code</returns>
        internal IoModuleResult GetCalPeakForIDRef(out List<CalibPeak> calPeakList, short compId)
        {
            // The list holds the stored instances for the component, so edits made through its
            // elements reach this object. Removing elements from the list itself does not.
            calPeakList = new List<CalibPeak>();
            IoModuleResult result = IoModuleResult.S_OK;

            if (null != _calibPeakList)
            {
                for (int ii = 0; ii < _calibPeakList.Count; ii++)
                {
                    if (_calibPeakList[ii].IdNo == compId)
                    {
                        calPeakList.Add(_calibPeakList[ii]);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Acquisition of all calibration peak areas
        /// </summary>
        /// <param name="calPeakList">Peak area management class list</param>
        /// <returns>reply code</returns>
        internal IoModuleResult GetAllCalPeakRef(out List<CalibPeak> calPeakList)
        {
            // A new list, but with the same peak objects, so removing from it leaves
            // _calibPeakList unchanged.
            calPeakList = new List<CalibPeak>();

            if (null != _calibPeakList)
            {
                for (int ii = 0; ii < _calibPeakList.Count; ii++)
                {
                    calPeakList.Add(_calibPeakList[ii]);
                }
            }
            return IoModuleResult.S_OK;
        }


        /// <summary>
        /// Acquisition of the total byte length of all calibration file names
        /// </summary>
        /// <returns>Total byte length of the file names</returns>
        protected int GeAllFileNameLength()
        {
            // Adds Tool.GetByteLength plus 1 for each non-empty name at levels 1 to 64. For
            // example, names of 5 and 7 bytes give 14. Null and empty slots add nothing.
            // _calibDataFile must be non-null.
            int fileNameLength = 0;
            for (int ii = 0; ii < 64; ii++)
            {
                List<string> calFileListMap;
                if (_calibDataFile.FileNameMap.TryGetValue((short)(ii + 1), out calFileListMap))
                {
                    for (int jj = 0; jj < calFileListMap.Count; jj++)
                    {
                        if (null != calFileListMap[jj] && calFileListMap[jj].Length > 0)
                        {
                            fileNameLength += Tool.GetByteLength(calFileListMap[jj]) + 1;
                        }
                    }
                }
            }
            return fileNameLength;
        }

        /// <summary>
        /// Addition of calibration curve element
        /// </summary>
        /// <param name="compId">Component number</param>
        /// <param name="calCurve">Calibration curve management class</param>
        /// <returns>reply code(TRUE:Acquisition normally  FALSE:Acquisition error)</returns>
        internal bool AddCalCurve(short compId, CalibCurve calCurve)
        {
            // Component numbers must lie between 1 and 4000.
            if (compId <= 0 || compId > 4000)
            {
                return false;
            }

            // A clone is stored rather than calCurve itself, with IdNo forced to compId so that
            // ReallocCalCurve can filter on it.
            CalibCurve curve = calCurve.Clone();
            curve.IdNo = compId;

            if (null == _calibCurveMap)
            {
                _calibCurveMap = new Dictionary<short, CalibCurve>();
                _calibCurveMap.Add(compId, curve);
            }
            else if (_calibCurveMap.ContainsKey(compId))
            {
                // An existing curve for the same component is replaced, not merged.
                _calibCurveMap[compId] = curve;
            }
            else
            {
                _calibCurveMap.Add(compId, curve);
            }

            return true;
        }

        /// <summary>
        /// Number of calibration peaks
        /// </summary>
        /// <returns>Number of peaks</returns>
        internal int GetCalPeakNum()
        {
            // Gives 0 when no peak list has been created.
            if (null == _calibPeakList)
            {
                return 0;
            }
            return _calibPeakList.Count;
        }

        /// <summary>
        /// Add calibration peak area
        /// </summary>
        /// <param name="compId">Component number</param>
        /// <param name="levelNo">level number</param>
        /// <param name="calPeak">Peak area management class</param>
        /// <returns>Success flag</returns>
        internal bool AddCalPeak(short compId, short levelNo, CalibPeak calPeak)
        {
            bool result = true;
            short index = 0;
            // The match uses the compId and levelNo arguments, not the IdNo and LevelNo stored in
            // calPeak, so the stored clone keeps whatever ids calPeak carries.
            CalibPeak newCalPeak = GetCalPeakRef(ref index, compId, levelNo);
            if (null != newCalPeak)
            {
                // A matching peak is replaced at its existing position, so list order is
                // preserved.
                _calibPeakList[index] = calPeak.Clone();
            }
            else
            {
                if (null == _calibPeakList)
                {
                    _calibPeakList = new List<CalibPeak>();
                }

                if (null != _calibPeakList)
                {
                    _calibPeakList.Add(calPeak.Clone());
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Specified level calibration peak area deletion
        /// </summary>
        /// <param name="levelNo">level number</param>
        /// <returns>reply code</returns>
        internal IoModuleResult DeleteCalPeak(short levelNo)
        {
            IoModuleResult result = IoModuleResult.S_FALSE;
            if (null != _calibPeakList)
            {
                // Walking from the end means RemoveAt never shifts a peak that has not yet been
                // visited. The result is S_FALSE when nothing was removed.
                for (int ii = _calibPeakList.Count - 1; ii >= 0; ii--)
                {
                    if (_calibPeakList[ii].LevelNo == levelNo)
                    {
                        _calibPeakList.RemoveAt(ii);
                        result = IoModuleResult.S_OK;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Component number designation calibration peak area deletion
        /// </summary>
        /// <param name="compId">Component number</param>
        /// <returns>reply code</returns>
        internal IoModuleResult DeleteCalPeakForID(short compId)
        {
            IoModuleResult result = IoModuleResult.S_FALSE;
            if (null != _calibPeakList)
            {
                // Same backward walk as DeleteCalPeak, matched on component number instead of
                // level.
                for (int ii = _calibPeakList.Count - 1; ii >= 0; ii--)
                {
                    if (_calibPeakList[ii].IdNo == compId)
                    {
                        _calibPeakList.RemoveAt(ii);
                        result = IoModuleResult.S_OK;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Index number designation calibration peak area acquisition
        /// </summary>
        /// <param name="index">Index number(0Decrement)</param>
        /// <returns>Peak area management class reference</returns>
        internal CalibPeak GetCalPeakForIndexRef(int index)
        {
            // Returns the stored instance, or null when the index is out of range or no list
            // exists.
            if (null != _calibPeakList && 0 <= index && index < _calibPeakList.Count)
            {
                return _calibPeakList[index];
            }
            return null;
        }

        /// <summary>
        /// Index Number Specification Calibration Peak Removal
        /// </summary>
        /// <param name="index">Index number(0Decrement)</param>
        /// <returns>reply code</returns>
        internal IoModuleResult DeleteCalPeakForIndex(int index)
        {
            // The result is S_OK even when the index is out of range and nothing is removed.
            IoModuleResult result = IoModuleResult.S_OK;
            if (null != _calibPeakList && 0 <= index && index < _calibPeakList.Count)
            {
                _calibPeakList.RemoveAt(index);
            }
            return result;
        }

        /// <summary>
        /// Index Number Specification Calibration Peak Settings
        /// </summary>
        /// <param name="index">Index number(0Decrement)</param>
        /// <param name="calPeak">Peak area management class</param>
        /// <returns>Setting flag</returns>
        internal bool SetCalPeakForIndex(int index, CalibPeak calPeak)
        {
            bool result = false;
            // Returns false for an out-of-range index and never grows the list. A valid index
            // stores a clone of calPeak.
            if (null != _calibPeakList && 0 <= index && index < _calibPeakList.Count)
            {
                _calibPeakList[index] = calPeak.Clone();
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Copy from calibration object
        /// </summary>
        /// <param name="fromObj">Copy source calibration object</param>
        /// <returns>reply code</returns>
        internal IoModuleResult CopyFrom(CalibrationObject fromObj)
        {
            // fromObj must have a curve map, a peak list and a data file, because all three are
            // dereferenced without null checks. New containers are built, so the two objects share
            // no collections. The modified flag is not copied.
            Dictionary<short, CalibCurve> newCurveMap = new Dictionary<short, CalibCurve>();
            foreach (var item in fromObj._calibCurveMap)
            {
                newCurveMap[item.Key] = item.Value.Clone();
            }
            _calibCurveMap = newCurveMap;

            _calibPeakList = new List<CalibPeak>();
            for (int ii = 0; ii < fromObj._calibPeakList.Count; ii++)
            {
                _calibPeakList.Add(fromObj._calibPeakList[ii].Clone());
            }
            _calibDataFile = fromObj._calibDataFile.Clone();
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Assignment of calibration curve element
        /// </summary>
        /// <param name="nIdMax">Component number maximum value</param>
        /// <returns>reply code</returns>
        internal IoModuleResult ReallocCalCurve(short nIdMax)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // Makes sure every id from 1 to nIdMax has a curve, filling gaps with a default
            // CalibCurve. GetCalCurve is used here only to test whether a curve already exists.
            for (short i = 1; i <= nIdMax && result.Succeeded(); i++)
            {
                CalibCurve curve = new CalibCurve();
                if (false == GetCalCurve(curve, i))
                {
                    curve.IdNo = i;

                    // AddCalCurve refuses ids above 4000, so an nIdMax of 4001 or more stops at
                    // 4001 with E_OUTOFMEMORY. The trimming below still runs.
                    if (false == AddCalCurve(i, curve))
                    {
                        result = IoModuleResult.E_OUTOFMEMORY;
                        break;
                    }
                }
            }

            if (null != _calibCurveMap)
            {
                List<short> deleteIdNo = new List<short>();
                // Curves are dropped by their IdNo, not by key; AddCalCurve keeps the two equal.
                // For example, ids {1, 2, 5} with nIdMax 3 end as {1, 2, 3}.
                foreach (var item in _calibCurveMap)
                {
                    if ((item.Value.IdNo < 1) || (item.Value.IdNo > nIdMax))
                    {
                        deleteIdNo.Add(item.Key);
                    }
                }

                // Removal happens after the enumeration finishes, because changing the dictionary
                // during foreach throws.
                for (int i = 0; i < deleteIdNo.Count; i++)
                {
                    _calibCurveMap.Remove(deleteIdNo[i]);
                }
            }

            return result;
        }

        /// <summary>
        /// Rebuilds FileNameMap from calibData, keeping only levels already in the current map;
        /// levels found only in calibData are ignored. Peaks are deleted for a level whose entry
        /// count changes or that calibData lacks. For example, {1:[a,b], 2:[c]} with calibData
        /// {1:[a,b,d], 3:[e]} gives {1:[a,b,d]} and deletes the peaks of levels 1 and 2.
        /// </summary>
        internal void SetCalFileList(Dictionary<short, List<string>> calibData)
        {
            if (null != _calibDataFile)
            {
                Dictionary<short, List<string>> fileNameMap = new Dictionary<short, List<string>>();
                foreach (var map in _calibDataFile.FileNameMap)
                {
                    List<string> calFileListMap;
                    if (calibData.TryGetValue(map.Key, out calFileListMap))
                    {
                        if (calFileListMap.Count != map.Value.Count)
                        {
                            DeleteCalPeak(map.Key);
                        }
                        // The list is copied, so later changes to calibData do not reach the
                        // stored map.
                        fileNameMap[map.Key] = new List<string>(calFileListMap);
                    }
                    else
                    {
                        DeleteCalPeak(map.Key);
                    }
                }
                // The new dictionary is assigned only after the loop, because FileNameMap is being
                // enumerated while it is built.
                _calibDataFile.FileNameMap = fileNameMap;
            }
        }

        /// <summary>
        /// Holds a function type and its formatted equation. new CalibCurveFunctionInfo() has type
        /// 0 and a null string, and stands for the empty side of a Create or Delete entry.
        /// </summary>
        internal struct CalibCurveFunctionInfo
        {
            public short functionType;
            public string functionString;

            public CalibCurveFunctionInfo(short type, string str)
            {
                functionType = type;
                functionString = str;
            }
        }
        /// <summary>
        /// Create means only the current object has a usable equation, Delete means only the source
        /// has one, and Different means both have one and CompareFunctionParam reported a change.
        /// </summary>
        internal enum ChangeStatus
        {
            Create,
            Delete,
            Different
        }
    }
}
