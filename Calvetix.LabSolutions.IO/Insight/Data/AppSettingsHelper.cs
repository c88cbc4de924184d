/*
 * Resolves the Calvetix folder under the machine-wide common application data folder, and its
 * Insight subfolder, creating each on demand. The public members throw DirectoryNotFoundException
 * when the common data folder itself does not exist, and wrap creation failures in an Exception
 * naming the path.
 */
namespace Calvetix.LabSolutions.IO.Insight.Data
{
    using System;
    using System.IO;
    using Calvetix.LabSolutions.IO.Insight.Utilities;

    internal static class AppSettingsHelper
    {
        /// <summary>
        /// Gets the common application data folder for the company, creating it if needed
        /// </summary>
        public static string DefaultCalvetixCommonDataPath
        {
            // Each read checks the folder and may create Calvetix under it, so reading the
            // property can throw.
            get { return GetDefaultCalvetixDataPath(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)); }
        }

        /// <exception cref="DirectoryNotFoundException"></exception>
        /// <exception cref="Exception"></exception>
        public static string GetDefaultCalvetixInsightPath()
        {
            // For a common data folder D the result is D\Calvetix\Insight.
            string path = Path.Combine(DefaultCalvetixCommonDataPath, "Insight");
            if (!new DirectoryInfo(path).Exists)
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (Exception e)
                {
                    throw new Exception("GetDefaultCalvetixInsightPath() - Could not create the folder: " + path, e);
                }
            }

            return path;
        }

        /// <exception cref="DirectoryNotFoundException"></exception>
        /// <exception cref="Exception"></exception>
        private static string GetDefaultCalvetixDataPath(string path)
        {
            if (!DirectoryAndFileHelper.TestDirectoryExists(path))
            {
                throw new DirectoryNotFoundException("GetDefaultCalvetixInsightPath(). - Common App Data Path [" + path + "] doesn't exist.");
            }

            // Returns the combined path whether it already existed or was just created.
            return DirectoryAndFileHelper.TestCreateDirectory(Path.Combine(path, "Calvetix"));
        }
    }
}
