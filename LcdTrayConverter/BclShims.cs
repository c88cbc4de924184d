// Shims of .NET 6+ library members the program uses that net48 lacks (C# 14 extension members and one class).
using System.IO;
using System.IO.Compression;

namespace LcdTrayConverter
{
    internal static class BclShims
    {
        extension(File)
        {
            public static void Move(string sourceFileName, string destFileName, bool overwrite)
            {
                // If the move below then fails, the deleted destination stays gone.
                if (overwrite && File.Exists(destFileName))
                    File.Delete(destFileName);
                File.Move(sourceFileName, destFileName);
            }
        }

        extension(System.Convert)
        {
            public static byte[] FromHexString(string s)
            {
                // Each pair of characters is one byte in base 16, so "0aFF" gives { 0x0A, 0xFF };
                // a non-hex character makes ToByte throw FormatException.
                if (s.Length % 2 != 0)
                    throw new System.FormatException("The hex string has an odd length.");
                var bytes = new byte[s.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                    bytes[i] = System.Convert.ToByte(s.Substring(i * 2, 2), 16);
                return bytes;
            }
        }
    }
}

namespace System.IO.Compression
{
    /// <summary>zlib (RFC 1950) reading over DeflateStream: the 2-byte header is skipped.</summary>
    internal sealed class ZLibStream : DeflateStream
    {
        public ZLibStream(Stream stream, CompressionMode mode)
            : base(SkipHeader(stream), mode)
        {
        }

        /// <summary>
        /// Runs before the base constructor, so DeflateStream starts at the raw deflate data.
        /// </summary>
        private static Stream SkipHeader(Stream stream)
        {
            stream.ReadByte();
            stream.ReadByte();
            return stream;
        }
    }
}
