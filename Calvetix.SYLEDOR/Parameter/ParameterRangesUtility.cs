/*
 * Maps a CoMSVoltageID to the double-valued range that ParameterRanges holds for that voltage. It
 * returns the ParameterRanges member directly and throws for IDs that have no range.
 */
using Calvetix.SYLEDOR;
using System;

namespace Calvetix.SYLEDOR.Parameter
{
    /// <summary>
    /// パラメータレンジユーティリティ
    /// </summary>
    public static class ParameterRangesUtility
    {
        /// <summary>
        /// 電圧ID から対応する電圧範囲を取得
        /// </summary>
        /// <param name="voltageID"></param>
        /// <returns></returns>
        public static ParameterRangeImpl<double> GetParameterRange_V(CoMSVoltageID voltageID)
        {
            // Eight IDs have a case. Every other value reaches default, including 0 (shared by
            // Invalid, ComsvMcp and DetectorGain) and any undeclared integer cast to the enum.
            switch(voltageID)
            {
                // 未使用のIDに対しては raise error
                case CoMSVoltageID.PrerodBias:
                    return ParameterRanges.PrerodBias_V;
                case CoMSVoltageID.MainrodBias:
                    return ParameterRanges.MainrodBias_V;
                case CoMSVoltageID.DlBias:
                    return ParameterRanges.DLBias_V;
                case CoMSVoltageID.QarrayRf:
                    return ParameterRanges.QArrayRF_V;
                case CoMSVoltageID.QarrayBias:
                    return ParameterRanges.QArrayBias_V;
                case CoMSVoltageID.MultipoleRf:
                    return ParameterRanges.MultipoleRF_V;
                case CoMSVoltageID.MultipoleBias:
                    return ParameterRanges.MultipoleBias_V;
                case CoMSVoltageID.EntranceLensBias:
                    return ParameterRanges.EntranceLensBias_V;
                // The exception has no message or parameter name. For example, Rf (1) or
                // ProbeCurrent (32) end here, so callers that can do without a range must catch
                // it.
                default:
                    throw new ArgumentException();
            }
        }
    }
}
