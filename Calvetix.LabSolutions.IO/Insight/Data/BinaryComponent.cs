namespace Calvetix.LabSolutions.IO.Insight.Data
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;
    using Calvetix.LabSolutions.IO.Insight.Utilities;

    /// <summary>
    /// Describes an executable or library by its type, name, version and location.
    /// </summary>
    internal class BinaryComponent
    {
        public enum ComponentType
        {
            Application,
            Assembly,
            Library,
            COM,
            Other
        }
        /// <summary>
        /// Built once by the static constructor. It holds the host application first when found,
        /// then the library, so it may have 0, 1 or 2 entries.
        /// </summary>
        public static readonly List<BinaryComponent> EntryProcessAndShimISSLib;

        static BinaryComponent()
        {
            EntryProcessAndShimISSLib = new List<BinaryComponent>(2);

            string compName;
            string compVersion;
            string compLocation;

            try
            {
                string commandLine;
                Assembly assembly;
                // With no managed entry assembly, for example when hosted from unmanaged code, the
                // process details are used instead.
                if (null == (assembly = Assembly.GetEntryAssembly()))
                {
                    if (ApplicationHelper.GetProcessDetails(Process.GetCurrentProcess(), out compName, out compVersion, out compLocation, out commandLine))
                    {
                        EntryProcessAndShimISSLib.Add(new BinaryComponent(ComponentType.Application, compName, compVersion, compLocation));
                    }
                }
                else if (ApplicationHelper.GetAssemblyDetails(assembly, out compName, out compVersion, out compLocation, out commandLine))
                {
                    EntryProcessAndShimISSLib.Add(new BinaryComponent(ComponentType.Application, compName, compVersion, compLocation));
                }
            }
            catch
            {
                // ignored
            }

            // This call is outside the try, so an exception here escapes the static constructor
            // and leaves the type unusable.
            if (ApplicationHelper.GetShimISSLibAssemblyDetails(out compName, out compVersion, out compLocation))
            {
                EntryProcessAndShimISSLib.Add(new BinaryComponent(ComponentType.Library, compName, compVersion, compLocation));
            }
        }

        /// <summary>
        /// The shorter constructors fill missing text with empty strings, never null.
        /// </summary>
        public BinaryComponent() : this(ComponentType.Other) { }
        public BinaryComponent(ComponentType compType) : this(compType, string.Empty, string.Empty) { }
        public BinaryComponent(ComponentType compType, string compName, string compVersion) : this(compType, compName, compVersion, string.Empty) { }
        public BinaryComponent(ComponentType compType, string compName, string compVersion, string compLocation)
        {
            this.CompType = compType;
            this.CompName = compName;
            this.CompVersion = compVersion;
            this.CompLocation = compLocation;
        }

        /// <summary>
        /// Initializes a new instance of the BinaryComponent class
        /// </summary>
        /// <param name="compType">Specifies the component's type</param>
        /// <param name="assembly">The assembly to retrieve detail from</param>
        public BinaryComponent(ComponentType compType, Assembly assembly)
        {
            string compName;
            string compVersion;
            string compLocation;
            string commandLine;

            // On failure the entry becomes Other with empty strings, whatever compType was passed.
            if (!ApplicationHelper.GetAssemblyDetails(assembly, out compName, out compVersion, out compLocation, out commandLine))
            {
                this.CompType = ComponentType.Other;
                this.CompVersion = this.CompLocation = this.CompName = string.Empty;
                return;
            } 

            this.CompType = compType;
            this.CompName = compName;
            this.CompVersion = compVersion;
            this.CompLocation = compLocation;
        }

        /// <summary>
        /// The type of component. Currently we track these specific types:
        ///   Application: .exe, it's the main application setting our dll's (library or 3rd party)
        ///   Assembly: .dll, library
        ///   Library: .dll, library
        ///   COM: COM component
        ///   NOTE: Other used by default
        /// </summary>
        public ComponentType CompType { get; set; }

        /// <summary>
        /// Name of component. Blank if unknown type.
        ///   Application --> Process name
        ///   Assembly/Library --> Assembly Name
        ///   COM --> GUID
        ///   NOTE: Other used by default
        /// </summary>
        public string CompName { get; set; }

        /// <summary>
        /// Version of component. Blank if unknown / Other type.
        /// </summary>
        public string CompVersion { get; set; }

        /// <summary>
        /// Location (FQDN) of component. Blank if unknown / Other type.
        /// </summary>
        public string CompLocation { get; set; }
    }

}
