using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.LSSRawData;
using static Calvetix.LabSolutions.IO.LSSRawData.PDARawDataStruct;

namespace Calvetix.LabSolutions.IO.Data.PDA
{
	/// <summary>
	/// PDA measurement parameter management class
	/// </summary>
	public class PDAParamMng
	{
		/// <summary>
		/// LSS Data process object
		/// </summary>
		private LSSDataProcObject _lssDataProcObj;
		/// <summary>
		/// File object
		/// </summary>
		private FileObject _fileObj;
		/// <summary>
		/// PDA Rawdata object
		/// </summary>
		private PDARawDataObject _pdaRawDataObj;
		private string _ClassName = string.Empty;

		/// <summary>
		/// Constoructor
		/// </summary>
		public PDAParamMng(FileObject fileObj, string ClassName)
		{
			this._fileObj = fileObj;
			this._ClassName = ClassName;
		}

		/// <summary>
		/// Get LSS DataProcObject
		/// </summary>
		/// <returns>Active Data Prpc Object</returns>
		private LSSDataProcObject GetLSSDataProcObj()
		{
			// Lazily fetched and cached on first use; stays null when no file object was given, so
			// callers must not assume it exists.
			if (_lssDataProcObj == null && _fileObj != null)
			{
				//Specify LSS Data process object
				_lssDataProcObj = (LSSDataProcObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.LSSDataProc.LSSDataProcObject");
			}
			return _lssDataProcObj;
		}

		/// <summary>
		/// Loading PDA multi CR table
		/// </summary>
		/// <returns>Loading result</returns>
		public IoModuleResult LoadPDAMultiCRTable()
		{
			//Return value
			int iRetVal = 0;
			//Instance acquisition
			GetLSSDataProcObj();
			//Load multi CR table
			_lssDataProcObj.LoadPDAMultiCRTable(true);
			// Always returns 0 regardless of what the load call did, so a failed load is not
			// reported to the caller.
			return (IoModuleResult)iRetVal;
		}

		/// <summary>
		/// Specified chromatogram number retrieved PDA Multi CR's table acquired data
		/// </summary>
		/// <param name="ChromatogramNumber"> Eg Detector number .Start from 0.</param>
		/// <param name="pdaMultiCRTableData"> Returns the PDA multi-table data at the specified chromatogram number</param>
		/// <returns>Result of process</returns>
		public IoModuleResult GetMultiCRTableData(int ChromatogramNumber, out PDAMultiCRTableData pdaMultiCRTableData)
		{
			//Return value
			int iRetVal = 0;
			//Initialization
			pdaMultiCRTableData = null;
			//Instance acquisition
			GetLSSDataProcObj();
			//Acquisition of data
			_lssDataProcObj.GetMultiCRTableData(ChromatogramNumber, out pdaMultiCRTableData);
			// As with loading, the status returned to the caller is always 0 and does not reflect
			// the acquisition outcome.
			return (IoModuleResult)iRetVal;
		}

		/// <summary>
		/// Get the entire setting for the PDA Multi CR's table
		/// </summary>
		/// <param name="pdaMultiCRTable"> Returns PDA Multi CR TABLE data</param>
		/// <returns>Resetting process result</returns>
		public IoModuleResult GetWholeMultiCRTable(out PDAMultiCRTable pdaMultiCRTable)
		{
			//Initialization
			pdaMultiCRTable = null;
			//Instance acquisition
			GetLSSDataProcObj();
			// Unlike the two methods above, this passes through the real result; it needs the
			// data-processing object to be non-null.
			return _lssDataProcObj.GetWholeMultiCRTable(out pdaMultiCRTable);
		}
		
		/// <summary>
		/// Get PDA rowdata object
		/// </summary>
		/// <param name="className">Class name</param>
		/// <returns>PDA rowsta object</returns>
		private PDARawDataObject GetPDARawDataObj(string className)
		{
			// The raw data object is fetched once and cached; later calls reuse it even if a
			// different class name is passed.
			if (_pdaRawDataObj == null && _fileObj != null)
			{
				//Specify LSS Data process object
				_pdaRawDataObj = (PDARawDataObject)_fileObj.GetLssStgObject(className);
			}
			return _pdaRawDataObj;
		}

		/// <summary>
		/// Get number of measurement Multi CR table included in active or inactive channel
		/// </summary>
		/// <param name="multiTableCount">Number of measurement Multi CR table</param>
		/// <returns></returns>
		public IoModuleResult GetPDAMultiTableCount(ref short multiTableCount)
		{
			// Zeroed first so the count is 0 on every failure path, including the early E_FAIL
			// return.
			var result = IoModuleResult.S_OK;
			multiTableCount = 0;

			//Confirm existence of PDA raw data
			GetPDARawDataObj(_ClassName);

			//If PDA raw dasta object ig null, this process skip.
			if (_pdaRawDataObj != null)
			{
				//Get PDA status
				_pdaRawDataObj.GetStatus(out S_PDA_STATUS status);
				//If there is no PDA data in the qlss3 sample file, exit the processing with an error.
				if (status.exist_flag == 0)
				{
					// A missing raw data object is tolerated and counting continues, but a present
					// object whose status reports no PDA data fails immediately.
					return IoModuleResult.E_FAIL;
				}
			}

			//Instance acquisition
			GetLSSDataProcObj();
			// Only the data-processing object is required here; if it cannot be obtained the
			// result is E_FAIL and the count stays 0.
			if (_lssDataProcObj != null)
			{
				//Get multi CR's table
				result = _lssDataProcObj.GetWholeMultiCRTable(out PDAMultiCRTable wholeMultiCRTable);
				//Obtaining normal results
				if (result.Succeeded() == true && wholeMultiCRTable.Table.Count > 0)
				{
					//Because the first one is the initial value at the time of settlement change, it is deleted.
					wholeMultiCRTable.Table.RemoveAt(0);

					//Acquisition of number of measurement Multi CR tables
					multiTableCount = (short)wholeMultiCRTable.Table.Count;
				}
			}
			else
			{
				result = IoModuleResult.E_FAIL;//Error out parameter default settings
			}
			return result;
		}
	}
}
