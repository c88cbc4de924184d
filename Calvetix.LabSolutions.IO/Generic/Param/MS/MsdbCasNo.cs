using System.Xml.Serialization;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
	/// <summary>
	/// 1.13.0.0:CAS number used in Mass Spectrum database.
	/// </summary>
	public class MsdbCasNo
	{
		/// <summary> Left part of CAS number </summary>
		public int LeftNo { get; internal set; }

		/// <summary> Middle part of CAS number </summary>
		public int MiddleNo { get; internal set; }

		/// <summary> Check digit of CAS number </summary>
		public int CheckDigit { get; internal set; }


        /// <summary> Default constructor </summary>
        internal MsdbCasNo()
        {
        }

        /// <summary> Create the instance from a CAS number in string</summary>
        /// <param name="casNo">CAS NO in string format</param>
        internal MsdbCasNo(string casNo)
        {
            // casNo must not be null, because FromString calls Split on it directly.
            FromString(casNo);
        }

        /// <summary> Create the instance with a CAS number in string</summary>
        /// <param name="casNo">CAS NO in string format</param>
        internal void FromString(string casNo)
        {
            // Only input with exactly three dash-separated parts is parsed. Any other shape resets
            // all parts to 0, which IsEmpty reports as empty.
            var splittedCasNo = casNo.Split('-');
            if (splittedCasNo.Length == 3)
            {
                // A part that fails TryParse becomes 0 and no error is raised, so "50-x-0" is
                // stored as 50, 0, 0.
                int.TryParse(splittedCasNo[0], out int leftPart);
                int.TryParse(splittedCasNo[1], out int middlePart);
                int.TryParse(splittedCasNo[2], out int checkPart);

                this.LeftNo = leftPart;
                this.MiddleNo = middlePart;
                this.CheckDigit = checkPart;
            }
            else
            {
                this.LeftNo = 0;
                this.MiddleNo = 0;
                this.CheckDigit = 0;
            }
        }

        /// <summary> Convert the instance to CAS number in string</summary>
        /// <returns>CAS number in string</returns>
        public override string ToString()
        {
            // The middle part is padded to at least two digits, so 50, 0 and 0 print as "50-00-0".
            // Values of 10 or more print as they are.
            if (10 > this.MiddleNo)
            {
                return $"{this.LeftNo}-0{this.MiddleNo}-{this.CheckDigit}";
            }
            return $"{this.LeftNo}-{this.MiddleNo}-{this.CheckDigit}";
        }

		/// <summary> Clone this instance </summary>
		/// <returns>Cloned instance </returns>
		internal MsdbCasNo Clone()
		{
			// A shallow copy is enough because all fields are ints.
			return (MsdbCasNo)this.MemberwiseClone();
		}

		// Compare each instance
		// @parm trgParam - Target data
		// @rdesc
		//  true      - Compare Error
		//  false     - No Error
		internal bool Compare(MsdbCasNo trgParam)
		{
			if (this.LeftNo != trgParam.LeftNo ||
				this.MiddleNo != trgParam.MiddleNo ||
				this.CheckDigit != trgParam.CheckDigit)
			{
				return true;
			}

			return false;
		}

		/// <summary> Return true if the instance has empty value in each part </summary>
		/// <returns>The value indicates whether the each part in this instances has empty value or not</returns>
		internal bool IsEmpty()
		{
			// All three parts at 0 is the value FromString stores for unparsable input.
			if (this.LeftNo == 0 && this.MiddleNo == 0 && this.CheckDigit == 0)
			{
				return true;
			}
			return false;
		}
	}
}
