using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSRawData;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// The current PDA spectrum of a data file: read at a retention time from the file's PDA 3D raw
    /// data (or by spectrum-table row, PDASpectrumMng.Table.cs), and its lambda max / lambda min
    /// (local maxima and minima inside a wavelength range, at most PDA_DTPROC_LAMBDA_PICK_MAX each,
    /// strongest first; wavelengths in 1/100 nm as in the wavelength table).
    /// </summary>
    public partial class PDASpectrumMng
    {
        private readonly FileObject _fileObj;
        private UVSpectrumData _spectrum;
        private PDALamdaInfo _lambda = new PDALamdaInfo();

        public PDASpectrumMng(FileObject fileObj)
        {
            _fileObj = fileObj;
        }

        /// <summary>Reads the spectrum nearest to the retention time (ms) and makes it the current one.</summary>
        internal IoModuleResult GetPDASpectrum(out UVSpectrumData spectrum, int retentionTime, short channelNo)
        {
            spectrum = null;
            _spectrum = null;
            _lambda = new PDALamdaInfo();
            var rawData = _fileObj?.GetLssStgObject(typeof(PDARawDataObject).FullName) as PDARawDataObject;
            if (rawData == null)
            {
                return IoModuleResult.RAWDATA_E_RAWDATA_NODATA;
            }
            IoModuleResult ret = rawData.GetPDASpectrum(out PDASpectrumObject pdaSpectrum, retentionTime, 0);
            if (Tool.Succeeded(ret) && pdaSpectrum != null)
            {
                _spectrum = pdaSpectrum.SpectrumData.Clone();
                spectrum = _spectrum.Clone();
            }
            return _spectrum == null && Tool.Succeeded(ret) ? IoModuleResult.RAWDATA_E_RAWDATA_NODATA : ret;
        }

        internal IoModuleResult GetSpectrum_UVSpecData(int retentionTime, out UVSpectrumData spectrum)
        {
            return GetPDASpectrum(out spectrum, retentionTime, 0);
        }

        internal IoModuleResult GetData(out UVSpectrumData spectrum)
        {
            spectrum = _spectrum?.Clone();
            return spectrum == null ? IoModuleResult.E_FAIL : IoModuleResult.S_OK;
        }

        /// <summary>Finds the lambda max and min of the current spectrum between the two wavelengths.</summary>
        internal IoModuleResult CalcLambda(int startWavelength, int endWavelength)
        {
            _lambda = new PDALamdaInfo();
            if (_spectrum == null)
            {
                return IoModuleResult.E_FAIL;
            }
            List<int> waves = _spectrum.plWavelength;
            List<double> values = _spectrum.pdSpecInt;
            var maxima = new List<int>();
            var minima = new List<int>();
            for (int i = 1; i < values.Count - 1 && i < waves.Count - 1; i++)
            {
                if (waves[i] < startWavelength || waves[i] > endWavelength)
                {
                    continue;
                }
                if (values[i] > values[i - 1] && values[i] >= values[i + 1])
                {
                    maxima.Add(i);
                }
                else if (values[i] < values[i - 1] && values[i] <= values[i + 1])
                {
                    minima.Add(i);
                }
            }
            foreach (int i in maxima.OrderByDescending(i => values[i]).Take(PDASpectrumTableStruct.PDA_DTPROC_LAMBDA_PICK_MAX))
            {
                _lambda.LamdaMaxDataList.Add(new PDALamdaDataInfo { Wavelength = waves[i] });
            }
            foreach (int i in minima.OrderBy(i => values[i]).Take(PDASpectrumTableStruct.PDA_DTPROC_LAMBDA_PICK_MAX))
            {
                _lambda.LamdaMinDataList.Add(new PDALamdaDataInfo { Wavelength = waves[i] });
            }
            return IoModuleResult.S_OK;
        }

        internal IoModuleResult GetLambdaInfo(out PDALamdaInfo lambdaInfo)
        {
            lambdaInfo = _lambda.Clone();
            return IoModuleResult.S_OK;
        }
    }
}
