/*
 * Computes MD5 digests of files or streams as lowercase hexadecimal strings, two characters per
 * hash byte.
 */
namespace Calvetix.LabSolutions.IO.Insight.Utilities.Security
{
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    internal static class Generator
    {
        public static string GetFilesMD5Checksum(string fileName)
        {
            // Opened read-only with read sharing, so other readers can proceed while the file is
            // hashed.
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return GetStreamMD5Checksum(fs);
            }
        }

        public static string GetStreamMD5Checksum(System.IO.Stream stream)
        {
            MD5CryptoServiceProvider csp = new MD5CryptoServiceProvider();
            // Hashes from the stream's current position to its end.
            byte[] bHash = csp.ComputeHash(stream);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bHash.Length; i++)
            {
                sb.Append(bHash[i].ToString("x2"));
            }
            return sb.ToString();
        }

        public static int GetMD5ChecksumStringLength()
        {
            // Hashing an empty stream gives the fixed string length, which is 32 for MD5's 16-byte
            // digest.
            return GetStreamMD5Checksum(new MemoryStream(new byte[0])).Length;
        }
    }
}
