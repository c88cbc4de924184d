using System.Xml.Serialization;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
	/// <summary>
	/// Spectrum process Parameter in Mass parameter.
	/// 1.13.1.3.1:added for moving information in a MS file to this class.
	/// </summary>
	public class MassSpcProcessParam
	{
		/// <summary> Raw spectrum type </summary>
		/// <remarks>
		/// This is deprecated in Polaris+.
		/// As it is given back to MS, this should just be written in the same way as it was in the old software.
		/// </remarks>
		public short RawSpec { get; set; }

		/// <summary> Background spectrum type </summary>
		/// <remarks>
		/// This is deprecated in Polaris+.
		/// As it is given back to MS, this should just be written in the same way as it was in the old software.
		/// </remarks>
		public short BgSpec { get; set; }

		/// <summary> Start of average range for background </summary>
		/// <remarks>
		/// This is deprecated in Polaris+.
		/// As it is given back to MS, this should just be written in the same way as it was in the old software.
		/// </remarks>
		public int AvStart { get; set; }

		/// <summary> End of average range for background </summary>
		/// <remarks>
		/// This is deprecated in Polaris+.
		/// As it is given back to MS, this should just be written in the same way as it was in the old software.
		/// </remarks>
		public int AvEnd { get; set; }

		//------ from binary ------//

		/// <summary> No. of data interpolation points (odd number) 1,3,5,7 </summary>
		/// <remarks>
		/// In the case of database (PMF), this property is not used.<para/>
		/// Setting value is returned as is, but it is not used (Zero(0) is used instead).
		/// </remarks>
		public short RawavePoints { get; set; }

		/// <summary> No. of data interpolation points (odd number) 1,3,5,7 </summary>
		/// <remarks>
		/// In the case of database (PMF), this property is not used.<para/>
		/// Setting value is returned as is, but it is not used (Zero(0) is used instead).
		/// </remarks>
		public short SubavePoints { get; set; }


		// Constructor
		internal MassSpcProcessParam()
		{
			// Defaults: BgSpec 4, RawavePoints 3 and SubavePoints 1. The interpolation counts are
			// odd numbers from the allowed 1, 3, 5, 7.
			this.RawSpec = 0;
			this.BgSpec = 4;
			this.AvStart = 0;
			this.AvEnd = 0;
			this.RawavePoints = 3;
			this.SubavePoints = 1;
		}

		// Make a copy of this instance
		internal MassSpcProcessParam Clone()
		{
			// A shallow copy is enough because every field is a value type.
			return (MassSpcProcessParam)MemberwiseClone();
		}

		// Compare each instance
		// @parm trgParam - Target data
		// @rdesc
		//  true      - Compare Error
		//  false     - No Error
		internal bool Compare(MassSpcProcessParam trgParam)
		{
			// As in the other Compare methods, true means a difference was found.
			if (this.RawSpec != trgParam.RawSpec ||
				this.BgSpec != trgParam.BgSpec ||
				this.AvStart != trgParam.AvStart ||
				this.AvEnd != trgParam.AvEnd ||
				this.RawavePoints != trgParam.RawavePoints ||
				this.SubavePoints != trgParam.SubavePoints)
			{
				return true;
			}

			return false;
		}
	}
}
