/*
 * Compares the PDA multi-quantification table of two data-processing objects, exposes the AI
 * peak-picking models through a registered stream serializer, and builds audit-trail entries that
 * describe how peak-picking settings changed between an original and a current HakeiParam. The
 * audit path starts at GetAudittrailContentsPeakPickParam. It records an algorithm change, hands
 * off to the routine for the current algorithm, then checks the tailing-off and minimum-area
 * manipulation flags. Each recorded change becomes one AuditTrailContents entry in the
 * Quantification category, with text of the form "channel: old -> new". The AI model property only
 * has data once InitializeAIPeakPickModelSerializer has created the serializer; before that it
 * reads as null and ignores writes.
 */
using System.Collections.Generic;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.Properties;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject : LssStgObject
    {
        /// <summary>
        /// 指定したオブジェクトが保持するマルチ定量情報テーブルと本オブジェクトが保持するものが、
        /// 等しいかどうかを比較します。
        /// </summary>
        /// <param name="srcObj">マルチ定量テーブルが等しいかどうか、本オブジェクトと比較するオブジェクト。</param>
        /// <returns>マルチ定量テーブルが等しい場合は <c>true</c>。 それ以外は <c>false</c>。</returns>
        internal bool IsComparePDAMultiCRTable(LSSDataProcObject srcObj)
        {
            // Stays false unless both tables load, so a load failure on either side reads as "not
            // equal" rather than being reported to the caller.
            bool result = false;

            // This object's table is loaded first and the source's only if that succeeded, so ioMD
            // carries the first failure forward to the check below.
            var ioMD = LoadPDAMultiCRTable(true);
            if (Tool.Succeeded(ioMD))
            {
                ioMD = srcObj.LoadPDAMultiCRTable(true);
            }

            if (Tool.Succeeded(ioMD))
            {
                // The source table is read through GetWholeMultiCRTable while this side reads its
                // serializer's table directly; both sides rely on the loads above having
                // succeeded.
                srcObj.GetWholeMultiCRTable(out var otherPDAMultiCRTable);

                result = this._pdaMultiCRTableSerializer.PDAMultiCRTable.Compare(otherPDAMultiCRTable);
            }

            return result;
        }



        /// <summary>
        /// Gets or sets the AI peak picking models.
        /// </summary>
        /// <value>
        /// The on ai peak picking models.
        /// </value>
        public List<AIPeakPickModel> AIPeakPickModels
        {
            // Calls Load(false) on every read before handing back the serializer's list, and
            // returns null when no serializer has been created.
            get
            {
                List<AIPeakPickModel> aiPeakPickModel = null;

                if (_aiPeakPickModelSerializer != null)
                {
                    _aiPeakPickModelSerializer.Load(false);
                    aiPeakPickModel = _aiPeakPickModelSerializer.AIPeakPickModels;
                }

                return aiPeakPickModel;
            }

            // Loads before assigning so the serializer's state is in place, then flags it as
            // modified; with no serializer the assigned value is silently dropped.
            set
            {
                if (_aiPeakPickModelSerializer != null)
                {
                    _aiPeakPickModelSerializer.Load(false);
                    _aiPeakPickModelSerializer.AIPeakPickModels = value;
                    _aiPeakPickModelSerializer.IsModified = true;
                }
            }
        }

        /// <summary>
        /// Binds a new serializer to this object under the STMN_AIPEAKPICKINGINFO_LC1 stream and
        /// registers it; AIPeakPickModels returns null until this has run.
        /// </summary>
        private void InitializeAIPeakPickModelSerializer()
        {
            _aiPeakPickModelSerializer = new AIPeakPickModelSerializer(this, STMN_AIPEAKPICKINGINFO_LC1);
            this.RegisterStreamSerializer(_aiPeakPickModelSerializer);
        }

        /// <summary>
        /// Appends one entry per changed setting in a fixed order: algorithm, then the current
        /// algorithm's own parameters, then tailing off, then minimum-area manipulation. The list
        /// is only added to, never replaced. Returns E_FAIL for an algorithm other than Pac or
        /// iPreCFinder, or the sub-routine's failure result; in those cases any algorithm-change
        /// entry already added stays in the list and the two flag checks are skipped.
        /// </summary>
        private static IoModuleResult GetAudittrailContentsPeakPickParam(HakeiParam orgHakeiParam,
            HakeiParam currentHakeiParam, string channelName, ref List<AuditTrailContents> auditTrailList)
        {
            // Peak Pick Algorithm の変更
            if (orgHakeiParam.PeakPickAlgorithm != currentHakeiParam.PeakPickAlgorithm)
            {
                // Both algorithm names are rendered so the entry reads "channel: old -> new", for
                // example "A: <old name> -> <new name>" for a channel named A.
                string orgAlgorithmStr = GetAlgorithmString(orgHakeiParam.PeakPickAlgorithm);
                string curAlgorithmStr = GetAlgorithmString(currentHakeiParam.PeakPickAlgorithm);
                string auditTrailString = string.Format("{0}: {1} -> {2}", channelName, orgAlgorithmStr, curAlgorithmStr);
                // Group, section and item are resource ids turned into ids by Tool.RCtoID; every
                // entry in this file passes 0 in the following position.
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPICKALGORITHM),
                    0, auditTrailString));
            }

            IoModuleResult ret;

            // The dispatch uses the current algorithm, so the parameters compared are those of the
            // algorithm now in effect, even when the algorithm itself just changed.
            switch (currentHakeiParam.PeakPickAlgorithm)
            {
                case PeakPickAlgorithms.Pac:
                    ret = GetAuditTrailContentsPeakPickParam_PacAlg(auditTrailList,
                        Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
                        channelName, orgHakeiParam, currentHakeiParam);
                    // Logs before checking, so a failure is both written to the log and returned
                    // to the caller.
                    ret.IfFailedLogError("GetAuditTrailContentsPeakPickParam_PacAlg Failed");
                    if (Tool.Failed(ret)) { return ret; }
                    break;
                case PeakPickAlgorithms.iPreCFinder:
                    ret = GetAuditTrailContentsPeakPickParam_iPeakAlg(auditTrailList,
                        Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
                        channelName, orgHakeiParam, currentHakeiParam);
                    ret.IfFailedLogError("GetAuditTrailContentsPeakPickParam_iPeakAlg Failed");
                    if (Tool.Failed(ret)) { return ret; }
                    break;
                default:
                    IoModuleLogger.Error("GetAudittrailContents does not support peak pick algorithm in data");
                    return IoModuleResult.E_FAIL;
            }

            // Only 1 counts as Yes, and the original value decides the direction. An original of 1
            // gives "Yes -> No"; any other original gives "No -> Yes". These words are literals
            // here, not resource strings like the On/Off text used for Pac settings.
            if (orgHakeiParam.TailingOff != currentHakeiParam.TailingOff)
            {
                string curTailingOffStr;
                string yes = "Yes";
                string no = "No";
                if (1 == orgHakeiParam.TailingOff)
                {
                    curTailingOffStr = string.Format("{0}: {1} -> {2}", channelName, yes, no);
                }
                else
                {
                    curTailingOffStr = string.Format("{0}: {1} -> {2}", channelName, no, yes);
                }
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_TAILING_OFF), 0, curTailingOffStr));
            }

            // Follows the same Yes/No rule as tailing off, keyed on whether the original value is
            // 1.
            if (orgHakeiParam.MinareaUseManipulation != currentHakeiParam.MinareaUseManipulation)
            {
                string curMinAreaManiStr;
                string yes = "Yes";
                string no = "No";
                if (1 == orgHakeiParam.MinareaUseManipulation)
                {
                    curMinAreaManiStr = string.Format("{0}: {1} -> {2}", channelName, yes, no);
                }
                else
                {
                    curMinAreaManiStr = string.Format("{0}: {1} -> {2}", channelName, no, yes);
                }
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_MINAREAMANITG), 0, curMinAreaManiStr));
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Compares the Pac parameters field by field and adds an entry under the given group and
        /// the peak-processing section for each difference. Only Add is used on the list, and every
        /// path ends in S_OK.
        /// </summary>
        internal static IoModuleResult GetAuditTrailContentsPeakPickParam_PacAlg(List<AuditTrailContents> auditTrailList,
                                                        uint nGroup,
                                                        string channelName,
                                                        HakeiParam orgHakeiParam,
                                                        HakeiParam currentHakeiParam)
        {
            string curHakeiParamStr;

            // The G format prints numbers in general form, so a width change from 5 to 3.5 becomes
            // "A: 5 -> 3.5".
            if (orgHakeiParam.PeakWidth != currentHakeiParam.PeakWidth)
            {
                curHakeiParamStr = string.Format("{0}: {1:G} -> {2:G}", channelName, orgHakeiParam.PeakWidth, currentHakeiParam.PeakWidth);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, nGroup,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_WIDTH),
                    0, curHakeiParamStr));
            }
            if (orgHakeiParam.PeakSlope != currentHakeiParam.PeakSlope)
            {
                curHakeiParamStr = string.Format("{0}: {1:G} -> {2:G}", channelName, orgHakeiParam.PeakSlope, currentHakeiParam.PeakSlope);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, nGroup,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SLOPE),
                    0, curHakeiParamStr));
            }
            if (orgHakeiParam.BaseDrift != currentHakeiParam.BaseDrift)
            {
                curHakeiParamStr = string.Format("{0}: {1:G} -> {2:G}", channelName, orgHakeiParam.BaseDrift, currentHakeiParam.BaseDrift);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, nGroup,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_DRIFT),
                    0, curHakeiParamStr));
            }
            if (orgHakeiParam.Tdbl != currentHakeiParam.Tdbl)
            {
                curHakeiParamStr = string.Format("{0}: {1:G} -> {2:G}", channelName, orgHakeiParam.Tdbl, currentHakeiParam.Tdbl);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, nGroup,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_TDBL),
                    0, curHakeiParamStr));
            }
            if (orgHakeiParam.MinCount != currentHakeiParam.MinCount)
            {
                curHakeiParamStr = string.Format("{0}: {1:G} -> {2:G}", channelName, orgHakeiParam.MinCount, currentHakeiParam.MinCount);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, nGroup,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_MINCOUNT),
                    0, curHakeiParamStr));
            }

            string curVal;
            string orgVal;
            // Values of 0 or below are shown as mode 1 before conversion, so 0, negatives and 1
            // render alike. An entry is still added whenever the raw values differ; for example,
            // original 0 and current 1 both display as the mode-1 text.
            if (orgHakeiParam.MinCountMode != currentHakeiParam.MinCountMode)
            {
                orgVal = GetCalcByString((0 >= orgHakeiParam.MinCountMode) ? (short)1 : orgHakeiParam.MinCountMode);
                curVal = GetCalcByString((0 >= currentHakeiParam.MinCountMode) ? (short)1 : currentHakeiParam.MinCountMode);
                curHakeiParamStr = string.Format("{0}: {1} -> {2}", channelName, orgVal, curVal);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, nGroup,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_MINCOUNTMODE),
                    0, curHakeiParamStr));
            }
            // The minimum peak count and max slice use plain formatting instead of the G format
            // used for the numeric fields above.
            if (orgHakeiParam.IntegMinPeaks != currentHakeiParam.IntegMinPeaks)
            {
                curHakeiParamStr = string.Format("{0}: {1} -> {2}", channelName, orgHakeiParam.IntegMinPeaks, currentHakeiParam.IntegMinPeaks);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, nGroup,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_SPEAKNO),
                    0, curHakeiParamStr));
            }
            if (orgHakeiParam.MaxSlice != currentHakeiParam.MaxSlice)
            {
                curHakeiParamStr = string.Format("{0}: {1} -> {2}", channelName, orgHakeiParam.MaxSlice, currentHakeiParam.MaxSlice);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, nGroup,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_MAXSLICE),
                    0, curHakeiParamStr));
            }
            // Any value other than 1 renders as the mode-0 text (see GetPkTopDetectModeString), so
            // an entry is added for any raw difference even when both sides show the same text.
            if (orgHakeiParam.PeakTopDetectMode != currentHakeiParam.PeakTopDetectMode)
            {
                orgVal = GetPkTopDetectModeString(orgHakeiParam.PeakTopDetectMode);
                curVal = GetPkTopDetectModeString(currentHakeiParam.PeakTopDetectMode);
                curHakeiParamStr = string.Format("{0}: {1} -> {2}", channelName, orgVal, curVal);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, nGroup,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PKTOPDETECT),
                    0, curHakeiParamStr));
            }
            // Compared by rendered text rather than raw value, so 0 and 2 count as the same mode.
            // Original 0 and current 2 both map to RTCOMPMODE_2 and add no entry, while a change
            // from 0 to 1 is recorded.
            orgVal = GetRTCompMode(orgHakeiParam.RtCompMode);
            curVal = GetRTCompMode(currentHakeiParam.RtCompMode);
            if (orgVal != curVal)
            {
                curHakeiParamStr = string.Format("{0}: {1} -> {2}", channelName, orgVal, curVal);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, nGroup,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_RTCOMPMODE),
                    0, curHakeiParamStr));
            }

            // On/Off come from resources, and only 1 counts as On. The original value picks the
            // direction, so an original of 1 gives "On -> Off".
            string on = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_ON);
            string off = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_OFF);
            if (orgHakeiParam.SpcAuto != currentHakeiParam.SpcAuto)
            {
                if (orgHakeiParam.SpcAuto == 1)
                {
                    curHakeiParamStr = string.Format("{0}: {1} -> {2}", channelName, on, off);
                }
                else
                {
                    curHakeiParamStr = string.Format("{0}: {1} -> {2}", channelName, off, on);
                }
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, nGroup,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SPCAUTO),
                    0, curHakeiParamStr));
            }
            // An original of 1 is shown as relative mode and anything else as max mode, giving the
            // PKRELATIVE text followed by the PKMAX text, or the reverse.
            if (orgHakeiParam.AutoMode != currentHakeiParam.AutoMode)
            {
                if (orgHakeiParam.AutoMode == 1)
                {
                    curHakeiParamStr = string.Format("{0}: {1} -> {2}", channelName,
                        Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_PKRELATIVE),
                        Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_PKMAX));
                }
                else
                {
                    curHakeiParamStr = string.Format("{0}: {1} -> {2}", channelName,
                        Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_PKMAX),
                        Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_PKRELATIVE));
                }
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, nGroup,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_AUTOMODE),
                    0, curHakeiParamStr));
            }
            if (orgHakeiParam.PeakMax != currentHakeiParam.PeakMax)
            {
                curHakeiParamStr = string.Format("{0}: {1} -> {2}", channelName, orgHakeiParam.PeakMax, currentHakeiParam.PeakMax);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, nGroup,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PKMAX),
                    0, curHakeiParamStr));
            }
            // Printed with two decimals, so a change from 0.5 to 1.25 becomes "A: 0.50 -> 1.25". A
            // difference smaller than 0.005 still adds an entry whose two sides may print
            // identically.
            if (orgHakeiParam.PeakRelative != currentHakeiParam.PeakRelative)
            {
                curHakeiParamStr = string.Format("{0}: {1:f2} -> {2:f2}", channelName, orgHakeiParam.PeakRelative, currentHakeiParam.PeakRelative);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Quantification, nGroup,
                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PKRELATIVE),
                    0, curHakeiParamStr));
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Maps 0 and 2 to the RTCOMPMODE_2 text and every other value, including negatives, to the
        /// RTCOMPMODE_1 text.
        /// </summary>
        private static string GetRTCompMode(short val)
        {
            if (val == 2 || val == 0)
            {
                return Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_RTCOMPMODE_2);
            }

            return Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_RTCOMPMODE_1);
        }

        /// <summary>
        /// Returns the mode-1 text only for 1; every other value, including 0 and negatives, gets
        /// the mode-0 text.
        /// </summary>
        private static string GetPkTopDetectModeString(short val)
        {
            if (1 == val)
            {
                return Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_PKTOPDETMODE_1);
            }

            return Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_PKTOPDETMODE_0);
        }

    }

}
