/*
 * Plain holders for the unit numbers of a GC system, grouped per line and per additional unit;
 * they contain no logic. Every constructor creates its nested objects and empty lists, so callers
 * can set UnitNo or add entries without null checks, and an untouched unit number reads as 0.
 */
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.Instrument
{
    /// <summary>
    /// Store Unit No of GC System
    /// </summary>
    internal class GCUnitConfInfo
    {
        public int UnitNo { get; set; }

    }

    /// <summary>
    /// Store Unit No for each Line of GC.
    /// </summary>
    internal class GCLineConfInfo
    {
        /// <summary>
        /// False until set, so a freshly created line counts as absent.
        /// </summary>
        public bool IsExistLine { get; set; }
        public GCUnitConfInfo AutosamplerUnitInfo { get; set; }
        public GCUnitConfInfo InjectionPortUnitInfo { get; set; }
        /// <summary>
        /// A list because a line may hold several detectors; it starts empty.
        /// </summary>
        public List<GCUnitConfInfo> DetectorUnitInfoList { get; set; }
        public GCUnitConfInfo AFTUnitInfo { get; set; }

        public GCLineConfInfo()
        {
            IsExistLine = false;
            AutosamplerUnitInfo = new GCUnitConfInfo();
            InjectionPortUnitInfo = new GCUnitConfInfo();
            DetectorUnitInfoList = new List<GCUnitConfInfo>();
            AFTUnitInfo = new GCUnitConfInfo();
        }
    }

    /// <summary>
    /// Store Unit No for each component of GC
    /// </summary>
    internal class GCSystemConfInfo
    {
        public List<GCLineConfInfo> LineInfoList { get; set; }
        public List<GCUnitConfInfo> AddHtrUnitInfoList { get; set; }
        public List<GCUnitConfInfo> AddFlwUnitInfoList { get; set; }

        public GCSystemConfInfo()
        {
            LineInfoList = new List<GCLineConfInfo>();
            AddHtrUnitInfoList = new List<GCUnitConfInfo>();
            AddFlwUnitInfoList = new List<GCUnitConfInfo>();
        }
    }
}
