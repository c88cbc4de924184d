/*
 * Reads the per-voltage part of a voltage table, where each entry is marked as either constant or
 * m/z-scanned. ConstVoltageIds and ScanVoltageIds split the entry ids by that mark, and
 * MzList_0_0001u gives the m/z axis of the scanned entries. GetConstValue and GetScanValue look up
 * a single voltage by id. Missing tables or entries yield empty lists and 0.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR
{
    public class SystemCheckIntensityResult
    {

        private VoltageTable _table;

        /// <summary>
        /// Ids keep the order of the source list: Distinct removes repeats, but unlike the m/z axis
        /// nothing is sorted.
        /// </summary>
        public IEnumerable<CoMSVoltageID> ConstVoltageIds
        {
            get
            {
                var msvoltagetable = _table?.MsVoltageTable;
                var source = msvoltagetable?.VoltageMzScanOrConstList;

                IEnumerable<MzScanOrConstVoltage> voltageMzScanOrConstList = source;
                voltageMzScanOrConstList = voltageMzScanOrConstList?.Where(x => x.ScanOrConstUse == MzScanOrConst.Const);

                var temp = voltageMzScanOrConstList?
                    .Select(x => x.Id)
                    .Distinct();

                return temp ?? new List<CoMSVoltageID>();
            }
        }

        /// <summary>
        /// Built the same way as ConstVoltageIds, but keeps only entries marked Scan.
        /// </summary>
        public IEnumerable<CoMSVoltageID> ScanVoltageIds
        {
            get
            {
                var msvoltagetable = _table?.MsVoltageTable;
                var source = msvoltagetable?.VoltageMzScanOrConstList;
            
                IEnumerable<MzScanOrConstVoltage> voltageMzScanOrConstList = source;
                voltageMzScanOrConstList = voltageMzScanOrConstList?.Where(x => x.ScanOrConstUse == MzScanOrConst.Scan);

                var temp = voltageMzScanOrConstList?
                    .Select(x => x.Id)
                    .Distinct();

                return temp ?? new List<CoMSVoltageID>();
            }
        }

        public IEnumerable<uint> MzList_0_0001u
        {
            get
            {
                var msvoltagetable = _table?.MsVoltageTable;
                var source = msvoltagetable?.VoltageMzScanOrConstList;
                IEnumerable<MzScanOrConstVoltage> voltageMzScanOrConstList = source;
                voltageMzScanOrConstList = voltageMzScanOrConstList?.Where(x => x.ScanOrConstUse == MzScanOrConst.Scan);
                // Only Scan entries contribute. Their m/z lists are merged, zeros dropped, values
                // converted to 0.0001 u units and sorted ascending.
                var temp = voltageMzScanOrConstList?
                    .SelectMany(x => x.VoltageDependedMz.Mz10MuList)
                    .Distinct()
                    .Where(x => x != 0)
                    .Select(x => MzConverter.From10muTo100uu(x))
                    .Select(x => x)
                    .OrderBy(x => x);

                return (IEnumerable<uint>)temp ?? new List<uint>();
            }
        }

        public SystemCheckIntensityResult(VoltageTable volateTable)
        {
            _table = volateTable;
        }

        public float GetConstValue(CoMSVoltageID voltageId)
        {
            var msvoltagetable = _table?.MsVoltageTable;
            var source = msvoltagetable?.VoltageMzScanOrConstList;
            
            // The first entry with the id is used whatever its Const or Scan mark, and its
            // ConstVoltageV is returned.
            var voltageMzScanOrConst = source?.FirstOrDefault(x => x.Id == voltageId);

            if (voltageMzScanOrConst == null)
            {
                return 0;
            }

            return voltageMzScanOrConst.ConstVoltageV;
        }

        public float GetScanValue(CoMSVoltageID voltageId, uint mz_0_0001u)
        {
            var msvoltagetable = _table?.MsVoltageTable;
            var source = msvoltagetable?.VoltageMzScanOrConstList;

            var voltageMzScanOrConst = source?.FirstOrDefault(x => x.Id == voltageId);

            // The m/z is converted back to the 10mu unit of the stored list and must match an
            // entry exactly. The voltage at the same position in VoltageVList is returned as a
            // float.
            var indexOfMz = voltageMzScanOrConst?.VoltageDependedMz?.Mz10MuList?.IndexOf(MzConverter.From10000uTo10Mu(mz_0_0001u)) ?? -1;
            if (indexOfMz < 0)
            {
                return 0;
            }

            return voltageMzScanOrConst.VoltageDependedMz.VoltageVList[indexOfMz].FloatType;
        }
    }
}
