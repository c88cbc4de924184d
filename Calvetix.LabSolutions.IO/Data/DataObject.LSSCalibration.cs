using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.LSSDataProc;
using System;
using System.Collections.Generic;
using System.Linq;
#if Raw_Handle_Oriented
using RawHandle = System.UInt64;
#else
using RawHandle = System.IntPtr;
#endif

namespace Calvetix.LabSolutions.IO.Data
{
	public partial class DataObject
	{
		internal delegate void NotifyEventHandler(object sender, NotifyEventArgs e);

		/// <summary>
		/// Quantitative analysis class.
		/// </summary>
		public partial class LSSQuantitativeObject
		{
			#region Standard solution
			/// <summary>
			/// Acquires the standard sample data set information.
			/// </summary>
			/// <param name="calDataInfos">Standard sample data set information (out)</param>
			/// <returns>Processing result</returns>
			public IoModuleResult GetCalDataInfo(out List<LSSCalibDataInfo> calDataInfos)
			{
				var result = IoModuleResult.E_FAIL;
				calDataInfos = new List<LSSCalibDataInfo>();

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					foreach (var info in _selectedDataProcDetector.CalibDataInfo.Values)
					{
						calDataInfos.Add(info.Clone());
					}
					
					result = IoModuleResult.S_OK;
				}
				return result;
			}

			/// <summary>
			/// Sets up the standard sample dataset information.
			/// </summary>
			/// <param name="calDataInfos">Standard sample dataset information</param>
			/// <returns>Processing result</returns>
			[Obsolete("Do not use.")]
			public IoModuleResult SetCalDataInfo(List<LSSCalibDataInfo> calDataInfos)
			{
				var result = IoModuleResult.E_FAIL;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					_selectedDataProcDetector.CalibDataInfo = new LSSCalibDataInfoDictionary(
						       calDataInfos.ToDictionary(
						              info => (level: info.LevelIndex + 1, time: info.RepetitionIndex + 1))
					);
					result = IoModuleResult.S_OK;
				}
				return result;
			}

