/*
 * Compares a compound table loaded from the supplied streams (or, for GCMS, rebuilt from
 * calibration data) with the compound, ident and peak-pick tables this object already holds. It
 * appends one AuditTrailContents entry to the caller's list for each field that differs. It first
 * loads the quantitation parameters, the current compound table and, when a stream is given, the
 * current ident table, and only then builds the local copies. It walks the compound rows in pairs
 * by position, checking compound fields, concentrations up to LevelMax, the reference-ion list
 * and, for GCMS, the peak-integration values. Every message prints the locally loaded value first
 * and the value held by this object second, whatever the variable names suggest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Properties;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	/// <summary>
	/// MassDataProcObject Class.
	/// </summary>
	public partial class MassDataProcObject : LssStgObject
	{
		/// <summary>
		/// Gets Audittrail Contents CompoundTable.
		/// </summary>
		/// <param name="streamCompTbl">CompoundTable IStream.</param>
		/// <param name="streamCompTblVariable">CompoundTableVariable IStream.</param>
		/// <param name="streamIdentTbl">IdentTable IStream.</param>
		/// <param name="streamPeakPickProgram">Peak pick program IStream.</param>
		/// <param name="auditTrailList">Audittrail List.</param>
		/// <param name="useHR">use HR masslist.</param>
		/// <returns>IoModuleResult.S_OK or Error</returns>
		private IoModuleResult GetAudittrailContentsCompoundTable(IStream streamCompTbl, IStream streamCompTblVariable, IStream streamIdentTbl, IStream streamPeakPickProgram, List<AuditTrailContents> auditTrailList, bool useHR = false)
		{
			// The initial S_OK is replaced straight away by the result of LoadQuantParam, so the
			// status tracked from here on always comes from a real load call.
			IoModuleResult moduleResult = IoModuleResult.S_OK;

			// Quantitation parameter
			moduleResult = LoadQuantParam(true);

			// Only LevelMax is read from this reference, as the upper bound of the concentration
			// loop for every compound row.
			QuantitationParam quantParamOriginality = null;

			// The quantitation parameters and the current compound table must be loaded before the
			// local copies are built. The comparison below reads this._compoundTableObj and
			// LevelMax from them.
			if (Tool.Succeeded(moduleResult))
			{
				// GetQuantParamRef hands back the loaded parameter object through the out
				// argument. The compound table load that follows runs only when this call
				// succeeded, so a failure here also skips it.
				moduleResult = this._quantParamObject.GetQuantParamRef(out quantParamOriginality);
				if (Tool.Succeeded(moduleResult))
				{
					// Load compound table [binary]
					moduleResult = this.LoadComptblParam(true, true, 0);
				}
			}

			// The ident table is loaded only when a stream was supplied. The reference-ion
			// comparison further down reads this._identTableObj for every compound.
			if (Tool.Succeeded(moduleResult) && streamIdentTbl != null)
			{
				// Load ident table [binary]
				moduleResult = this.LoadIdentTbl(true);
			}

			// Any load failure stops the method before anything is added to auditTrailList.
			if (Tool.Failed(moduleResult))
			{
				// The failed status is handed back unchanged, so the caller sees which load step
				// failed and receives an untouched list.
				return moduleResult;
			}

			// changes is reused as the message text for every entry added below. It is fully
			// rebuilt before each Add in the compound-level checks, so no text carries over from
			// one field to the next there.
			string changes = "";
			// strBeforeOn and strAfterOff are shared scratch strings reused by many field checks.
			// In the compound-level checks strBeforeOn usually holds the local table's text, and
			// in the reference-ion checks it holds the local ion's text.
			string strBeforeOn = "";
			string strAfterOff = "";
			// The on and off texts are resolved once here and reused by both PpmType checks. The
			// display-on-acquisition and specific-compound checks resolve the same resources again
			// inline.
			string strOn = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_ON);
			string strOff = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_OFF);

			// The code page comes from the file properties, so compound names and text load with
			// the same encoding as the stored file.
			uint codePage = Tool.CodePageFromFilePropertyObject((Calvetix.LabSolutions.IO.FileProperty.FilePropertyObject)this._fileObj.GetLssStgObject(typeof(Calvetix.LabSolutions.IO.FileProperty.FilePropertyObject).FullName));
			// Get CompoundTable
			CompoundTableObject compTblObjectLocal = new CompoundTableObject(this._fileObj.GetMassType(), codePage);
			// Unlike the compound table, the ident table is created with the mass type alone and
			// receives no code page.
			IdentTableObject identTblObjectLocal = new IdentTableObject(this._fileObj.GetMassType());
			
			// GCMS builds its local tables from this object and the calibration data instead of
			// from the passed streams. Only the other mass types read streamCompTbl and
			// streamIdentTbl.
			if (this._fileObj.GetMassType() == MassType.GCMS)
			{
				// For GCMS
				moduleResult = LoadCalibInfo(false);
				// LoadCalibInfo must come first because LoadCompoundTbl_forGCMS reads
				// this.ParamProc._calibrationObj. Each following GCMS step runs only when the one
				// before it succeeded.
				if (Tool.Succeeded(moduleResult))
				{
					// The GCMS local compound table is built from this object and its calibration
					// data rather than from streamCompTbl, which this branch never reads.
					moduleResult = compTblObjectLocal.LoadCompoundTbl_forGCMS(this, this.ParamProc._calibrationObj);
				}

				if (Tool.Succeeded(moduleResult))
				{
					// The GCMS ident table is derived from the local compound table just built, so
					// this call must stay after the compound table load.
					moduleResult = identTblObjectLocal.LoadIdentTbl_forGCMS(this, compTblObjectLocal);
				}
			}
			else
			{
				// For other mass types
				// Compound
				moduleResult = compTblObjectLocal.LoadCompoundTbl(streamCompTbl);
                // 2dps Convert
                ConvertTo2dps(compTblObjectLocal);

                // ConvertTo2dps has already run on the compound table whatever the load returned.
                // The variable part is read only when the fixed part loaded without error.
                if (Tool.Succeeded(moduleResult))
				{
					// streamCompTblVariable is read into the same local object, adding to the rows
					// loaded from streamCompTbl.
					moduleResult = compTblObjectLocal.LoadCompoundTblVariable(streamCompTblVariable);
				}

				if (Tool.Failed(moduleResult))
				{
					// Returning here means a failed compound load never reaches the ident load or
					// the comparison. Nothing has been added to auditTrailList yet, so the
					// caller's list is unchanged.
					return moduleResult;
				}
				// Ident
				moduleResult = identTblObjectLocal.LoadIdentTbl(streamIdentTbl);
                // 2dps Convert
                ConvertTo2dps(identTblObjectLocal);
            }
			
			// CompoundTable
			int countAfter = compTblObjectLocal.GetCompTblCount();

			// This count comes from the table that LoadComptblParam loaded at the start of the
			// method, which is the state held by this object.
			int countBefore = this._compoundTableObj.GetCompTblCount();

			// When the compound counts differ, only the count change is logged and no per-compound
			// comparison is made. Rows cannot be paired one to one in that case.
			if (countAfter != countBefore)
			{
				// The local count is printed first. For example, 12 rows loaded from the streams
				// against 10 held by this object gives "12 -> 10".
				changes = string.Format("{0} -> {1}", countAfter, countBefore);

				// Every entry in this method uses the PROCESS_METHOD category, the quantitation
				// group and the compound table section, and passes 0 as the fifth argument. Only
				// the item label and the text change from check to check.
				auditTrailList.Add(new AuditTrailContents(
					AuditTrailContents.Categoy.PROCESS_METHOD,
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
					Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
					Tool.RCtoID(Resources.IDS_GLB_PROCRESULT_MAXID),
					(uint)0,
					changes));
			}
			else
			{
				// The two tables are paired by position. Inserting or removing a compound in the
				// middle will show up as changes on every row that follows it.
				for (short idx = 0; idx < countAfter; idx++)
				{
					// This starts as null so the variable is definitely assigned. It is filled
					// only when the lookup of the same row number in this object's table
					// succeeded.
					MassCompoundTable MassCompTblAfter = null;
					// This is filled from this object's own compound table. Despite its name, its
					// values appear second in every message.
					MassCompoundTable MassCompTblBefore;

					// Compound rows are numbered from 1, so idx + 1 is both the lookup key and the
					// "IDn" shown in every message.
					moduleResult = this._compoundTableObj.GetCompTblOne(out MassCompTblBefore, (short)(idx + 1));

					// The local row is fetched with the same 1-based number, which is what pairs
					// the two tables by position.
					if (Tool.Succeeded(moduleResult))
					{
						moduleResult = compTblObjectLocal.GetCompTblOne(out MassCompTblAfter, (short)(idx + 1));
					}

					// Names are compared with the string equality operator, which is
					// case-sensitive and ordinal. A change of letter case alone is therefore
					// logged.
					if (MassCompTblAfter.Name != MassCompTblBefore.Name)
					{
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, MassCompTblAfter.Name, MassCompTblBefore.Name);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCRESULT_NAME),
							(uint)0,
							changes));
					}

					// Types are compared as raw codes. GetCompoundTypeString turns each code into
					// the display text used in the message.
					if (MassCompTblAfter.Type != MassCompTblBefore.Type)
					{
						// strBeforeOn receives the local row's text and strAfterOff this object's
						// text, matching the print order "local -> current".
						strBeforeOn = GetCompoundTypeString(MassCompTblAfter.Type);
						strAfterOff = GetCompoundTypeString(MassCompTblBefore.Type);

						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCRESULT_PKTYPE),
							(uint)0,
							changes));
					}

					// Band codes are compared raw and rendered with GetBandString for display.
					if (MassCompTblAfter.Band != MassCompTblBefore.Band)
					{
						strBeforeOn = GetBandString(MassCompTblAfter.Band);
						strAfterOff = GetBandString(MassCompTblBefore.Band);

						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_BAND),
							(uint)0,
							changes));
					}

					// Only one of the three mass blocks below can fire for a row: start only
					// changed, end only changed, or both changed. That keeps a single mass entry
					// per compound.
					if (MassCompTblAfter.StartMass != MassCompTblBefore.StartMass && MassCompTblAfter.EndMass == MassCompTblBefore.EndMass)
					{
						// An EndMass of 0 means a single mass, so only the start masses are
						// printed. A negative EndMass is printed by its absolute value after ">",
						// and a positive one as a "start-end" range. For example, a start of 100
						// with an EndMass of -50 prints as "100>50".
						if (MassCompTblBefore.EndMass == 0)
						{
							// The third argument to Tool_MakeMassNumberToString is useHR, so the
							// same flag controls how every mass in this method is formatted.
							strBeforeOn = Tool_MakeMassNumberToString(MassCompTblAfter.StartMass, true, useHR);
							strAfterOff = Tool_MakeMassNumberToString(MassCompTblBefore.StartMass, true, useHR);
							changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);
						}
						else if (MassCompTblBefore.EndMass < 0)
						{
							strBeforeOn = Tool_MakeMassNumberToString(MassCompTblAfter.StartMass, true, useHR);
							strAfterOff = Tool_MakeMassNumberToString(MassCompTblBefore.StartMass, true, useHR);
							// The ">" form prints both end values without their sign, so an
							// EndMass of -50 on each side shows as 50.
							string strBeforeOff = Tool_MakeMassNumberToString(Math.Abs(MassCompTblAfter.EndMass), true, useHR);
							string strAfterEnd = Tool_MakeMassNumberToString(Math.Abs(MassCompTblBefore.EndMass), true, useHR);
							// In the format, {1} and {3} are the local start and end and {2} and
							// {4} are this object's. For example, local start 100, current start
							// 101 and end -50 on both give "ID1: 100>50 -> 101>50".
							changes = string.Format("ID{0}: {1}>{3} -> {2}>{4}", idx + 1, strBeforeOn, strAfterOff, strBeforeOff, strAfterEnd);
						}
						else if (MassCompTblBefore.EndMass > 0)
						{
							strBeforeOn = Tool_MakeMassNumberToString(MassCompTblAfter.StartMass, true, useHR);
							strAfterOff = Tool_MakeMassNumberToString(MassCompTblBefore.StartMass, true, useHR);
							// In this branch both ends are the same positive value, so they are
							// printed as they are without Math.Abs.
							string strBeforeOff = Tool_MakeMassNumberToString(MassCompTblAfter.EndMass, true, useHR);
							string strAfterEnd = Tool_MakeMassNumberToString(MassCompTblBefore.EndMass, true, useHR);
							// With local start 100, current start 101 and end 150 on both, the
							// text is "ID1: 100-150 -> 101-150".
							changes = string.Format("ID{0}: {1}-{3} -> {2}-{4}", idx + 1, strBeforeOn, strAfterOff, strBeforeOff, strAfterEnd);
						}

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_MASS),
							(uint)0,
							changes));
					}

					// Here only EndMass differs, so the two ends can have different signs. Only
					// the sign of this object's EndMass picks the format.
					if (MassCompTblAfter.EndMass != MassCompTblBefore.EndMass && MassCompTblAfter.StartMass == MassCompTblBefore.StartMass)
					{
						// The branch on the sign of EndMass follows the same rule as above:
						// negative uses ">" with the absolute value, positive uses "-", and zero
						// prints only the end value. In every branch the format is chosen by the
						// sign of the second table's EndMass.
						if (MassCompTblBefore.EndMass < 0)
						{
							strBeforeOn = Tool_MakeMassNumberToString(MassCompTblAfter.StartMass, true, useHR);
							strAfterOff = Tool_MakeMassNumberToString(MassCompTblBefore.StartMass, true, useHR);
							string strBeforeOff = Tool_MakeMassNumberToString(Math.Abs(MassCompTblAfter.EndMass), true, useHR);
							string strAfterEnd = Tool_MakeMassNumberToString(Math.Abs(MassCompTblBefore.EndMass), true, useHR);
							// For example, start 100 on both with local EndMass -50 and current
							// EndMass -60 gives "ID1: 100>50 -> 100>60".
							changes = string.Format("ID{0}: {1}>{3} -> {2}>{4}", idx + 1, strBeforeOn, strAfterOff, strBeforeOff, strAfterEnd);
						}
						else if (MassCompTblBefore.EndMass > 0)
						{
							strBeforeOn = Tool_MakeMassNumberToString(MassCompTblAfter.StartMass, true, useHR);
							strAfterOff = Tool_MakeMassNumberToString(MassCompTblBefore.StartMass, true, useHR);
							// In this positive branch Math.Abs is applied to both ends, unlike the
							// start-only block above, so a negative local end prints without its
							// sign.
							string strBeforeOff = Tool_MakeMassNumberToString(Math.Abs(MassCompTblAfter.EndMass), true, useHR);
							string strAfterEnd = Tool_MakeMassNumberToString(Math.Abs(MassCompTblBefore.EndMass), true, useHR);
							changes = string.Format("ID{0}: {1}-{3} -> {2}-{4}", idx + 1, strBeforeOn, strAfterOff, strBeforeOff, strAfterEnd);
						}
						else
						{
							// When this object's EndMass is 0, only the two end values are shown
							// and the unchanged start mass is left out.
							strBeforeOn = Tool_MakeMassNumberToString(Math.Abs(MassCompTblAfter.EndMass), true, useHR);
							strAfterOff = Tool_MakeMassNumberToString(Math.Abs(MassCompTblBefore.EndMass), true, useHR);
							changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);
						}

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_MASS),
							(uint)0,
							changes));
					}

					// This block covers a row whose start and end masses both changed. Together
					// with the two blocks above it yields at most one mass entry per compound row.
					if (MassCompTblAfter.EndMass != MassCompTblBefore.EndMass && MassCompTblAfter.StartMass != MassCompTblBefore.StartMass)
					{
						// If EndMass is 0, it is a single mass and only the start masses are
						// printed.
						if (MassCompTblBefore.EndMass < 0)
						{
							strBeforeOn = Tool_MakeMassNumberToString(MassCompTblAfter.StartMass, true, useHR);
							strAfterOff = Tool_MakeMassNumberToString(MassCompTblBefore.StartMass, true, useHR);
							string strBeforeOff = Tool_MakeMassNumberToString(Math.Abs(MassCompTblAfter.EndMass), true, useHR);
							string strAfterEnd = Tool_MakeMassNumberToString(Math.Abs(MassCompTblBefore.EndMass), true, useHR);
							changes = string.Format("ID{0}: {1}>{3} -> {2}>{4}", idx + 1, strBeforeOn, strAfterOff, strBeforeOff, strAfterEnd);
						}
						else if (MassCompTblBefore.EndMass > 0)
						{
							strBeforeOn = Tool_MakeMassNumberToString(MassCompTblAfter.StartMass, true, useHR);
							strAfterOff = Tool_MakeMassNumberToString(MassCompTblBefore.StartMass, true, useHR);
							string strBeforeOff = Tool_MakeMassNumberToString(Math.Abs(MassCompTblAfter.EndMass), true, useHR);
							string strAfterEnd = Tool_MakeMassNumberToString(Math.Abs(MassCompTblBefore.EndMass), true, useHR);
							changes = string.Format("ID{0}: {1}-{3} -> {2}-{4}", idx + 1, strBeforeOn, strAfterOff, strBeforeOff, strAfterEnd);
						}
						else
						{
							// When this object's EndMass is 0, only the start masses appear,
							// although both ends differ.
							strBeforeOn = Tool_MakeMassNumberToString(MassCompTblAfter.StartMass, true, useHR);
							strAfterOff = Tool_MakeMassNumberToString(MassCompTblBefore.StartMass, true, useHR);
							changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);
						}

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_MASS),
							(uint)0,
							changes));
					}

					// A PpmType of 0 is shown as off and any other value as on. For example, local
					// 2 and current 0 give "on -> off" in the resource texts.
					if (MassCompTblAfter.PpmType != MassCompTblBefore.PpmType)
					{
						// Both PpmType values must be mapped through the same rule, because the
						// comparison above is on raw numbers. Two non-zero codes that differ are
						// logged, yet both show as on.
						strBeforeOn = MassCompTblAfter.PpmType == 0 ? strOff : strOn;
						strAfterOff = MassCompTblBefore.PpmType == 0 ? strOff : strOn;

						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_PPMTYPE),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.Ppm != MassCompTblBefore.Ppm)
					{
						// Ppm is stored in tenths. For example, 25 is shown as 2.5 with one
						// decimal place.
						changes = string.Format("ID{0}: {1:F1} -> {2:F1}", idx + 1, (double)MassCompTblAfter.Ppm / 10, (double)MassCompTblBefore.Ppm / 10);

						// The ppm entry is labelled separately from the ppm-type entry, so
						// changing both produces two entries for the same row.
						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_PPM),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.Rt != MassCompTblBefore.Rt)
					{
						// Rt is stored in milliseconds and shown in minutes to three decimals. For
						// example, 90000 becomes 1.500.
						changes = string.Format("ID{0}: {1:F3} -> {2:F3}", idx + 1, (double)MassCompTblAfter.Rt / 60000F, (double)MassCompTblBefore.Rt / 60000);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCRESULT_RTIME),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.StartPTime != MassCompTblBefore.StartPTime)
					{
						// Both sides go through GetRTimeWithDefaultString, so the message shows
						// that method's text and not the stored number.
						strBeforeOn = GetRTimeWithDefaultString(MassCompTblAfter.StartPTime);
						strAfterOff = GetRTimeWithDefaultString(MassCompTblBefore.StartPTime);

						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_STARTTIME),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.EndPTime != MassCompTblBefore.EndPTime)
					{
						// The end time uses the same formatter and message shape as the start
						// time, under its own end-time label.
						strBeforeOn = GetRTimeWithDefaultString(MassCompTblAfter.EndPTime);
						strAfterOff = GetRTimeWithDefaultString(MassCompTblBefore.EndPTime);

						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_ENDTIME),
							(uint)0,
							changes));
					}

					// GrNoIs is printed as its raw value with no mapping, under the IS-number
					// label.
					if (MassCompTblAfter.GrNoIs != MassCompTblBefore.GrNoIs)
					{
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, MassCompTblAfter.GrNoIs, MassCompTblBefore.GrNoIs);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_ISNO),
							(uint)0,
							changes));
					}

					// GroupNo is compared and printed raw, local value first.
					if (MassCompTblAfter.GroupNo != MassCompTblBefore.GroupNo)
					{
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, MassCompTblAfter.GroupNo, MassCompTblBefore.GroupNo);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCRESULT_GROUPNO),
							(uint)0,
							changes));
					}

					// The compound-level EventNo is printed raw. The reference-ion EventNo further
					// down uses its own checks and labels.
					if (MassCompTblAfter.EventNo != MassCompTblBefore.EventNo)
					{
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, MassCompTblAfter.EventNo, MassCompTblBefore.EventNo);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCRESULT_EVENTNUMBER),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.Unit != MassCompTblBefore.Unit)
					{
						// GetUnitWithDefaultString turns each unit value into text. Only the raw
						// values decide whether an entry is written.
						strBeforeOn = GetUnitWithDefaultString(MassCompTblAfter.Unit);
						strAfterOff = GetUnitWithDefaultString(MassCompTblBefore.Unit);

						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_UNIT),
							(uint)0,
							changes));
					}

					// Concentrations are compared only up to LevelMax from the quantitation
					// parameters loaded at the start. quantParamOriginality is set only when
					// GetQuantParamRef succeeded, and the early return above guarantees that
					// before this point.
					for (short LevelIdx = 0; LevelIdx < quantParamOriginality.LevelMax; LevelIdx++)
					{
						// Both Conc arrays are indexed from 0 to LevelMax - 1. With LevelMax 3,
						// levels 1 to 3 are compared and reported as "Level1" to "Level3".
						if (MassCompTblAfter.Conc[LevelIdx] != MassCompTblBefore.Conc[LevelIdx])
						{
							// The G format prints the shortest general representation. For
							// example, a change from 10 to 12.5 on level 2 of compound 4 reads
							// "ID4, Level2: 10 -> 12.5".
							changes = string.Format("ID{0}, Level{1}: {2:G} -> {3:G}", idx + 1, LevelIdx + 1, MassCompTblAfter.Conc[LevelIdx], MassCompTblBefore.Conc[LevelIdx]);

							auditTrailList.Add(new AuditTrailContents(
								AuditTrailContents.Categoy.PROCESS_METHOD,
								Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
								Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
								Tool.RCtoID(Resources.IDS_GLB_PROCRESULT_CONC),
								(uint)0,
								changes));
						}
					}

					if (MassCompTblAfter.DisplayOnAcquisition != MassCompTblBefore.DisplayOnAcquisition)
					{
						// Here 1 means on and every other value means off, the reverse of the
						// PpmType rule where only 0 means off. A value of 2 would therefore show
						// as off.
						strBeforeOn = Tool.RCtoSTR(MassCompTblAfter.DisplayOnAcquisition == 1 ? Resources.IDS_GLB_PROCMETHOD_ON : Resources.IDS_GLB_PROCMETHOD_OFF);
						strAfterOff = Tool.RCtoSTR(MassCompTblBefore.DisplayOnAcquisition == 1 ? Resources.IDS_GLB_PROCMETHOD_ON : Resources.IDS_GLB_PROCMETHOD_OFF);
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_DISPLAYACQ),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.SpecificCompound != MassCompTblBefore.SpecificCompound)
					{
						// SpecificCompound follows the same rule as DisplayOnAcquisition, where
						// only 1 prints as on.
						strBeforeOn = Tool.RCtoSTR(MassCompTblAfter.SpecificCompound == 1 ? Resources.IDS_GLB_PROCMETHOD_ON : Resources.IDS_GLB_PROCMETHOD_OFF);
						strAfterOff = Tool.RCtoSTR(MassCompTblBefore.SpecificCompound == 1 ? Resources.IDS_GLB_PROCMETHOD_ON : Resources.IDS_GLB_PROCMETHOD_OFF);
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SPECIFICCOMP),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.CompoundComment != MassCompTblBefore.CompoundComment)
					{
						// Comment text is printed as stored. The message gives no quoting, so an
						// empty comment shows as nothing between "ID n: " and "->".
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, MassCompTblAfter.CompoundComment, MassCompTblBefore.CompoundComment);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_COMMENT),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.Threshold != MassCompTblBefore.Threshold)
					{
						// Threshold is logged here in G format under the peak-detection threshold
						// label. The same field is checked again further down in F3 format under a
						// different label, so one change adds two entries.
						changes = string.Format("ID{0}: {1:G} -> {2:G}", idx + 1, MassCompTblAfter.Threshold, MassCompTblBefore.Threshold);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_PROF_PEAKDTTHRES),
							(uint)0,
							changes));
					}

					// Ending process
					if (Tool.Failed(moduleResult))
					{
						// At this point moduleResult still holds the status of the two row
						// lookups. A failed lookup therefore ends the compound loop only after
						// this row's field entries above have been added.
						break;
					}

					if (MassCompTblAfter.CalcBy != MassCompTblBefore.CalcBy)
					{
						// CalcBy codes are shown through GetCalcByString, local text first.
						strBeforeOn = GetCalcByString(MassCompTblAfter.CalcBy);
						strAfterOff = GetCalcByString(MassCompTblBefore.CalcBy);
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_CALCBY),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.Function != MassCompTblBefore.Function)
					{
						// The calibration curve function is rendered by GetCulcurveFunctionString
						// and logged under the calibration-curve label.
						strBeforeOn = GetCulcurveFunctionString(MassCompTblAfter.Function);
						strAfterOff = GetCulcurveFunctionString(MassCompTblBefore.Function);
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_CALCURVE),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.ZeroThrough != MassCompTblBefore.ZeroThrough)
					{
						// ZeroThrough is logged under the origin-mode label, with both sides
						// converted by GetZeroThroughString.
						strBeforeOn = GetZeroThroughString(MassCompTblAfter.ZeroThrough);
						strAfterOff = GetZeroThroughString(MassCompTblBefore.ZeroThrough);
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_ORIGINMODE),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.WeightedRegression != MassCompTblBefore.WeightedRegression)
					{
						// Weighted regression codes go through GetWeightRegString before they are
						// printed.
						strBeforeOn = GetWeightRegString(MassCompTblAfter.WeightedRegression);
						strAfterOff = GetWeightRegString(MassCompTblBefore.WeightedRegression);
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_WEIGHTREGRESSION),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.WbFlag != MassCompTblBefore.WbFlag)
					{
						// WbFlag is shown with GetWindowBandByString and filed under the
						// identification-method label.
						strBeforeOn = GetWindowBandByString(MassCompTblAfter.WbFlag);
						strAfterOff = GetWindowBandByString(MassCompTblBefore.WbFlag);

						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_IDENTMETHOD),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.Additive != MassCompTblBefore.Additive)
					{
						// Additive is printed in G format, local value first.
						changes = string.Format("ID{0}: {1:G} -> {2:G}", idx + 1, MassCompTblAfter.Additive, MassCompTblBefore.Additive);
						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_ADDITIVE),
							(uint)0,
							changes));
					}

					// This list is filled from this object's ident table, so it holds the current
					// ions even though its name says After.
					List<MassIdentTable> identsAfter;
					// This list is filled from the local ident table, so it holds the ions loaded
					// from the streams even though its name says Before.
					List<MassIdentTable> identsBefore;

					// The result of the first lookup is overwritten by the second, so only the
					// status of the second one reaches the break check further down.
					moduleResult = this._identTableObj.GetIdentTblRef(out identsAfter, (short)(idx + 1));
					moduleResult = identTblObjectLocal.GetIdentTblRef(out identsBefore, (short)(idx + 1));

					// Each count is taken from the list whose name is the opposite of the
					// variable's. Keep this pairing in mind when reading the count and mode
					// messages below, which print the two sides in a matching crossed order.
					int refionCountAfter = identsBefore.Count;
					// refionCountBefore counts this object's ions and refionCountAfter counts the
					// local ions.
					int refionCountBefore = identsAfter.Count;

					// strMethodBefore holds this object's mode text and strMethoAfter the local
					// mode text.
					string strMethodBefore = "";
					string strMethoAfter = "";

					// With an empty ion list there is no row 0 to read a mode from, so mode 0
					// stands in. Because of this, an empty list and a list whose first ion has
					// ArMode 0 produce the same mode text.
					if (refionCountBefore > 0)
					{
						// The mode of the whole ion list is taken from its first row only. ArMode
						// values on the other rows play no part in this comparison.
						strMethodBefore = GetRefionMode(identsAfter[0].ArMode);
					}
					else
					{
						strMethodBefore = GetRefionMode(0);
					}

					if (refionCountAfter > 0)
					{
						strMethoAfter = GetRefionMode(identsBefore[0].ArMode);
					}
					else
					{
						strMethoAfter = GetRefionMode(0);
					}

					// The mode is compared as display text, not as the raw ArMode value. Two
					// different codes that format to the same text are therefore not logged.
					if (strMethodBefore != strMethoAfter)
					{
						// strMethoAfter is the local mode and is printed first, which keeps the
						// "local -> current" order used for the compound fields.
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strMethoAfter, strMethodBefore);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_REFIONMODE),
							(uint)0,
							changes));
					}

					// When the two lists differ in length, only the count change is logged. The
					// per-ion comparison below runs only when the counts match, so indexing both
					// lists by refionIdx stays in range.
					if (refionCountBefore != refionCountAfter)
					{
						// The local count is printed first. For example, 3 local ions against 2
						// held by this object gives "ID1: 3 -> 2".
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, refionCountAfter, refionCountBefore);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_NOOFREFIONS),
							(uint)0,
							changes));
					}
					else
					{
						// The bound could be either count, because both are equal in this branch.
						for (short refionIdx = 0; refionIdx < refionCountBefore; refionIdx++)
						{
							// Only the first five reference ions are compared. Any rows past index
							// 4 are skipped even when both lists are longer, so changes to them
							// never reach the audit trail.
							if (refionIdx < 5)
							{
								// Inside the ion loop, identsBefore is the local ion and
								// identsAfter the current one. Every message below therefore still
								// prints local first.
								if (identsBefore[refionIdx].StartMass != identsAfter[refionIdx].StartMass && identsBefore[refionIdx].EndMass == identsAfter[refionIdx].EndMass)
								{
									// The reference-ion masses follow the same sign rule as the
									// compound masses. A zero EndMass is a single mass, negative
									// is shown as ">" with the absolute value, and positive is
									// shown as a "-" range.
									if (identsAfter[refionIdx].EndMass == 0)
									{
										// A zero EndMass on this object's ion means a single mass,
										// so only the two start masses are printed.
										strBeforeOn = Tool_MakeMassNumberToString(identsBefore[refionIdx].StartMass, true, useHR);
										strAfterOff = Tool_MakeMassNumberToString(identsAfter[refionIdx].StartMass, true, useHR);
										changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);
									}
									else
									{
										if (identsAfter[refionIdx].EndMass < 0)
										{
											strBeforeOn = Tool_MakeMassNumberToString(identsBefore[refionIdx].StartMass, true, useHR);
											strAfterOff = Tool_MakeMassNumberToString(identsAfter[refionIdx].StartMass, true, useHR);
											string strBeforeOff = Tool_MakeMassNumberToString(Math.Abs(identsBefore[refionIdx].EndMass), true, useHR);
											string strAfterEnd = Tool_MakeMassNumberToString(Math.Abs(identsAfter[refionIdx].EndMass), true, useHR);
											// For example, local start 200, current start 201 and
											// end -5 on both give "ID1: 200>5 -> 201>5". The
											// message carries the compound number but not the ion
											// number.
											changes = string.Format("ID{0}: {1}>{3} -> {2}>{4}", idx + 1, strBeforeOn, strAfterOff, strBeforeOff, strAfterEnd);
										}
										else if (identsAfter[refionIdx].EndMass > 0)
										{
											strBeforeOn = Tool_MakeMassNumberToString(identsBefore[refionIdx].StartMass, true, useHR);
											strAfterOff = Tool_MakeMassNumberToString(identsAfter[refionIdx].StartMass, true, useHR);
											string strBeforeOff = Tool_MakeMassNumberToString(identsBefore[refionIdx].EndMass, true, useHR);
											string strAfterEnd = Tool_MakeMassNumberToString(identsAfter[refionIdx].EndMass, true, useHR);
											changes = string.Format("ID{0}: {1}-{3} -> {2}-{4}", idx + 1, strBeforeOn, strAfterOff, strBeforeOff, strAfterEnd);
										}
									}

									auditTrailList.Add(new AuditTrailContents(
										AuditTrailContents.Categoy.PROCESS_METHOD,
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
										Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_REFIONMASS),
										(uint)0,
										changes));
								}

								// This block handles ions whose end mass alone changed, with the
								// format chosen by the sign of this object's EndMass.
								if (identsBefore[refionIdx].StartMass == identsAfter[refionIdx].StartMass && identsBefore[refionIdx].EndMass != identsAfter[refionIdx].EndMass)
								{
									if (identsAfter[refionIdx].EndMass < 0)
									{
										strBeforeOn = Tool_MakeMassNumberToString(identsBefore[refionIdx].StartMass, true, useHR);
										strAfterOff = Tool_MakeMassNumberToString(identsAfter[refionIdx].StartMass, true, useHR);
										string strBeforeOff = Tool_MakeMassNumberToString(Math.Abs(identsBefore[refionIdx].EndMass), true, useHR);
										string strAfterEnd = Tool_MakeMassNumberToString(Math.Abs(identsAfter[refionIdx].EndMass), true, useHR);
										changes = string.Format("ID{0}: {1}>{3} -> {2}>{4}", idx + 1, strBeforeOn, strAfterOff, strBeforeOff, strAfterEnd);
									}
									else if (identsAfter[refionIdx].EndMass > 0)
									{
										strBeforeOn = Tool_MakeMassNumberToString(identsBefore[refionIdx].StartMass, true, useHR);
										strAfterOff = Tool_MakeMassNumberToString(identsAfter[refionIdx].StartMass, true, useHR);
										string strBeforeOff = Tool_MakeMassNumberToString(Math.Abs(identsBefore[refionIdx].EndMass), true, useHR);
										string strAfterEnd = Tool_MakeMassNumberToString(Math.Abs(identsAfter[refionIdx].EndMass), true, useHR);
										changes = string.Format("ID{0}: {1}-{3} -> {2}-{4}", idx + 1, strBeforeOn, strAfterOff, strBeforeOff, strAfterEnd);
									}
									else
									{
										// When this object's EndMass is 0, only the two end values
										// are printed.
										strBeforeOn = Tool_MakeMassNumberToString(Math.Abs(identsBefore[refionIdx].EndMass), true, useHR);
										strAfterOff = Tool_MakeMassNumberToString(Math.Abs(identsAfter[refionIdx].EndMass), true, useHR);
										changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);
									}

									auditTrailList.Add(new AuditTrailContents(
										AuditTrailContents.Categoy.PROCESS_METHOD,
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
										Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_REFIONMASS),
										(uint)0,
										changes));
								}

								// When both masses of an ion changed, the entry is labelled with
								// the compound mass label and not the reference-ion mass label
								// used by the two blocks above.
								if (identsBefore[refionIdx].StartMass != identsAfter[refionIdx].StartMass && identsBefore[refionIdx].EndMass != identsAfter[refionIdx].EndMass)
								{
									if (identsAfter[refionIdx].EndMass < 0)
									{
										strBeforeOn = Tool_MakeMassNumberToString(identsBefore[refionIdx].StartMass, true, useHR);
										strAfterOff = Tool_MakeMassNumberToString(identsAfter[refionIdx].StartMass, true, useHR);
										string strBeforeOff = Tool_MakeMassNumberToString(Math.Abs(identsBefore[refionIdx].EndMass), true, useHR);
										string strAfterEnd = Tool_MakeMassNumberToString(Math.Abs(identsAfter[refionIdx].EndMass), true, useHR);
										changes = string.Format("ID{0}: {1}>{3} -> {2}>{4}", idx + 1, strBeforeOn, strAfterOff, strBeforeOff, strAfterEnd);
									}
									else if (identsAfter[refionIdx].EndMass > 0)
									{
										strBeforeOn = Tool_MakeMassNumberToString(identsBefore[refionIdx].StartMass, true, useHR);
										strAfterOff = Tool_MakeMassNumberToString(identsAfter[refionIdx].StartMass, true, useHR);
										string strBeforeOff = Tool_MakeMassNumberToString(Math.Abs(identsBefore[refionIdx].EndMass), true, useHR);
										string strAfterEnd = Tool_MakeMassNumberToString(Math.Abs(identsAfter[refionIdx].EndMass), true, useHR);
										changes = string.Format("ID{0}: {1}-{3} -> {2}-{4}", idx + 1, strBeforeOn, strAfterOff, strBeforeOff, strAfterEnd);
									}

									auditTrailList.Add(new AuditTrailContents(
										AuditTrailContents.Categoy.PROCESS_METHOD,
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
										Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_MASS),
										(uint)0,
										changes));
								}

								// The reference-ion PpmType uses the same rule as the compound
								// one, where 0 is off and anything else is on.
								if (identsBefore[refionIdx].PpmType != identsAfter[refionIdx].PpmType)
								{
									strBeforeOn = identsBefore[refionIdx].PpmType == 0 ? strOff : strOn;
									strAfterOff = identsAfter[refionIdx].PpmType == 0 ? strOff : strOn;

									changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

									auditTrailList.Add(new AuditTrailContents(
										AuditTrailContents.Categoy.PROCESS_METHOD,
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
										Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_REFIONMASS_PPMTYPE),
										(uint)0,
										changes));
								}

								if (identsBefore[refionIdx].Ppm != identsAfter[refionIdx].Ppm)
								{
									// Ion ppm is stored in tenths like the compound ppm. For
									// example, 30 against 45 prints "3.0 -> 4.5".
									changes = string.Format("ID{0}: {1:F1} -> {2:F1}", idx + 1, (double)identsBefore[refionIdx].Ppm / 10, (double)identsAfter[refionIdx].Ppm / 10);

									auditTrailList.Add(new AuditTrailContents(
										AuditTrailContents.Categoy.PROCESS_METHOD,
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
										Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_REFIONMASS_PPM),
										(uint)0,
										changes));
								}

								if (identsBefore[refionIdx].EventNo != identsAfter[refionIdx].EventNo)
								{
									// An EventNo of 0 is shown as "Default" here. The check
									// further down logs the same field again as a raw number under
									// a different label.
									string strEventNoBf = identsBefore[refionIdx].EventNo == 0 ? "Default" : identsBefore[refionIdx].EventNo.ToString();
									string strEventNoAf = identsAfter[refionIdx].EventNo == 0 ? "Default" : identsAfter[refionIdx].EventNo.ToString();

									changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strEventNoBf, strEventNoAf);

									auditTrailList.Add(new AuditTrailContents(
										AuditTrailContents.Categoy.PROCESS_METHOD,
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
										Tool.RCtoID(Resources.IDS_GLB_PROCRESULT_EVENTNUMBER),
										(uint)0,
										changes));
								}

								if (identsBefore[refionIdx].RInt != identsAfter[refionIdx].RInt)
								{
									// RInt is stored in thousandths and shown to two decimals. For
									// example, 12340 becomes 12.34.
									changes = string.Format("ID{0}, Ion{1}: {2:F2} -> {3:F2}", idx + 1, refionIdx + 1, (double)identsBefore[refionIdx].RInt / 1000, (double)identsAfter[refionIdx].RInt / 1000);

									auditTrailList.Add(new AuditTrailContents(
										AuditTrailContents.Categoy.PROCESS_METHOD,
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
										Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_REFIONRATIO),
										(uint)0,
										changes));
								}

								if (identsBefore[refionIdx].AbsRi != identsAfter[refionIdx].AbsRi || identsBefore[refionIdx].RelRi != identsAfter[refionIdx].RelRi)
								{
									string strAbs = "";
									string strRel = "";
									bool hasAbs = false;

									if (identsBefore[refionIdx].AbsRi != identsAfter[refionIdx].AbsRi)
									{
										// Adding 0.5 and then casting to int rounds non-negative
										// values to the nearest whole number. For example, 2600
										// becomes 3 and 2400 becomes 2.
										strAbs = string.Format("ID{0}, Ion{1}(Abs): {2} -> {3}", idx + 1, refionIdx + 1, (int)((double)identsBefore[refionIdx].AbsRi / 1000 + 0.5), (int)((double)identsAfter[refionIdx].AbsRi / 1000 + 0.5));
										hasAbs = true;
									}

									if (identsBefore[refionIdx].RelRi != identsAfter[refionIdx].RelRi)
									{
										// The relative band is rounded by the same
										// add-0.5-then-truncate step as the absolute band, after
										// dividing by 1000.
										strRel = string.Format("ID{0}, Ion{1}(Rel): {2} -> {3}", idx + 1, refionIdx + 1, (int)((double)identsBefore[refionIdx].RelRi / 1000 + 0.5), (int)((double)identsAfter[refionIdx].RelRi / 1000 + 0.5));
									}

									// Both the absolute and the relative band changes go into a
									// single entry, separated by two spaces. When only the
									// relative one changed, strRel is logged on its own.
									if (hasAbs)
									{
										changes = strAbs + "  " + strRel;
									}
									else
									{
										changes = strRel;
									}

									auditTrailList.Add(new AuditTrailContents(
										AuditTrailContents.Categoy.PROCESS_METHOD,
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
										Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_REFIONBAND),
										(uint)0,
										changes));
								}

								if (identsBefore[refionIdx].EventNo != identsAfter[refionIdx].EventNo)
								{
									// This entry repeats the EventNo change checked earlier, this
									// time with the ion number and raw values under the
									// reference-ion event-number label.
									changes = string.Format("ID{0}, Ion{1}: {2} -> {3}", idx + 1, refionIdx + 1, identsBefore[refionIdx].EventNo, identsAfter[refionIdx].EventNo);

									auditTrailList.Add(new AuditTrailContents(
										AuditTrailContents.Categoy.PROCESS_METHOD,
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
										Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
										Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_REFION_EVENTNO),
										(uint)0,
										changes));
								}
							}
						}

						// This break is inside the equal-count branch only. It stops the compound
						// loop when the last ident lookup failed.
						if (Tool.Failed(moduleResult))
						{
							break;
						}
					}

					// MinSi values are shown through GetMinimumSIByString.
					if (MassCompTblAfter.MinSi != MassCompTblBefore.MinSi)
					{
						strBeforeOn = GetMinimumSIByString(MassCompTblAfter.MinSi);
						strAfterOff = GetMinimumSIByString(MassCompTblBefore.MinSi);
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strBeforeOn, strAfterOff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_MINSI),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.QMethod != MassCompTblBefore.QMethod)
					{
						// The variable names are swapped compared with the other checks, but
						// strAfterOff still holds the local text and is printed first.
						strAfterOff = GetQuantMethodString(MassCompTblAfter.QMethod);
						strBeforeOn = GetQuantMethodString(MassCompTblBefore.QMethod);

						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strAfterOff, strBeforeOn);
						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTMETHOD),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.CasNo != MassCompTblBefore.CasNo)
					{
						// Tool.ConvertNullCasNo is applied only for display. The comparison above
						// runs on the raw CasNo values.
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, Tool.ConvertNullCasNo(MassCompTblAfter.CasNo), Tool.ConvertNullCasNo(MassCompTblBefore.CasNo));

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_CASNO),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.MolForm != MassCompTblBefore.MolForm)
					{
						// The molecular formula is printed as stored, local first.
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, MassCompTblAfter.MolForm, MassCompTblBefore.MolForm);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_MOLFORM),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.Comment1 != MassCompTblBefore.Comment1)
					{
						// Comment1 and Comment2 are checked separately, each under its own label.
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, MassCompTblAfter.Comment1, MassCompTblBefore.Comment1);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMMENT1),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.Comment2 != MassCompTblBefore.Comment2)
					{
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, MassCompTblAfter.Comment2, MassCompTblBefore.Comment2);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMMENT2),
							(uint)0,
							changes));
					}

					// Structure images are compared byte by byte, and the length check saves the
					// element walk when the lengths differ. Only a "changed" marker is logged,
					// never the data itself.
					if (MassCompTblAfter.UsedStructForm != MassCompTblBefore.UsedStructForm || MassCompTblAfter.ImageArray.Length != MassCompTblBefore.ImageArray.Length || !MassCompTblAfter.ImageArray.SequenceEqual(MassCompTblBefore.ImageArray))
					{
						changes = string.Format("ID{0}: {1}", idx + 1, Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_CHANGE));

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_STRUCTFORM),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.TheoryMw != MassCompTblBefore.TheoryMw)
					{
						// Tool.FormatTheoryMw formats each weight for display. Whether an entry is
						// written depends on the raw values alone.
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, Tool.FormatTheoryMw(MassCompTblAfter.TheoryMw), Tool.FormatTheoryMw(MassCompTblBefore.TheoryMw));

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_MOLWEIGHT),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.RetIndex != MassCompTblBefore.RetIndex)
					{
						// F0 rounds to a whole number for display. For example, 1234.6 prints as
						// "1235", while two raw values that round to the same text are still
						// logged.
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, MassCompTblAfter.RetIndex.ToString("F0"), MassCompTblBefore.RetIndex.ToString("F0"));

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_RETINDEX),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.Threshold != MassCompTblBefore.Threshold)
					{
						// This second Threshold entry uses three decimals. For example, 0.5 prints
						// as "0.500".
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, MassCompTblAfter.Threshold.ToString("F3"), MassCompTblBefore.Threshold.ToString("F3"));

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_MASS_PROCMETHOD_THRESHOLD),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.StdId != MassCompTblBefore.StdId)
					{
						// StdId is printed raw under the reference standard ID label.
						changes = string.Format("ID{0}: {1} -> {2}", idx + 1, MassCompTblAfter.StdId, MassCompTblBefore.StdId);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_REFSTDID),
							(uint)0,
							changes));
					}

					if (MassCompTblAfter.PeakCoeff != MassCompTblBefore.PeakCoeff)
					{
						// The peak coefficient is printed in G format under the correction label.
						changes = string.Format("ID{0}: {1:G} -> {2:G}", idx + 1, MassCompTblAfter.PeakCoeff, MassCompTblBefore.PeakCoeff);

						auditTrailList.Add(new AuditTrailContents(
							AuditTrailContents.Categoy.PROCESS_METHOD,
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
							Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_CORR),
							(uint)0,
							changes));
					}

					// Peak-integration settings are stored per compound only for GCMS, so the
					// other mass types skip this block.
					if (MassType.GCMS == this._fileObj.GetMassType())
					{
						// Peak Pick Param
						float PeakSlopeAfter;
						float PeakWidthAfter;
						float BaseDriftAfter;

						// The three out values come from the local compound table, so the "After"
						// names here hold the local side. The call's return value is not checked.
						compTblObjectLocal.GetCompTbl_GcmsIntegParam(out PeakSlopeAfter, out PeakWidthAfter, out BaseDriftAfter, (short)(idx + 1));

						// This per-compound entry comes from this object's peak-pick settings. A
						// null result sends the code to the branch that rebuilds the settings from
						// the local table.
						MassPPParamLocal peakpickParamBefore;
						// compId only receives the out value from this call and is not read
						// afterwards.
						int compId;
						// Passing the compound number (idx + 1) reads the peak-pick parameters for
						// this one compound. The call on the next lines passes 0 in every position
						// and reads the common setting that the per-compound values are compared
						// against.
						peakpickParamBefore = this._peakPickParamObject.GetPPParamLocal(0, 0, 0, 0, 0, (short)(idx + 1), 0, out compId);

						MassPPParamLocal peakpickParamChanged;
						// applyRange only receives the out value and is not read afterwards.
						int applyRange;
						peakpickParamChanged = this._peakPickParamObject.GetPPParamLocal(0, 0, 0, 0, 0, 0, 0, out applyRange);

						// Without the common setting there is nothing to decide "Default" against,
						// so the whole peak-integration comparison for this compound is skipped.
						if (peakpickParamChanged != null)
						{
							// Each per-compound value is shown as "Default" when it equals the
							// common setting read with compound number 0, so a compound that
							// inherits the common value is logged as "Default" rather than as a
							// number. For example, a slope of 1000 against a common slope of 1000
							// shows "Default".
							string strSlopeBefore = PeakSlopeAfter == peakpickParamChanged.Hakei.PeakSlope ? "Default" : PeakSlopeAfter.ToString();
							// strSlopeBefore, strWidthBefore and strDriftBefore describe the local
							// compound table, each mapped to "Default" when it equals the common
							// value.
							string strWidthBefore = PeakWidthAfter == peakpickParamChanged.Hakei.PeakWidth ? "Default" : PeakWidthAfter.ToString();
							string strDriftBefore = BaseDriftAfter == peakpickParamChanged.Hakei.BaseDrift ? "Default" : BaseDriftAfter.ToString();

							if (peakpickParamBefore != null)
							{
								if ((peakpickParamBefore.Hakei != null) && (peakpickParamChanged.Hakei != null))
								{
									// These three strings describe this object's per-compound
									// entry, mapped against the same common values, so both sides
									// compare on equal terms.
									string strSlopeAfter = peakpickParamBefore.Hakei.PeakSlope == peakpickParamChanged.Hakei.PeakSlope ? "Default" : peakpickParamBefore.Hakei.PeakSlope.ToString();
									string strWidthAfter = peakpickParamBefore.Hakei.PeakWidth == peakpickParamChanged.Hakei.PeakWidth ? "Default" : peakpickParamBefore.Hakei.PeakWidth.ToString();
									string strDriftAfter = peakpickParamBefore.Hakei.BaseDrift == peakpickParamChanged.Hakei.BaseDrift ? "Default" : peakpickParamBefore.Hakei.BaseDrift.ToString();

									// The comparison is on the mapped text. A change between two
									// values that both equal the common setting therefore cannot
									// show up.
									if (strSlopeBefore != strSlopeAfter)
									{
										changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strSlopeBefore, strSlopeAfter);

										auditTrailList.Add(new AuditTrailContents(
											AuditTrailContents.Categoy.PROCESS_METHOD,
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SLOPE),
											(uint)0,
											changes));
									}

									if (strWidthBefore != strWidthAfter)
									{
										changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strWidthBefore, strWidthAfter);

										auditTrailList.Add(new AuditTrailContents(
											AuditTrailContents.Categoy.PROCESS_METHOD,
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_WIDTH),
											(uint)0,
											changes));
									}

									if (strDriftBefore != strDriftAfter)
									{
										changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strDriftBefore, strDriftAfter);

										auditTrailList.Add(new AuditTrailContents(
											AuditTrailContents.Categoy.PROCESS_METHOD,
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_DRIFT),
											(uint)0,
											changes));
									}
								}
							}
							else
							{
								// For GCMS peak pick data
								PeakPickParamObject peakPickParamObject = new PeakPickParamObject();

								// A fresh PeakPickParamObject is rebuilt from the local compound
								// table, and its load result is not checked.
								peakPickParamObject.LoadPeakPickParam_forGCMS(this, compTblObjectLocal);

								MassPPParamLocal originalPPParamLocal;
								int applyRangeCompTableOriginality;

								// The lookup uses the same compound number, so it asks the rebuilt
								// settings for an entry for this compound only.
								originalPPParamLocal = peakPickParamObject.GetPPParamLocal(0, 0, 0, 0, 0, (short)(idx + 1), 0, out applyRangeCompTableOriginality);

								// A null result means no rebuilt entry exists for this compound,
								// and then nothing is logged for slope, width or drift.
								if (originalPPParamLocal != null)
								{
									// With no per-compound entry on this object's side, that side
									// is shown as "Default". For example, a local slope of 500
									// against a common slope of 1000 logs "ID1: 500 -> Default".
									if (PeakSlopeAfter != peakpickParamChanged.Hakei.PeakSlope)
									{
										changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strSlopeBefore, "Default");

										auditTrailList.Add(new AuditTrailContents(
											AuditTrailContents.Categoy.PROCESS_METHOD,
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SLOPE),
											(uint)0,
											changes));
									}

									// Width follows the same rule, so it is logged only when the
									// local value differs from the common width.
									if (PeakWidthAfter != peakpickParamChanged.Hakei.PeakWidth)
									{
										changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strWidthBefore, "Default");

										auditTrailList.Add(new AuditTrailContents(
											AuditTrailContents.Categoy.PROCESS_METHOD,
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_WIDTH),
											(uint)0,
											changes));
									}

									// Drift is logged the same way, with the local text first and
									// "Default" for this object's side.
									if (BaseDriftAfter != peakpickParamChanged.Hakei.BaseDrift)
									{
										changes = string.Format("ID{0}: {1} -> {2}", idx + 1, strDriftBefore, "Default");

										auditTrailList.Add(new AuditTrailContents(
											AuditTrailContents.Categoy.PROCESS_METHOD,
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP),
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION),
											Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_DRIFT),
											(uint)0,
											changes));
									}
								}
							}
						}
					} // end of all condition check.

				}
			}

			// On success this returns the status of the last call made. On a failure inside the
			// loop it returns that failure, with all entries logged so far left in auditTrailList.
			return moduleResult;
		}
    }
}
