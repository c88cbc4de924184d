/*
 * Holds helpers for mass data processing: flag and status enums nested in MassDataProcObject, a
 * straight-line baseline segment, and a second-difference filter. BaselineSegment interpolates a
 * baseline height and subtracts it from a peak table's two points. HighPassFilter rewrites a range
 * of an intensity list in place. The two classes share no state.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Calvetix.LabSolutions.IO.Generic;

using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;


using MassDataProcIO = Calvetix.LabSolutions.IO.MassDataProc;
using System.Linq;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject : LssStgObject
    {
        internal partial class ManualIdent
        {

            public ManualIdent()
            {
            }

        }//ManualIndent

        /// <summary>
        /// Each member is a distinct bit, so options can be combined, e.g. Formula | Mz = 5.
        /// </summary>
        [Flags]
        private enum AdductOpt
        {
            Formula = (1 << 0),
            Polarity = (1 << 1),
            Mz = (1 << 2),
            Mz_space = (1 << 3),
            Plus = (1 << 4),
        }

        private enum ChangeStatus
        {
            Same,
            Different,
            Empty,
        }
    }//class MassDataProcObject

    /// <summary>
    /// 直線式でベースラインを求める場合に使う
    /// </summary>
    internal class BaselineSegment
    {
        int _x1;                // x1of baseline segment    
        int _x2;                // x2 of baseline segment

        double _y1;             // y1 of baseline segment
        double _y2;             // y2 of baseline segment

        internal BaselineSegment()
        {
            _x1 = 0; _x2 = 0;
            _y1 = 0; _y2 = 0;
        }


        internal BaselineSegment(int x1, int x2, double y1, double y2)
        {
            _x1 = x1; _x2 = x2;
            _y1 = y1; _y2 = y2;
        }

        internal void SetPoint(int x1, int x2, double y1, double y2)
        {
            _x1 = x1; _x2 = x2;
            _y1 = y1; _y2 = y2;
        }

        internal double GetY(long x)
        {
            // An x that matches an endpoint returns the stored y without dividing.
            if (_x1 == x) return _y1;

            if (_x2 == x) return _y2;

            //(x2-x)*y1 + (x-x1)*y2
            //-------
            //  x2-x1
            return (_y1 * (_x2 - x) + _y2 * (x - _x1)) / (_x2 - _x1);
        }//GetY

        internal void CorrectBase(MassPeakTable massPeakTbl)
        {
            // Heights before baseline subtraction must already be set, since H1 and H2 are derived
            // from them.
            massPeakTbl.H1 = massPeakTbl.H1PreBS - this.GetY(massPeakTbl.T1);
            massPeakTbl.H2 = massPeakTbl.H2PreBS - this.GetY(massPeakTbl.T2);
        }
    }//class BaselineSegment

    internal class HighPassFilter
    {
        // x(n)+x(n+2)-2*x(n+1) のようなプログラムを効率よくこなしてくれるクラス

        double m_factor;

        internal HighPassFilter(double factor = 1.0)
        {
            // The kernel (-1, 2, -1) has squared length 6, so factor 1.0 yields a unit-norm
            // kernel.
            m_factor = factor / Math.Sqrt(6.0);
        }

        internal void Filter(List<double> intens, int start, int end)
        {
            if (start >= intens.Count)
            {
                return;
            }

            if (intens.Count == 0)
            {
                return;
            }

            if (start == end)
            {// 要素数が0のとき
                return;
            }

            var coeff = m_factor;
            // x0 carries the original left neighbour because intens[i-1] has already been
            // overwritten; end is exclusive.
            var x0 = intens[start];
            for (int i = start + 1; i < end - 1; i++)
            {
                var x1 = intens[i];
                var x2 = intens[i + 1];
                //-(x0-2*x1+x2)
                intens[i] = (-x0 + 2 * x1 - x2) * coeff;
                x0 = x1;
            }

            // The first and last points lack two neighbours and are zeroed; e.g. start=0, end=4
            // filters indices 1 and 2.
            intens[start] = intens[end - 1] = 0;
        }
    }//class HighPassFilter
}
