/*
 * Quantitation methods with explicit values 0 to 6. ISTD is an alias of InternalStandard, so the
 * two names compare equal.
 */
namespace Calvetix.LabSolutions.IO.Generic.Param
{
    public enum QuantitationMode
    {
        Default = 0,
        AreaNormalization = 1,
        CorrectedAreaNormalization = 2,
        InternalStandard = 3,
        ExternalStandard = 4,
        CorrectedAreaNormalizationWithScaleFactor = 5,
        StandardAddition = 6,
        // Names the callers use for existing values:
        ISTD = InternalStandard
    }
}
