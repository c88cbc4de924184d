
namespace Calvetix.SYLEDOR
{
    //Enums for debugging instrument.
    public enum AcquisitionStatusCurveType
    {
        /// <summary>
        /// None is zero, the default for any enum field left unset, so an unassigned curve type
        /// reads as None rather than as a real curve.
        /// </summary>
        None = 0,
        /// <summary>
        /// Values after None are implicit and follow declaration order, from NebulizingGas = 1 to
        /// PreTMPSpeedMin = 34. Inserting or reordering a member renumbers every member below it.
        /// </summary>
        NebulizingGas,                   // Nebulizing gas (ESI/APCI)(L/min)
        HeatingGas,                      // Heating gas (ESI/APCI)(L/min)
        DryingGas,                       // Drying gas (ESI/APCI)(L/min)
        DesolvationTemperature,          // Desolvation temperature(deg C)
        DLTemperature,                   // DL temperature(deg C)
        QPRFTemperature,                 // q-Prefilter temperature(deg C)
        InterfaceVoltage,                // Interface Voltage(?)
        InterfaceCurrent,                // Interface Current(?uA)
        ConversionDynodeVoltage,         // Conversion dynode voltage(?)
        VacuumPressurePG,                // Vacuum Pressure PG(Pa)
        /// <summary>
        /// Each pre-run quantity takes three consecutive values in Ave, Max, Min order, e.g.
        /// PreDesolvationTemperatureAve = 11 through PreDesolvationTemperatureMin = 13.
        /// </summary>
        PreDesolvationTemperatureAve,    // Pre Desolvation Temperature Ave(deg C)
        PreDesolvationTemperatureMax,    // Pre Desolvation Temperature Max(deg C)
        PreDesolvationTemperatureMin,    // Pre Desolvation Temperature Min(deg C)
        PreDLTemperatureAve,             // Pre DL Temperature Ave(deg C)
        PreDLTemperatureMax,             // Pre DL Temperature Max(deg C)
        PreDLTemperatureMin,             // Pre DL Temperature Min(deg C)
        PreQPRFTemperatureAve,           // Pre q-Prefilter Temperature Ave(deg C)
        PreQPRFTemperatureMax,           // Pre q-Prefilter Temperature Max(deg C)
        PreQPRFTemperatureMin,           // Pre q-Prefilter Temperature Min(deg C)
        PreInstrumentTemperatureAve,     // Pre Instrument Temperature Ave(deg C)
        PreInstrumentTemperatureMax,     // Pre Instrument Temperature Max(deg C)
        PreInstrumentTemperatureMin,     // Pre Instrument Temperature Min(deg C)
        PreVacuumPressurePGAve,          // Pre Vacuum Pressure PG Ave(Pa)
        PreVacuumPressurePGMax,          // Pre Vacuum Pressure PG Max(Pa)
        PreVacuumPressurePGMin,          // Pre Vacuum Pressure PG Min(Pa)
        PreTMPTemperatureAve,            // Pre TMP temperature Ave(deg C)
        PreTMPTemperatureMax,            // Pre TMP temperature Max(deg C)
        PreTMPTemperatureMin,            // Pre TMP temperature Min(deg C)
        PreTMPCurrentAve,                // Pre TMP current Ave(A)
        PreTMPCurrentMax,                // Pre TMP current Max(A)
        PreTMPCurrentMin,                // Pre TMP current Min(A)
        PreTMPSpeedAve,                  // Pre TMP disc speed Ave(Hz)
        PreTMPSpeedMax,                  // Pre TMP disc speed Max(Hz)
        PreTMPSpeedMin,                  // Pre TMP disc speed Min(Hz)
    }
}
