/*
 * Turns the differences between two peak-detection parameter sets of one compound into audit-trail
 * text entries. The single method reads each setting from both sets in a fixed sequence. For every
 * setting whose values differ, it builds a "compound: old -> new" string and appends it to the
 * caller's list as an AuditTrailContents under the peak processing section. Settings come in three
 * kinds: switches tested through IsOn with a bit value, numbers formatted directly, and coded
 * values turned into display text by helper methods before formatting. Each of the 39 checks adds
 * at most one entry, and the list is the only way results reach the caller, since the return value
 * reports just the null check.
 */
using System;
using System.IO.Compression;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Properties;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject : LssStgObject
    {
        /// <summary>
        /// Appends one audit-trail entry, under the peak processing section, for each
        /// peak-detection setting of one compound that differs between the two parameter sets.
        /// ptmpHakeiParam supplies the old side of every "old -&gt; new" text and
        /// ptmpHakeiParamInternal the new side, so swapping the arguments reverses every arrow.
        /// Entries are appended in the fixed order of the checks below, and existing entries are
        /// left untouched. Nothing guards against duplicates, so calling twice with the same inputs
        /// adds every entry twice. The method returns E_INVALIDARG when either parameter set is
        /// null, and S_OK otherwise.
        /// </summary>
        internal IoModuleResult GetAuditTrailContentsPeakPickParam_iPeakAlg(
            List<AuditTrailContents> auditTrailList,
            String compName,
            UInt32 nGroup,
            HakeiParam ptmpHakeiParam,
            HakeiParam ptmpHakeiParamInternal)
        {
            // Besides being returned, nRet gates the Width Min switch check through Succeeded. No
            // other check reads it, so the remaining 38 checks run whatever its value.
            IoModuleResult nRet = IoModuleResult.S_OK;
            // Only the two parameter sets are checked for null. auditTrailList is used directly by
            // the first Add, so it must be non-null whenever any setting differs. When nothing
            // differs, the list is never touched.
            if (ptmpHakeiParam == null || ptmpHakeiParamInternal == null)
            {
                // The return happens before any resource text is fetched or any entry is built. A
                // rejected call therefore leaves auditTrailList exactly as the caller passed it,
                // including when the list itself is null.
                return IoModuleResult.E_INVALIDARG;
            }

            {
                // sWork is reused by every check. Each branch assigns it before its Add, so no
                // text carries over from an earlier setting.
                String sWork;
                // bOld holds the old-side state of whichever switch is being checked. Each of the
                // 14 switch checks assigns it from ptmpHakeiParam.IsOn just before comparing, so
                // its value from one setting never leaks into the next.
                Boolean bOld;
                // bNew must always be read with the same bit value as bOld in the same check.
                // Reading a different bit on the new side would compare two unrelated switches and
                // report a change that did not happen.
                Boolean bNew;

                // The On and Off texts are fetched once and shared by every switch entry below, so
                // every entry uses the same wording.
                String sOn = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_ON);
                // With sOn and sOff fixed here, a switch that is set in the old parameter set and
                // clear in the new one always yields compName, a colon, the sOn text, an arrow and
                // the sOff text. The reverse change swaps the two texts.
                String sOff = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_OFF);
                String sNone = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_NONE);

                // [Peak Processing Section] - [Nr Level]
                if (ptmpHakeiParam.NrLevel != ptmpHakeiParamInternal.NrLevel)
                {
                    // Values are compared with exact inequality, so any difference at all produces
                    // an entry. They are formatted with "G" in the current culture, which decides
                    // the decimal separator in the stored text.
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName,
                                          ptmpHakeiParam.NrLevel,
                                          ptmpHakeiParamInternal.NrLevel);
                    // The switch entry and the value entry for the same setting share one item ID.
                    // For example, Width Min can produce two entries under one item: one for
                    // On/Off and one for the number.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NRLEVEL),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Width Min] - [MethodOn]
                bOld = ptmpHakeiParam.IsOn(64);
                // Each switch is tested through IsOn with a distinct power of two, from 1 up to
                // 8192. A new switch therefore needs a value not already used here, or it will
                // report the same state as an existing one.
                bNew = ptmpHakeiParamInternal.IsOn(64);
                // The && evaluates Succeeded first and compares the flags only when it returns
                // true. The IsOn calls above have already run in either case, because both flags
                // are read before this test.
                if (nRet.Succeeded() &&
                    bOld != bNew)
                {
                    // Only bOld needs testing here, because bNew is known to be its opposite. Old
                    // On yields "On -> Off"; otherwise the text is "Off -> On".
                    if (bOld == true)
                    {
                        // For example, with compName "Cmp1", bit 64 set in ptmpHakeiParam and
                        // clear in ptmpHakeiParamInternal, the stored text is "Cmp1: " followed by
                        // the sOn text, " -> " and the sOff text.
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOn,
                                              sOff);
                    }
                    else
                    {
                        // Reached only when the old flag is clear and the new one set, because
                        // equal flags never pass the enclosing test. The Off text then comes
                        // first.
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOff,
                                              sOn);
                    }
                    // Same section and item as the Width Min value entry below. The two are
                    // distinguished only by their text.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_WIDTHMIN),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Width Min] - [Value]
                if (ptmpHakeiParam.WidthMin != ptmpHakeiParamInternal.WidthMin)
                {
                    // String.Format writes a null argument as an empty string, so a null compName
                    // gives text starting with ": " rather than failing. For WidthMin values 0.5
                    // and 1 held as double, in a culture with a period separator, the text reads
                    // "Cmp1: 0.5 -> 1".
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName,
                                          ptmpHakeiParam.WidthMin,
                                          ptmpHakeiParamInternal.WidthMin);
                    // This value check never consults bit 64, so a WidthMin change is logged even
                    // when the Width Min switch is Off in both sets. When both the switch and the
                    // value change, the switch entry precedes this one in the list.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_WIDTHMIN),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [New Detection Algorithm] - [MethodOn]
                bOld = ptmpHakeiParam.IsOn(1);
                bNew = ptmpHakeiParamInternal.IsOn(1);
                // Unlike the Width Min check, this test and all later switch tests depend only on
                // the two flags.
                if (bOld != bNew)
                {
                    if (bOld == true)
                    {
                        // This is the On-to-Off text for the New Detection Algorithm switch. It
                        // carries no numbers; any change to the integration start or end is
                        // reported by the separate value checks that follow.
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOn,
                                              sOff);
                    }
                    else
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOff,
                                              sOn);
                    }
                    // This switch has no value entry under the same item ID. The integration start
                    // and end checks below log under NEWALG_INTEG_START and NEWALG_INTEG_END, so
                    // the three settings appear as three separate items.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_INTEG),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Integration Start Min] - [Value]
                if (ptmpHakeiParam.IntegrationStartMin != ptmpHakeiParamInternal.IntegrationStartMin)
                {
                    // Start and end are compared independently. Moving both by the same amount,
                    // for example start 1 to 2 and end 5 to 6, adds two entries, start first.
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName,
                                          ptmpHakeiParam.IntegrationStartMin,
                                          ptmpHakeiParamInternal.IntegrationStartMin);
                    // Logged under NEWALG_INTEG_START, so a start change never shares an item with
                    // the bit 1 switch entry.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_INTEG_START),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Integration End Min] - [Value]
                if (ptmpHakeiParam.IntegrationEndMin != ptmpHakeiParamInternal.IntegrationEndMin)
                {
                    // No check here relates IntegrationEndMin to IntegrationStartMin; each entry
                    // reports only its own setting's old and new value.
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName,
                                          ptmpHakeiParam.IntegrationEndMin,
                                          ptmpHakeiParamInternal.IntegrationEndMin);
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_INTEG_END),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Baseline Proc] - [MethodOn]
                bOld = ptmpHakeiParam.IsOn(8192);
                // The Baseline Proc switch shares the BASELINEPROC item with the mode entry that
                // follows. The length and Vb ratio checks after it use their own item IDs.
                bNew = ptmpHakeiParamInternal.IsOn(8192);
                if (bOld != bNew)
                {
                    if (bOld == true)
                    {
                        // This is the set-to-clear change of bit 8192. The mode and length values
                        // are not part of this text; their own checks report them.
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOn,
                                              sOff);
                    }
                    else
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOff,
                                              sOn);
                    }
                    // When the switch and the mode both change, this entry lands in the list
                    // directly before the mode entry, and the two differ only in their text.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_BASELINEPROC),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Baseline Proc] - [Value]
                if (ptmpHakeiParam.BaselineAdjustMode != ptmpHakeiParamInternal.BaselineAdjustMode)
                {
                    // The mode values are turned into display text before formatting, so the entry
                    // shows names rather than raw numbers. Both sides go through the same
                    // conversion.
                    String sBaseProc = GetStringBaselineProc(ptmpHakeiParam.BaselineAdjustMode);
                    String sBaseProcIn = GetStringBaselineProc(ptmpHakeiParamInternal.BaselineAdjustMode);
                    // Unlike the PeakPick2 check at the end, no text comparison guards this Add.
                    // If GetStringBaselineProc returns the same text for both modes, the entry is
                    // still added and reads the same on both sides of the arrow.
                    sWork = String.Format("{0}: {1} -> {2}",
                                          compName,
                                          sBaseProc,
                                          sBaseProcIn);
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_BASELINEPROC),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Baseline Proc] - [Length]
                if (ptmpHakeiParam.BaselineMaxlength != ptmpHakeiParamInternal.BaselineMaxlength)
                {
                    // BaselineMaxlength is compared on its raw value and shown with the general
                    // format; it does not pass through GetStringBaselineProc the way the mode
                    // does.
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName,
                                          ptmpHakeiParam.BaselineMaxlength,
                                          ptmpHakeiParamInternal.BaselineMaxlength);
                    // Logged under BASELINEPROC_LENGTH rather than BASELINEPROC, so it is not
                    // grouped with the Baseline Proc switch or mode entries.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_BASELINEPROC_LENGTH),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Baseline Proc] - [Vb ratio]
                if (ptmpHakeiParam.MinVbRatio != ptmpHakeiParamInternal.MinVbRatio)
                {
                    // MinVbRatio is checked whatever the state of bit 8192, so a change is logged
                    // even while Baseline Proc is Off in both sets.
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName,
                                          ptmpHakeiParam.MinVbRatio,
                                          ptmpHakeiParamInternal.MinVbRatio);
                    // Logged under BASELINEPROC_VBRATIO, the third Baseline Proc item after
                    // BASELINEPROC and BASELINEPROC_LENGTH.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_BASELINEPROC_VBRATIO),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Calculated By] - [MethodOn]
                if (ptmpHakeiParam.CalculatedBy != ptmpHakeiParamInternal.CalculatedBy)
                {
                    // Both strings are replaced before they are used, so the empty starting values
                    // never reach an entry.
                    String sCalcBy = "";
                    String sCalcByIn = "";
                    // CalculatedBy is reduced to two cases before formatting: zero or negative
                    // becomes 1, and any positive value becomes 2. Two different positive values,
                    // such as 3 and 5, therefore both format through GetCalcByString(2). The entry
                    // is still added, because the raw values differ, and it reads the same text on
                    // both sides of the arrow.
                    sCalcBy   = GetCalcByString(((int)ptmpHakeiParam.CalculatedBy <= 0) ? (Int16)1 : (Int16)2);
                    // For example, old -1 and new 0 both map to GetCalcByString(1). The raw values
                    // differ, so an entry is added, yet both sides read the same. Old 0 and new 4
                    // map to 1 and 2 and give two different texts.
                    sCalcByIn = GetCalcByString(((int)ptmpHakeiParamInternal.CalculatedBy <= 0) ? (Int16)1 : (Int16)2);
                    // The entry shows only the GetCalcByString texts, never the stored
                    // CalculatedBy numbers, so a reader cannot recover the exact raw values from
                    // it.
                    sWork = String.Format("{0}: {1} -> {2}",
                                          compName,
                                          sCalcBy,
                                          sCalcByIn);
                    // CalculatedBy has no switch bit and logs under its own NEWALG_CALCBY item.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_CALCBY),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Max. number of Peaks to be separated] - [MethodOn]
                bOld = ptmpHakeiParam.IsOn(8);
                // Bit 8 controls the Max. number of Peaks switch. Its entry and the MaxPeakNumber
                // value entry below share the NEWALG_PKMAX item.
                bNew = ptmpHakeiParamInternal.IsOn(8);
                if (bOld != bNew)
                {
                    if (bOld == true)
                    {
                        // This is the set-to-clear change of bit 8: the sOn text first, then sOff.
                        // The MaxPeakNumber value itself is not part of this text.
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOn, 
                                              sOff);
                    }
                    else
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOff, 
                                              sOn);
                    }
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_PKMAX),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Max. number of Peaks to be separated] - [Value]
                if (ptmpHakeiParam.MaxPeakNumber != ptmpHakeiParamInternal.MaxPeakNumber)
                {
                    // If MaxPeakNumber holds an integer type, values 3 and 5 read "Cmp1: 3 -> 5".
                    // Whole numbers carry no decimal separator, so the culture does not alter this
                    // text.
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName,
                                          ptmpHakeiParam.MaxPeakNumber,
                                          ptmpHakeiParamInternal.MaxPeakNumber);
                    // When bit 8 and MaxPeakNumber both change, two entries under NEWALG_PKMAX are
                    // added, switch first.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_PKMAX),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Main Peak Relative Value] - [MethodOn]
                bOld = ptmpHakeiParam.IsOn(16);
                // Bit 16 is the Main Peak Relative Value switch, paired with the
                // RelativeValueForMainPeak entry under NEWALG_PKRELATIVE.
                bNew = ptmpHakeiParamInternal.IsOn(16);
                if (bOld != bNew)
                {
                    if (bOld == true)
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOn, 
                                              sOff);
                    }
                    else
                    {
                        // This is the clear-to-set change of bit 16. The flags cannot both be
                        // clear here, since the enclosing test rejected equal flags.
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOff, 
                                              sOn);
                    }
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_PKRELATIVE),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Main Peak Relative Value] - [Value]
                if (ptmpHakeiParam.RelativeValueForMainPeak != ptmpHakeiParamInternal.RelativeValueForMainPeak)
                {
                    // RelativeValueForMainPeak is logged even when bit 16 is clear in both sets,
                    // because this test reads only the two values.
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName,
                                          ptmpHakeiParam.RelativeValueForMainPeak,
                                          ptmpHakeiParamInternal.RelativeValueForMainPeak);
                    // Follows the bit 16 switch entry when both change; both use
                    // NEWALG_PKRELATIVE.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_PKRELATIVE),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Noise Estimation] - [MethodOn]
                bOld = ptmpHakeiParam.IsOn(32);
                // Bit 32 is the Noise Estimation switch. Only this entry uses the NOISEESTIMATION
                // item; the start, end and integration-off checks below each log under their own
                // IDs.
                bNew = ptmpHakeiParamInternal.IsOn(32);
                if (bOld != bNew)
                {
                    if (bOld == true)
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOn,
                                              sOff);
                    }
                    else
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOff,
                                              sOn);
                    }
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NOISEESTIMATION),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Noise Estimation] - [Start]
                if (ptmpHakeiParam.NoiseEstimationStart != ptmpHakeiParamInternal.NoiseEstimationStart)
                {
                    // Noise start and end are compared separately, never against each other.
                    // Swapping two different start and end values between the sets therefore
                    // produces two entries.
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName, 
                                          ptmpHakeiParam.NoiseEstimationStart,
                                          ptmpHakeiParamInternal.NoiseEstimationStart);
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NOISEESTIMATION_START),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Noise Estimation] - [End]
                if (ptmpHakeiParam.NoiseEstimationEnd != ptmpHakeiParamInternal.NoiseEstimationEnd)
                {
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName, 
                                          ptmpHakeiParam.NoiseEstimationEnd,
                                          ptmpHakeiParamInternal.NoiseEstimationEnd);
                    // Logged under NOISEESTIMATION_END. A change to both start and end adds the
                    // start entry first.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NOISEESTIMATION_END),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Noise Estimation] - [Integration OFF]
                if (ptmpHakeiParam.NoiseEstimationIntegOff != ptmpHakeiParamInternal.NoiseEstimationIntegOff)
                {
                    // This flag uses 0 as the Off state. Any nonzero stored value is shown as On,
                    // so a change from 0 to 2 reads Off -> On, and a change from 2 to 0 reads On
                    // -> Off. The new side is never inspected here; it only has to differ from the
                    // old one.
                    if (ptmpHakeiParam.NoiseEstimationIntegOff == 0)
                    {
                        // Reached when the old value is 0, which makes the new value nonzero
                        // because the two were found different. The text then reads Off first.
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOff,
                                              sOn);
                    }
                    else
                    {
                        // Any nonzero old value lands here, so a change from 1 to 3 reads On ->
                        // Off, although both values are nonzero and each would be shown as On by
                        // itself.
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOn,
                                              sOff);
                    }
                    // Integration OFF has no switch bit and logs under NOISEESTIMATION_INTEGOFF
                    // alone.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NOISEESTIMATION_INTEGOFF),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Width Max] - [MethodOn]
                bOld = ptmpHakeiParam.IsOn(128);
                // Bit 128 is the Width Max switch, paired with the WidthMax value entry under the
                // WIDTHMAX item.
                bNew = ptmpHakeiParamInternal.IsOn(128);
                if (bOld != bNew)
                {
                    if (bOld == true)
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOn,
                                              sOff);
                    }
                    else
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOff,
                                              sOn);
                    }
                    // Uses WIDTHMAX, not WIDTHMIN, so Width Max and Width Min changes form
                    // separate items.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_WIDTHMAX),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Width Max] - [Value]
                if (ptmpHakeiParam.WidthMax != ptmpHakeiParamInternal.WidthMax)
                {
                    // WidthMax is compared only with its own old value. No check relates it to
                    // WidthMin, so a new maximum below the minimum is logged like any other
                    // change.
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName,
                                          ptmpHakeiParam.WidthMax,
                                          ptmpHakeiParamInternal.WidthMax);
                    // Shares WIDTHMAX with the switch entry above and follows it when both change.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_WIDTHMAX),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Peak Base Height] - [Baseline OFF]
                if (ptmpHakeiParam.BaselineOff != ptmpHakeiParamInternal.BaselineOff)
                {
                    // This flag is shown as On only when the stored value is exactly 1, and every
                    // other value counts as Off. For example, a change from 2 to 1 reads Off ->
                    // On, and a change from 1 to 0 reads On -> Off.
                    if (ptmpHakeiParam.BaselineOff == 1)
                    {
                        // An old value of exactly 1 lands here, so a change from 1 to 2 reads On
                        // -> Off even though 2 is nonzero. This differs from the
                        // NoiseEstimationIntegOff rule, where nonzero means On.
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOn,
                                              sOff);
                    }
                    else
                    {
                        // Every old value other than 1 lands here. A change from 2 to 0 reads Off
                        // -> On although neither value is 1.
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOff,
                                              sOn);
                    }
                    // BaselineOff has no IsOn bit. Its entry and the BaselineAdjustLevel entry
                    // below share the PEAKBASE_HEIGHT item.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKBASE_HEIGHT),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Peak Base Height] - [Separation Width]
                if (ptmpHakeiParam.BaselineAdjustLevel != ptmpHakeiParamInternal.BaselineAdjustLevel)
                {
                    // BaselineAdjustLevel is logged under PEAKBASE_HEIGHT, the same item as
                    // BaselineOff. It does not use SEPARATION_WIDTH, which the SeparationWidth
                    // checks further down use.
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName,
                                          ptmpHakeiParam.BaselineAdjustLevel,
                                          ptmpHakeiParamInternal.BaselineAdjustLevel);
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKBASE_HEIGHT),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Nr Level for Shoulder] - [MethodOn]
                bOld = ptmpHakeiParam.IsOn(512);
                // Bit 512 is the Nr Level for Shoulder switch. It is separate from the plain Nr
                // Level setting at the top, which has no switch bit and its own NRLEVEL item.
                bNew = ptmpHakeiParamInternal.IsOn(512);
                if (bOld != bNew)
                {
                    if (bOld == true)
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOn,
                                              sOff);
                    }
                    else
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOff,
                                              sOn);
                    }
                    // Shares NRLEVEL_SHOULDER with the NrLevelShoulder value entry that follows.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NRLEVEL_SHOULDER),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Nr Level for Shoulder] - [Value]
                if (ptmpHakeiParam.NrLevelShoulder != ptmpHakeiParamInternal.NrLevelShoulder)
                {
                    // NrLevelShoulder is compared independently of NrLevel. Changing both adds an
                    // NRLEVEL entry at the start of the list and this one much later.
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName, 
                                          ptmpHakeiParam.NrLevelShoulder,
                                          ptmpHakeiParamInternal.NrLevelShoulder);
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NRLEVEL_SHOULDER),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Separation Width] - [MethodOn]
                bOld = ptmpHakeiParam.IsOn(1024);
                // Bit 1024 is the Separation Width switch, paired with the SeparationWidth value
                // under SEPARATION_WIDTH.
                bNew = ptmpHakeiParamInternal.IsOn(1024);
                if (bOld != bNew)
                {
                    if (bOld == true)
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOn, 
                                              sOff);
                    }
                    else
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOff, 
                                              sOn);
                    }
                    // Shares SEPARATION_WIDTH with the value entry that follows.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SEPARATION_WIDTH),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Separation Width] - [Value]
                if (ptmpHakeiParam.SeparationWidth != ptmpHakeiParamInternal.SeparationWidth)
                {
                    // The value text for SeparationWidth is built whether or not bit 1024 is set
                    // in either set.
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName, 
                                          ptmpHakeiParam.SeparationWidth,
                                          ptmpHakeiParamInternal.SeparationWidth);
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SEPARATION_WIDTH),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Depth Ratio] - [MethodOn]
                bOld = ptmpHakeiParam.IsOn(4096);
                // Bit 4096 is the Depth Ratio switch, paired with MinDepthRatio under the
                // DEPTH_RATIO item.
                bNew = ptmpHakeiParamInternal.IsOn(4096);
                if (bOld != bNew)
                {
                    if (bOld == true)
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOn, 
                                              sOff);
                    }
                    else
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOff, 
                                              sOn);
                    }
                    // Shares DEPTH_RATIO with the MinDepthRatio entry that follows.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_DEPTH_RATIO),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Depth Ratio] - [Value]
                if (ptmpHakeiParam.MinDepthRatio != ptmpHakeiParamInternal.MinDepthRatio)
                {
                    // MinDepthRatio uses the same exact comparison and general formatting as the
                    // other numeric settings, with no range check on either side.
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName,
                                          ptmpHakeiParam.MinDepthRatio,
                                          ptmpHakeiParamInternal.MinDepthRatio);
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_DEPTH_RATIO),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Shoulder Ratio] - [MethodOn]
                bOld = ptmpHakeiParam.IsOn(2048);
                // Bit 2048 is the Shoulder Ratio switch. It shares SHOULDER_RATIO with
                // MinShoulderRatio, while ShoulderDetectOff below has its own SHOULDER_OFF item.
                bNew = ptmpHakeiParamInternal.IsOn(2048);
                if (bOld != bNew)
                {
                    if (bOld == true)
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOn, 
                                              sOff);
                    }
                    else
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOff, 
                                              sOn);
                    }
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SHOULDER_RATIO),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Shoulder Ratio] - [Value]
                if (ptmpHakeiParam.MinShoulderRatio != ptmpHakeiParamInternal.MinShoulderRatio)
                {
                    // MinShoulderRatio is compared whatever bit 2048 says, and its text shows
                    // numbers only.
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName,
                                          ptmpHakeiParam.MinShoulderRatio,
                                          ptmpHakeiParamInternal.MinShoulderRatio);
                    // When bit 2048, MinShoulderRatio and ShoulderDetectOff all change, three
                    // entries are added in that order, the first two under SHOULDER_RATIO.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SHOULDER_RATIO),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Shoulder Ratio] - [Shoulder OFF]
                if (ptmpHakeiParam.ShoulderDetectOff != ptmpHakeiParamInternal.ShoulderDetectOff)
                {
                    // Same rule as BaselineOff: only a stored value of exactly 1 is shown as On.
                    // Any other stored value, including 0 and 2, is shown as Off, whatever the new
                    // value is.
                    if (ptmpHakeiParam.ShoulderDetectOff == 1)
                    {
                        // An old value of exactly 1 lands here, so a change from 1 to 0 reads On
                        // -> Off.
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOn, 
                                              sOff);
                    }
                    else
                    {
                        // Any old value except 1 lands here. A change from 0 to 2 reads Off -> On,
                        // and so does a change from 2 to 0.
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOff, 
                                              sOn);
                    }
                    // ShoulderDetectOff has no IsOn bit and logs under SHOULDER_OFF alone.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SHOULDER_OFF),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Peak Detection Conditions] - [Min. Area][MethodOn]
                bOld = ptmpHakeiParam.IsOn(2);
                // Bit 2 is the Min. Area switch, paired with the MinArea value under
                // NEWALG_MINAREA. Min. Area, Min. Height and Min. Aspect Ratio are checked in that
                // order, each switch before its value.
                bNew = ptmpHakeiParamInternal.IsOn(2);
                if (bOld != bNew)
                {
                    if (bOld == true)
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOn, 
                                              sOff);
                    }
                    else
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOff,
                                              sOn);
                    }
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_MINAREA),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Peak Detection Conditions] - [Min. Area][Value]
                if (ptmpHakeiParam.MinArea != ptmpHakeiParamInternal.MinArea)
                {
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName, 
                                          ptmpHakeiParam.MinArea,
                                          ptmpHakeiParamInternal.MinArea);
                    // Added whenever MinArea differs, even with bit 2 clear in both sets.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_MINAREA),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Peak Detection Conditions] - [Min. Height][MethodOn]
                bOld = ptmpHakeiParam.IsOn(4);
                // Bit 4 is the Min. Height switch, paired with MinHeight under NEWALG_MINHEIGHT.
                bNew = ptmpHakeiParamInternal.IsOn(4);
                if (bOld != bNew)
                {
                    if (bOld == true)
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOn,
                                              sOff);
                    }
                    else
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName,
                                              sOff,
                                              sOn);
                    }
                    // Shares NEWALG_MINHEIGHT with the MinHeight value entry that follows.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_MINHEIGHT),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Peak Detection Conditions] - [Min. Height][Value]
                if (ptmpHakeiParam.MinHeight != ptmpHakeiParamInternal.MinHeight)
                {
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName,
                                          ptmpHakeiParam.MinHeight,
                                          ptmpHakeiParamInternal.MinHeight);
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NEWALG_MINHEIGHT),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Peak Detection Conditions] - [Min. Aspect Ratio][MethodOn]
                bOld = ptmpHakeiParam.IsOn(256);
                // Bit 256 is the Min. Aspect Ratio switch, paired with MinAspectRatio under
                // MINASPECT.
                bNew = ptmpHakeiParamInternal.IsOn(256);
                if (bOld != bNew)
                {
                    if (bOld == true)
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOn, 
                                              sOff);
                    }
                    else
                    {
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sOff,
                                              sOn);
                    }
                    // This is the last switch check in the method. The only check after it is
                    // PeakPick2AlgVersion, which has no switch bit.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_MINASPECT),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [Peak Detection Conditions] - [Min. Aspect Ratio][Value]
                if (ptmpHakeiParam.MinAspectRatio != ptmpHakeiParamInternal.MinAspectRatio)
                {
                    sWork = String.Format("{0}: {1:G} -> {2:G}",
                                          compName, 
                                          ptmpHakeiParam.MinAspectRatio,
                                          ptmpHakeiParamInternal.MinAspectRatio);
                    // Shares MINASPECT with the switch entry above and follows it when both
                    // change.
                    auditTrailList.Add(new AuditTrailContents(
                                                    AuditTrailContents.Categoy.Method,
                                                    nGroup,
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                    Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_MINASPECT),
                                                    0,
                                                    sWork));
                }

                // [Peak Processing Section] - [PeakPick2 AlgVersion] - [MethodOn]
                if (ptmpHakeiParam.PeakPick2AlgVersion != ptmpHakeiParamInternal.PeakPick2AlgVersion)
                {
                    // Both strings are replaced before use, as with the CalculatedBy texts.
                    String sPeakPick2Alg   = "";
                    String sPeakPick2AlgIn = "";

                    // The raw versions already differ at this point. The text comparison below
                    // decides whether that difference is visible to a reader.
                    sPeakPick2Alg   = GetStringPeakPick2AlgVersion(ptmpHakeiParam.PeakPick2AlgVersion);
                    // Both sides go through the same conversion, so the comparison below compares
                    // text produced by one rule.
                    sPeakPick2AlgIn = GetStringPeakPick2AlgVersion(ptmpHakeiParamInternal.PeakPick2AlgVersion);

                    // An entry is added only when the display texts differ. Raw versions that
                    // GetStringPeakPick2AlgVersion maps to the same text add nothing, even though
                    // the outer test found the raw values different.
                    if (sPeakPick2Alg != sPeakPick2AlgIn)
                    {
                        // Built only when the display texts differ, so this text always has
                        // different words on its two sides, unlike the CalculatedBy and Baseline
                        // Proc mode entries.
                        sWork = String.Format("{0}: {1} -> {2}",
                                              compName, 
                                              sPeakPick2Alg, 
                                              sPeakPick2AlgIn);
                        // This is the only check that can find raw values different and still add
                        // nothing. It is also the last possible entry, so when every check adds
                        // one, this entry is the 39th.
                        auditTrailList.Add(new AuditTrailContents(
                                                        AuditTrailContents.Categoy.Method,
                                                        nGroup,
                                                        Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                                                        Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPICK2ALGVERSION),
                                                        0,
                                                        sWork));
                    }
                }
            }

            // nRet is assigned only at its declaration, so this always returns S_OK once the null
            // check has passed.
            return nRet;
        }
    }
}
