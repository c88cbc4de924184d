using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// Holds information about the axis and its units, in read-only mode.
    /// </summary>
    public interface IReadOnlyAxisData
    {
        /// <summary>
        /// Default unit; all other values are defined in relation to this unit
        /// </summary>
        IReadOnlyAxisUnitData DefaultUnit { get; }

        /// <summary>
        /// Build a list of all units
        /// </summary>
        /// <returns>List of units</returns>
        IEnumerable<IReadOnlyAxisUnitData> ListAxisUnitData();
    }

}
