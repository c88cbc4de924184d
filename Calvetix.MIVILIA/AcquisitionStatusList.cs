/*
 * Builds the set of curves for the operating-status graph, looked up by
 * AcquisitionStatusCurveType. The constructor makes eight AcquisitionStatusCurveMSNT curves from
 * the per-block status records. For each item in the pre-acquisition log, it also makes three
 * PreAcquisitionStatusCurve curves: average, maximum and minimum. Each curve gets a list of index
 * ranges over its source, and all of them go through Add. Add keeps only curves that report at
 * least one block, so the map holds a subset of the types. Contains reports which types were kept,
 * and the indexer throws for any other type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.MIVILIA.Device;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// 運転状態グラフのデータリストクラスです
    /// </summary>
    public class AcquisitionStatusList : IAcquisitionStatusList
    {
        /// <summary>
        /// Filled only inside the constructor and never changed afterwards. It holds only the
        /// curves whose BlockCount was positive when they were added.
        /// </summary>
        private Dictionary<AcquisitionStatusCurveType, IAcquisitionStatusCurve> _acquisitionStatusCurveMap = new Dictionary<AcquisitionStatusCurveType, IAcquisitionStatusCurve>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="acquisitionStatusMSNT">ブロックごとの運転状態のリスト</param>
        /// <param name="preAcquisitionStatus">事前ログ</param>
        public AcquisitionStatusList(
            ICollection<MSNTAcquisitionStatus> acquisitionStatusMSNT,
            StatusLogMSNT preAcquisitionStatus)
        {
            // One range list is shared by all eight block-status curves below. It holds at most
            // one range, covering the whole collection, and none when the collection is empty.
            List<Range<int>> blockRangeList = new List<Range<int>>();

            // Enumerable.Any throws ArgumentNullException for a null collection, so a null first
            // argument fails here before any curve is built.
            if (acquisitionStatusMSNT.Any())
            {
                // End is an inclusive index. For example, 5 records give Start = 0 and End = 4,
                // one block spanning every record.
                blockRangeList.Add(new Range<int>() { Start = 0, End = acquisitionStatusMSNT.Count - 1 });
            }

            // ブロックごとの運転状態
            Add(AcquisitionStatusCurveType.CIGasFlow,
                new AcquisitionStatusCurveMSNT(acquisitionStatusMSNT, blockRangeList, x => x.CiGasMonitorFlowMlmin, 0));

            // The temperature curves pass -2 as their last argument, while CI gas flow passes 0.
            // Each value is handed unchanged to its curve, so changing one affects only that
            // curve.
            Add(AcquisitionStatusCurveType.IonSourceTemperature,
                new AcquisitionStatusCurveMSNT(acquisitionStatusMSNT, blockRangeList, x => x.IsMonitorTemperatureC, -2));

            Add(AcquisitionStatusCurveType.InterfaceTemperature,
                new AcquisitionStatusCurveMSNT(acquisitionStatusMSNT, blockRangeList, x => x.IfMonitorTemperatureC, -2));

            Add(AcquisitionStatusCurveType.DITemperature,
                new AcquisitionStatusCurveMSNT(acquisitionStatusMSNT, blockRangeList, x => x.DiMonitorTemperatureC, -2));

            Add(AcquisitionStatusCurveType.QPRFTemperature,
                new AcquisitionStatusCurveMSNT(acquisitionStatusMSNT, blockRangeList, x => x.Q1RfMonitorTemperatureC, -2));

            // Both pressure curves pass -6, and the dynode voltage curve below passes -3.
            Add(AcquisitionStatusCurveType.VacuumPressurePG,
                new AcquisitionStatusCurveMSNT(acquisitionStatusMSNT, blockRangeList, x => x.PgPressurePa, -6));

            Add(AcquisitionStatusCurveType.VacuumPressureIG,
                new AcquisitionStatusCurveMSNT(acquisitionStatusMSNT, blockRangeList, x => x.IgPressurePa, -6));

            // Math.Abs stores the magnitude of the dynode voltage, so a reading of -1.5 becomes
            // 1.5 on the curve.
            Add(AcquisitionStatusCurveType.ConversionDynodeVoltage,
                new AcquisitionStatusCurveMSNT(acquisitionStatusMSNT, blockRangeList, x => Math.Abs(x.ConversionDynodeMonitorVoltageKV), -3));

            // 事前ログ
            blockRangeList = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.ISTemperatureC);
            // Each logged item gets three curves over the same range list. They differ only in the
            // second selector, which picks Average, Maximum or Minimum from the item's
            // StatusLogData.
            Add(AcquisitionStatusCurveType.PreIonSourceTemperatureAve,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.ISTemperatureC, x => x.Average, -2));

            Add(AcquisitionStatusCurveType.PreIonSourceTemperatureMax,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.ISTemperatureC, x => x.Maximum, -2));

            Add(AcquisitionStatusCurveType.PreIonSourceTemperatureMin,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.ISTemperatureC, x => x.Minimum, -2));

            // A new range list is created for each item group, so no two groups share one list
            // instance. Each list still spans the whole LogItemList.
            blockRangeList = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.IFTemperatureC);
            Add(AcquisitionStatusCurveType.PreInterfaceTemperatureAve,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.IFTemperatureC, x => x.Average, -2));

            Add(AcquisitionStatusCurveType.PreInterfaceTemperatureMax,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.IFTemperatureC, x => x.Maximum, -2));

            Add(AcquisitionStatusCurveType.PreInterfaceTemperatureMin,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.IFTemperatureC, x => x.Minimum, -2));

            blockRangeList = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.DITemperatureC);
            Add(AcquisitionStatusCurveType.PreDITemperatureAve,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.DITemperatureC, x => x.Average, -2));

            Add(AcquisitionStatusCurveType.PreDITemperatureMax,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.DITemperatureC, x => x.Maximum, -2));

            Add(AcquisitionStatusCurveType.PreDITemperatureMin,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.DITemperatureC, x => x.Minimum, -2));

            blockRangeList = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.QPRFTemperatureC);
            Add(AcquisitionStatusCurveType.PreQPRFTemperatureAve,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.QPRFTemperatureC, x => x.Average, -2));

            Add(AcquisitionStatusCurveType.PreQPRFTemperatureMax,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.QPRFTemperatureC, x => x.Maximum, -2));

            Add(AcquisitionStatusCurveType.PreQPRFTemperatureMin,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.QPRFTemperatureC, x => x.Minimum, -2));

            blockRangeList = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.RoomTemperatureC);
            Add(AcquisitionStatusCurveType.PreInstrumentTemperatureAve,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.RoomTemperatureC, x => x.Average, -2));

            Add(AcquisitionStatusCurveType.PreInstrumentTemperatureMax,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.RoomTemperatureC, x => x.Maximum, -2));

            Add(AcquisitionStatusCurveType.PreInstrumentTemperatureMin,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.RoomTemperatureC, x => x.Minimum, -2));

            blockRangeList = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.PGPa);
            Add(AcquisitionStatusCurveType.PreVacuumPressurePGAve,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.PGPa, x => x.Average, -6));

            Add(AcquisitionStatusCurveType.PreVacuumPressurePGMax,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.PGPa, x => x.Maximum, -6));

            Add(AcquisitionStatusCurveType.PreVacuumPressurePGMin,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.PGPa, x => x.Minimum, -6));

            blockRangeList = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.IGPa);
            Add(AcquisitionStatusCurveType.PreVacuumPressureIGAve,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.IGPa, x => x.Average, -6));

            Add(AcquisitionStatusCurveType.PreVacuumPressureIGMax,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.IGPa, x => x.Maximum, -6));

            Add(AcquisitionStatusCurveType.PreVacuumPressureIGMin,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.IGPa, x => x.Minimum, -6));

            blockRangeList = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.TMPMotorTemperatureC);
            Add(AcquisitionStatusCurveType.PreTMPTemperatureAve,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.TMPMotorTemperatureC, x => x.Average, -2));

            Add(AcquisitionStatusCurveType.PreTMPTemperatureMax,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.TMPMotorTemperatureC, x => x.Maximum, -2));

            Add(AcquisitionStatusCurveType.PreTMPTemperatureMin,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.TMPMotorTemperatureC, x => x.Minimum, -2));

            blockRangeList = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.TMPMotorCurrentA);
            Add(AcquisitionStatusCurveType.PreTMPCurrentAve,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.TMPMotorCurrentA, x => x.Average, -2));

            Add(AcquisitionStatusCurveType.PreTMPCurrentMax,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.TMPMotorCurrentA, x => x.Maximum, -2));

            Add(AcquisitionStatusCurveType.PreTMPCurrentMin,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.TMPMotorCurrentA, x => x.Minimum, -2));

            // TMP speed passes 0 as its last argument, unlike the other pre-log items, which pass
            // -2 or -6.
            blockRangeList = CreatePreAcquisitionStatusCurveBlock(preAcquisitionStatus, x => x.TMPSpeedRpm);
            Add(AcquisitionStatusCurveType.PreTMPSpeedAve,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.TMPSpeedRpm, x => x.Average, 0));

            Add(AcquisitionStatusCurveType.PreTMPSpeedMax,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.TMPSpeedRpm, x => x.Maximum, 0));

            Add(AcquisitionStatusCurveType.PreTMPSpeedMin,
                new PreAcquisitionStatusCurve(preAcquisitionStatus, blockRangeList, x => x.TMPSpeedRpm, x => x.Minimum, 0));
        }

        /// <summary>
        /// インデクサ
        /// </summary>
        public IAcquisitionStatusCurve this[AcquisitionStatusCurveType type]
        {
            // Read-only access. Nothing outside the constructor can add or replace curves.
            get
            {
                // The dictionary indexer throws KeyNotFoundException for a type that was never
                // stored. That includes every curve Add dropped for having no blocks, so check
                // Contains first when a type may be absent.
                return _acquisitionStatusCurveMap[type];
            }
        }

        /// <summary>
        /// 指定した <see cref="AcquisitionStatusCurve"/> を含んでいるかどうかを返します
        /// </summary>
        /// <param name="type">存在確認する <see cref="AcquisitionStatusCurve"/> の種類</param>
        /// <returns>指定した <see cref="AcquisitionStatusCurve"/> を含んでいる場合；true。それ以外；false。</returns>
        public bool Contains(AcquisitionStatusCurveType type)
        {
            // Returns false both for types the constructor never creates and for types that Add
            // filtered out.
            return _acquisitionStatusCurveMap.ContainsKey(type);
        }

        /// <summary>
        /// 記録ブロックの範囲を設定する
        /// </summary>
        /// <param name="preAcquisitionStatus">事前ログ</param>
        /// <param name="selector">事前ログの項目を選択するメソッド</param>
        /// <returns>記録ブロックの範囲</returns>
        private List<Range<int>> CreatePreAcquisitionStatusCurveBlock(StatusLogMSNT preAcquisitionStatus, Func<StatusLogItemMSNT, StatusLogData> selector)
        {
            // A null preAcquisitionStatus throws NullReferenceException at the LogItemList access.
            // This is first reached from the constructor, after the block-status curves have been
            // built.
            List<Range<int>> blockRangeList = new List<Range<int>>();
            // The range comes from the number of LogItemList entries. For example, 3 entries give
            // one range from 0 to 2, and no entries give an empty list.
            if (preAcquisitionStatus.LogItemList.Any())
            {
                blockRangeList.Add(new Range<int>() { Start = 0, End = preAcquisitionStatus.LogItemList.Count - 1 });
            }
            // A new list is returned on each call, and the constructor passes it to the three
            // curves of one item.
            return blockRangeList;
        }

        /// <summary>
        /// データを追加する
        /// </summary>
        /// <param name="type"><see cref="AcquisitionStatusCurve"/> の種類</param>
        /// <param name="curve">追加するデータ</param>
        private void Add(AcquisitionStatusCurveType type, IAcquisitionStatusCurve curve)
        {
            // Curves with zero blocks are skipped silently, so the map has no entry for them
            // rather than an empty curve.
            if (curve.BlockCount > 0)
            {
                // Dictionary.Add throws ArgumentException on a duplicate key. The constructor
                // passes each type only once, so any curve added later must use a type that is not
                // already stored.
                _acquisitionStatusCurveMap.Add(type, curve);
            }
        }
    }
}
