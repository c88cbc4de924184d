/*
 * Builds a lookup from curve type to status curve for one measurement, using the per-sample
 * acquisition status collection and the pre-measurement status log. Each source gets a block list
 * that is either empty or holds one range spanning all of its indices. Each curve is created from
 * that list, a value selector and an integer that is passed straight to its constructor.
 * Polarity-switched samples are dropped before the probe and dynode curves are built, and some
 * curves are created only for certain interface types. Add stores a curve only when it reports
 * blocks, so callers should check Contains before the indexer, which throws KeyNotFoundException
 * for an absent type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// 取得ステータスカーブ
    /// </summary>
    public class AcquisitionStatusList : IAcquisitionStatusList
    {
        /// <summary>
        /// 指定したタイプのカーブを取得する
        /// </summary>
        /// <param name="type">取得したいカーブ</param>
        /// <exception cref="KeyNotFoundException">指定したタイプの状態カーブが存在しない</exception>
        /// <returns>状態カーブ</returns>
        public IAcquisitionStatusCurve this[AcquisitionStatusCurveType type] => _acquisitionStatusCurveMap[type];
        /// <summary>
        /// Filled only inside the constructor, and no shown code changes it afterwards. Each curve
        /// type is added at most once, because Dictionary.Add would throw ArgumentException on a
        /// duplicate key.
        /// </summary>
        private Dictionary<AcquisitionStatusCurveType, IAcquisitionStatusCurve> _acquisitionStatusCurveMap =
            new Dictionary<AcquisitionStatusCurveType, IAcquisitionStatusCurve>();

        /// <summary>
        /// ステータスリストを初期化する
        /// </summary>
        /// <exception cref="ArgumentNullException">acquisitionStatusがnull</exception>
        public AcquisitionStatusList(ICollection<CoMSAcquisitionStatus> acquisitionStatus, StatusLog preAcquisitionStatus, InterfaceType interfaceType)
        {
            // Block list shared by every curve built from the full acquisitionStatus collection.
            // It stays empty when the collection has no samples, and those curves are then
            // discarded by Add.
            List<Range<int>> blockRanges = new List<Range<int>>();
            // Calling Any() on a null collection throws ArgumentNullException, which is the
            // exception documented for this constructor.
            if (acquisitionStatus.Any())
            {
                // One block covering every sample, with an inclusive end. For 5 samples the range
                // is Start 0, End 4.
                blockRanges.Add(new Range<int>
                {
                    Start = 0,
                    End = acquisitionStatus.Count - 1
                });
            }

            // 取得ステータスカーブを全て取得カーブリストに突っ込む
            // 取得カーブ作成 // CoMSServerのMassSpecDataの値の有効桁数は３桁
            Add(AcquisitionStatusCurveType.NebulizingGas, new AcquisitionStatusCurve(acquisitionStatus, blockRanges, x => x.NebulisingGasMonitorFlowLmin, -3));
            // The heating gas curve is built only for the Esi and Duis interfaces. For any other
            // interface type the key is never added, and Contains returns false for it.
            if (interfaceType == InterfaceType.Esi || interfaceType == InterfaceType.Duis)
            {
                Add(AcquisitionStatusCurveType.HeatingGas, new AcquisitionStatusCurve(acquisitionStatus, blockRanges, x => x.HeatingGasMonitorFlowLmin, -3));
            }
            Add(AcquisitionStatusCurveType.DryingGas, new AcquisitionStatusCurve(acquisitionStatus, blockRanges, x => x.DryingGasMonitorFlowLmin, -3));
            // The desolvation temperature curve also covers Apci, so the set of interfaces here is
            // wider than the set used for heating gas.
            if (interfaceType == InterfaceType.Esi || interfaceType == InterfaceType.Apci || interfaceType == InterfaceType.Duis)
            {
                Add(AcquisitionStatusCurveType.DesolvationTemperature, new AcquisitionStatusCurve(acquisitionStatus, blockRanges, x => x.HeatingGasHeaterMonitorTemperatureC, -2));
            }
            // Temperature curves pass -2, gas flows and voltages pass -3, and the pressure passes
            // -6. These integers go unchanged to the curve constructor.
            Add(AcquisitionStatusCurveType.DLTemperature, new AcquisitionStatusCurve(acquisitionStatus, blockRanges, x => x.DlMonitorTemperatureC, -2));
            Add(AcquisitionStatusCurveType.QPRFTemperature, new AcquisitionStatusCurve(acquisitionStatus, blockRanges, x => x.Q1RfMonitorTemperatureC, -2));
            Add(AcquisitionStatusCurveType.VacuumPressurePG, new AcquisitionStatusCurve(acquisitionStatus, blockRanges, x => x.PgPressurePa, -6));

            // Samples with IsPolaritySwitched set are left out, so the probe voltage, probe
            // current and dynode curves use only this subset. Their indices refer to positions in
            // this filtered list, not in acquisitionStatus.
            List<CoMSAcquisitionStatus> stationaryData = acquisitionStatus.Where(x => !x.IsPolaritySwitched).ToList();
            // A separate block list sized from the filtered list. If every sample was switched, it
            // stays empty and none of the three curves below is stored.
            List<Range<int>> blockRanges2 = new List<Range<int>>();
            if (stationaryData.Any())
            {
                blockRanges2.Add(new Range<int>
                {
                    Start = 0,
                    End = stationaryData.Count - 1
                });
            }
            // Math.Abs keeps only the magnitude, so readings of -4.5 kV and 4.5 kV give the same
            // curve value. The same applies to the current and dynode curves.
            Add(AcquisitionStatusCurveType.InterfaceVoltage, new AcquisitionStatusCurve(stationaryData, blockRanges2, x => Math.Abs(x.ProbeVoltageKV), -3));
            Add(AcquisitionStatusCurveType.InterfaceCurrent, new AcquisitionStatusCurve(stationaryData, blockRanges2, x => Math.Abs(x.ProbeCurrentMicroA), -2));
            Add(AcquisitionStatusCurveType.ConversionDynodeVoltage, new AcquisitionStatusCurve(stationaryData, blockRanges2, x => Math.Abs(x.ConversionDynodeMonitorVoltageKV), -3));

            // 計測前状態カーブを取得カーブリストへ積み込む
            blockRanges = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.HeatingGasTemperatureC);
            // The three curves in each group share one block list and one field selector. They
            // differ only in which statistic of that field's StatusLogData they read: Average,
            // Maximum or Minimum.
            Add(AcquisitionStatusCurveType.PreDesolvationTemperatureAve, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.HeatingGasTemperatureC, x => x.Average, -2));
            Add(AcquisitionStatusCurveType.PreDesolvationTemperatureMax, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.HeatingGasTemperatureC, x => x.Maximum, -2));
            Add(AcquisitionStatusCurveType.PreDesolvationTemperatureMin, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.HeatingGasTemperatureC, x => x.Minimum, -2));

            blockRanges = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.DLTemperatureC);
            Add(AcquisitionStatusCurveType.PreDLTemperatureAve, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.DLTemperatureC, x => x.Average, -2));
            Add(AcquisitionStatusCurveType.PreDLTemperatureMax, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.DLTemperatureC, x => x.Maximum, -2));
            Add(AcquisitionStatusCurveType.PreDLTemperatureMin, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.DLTemperatureC, x => x.Minimum, -2));

            blockRanges = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.QPRFTemperatureC);
            Add(AcquisitionStatusCurveType.PreQPRFTemperatureAve, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.QPRFTemperatureC, x => x.Average, -2));
            Add(AcquisitionStatusCurveType.PreQPRFTemperatureMax, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.QPRFTemperatureC, x => x.Maximum, -2));
            Add(AcquisitionStatusCurveType.PreQPRFTemperatureMin, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.QPRFTemperatureC, x => x.Minimum, -2));

            blockRanges = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.RoomTemperatureC);
            Add(AcquisitionStatusCurveType.PreInstrumentTemperatureAve, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.RoomTemperatureC, x => x.Average, -2));
            Add(AcquisitionStatusCurveType.PreInstrumentTemperatureMax, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.RoomTemperatureC, x => x.Maximum, -2));
            Add(AcquisitionStatusCurveType.PreInstrumentTemperatureMin, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.RoomTemperatureC, x => x.Minimum, -2));

            blockRanges = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.PGPa);
            Add(AcquisitionStatusCurveType.PreVacuumPressurePGAve, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.PGPa, x => x.Average, -6));
            Add(AcquisitionStatusCurveType.PreVacuumPressurePGMax, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.PGPa, x => x.Maximum, -6));
            Add(AcquisitionStatusCurveType.PreVacuumPressurePGMin, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.PGPa, x => x.Minimum, -6));

            blockRanges = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.TMPMotorTemperatureC);
            Add(AcquisitionStatusCurveType.PreTMPTemperatureAve, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.TMPMotorTemperatureC, x => x.Average, -2));
            Add(AcquisitionStatusCurveType.PreTMPTemperatureMax, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.TMPMotorTemperatureC, x => x.Maximum, -2));
            Add(AcquisitionStatusCurveType.PreTMPTemperatureMin, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.TMPMotorTemperatureC, x => x.Minimum, -2));

            blockRanges = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.TMPMotorCurrentA);
            Add(AcquisitionStatusCurveType.PreTMPCurrentAve, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.TMPMotorCurrentA, x => x.Average, -2));
            Add(AcquisitionStatusCurveType.PreTMPCurrentMax, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.TMPMotorCurrentA, x => x.Maximum, -2));
            Add(AcquisitionStatusCurveType.PreTMPCurrentMin, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.TMPMotorCurrentA, x => x.Minimum, -2));

            blockRanges = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.TMPSpeedRpm);
            // The speed curves pass 0, where every other pre-measurement field passes a negative
            // integer.
            Add(AcquisitionStatusCurveType.PreTMPSpeedAve, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.TMPSpeedRpm, x => x.Average, 0));
            Add(AcquisitionStatusCurveType.PreTMPSpeedMax, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.TMPSpeedRpm, x => x.Maximum, 0));
            Add(AcquisitionStatusCurveType.PreTMPSpeedMin, new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRanges, x => x.TMPSpeedRpm, x => x.Minimum, 0));
        }

        /// <summary>
        /// 指定したカーブを含んでいるかどうか
        /// </summary>
        /// <returns>含んでいるかどうか</returns>
        public bool Contains(AcquisitionStatusCurveType type)
        {
            // True only for types whose curve had at least one block when the list was built.
            // Check it before the indexer, which throws for a missing type.
            return _acquisitionStatusCurveMap.ContainsKey(type);
        }

        /// <summary>
        /// 計測前の温度／流量カーブのブロック作成
        /// </summary>
        private List<Range<int>> CreatePreAcquisitionStatusCurveBlock(StatusLog preAcquisitionStatus, Func<StatusLogItem, StatusLogData> selector)
        {
            // Stays empty when the log has no items, which makes Add discard every curve that
            // depends on it.
            List<Range<int>> blockRanges = new List<Range<int>>();
            if (preAcquisitionStatus.LogItemList.Any())
            {
                // For a log of 10 items this is a single range from 0 to 9.
                blockRanges.Add(new Range<int>
                {
                    Start = 0,
                    End = preAcquisitionStatus.LogItemList.Count - 1
                });
            }
            return blockRanges;
        }

        /// <summary>
        /// カーブをリストに追加
        /// </summary>
        private void Add(AcquisitionStatusCurveType type, IAcquisitionStatusCurve curve)
        {
            // 要素がある場合は追加する
            if (curve.BlockCount > 0)
            {
                // A curve reporting zero blocks is dropped rather than stored empty, so its type
                // is absent from the map.
                _acquisitionStatusCurveMap.Add(type, curve);
            }
        }
    }
}