			/// <summary>
			/// Acquires calibration curves.
			/// </summary>
			/// <param name="calbCurves">Calibration curves (out)</param>
			/// <returns>Processing result</returns>
			public IoModuleResult GetCalCurveAll(out List<LSSCalibCurve> calbCurves)
			{
				var result = IoModuleResult.E_FAIL;
				calbCurves = new List<LSSCalibCurve>();

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					foreach (var curve in _selectedDataProcDetector.CalibCurves)
					{
						calbCurves.Add(curve.Clone());
					}
					result = IoModuleResult.S_OK;
				}
				return result;
			}

			/// <summary>
			/// Acquires calibration curves.
			/// </summary>
			/// <param name="id">Compound ID</param>
			/// <param name="calbCurve">Calibration curves (out)</param>
			/// <returns></returns>
			public IoModuleResult GetCalCurve(short id, out LSSCalibCurve calbCurve)
			{
				var result = IoModuleResult.E_FAIL;
				calbCurve = null;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					(result, calbCurve) = _selectedDataProcDetector.GetCalibCurve(id);
				}
				return result;
			}

			/// <summary>
			/// Acquires calibration group curves.
			/// </summary>
			/// <param name="group">Group ID</param>
			/// <param name="calbCurve">Calibration curves(out)</param>
			/// <returns></returns>
			public IoModuleResult GetCalCurve_Group(short group, out LSSCalibCurve calbCurve)
			{
				var result = IoModuleResult.E_FAIL;
				calbCurve = null;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					(result, calbCurve) = _selectedDataProcDetector.GetGroupCalibCurve(group);
				}
				return result;
			}

			/// <summary>
			/// Sets up calibration curves
			/// </summary>
			/// <param name="calbCurves">Calibration curve</param>
			/// <returns></returns>
			[Obsolete("Do not use.")]
			public IoModuleResult SetCalCurve(List<LSSCalibCurve> calbCurves)
			{
				var result = IoModuleResult.E_FAIL;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					_selectedDataProcDetector.CalibCurves = calbCurves;
					result = IoModuleResult.S_OK;
				}
				return result;
			}

			/// <summary>
			/// Acquires calibration peaks.
			/// </summary>
			/// <param name="calbPeaks">Calibration peaks(out)</param>
			/// <returns></returns>
			public IoModuleResult GetCalPeakAll(out List<LSSCalibPeak> calbPeaks)
			{

				var result = IoModuleResult.E_FAIL;
				calbPeaks = new List<LSSCalibPeak>();

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					foreach (var peak in _selectedDataProcDetector.CalibPeaks)
					{
						calbPeaks.Add(peak.Clone());
					}
					result = IoModuleResult.S_OK;
				}
				return result;
			}

			/// <summary>
			/// Sets up calibration peaks
			/// </summary>
			/// <param name="calbPeaks">Calibration peaks</param>
			/// <returns></returns>
			[Obsolete("Do not use.")]
			 public IoModuleResult SetCalPeak(List<LSSCalibPeak> calbPeaks)
			{
				var result = IoModuleResult.E_FAIL;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					_selectedDataProcDetector.CalibPeaks = calbPeaks;
					result = IoModuleResult.S_OK;
				}

				return result;
			}

			/// <summary>
			/// Acquires calibration group curve information.
			/// </summary>
			/// <param name="calbCurves">Calibration group curve information.(out)</param>
			/// <returns></returns>
			public IoModuleResult GetCalCurve_GroupAll(out List<LSSCalibCurve> calbCurves)
			{
				var result = IoModuleResult.E_FAIL;
				calbCurves = new List<LSSCalibCurve>();

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					foreach (var curve in _selectedDataProcDetector.GroupCalibCurves)
					{
						calbCurves.Add(curve.Clone());
					}
					result = IoModuleResult.S_OK;
				}
				return result;
			}

			/// <summary>
			/// Sets up calibration group curve information.
			/// </summary>
			/// <param name="calbCurves">Calibration group curve information.</param>
			/// <returns></returns>
			[Obsolete("Do not use.")]
			public IoModuleResult SetCalCurve_Group(List<LSSCalibCurve> calbCurves)
			{
				var result = IoModuleResult.E_FAIL;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					_selectedDataProcDetector.GroupCalibCurves = calbCurves;
					result = IoModuleResult.S_OK;
				}
				return result;
			}

			/// <summary>
			/// Acquires calibration group peak information.
			/// </summary>
			/// <param name="calbPeaks">Calibration group peak information.(out)</param>
			/// <returns></returns>
			public IoModuleResult GetCalPeak_GroupAll(out List<LSSCalibPeak> calbPeaks)
			{

				var result = IoModuleResult.E_FAIL;
				calbPeaks = new List<LSSCalibPeak>();

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					foreach (var curve in _selectedDataProcDetector.GroupCalibPeaks)
					{
						calbPeaks.Add(curve.Clone());
					}
					result = IoModuleResult.S_OK;
				}
				return result;
			}

			/// <summary>
			/// Sets up calibration group peak information.
			/// </summary>
			/// <param name="calbPeaks">Calibration group peak information.</param>
			/// <returns></returns>
			[Obsolete("Do not use.")]
			public IoModuleResult SetCalPeak_Group(List<LSSCalibPeak> calbPeaks)
			{
				var result = IoModuleResult.E_FAIL;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					_selectedDataProcDetector.GroupCalibPeaks = calbPeaks;
					result = IoModuleResult.S_OK;
				}
				return result;
			}

			#endregion

			#region Sample

			/// <summary>
			/// Acquires standard sample dataset information.
			/// </summary>
			/// <param name="level"></param>
			/// <param name="time"></param>
			/// <param name="fullName"></param>
			/// <param name="name"></param>
			/// <returns></returns>
			public IoModuleResult GetCalDataName(short level, short time, out string fullName, out string name)
			{
				var result = IoModuleResult.E_FAIL;
				fullName = string.Empty;
				name = string.Empty;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					result = _selectedDataProcDetector.CalibDataFile.GetFileName(level, time, out fullName, out name);
				}
				return result;
			}

			/// <summary>
			/// Acquires the average count of standard samples at the specified level.
			/// </summary>
			/// <param name="level">Level</param>
			/// <param name="averageTime">Aaverage count of standard samples</param>
			/// <returns></returns>
			public IoModuleResult GetAveTime(short level, out short averageTime)
			{
				var result = IoModuleResult.E_FAIL;
				averageTime = 0;

				if ((level > 64 || level <= 0))
				{
					return IoModuleResult.E_INVALIDARG;
				}

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					averageTime = _selectedDataProcDetector.CalibDataFile.av_times[level];
					result = IoModuleResult.S_OK;
				}
				return result;
			}

			/// <summary>
			/// Determines whether a calibration curve exists.
			/// </summary>
			/// <returns></returns>
			public IoModuleResult IsExistCalcurve()
			{
				var result = IoModuleResult.S_FALSE;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();
				if (_selectedDataProcDetector != null)
				{
					result = _selectedDataProcDetector.IsExistCalcurve();
				}
				return result;
			}

			/// <summary>
			/// Determines whether the built calibration curve is suitable.
			/// </summary>
			/// <param name="id">Compound ID (array number of calibration curve)</param>
			/// <returns></returns>
			public IoModuleResult IsValidateCalCurve(short id)
			{
				var result = IoModuleResult.S_FALSE;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();
				if (_selectedDataProcDetector != null)
				{
					result = _selectedDataProcDetector.IsValidateCalCurve(id);
				}
				return result;
			}

			/// <summary>
			/// Determines whether the built calibration curve is suitable.
			/// </summary>
			/// <param name="group">Group ID (Array number of GroupCalibCurve)</param>
			/// <returns></returns>
			public IoModuleResult IsValidateCalCurve_Group(short group)
			{
				var result = IoModuleResult.S_FALSE;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					result = _selectedDataProcDetector.IsValidateCalCurve_Group(group);
				}
				return result;
			}

			/// <summary>
			/// Gets the group information
			/// </summary>
			/// <param name="level">Level number (1 ~ 64)</param>
			/// <param name="id">Compound ID (Array number of Calib Peak)</param>
			/// <param name="calPeak">Calibration peak information</param>
			/// <returns>Result of acquisition</returns>
			public IoModuleResult GetCalInfo(short level, short id, out List<LSSCalibPeak> calPeak)
			{
				var result = IoModuleResult.S_FALSE;
				calPeak = new List<LSSCalibPeak>();

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					result = _selectedDataProcDetector.GetCalInfo(level, id, out calPeak);
				}
				return result;
			}

			/// <summary>
			/// Gets the group information
			/// </summary>
			/// <param name="level">Level number (1 ~ 64)</param>
			/// <param name="group">Group ID</param>
			/// <param name="calPeak">Calibration peak information</param>
			/// <returns>Result of acquisition</returns>
			public IoModuleResult GetCalInfo_Group(short level, short group, out List<LSSCalibPeak> calPeak)
			{
				var result = IoModuleResult.S_FALSE;
				calPeak = new List<LSSCalibPeak>();

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					result = _selectedDataProcDetector.GetGroupCalInfo(level, group, out calPeak);
				}
				return result;
			}

			/// <summary>
			/// Replaces a data file name.
			/// </summary>
			/// <param name="beforeName">Defore name</param>
			/// <param name="afterName">After name</param>
			public IoModuleResult ReplaceDataFileName(string beforeName, string afterName)
			{
				var result = IoModuleResult.S_FALSE;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					result = _selectedDataProcDetector.ReplaceDataFileName(beforeName, afterName);
				}

				return result;
			}



			/// <summary>
			/// Gets the address of a standard measurement data set.
			/// </summary>
			/// <param name="level">Level (1-)</param>
			/// <param name="time">Repeat number (1-)</param>
			/// <param name="calDataInfo">Address of standard sample data set</param>
			/// <returns>Processing result</returns>
			public IoModuleResult GetCalDataInfoPtr(short level, short time, out LSSCalibDataInfo calDataInfo)
			{
				var result = IoModuleResult.S_FALSE;

				calDataInfo = null;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					(result, calDataInfo) = _selectedDataProcDetector.GetCalDataInfoPtr(level, time);
				}

				return result;
			}
			#endregion

			#region Qualitative analysis
			/// <summary>
			/// Qualitative analysis
			/// </summary>
			/// <param name="sampleInfo">Sample information</param>
			/// <returns></returns>
			public IoModuleResult Identification(SampleInfoObject sampleInfo)
			{
				IoModuleResult result = IoModuleResult.E_FAIL;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				var dataProcObject = GetDataProcObject();

				if ((_selectedDataProcDetector != null) && (dataProcObject != null))
				{
					LSSDataProcObject pro = GetDataProcObject();
					if (pro != null)
					{
						result = pro.PeakIdentification(sampleInfo, _selectedDataProcDetector);
					}
				}
				return _dataObject.SetLastError(result);
			}
			#endregion

			/// <summary>
			/// Acquires the IS measurement result.(Compound ID)
			/// </summary>
			/// <param name="is_grno">IS number</param>
			/// <param name="compId">Compound ID</param>
			/// <returns>Processing result</returns>
			public IoModuleResult GetISCompoundID(short is_grno, out short compId)
			{
				var result = IoModuleResult.E_FAIL;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				compId = 0;

				if (_selectedDataProcDetector != null)
				{
					result = _selectedDataProcDetector.GetISCompoundID(is_grno, out compId);
				}
				return result;
			}

			/// <summary>
			/// Acquires the IS measurement result.(Group ID)
			/// </summary>
			/// <param name="is_grno">IS number</param>
			/// <param name="groupId">Group ID</param>
			/// <returns>Processing result</returns>
			public IoModuleResult GetISGroupID(short is_grno, out short groupId)
			{
				var result = IoModuleResult.E_FAIL;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				groupId = 0;

				if (_selectedDataProcDetector != null)
				{
					result = _selectedDataProcDetector.GetISGroupID(is_grno, out groupId);
				}
				return result;
			}

			/// <summary>
			/// Get the number of Peaks detected in the selected detector
			/// </summary>
			/// <param name="detectorChannelNo">Detector No.</param>
			/// <param name="totalPeakCnt">Number of peaks detected by the specified detector</param>
			/// <returns></returns>
			public IoModuleResult GetTotalPeaks(short detectorChannelNo, out short totalPeakCnt)
			{
				var result = IoModuleResult.E_FAIL;
				totalPeakCnt = 0;

				//Specified analysis object (Not Dispose)
				InitializeSelectedDataProcDetector();

				var channel = _selectedDataProcDetector?.GetChannel(detectorChannelNo);
				if (channel != null)
				{
					//Detctor No peak count get
					result = channel.GetTotalPeaks(out totalPeakCnt);
				}

				return result;
			}

			/// <summary>
			/// Initialize this setting since the calibration line has been overwritten in the /Swich axis/ event of Form
			/// </summary>
			/// <param name="id">Prepare for compound ID or group ID calibration curve.</param>
			/// <param name="bClearCalPeak">If true, New create</param>
			/// <returns></returns>
			public IoModuleResult ClearCalcurve(short id, bool bClearCalPeak = true)
			{
				var result = IoModuleResult.E_FAIL;

				if (_selectedDataProcDetector != null)
				{
					result = _selectedDataProcDetector.ClearCalCurve(id, bClearCalPeak);
				}
				return result;
			}

			/// <summary>
			/// Initialize this setting since the calibration line has been overwritten in the /Swich axis/ event of Form
			/// </summary>
			/// <param name="nGroup">Prepare for group ID calibration curve.</param>
			/// <param name="bClearCalPeak">If true, New create</param>
			/// <returns></returns>
			public IoModuleResult ClearCalcurve_Group(short nGroup, bool bClearCalPeak = true)
			{
				var result = IoModuleResult.E_FAIL;

				if (_selectedDataProcDetector != null)
				{
					result = _selectedDataProcDetector.ClearCalcurve_Group(nGroup, bClearCalPeak);
				}
				return result;
			}

			/// <summary>
			/// Execute peak pick, qualitatives, and quantization
			/// </summary>
			/// <returns></returns>
			public IoModuleResult CalculateData()
			{
				var result = IoModuleResult.S_OK;

				//Peak pick
				if (result.Succeeded() == true)
				{
					result = PeakPick();
					result.IfFailedLogError("Failed Peak Pick");
				}

				//Identification
				if (result.Succeeded() == true)
				{
					result = Identification(_dataObject.SampleInfo);
					if (result == IoModuleResult.QUANTI_E_NOTPEAKDETECT)
					{
						result = IoModuleResult.S_OK;
					}
					result.IfFailedLogError("Failed Identification");
				}

				//Calculating the column performance
				if (result.Succeeded() == true)
				{
					ColPerfomParam param = _selectedDataProcDetector.ColPerformParam;
					result = GetDataProcObject().ColumnPerformance(_selectedDataProcDetector, param.ColumnLen);
					if (result == IoModuleResult.QUANTI_E_NOTPEAKDETECT)
					{
						result = IoModuleResult.S_OK;
					}
					result.IfFailedLogError("Failed calculate Column Perfomance");
				}
				return result;
			}


			/// <summary>
			/// Quantitative analysis
			/// </summary>
			/// <param name="sampleInfo">Sample information</param>
			/// <param name="quantMode">Additional information at calculation</param>
			/// <param name="sampleInfoOption">Sample information(Localize)</param>
			public IoModuleResult QuantitateAllIDs(SampleInfoObject sampleInfo, long quantMode = 0, LSSSampleInfoOption sampleInfoOption = null)
			{
				var result = IoModuleResult.S_OK;

				//Set the data set required to analyze the standard solution
				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					result = _selectedDataProcDetector.Quantitate(sampleInfo, quantMode, sampleInfoOption);
				}
				return result;
			}

			#region PDA purity calculation
			/// <summary>
			/// Specified channel of purity calculation
			/// </summary>
			/// <param name="channelNo">Purity channel No.</param>
			/// <param name="RT">Function for calling purity check material from compounds of identification assumption </param>
			/// <param name="nCalcMode">Purity calculation mode</param>
			/// <param name="nTotalPurityBaselieComp">Total purity operations of base line accounted for Peak2Valley</param>
			/// <param name="lTotalPurityRefFactor">Set need to %. If I have to 100 times, 100th resolution</param>
			/// <returns>Processing result</returns>
			public IoModuleResult CalcPurityforID(int channelNo, long RT, PDA_Purity_Mode nCalcMode,
				short nTotalPurityBaselieComp = 0, long lTotalPurityRefFactor = 100)
			{
				var result = IoModuleResult.S_OK;

				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					var channel = _selectedDataProcDetector.GetChannel(channelNo);
					if (channel != null)
					{
						var pdaRawObj = _dataObject.GetLssStgObject("Calvetix.LabSolutions.IO.LSSRawData.PDARawDataObject")
							as LSSRawData.PDARawDataObject;
						result = channel.CalcPurityforID(RT, nCalcMode, pdaRawObj, nTotalPurityBaselieComp, lTotalPurityRefFactor);
					}
				}

				return result;
			}

			/// <summary>
			/// Purity calculation (all peaks)
			/// </summary>
			/// <param name="nTotalPurityBaselieComp">Total purity operations of base line accounted for Peak2Valley</param>
			/// <param name="lTotalPurityRefFactor">Set need to %. If I have to 100 times, 100th resolution</param>
			/// <returns>Error code</returns>
			public IoModuleResult CalcPurityforAllIDs(short nTotalPurityBaselieComp = 0, long lTotalPurityRefFactor = 100)
			{
				var result = IoModuleResult.S_OK;

				InitializeSelectedDataProcDetector();

				if (_selectedDataProcDetector != null)
				{
					LSSRawData.PDARawDataObject pdaRawObj = _dataObject.GetLssStgObject("Calvetix.LabSolutions.IO.LSSRawData.PDARawDataObject")
									as LSSRawData.PDARawDataObject;
					foreach (var channel in _selectedDataProcDetector.Channels)
					{
						if (channel != null)
						{
							result =
								channel.CalcPurityforAllIDs(pdaRawObj, nTotalPurityBaselieComp, lTotalPurityRefFactor);
						}
					}
				}
				return result;
			}
			#endregion
		}
	}
}
