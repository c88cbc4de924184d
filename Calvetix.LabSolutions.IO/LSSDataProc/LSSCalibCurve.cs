using System;
using System.Reflection;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Calibration curve structure.
    /// </summary>
    [Serializable]
    public class LSSCalibCurve
    {
        public Int16 id_no { get; internal set; } // ID number
        public Int16 cal_flag { get; internal set; } // calibration curve present flag?
        public Int16 function { get; internal set; } // calibration curve distribution target / characteristic approximate expression
        public Int16 weighted_regression { get; internal set; } // weighted regression / absence (same as input item)
        public Int16 calib_calc_flag { get; internal set; }
        public Int64 cal_level { get; internal set; } // number of concentration levels
        public Int64 cal_point { get; internal set; } // number of measurement points
        public Double f3 { get; internal set; } // f3 calibration curve coefficient
        public Double f2 { get; internal set; } // f2 calibration curve coefficient
        public Double f1 { get; internal set; } // f1 calibration curve coefficient
        public Double f0 { get; internal set; } // f0 calibration curve coefficient
        public Double rr1 { get; internal set; } // after calibration curve calculation R squared (primary)
        public Double rr2 { get; internal set; } // after calibration curve calculation R squared (secondary)
        public Double rss { get; internal set; } // residual sum of squares after calibration curve calculation (all)
        public Double blank_offset { get; internal set; } // double offset measurement value

        /// <summary>
        /// Constructor
        /// </summary>
        public LSSCalibCurve()
        {
        }

        /// <summary>
        /// Copy.
        /// </summary>
        /// <returns></returns>
        public LSSCalibCurve Clone()
        {
            return Tool.DeepCopy(this);
        }

        /// <summary>
        /// Compares every public property through reflection; properties added later are included
        /// automatically.
        /// </summary>
        public override bool Equals(object obj)
        {
            LSSCalibCurve other = obj as LSSCalibCurve;
            if (other != null)
            {
                PropertyInfo[] propertyInfoOfOther = other.GetType().GetProperties();

                foreach (var tmpData in propertyInfoOfOther)
                {
                    // Get property' value.
                    var x = tmpData.GetValue(other, null);
                    var y = this.GetType().GetProperty(tmpData.Name).GetValue(this, null);
                    // All properties are value types, so x is never null here.
                    if (!x.Equals(y))
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // Combines all fields in a fixed order, so any two instances that are Equal get the
            // same hash.
            var hashCode = 1999155743;
            hashCode = hashCode * -1521134295 + id_no.GetHashCode();
            hashCode = hashCode * -1521134295 + cal_flag.GetHashCode();
            hashCode = hashCode * -1521134295 + function.GetHashCode();
            hashCode = hashCode * -1521134295 + weighted_regression.GetHashCode();
            hashCode = hashCode * -1521134295 + calib_calc_flag.GetHashCode();
            hashCode = hashCode * -1521134295 + cal_level.GetHashCode();
            hashCode = hashCode * -1521134295 + cal_point.GetHashCode();
            hashCode = hashCode * -1521134295 + f3.GetHashCode();
            hashCode = hashCode * -1521134295 + f2.GetHashCode();
            hashCode = hashCode * -1521134295 + f1.GetHashCode();
            hashCode = hashCode * -1521134295 + f0.GetHashCode();
            hashCode = hashCode * -1521134295 + rr1.GetHashCode();
            hashCode = hashCode * -1521134295 + rr2.GetHashCode();
            hashCode = hashCode * -1521134295 + rss.GetHashCode();
            hashCode = hashCode * -1521134295 + blank_offset.GetHashCode();
            return hashCode;
        }
    }
}
