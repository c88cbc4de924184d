/*
 * Gives the CheckResultElement message its defaults and adds reset and check-toggle helpers.
 * Construction and Clear both leave the element unchecked and NotInspected. SetCheckAndResult
 * stamps the current time on each change it accepts.
 */
using Calvetix.SYLEDOR;
using System;

namespace Calvetix.SYLEDOR.MaintenanceTool
{
    public partial class CheckResultElement
    {
        /// <summary>
        ///     既定値で生成する
        /// </summary>
        partial void OnConstruction()
        {
            this.IsChecked = false;
            this.UpdateDateTime = new DateTimeFW();
            this.Result = InspectionResult.NotInspected;
        }

        /// <summary>
        ///     初期化する
        /// </summary>
        public void Clear()
        {
            this.IsChecked = false;
            this.UpdateDateTime.Clear();
            this.Result = InspectionResult.NotInspected;
        }

        /// <summary>
        ///     確認のオンオフをセットする
        /// </summary>
        /// <param name="isChecked"></param>
        public void SetCheckAndResult(bool isChecked, InspectionResult? result = null)
        {
            // 初期化済みで、Unchecekdの際は、チェックとUpdateDateTimeを上書きしない
            if (!isChecked && this.UpdateDateTime.IsInitialized()) return;

            this.IsChecked = isChecked;
            this.UpdateDateTime = DateTimeFWConverter.ToDateTimeFW(DateTime.Now);
            // Checking always stores Accept. Unchecking stores the given result, or Abandonment
            // when none is passed: SetCheckAndResult(false), once past the guard above, stores
            // Abandonment.
            this.Result = isChecked ? InspectionResult.Accept : (result ?? InspectionResult.Abandonment);
        }
    }
}
