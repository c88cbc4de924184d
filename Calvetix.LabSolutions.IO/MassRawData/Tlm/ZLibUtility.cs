/*
 * Decompresses a block that starts with a small header into a buffer of the uncompressed size the
 * header declares.
 */
namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
	using Calvetix.LabSolutions.IO.Generic;
	using System.IO;
	using System.IO.Compression;

	internal class ZLibUtility
	{
		// Deflate形式の理論上の最大伸張率
		private const long DEFLATE_MAX_EXPANSION_RATIO = 1032;
		/// <summary>
		/// Input layout: an ignored 32-bit value, the expected output length, a compressed length
		/// that counts 2 leading bytes, then those 2 bytes. The 2 bytes are skipped, and only the
		/// rest goes to DeflateStream.
		/// </summary>
		public static IoModuleResult ZlibUncompressAcqData(byte[] acqDataZ, out byte[] fwBuf)
		{
			IoModuleResult result = IoModuleResult.S_OK;
			fwBuf = null;

			if (acqDataZ == null)
			{
				result = IoModuleResult.E_INVALIDARG;
			}

			if (IoModuleResult.S_OK == result)
			{
				uint max_file_length = 0;
				uint z_data_length = 0;
				byte[] z_data = null;

				using (BinaryReader reader = new BinaryReader(new MemoryStream(acqDataZ)))
				{
					reader.ReadUInt32();
					max_file_length = reader.ReadUInt32();
					z_data_length = reader.ReadUInt32();
					if (max_file_length > 0 && z_data_length > 2)
					{
						reader.ReadUInt16();
						z_data = reader.ReadBytes((int)z_data_length - 2);
						// Checks the size before allocating. A length above int.MaxValue, or more
						// than 1032 times the compressed byte count, is rejected. Example: 100
						// compressed bytes allow at most 103,200 output bytes.
						if (max_file_length > int.MaxValue
							|| max_file_length > (long)z_data.Length * DEFLATE_MAX_EXPANSION_RATIO)
						{
							result = IoModuleResult.E_INVALIDARG;
						}
					}
					else
					{
						result = IoModuleResult.E_INVALIDARG;
					}
				}

				if (IoModuleResult.S_OK == result)
				{
					try
					{
						using (MemoryStream stream = new MemoryStream(z_data))
						{
							fwBuf = new byte[max_file_length];
							using (DeflateStream dStream = new DeflateStream(stream, CompressionMode.Decompress))
							{
								int currentLength = 0;
								// A single Read may return fewer bytes than asked, so the loop
								// advances currentLength until the declared length is reached or
								// Read returns 0.
								while (currentLength != max_file_length)
								{
									int readLength = dStream.Read(fwBuf, currentLength, (int)max_file_length - currentLength);
									if (readLength == 0)		//データなしの場合は読み出し失敗と判定
									{
										break;
									}
									currentLength += readLength;
								}
							}
						}
					}
					catch
					{
						// Corrupt compressed data throws during Read and is reported as
						// E_INVALIDARG, though fwBuf may already be allocated.
						result = IoModuleResult.E_INVALIDARG;
					}
				}
			}
			return result;
		}
	}
}
