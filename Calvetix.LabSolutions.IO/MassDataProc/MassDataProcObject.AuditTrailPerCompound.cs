/*
 * Builds audit-trail entries for mass-spectrometry data processing by comparing the object's
 * current peak tables and peak-picking parameters with a source copy read from AudittrailSourceObj
 * streams. GetPerCompoundAuditTrailList drives the per-compound pass: it loads the source peak
 * table and source peak-picking parameters, compares each compound's peak list, and then calls
 * CheckChangeStatusTimeProgramForData to choose between delete, clear and clear-and-add entries.
 * That check reuses the row-by-row time program diff, keeping only whether it produced any entry.
 * Entries are appended to caller-supplied lists, and outcomes are reported through IoModuleResult
 * codes.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Properties;
using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	public partial class MassDataProcObject : LssStgObject
	{
		/// <summary>
		/// Adds one LCMS entry when the AI peak-integration model names behind the two parameter
		/// sets differ, formatted as "compName: first -&gt; second", with ptmpHakeiParam on the
		/// left.
		/// </summary>
		internal IoModuleResult GetAuditTrailContentsPeakPickParam_PeakIntegV2(List<AuditTrailContents> auditTrailList, string compName, uint nGroup, HakeiParam ptmpHakeiParam, HakeiParam ptmpHakeiParamInternal)
		{
			IoModuleResult ioModuleResult = IoModuleResult.E_INVALIDARG;
			// A null parameter set returns E_INVALIDARG before anything is added to the list.
			if (ptmpHakeiParam == null || ptmpHakeiParamInternal == null)
			{
				return ioModuleResult;
			}
			ioModuleResult = IoModuleResult.S_OK;
			string modelName = "";
			string modelNameInternal = "";
			// A model ID of zero means no model is selected, so the name stays empty. For example,
			// IDs 0 and 3 give an entry of the form "comp:  -> name-of-3".
			if (Tool.Succeeded(ioModuleResult) && ptmpHakeiParam.SelectAIModelID != 0)
			{
				AIPeakIntegrationModel aipeakIntegrationModel;
				ioModuleResult = GetAIPeakIntegrationModel(ptmpHakeiParam.SelectAIModelID, out aipeakIntegrationModel);
				modelName = aipeakIntegrationModel.ModelName;
			}
			// This lookup is skipped when the first lookup did not succeed, and the failing code
			// is returned.
			if (Tool.Succeeded(ioModuleResult) && ptmpHakeiParamInternal.SelectAIModelID != 0)
			{
				AIPeakIntegrationModel aipeakIntegrationModel2;
				ioModuleResult = GetAIPeakIntegrationModel(ptmpHakeiParamInternal.SelectAIModelID, out aipeakIntegrationModel2);
				modelNameInternal = aipeakIntegrationModel2.ModelName;
			}
			// Names are compared, not IDs, so two different IDs whose models share a name produce
			// no entry.
			if (Tool.Succeeded(ioModuleResult) && modelName != modelNameInternal)
			{
				string contains = string.Format("{0}: {1} -> {2}", compName, modelName, modelNameInternal);
				auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LCMS, nGroup, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_SELECTMODEL), 0U, contains));
			}
			return ioModuleResult;
		}

		/// <summary>
		/// Compares two time programs row by row and adds an entry for a count change and for each
		/// differing field (enable, time, command, value) in each row. The first list is shown on
		/// the left of "-&gt;" and the second on the right.
		/// </summary>
		internal IoModuleResult GetAudittrailContentsPeakPickParam_TimeProgram(List<AuditTrailContents> auditTrailList, bool forData, PeakPickAlgorithms algorithms, int timeProgCount, List<TimeProg> timeProgList, int timeProgCountInternal, List<TimeProg> timeProgListInternal)
		{
			bool rowExists = false;
			bool rowExistsInternal = false;
			bool rowExistsOnOneSide = false;
			short enable = 0;
			short enableInternal = 0;
			ushort code = 0;
			ushort codeInternal = 0;
			int time = 0;
			int timeInternal = 0;
			float data = 0f;
			float dataInternal = 0f;
			string contains = "";
			string valueText = "";
			string timeProgLabel = "";
			// A null list returns S_FALSE without adding any entry.
			if (timeProgList == null || timeProgListInternal == null)
			{
				return IoModuleResult.S_FALSE;
			}
			// forData picks which time-program label the entries are filed under.
			timeProgLabel = Resources.IDS_GLB_PROCMETHOD_TIMEPRG_METHOD;
			if (forData)
			{
				timeProgLabel = Resources.IDS_GLB_PROCMETHOD_TIMEPRG_DATA;
			}
			if (timeProgCount != timeProgCountInternal)
			{
				contains = string.Format("{0} -> {1}", timeProgCount, timeProgCountInternal);
				auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LCMS, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP), Tool.RCtoID(timeProgLabel), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_NUMTIMEPROG), 0U, contains));
			}
			// Rows are walked up to the longer list, so a row present on only one side is still
			// reported, with an empty string on the missing side.
			int rowCount = Math.Max(timeProgCount, timeProgCountInternal);
			// Command codes are decoded with two converters for the same algorithm (indexes 0 and
			// 1). The second is used only when the first returns null for a code.
			ItgProgCode itgProgCode = new ItgProgCode();
			itgProgCode.Init(algorithms, 0);
			ItgProgCode itgProgCode2 = new ItgProgCode();
			itgProgCode2.Init(algorithms, 1);
			for (short row = 0; row < rowCount; row += 1)
			{
				if (row < timeProgCount)
				{
					TimeProg timeProg = timeProgList[row];
					rowExists = true;
					// The top bit (32768) marks a disabled row and the lower 15 bits hold the
					// command code. For example, Code 0x8005 gives enable 0 (shown "No") and code
					// 5.
					enable = (short)(((timeProg.Code & 32768) != 0) ? 0 : 1);
					code = (ushort)(timeProg.Code & 32767);
					time = timeProg.Time;
					data = timeProg.Data;
				}
				else
				{
					rowExists = false;
				}
				if (row < timeProgCountInternal)
				{
					TimeProg timeProgInternal = timeProgListInternal[row];
					rowExistsInternal = true;
					enableInternal = (short)(((timeProgInternal.Code & 32768) != 0) ? 0 : 1);
					codeInternal = (ushort)(timeProgInternal.Code & 32767);
					timeInternal = timeProgInternal.Time;
					dataInternal = timeProgInternal.Data;
				}
				else
				{
					rowExistsInternal = false;
				}
				rowExistsOnOneSide = (rowExists != rowExistsInternal);
				string valueTextInternal = "";
				string rowLabel = Calvetix.LabSolutions.IO.Generic.Tool.RCtoSTR(Resources.IDS_GLB_COMMON_ROW);
				// The enable, code, time and data values keep whatever the last present row set,
				// which is why the existence mismatch in rowExistsOnOneSide is checked separately.
				if (enable != enableInternal || rowExistsOnOneSide)
				{
					if (rowExists)
					{
						valueText = ((enable != 0) ? "Yes" : "No");
					}
					else
					{
						valueText = "";
					}
					if (rowExistsInternal)
					{
						valueTextInternal = ((enableInternal != 0) ? "Yes" : "No");
					}
					else
					{
						valueTextInternal = "";
					}
					contains = string.Format("{0}{1}: {2} -> {3}", new object[]
					{
						rowLabel,
                        row + 1,
						valueText,
						valueTextInternal
					});
					auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LCMS, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP), Tool.RCtoID(timeProgLabel), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_ENABLE), 0U, contains));
				}
				// Time is shown divided by 60000 with three decimals; for example, 90000 is shown
				// as "1.500".
				if (time != timeInternal || rowExistsOnOneSide)
				{
					if (rowExists)
					{
						valueText = string.Format("{0:F3}", time / 60000d);
					}
					else
					{
						valueText = "";
					}
					if (rowExistsInternal)
					{
						valueTextInternal = string.Format("{0:F3}", timeInternal / 60000d);
					}
					else
					{
						valueTextInternal = "";
					}
					contains = string.Format("{0}{1}: {2} -> {3}", new object[]
					{
						rowLabel,
                        row + 1,
						valueText,
						valueTextInternal
					});
					auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LCMS, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP), Tool.RCtoID(timeProgLabel), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_TIME), 0U, contains));
				}
				// Each side is decoded on its own, so a code unknown to both converters shows as
				// null, which formats as empty text.
				if (code != codeInternal || rowExistsOnOneSide)
				{
					valueText = "";
					if (rowExists)
					{
						valueText = itgProgCode.CodeToCommand(code);
						if (valueText == null)
						{
							valueText = itgProgCode2.CodeToCommand(code);
						}
					}
					valueTextInternal = "";
					if (rowExistsInternal)
					{
						valueTextInternal = itgProgCode.CodeToCommand(codeInternal);
						if (valueTextInternal == null)
						{
							valueTextInternal = itgProgCode2.CodeToCommand(codeInternal);
						}
					}
					contains = string.Format("{0}{1}: {2} -> {3}", new object[]
					{
						rowLabel,
                        row + 1,
						valueText,
						valueTextInternal
					});
					auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LCMS, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP), Tool.RCtoID(timeProgLabel), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_COMMAND), 0U, contains));
				}
				// Values are compared as floats with no tolerance and shown in G7 format.
				if (data != dataInternal || rowExistsOnOneSide)
				{
					if (rowExists)
					{
						valueText = string.Format("{0:G7}", (double)data);
					}
					else
					{
						valueText = "";
					}
					if (rowExistsInternal)
					{
						valueTextInternal = string.Format("{0:G7}", (double)dataInternal);
					}
					else
					{
						valueTextInternal = "";
					}
					contains = string.Format("{0}{1}: {2} -> {3}", new object[]
					{
						rowLabel,
                        row + 1,
						valueText,
						valueTextInternal
					});
					auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LCMS, Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP), Tool.RCtoID(timeProgLabel), Tool.RCtoID(Resources.IDS_GLB_PROCMETHOD_VALUE), 0U, contains));
				}
			}
			return IoModuleResult.S_OK;
		}

		/// <summary>
		/// Appends clones of every entry collected in _processAuditList. A null target list returns
		/// E_INVALIDARG.
		/// </summary>
		internal override IoModuleResult GetProcessAudittrailContents(List<AuditTrailContents> auditTrailList)
		{
			if (auditTrailList == null)
			{
				return IoModuleResult.E_INVALIDARG;
			}
			for (int i = 0; i < _processAuditList.Count; i++)
			{
				auditTrailList.Add(_processAuditList[i].Clone());
			}
			return IoModuleResult.S_OK;
		}

		/// <summary>
		/// Produces the per-compound manual-integration entries by comparing each compound's
		/// current peaks with the source peak table. It returns early with an empty list when the
		/// peak table is unmodified or there are no compounds.
		/// </summary>
		internal IoModuleResult GetPerCompoundAuditTrailList(out List<AuditTrailContents> auditTrailList)
		{
			auditTrailList = null;
			IoModuleResult result = IoModuleResult.S_OK;
			// The out list is always set to a new list, even on early or failing returns.
			auditTrailList = new List<AuditTrailContents>();
			if (!_peakTableObject.IsModified)
			{
				return result;
			}
			short compoundMax = GetCompoundMax();
			if (compoundMax <= 0)
			{
				return result;
			}
			PeakTableObject peakTableObject;
			// The source peak table and source peak-picking parameters are loaded once, before the
			// loop, and shared by every compound.
			result = CreateAndLoadSourcePeakTbl(out peakTableObject);
			if (Tool.Failed(result))
			{
				return result;
			}
			PeakPickParamObject peakPickParamObject;
			result = CreateAndLoadSourcePeakPickParam(out peakPickParamObject);
			if (Tool.Failed(result))
			{
				return result;
			}
			ModuleResourceMng instance = ModuleResourceMng.GetInstance();
			// Compound IDs run from 1 through compoundMax inclusive.
			for (short compId = 1; compId <= compoundMax; compId += 1)
			{
				List<MassPeakTable> peakDataList;
				result = GetPeakDataFromCompTblRef(out peakDataList, compId, 0);
				// A compound with no detected peaks is treated as an empty peak list rather than
				// as a failure.
				if (IoModuleResult.QUANTI_E_NOTPEAKDETECT == result)
				{
					peakDataList = new List<MassPeakTable>();
					result = IoModuleResult.S_OK;
				}
				if (Tool.Failed(result))
				{
					return result;
				}
				List<MassPeakTable> srcPeakDataList;
				// When the source table holds no peak picking, every compound is compared against
				// an empty source list.
				if (peakTableObject.IsPeakPicking)
				{
					result = peakTableObject.GetPeakDataRef(out srcPeakDataList, 0, 0, 0, 0, 0, 0, 0, compId, 0);
					if (Tool.Failed(result))
					{
						return result;
					}
				}
				else
				{
					srcPeakDataList = new List<MassPeakTable>();
				}
				MassDataProcObject.ChangeStatus changeStatus = MassDataProcObject.ChangeStatus.Same;
				// Equal counts are compared pair by pair in order; a true result from Compare
				// marks the compound Different. Unequal counts are Different without any element
				// check.
				if (peakDataList.Count == srcPeakDataList.Count)
				{
					for (int i = 0; i < peakDataList.Count; i++)
					{
						if (peakDataList[i].Compare(srcPeakDataList[i]))
						{
							changeStatus = MassDataProcObject.ChangeStatus.Different;
						}
					}
				}
				else
				{
					changeStatus = MassDataProcObject.ChangeStatus.Different;
				}
				if (changeStatus != MassDataProcObject.ChangeStatus.Same)
				{
					// All current peaks are gone. A "delete all peaks" entry is added only when
					// the current time program for data is not empty.
					if (peakDataList.Count == 0)
					{
						MassDataProcObject.ChangeStatus timeProgramForDataDiffFlag = MassDataProcObject.ChangeStatus.Same;
						result = CheckChangeStatusTimeProgramForData(out timeProgramForDataDiffFlag, compId, peakPickParamObject, true);
						if (Tool.Failed(result))
						{
							return result;
						}
						if (MassDataProcObject.ChangeStatus.Empty != timeProgramForDataDiffFlag)
						{
							string contains = string.Format(instance.GetString(Tool.RCtoID(Resources.PROCFILEOBJECT_IDNO)), compId);
							auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LCMS, Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP), Tool.RCtoID(Resources.PROCFILEOBJECT_MANUAL_INTEGRATION), Tool.RCtoID(Resources.PROCFILEOBJECT_DELETE), 0U, string.Format("{0}: {1}", contains, instance.GetString(Tool.RCtoID(Resources.PROCFILEOBJECT_ALLPEAKS)))));
						}
					}
					else
					{
						// When peaks remain, the time program comparison decides the entry: Empty
						// gives a clear entry, Different gives clear-and-add with the peak list,
						// and Same adds nothing.
						changeStatus = MassDataProcObject.ChangeStatus.Same;
						result = CheckChangeStatusTimeProgramForData(out changeStatus, compId, peakPickParamObject, false);
						if (MassDataProcObject.ChangeStatus.Empty == changeStatus)
						{
							auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LCMS, Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP), Tool.RCtoID(Resources.PROCFILEOBJECT_MANUAL_INTEGRATION), Tool.RCtoID(Resources.PROCFILEOBJECT_CLEAR), 0U, string.Format(instance.GetString(Tool.RCtoID(Resources.PROCFILEOBJECT_IDNO)), compId)));
						}
						else if (MassDataProcObject.ChangeStatus.Different == changeStatus)
						{
							string peakTableInfoString = GetPeakTableInfoString(compId, peakDataList, instance);
							auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.LCMS, Tool.RCtoID(Resources.IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP), Tool.RCtoID(Resources.PROCFILEOBJECT_MANUAL_INTEGRATION), Tool.RCtoID(Resources.PROCFILEOBJECT_CLEAR_AND_ADD), 0U, string.Format(instance.GetString(Tool.RCtoID(Resources.PROCFILEOBJECT_COMPOUND_PEAK_INFO)), compId, peakTableInfoString)));
						}
					}
				}
			}
			// Returns the result left by the last compound processed.
			return result;
		}

		/// <summary>
		/// Loads the source compound peak table from two streams, info first and then table, for
		/// the file's mass type, and then runs ConvertTo2dps on it.
		/// </summary>
		private IoModuleResult CreateAndLoadSourcePeakTbl(out PeakTableObject srcPeakTableObj)
		{
			srcPeakTableObj = new PeakTableObject(_fileObj.GetMassType());
			System.Runtime.InteropServices.ComTypes.IStream stream = null;
			IoModuleResult ioModuleResult = IoModuleResult.S_OK;
			System.Runtime.InteropServices.ComTypes.IStream stream2;
			ioModuleResult = AudittrailSourceObj.GetStream("Compound Peak Table Info", out stream2);
			// The table stream is opened only after the info stream opens successfully.
			if (Tool.Succeeded(ioModuleResult))
			{
				ioModuleResult = AudittrailSourceObj.GetStream("Compound Peak Table", out stream);
				if (Tool.Succeeded(ioModuleResult))
				{
					ioModuleResult = srcPeakTableObj.LoadPeakTbl(stream2, stream);
					ConvertTo2dps(srcPeakTableObj);
				}
			}
			// Both streams are passed to CloseStream whether or not loading succeeded.
			AudittrailSourceObj.CloseStream(stream2);
			AudittrailSourceObj.CloseStream(stream);
			stream2 = null;
			stream = null;
			return ioModuleResult;
		}

		/// <summary>
		/// Opens the source peak-picking streams in a fixed order and loads the parameters from
		/// them according to the file's mass type.
		/// </summary>
		private IoModuleResult CreateAndLoadSourcePeakPickParam(out PeakPickParamObject srcPeakPickParamObj)
		{
			srcPeakPickParamObj = new PeakPickParamObject();
			System.Runtime.InteropServices.ComTypes.IStream stream = null;
			System.Runtime.InteropServices.ComTypes.IStream stream2 = null;
			System.Runtime.InteropServices.ComTypes.IStream stream3 = null;
			System.Runtime.InteropServices.ComTypes.IStream stream4 = null;
			System.Runtime.InteropServices.ComTypes.IStream stream5 = null;
			System.Runtime.InteropServices.ComTypes.IStream stream6 = null;
			System.Runtime.InteropServices.ComTypes.IStream stream7 = null;
			System.Runtime.InteropServices.ComTypes.IStream stream8 = null;
			System.Runtime.InteropServices.ComTypes.IStream stream9 = null;
			System.Runtime.InteropServices.ComTypes.IStream stream10 = null;
			IoModuleResult ioModuleResult = IoModuleResult.S_OK;
			System.Runtime.InteropServices.ComTypes.IStream stream12;
			ioModuleResult = AudittrailSourceObj.GetStreamAudittrail("Peak Picking Param Info", out stream12);
			// The first four streams are required. Any result other than exactly S_OK, including
			// S_FALSE, stops the remaining opens.
			if (ioModuleResult == IoModuleResult.S_OK)
			{
				ioModuleResult = AudittrailSourceObj.GetStreamAudittrail("Peak Picking Parameter", out stream);
			}
			if (ioModuleResult == IoModuleResult.S_OK)
			{
				ioModuleResult = AudittrailSourceObj.GetStreamAudittrail("Time Program", out stream2);
			}
			if (ioModuleResult == IoModuleResult.S_OK)
			{
				ioModuleResult = AudittrailSourceObj.GetStreamAudittrail("Time Program For Data", out stream3);
			}
			if (ioModuleResult == IoModuleResult.S_OK)
			{
				ioModuleResult = AudittrailSourceObj.GetStreamAudittrail("Time Program 2", out stream4);
				// From "Time Program 2" on, the streams are optional: S_FALSE is turned into S_OK
				// so the chain continues.
				if (ioModuleResult == IoModuleResult.S_FALSE)
				{
					ioModuleResult = IoModuleResult.S_OK;
				}
			}
			if (ioModuleResult == IoModuleResult.S_OK)
			{
				ioModuleResult = AudittrailSourceObj.GetStreamAudittrail("Time Program For Data 2", out stream5);
				if (ioModuleResult == IoModuleResult.S_FALSE)
				{
					ioModuleResult = IoModuleResult.S_OK;
				}
			}
			if (ioModuleResult == IoModuleResult.S_OK)
			{
				ioModuleResult = AudittrailSourceObj.GetStreamAudittrail("Time Program AI", out stream6);
				if (ioModuleResult == IoModuleResult.S_FALSE)
				{
					ioModuleResult = IoModuleResult.S_OK;
				}
			}
			if (ioModuleResult == IoModuleResult.S_OK)
			{
				ioModuleResult = AudittrailSourceObj.GetStreamAudittrail("Time Program For Data AI", out stream7);
				if (ioModuleResult == IoModuleResult.S_FALSE)
				{
					ioModuleResult = IoModuleResult.S_OK;
				}
			}
			if (ioModuleResult == IoModuleResult.S_OK)
			{
				ioModuleResult = AudittrailSourceObj.GetStreamAudittrail("Time Program AI GCMS", out stream8);
				if (ioModuleResult == IoModuleResult.S_FALSE)
				{
					ioModuleResult = IoModuleResult.S_OK;
				}
			}
			if (ioModuleResult == IoModuleResult.S_OK)
			{
				ioModuleResult = AudittrailSourceObj.GetStreamAudittrail("Time Program For Data AI GCMS", out stream9);
				if (ioModuleResult == IoModuleResult.S_FALSE)
				{
					ioModuleResult = IoModuleResult.S_OK;
				}
			}
			if (ioModuleResult == IoModuleResult.S_OK)
			{
				ioModuleResult = AudittrailSourceObj.GetStreamAudittrail("AI Peak Picking Info", out stream10);
				if (ioModuleResult == IoModuleResult.S_FALSE)
				{
					ioModuleResult = IoModuleResult.S_OK;
				}
			}
			if (ioModuleResult == IoModuleResult.S_OK)
			{
				// The listed LC-MS and LabSolutions GC-MS types load from the streams. GCMS loads
				// from this object and its compound table. None gives E_UNSUPPORTEDFILE, and any
				// other type gives E_INVALIDARG.
				switch (this._fileObj.GetMassType())
				{
				case MassType.LCMS2020:
				case MassType.LCMS80XX:
				case MassType.LCMS8080:
				case MassType.LCMSQTOF:
				case MassType.LabSolGCMSSQ:
				case MassType.LCMSCompact:
				case MassType.LabSolGCMSTQ:
				case MassType.LabSolGCMSNTSQ:
					ioModuleResult = srcPeakPickParamObj.LoadPeakPickParam_forLCMS(stream12, stream, stream2, stream3, stream4, stream5, stream6, stream7, stream8, stream9, stream10, this._fileObj.GetMassType());
					break;
				case MassType.GCMS:
					ioModuleResult = srcPeakPickParamObj.LoadPeakPickParam_forGCMS(this, this._compoundTableObj);
					break;
				case MassType.None:
					ioModuleResult = IoModuleResult.E_UNSUPPORTEDFILE;
					break;
				default:
					ioModuleResult = IoModuleResult.E_INVALIDARG;
					break;
				}
			}
			// Every stream variable is passed to CloseStream, including those never opened after
			// an early failure.
			AudittrailSourceObj.CloseStream(stream12);
			AudittrailSourceObj.CloseStream(stream);
			AudittrailSourceObj.CloseStream(stream2);
			AudittrailSourceObj.CloseStream(stream3);
			AudittrailSourceObj.CloseStream(stream4);
			AudittrailSourceObj.CloseStream(stream5);
			AudittrailSourceObj.CloseStream(stream6);
			AudittrailSourceObj.CloseStream(stream7);
			AudittrailSourceObj.CloseStream(stream8);
			AudittrailSourceObj.CloseStream(stream9);
			AudittrailSourceObj.CloseStream(stream10);
			stream12 = null;
			stream = null;
			stream2 = null;
			stream3 = null;
			stream4 = null;
			stream5 = null;
			stream6 = null;
			stream7 = null;
			stream8 = null;
			stream9 = null;
			stream10 = null;
			return ioModuleResult;
		}

		/// <summary>
		/// Sets timeProgramForDataDiffFlag to Same, Different or Empty for one compound's time
		/// program for data, comparing the current program with the source one. With
		/// isCheckNowEmpty it reports only whether the current program is empty.
		/// </summary>
		private IoModuleResult CheckChangeStatusTimeProgramForData(out MassDataProcObject.ChangeStatus timeProgramForDataDiffFlag, short compId, PeakPickParamObject srcPeakPickParamObj, bool isCheckNowEmpty)
		{
			IoModuleResult ioModuleResult = IoModuleResult.S_OK;
			timeProgramForDataDiffFlag = MassDataProcObject.ChangeStatus.Same;
			HakeiParam hakeiParam;
			ioModuleResult = GetPeakPickParam(out hakeiParam, compId);
			if (Tool.Failed(ioModuleResult))
			{
				return ioModuleResult;
			}
			List<TimeProg> timeProgList;
			// The current program is read for the algorithm in the compound's current peak-pick
			// parameters.
			ioModuleResult = GetTimeProgramForData(out timeProgList, compId, 0, hakeiParam.PeakPickAlgorithm);
			if (Tool.Failed(ioModuleResult))
			{
				return ioModuleResult;
			}
			if (isCheckNowEmpty)
			{
				// In this mode, Empty means the current program has no rows; otherwise the flag
				// stays Same.
				if (timeProgList.Count == 0)
				{
					timeProgramForDataDiffFlag = MassDataProcObject.ChangeStatus.Empty;
				}
				return ioModuleResult;
			}
			HakeiParam srcHakeiParam;
			ioModuleResult = GetOrgnalPeakPickParam(srcPeakPickParamObj, out srcHakeiParam, compId);
			if (Tool.Failed(ioModuleResult))
			{
				return ioModuleResult;
			}
			// With the same algorithm on both sides, the programs are diffed directly; otherwise
			// any difference counts as Different.
			if (srcHakeiParam.PeakPickAlgorithm == hakeiParam.PeakPickAlgorithm)
			{
				List<TimeProg> srcTimeProgList;
				ioModuleResult = srcPeakPickParamObj.GetTimeProgramForData(out srcTimeProgList, 0, 0, 0, 0, 0, compId, 0, hakeiParam.PeakPickAlgorithm);
				if (Tool.Failed(ioModuleResult))
				{
					return ioModuleResult;
				}
				// The row diff runs only on equal counts, so it adds no count entry. It fills a
				// throwaway list whose only use is whether it has entries.
				if (timeProgList.Count == srcTimeProgList.Count)
				{
					List<AuditTrailContents> timeProgDiffList = new List<AuditTrailContents>();
					ioModuleResult = GetAudittrailContentsPeakPickParam_TimeProgram(timeProgDiffList, true, hakeiParam.PeakPickAlgorithm, srcTimeProgList.Count, srcTimeProgList, timeProgList.Count, timeProgList);
					if (Tool.Failed(ioModuleResult))
					{
						return ioModuleResult;
					}
					if (0 < timeProgDiffList.Count)
					{
						timeProgramForDataDiffFlag = MassDataProcObject.ChangeStatus.Different;
					}
				}
				else
				{
					timeProgramForDataDiffFlag = MassDataProcObject.ChangeStatus.Different;
				}
				// A difference that leaves the current program empty is reported as Empty. For
				// example, two source rows against zero current rows gives Different, then Empty,
				// and the caller adds a clear entry.
				if (MassDataProcObject.ChangeStatus.Different == timeProgramForDataDiffFlag && timeProgList.Count == 0)
				{
					timeProgramForDataDiffFlag = MassDataProcObject.ChangeStatus.Empty;
				}
			}
			else
			{
				timeProgramForDataDiffFlag = MassDataProcObject.ChangeStatus.Different;
				// The algorithm changed and the current program is empty. The result is Same when
				// the source program under its own algorithm is also empty, and Empty when it had
				// rows.
				if (timeProgList.Count == 0)
				{
					List<TimeProg> srcTimeProgListOwnAlgorithm;
					ioModuleResult = srcPeakPickParamObj.GetTimeProgramForData(out srcTimeProgListOwnAlgorithm, 0, 0, 0, 0, 0, compId, 0, srcHakeiParam.PeakPickAlgorithm);
					if (srcTimeProgListOwnAlgorithm.Count == 0)
					{
						timeProgramForDataDiffFlag = MassDataProcObject.ChangeStatus.Same;
					}
					else
					{
						timeProgramForDataDiffFlag = MassDataProcObject.ChangeStatus.Empty;
					}
				}
			}
			return ioModuleResult;
		}

		/// <summary>
		/// Joins one formatted text per peak with commas. The format comes from the PEAK_INFO
		/// resource and receives the peak number from 1, T1, H1, T2 and H2.
		/// </summary>
		private string GetPeakTableInfoString(short compId, List<MassPeakTable> peakDataList, ModuleResourceMng resMng)
		{
			string peakInfoText = string.Empty;
			int peakNo = 1;
			foreach (MassPeakTable massPeakTable in peakDataList)
			{
				string format = resMng.GetString(Tool.RCtoID(Resources.PROCFILEOBJECT_PEAK_INFO));
				object[] array = new object[5];
				array[0] = peakNo++;
				// Times are divided by 60000 and shown with three decimals; for example, 123456
				// gives "2.058".
				array[1] = string.Format("{0:f3}", massPeakTable.T1 / 60000f);
				// Heights are rounded to whole numbers with Math.Round's default to-even midpoint
				// rule, so 2.5 becomes 2.
				array[2] = Math.Round((double)massPeakTable.H1);
				array[3] = string.Format("{0:f3}", massPeakTable.T2 / 60000f);
				array[4] = Math.Round((double)massPeakTable.H2);
				peakInfoText += string.Format(format, array) + ",";
			}
			// Removes the trailing comma. An empty peak list yields an empty string.
			return peakInfoText.TrimEnd(new char[]
			{
				','
			});
		}

		/// <summary>
		/// Finds the source peak-pick parameters for a compound. It tries the compound's local
		/// entry first, then the entry with compound 0, and finally the initial defaults. It always
		/// returns S_OK.
		/// </summary>
		internal IoModuleResult GetOrgnalPeakPickParam(PeakPickParamObject srcPeakPickParamObj, out HakeiParam hakeiParam, short compId)
		{
			hakeiParam = null;
			int index;
			MassPPParamLocal ppparamLocal = srcPeakPickParamObj.GetPPParamLocal(0, 0, 0, 0, 0, compId, 0, out index);
			if (ppparamLocal != null && ppparamLocal.Hakei != null)
			{
				hakeiParam = ppparamLocal.Hakei.Clone();
			}
			else
			{
				// This fallback is used when the compound has no local entry or its entry has no
				// Hakei.
				ppparamLocal = srcPeakPickParamObj.GetPPParamLocal(0, 0, 0, 0, 0, 0, 0, out index);
				if (ppparamLocal != null && ppparamLocal.Hakei != null)
				{
					hakeiParam = ppparamLocal.Hakei.Clone();
				}
				else
				{
					srcPeakPickParamObj.SetInitialData_PeakPickParam(out hakeiParam);
				}
			}
			return IoModuleResult.S_OK;
		}
	}
}
