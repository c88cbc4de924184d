/*
 * Produces the audit-trail entries for processing-method settings by loading the stored copy of
 * each setting into a new object of the same kind and checking it against the object this
 * MassDataProcObject holds. The mass type from _fileObj decides, for the quantitation and
 * peak-pick getters, whether the stored side is rebuilt from this object or read from streams.
 * Each getter returns its load result unchanged and stops before comparing when that load fails.
 * Most differences go through AddChangedEntry, whose group and section resource IDs place the
 * change. The waveform getter pairs entries by key and hands each pair to a comparison chosen by
 * the peak detection algorithm.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Properties;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // The audit-trail getters that GetAudittrailData (MassDataProcObject.AuditTrailUpdate.cs) calls, made in the way of
    // the getters beside them (MassDataProcObject.AuditTrailProcessParams.cs): the stored
    // settings are read into a fresh object (a failed read returns its code and adds nothing), the old
    // side is the stored one and the new side the current one; a difference found by the objects' own
    // Compare (true = different) gives one "changed" entry under the section of the setting.
    public partial class MassDataProcObject
    {
        /// <summary>
        /// Every entry it adds uses the same "method changed" resource as both its item ID and its
        /// display text, with 0 as the numeric argument. Only the group and section differ between
        /// callers.
        /// </summary>
        private static void AddChangedEntry(List<AuditTrailContents> auditTrailList, string group, string section)
        {
            auditTrailList.Add(new AuditTrailContents(
                          AuditTrailContents.Categoy.Content
                        , Tool.RCtoID(group)
                        , Tool.RCtoID(section)
                        , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_CHANGE)
                        , 0
                        , Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_CHANGE)
                        ));
        }

        /// <summary>
        /// For GC/MS the stored quantitation settings are rebuilt from this object's peak-pick
        /// parameters and compound table, so the stream is not read. For other mass types they are
        /// loaded from the stream.
        /// </summary>
        private IoModuleResult GetAudittrailContentsQuantParam(IStream stream, List<AuditTrailContents> auditTrailList)
        {
            QuantitationParamObject quantParamObject = new QuantitationParamObject(_fileObj.GetMassType());
            // GC/MS keeps no history stream for it (the caller passes null): its settings are read as stored.
            IoModuleResult resultCode = _fileObj.GetMassType() == MassType.GCMS
                ? quantParamObject.LoadQuantParam_forGCMS(this, _peakPickParamObject, _compoundTableObj)
                : quantParamObject.LoadQuantParam(stream);
            if (Tool.Failed(resultCode))
                return resultCode;

            // Compare runs on the current object with the stored copy as its argument. A true
            // result means they differ and adds one entry to the quantitation section.
            if (_quantParamObject.Compare(quantParamObject))
                AddChangedEntry(auditTrailList, Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP, Resources.IDS_GLB_PROCMETHOD_QUANTSECTION);
            return resultCode;
        }

        private IoModuleResult GetAudittrailContentsMcPeakPickProgram(
            IStream streamInfo, IStream streamData, IStream streamProgram, IStream streamProgramData,
            IStream streamProgram2, IStream streamProgramData2,
            IStream streamProgramAI, IStream streamProgramDataAI,
            IStream streamProgramAIGCMS, IStream streamProgramDataAIGCMS,
            IStream streamAIPeakPickingInfo, List<AuditTrailContents> auditTrailList)
        {
            // The same streams and load as GetAudittrailContentsPeakPickParam; this entry tells of the
            // time programs of the mass chromatograms (MC peak program section).
            PeakPickParamObject ppParamAT = new PeakPickParamObject();
            // For GC/MS the stored peak-pick parameters are rebuilt from this object and its
            // compound table, and none of the eleven streams is read. Other mass types pass every
            // stream and the mass type to the LC/MS load.
            IoModuleResult ret = _fileObj.GetMassType() == MassType.GCMS
                ? ppParamAT.LoadPeakPickParam_forGCMS(this, _compoundTableObj)
                : ppParamAT.LoadPeakPickParam_forLCMS(streamInfo, streamData,
                    streamProgram, streamProgramData, streamProgram2, streamProgramData2,
                    streamProgramAI, streamProgramDataAI, streamProgramAIGCMS, streamProgramDataAIGCMS,
                    streamAIPeakPickingInfo, _fileObj.GetMassType());
            if (Tool.Failed(ret))
                return ret;

            // Only the time programs are compared: both program sets, their data-side variants and
            // the AI program. A change to any other peak-pick setting gives no entry here.
            MassPPParamLocal.CompareTypes programs = MassPPParamLocal.CompareTypes.TimeProg | MassPPParamLocal.CompareTypes.TimeProgForData
                | MassPPParamLocal.CompareTypes.TimeProg2 | MassPPParamLocal.CompareTypes.TimeProgForData2 | MassPPParamLocal.CompareTypes.TimeProgAI;
            if (_peakPickParamObject.Compare(ppParamAT, programs))
                AddChangedEntry(auditTrailList, Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP, Resources.IDS_GLB_MASS_PROCMETHOD_MCPEAKPROGRAMSECTION);
            return ret;
        }

        private IoModuleResult GetAudittrailContentsCalibCurve(IStream streamCurveInfo, IStream streamPeakInfo, IStream streamDataFile,
            List<AuditTrailContents> auditTrailList, bool forData)
        {
            // Activator.CreateInstance with nonPublic true builds an empty instance of the current
            // object's runtime type, so a derived calibration class loads with its own code even
            // through a non-public parameterless constructor.
            CalibrationObject calibrationObj = (CalibrationObject)Activator.CreateInstance(_calibrationObj.GetType(), true);
            IoModuleResult resultCode = calibrationObj.LoadCalibInfo(streamCurveInfo, streamPeakInfo, streamDataFile);
            if (Tool.Failed(resultCode))
                return resultCode;

            if (_calibrationObj.Compare(calibrationObj))
                AddChangedEntry(auditTrailList, Resources.IDS_GLB_PROCMETHOD_CALCURVEGROUP, Resources.IDS_GLB_PROCMETHOD_CHANGECALCURVE);
            return resultCode;
        }

        private IoModuleResult GetAudittrailContentsRetentionIndexParam(IStream stream, List<AuditTrailContents> auditTrailList)
        {
            RetentionIndexParamObject riObj = (RetentionIndexParamObject)Activator.CreateInstance(_retentionIndexParamObject.GetType(), true);
            IoModuleResult resultCode = riObj.LoadRetentionIndexParam(stream);
            if (Tool.Failed(resultCode))
                return resultCode;

            // The old side is the stored copy and the new side the current object. If either
            // getter leaves its output null, nothing is compared and the load result is returned.
            RetentionIndexParam oldData, newData;
            riObj.GetRetentionIndexParam(out oldData);
            _retentionIndexParamObject.GetRetentionIndexParam(out newData);
            if (oldData == null || newData == null)
                return resultCode;
            // A changed alkane data file path is reported with both paths as "old -> new" text and
            // 0 for the message ID. The maximum index and the list count are checked only when the
            // paths match, so a path change hides them. A null list counts as 0, so null and empty
            // lists compare equal.
            if (oldData.AlkaneDataFilePath != newData.AlkaneDataFilePath)
            {
                auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Content
                    , Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_RETINDEXPRRAMSECTION), 0, 0
                    , string.Format("{0} -> {1}", oldData.AlkaneDataFilePath, newData.AlkaneDataFilePath)));
            }
            else if (oldData.RetentionIndexMax != newData.RetentionIndexMax
                || (oldData.RetentionIndexList?.Count ?? 0) != (newData.RetentionIndexList?.Count ?? 0))
            {
                AddChangedEntry(auditTrailList, Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP, Resources.IDS_GLB_PROCMETHOD_RETINDEXPRRAMSECTION);
            }
            return resultCode;
        }

        private IoModuleResult GetAudittrailContentsCustomParam(IStream stream, List<AuditTrailContents> auditTrailList)
        {
            // Unlike the other getters, this one builds the custom parameters with the plain
            // constructor instead of the current object's runtime type.
            CustomParamObject customParamObj = new CustomParamObject();
            IoModuleResult resultCode = customParamObj.LoadCustomParam(stream);
            if (Tool.Failed(resultCode))
                return resultCode;

            if (_customParamObj.Compare(customParamObj))
                AddChangedEntry(auditTrailList, Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP, Resources.IDS_GLB_PROCMETHOD_CUSTOMPARAM);
            return resultCode;
        }

        private IoModuleResult GetAudittrailContentsGroupTable(IStream stream, List<AuditTrailContents> auditTrailList)
        {
            GroupTableObject groupTableObj = (GroupTableObject)Activator.CreateInstance(_groupTableObj.GetType(), true);
            IoModuleResult resultCode = groupTableObj.LoadGroupTables(stream);
            if (Tool.Failed(resultCode))
                return resultCode;

            if (_groupTableObj.Compare(groupTableObj))
                AddChangedEntry(auditTrailList, Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP, Resources.IDS_GLB_PROCMETHOD_GROUPTBLSECTION);
            return resultCode;
        }

        /// <summary>
        /// Compares the waveform parameters entry by entry (the stored ones are the old side): entries that
        /// stand in both (same mass range, segment, event, channel, compound and reference ion) go to the
        /// comparison of their algorithm (_PacAlg, _iPeakAlg, _PeakIntegV2 for the AI ones).
        /// </summary>
        internal IoModuleResult GetAuditTrailContentsPeakPickParam_HakeiParam(List<AuditTrailContents> auditTrailList,
            PeakPickParamObject ppParamOld, int paramCountOld, int historyOld,
            PeakPickParamObject ppParamNew, int paramCountNew, int historyNew)
        {
            // The result starts as S_OK, so an empty new list returns success. The loop ends after
            // the first failing algorithm comparison and returns that code.
            IoModuleResult ret = IoModuleResult.S_OK;
            for (int i = 0; i < paramCountNew && Tool.Succeeded(ret); i++)
            {
                MassPPParamLocal newLocal = ppParamNew.GetPPParamLocal(i);
                // New entries without waveform parameters are skipped. So are entries with no
                // matching old entry or whose match has none. Because only new entries are
                // visited, old entries missing from the new list are never reported here.
                if (newLocal?.Hakei == null)
                    continue;
                int index;
                // The old entry is matched on all seven key fields at once: mass range, segment,
                // event, channel, compound ID and reference ion number.
                MassPPParamLocal oldLocal = ppParamOld.GetPPParamLocal(newLocal.StartMass, newLocal.EndMass, newLocal.Segment,
                    newLocal.Event, newLocal.Channel, newLocal.CompoundId, newLocal.RefIonNo, out index);
                if (oldLocal?.Hakei == null)
                    continue;

                // The name stays empty when the compound ID is 0 or below, when there is no
                // compound table, or when the lookup fails or returns null.
                string compName = "";
                MassCompoundTable compTbl;
                if (newLocal.CompoundId > 0 && _compoundTableObj != null && _compoundTableObj.GetCompTblLocal(newLocal.CompoundId, out compTbl) && compTbl != null)
                    compName = compTbl.Name;

                // The new entry's algorithm picks the comparison. Pac and iPreCFinder each have
                // their own, and every other algorithm value goes to the PeakIntegV2 comparison.
                switch (newLocal.Hakei.PeakPickAlgorithm)
                {
                    case PeakPickAlgorithms.Pac:
                        ret = GetAuditTrailContentsPeakPickParam_PacAlg(auditTrailList, compName, (uint)newLocal.Segment, oldLocal.Hakei, newLocal.Hakei);
                        break;
                    case PeakPickAlgorithms.iPreCFinder:
                        ret = GetAuditTrailContentsPeakPickParam_iPeakAlg(auditTrailList, compName, (uint)newLocal.Segment, oldLocal.Hakei, newLocal.Hakei);
                        break;
                    default:
                        ret = GetAuditTrailContentsPeakPickParam_PeakIntegV2(auditTrailList, compName, (uint)newLocal.Segment, oldLocal.Hakei, newLocal.Hakei);
                        break;
                }
            }
            return ret;
        }
    }
}
