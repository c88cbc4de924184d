/*
 * Turns numeric processing-method settings into display text, and appends audit-trail entries for
 * quantitative and qualitative processing operations. Most Get…String helpers cast a short code to
 * an enum and pick a resource text through Tool.RCtoSTR, with a fallback text for codes that no
 * case matches. The mass helpers turn integer mass values into labels such as TIC or MICn, or into
 * fixed-decimal numbers and ranges. Each RegisterProcAudit… method builds an object string and
 * adds one AuditTrailContents to the instance's _processAuditList, always returning S_OK, so each
 * call adds exactly one entry.
 */
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Properties;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject : LssStgObject
    {
        /// <summary>
        /// Returns the display text for a regression weighting code. Casting the short to
        /// RegParaWeightMode does not check the value, so any code outside the five named cases
        /// reaches the default branch and gets the generic default text.
        /// </summary>
        private string GetWeightRegString(short mode)
        {
            string regWeightmode = "";
            switch ((IntegratePeak.RegParaWeightMode)mode)
            {
                case IntegratePeak.RegParaWeightMode.NONE: // 無し
                    regWeightmode = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_NONE);
                    break;
                case IntegratePeak.RegParaWeightMode.WEIGHT1X: // 1/Conc.
                    regWeightmode = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_WEIGHTC);
                    break;
                case IntegratePeak.RegParaWeightMode.WEIGHT1X2: // 1/Conc.^2
                    regWeightmode = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_WEIGHTC2);
                    break;
                case IntegratePeak.RegParaWeightMode.WEIGHT1Y: // 1/Area
                    regWeightmode = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_WEIGHTA);
                    break;
                case IntegratePeak.RegParaWeightMode.WEIGHT1Y2: // 1/Area^2
                    regWeightmode = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_WEIGHTA2);
                    break;
                // Catches unknown codes as well as any enum member without its own case.
                default: // Default
                    regWeightmode = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_DEFAULT);
                    break;
            }

            return regWeightmode;
        }

        /// <summary>
        /// Returns the display text for a calibration-curve function code, using the same
        /// cast-then-switch pattern as the weighting helper.
        /// </summary>
        private string GetCulcurveFunctionString(short mode)
        {
            string culcCurveFunction = "";

            // The short is reinterpreted as RegParaCurveMode without range checking, so every
            // value has a result.
            switch ((IntegratePeak.RegParaCurveMode)mode)
            {
                case IntegratePeak.RegParaCurveMode.LINEAR: // Linear
                    culcCurveFunction = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_LINEAR);
                    break;
                case IntegratePeak.RegParaCurveMode.MULTIPLE: // Multi Linear
                    culcCurveFunction = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_MULTILINEAR);
                    break;
                case IntegratePeak.RegParaCurveMode.NINAZIYO: // Quadratic
                    culcCurveFunction = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_2NDORDER);
                    break;
                case IntegratePeak.RegParaCurveMode.THIRD: // Cubic(n=3)
                    culcCurveFunction = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_3RDORDER);
                    break;
                case IntegratePeak.RegParaCurveMode.AVERRF: // Average RF
                    culcCurveFunction = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_AVERRF);
                    break;
                case IntegratePeak.RegParaCurveMode.EXPONENT: // Exponential
                    culcCurveFunction = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_EXPONENTIAL);
                    break;
                case IntegratePeak.RegParaCurveMode.MANUALRF: // Manual RF
                    culcCurveFunction = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_MANUALRF);
                    break;
                case IntegratePeak.RegParaCurveMode.MANUALRF_EXP: // Manual RF Exponential
                    culcCurveFunction = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_MANUALRF_EXP);
                    break;
                case IntegratePeak.RegParaCurveMode.MANUALRF_2NDORDER: // Manual RF Quadratic
                    culcCurveFunction = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_MANUAL_2NDORDER);
                    break;
                // Any code not among the nine listed curve modes shows the generic default text
                // instead of an error.
                default:
                    culcCurveFunction = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_DEFAULT);
                    break;
            }
            return culcCurveFunction;
        }

        /// <summary>
        /// Builds the text for a mass range from two integer masses. The sign of endMass picks the
        /// form: zero gives only the start label, positive gives "start-end", and negative gives
        /// "start&gt;end" using the absolute end value. For example, start 1000000 and end 2000000
        /// give "100.00-200.00", and end -2000000 gives "100.00&gt;200.00".
        /// </summary>
        private string Tool_MakeMassNumberRangeToString(int startMass, int endMass, bool useHR = false)
        {
            string massNumRange = "";
            string startMassString = "";
            string endMassString = "";

            // The start mass is always formatted with special labels on, so a start of 0 shows as
            // "TIC" instead of a number.
            startMassString = Tool_MakeMassNumberToString(startMass, true, useHR);

            // With no end mass the result is only the formatted start. The extra arguments after
            // startMassString are not used by the "{0}" format.
            if (endMass == 0)
            {
                massNumRange = string.Format("{0}", startMassString, true, useHR);
            }
            else if (endMass > 0)
            {
                // The end mass goes through the same labelling rules, so an end value matching a
                // named mass shows its label rather than a number.
                endMassString = Tool_MakeMassNumberToString(endMass, true, useHR);
                massNumRange = string.Format("{0}-{1}", startMassString, endMassString);
            }
            else if (endMass < 0)
            {
                // A negative end is negated before formatting, so the ">" form always prints a
                // positive end value.
                endMassString = Tool_MakeMassNumberToString(-endMass, true, useHR);
                massNumRange = string.Format("{0}>{1}", startMassString, endMassString);
            }

            return massNumRange;
        }

        /// <summary>
        /// Formats one integer mass by dividing it by 10000 and printing four decimals when useHR
        /// is true or two otherwise. When specialTranslationMode is true, certain reserved values
        /// first map to the labels TIC, MICn, SumTIC, BPC or PIC. For example, 1234567 gives
        /// "123.4567" with useHR and "123.46" without.
        /// </summary>
        private string Tool_MakeMassNumberToString(int mass, bool specialTranslationMode = true, bool useHR = false)
        {
            string massNum = "";

            // 特殊な名前を変換しない場合
            if (!specialTranslationMode)
            {
                // With special labels off, even 0 and the reserved MIC, SumTIC, BPC and PIC values
                // print as plain numbers; for example, 0 gives "0.00".
                if (useHR)
                {
                    // F4 keeps four decimal places, so 5000 becomes "0.5000".
                    massNum = string.Format("{0:F4}", mass / 10000.0);
                }
                else
                {
                    massNum = string.Format("{0:F2}", mass / 10000.0);
                }
                return massNum;
            }

            // Zero is checked first, so it always becomes "TIC" while special labels are on.
            if (mass == 0) // TIC
            {
                massNum = "TIC";
            }
            else if (mass <= ((int)CDefine.MassList.MIC1) && mass >= (int)CDefine.MassList.MIC10) // MIC
            {
                // The MIC index counts down from MIC1: a mass equal to MIC1 gives "MIC1", and one
                // below it gives "MIC2". The range test uses MIC1 as the upper bound and MIC10 as
                // the lower bound.
                massNum = string.Format("MIC{0:D}", ((uint) (((int)CDefine.MassList.MIC1)) - mass + 1));
            }
            else if (mass == ((int)CDefine.MassList.SumTIC))
            {
                // SumTIC, BPC and PIC are exact-value matches tested only after the MIC range, so
                // a value inside that range is labelled as MIC.
                massNum = "SumTIC";
            }
            else if (mass == ((int)CDefine.MassList.BPC))
            {
                massNum = "BPC";
            }
            else if (mass == ((int)CDefine.MassList.PIC))
            {
                massNum = "PIC";
            }
            else
            {
                // Any other value is an ordinary mass and gets the same decimal formatting as the
                // unlabelled path above.
                if (useHR)
                {
                    massNum = string.Format("{0:F4}", mass / 10000.0);
                }
                else
                {
                    massNum = string.Format("{0:F2}", mass / 10000.0);
                }
            }

            return massNum;
        }

        /// <summary>
        /// Returns the text for how retention times are corrected. Only Replace and Average have
        /// their own text; every other code, including unknown ones, shows the no-change text.
        /// </summary>
        private string GetCorrectRTString(short mode)
        {
            string correctRt = "";

            // The short is cast straight to eCorrectRT, so values outside the enum do not throw
            // and fall to the default branch.
            switch ((t_PeakCalcPara.eCorrectRT)mode)
            {
                case t_PeakCalcPara.eCorrectRT.CorrectRT_Replace:
                    correctRt = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_REPLACE);
                    break;
                case t_PeakCalcPara.eCorrectRT.CorrectRT_Average:
                    correctRt = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_AVERAGE);
                    break;
                default://No Change
                    correctRt = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_NOCHANGE);
                    break;
            }
            return correctRt;
        }

        /// <summary>
        /// Returns the retention-time base text. Only an exact match with the PeakType_REF code
        /// gives the reference text; every other value gives the identification text.
        /// </summary>
        private string GetCorrectRTBaseString(short rtBaseMode)
        {
            // The enum is cast to short for the comparison, so the caller's raw stored code is
            // compared directly.
            if ((short)t_PeakCalcPara.ePeakTypePara.PeakType_REF == rtBaseMode)
            {
                return Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_RT_REF);
            }

            // This is the fallback for every non-REF value, including values that match no defined
            // peak type.
            return Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_RT_IDENT);
        }

        /// <summary>
        /// Returns the text for the reference-ratio correction mode. It mirrors the retention-time
        /// correction helper: Replace and Average have their own text, and everything else shows
        /// no-change.
        /// </summary>
        private string GetCorrectRefRatioString(short mode)
        {
            string correctRefRatio = "";

            // An unknown code is not rejected; it reaches the no-change branch.
            switch ((t_PeakCalcPara.eCorrectRefRatio)mode)
            {
                case t_PeakCalcPara.eCorrectRefRatio.CorrectRefRatio_Replace:
                    correctRefRatio = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_REPLACE);
                    break;
                case t_PeakCalcPara.eCorrectRefRatio.CorrectRefRatio_Average:
                    correctRefRatio = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_AVERAGE);
                    break;
                default://No Change
                    correctRefRatio = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_NOCHANGE);
                    break;
            }
            return correctRefRatio;
        }

        /// <summary>
        /// Returns the quantitation-method text for one of six named calculation methods, such as
        /// area normalization or the external standard method.
        /// </summary>
        private string GetQuantMethodString(short mode)
        {
            string quantMethod = "";

            // The raw short is cast to eQuantMethod without validation, so stored values outside
            // the enum still produce text.
            switch ((t_PeakCalcPara.eQuantMethod)mode)
            {
                case t_PeakCalcPara.eQuantMethod.ePctAreaAllComp: // 面積％(全成分) 
                    quantMethod = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_AREANORMALIZATION);
                    break;
                case t_PeakCalcPara.eQuantMethod.eAreaPctModCorrect: // 面積％(補正成分％)
                    quantMethod = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_CORRECTAREA);
                    break;
                case t_PeakCalcPara.eQuantMethod.eResponse_Factor: // 内標準法
                    quantMethod = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_INTERNALSTANDARD);
                    break;
                case t_PeakCalcPara.eQuantMethod.eCalibrationCurve: // 外標準法
                    quantMethod = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_EXTERNALSTANDARD);
                    break;
                case t_PeakCalcPara.eQuantMethod.eScaleFactor_Area_OneLevel: // Scaling Factor(Area)法
                    quantMethod = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_SCALEFACTOR);
                    break;
                case t_PeakCalcPara.eQuantMethod.eAddStandard: // 標準添加法
                    quantMethod = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_ADDSTANDARD);
                    break;
                // Codes without a matching case, including enum members not listed here, show the
                // generic default text.
                default: // Default
                    quantMethod = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_DEFAULT);
                    break;
            }
            return quantMethod;
        }

        /// <summary>
        /// Treats the code as a set of bit flags and joins the texts for Target, IS/REF and
        /// Unknown, in that fixed order, separated by ", ". For example, a code with the Target and
        /// Unknown bits set gives "&lt;target text&gt;, &lt;unknown text&gt;". When no known bit is
        /// set, the result is the "none" text.
        /// </summary>
        private string GetSerchIdentResultString(short mode)
        {
            string searchIdent = "";
            string temporaryString = "";

            // Each flag is tested on its own with a bitwise AND, so several flags can appear
            // together, and bits outside these three are ignored.
            if ((mode & (short)Methods.eSearchIdentResult.SearchIdentResult_Target) != 0)
            {
                temporaryString = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_COMPTBLSEARCHTARGET);//'Compatible search' and 'Target'
                searchIdent += temporaryString;
            }
            if ((mode & (short)Methods.eSearchIdentResult.SearchIdentResult_Ref) != 0)
            {
                // The separator goes in only when earlier text exists, so the string never starts
                // with ", ".
                if (searchIdent != string.Empty)
                {
                    searchIdent += ", ";
                }
                temporaryString = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_COMPTBLSEARCHISREF);//'Compatible search' and 'IS/REF'
                searchIdent += temporaryString;
            }
            if ((mode & (short)Methods.eSearchIdentResult.SearchIdentResult_Unknown) != 0)
            {
                if (searchIdent != string.Empty)
                {
                    searchIdent += ", ";
                }
                temporaryString = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_COMPTBLSEARCHUNKNOWN);//'Compatible search' and 'Unknown'
                searchIdent += temporaryString;
            }
            // An empty result means none of the three flags was set, for example a code of 0.
            if (searchIdent.Length == 0)
            {
                searchIdent = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_NONE);//'none'
            }
            return searchIdent;
        }

        /// <summary>
        /// Returns the text for the numeric figure mode: significant figures, decimal places, or
        /// the default text for any other code.
        /// </summary>
        private string GetFigureModeString(short mode)
        {
            string figureMode = "";
            switch ((t_CalcParaData.FigureMode)mode)
            {
                case t_CalcParaData.FigureMode.Significant:
                    figureMode = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_SIG_FIGURE);
                    break;
                case t_CalcParaData.FigureMode.DecimalPlace:
                    figureMode = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_DEC_NUMBER);
                    break;
                default:
                    figureMode = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_DEFAULT);
                    break;
            }
            return figureMode;
        }

        /// <summary>
        /// Returns the grouping-mode text. No grouping, before grouping and after grouping each
        /// have their own resource, and any other code gets the default text.
        /// </summary>
        private string GetGroupingModeString(short mode)
        {
            string groupingMode = "";
            switch ((t_CalcParaData.GroupingMode)mode)
            {
                case t_CalcParaData.GroupingMode.NoGrouping:
                    groupingMode = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_GROUP_NONE);
                    break;
                case t_CalcParaData.GroupingMode.BeforeGrouping:
                    groupingMode = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_GROUP_BEFOR);
                    break;
                case t_CalcParaData.GroupingMode.AfterGroping:
                    groupingMode = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_GROUP_AFTER);
                    break;
                default:
                    groupingMode = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_DEFAULT);
                    break;
            }
            return groupingMode;
        }

        /// <summary>
        /// Returns the peak-selection text, either by retention time or by intensity. The enum
        /// member HightSelect maps to the intensity text.
        /// </summary>
        private string GetPeakSelectString(short mode)
        {
            string peakSelect = "";
            switch ((t_CalcParaData.PeakSelectMode)mode)
            {
                case t_CalcParaData.PeakSelectMode.RetTimeSelect:
                    peakSelect = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_PEAKSELECT_RT);
                    break;
                case t_CalcParaData.PeakSelectMode.HightSelect:
                    peakSelect = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_PEAKSELECT_INTENSITY);
                    break;
                default:
                    peakSelect = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_DEFAULT);
                    break;
            }
            return peakSelect;
        }

        /// <summary>
        /// Returns the text for the processing-time mode, which is either retention time (PT_RT) or
        /// width (PT_WIDTH). Other codes show the default text.
        /// </summary>
        private string GetProcTimeModeString(short mode)
        {
            string procTime = "";

            switch ((t_PeakCalcPara.eProcTimeMode)mode)
            {
                case t_PeakCalcPara.eProcTimeMode.PT_RT:
                    procTime = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_PROCTIMERT);
                    break;
                case t_PeakCalcPara.eProcTimeMode.PT_WIDTH:
                    procTime = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_PROCTIMEWB);
                    break;
                default:
                    procTime = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_DEFAULT);
                    break;
            }
            return procTime;
        }

        /// <summary>
        /// Returns the reference-ion mode text for absolute, relative, calculation-only, or both
        /// absolute and relative. Unknown codes get the default text.
        /// </summary>
        private string GetRefionMode(short mode)
        {
            string strRefIon = "";
            switch ((t_PeakCalcPara.RefionMode)mode)
            {
                case t_PeakCalcPara.RefionMode.RefAbsolute:
                    strRefIon = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_ABSOLUTE);
                    break;
                case t_PeakCalcPara.RefionMode.RefRelative:
                    strRefIon = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_RELATIVE);
                    break;
                case t_PeakCalcPara.RefionMode.CalcOnly:
                    strRefIon = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_CALCONLY);
                    break;
                case t_PeakCalcPara.RefionMode.BothAbsRelative:
                    strRefIon = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_ABSORREL);
                    break;
                default:
                    strRefIon = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_DEFAULT);
                    break;
            }
            return strRefIon;
        }

        /// <summary>
        /// Returns on or off text for the offset correction flag.
        /// </summary>
        private string GetOffsetCorrectionString(short offsetCorrect)
        {
            string ret = "";
            // Only exactly 1 counts as on. Zero, negative values and values such as 2 all show
            // off.
            if (1 == offsetCorrect)
            {
                ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_ON);
            }
            else
            {
                ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_OFF);
            }
            return ret;
        }

        /// <summary>
        /// Returns the offset level as plain digits when it is in range, otherwise the
        /// invalid-level text.
        /// </summary>
        private string GetOffsetLevelString(short offsetLevel)
        {
            string ret = "";
            // The range is inclusive at both ends: 1 and 64 print as "1" and "64", while 0, 65 and
            // negative values give the invalid text.
            if (1 <= offsetLevel && 64 >= offsetLevel)
            {
                ret = string.Format("{0}", offsetLevel);
            }
            else
            {
                ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_OFFSETCORRECT_LEVEL_INVALID);
            }

            return ret;
        }

        /// <summary>
        /// Returns the column-performance calculation method text for the eleven named methods. The
        /// WIDTH member maps to the area/height text resource, not to a width-named one.
        /// </summary>
        private string GetColPerformCalcMethodString(short mode)
        {
            string ret = "";
            switch ((t_PeakCalcPara.eColPerform)mode)
            {
                case t_PeakCalcPara.eColPerform.USP:
                    ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_USP);
                    break;
                case t_PeakCalcPara.eColPerform.JP:
                    ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_JP);
                    break;
                case t_PeakCalcPara.eColPerform.JP2:
                    ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_JP2);
                    break;
                case t_PeakCalcPara.eColPerform.EP:
                    ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_EP);
                    break;
                case t_PeakCalcPara.eColPerform.BP:
                    ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_BP);
                    break;
                case t_PeakCalcPara.eColPerform.DAB:
                    ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_DAB);
                    break;
                case t_PeakCalcPara.eColPerform.EMG:
                    ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_EMG);
                    break;
                case t_PeakCalcPara.eColPerform.EMG50:
                    ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_EMG50);
                    break;
                case t_PeakCalcPara.eColPerform.WIDTH:
                    ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_AREAHEIGHT);
                    break;
                case t_PeakCalcPara.eColPerform.USP2:
                    ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_USP2);
                    break;
                case t_PeakCalcPara.eColPerform.USERDEFINED:
                    ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_USERDEFINED);
                    break;
                // Unlike most helpers in this class, an unmatched code here shows the "none" text
                // rather than the default text.
                default:
                    ret = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_NONE);
                    break;
            }
            return ret;
        }
        
        /// <summary>
        /// Adds an audit entry recording automatic peak integration for all IDs, in the
        /// quantitative section.
        /// </summary>
        private IoModuleResult RegisterProcAuditAutoIntegrateAllId()
        {
            string objectString = "";
            uint action = Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP);
            objectString = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_ALLIDS);
            // Each entry carries the PROCESSECTION category, the data-processing group action id,
            // a section id, an operation id, 0 and the object text. The list keeps entries in call
            // order.
            this._processAuditList.Add(new AuditTrailContents(AuditTrailContents.Categoy.PROCESSECTION, action,
                Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_QUANTISECTION),
                Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_AUTOIPEAKPICKING), 0, objectString));
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Adds an audit entry recording automatic peak integration for a single ID. It is the same
        /// as the all-IDs form except for the object text.
        /// </summary>
        private IoModuleResult RegisterProcAuditIntegrateId(short id)
        {
            string objectString = "";
            uint action = Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP);
            string idStr = Tool.RCtoSTR(Resources.IDS_GLB_PROCRESULT_IDNO);
            // The label and number are joined with no separator, so id 5 gives the ID-number label
            // directly followed by "5".
            objectString = string.Format("{0}{1}", idStr, id);
            this._processAuditList.Add(new AuditTrailContents(AuditTrailContents.Categoy.PROCESSECTION, action,
                Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_QUANTISECTION),
                Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_AUTOIPEAKPICKING),
                0, 
                objectString));
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Adds an audit entry for automatic identification, either for one ID or for all IDs.
        /// </summary>
        private IoModuleResult RegisterProcAuditAutoIdentification(short id = 0)
        {
            string objectString = "";
            uint action = Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP);
            // Only a positive id is written as a number. The default 0, and any negative value,
            // record the all-IDs text instead.
            if ( id > 0 )
            {
                string idStr = Tool.RCtoSTR(Resources.IDS_GLB_PROCRESULT_IDNO);
                objectString = string.Format("{0}{1}", idStr, id);

            }
            else
            {
                // The same all-IDs resource as in the auto-integration entry is reused here.
                objectString = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCRESULT_ALLIDS);
            }
            this._processAuditList.Add(new AuditTrailContents(AuditTrailContents.Categoy.PROCESSECTION, action,
                Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_QUANTISECTION),
                Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_AUTOIDENTIFICATION), 
                0, 
                objectString));
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Adds an audit entry for manual identification of one ID. Unlike the automatic form,
        /// every id value, including 0 or a negative one, is written as a number.
        /// </summary>
        private IoModuleResult RegisterProcAuditManualIdentification(short id)
        {
            string objectString = "";
            uint action = Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP);
            string idStr = Tool.RCtoSTR(Resources.IDS_GLB_PROCRESULT_IDNO);
            objectString = string.Format("{0}{1}", idStr, id);
            this._processAuditList.Add(new AuditTrailContents(AuditTrailContents.Categoy.PROCESSECTION, action,
                Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_QUANTISECTION),
                Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_MANUALIDENTIFICATION),
                0,
                objectString));
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Adds an audit entry recording the deletion of spectrum table lines. It is the only entry
        /// here filed under the qualitative section.
        /// </summary>
        private IoModuleResult RegisterProcAuditDeleteSpcTable(short startLine, short endLine)
        {
            string objectString = "";
            uint action = Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP);
            string lineNoStr = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_LINENO);
            objectString = string.Format("{0}:{1}->{2}", lineNoStr, startLine, endLine);
            this._processAuditList.Add(new AuditTrailContents(AuditTrailContents.Categoy.PROCESSECTION, action,
                Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_QUALIFSECTION),
                Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DELETESPCTABLE), 
                0,
                objectString));
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Adds one audit entry for deleting compound results. All deleted IDs go into a single
        /// object string instead of one entry each.
        /// </summary>
        private IoModuleResult RegisterProcAuditDeleteCompoundResult(List<short> delPeakIdList)
        {
            string objectString = "";
            uint action = Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP);
            // The text starts with the ID-number label, so an empty list records only that label.
            objectString = Tool.RCtoSTR(Resources.IDS_GLB_PROCRESULT_IDNO);
            for (int i = 0; i < delPeakIdList.Count; i++)
            {
                // A comma goes before every ID except the first, so [2, 5, 9] gives the label
                // followed by "2,5,9", with no space after the label.
                if (i != 0) objectString = objectString + ",";
                string format2 = string.Format("{0}", delPeakIdList[i]);
                objectString = objectString + format2;
            }
            this._processAuditList.Add(new AuditTrailContents(AuditTrailContents.Categoy.PROCESSECTION, action,
                Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_QUANTISECTION),
                Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DELETERESULT), 
                0, 
                objectString));
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Returns the display text for a noise data source: current, background or specified. It
        /// is static and internal, so it needs no instance and can be called within the assembly.
        /// </summary>
        internal static string GetNoiseDataTypeString(HakeiNoiseData noiseDataFileKind)
        {
            string noiseFileKind = string.Empty;
            // There is no default branch, so any value other than the three listed leaves the
            // result as string.Empty.
            switch (noiseDataFileKind)
            {
                case HakeiNoiseData.Current:
                    noiseFileKind = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_NOIZE_DATA_CURRENT);
                    break;

                case HakeiNoiseData.Background:
                    noiseFileKind = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_NOIZE_DATA_BACKGROUND);
                    break;

                case HakeiNoiseData.Order:
                    noiseFileKind = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_NOIZE_DATA_SPECIFIED);
                    break;
            }
            return noiseFileKind;
        }
    }
}
