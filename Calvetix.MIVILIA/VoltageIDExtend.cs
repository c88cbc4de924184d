/*
 * Converts between firmware voltage IDs and ladder step content IDs in both directions. The two
 * switches are inverses for seven IDs, with the four lens bias IDs mapped to the plain Lens1 to
 * Lens4 labels. Any other value, including an undefined number cast to either enum, falls to None
 * or Invalid. Round trips are exact only for those seven: None converts to Invalid, and Invalid
 * converts back to None.
 */
using Calvetix.MIVILIA.Device;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// VoltageIDの拡張メソッドクラス
    /// </summary>
    public static class VoltageIDExtend
    {
        /// <summary>
        /// Ladderのラベルに変換する
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static VoltageScanStepContentID ConvertToLabelID(this MSNTVoltageID item)
        {
            switch (item)
            {
                case MSNTVoltageID.PrerodBias:
                    return VoltageScanStepContentID.PrerodBias;
                case MSNTVoltageID.MainrodBias:
                    return VoltageScanStepContentID.MainrodBias;
                case MSNTVoltageID.Lens1Bias:
                    return VoltageScanStepContentID.Lens1;
                case MSNTVoltageID.Lens2Bias:
                    return VoltageScanStepContentID.Lens2;
                case MSNTVoltageID.Lens3Bias:
                    return VoltageScanStepContentID.Lens3;
                case MSNTVoltageID.Lens4Bias:
                    return VoltageScanStepContentID.Lens4;
                case MSNTVoltageID.Mz:
                    return VoltageScanStepContentID.Mz;
                // Every MSNTVoltageID not listed lands here. Adding a voltage to the ladder needs
                // a case here and a matching one in ConvertToVoltageID.
                default:
                    return VoltageScanStepContentID.None;
            }
        }
        /// <summary>
        /// 電圧IDに変換する
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static MSNTVoltageID ConvertToVoltageID(this VoltageScanStepContentID item)
        {
            switch (item)
            {
                case VoltageScanStepContentID.PrerodBias:
                    return MSNTVoltageID.PrerodBias;
                case VoltageScanStepContentID.MainrodBias:
                    return MSNTVoltageID.MainrodBias;
                case VoltageScanStepContentID.Lens1:
                    return MSNTVoltageID.Lens1Bias;
                case VoltageScanStepContentID.Lens2:
                    return MSNTVoltageID.Lens2Bias;
                case VoltageScanStepContentID.Lens3:
                    return MSNTVoltageID.Lens3Bias;
                case VoltageScanStepContentID.Lens4:
                    return MSNTVoltageID.Lens4Bias;
                case VoltageScanStepContentID.Mz:
                    return MSNTVoltageID.Mz;
                // Unknown labels throw no exception and give Invalid instead.
                default:
                    return MSNTVoltageID.Invalid;
            }
        }
    }
}
