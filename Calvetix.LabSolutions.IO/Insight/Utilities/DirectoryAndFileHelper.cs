namespace Calvetix.LabSolutions.IO.Insight.Utilities
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Threading;

    /// <summary>
    /// Directory and file helper class
    /// </summary>
    internal static class DirectoryAndFileHelper
    {
        /// <summary>
        /// Test to see if the directory specified exists
        /// </summary>
        /// <param name="directoryPath">Full directory path to the directory to be checked</param>
        /// <returns>true: Directory exists; false: Otherwise</returns>
        public static bool TestDirectoryExists(string directoryPath)
        {
            // A path that cannot form a DirectoryInfo counts as not existing, so this never throws
            // on bad input.
            DirectoryInfo di;

            // Test to see if the path is valid.
            return (IsValidDirectory(directoryPath, out di))
                && (null != di)
                && (di.Exists);
        }

        /// <summary>
        /// Test to see if the directory specified exists. If it doesn't, this method will attempt
        /// to create the directory.
        /// </summary>
        /// <param name="path">Full path to the directory</param>
        /// <returns>The full path that was passed</returns>
        public static string TestCreateDirectory(string path)
        {
            // An invalid path also reaches CreateDirectory, and that failure is rethrown wrapped
            // with the path.
            if (!TestDirectoryExists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (Exception e)
                {
                    throw new Exception("TestCreateDirectory() - Could not create the folder: " + path, e);
                }
            }

            return path;
        }

        /// <summary>
        /// Test the string directoryPath to see if it can generate a valid DirectoryInfo object
        /// </summary>
        /// <param name="directoryPath">string - full directory path to other directory object</param>
        /// <param name="di">System.IO.DirectoryInfo - Return null or a valid DirectoryInfo object</param>
        /// <returns>true: operation successful; false: otherwise.</returns>
        public static bool IsValidDirectory(string directoryPath, out DirectoryInfo di)
        {
            // di stays null whenever the constructor throws, so check the return value before
            // using it.
            di = null;

            try
            {
                // This only checks that the path can be parsed and does not touch the disk, so
                // true does not mean the directory exists.
                di = new DirectoryInfo(directoryPath);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Open the specified file with multiple attempts
        /// </summary>
        public static FileStream OpenFileWithRetry(string path, FileMode mode, FileAccess access, FileShare share)
        {
            // 300 attempts with 100 ms pauses gives about 30 seconds of waiting on a locked file
            // before giving up.
            int count = 300;
            FileStream fileStream = null;
            do
            {
                try
                {
                    fileStream = new FileStream(path, mode, access, share);
                }
                catch (Exception ex)
                {
                    // Stays 0 when the property cannot be read, and 0 is treated as a
                    // non-retryable error.
                    int HResult = 0;

                    // Check if HRESULT member exists before using
                    PropertyInfo pi = ex.GetType().GetProperty("HResult", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (pi != null)
                    {
                        object o = pi.GetValue(ex, null);
                        if (o != null)
                        {
                            HResult = (int)o;
                        }
                    }

                    // Check the exception type
                    if ((HResult == unchecked((int)0x80070020)) || // "The process cannot access the file because it is being used by another process."
                        (HResult == unchecked((int)0x80070021)))   // "The process cannot access the file because another process has locked a portion of the file."
                    {
                        // See if we're out of retries yet
                        if (--count > 0)
                        {
                            // Only sharing and lock violations are retried, after a pause to let
                            // the other process release the file.
                            Thread.Sleep(100);
                            continue;
                        }
                    }
                    // Any other error, or the final locked attempt, rethrows the original
                    // exception with its stack intact.
                    throw;
                }
            }
            while ((fileStream == null) && (0 < count));

            // The loop only ends by a successful open or by a throw, so this is non-null.
            return fileStream;
        }
    }
}
