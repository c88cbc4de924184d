/*
 * Converts numeric processing-parameter codes into localized display text and records the
 * differences between two parameter sets as audit-trail entries.
 * GetAudittrailContentsPeakPickParam_TimeProgram walks two time-program lists side by side by row
 * index, and GetAudittrailContentsSpecParam compares two PDA spectrum parameter objects field by
 * field. Neither method returns its findings: each appends AuditTrailContents records of category
 * Modify to the list the caller passes in, so one list can gather entries from several calls. The
 * small static helpers map a short code or enum value to a resource string or literal label, and
 * GetFilterTypeString supplies the filter-type text used by the spectrum comparison.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.Properties;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject : LssStgObject
    {
        #region private static メソッド
        /// <summary>
        /// GetIntegModeString
        /// </summary>
        static private string GetIntegModeString(short mode)
        {
            // Only modes 1 and 2 get their own strings; every other value, including 0 and
            // negatives, falls to the detail-mode resource, so this method never returns an empty
            // string.
            string retString;
            switch (mode)
            {
                case 1:
                    retString = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_IMODEAUTOAREA);
                    break;
                case 2:
                    retString = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_IMODEAUTOHIGHT);
                    break;
                default:
                    retString = Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_IMODEDETAIL);
                    break;
            }
            return retString;
        }

        /// <summary>
        /// GetStringBaselineProc
        /// </summary>
        static private string GetStringBaselineProc(short baselineAdjustMode)
        {
            // Starts as String.Empty because the switch has no default: only codes 0 to 3 map to
            // resource text, and any other code, such as 4 or -1, returns an empty string.
            string value = String.Empty;
            switch (baselineAdjustMode)
            {
                case 0:
                    value = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_BASELINEPROC_VERT);
                    break;
                case 1:
                    value = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_BASELINEPROC_BASE);
                    break;
                case 2:
                    value = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_BASELINEPROC_LENGTH);
                    break;
                case 3:
                    value = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_BASELINEPROC_VBRATIO);
                    break;
            }
            return value;
        }

        /// <summary>
        /// GetCalcByString
        /// </summary>
        static private string GetCalcByString(short mode)
        {
            string retString;
            // Works like GetIntegModeString: 1 and 2 are the only distinct codes, and any other
            // value, 0 included, yields the default-method resource string.
            switch (mode)
            {
                case 1:
                    retString = Tool.RCtoSTR(Resources.IDS_GLB_PROCRESULT_AREA);
                    break;
                case 2:
                    retString = Tool.RCtoSTR(Resources.IDS_GLB_PROCRESULT_HEIGHT);
                    break;
                default:
                    retString = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_DEFAULT);
                    break;
            }
            return retString;
        }

        /// <summary>
        /// GetStringPeakPick2AlgVersion
        /// </summary>
        static private string GetStringPeakPick2AlgVersion(AlgorithmVer algVer)
        {
            // The version labels are fixed literals, not localized resources, and the text for
            // AlgVerCurrent is hard-coded rather than read from the enum. Any AlgorithmVer value
            // not listed here returns an empty string.
            var value = String.Empty;
            switch (algVer)
            {
                case AlgorithmVer.AlgVer10:
                    value = "Ver.1.0";
                    break;
                case AlgorithmVer.AlgVer11:
                    value = "Ver.1.1";
                    break;
                case AlgorithmVer.AlgVerCurrent:
                    value = "Ver.1.2";
                    break;
            }
            return value;
        }

        /// <summary>
        /// GetAlgorithmString
        /// </summary>
        static internal string GetAlgorithmString(PeakPickAlgorithms algorithm)
        {
            // Any PeakPickAlgorithms value without a case here returns an empty string, so a newly
            // added algorithm shows as blank text until a case is added for it.
            string value = string.Empty;
            switch (algorithm)
            {
                case PeakPickAlgorithms.Auto:
                    value = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_AUTO);
                    break;
                case PeakPickAlgorithms.iPreCFinder:
                    value = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_NEWALGORITHM);
                    break;
                case PeakPickAlgorithms.AI_V2:
                    value = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_PEAKINTELLIGENCEALGORITHM_V2);
                    break;
                case PeakPickAlgorithms.Pac:
                    value = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_PACALGORITHM);
                    break;
                case PeakPickAlgorithms.AI_GCMS:
                    value = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_AIGCMSALGORITHM);
                    break;
                case PeakPickAlgorithms.AI_GCMS_V2:
                    value = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_AIGCMSALGORITHM_V2);
                    break;
                case PeakPickAlgorithms.AI_LC:
                    value = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_AILCALGORITHM);
                    break;
            }
            return value;
        }


        /// <summary>
        /// GetAudittrailContentsPeakPickParam_TimeProgram
        /// </summary>
        static internal IoModuleResult GetAudittrailContentsPeakPickParam_TimeProgram(
            List<AuditTrailContents> auditTrailList,
            string channelString,
            bool forData,
            PeakPickAlgorithms algorithms,
            int timeProgCount, List<TimeProg> timeProgList,
            int timeProgCountInternal, List<TimeProg> timeProgListInternal)
        {
            // These per-side values are declared outside the loop. When one side has no row at the
            // current index, its variables keep the previous row's values, but wComp then forces
            // every field to be reported and that side is printed as "", so the stale values never
            // reach the output.
            short timeProgAutoMANUstate = 0;
            short timeProgAutoMANUstateInternal = 0;
            ushort timeProgCode = 0;
            ushort timeProgCodeInternal = 0;
            int timeProgTime = 0;
            int timeProgTimeInternal = 0;
            float timeProgData = 0f;
            float timeProgDataInternal = 0f;

            // "after" is used twice in each block: first for the new value's text, then for the
            // complete formatted message that goes into the entry.
            string after;
            string before;

            // If either list is null, the method returns S_FALSE and adds nothing. The counts, not
            // the lists' Count, limit the loop, so each list must hold at least as many items as
            // its count or the indexer throws.
            if ((timeProgList == null) || (timeProgListInternal == null))
            {
                return IoModuleResult.S_FALSE;
            }

            // The category label switches to the data variant when forData is set. The raw
            // resource value is later passed through Tool.RCtoID, unlike the row label, which goes
            // through RCtoSTR.
            string categoryDiplayName = Resources.IDS_GLB_PROCMETHOD_TIMEPRG_METHOD;
            if (forData)
            {
                categoryDiplayName = Resources.IDS_GLB_PROCMETHOD_TIMEPRG_DATA;
            }

            // A change in row count is recorded once, as its own entry, before any per-row
            // entries. For example, channel "A" with counts 3 and 5 gives "A: 3 -> 5".
            if (timeProgCount != timeProgCountInternal)
            {
                after = string.Format("{0}: {1} -> {2}", channelString, timeProgCount, timeProgCountInternal);
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                             Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
                                             Tool.RCtoID(categoryDiplayName),
                                             Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NUMTIMEPROG),
                                             0x0, after));
            }

            // Two code tables are built for the same algorithm, with 0 and 1 as the second Init
            // argument. Command lookup below asks mm first and uses gg only when mm returns null.
            var mm = new MassDataProc.ItgProgCode();
            mm.Init(algorithms, 0);

            var gg = new MassDataProc.ItgProgCode();
            gg.Init(algorithms, 1);
            
            // The loop covers the longer of the two lists, so added and removed rows are both
            // reported. For example, counts 2 and 4 visit indexes 0 to 3, and indexes 2 and 3
            // exist only on the right side.
            var numCount = Math.Max(timeProgCount, timeProgCountInternal);

            for (short numIndex = 0; numIndex < numCount; numIndex++)
            {
                var hasItemAtLeft = numIndex < timeProgCount;
                var hasItemAtRight = numIndex < timeProgCountInternal;

                if (hasItemAtLeft)
                {
                    var item = timeProgList[numIndex];
                    // Bit 0x8000 of Code is read inverted: a set bit gives state 0 (shown as
                    // "No"), a clear bit gives 1 ("Yes"). The low 15 bits hold the command code.
                    // For example, 0x8005 gives state 0 and code 5, while 0x0005 gives state 1 and
                    // code 5.
                    timeProgAutoMANUstate = (short)((item.Code & 0x8000) != 0 ? 0 : 1);
                    timeProgCode = (ushort) (item.Code & 0x7FFF);
                    timeProgTime = item.Time;
                    timeProgData = item.Data;
                }

                if (hasItemAtRight)
                {
                    var item = timeProgListInternal[numIndex];
                    timeProgAutoMANUstateInternal = (short)((item.Code & 0x8000) != 0 ? 0 : 1);
                    timeProgCodeInternal = (ushort)(item.Code & 0x7FFF);
                    timeProgTimeInternal = item.Time;
                    timeProgDataInternal = item.Data;
                }

                // wComp is true when the row exists on only one side. Each of the four checks
                // below then fires whatever the values are, so an added or removed row always
                // produces four entries, each with one side blank.
                var wComp = (!(hasItemAtLeft == hasItemAtRight));
                // The localized row label is followed by numIndex + 1, so rows are numbered from 1
                // in the message while the lists are indexed from 0.
                var indexString = Tool.RCtoSTR(Resources.IDS_GLB_COMMON_ROW);

                if (timeProgAutoMANUstate != timeProgAutoMANUstateInternal || wComp)
                {
                    if (hasItemAtLeft)
                    {
                        before = timeProgAutoMANUstate == 0 ? "No" : "Yes";
                    }
                    else
                    {
                        before = "";
                    }
                    if (hasItemAtRight)
                    {
                        after = timeProgAutoMANUstateInternal == 0 ? "No" : "Yes";
                    }
                    else
                    {
                        after = "";
                    }
                    // This produces "<channel> <row label><n>: <before> -> <after>". For example,
                    // a flag cleared on the right side of the first row gives "<channel> <row
                    // label>1: No -> Yes".
                    after = string.Format("{0} {1}{2}: {3} -> {4}", channelString, indexString, numIndex + 1, before, after);
                    auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                                 Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
                                                 Tool.RCtoID(categoryDiplayName),
                                                 Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_ENABLE),
                                                 0x0, after));
                }

                if (timeProgTime != timeProgTimeInternal || wComp)
                {
                    if (hasItemAtLeft)
                    {
                        // Time is divided by 60000 and printed with three decimals in the current
                        // culture. For example, 90000 prints as 1.500, or as 1,500 where the
                        // culture uses a decimal comma.
                        before = $"{timeProgTime / 60000d:F3}";
                    }
                    else
                    {
                        before = "";
                    }
                    if (hasItemAtRight)
                    {
                        after = $"{timeProgTimeInternal / 60000d:F3}";
                    }
                    else
                    {
                        after = "";
                    }
                    after = string.Format("{0} {1}{2}: {3} -> {4}", channelString, indexString, numIndex + 1, before, after);
                    auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                                 Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
                                                 Tool.RCtoID(categoryDiplayName),
                                                 Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_TIME),
                                                 0x0, after));
                }

                if (timeProgCode != timeProgCodeInternal || wComp)
                {
                    if (hasItemAtLeft)
                    {
                        // When neither code table knows the code, the lookup stays null, and
                        // string.Format prints a null argument as an empty string. An unknown
                        // command therefore appears blank rather than throwing.
                        before = mm.CodeToCommand(timeProgCode);
                        if (before == null)
                        {
                            before = gg.CodeToCommand(timeProgCode);
                        }
                    }
                    else
                    {
                        before = "";
                    }
                    if (hasItemAtRight)
                    {
                        after = mm.CodeToCommand(timeProgCodeInternal);
                        if (after == null)
                        {
                            after = gg.CodeToCommand(timeProgCodeInternal);
                        }
                    }
                    else
                    {
                        after = "";
                    }
                    after = string.Format("{0} {1}{2}: {3} -> {4}", channelString, indexString, numIndex + 1, before, after);
                    auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                                 Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
                                                 Tool.RCtoID(categoryDiplayName),
                                                 Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMMAND),
                                                 0x0, after));
                }
                // The values are compared exactly as floats, so any difference between the two,
                // however small, produces an entry.
                if (timeProgData != timeProgDataInternal || wComp)
                {
                    if (hasItemAtLeft)
                    {
                        // The float is widened to double and formatted with G7, which keeps about
                        // float precision and drops the widening noise. For example, 0.1f prints
                        // as "0.1" rather than "0.100000001490116".
                        before = $"{(double)timeProgData:G7}";
                    }
                    else
                    {
                        before = "";
                    }
                    if (hasItemAtRight)
                    {
                        after = $"{(double)timeProgDataInternal:G7}";
                    }
                    else
                    {
                        after = "";
                    }
                    after = string.Format("{0} {1}{2}: {3} -> {4}", channelString, indexString, numIndex + 1, before, after);
                    auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                                 Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
                                                 Tool.RCtoID(categoryDiplayName),
                                                 Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_VALUE),
                                                 0x0, after));
                }
            }
            // S_OK is also returned when no differences were found. Callers can tell whether
            // anything changed only by whether the list grew.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// GetAudittrailContentsSpecParam
        /// </summary>
        static internal IoModuleResult GetAudittrailContentsSpecParam(List<AuditTrailContents> auditTrailList, PDASpectrumParam orgSpecParam, PDASpectrumParam currentSpecParam)
        {
            // The localized on/off texts are fetched once here and reused by both switch-style
            // fields below.
            string on = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_ON);
            string off = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_OFF);

            // Each field is checked on its own, so one call can add up to nine entries. These
            // entries pass 0x0 as the first ID, where the time-program entries pass the
            // quantitation group, and use the spectrum-parameter resource as their category.
            if (orgSpecParam.FilterType != currentSpecParam.FilterType)
            {
                string before = GetFilterTypeString(orgSpecParam.FilterType);
                string after = GetFilterTypeString(currentSpecParam.FilterType);
                string content = $"{before} -> {after}";
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                             0x0,
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM),
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM_FILTYPE),
                                             0x0, content));
            }
            if (orgSpecParam.BGCorrect != currentSpecParam.BGCorrect)
            {
                string content;
                // Only the new value is checked: 1 is reported as off -> on, and any other new
                // value is reported as on -> off. For example, old 1 and new 2 gives "on -> off"
                // even though neither value is 0.
                if (currentSpecParam.BGCorrect == 1)
                {
                    content = $"{off} -> {on}";
                }
                else
                {
                    content = $"{on} -> {off}";
                }
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                             0x0,
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM),
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM_BG),
                                             0x0, content));
            }
            // This uses the same rule as BGCorrect: the direction of the message comes from the
            // current value alone.
            if (orgSpecParam.Interporate != currentSpecParam.Interporate)
            {
                string content;
                if (currentSpecParam.Interporate == 1)
                {
                    content = $"{off} -> {on}";
                }
                else
                {
                    content = $"{on} -> {off}";
                }
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                             0x0,
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM),
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM_INT),
                                             0x0, content));
            }

            if (orgSpecParam.SmoothPoints != currentSpecParam.SmoothPoints)
            {
                // The smoothing point count is shown as stored, without scaling or lookup.
                string content = $"{orgSpecParam.SmoothPoints} -> {currentSpecParam.SmoothPoints}";
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                             0x0,
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM),
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM_SMTG),
                                             0x0, content));
            }
            if (orgSpecParam.StartLamdaWavelength != currentSpecParam.StartLamdaWavelength)
            {
                // Both wavelengths are divided by 100 for display. For example, a stored value of
                // 25400 appears as 254. The comparison itself uses the stored values.
                string content = $"{orgSpecParam.StartLamdaWavelength / 100} -> {currentSpecParam.StartLamdaWavelength / 100}";
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                             0x0,
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM),
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM_LSTART_WAVE),
                                             0x0, content));
            }
            if (orgSpecParam.EndLamdaWavelength != currentSpecParam.EndLamdaWavelength)
            {
                string content = $"{orgSpecParam.EndLamdaWavelength / 100} -> {currentSpecParam.EndLamdaWavelength / 100}";
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                             0x0,
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM),
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM_LEND_WAVE),
                                             0x0, content));
            }
            if (orgSpecParam.DecimalOfLambda != currentSpecParam.DecimalOfLambda)
            {
                // The decimal setting for the lambda range is shown as the raw stored number.
                string content = $"{orgSpecParam.DecimalOfLambda} -> {currentSpecParam.DecimalOfLambda}";
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                             0x0,
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM),
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM_LDECIMAL),
                                             0x0, content));
            }

            if (orgSpecParam.StartSimilarityWavelength != currentSpecParam.StartSimilarityWavelength)
            {
                // The similarity range uses the same divide-by-100 display as the lambda range,
                // and the comparison is done on the stored values.
                string content = $"{orgSpecParam.StartSimilarityWavelength / 100} -> {currentSpecParam.StartSimilarityWavelength / 100}";
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                             0x0,
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM),
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM_SSTART_WAVE),
                                             0x0, content));
            }
            if (orgSpecParam.EndSimilarityWavelength != currentSpecParam.EndSimilarityWavelength)
            {
                string content = $"{orgSpecParam.EndSimilarityWavelength / 100} -> {currentSpecParam.EndSimilarityWavelength / 100}";
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                             0x0,
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM),
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM_SEND_WAVE),
                                             0x0, content));
            }
            if (orgSpecParam.DecimalOfSimilarity != currentSpecParam.DecimalOfSimilarity)
            {
                // The decimal setting for the similarity range is shown as the raw stored number,
                // the same as the lambda one.
                string content = $"{orgSpecParam.DecimalOfSimilarity} -> {currentSpecParam.DecimalOfSimilarity}";
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Modify,
                                             0x0,
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM),
                                             Tool.RCtoID(Resources.IDS_GLB_PDAPROCESS_SPCPRM_SDECIMAL),
                                             0x0, content));
            }

            // Every path ends here with S_OK. When the two parameter objects match on all compared
            // fields, nothing is added to the list.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Only 0, 1, 4 and 8 have names. Any other value, such as 2 or a combination like 5,
        /// returns an empty string, so the filter-type entry shows that side as blank.
        /// </summary>
        static private string GetFilterTypeString(short filterType)
        {
            switch (filterType)
            {
                case 0:
                    return Tool.RCtoSTR(Resources.IDS_GLB_PDAPROCESS_SPCPRM_NONE);

                case 1:
                    return Tool.RCtoSTR(Resources.IDS_GLB_PDAPROCESS_SPCPRM_SMOOTH);

                case 4:
                    return Tool.RCtoSTR(Resources.IDS_GLB_PDAPROCESS_SPCPRM_1STDERIVATION);

                case 8:
                    return Tool.RCtoSTR(Resources.IDS_GLB_PDAPROCESS_SPCPRM_2NDDERIVATION);

                default:
                    break;
            }

            return string.Empty;
        }
        #endregion
    }
}
