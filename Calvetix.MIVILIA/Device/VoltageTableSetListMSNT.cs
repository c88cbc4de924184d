using System.Linq;

namespace Calvetix.MIVILIA.Device
{
    public sealed partial class VoltageTableSetListMSNT
    {
        /// <summary>The table stored under the given number, or null when the list has none.</summary>
        public VoltageTableMSNT GetVoltageTableMSNT(VoltageTableNumber voltageTableNumber)
        {
            return VoltageTableList.FirstOrDefault(x => x.TableNumber == voltageTableNumber)?.VoltageTable;
        }
    }
}
