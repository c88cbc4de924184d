/*
 * Describes a scan span and its retention-time span, in milliseconds, as either a single scan or
 * an averaged range, and formats both for display. MassSpectrumObject fills these through
 * GetAverageRange and GetSubtractRange.
 */
namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// スキャン範囲
    /// </summary>
    public class MassSpectrumRange
    {
        /// <summary>スキャン開始</summary>
        public uint ScanStart
        {
            get; internal set;
        }

        /// <summary>スキャン終了</summary>
        public uint ScanEnd
        {
            get; internal set;
        }

        /// <summary>リテンションタイム開始</summary>
        public int RTStart
        {
            get; internal set;
        }

        /// <summary>リテンションタイム終了</summary>
        public int RTEnd
        {
            get; internal set;
        }

        /// <summary>スキャンモード</summary>
        public ScanModes ScanMode
        {
            get; internal set;
        }

        /// <summary>
        /// スキャンモードの文字列を取得
        /// </summary>
        /// <returns>スキャンモードの文字列</returns>
        public string GetScanString()
        {
            // Single mode shows only ScanStart, such as "120"; any other mode shows "120-135",
            // even if ScanEnd was never set.
            if (ScanModes.Single == ScanMode)
            {
                return string.Format("{0}", ScanStart);
            }
            else
            {
                return string.Format("{0}-{1}", ScanStart, ScanEnd);
            }
        }

        /// <summary>
        /// リテンションタイムの文字列を取得
        /// </summary>
        /// <param name="dec">小数点桁数</param>
        /// <returns>リテンションタイムの文字列</returns>
        public string GetRetentionTimeString(int dec)
        {
            if (ScanModes.Single == ScanMode)
            {
                // Milliseconds divided by 60000 give minutes, so with dec 2 an RTStart of 90000
                // shows as "1.50". The decimal separator follows the current culture.
                return string.Format("{0:F" + dec.ToString() + "}", RTStart / 60000.0);
            }
            else
            {
                return string.Format("{0:F" + dec.ToString() + "}-{1:F" + dec.ToString() + "}", RTStart / 60000.0, RTEnd / 60000.0);
            }
        }

        /// <summary>
        /// ライブラリ用の文字列を取得（デバッグ用）
        /// </summary>
        /// <returns>ライブラリ用の文字列</returns>
        public string GetLibraryString()
        {
            //Calvetix.Convert.MFileCnvCsへの依存性が無いようにデバッグ用は指定なし

            return "";
        }
    }
}
