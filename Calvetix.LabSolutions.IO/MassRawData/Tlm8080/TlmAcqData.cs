/*
 * Declares the abstract reader for one acquisition record, with accessors for SIM channels, scan
 * ranges, intensities, and event and timing values. It also supplies the zlib decompression for
 * compressed record data. ZlibUncompressAcqData parses a short header that gives the expanded and
 * compressed sizes, skips the two-byte zlib header, and inflates the raw deflate data into a
 * buffer of the stated size.
 */
using System;
using System.IO.Compression;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    /// <summary>
    /// 実データ
    /// </summary>
    internal abstract class TlmAcqData
    {
        /// <summary>
        /// Subclasses read one record from streamAdapter; each implementation decides how it uses
        /// format_ver, size and moveOffset.
        /// </summary>
        internal abstract IoModuleResult LoadMSRawDataStream(RawDataStreamAdapter streamAdapter, ushort format_ver, uint size, ulong moveOffset);
        internal abstract AcqModes AcqMode { get; }

        internal abstract bool IsSaturateSIMDataIntensity(uint channelIndex);
        internal abstract uint GetSIMDataIntensity(uint channelIndex, bool includeSaturateFlag = true);
        internal abstract uint GetSIMDataQ1Mz(uint channelIndex);
        internal abstract uint GetSIMDataQ3Mz(uint channelIndex);
        internal abstract uint GetSIMDataCount();
        internal abstract uint GetEventNo();

        internal abstract uint GetQ1ScanStartMz();
        internal abstract uint GetQ1ScanEndMz();
        internal abstract uint GetQ3ScanStartMz();
        internal abstract uint GetQ3ScanEndMz();
        internal abstract uint GetScanDataCount();
        internal abstract bool IsSaturateScanDataIntensity(uint index);
        internal abstract uint GetScanDataIntensity(uint index, bool includeSaturateFlag = true);

        internal abstract uint GetAutoMSMSEvent();
        internal abstract uint GetDependentPrecursor();
        internal abstract uint GetRetTime();

    }

    /// <summary>
    ///　実データの圧縮解凍
    /// </summary>
    internal class ZLibUtility
    {
        /// <summary>
        ///　圧縮解凍
        /// </summary>
        /// <param name="acqDataZ"></param>
        /// <param name="fwBuf"></param>
        /// <returns></returns>
        public static IoModuleResult ZlibUncompressAcqData(byte[] acqDataZ, out byte[] fwBuf)
        {
            // The result starts as S_OK and each check may change it. Later steps run only while
            // it is still S_OK, so the first failure is the one returned.
            IoModuleResult flag = IoModuleResult.S_OK;
            fwBuf = null;
            if (acqDataZ == null)
            {
                flag = IoModuleResult.E_INVALIDARG;
            }
            if (flag == IoModuleResult.S_OK)
            {
                // Header layout, little-endian: an ignored Int32, a UInt32 expanded size, a UInt32
                // compressed size that counts the two zlib header bytes, then the zlib stream.
                // Input shorter than these 12 bytes throws EndOfStreamException out of this
                // method, because these reads are outside any try.
                using (BinaryReader reader = new BinaryReader(new MemoryStream(acqDataZ)))
                {
                    long header = reader.ReadInt32();
                    UInt32 zbdataSize = reader.ReadUInt32();
                    UInt32 zdataSizeWithZLibheader = reader.ReadUInt32();
                    // The subtraction is done in uint, so sizes below 2 wrap around. Such sizes
                    // are rejected by the check below before zlibBufSize is used.
                    long zlibBufSize = zdataSizeWithZLibheader - 2;       //zLibheaderの2 byteを除く
                    byte[] zbBuf = null;

                    if (zbdataSize == 0 || zdataSizeWithZLibheader <= 2)
                    {
                        flag = IoModuleResult.E_INVALIDARG;
                    }
                    else
                    {
                        // DeflateStream expects raw deflate data, so the two zlib header bytes are
                        // read here and discarded.
                        long zlibheader = reader.ReadInt16();              //zlib 圧縮ヘッダRFC 1950
                        long remainingLength = reader.BaseStream.Length - reader.BaseStream.Position;
                        // Truncated input is read only as far as it goes instead of failing here.
                        // A short buffer then shows up as a short or failed inflate.
                        zbBuf = reader.ReadBytes((int)Math.Min(zlibBufSize, remainingLength));

                        //deflate形式の理論上の最大伸長率(1032:1)を超える解凍後サイズは不正とする
                        const long maxDeflateExpansionRatio = 1032;
                        // Example: 100 compressed bytes allow at most 103200 expanded bytes. A
                        // header that claims more is rejected before a buffer of that size is
                        // allocated.
                        if (zbdataSize > zbBuf.LongLength * maxDeflateExpansionRatio)
                        {
                            flag = IoModuleResult.E_INVALIDARG;
                        }
                    }

                    if (flag == IoModuleResult.S_OK)
                    {
                        MemoryStream compressedStream = null;
                        try
                        {
                            compressedStream = new MemoryStream(zbBuf);
                            // fwBuf is assigned before inflating, so after an exception the caller
                            // still gets this partly filled array together with E_INVALIDARG.
                            fwBuf = new byte[zbdataSize];
                            using (DeflateStream zlibStream = new DeflateStream(compressedStream, CompressionMode.Decompress))
                            {
                                //一度の読み込みでは全データを読めない場合があるため、読み込みの長さを補正しながら読み込む
                                long fwTotalReadlength = 0;
                                for (; fwTotalReadlength < zbdataSize; )
                                {
                                    int length = zlibStream.Read(fwBuf, (int)fwTotalReadlength, (int)(zbdataSize - fwTotalReadlength)); //すべてのデータを読むまで繰り返し読む
                                    if (length == 0)
                                    {
                                        // A zero read means the deflate data has ended. If that
                                        // happens before zbdataSize bytes are read, the rest of
                                        // fwBuf stays zero and the result is still S_OK.
                                        break;
                                    }
                                    else
                                    {
                                        fwTotalReadlength = fwTotalReadlength + length;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            flag = IoModuleResult.E_INVALIDARG;
                        }
                    }
                }
            }
            return flag;
        }
    }
}
