using System.Xml.Serialization;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
	/// <summary>
	/// Mz on Mass standard spectrum
	/// </summary>
	public class MassStandardSpectrumMz
	{
		/// <summary> Mass </summary>
		public int Mass { get; set; }

		/// <summary> Intensity </summary>
		public int Intensity { get; set; }


		/// <summary> Clone this instance </summary>
		/// <returns>Cloned instance </returns>
		internal MassStandardSpectrumMz Clone()
		{
			// A shallow copy is a full copy here, since both fields are ints.
			return (MassStandardSpectrumMz)this.MemberwiseClone();
		}
	}
}
