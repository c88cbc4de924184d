/*
 * Allocates both gauge results for new instances, exposes them, derives an overall verdict from
 * the two and clears both results.
 */
using Google.Protobuf;
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR.MaintenanceTool {
    /// <summary>
    /// 真空封止検査(SR2024)の検査結果を格納します
    /// </summary>
    public sealed partial class VacuumInspectionResults : IMessage<VacuumInspectionResults> {

        /// <summary>
        /// 生成時に各項目の検査結果を初期化する
        /// </summary>
        partial void OnConstruction() {
            PiraniGauge = new ValueResultElement();
            IonGauge = new ValueResultElement();
        }

        /// <summary>
        /// ピラニーゲージ 検査結果
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public ValueResultElement PiraniGauge {
            get { return piraniGauge_; }
            set { piraniGauge_ = value; }
        }

        /// <summary>
        /// イオンゲージ 検査結果
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public ValueResultElement IonGauge {
            get { return ionGauge_; }
            set { ionGauge_ = value; }
        }

        /// <summary>
        /// 真空封止検査の全体検査結果
        /// </summary>
        public InspectionResult OverAllResult {
            // Both elements must be non-null here, as OnConstruction leaves them, or reading
            // Result throws. When both gauges failed, PiraniGauge's result is returned whatever
            // IonGauge's failure is.
            get {
                //いずれの項目も成功していれば、全体結果を成功とする
                if (PiraniGauge.Result.IsSucceeded() && IonGauge.Result.IsSucceeded()) {
                    return InspectionResult.Success;
                }
                //いずれか一方でも失敗していれば、失敗原因の大きい方の結果を全体結果とする
                if (PiraniGauge.Result.IsFailed() || IonGauge.Result.IsFailed()) {
                    return PiraniGauge.Result.IsFailed() ? PiraniGauge.Result : IonGauge.Result;
                }

                // Reached when no gauge reports failure but at least one does not report success.
                return InspectionResult.NotInspected;
            }
        }

        /// <summary>
        /// 各項目の検査結果をクリアする
        /// </summary>
        public void Clear() {
            // Clears each element in place, so both must be non-null; the element objects
            // themselves are kept.
            PiraniGauge.Clear();
            IonGauge.Clear();
        }
    }
}
