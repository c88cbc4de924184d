using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataLoadFormat
{
    /// <summary>
    /// Holds information about the multi-chromatograms.
    /// </summary>
    /// 
    public class ChromatogramMCElement
    {
        /// <summary>
        /// Gets the value of zoom ratio of chromatogram.
        /// </summary>
        public float ZoomRatio { get; internal set; }
           
        /// <summary>
        /// Gets a flag that indicates whether to draw chromatograms in MC mode.
        /// </summary>
        public short DrawChromatogram { get; internal set; }
        
        /// <summary>
        /// Gets an event number assigned to a multi-chromatogram object.
        /// </summary>
        public short Event { get; internal set; }

        /// <summary>
        /// Gets the starting mass number of the detection range.
        /// </summary>
        public long StartMass { get; internal set; }

        /// <summary>
        /// Gets the ending mass number of the detection range.
        /// </summary>
        public long EndMass { get; internal set; }
    }

    /// <summary>
    /// Holds module of chromatogram information.
    /// </summary>
    public class ChromatogramTableData
    {
        /// <summary>
        /// Gets the number of multi-chromatogram elements.
        /// </summary>
        public short MCTableNum { get; internal set; }

        /// <summary>
        /// Gets the list of multi-chromatogram element (<see cref="ChromatogramMCElement"/> ).
        /// </summary>
        public IList<ChromatogramMCElement> MCTable { get; internal set; }

        /// <summary>
        /// Initialize.
        /// </summary>
        internal ChromatogramTableData()
        {
            // MCTable stays null rather than empty until it is loaded, so callers must check it
            // before enumerating.
            MCTableNum = 0;
            MCTable = null;
        }
    }

    /// <summary>
    /// Holds information related to multi-chromatogram objects. 
    /// </summary>
    /// 
    public class ChromatogramTableObject
    {
        /// <summary>
        /// Gets the number of retention time segments.
        /// </summary>
        public short NumSegments { get; internal set; }

        /// <summary>
        /// Gets the list of chromatogram table data objects (<see cref="ChromatogramTableData"/> ).
        /// </summary>
        public IList<ChromatogramTableData> ChromatogramTableData { get; internal set; }

        /// <summary>
        /// Initialize.
        /// </summary>
        internal ChromatogramTableObject()
        {
            // ChromatogramTableData starts as null, not as an empty list, and NumSegments is not
            // tied to its length by this class.
            NumSegments = 0;
            ChromatogramTableData = null;
        }
    }

}
