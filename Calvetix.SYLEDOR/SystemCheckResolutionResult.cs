/*
 * Exposes the resolution part of a voltage table as a grid keyed by scan speed and m/z. It is
 * built like the calibration result but reads ResolutionTableUnitList. The properties give the
 * sorted, non-zero axes, and GetValue returns one scaled resolution value, or 0 when the table,
 * scan speed or m/z is missing.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR
{
    public class SystemCheckResolutionResult
    {
        private VoltageTable _table;

        public IEnumerable<uint> ScanSpeeds_u_sec
        {
            get
            {
                var calibrationTable = _table?.MsVoltageTable?.CalibrationTable;
                var source = calibrationTable?.ScanSpeedupersList;
                var temp = source?
                    .Where(x => x != 0)
                    .Distinct()
                    .OrderBy(x => x);

                return (IEnumerable<uint>)temp ?? new List<uint>();
            }
        }

        public IEnumerable<uint> MzList_0_0001u
        {
            get
            {
                var calibrationTable = _table?.MsVoltageTable?.CalibrationTable;
                var source = calibrationTable?.ResolutionTableUnitList;

                // The axis is the union of the m/z lists of all resolution tables, so a listed m/z
                // may still be absent for one scan speed and give 0 from GetValue.
                var temp = source?
                    .SelectMany<ResolutionVoltageTable, uint>(x => x.Mz10MuList)
                    .Distinct()
                    .Where(x => x != 0)
                    .Select(x => MzConverter.From10muTo100uu(x))
                    .Select(x => x)
                    .OrderBy(x => x);

                return (IEnumerable<uint>)temp ?? new List<uint>();
            }
        }

        public SystemCheckResolutionResult(VoltageTable volateTable)
        {
            this._table = volateTable;
        }

        public uint GetValue(uint scanSpeed_u_sec, uint mz_0_0001u)
        {
            var indexOfScanSpeedTable = _table?.MsVoltageTable?.CalibrationTable?.ScanSpeedupersList?.IndexOf(scanSpeed_u_sec) ?? -1;
            if (indexOfScanSpeedTable < 0)
            {
                return 0;
            }

            // The scan-speed position also selects the resolution table, so the two lists are read
            // as parallel. The converted m/z must match a stored value exactly.
            var indexOfResolution = _table?.MsVoltageTable?.CalibrationTable?.ResolutionTableUnitList?[indexOfScanSpeedTable]?.Mz10MuList?.IndexOf(MzConverter.From10000uTo10Mu(mz_0_0001u)) ?? -1;
            if (indexOfResolution < 0)
            {
                return 0;
            }

           // The stored resolution is multiplied by the fixed factor and rounded to a whole number
           // using Math.Round's default to-even rule; for example, 1000 becomes 152.57 and then
           // 153.
           return (uint)System.Math.Round(0.15257495994506753 * this._table.MsVoltageTable.CalibrationTable.ResolutionTableUnitList[indexOfScanSpeedTable].ResolutionList[indexOfResolution], 0);
        }
    }
}
