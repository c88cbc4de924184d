using Google.Protobuf.Collections;

namespace Calvetix.SYLEDOR.MaintenanceTool
{
    public partial class GasInspectionResult : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        ///     既定値で生成する
        /// </summary>
        partial void OnConstruction()
        {
            this.ModuleAttribute = InspectionModule.GasModule;
            this.Result = InspectionResult.NotInspected;
            this.UpdateDateTime = new DateTimeFW();
        }

        /// <summary>
        ///     初期化する
        /// </summary>
        public void Clear()
        {
            this.ModuleAttribute = InspectionModule.GasModule; // デフォルト値
            this.Result = InspectionResult.NotInspected; // デフォルト値
            // The lists are readonly, so they are emptied in place.
            this.DateTimeMonitor.Clear();
            this.UpdateDateTime.Clear();
            this.GasFlowMonitorLPerMin.Clear(); // 定流量調整判定：各流量
            this.GasWobbleFirstCheckDeltaLPerMin.Clear(); // ガス漏れ判定(ガス流量系)：その1：各差分
            this.GasWobbleSecondCheckDeltaLPerMin.Clear(); // ガス漏れ判定(ガス流量系)：その2：各差分
            // Raised once, with an empty property name rather than one event per property, so
            // bindings refresh the whole record.
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(string.Empty));
        }
    }
}
