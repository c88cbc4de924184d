/*
 * Converts in both directions between a (CidGas, IonizationMode) pair and the VoltageTableNumber
 * that stands for it. GetVoltageNumber picks one of ten table numbers, two for each ionization
 * mode, and GetIonizationInfo maps each of those ten back to its pair. For the five listed modes
 * with CidGas Use or NotUse, the two calls are inverses: Sci with Use gives SciUseCid, which gives
 * back (Sci, Use). Input that matches no case is logged as a warning through DebugLog rather than
 * thrown.
 */
using Calvetix.MIVILIA.Debugger;

namespace Calvetix.MIVILIA.Device
{
    /// <summary>
    /// VoltageTableNumberのコンバータ。
    /// </summary>
    public static class VoltageTableNumberConverter
    {
        /// <summary>
        /// イオン化方法、CiGas有無からVoltageTableNumberを取得する。
        /// </summary>
        /// <param name="cidGas">CiGas使用有無</param>
        /// <param name="ionizationMode">イオン化方法</param>
        /// <returns>VoltageTableNumber</returns>
        public static VoltageTableNumber GetVoltageNumber(CidGas cidGas, IonizationMode ionizationMode)
        {
            // Stays Invalid when the mode is not one of the five cases.
            VoltageTableNumber result = VoltageTableNumber.Invalid;
            // Any CidGas value other than Use selects the NotUseCid table.
            bool isUseCiGas = cidGas == CidGas.Use;
            switch (ionizationMode)
            {
                case IonizationMode.Ei:
                    result = isUseCiGas ? VoltageTableNumber.EiUseCid : VoltageTableNumber.EiNotUseCid;
                    break;
                case IonizationMode.Ci:
                    result = isUseCiGas ? VoltageTableNumber.CiUseCid : VoltageTableNumber.CiNotUseCid;
                    break;
                case IonizationMode.Sei:
                    result = isUseCiGas ? VoltageTableNumber.SeiUseCid : VoltageTableNumber.SeiNotUseCid;
                    break;
                case IonizationMode.Sci:
                    result = isUseCiGas ? VoltageTableNumber.SciUseCid : VoltageTableNumber.SciNotUseCid;
                    break;
                case IonizationMode.Nci:
                    result = isUseCiGas ? VoltageTableNumber.NciUseCid : VoltageTableNumber.NciNotUseCid;
                    break;
                default:
                    // An unknown mode logs a warning and returns Invalid to the caller.
                    DebugLog.OutputWarning("IonizationMode is invalid.");
                    break;
            }
            return result;
        }

        /// <summary>
        /// データ処理単位の使用すイオン化方法、CiGas有無への変換を取得。
        /// </summary>
        /// <param name="voltageTableNumber">VoltageTableNumber</param>
        /// <returns>使用イオン化方法、CiGas有無</returns>
        public static (IonizationMode ionizationMode, CidGas cidGas) GetIonizationInfo(VoltageTableNumber voltageTableNumber)
        {
            switch (voltageTableNumber)
            {
                case VoltageTableNumber.CiNotUseCid:
                    return (IonizationMode.Ci, CidGas.NotUse);
                case VoltageTableNumber.CiUseCid:
                    return (IonizationMode.Ci, CidGas.Use);
                case VoltageTableNumber.EiNotUseCid:
                    return (IonizationMode.Ei, CidGas.NotUse);
                case VoltageTableNumber.EiUseCid:
                    return (IonizationMode.Ei, CidGas.Use);
                case VoltageTableNumber.NciNotUseCid:
                    return (IonizationMode.Nci, CidGas.NotUse);
                case VoltageTableNumber.NciUseCid:
                    return (IonizationMode.Nci, CidGas.Use);
                case VoltageTableNumber.SciNotUseCid:
                    return (IonizationMode.Sci, CidGas.NotUse);
                case VoltageTableNumber.SciUseCid:
                    return (IonizationMode.Sci, CidGas.Use);
                case VoltageTableNumber.SeiNotUseCid:
                    return (IonizationMode.Sei, CidGas.NotUse);
                case VoltageTableNumber.SeiUseCid:
                    return (IonizationMode.Sei, CidGas.Use);
                // Invalid and any unlisted value log a warning and fall through to the fallback
                // return below.
                case VoltageTableNumber.Invalid:
                default:
                    DebugLog.OutputWarning("VoltageTableNumber is invalid.");
                    break;
            }
            // This fallback, (Ci, NotUse), is the same pair that CiNotUseCid returns. A caller
            // therefore cannot tell an invalid input from that table by the result alone.
            return (IonizationMode.Ci, CidGas.NotUse);
        }
    }
}
