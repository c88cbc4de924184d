namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// アナログ信号の単位情報<br/>
    /// *CAUTION:生データ読み取り側でのSIUnitの設定を見直し時にenum SIUnitを整理する必要がある
    /// </summary>
    public enum UnitType
    {
        /// <summary>(0)電圧[V] version2.8以前は ETX_UNITTYPE.UT_UVOLT</summary>
        UT_VOLT,		 // (0)Voltage [V] version2.8以前は UT_UVOLT
        /// <summary>
        /// Implicit values follow declaration order and match the numbers in these comments.
        /// Inserting a member shifts them.
        /// </summary>
        UT_ABS,			 // (1)Absorbance [Abs]
        UT_RI,			 // (2)Differential refractive index
        UT_SIE,			 // (3)Signal intensity
        UT_PRESS,		 // (4)Pressure [MPa]
        UT_TEMP,		 // (5)Temperature [deg C]
        UT_FLOW,		 // (6)Flow rate [mL/min]
        UT_CONC,		 // (7)Conc. [%]
        UT_TIME,		 // (8)Time [min]
        UT_LENGTH,	     // (9)Length [mm]
        UT_LINEARV,	     // (10)Linear Velocity [mm/sec]
        UT_LIGHTI,	     // (11)Light intensity [arb. unit]
        UT_PH,			 // (12)pH [pH]
        /// <summary>
        /// Unknown is set apart at 99, so new units can take 13 onward without a collision.
        /// </summary>
        UT_UNKNOWN = 99, // --- Unknown (other unit type) ---
    }
}
