/*
 * Gathers identifying details for a managed assembly or a running process through out parameters.
 * Each method returns false on null input and sets every output to null in that case. The assembly
 * path takes its name and version from the assembly's full display name. The process path reads
 * the main module and gives its location as a file URI escaped for XML.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;

namespace Calvetix.LabSolutions.IO.Insight.Utilities
{
    /// <summary>
    /// This class contains application wide helper methods and properties
    /// </summary>
    internal static class ApplicationHelper
    {
        /// <summary>
        /// Reports on the assembly containing this code and discards the title that
        /// GetAssemblyDetails produces.
        /// </summary>
        public static bool GetShimISSLibAssemblyDetails(out string assemblyName,
            out string assemblyVersion, out string assemblyLocation)
        {
            string assemblyTitle;
            return GetAssemblyDetails(Assembly.GetExecutingAssembly(), out assemblyName, out assemblyVersion, out assemblyLocation, out assemblyTitle);
        }

        /// <summary>
        /// Extracts the assembly details.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <param name="assemblyName">Name of the assembly.</param>
        /// <param name="assemblyVersion">The assembly version.</param>
        /// <param name="assemblyLocation">The assembly location.</param>
        /// <param name="assemblyTitle">The assembly title.</param>
        public static bool GetAssemblyDetails(Assembly assembly,
            out string assemblyName, out string assemblyVersion, out string assemblyLocation, out string assemblyTitle)
        {
            if (default(Assembly) == assembly)
            {
                Trace.WriteLine("Assembly will be null if unmanaged code, try using GetProcessDetails instead.");

                assemblyTitle = assemblyName = assemblyVersion = assemblyLocation = null;
                return false;
            }

            // The location is the escaped code base URI rather than a plain file path.
            assemblyLocation = assembly.EscapedCodeBase;
            string[] parts = assembly.FullName.Split(',');

            // The title stays empty unless the first AssemblyTitleAttribute has a non-empty title.
            assemblyTitle = string.Empty;
            object[] attributes = assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            if (attributes.Length > 0)
            {
                AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                if (titleAttribute.Title.Length > 0)
                {
                    assemblyTitle = titleAttribute.Title;
                }
            }

            if (0 != parts.Length)
            {
                assemblyName = parts[0].Trim();
                if (1 < parts.Length)
                {
                    string[] temp = parts[1].Split('=');
                    if (2 == temp.Length)
                    {
                        assemblyVersion = temp[1].Trim();
                        return true;
                    }
                }

                // The name is already set here, yet the method returns false because no version
                // could be read.
                assemblyVersion = string.Empty;
                return false;
            }

            assemblyName = assemblyVersion = string.Empty;
            return false;
        }

        /// <summary>
        /// Extract the process details.
        /// </summary>
        /// <param name="process">The running process.</param>
        /// <param name="processName">Name of the process.</param>
        /// <param name="processVersion">The process version.</param>
        /// <param name="processLocation">The process location.</param>
        /// <param name="processTitle">The assembly title.</param>
        public static bool GetProcessDetails(Process process,
            out string processName, out string processVersion, out string processLocation, out string processTitle)
        {
            if (null == process)
            {
                processTitle = processName = processVersion = processLocation = null;
                return false;
            }

            ProcessModule module = process.MainModule;

            if (string.IsNullOrEmpty(module.ModuleName))
            {
                processName = string.Empty;
            }
            else
            {
                // The module name loses its extension, so "host.exe" becomes "host".
                processName = Path.GetFileNameWithoutExtension(module.ModuleName);
            }

            processVersion = module.FileVersionInfo.FileVersion ?? string.Empty; // no version resource: a native host on Linux

            // The module path is turned into a file URI and then escaped so it can be written into
            // XML.
            processLocation = ConversionHelper.UriFromFilename(module.FileName).ToString().EscapeTextForXML();

            processTitle = "Insight"; ; // Always Insight

            return true;
        }
    }
}
