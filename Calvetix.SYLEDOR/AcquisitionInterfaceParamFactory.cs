/*
 * Builds an interface setting with all three gas flows and the desolvation temperature enabled,
 * Duis ionization, and numeric values taken from each parameter range's default.
 */
using Calvetix.SYLEDOR.Parameter;

namespace Calvetix.SYLEDOR
{
    public static class AcquisitionInterfaceParamFactory
    {
        public static AcquisitionInterfaceParam Create()
        {
            return new AcquisitionInterfaceParam()
            {
                NebulizingGasFlowLmin = ParameterRanges.NebulizingGas_Lpermin.DefaultValue,
                UseDryingGasFlow = true,
                DryingGasFlowLmin = ParameterRanges.DryingGas_Lpermin.DefaultValue,
                UseHeatingGasFlow = true,
                HeatingGasFlowLmin = ParameterRanges.HeatingGas_Lpermin.DefaultValue,
                UseDesolvationTemp = true,
                DesolvationTempC = (int)ParameterRanges.HeatingGasTemperature_C.DefaultValue,
                DlTempC = (int)ParameterRanges.DLTemperature_C.DefaultValue,
                IonizationMode = InterfaceType.Duis
            };
        }
    }
}
