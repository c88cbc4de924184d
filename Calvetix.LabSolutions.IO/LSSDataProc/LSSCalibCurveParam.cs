using System;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Structure for storing calibration curve parameters.
    /// </summary>
    [Serializable]
    public class LSSCalibCurveParam
    {
        public Int16 id_no { get; set; } // ID number
        public Int16 function { get; set; } // distribution function and characteristic approximation parameters
        public Int16 weighted_regression { get; set; } // weighted approximation presence
        /// <summary>
        /// Calibration curve is forced through the origin
        /// </summary>
        public Int16 zero_through { get; set; } // zero cross?
        public Int16 level_max { get; set; } // concentration level up to maximum
        public Int16 axis_orn { get; set; } // plot series directional setting presence flag
        public Int16 axisX { get; set; } // x-axis direction setting
        public Int16 axisY { get; set; } // y-axis direction setting
        /// <summary>
        /// Always three entries, filled with zero.
        /// </summary>
        public Int16[] reserve { get; set; } = new Int16[3]; // future expansion reservation

        /// <summary>
        /// Constructor
        /// </summary>
        public LSSCalibCurveParam()
        {
        }

        /// <summary>
        /// Copy.
        /// </summary>
        /// <returns></returns>
        public LSSCalibCurveParam Clone()
        {
            return Tool.DeepCopy(this);
        }
    }
}
