/*
 * Compares two peak-processing parameter sets field by field and appends an audit trail entry to
 * the caller's list for each field that differs. The first set supplies the "before" value and the
 * internal set the "after" value. Each entry is filed under the method category and the peak
 * processing section. Its text has the form "component: before -> after". The checks run in a
 * fixed order, so entries appear in the list in that order. Two private helpers turn
 * baseline-correction codes and algorithm versions into display strings.
 */
using System.Collections.Generic;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject: LssStgObject
    {
        /// <summary>
        /// 波形処理メソッドの設定を監査証跡へ追加する処理を行います。
        /// </summary>
        /// <param name="auditTrailList">監査証跡リスト</param>
        /// <param name="compName">コンポーネント名</param>
        /// <param name="nGroup">グループ番号</param>
        /// <param name="ptmpHakeiParam">波形処理メソッド設定構造体</param>
        /// <param name="ptmpHakeiParamInternal">波形処理メソッド設定構造体(内部保持)</param>
        /// <returns>取得結果(成功or失敗)(常に成功)</returns>
        internal IoModuleResult GetAuditTrailContentsPeakPickParam_PacAlg(List<AuditTrailContents> auditTrailList,
                string compName, uint nGroup,
                HakeiParam ptmpHakeiParam, HakeiParam ptmpHakeiParamInternal)
        {

            #region 内部変数定義
            // iResult starts as Error_None and no step below assigns it, so each Tool.Succeeded
            // guard passes. Whether an entry is added therefore depends only on the field
            // comparison, and the method returns Error_None.
            int iResult = (int)IoModuleResult.Error_None;
            // strGeneral and strBefore are shared by all blocks, but each block overwrites them
            // before calling Add, so no text from an earlier field leaks into a later entry.
            string strGeneral = "";
            string strBefore = "";
            #endregion

            // 積分サンプルモード
            if ((Tool.Succeeded((IoModuleResult)iResult)) &&
                (ptmpHakeiParam.IntegMode != ptmpHakeiParamInternal.IntegMode))
            {

                // strAfter is scoped to this block. The min-count-mode block declares its own
                // copy.
                string strAfter = "";
                // 監査証跡の件名文字列生成
                strBefore = this.GetIntegModeString(ptmpHakeiParam.IntegMode);
                strAfter = this.GetIntegModeString(ptmpHakeiParamInternal.IntegMode);
                // Example: with compName "C1", a before label B and an after label A, the entry
                // text is "C1: B -> A".
                strGeneral = string.Format("{0}: {1} -> {2}", compName, strBefore, strAfter);

                // Each entry carries the method category, the caller's group number, the section
                // ID, an item ID naming the changed field, the constant 0 and the formatted text.
                // Only the item ID and the text vary between blocks.
                auditTrailList.Add(new AuditTrailContents(
                    AuditTrailContents.Categoy.Method,
                    nGroup,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCMETHOD_INTEGMODE),
                    0,
                    strGeneral));

            }
            // 積分最小ピーク幅
            if ((Tool.Succeeded((IoModuleResult)iResult)) &&
                (ptmpHakeiParam.PeakWidth != ptmpHakeiParamInternal.PeakWidth))
            {
                // 監査証跡の件名文字列生成
                strGeneral = string.Format("{0}: {1:G} -> {2:G}", compName, ptmpHakeiParam.PeakWidth, ptmpHakeiParamInternal.PeakWidth);

                // The "G" format writes the shortest general form of the number using the current
                // culture. Example: a width of 0.5 changed to 1.25 gives "C1: 0.5 -> 1.25".
                auditTrailList.Add(new AuditTrailContents(
                    AuditTrailContents.Categoy.Method,
                    nGroup,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_WIDTH),
                    0,
                    strGeneral));
            }
            // 積分ピーク数の上限
            if ((Tool.Succeeded((IoModuleResult)iResult)) &&
                (ptmpHakeiParam.IntegMinPeaks != ptmpHakeiParamInternal.IntegMinPeaks))
            {

                // 監査証跡の件名文字列生成
                strGeneral = string.Format("{0}: {1} -> {2}", compName, ptmpHakeiParam.IntegMinPeaks, ptmpHakeiParamInternal.IntegMinPeaks);

                // IntegMinPeaks is formatted without a format specifier and is logged under the
                // SPEAKNO item ID rather than a PROCMETHOD one.
                auditTrailList.Add(new AuditTrailContents(
                    AuditTrailContents.Categoy.Method,
                    nGroup,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCRESULT_SPEAKNO),
                    0,
                    strGeneral));
            }
            // 積分ピーク幅の傾き
            if ((Tool.Succeeded((IoModuleResult)iResult)) &&
                (ptmpHakeiParam.PeakSlope != ptmpHakeiParamInternal.PeakSlope))
            {

                // 監査証跡の件名文字列生成
                strGeneral = string.Format("{0}: {1:G} -> {2:G}", compName, ptmpHakeiParam.PeakSlope, ptmpHakeiParamInternal.PeakSlope);

                // The slope change is logged with the same "G" formatting as the width above.
                auditTrailList.Add(new AuditTrailContents(
                    AuditTrailContents.Categoy.Method,
                    nGroup,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_SLOPE),
                    0,
                    strGeneral));
            }
            // ドリフト補正値
            if ((Tool.Succeeded((IoModuleResult)iResult)) &&
                (ptmpHakeiParam.BaseDrift != ptmpHakeiParamInternal.BaseDrift))
            {
                // 監査証跡の件名文字列生成
                strGeneral = string.Format("{0}: {1:G} -> {2:G}", compName, ptmpHakeiParam.BaseDrift, ptmpHakeiParamInternal.BaseDrift);

                // The drift entry follows the same pattern: raw values formatted with "G" and a
                // DRIFT item ID.
                auditTrailList.Add(new AuditTrailContents(
                    AuditTrailContents.Categoy.Method,
                    nGroup,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_DRIFT),
                    0,
                    strGeneral));
            }
            // 積分開始感度
            if ((Tool.Succeeded((IoModuleResult)iResult)) &&
                (ptmpHakeiParam.Tdbl != ptmpHakeiParamInternal.Tdbl))
            {
                // 監査証跡の件名文字列生成
                strGeneral = string.Format("{0}: {1:G} -> {2:G}", compName, ptmpHakeiParam.Tdbl, ptmpHakeiParamInternal.Tdbl);

                // Tdbl is compared and logged the same way under the TDBL item ID.
                auditTrailList.Add(new AuditTrailContents(
                    AuditTrailContents.Categoy.Method,
                    nGroup,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_TDBL),
                    0,
                    strGeneral));
            }
            // 最小シグナル強度
            if ((Tool.Succeeded((IoModuleResult)iResult)) &&
                (ptmpHakeiParam.MinCount != ptmpHakeiParamInternal.MinCount))
            {
                // 監査証跡の件名文字列生成
                strGeneral = string.Format("{0}: {1:G} -> {2:G}", compName, ptmpHakeiParam.MinCount, ptmpHakeiParamInternal.MinCount);

                // MinCount is logged as its raw numbers, while its mode is logged as a label in
                // the next block.
                auditTrailList.Add(new AuditTrailContents(
                    AuditTrailContents.Categoy.Method,
                    nGroup,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_MINCOUNT),
                    0,
                    strGeneral));
            }
            // 最小シグナル強度の基準値
            if ((Tool.Succeeded((IoModuleResult)iResult)) &&
                (ptmpHakeiParam.MinCountMode != ptmpHakeiParamInternal.MinCountMode))
            {

                // This block converts the mode codes into labels before formatting, like the
                // integration-mode block does.
                string strAfter = "";
                // 監査証跡の件名文字列生成
                strBefore = this.GetCalcByString((0 >= ptmpHakeiParam.MinCountMode ? (short)1 : ptmpHakeiParam.MinCountMode));
                strAfter = this.GetCalcByString((0 >= ptmpHakeiParamInternal.MinCountMode ? (short)1 : ptmpHakeiParamInternal.MinCountMode));
                strGeneral = string.Format("{0}: {1} -> {2}", compName, strBefore, strAfter);

                // This entry uses the MINCOUNTMODE item ID so it can be told apart from the
                // MinCount entry above.
                auditTrailList.Add(new AuditTrailContents(
                    AuditTrailContents.Categoy.Method,
                    nGroup,
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION),
                    Tool.RCtoID(Properties.Resources.IDS_GLB_PROCMETHOD_MINCOUNTMODE),
                    0,
                    strGeneral));
            }

            // The cast turns the integer back into the result enum the signature requires.
            return (IoModuleResult)iResult;
        }
        /// <summary>
        /// ベースライン補正を取得します。
        /// </summary>
        /// <param name="baselineAdjustMode">ベースライン補正項目の値</param>
        /// <returns>ベースライン補正(string型)</returns>
        private string GetStringBaselineProc(short baselineAdjustMode)
        {
            // Stays empty for any code not listed below, so the caller receives "" rather than an
            // error.
            string strBaselineProc = "";

            // Codes 0 to 3 each map to one baseline-processing resource string. For example, 4 or
            // -1 falls to default and returns "".
            switch (baselineAdjustMode)
            {
                case 0:
                    // These labels are resolved with Tool.RCtoSTR, while the audit entries above
                    // use Tool.RCtoID for their section and item identifiers.
                    strBaselineProc = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_BASELINEPROC_VERT);
                    break;
                case 1:
                    strBaselineProc = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_BASELINEPROC_BASE);
                    break;
                case 2:
                    strBaselineProc = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_BASELINEPROC_LENGTH);
                    break;
                case 3:
                    strBaselineProc = Tool.RCtoSTR(Properties.Resources.IDS_GLB_PROCMETHOD_BASELINEPROC_VBRATIO);
                    break;
                default:
                    break;
            }

            return strBaselineProc;
        }
        /// <summary>
        /// ピークピック用アルゴリズムバージョンを取得します。
        /// </summary>
        /// <param name="algVer">ピークピック用アルゴリズムバージョンの値</param>
        /// <returns>ピークピック用アルゴリズムバージョン(string型)</returns>
        private string GetStringPeakPick2AlgVersion(AlgorithmVer algVer)
        {
            // Stays empty for enum values not matched below.
            string strAlgVer = "";

            // The labels are literal strings, not resources. AlgVerCurrent is shown as "Ver.1.2",
            // and any other AlgorithmVer value yields "".
            switch (algVer)
            {
                case AlgorithmVer.AlgVer10:
                    strAlgVer = "Ver.1.0";
                    break;
                case AlgorithmVer.AlgVer11:
                    strAlgVer = "Ver.1.1";
                    break;
                case AlgorithmVer.AlgVerCurrent:
                    strAlgVer = "Ver.1.2";
                    break;
                default:
                    break;
            }

            return strAlgVer;
        }

    }
}
