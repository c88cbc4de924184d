/*
 * Exposes the calibration part of a voltage table as a grid keyed by scan speed and m/z. The two
 * list properties give the grid's axes, and GetValue reads one cell. Any missing level of the
 * table yields empty axes and a value of 0.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR
{
    public class SystemCheckCalibrationResult
    {
        private VoltageTable _table;

        /// <summary>
        /// Zeros are dropped and duplicates merged before sorting, so {250, 0, 125, 250} gives
        /// {125, 250}.
        /// </summary>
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

        /// <summary>
        /// Merges the m/z lists of every RF table, so a listed m/z may still be absent for a given
        /// scan speed; values are converted with From10muTo100uu into the unit GetValue accepts.
        /// </summary>
        public IEnumerable<uint> MzList_0_0001u
        {
            get
            {
                var calibrationTable = _table?.MsVoltageTable?.CalibrationTable;
                var source = calibrationTable?.RfTableList;

                var temp = source?
                    .SelectMany<RFVoltageTable, uint>(x => x.Mz10MuList)
                    .Distinct()
                    .Where(x => x != 0)
                    .Select(x => MzConverter.From10muTo100uu(x))
                    .Select(x => x)
                    .OrderBy(x => x);

                return (IEnumerable<uint>)temp ?? new List<uint>();
            }
        }

        public SystemCheckCalibrationResult(VoltageTable volateTable)
        {
            this._table = volateTable;
        }

        public double GetValue(uint scanSpeed_u_sec, uint mz_0_0001u)
        {
            var indexOfScanSpeedTable = _table?.MsVoltageTable?.CalibrationTable?.ScanSpeedupersList?.IndexOf(scanSpeed_u_sec) ?? -1;
            if (indexOfScanSpeedTable < 0)
            {
                return 0;
            }

            // The scan-speed position is reused to pick the RF table, so ScanSpeedupersList and
            // RfTableList are read as parallel lists. After conversion, the m/z must match a
            // stored value exactly.
            var indexOfRf = _table?.MsVoltageTable?.CalibrationTable?.RfTableList?[indexOfScanSpeedTable]?.Mz10MuList?.IndexOf(MzConverter.From10000uTo10Mu(mz_0_0001u)) ?? -1;
            if (indexOfRf < 0)
            {
                return 0;
            }

            // The RF digit is divided by 30 and rounded to two decimals before the converted m/z
            // is subtracted.
            return System.Math.Round((double)this._table.MsVoltageTable.CalibrationTable.RfTableList[indexOfScanSpeedTable].RfDigitList[indexOfRf] / 30 , 2) - MzConverter.From10000uTo1u(mz_0_0001u);
        }
    }
}
