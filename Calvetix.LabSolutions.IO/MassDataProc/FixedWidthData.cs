using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// The equally spaced counterpart of UnfixedWidthData that MassChromatoSmoothObject uses (the root
    /// CFixedWidthData is an empty class): a double buffer used as the
    /// intensities of a chromatogram (read from a copy, results written into the chromatogram's
    /// intensity array) or as a smoothing kernel. Its members follow UnfixedWidthData.
    /// </summary>
    internal class FixedWidthData
    {
        private uint _numData;
        private readonly uint _totalNum;
        private double[] _dataArray;
        private readonly int[] _intensities;

        /// <summary>A kernel object for a chromatogram of totalNum points (sized later by SetNumData).</summary>
        internal FixedWidthData(int[] intensities, uint totalNum)
        {
            _intensities = intensities;
            _totalNum = totalNum;
        }

        /// <summary>A data object: the first numData intensities are copied; results go to the same array.</summary>
        internal FixedWidthData(uint numData, int[] intensities)
        {
            _intensities = intensities;
            _totalNum = numData;
            if (SetNumData(numData))
            {
                for (int i = 0; i < numData && i < intensities.Length; i++) _dataArray[i] = intensities[i];
            }
        }

        /// <summary>Savitzky-Golay smoothing coefficients of a window of numData points (polynomial order 2 or 3 give the same ones).</summary>
        internal FixedWidthData(uint numData, int polynomialOrder)
        {
            _totalNum = numData;
            SetNumData(numData);
            uint m = numData / 2;
            for (uint i = 0; i <= m && m > 0; i++)
            {
                double w = 3.0 * (3.0 * m * m + 3.0 * m - 1.0 - 5.0 * i * i) / ((2.0 * m + 3.0) * (2.0 * m + 1.0) * (2.0 * m - 1.0));
                _dataArray[m + i] = w;
                _dataArray[m - i] = w;
            }
            if (m == 0) _dataArray[0] = 1.0;
        }

        internal bool SetNumData(uint arg)
        {
            if (_numData == arg && _dataArray != null) return true;
            _dataArray = new double[arg];
            _numData = arg;
            return true;
        }

        private double GetIntensity(int index)
        {
            if (_dataArray == null || _totalNum == 0) return 0;
            if (index < 0) return _dataArray[0];
            if (index >= _totalNum) return _dataArray[_totalNum - 1];
            return _dataArray[index];
        }

        private static double CalcWeight(double d) => System.Math.Exp(-(d * d));

        /// <summary>Gaussian weights of the offsets 1..n on one side (the centre is weighted by CalcBilateral).</summary>
        internal void CalcTimeWeight(double timeSigma)
        {
            for (int i = 0; i < _numData; i++) _dataArray[i] = CalcWeight((i + 1) / timeSigma);
        }

        /// <summary>The same weights for GC-MS data (one pass).</summary>
        internal void CalcTimeWeight_forGCMS(double timeSigma) => CalcTimeWeight(timeSigma);

        /// <summary>
        /// Bilateral smoothing of one point: neighbours on both sides weighted by the kernel and by a
        /// Gaussian of their intensity difference; the centre has weight 1. The result goes to the
        /// chromatogram's intensity array.
        /// </summary>
        internal IoModuleResult CalcBilateral(FixedWidthData weight, int num, int index, double intensity)
        {
            double centre = GetIntensity(index);
            double sum = centre, sumW = 1;
            for (int i = 0; i < num; i++)
            {
                foreach (double v in new[] { GetIntensity(index - i - 1), GetIntensity(index + i + 1) })
                {
                    double w = CalcWeight((centre - v) / intensity) * weight._dataArray[i];
                    sumW += w;
                    sum += w * v;
                }
            }
            double ret = sum / sumW;
            _intensities[index] = ret < 0 ? 0 : (int)ret;
            return IoModuleResult.S_OK;
        }

        internal IoModuleResult CalcBilateral_forGCMS(FixedWidthData weight, int num, int index, double intensity)
            => CalcBilateral(weight, num, index, intensity);

        /// <summary>Sets every element to a value.</summary>
        internal void OpEqual(double value)
        {
            for (int i = 0; i < _numData; i++) _dataArray[i] = value;
        }

        /// <summary>Sum of the elements from start to end (both included).</summary>
        internal double Integ(uint start, uint end)
        {
            double sum = 0;
            for (uint i = start; i <= end && i < _numData; i++) sum += _dataArray[i];
            return sum;
        }

        /// <summary>Convolution with a centred kernel (edges repeat the end values).</summary>
        internal void OpMultiplEqual(FixedWidthData kernel)
        {
            int half = (int)kernel._numData / 2;
            double[] result = new double[_numData];
            for (int j = 0; j < _numData; j++)
            {
                double s = 0;
                for (int k = 0; k < kernel._numData; k++) s += kernel._dataArray[k] * GetIntensity(j + k - half);
                result[j] = s;
            }
            _dataArray = result;
        }

        internal void OpMultiplEqual(double factor)
        {
            for (int i = 0; i < _numData; i++) _dataArray[i] *= factor;
        }

        /// <summary>Writes the data (negative values as 0) into target; returns the number of points written.</summary>
        internal uint GetData(uint num, int[] target)
        {
            uint n = System.Math.Min(System.Math.Min(num, _numData), (uint)target.Length);
            for (int i = 0; i < n; i++) target[i] = _dataArray[i] < 0 ? 0 : (int)_dataArray[i];
            return n;
        }
    }
}
