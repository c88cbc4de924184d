/*
 * Reads one unsigned 64-bit intensity per scan from a stream into an array and returns them by
 * zero-based scan index.
 */
namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
	using Calvetix.LabSolutions.IO.Generic;
	using System.IO;

	using System.Runtime.InteropServices.ComTypes;

	internal class TlmTicData
	{
		private ulong[] _tlmTicIntensity = null;

		public TlmTicData()
		{}

		public ulong this[uint i]
		{
			get
			{
				return this._tlmTicIntensity[i];
			}
		}

		public int Count
		{
			get
			{
				if (_tlmTicIntensity != null)
				{
					return _tlmTicIntensity.Length;
				}
				return 0;
			}
		}

		public IoModuleResult Load(IStream stream, uint totalScanNo)
		{
			// The array is allocated before the null check. Even a failed Load leaves Count equal
			// to totalScanNo, with zeros for the scans not read.
			this._tlmTicIntensity = new ulong[totalScanNo];

			if (stream == null)
			{
				return IoModuleResult.E_UNSUPPORTEDFILE;
			}
			IoModuleResult func_result = IoModuleResult.E_UNSUPPORTEDFILE;
			try
			{
				using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
				{
					for (uint i = 0; i < totalScanNo; i++)
					{
						this._tlmTicIntensity[i] = reader.ReadUInt64();
					}
				}
				func_result = IoModuleResult.S_OK;
			}
			catch
			{ }
			return func_result;
		}
	}
}
