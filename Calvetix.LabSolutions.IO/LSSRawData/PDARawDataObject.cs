using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// PDA 3D raw data of a data file, which its callers reach by FileObject.PDARAWDATAOBJ; read over
    /// PDARawDataAccess, which reads its status, wavelength table and
    /// 3D raw data streams). Wavelengths are in nm*100 as in the table, band widths in nm, times in msec.
    /// </summary>
    internal class PDARawDataObject : LSSRawDataObject, Processing.IPDARawData
    {
        // The key under which the file object holds this storage object (GetLssStgObject).
        internal const string FileTag = FileObject.PDARAWDATAOBJ;
        private const string STGN_LSS_PDARAWDATA = "PDA 3D Raw Data";

        private PDARawDataAccess _pdaRawDataAccess;

        private PDARawDataAccessData _foreground;

        public PDARawDataObject()
        {
            _myStorageName = STGN_LSS_PDARAWDATA;
        }

        public override void ConnectFileObj(FileObject fileObj)
        {
            base.ConnectFileObj(fileObj);
            _pdaRawDataAccess = new PDARawDataAccess(_fileObj, this);
            _foreground = null;
        }

        internal override bool IsReadable()
        {
            return true;
        }

        // The conversion type of the data file, set by DataObject on loading for the action report.
        internal uint ConvertType { get; private set; }

        internal IoModuleResult SetMiscInfo(uint convertType)
        {
            ConvertType = convertType;
            return IoModuleResult.S_OK;
        }

        /// <summary>Reads the raw data once: data item, status, wavelength table and 3D data.</summary>
        private IoModuleResult Load()
        {
            if (_pdaRawDataAccess == null)
            {
                return IoModuleResult.E_FAIL;
            }
            if (_foreground != null)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult ret = _pdaRawDataAccess.LoadRawDataInfo();
            if (Tool.Succeeded(ret))
            {
                ret = _pdaRawDataAccess.ReadStatus();
            }
            if (Tool.Succeeded(ret))
            {
                ret = _pdaRawDataAccess.ReadWavelengthTable();
            }
            if (Tool.Succeeded(ret))
            {
                ret = _pdaRawDataAccess.Read3DRawData();
            }
            if (Tool.Succeeded(ret))
            {
                _pdaRawDataAccess.GetPDARawDataAccessData(PDARawDataAccess.FOREGROUNDDATA, out _foreground);
                // As PDARawDataAccess does for a data item without one: no factor means counts as they are.
                if (_foreground.ConversionFactor == 0.0d)
                {
                    _foreground.ConversionFactor = 1.0d;
                }
                if (_foreground.Status.exist_flag == 0 || _foreground.Status.DataCount <= 0 || _foreground.Wavelength.Count == 0)
                {
                    _foreground = null;
                    ret = IoModuleResult.COMMON_E_NOCHROMATO;
                }
            }
            return ret;
        }

        internal bool Contain3DRawData()
        {
            return _pdaRawDataAccess != null && _pdaRawDataAccess.Contain3DRawData();
        }

        internal void Clear3DDataBuffer()
        {
            _pdaRawDataAccess?.Clear3DDataBuffer();
            _foreground = null;
        }

        public bool IsExistData(int mode)
        {
            return Tool.Succeeded(Load()) && _pdaRawDataAccess.IsExistData(mode);
        }

        public void GetStatus(out PDARawDataStruct.S_PDA_STATUS status)
        {
            status = new PDARawDataStruct.S_PDA_STATUS();
            if (Tool.Succeeded(Load()))
            {
                _pdaRawDataAccess.GetStatus(out status);
            }
        }

        public IoModuleResult GetWavelengthTable(out List<int> wavelengthTable)
        {
            wavelengthTable = null;
            IoModuleResult ret = Load();
            if (Tool.Succeeded(ret))
            {
                wavelengthTable = _foreground.Wavelength.ToList();
            }
            return ret;
        }

        public override int GetChromatogramCount()
        {
            return Tool.Succeeded(Load()) ? 1 : 0;
        }

        /// <summary>The absorbance chromatogram at Wavelength: the mean of the table wavelengths within
        /// Wavelength ± BandWidth/2 (at least the nearest one) at each scan.</summary>
        public override IoModuleResult GetPDAChromatogram(out LSSChromatogramObject lssChrom, int Wavelength, short BandWidth)
        {
            lssChrom = null;
            IoModuleResult ret = Load();
            if (Tool.Failed(ret))
            {
                return ret;
            }

            List<int> table = _foreground.Wavelength;
            var columns = Enumerable.Range(0, table.Count).Where(i => Math.Abs(table[i] - Wavelength) <= BandWidth * 50).ToList();
            if (columns.Count == 0)
            {
                columns.Add(Tool.FindTargetElement(Wavelength, table));
            }

            var status = _foreground.Status;
            int count = status.DataCount;
            var chrom = new LSSChromatogramObject
            {
                Type = LSSChromGraphType.Chromatogram,
                Group = 1,
                Wave = Wavelength / 100f,
                Interval = (uint)status.SamplingRate,
                TotalPoints = (uint)count,
                StartPoint = 0,
                EndPoint = (uint)(count - 1),
                StartRT = status.StartTime,
                EndRT = status.StartTime + status.SamplingRate * (count - 1),
            };
            chrom.Allocate(count);
            for (int scan = 0; scan < count; scan++)
            {
                double sum = 0;
                foreach (int column in columns)
                {
                    sum += _foreground.DataBuffer.Get3DRawData((uint)scan, (uint)column);
                }
                chrom.ChromList[scan] = sum / columns.Count * _foreground.ConversionFactor;
            }
            chrom.MaxInt = chrom.ChromList.Max();
            chrom.MinInt = chrom.ChromList.Min();
            lssChrom = chrom;
            return IoModuleResult.S_OK;
        }

        public override IoModuleResult GetPDAChromatogram(out LSSChromatogramObject lssChrom, int Wavelength, short BandWidth, bool useDelayTime)
        {
            return GetPDAChromatogram(out lssChrom, Wavelength, BandWidth);
        }

        /// <summary>The max plot: at each scan the largest of the chromatograms (over BandWidth) at the table
        /// wavelengths from StartWavelength to EndWavelength (at StartWavelength when none lies between).</summary>
        public override IoModuleResult GetPDAMaxPlotChromatogram(out LSSChromatogramObject lssChrom, int StartWavelength, int EndWavelength, short BandWidth)
        {
            lssChrom = null;
            IoModuleResult ret = Load();
            if (Tool.Failed(ret))
            {
                return ret;
            }

            foreach (int wave in _foreground.Wavelength.Where(w => w >= StartWavelength && w <= EndWavelength).DefaultIfEmpty(StartWavelength).ToList())
            {
                GetPDAChromatogram(out LSSChromatogramObject chrom, wave, BandWidth);
                lssChrom = lssChrom ?? chrom;
                lssChrom.ChromList = lssChrom.ChromList.Zip(chrom.ChromList, Math.Max).ToList();
            }
            lssChrom.MaxInt = lssChrom.ChromList.Max();
            lssChrom.MinInt = lssChrom.ChromList.Min();
            return IoModuleResult.S_OK;
        }

        public override IoModuleResult GetPDAMaxPlotChromatogram(out LSSChromatogramObject lssChrom, int StartWavelength, int EndWavelength, short BandWidth, bool useDelayTime)
        {
            return GetPDAMaxPlotChromatogram(out lssChrom, StartWavelength, EndWavelength, BandWidth);
        }

        /// <summary>The spectrum of the scan nearest to retentionTime.</summary>
        public override IoModuleResult GetPDASpectrum(out PDASpectrumObject pdaSpectrum, int retentionTime, short BackCh)
        {
            pdaSpectrum = null;
            IoModuleResult ret = Load();
            if (Tool.Failed(ret))
            {
                return ret;
            }

            var status = _foreground.Status;
            int scan = status.SamplingRate <= 0 ? 0 : (int)Math.Round((retentionTime - status.StartTime) / (double)status.SamplingRate);
            scan = Math.Max(0, Math.Min(status.DataCount - 1, scan));
            List<double> intensities = _foreground.DataBuffer.Get3DRawData((uint)scan)
                .Take(_foreground.Wavelength.Count).Select(x => x * _foreground.ConversionFactor).ToList();

            var spectrum = new PDASpectrumObject();
            spectrum.SetWavelengthTable(_foreground.Wavelength.ToList());
            spectrum.SetSpectrumData(intensities);
            spectrum.RT = status.StartTime + scan * status.SamplingRate;
            spectrum.TotalPoints = (uint)intensities.Count;
            spectrum.StartWave = _foreground.Wavelength.First();
            spectrum.EndWave = _foreground.Wavelength.Last();
            spectrum.MaxInt = intensities.Max();
            spectrum.MinInt = intensities.Min();
            pdaSpectrum = spectrum;
            return IoModuleResult.S_OK;
        }

        public override uint GetTotalScanNumber()
        {
            return Tool.Succeeded(Load()) ? (uint)_foreground.Status.DataCount : 0;
        }

        // PDA data hold no 2D detector chromatograms or background chromatograms of their own: the same
        // answer as the base class gives for data without them.

        public override IoModuleResult GetLSSChromatoByChromatoNumber(out LSSChromatogramObject lssChrom, int ChromatogramNumber)
        {
            lssChrom = null;
            return IoModuleResult.S_OK;
        }

        public override IoModuleResult GetLSSChromatoByChromatoNumber(out LSSChromatogramObject lssChrom, int ChromatogramNumber, bool useDelayTime)
        {
            lssChrom = null;
            return IoModuleResult.S_OK;
        }

        public override IoModuleResult GetBackGroundChromato(short channelNo, out LSSChromatogramObject lssBackChrm)
        {
            lssBackChrm = null;
            return IoModuleResult.S_OK;
        }

        internal override IoModuleResult SetAllBackChromData(DataObject dataObj, string backgroundFilename)
        {
            return IoModuleResult.S_OK;
        }

        internal override IoModuleResult ClearAllBackChromData()
        {
            return IoModuleResult.S_OK;
        }

        public override IoModuleResult GetPDAChromatogramData(out LSSChromatogramObject lssChrom, short ConventionalChannelID,
            PDAChromatogramBranchType branchType = PDAChromatogramBranchType.Normal, PDAChromatogramFlag flag = PDAChromatogramFlag.Auto)
        {
            lssChrom = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>The name of the detector: the PDA raw data (status, wavelength table, 3D data item) hold none.</summary>
        public string GetDetectorName()
        {
            return string.Empty;
        }

        /// <summary>The wavelength table (nm*100) into spectrum, as the spectra below carry it.</summary>
        public IoModuleResult GetWavelengthTable(ref PDASpectrumObject spectrum)
        {
            IoModuleResult ret = GetWavelengthTable(out List<int> wavelengthTable);
            if (Tool.Succeeded(ret))
            {
                spectrum.SetWavelengthTable(wavelengthTable);
            }
            return ret;
        }

        /// <summary>The chromatogram at the single table wavelength nearest to Wavelength (no band).</summary>
        public IoModuleResult GetPDAChromatogram(out LSSChromatogramObject lssChrom, int Wavelength)
        {
            return GetPDAChromatogram(out lssChrom, Wavelength, 0);
        }

        /// <summary>
        /// The chromatogram a multi-chromatogram row asks for, taken as a plain (zero-order) chromatogram at its
        /// wavelength c_wave over its band width.
        /// </summary>
        public IoModuleResult GePDAChromatoWithZeroDet(Generic.Param.PDA.PDAMultiCRTableData multiCRTableData, out LSSChromatogramObject lssChrom, PDAChromatogramFlag flag)
        {
            return GetPDAChromatogram(out lssChrom, multiCRTableData.Derivative.c_wave, multiCRTableData.Derivative.bandwidth);
        }

        /// <summary>
        /// The spectrum at retentionTime: the mean of the scans within ±step of the nearest scan, less the mean of
        /// the spectra at backgroundStart and backgroundEnd when both are given (non-zero), smoothed by a moving
        /// mean over smoothingPoints wavelengths (none below 2); specType is stored in the spectrum.
        /// </summary>
        public IoModuleResult GetSpectrum(out PDASpectrumObject pdaSpectrum, int retentionTime, short step, int backgroundStart, int backgroundEnd, short smoothingPoints, short specType)
        {
            pdaSpectrum = null;
            IoModuleResult ret = Load();
            if (Tool.Failed(ret))
            {
                return ret;
            }

            List<double> intensities = MeanSpectrum(retentionTime, step);
            if (backgroundStart != 0 && backgroundEnd != 0)
            {
                List<double> start = MeanSpectrum(backgroundStart, step), end = MeanSpectrum(backgroundEnd, step);
                intensities = intensities.Select((x, i) => x - (start[i] + end[i]) / 2).ToList();
            }
            if (smoothingPoints > 1)
            {
                int half = smoothingPoints / 2;
                List<double> raw = intensities;
                intensities = raw.Select((x, i) => raw.Skip(Math.Max(0, i - half)).Take(Math.Min(raw.Count, i + half + 1) - Math.Max(0, i - half)).Average()).ToList();
            }

            var spectrum = new PDASpectrumObject();
            spectrum.SetWavelengthTable(_foreground.Wavelength.ToList());
            spectrum.SetSpectrumData(intensities);
            spectrum.RT = retentionTime;
            spectrum.TotalPoints = (uint)intensities.Count;
            spectrum.StartWave = _foreground.Wavelength.First();
            spectrum.EndWave = _foreground.Wavelength.Last();
            spectrum.MaxInt = intensities.Max();
            spectrum.MinInt = intensities.Min();
            spectrum.SpecType = specType;
            pdaSpectrum = spectrum;
            return IoModuleResult.S_OK;
        }

        public IoModuleResult GetSpectrumWithWaveTable(out PDASpectrumObject pdaSpectrum, int retentionTime, short step, int backgroundStart, int backgroundEnd, short smoothingPoints, short specType)
        {
            return GetSpectrum(out pdaSpectrum, retentionTime, step, backgroundStart, backgroundEnd, smoothingPoints, specType);
        }

        public IoModuleResult GetPDASpectrumWithAdvancedSetting(out PDASpectrumObject pdaSpectrum, int retentionTime, short step, int backgroundStart, int backgroundEnd, short smoothingPoints, short specType)
        {
            return GetSpectrum(out pdaSpectrum, retentionTime, step, backgroundStart, backgroundEnd, smoothingPoints, specType);
        }

        private List<double> MeanSpectrum(int retentionTime, int step)
        {
            var status = _foreground.Status;
            int scan = status.SamplingRate <= 0 ? 0 : (int)Math.Round((retentionTime - status.StartTime) / (double)status.SamplingRate);
            scan = Math.Max(0, Math.Min(status.DataCount - 1, scan));
            int first = Math.Max(0, scan - step), last = Math.Min(status.DataCount - 1, scan + step);
            int width = _foreground.Wavelength.Count;
            var sum = new double[width];
            for (int s = first; s <= last; s++)
            {
                double[] row = _foreground.DataBuffer.Get3DRawData((uint)s).Take(width).Select(x => (double)x).ToArray();
                for (int i = 0; i < width; i++)
                {
                    sum[i] += row[i];
                }
            }
            return sum.Select(x => x / (last - first + 1) * _foreground.ConversionFactor).ToList();
        }
    }
}
