using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Calvetix.LabSolutions.IO.Insight.Utilities
{
    internal static class Compression
    {
        /// <summary>
        /// Compresses from the start of the stream regardless of its current position. It returns
        /// null on any failure, so callers must check for null.
        /// </summary>
        public static byte[] Compress(Stream sourceStream)
        {
            try
            {
                sourceStream.Position = 0; // set the position of the stream to the 1st byte

                using (MemoryStream inMemoryStream = new MemoryStream())
                {
                    using (var gZipStream = new GZipStream(inMemoryStream, CompressionMode.Compress))
                    {
                        // The gzip stream must be disposed before ToArray, or the final compressed
                        // block is missing.
                        sourceStream.CopyTo(gZipStream);
                    }
                    return inMemoryStream.ToArray();
                }
            }
            catch (Exception)
            {}

            return null;
        }

        /// <summary>
        /// Decompress a DAML Project XML content into a local file. Use the FileStream object for DAML Project file operations.
        /// </summary>
        /// <param name="sourceBytes">The DAMLP XML content to be decompressed (unpacked).</param>
        /// <param name="destTempFilePath">Out parameter containing the path of the unpacked file</param>
        /// <returns>A file stream object for the unpacked file; or null if a failure occurred.</returns>
        public static FileStream Decompress(byte[] sourceBytes, out string destTempFilePath)
        {
            destTempFilePath = String.Empty;

            try
            {
                using (MemoryStream inMemoryStream = new MemoryStream(sourceBytes))
                {
                    // now create a new temp file to hold the uncompressed DAML Project.
                    string guid = new StringBuilder(System.Guid.NewGuid().ToString("B")).Append(".tmp").ToString();
                    destTempFilePath = new StringBuilder(System.IO.Path.GetTempPath()).Append(guid).ToString();

                    // create a file stream to write to the temp file
                    FileStream unCompressedTempFileStream = new FileStream(destTempFilePath, FileMode.Create, FileAccess.ReadWrite);
                    using (var gZipStream = new GZipStream(inMemoryStream, CompressionMode.Decompress))
                    {
                        gZipStream.CopyTo(unCompressedTempFileStream);
                    }

                    // The returned stream is left open and positioned at its end. The caller owns
                    // both it and the temp file and must delete the file after disposing the
                    // stream. On failure the temp file may remain and the path is still reported.
                    return unCompressedTempFileStream;
                }
            }
            catch (Exception) 
            { }

            return null;
        }
    }
}
