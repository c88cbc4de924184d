using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// Contains data regarding different units data of an axis
    /// <para>
    /// ViewFactor is a multiplier relative to the default Unit. The value of the default Unit should always be set to '1.0'
    /// </para>
    /// </summary>
    public interface IReadOnlyAxisUnitData
    {
        /// <summary>Name of the Unit</summary>
        string Unit { get; }

        /// <summary>Unit type associated with the Unit</summary>
        UnitType UnitType { get; }

        /// <summary>Multiplier of each unit relative to the default unit. The value of the default Unit should always be set to '1.0'</summary>
        double ViewFactor { get; }
    }
}
