using System.Collections.Generic;
using System.Xml.Serialization;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
	/// <summary>
	/// Mass standard spectrum
	/// </summary>
	public class MassStandardSpectrum
	{
		/// <summary> Mz list </summary>
		public List<MassStandardSpectrumMz> MzList { get; private set; }

		/// <summary> Mz list count </summary>
		public int MzListCount
		{
			get
			{
				// MzList only has a private setter and the constructor always sets it, so this
				// null branch only guards against a later internal reassignment.
				if (this.MzList == null)
				{
					return 0;
				}
				else
				{
					return this.MzList.Count;
				}
			}
		}


		/// <summary> Create the instance </summary>
		public MassStandardSpectrum()
		{
			this.MzList = new List<MassStandardSpectrumMz>();
		}

		/// <summary> Copy from other instance </summary>
		/// <param name="fromSpectrum"> Source instance </param>
		internal void CopyFrom(MassStandardSpectrum fromSpectrum)
		{
			// The list is cleared first, so a null source leaves this instance with an empty list
			// rather than its old points.
			this.MzList.Clear();
			if (fromSpectrum == null)
			{
				return;
			}

			foreach (var item in fromSpectrum.MzList)
			{
				// Each point is cloned so the two spectra never share MassStandardSpectrumMz
				// instances.
				this.MzList.Add(item.Clone());
			}
		}
	}
}
