using Calvetix.LabSolutions.IO.Generic.Param;
namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// Represents the limit parameter configuration for determining detection and quantification limits.
    /// </summary>
    public class LimitParameter
    {
        /// <summary>
        /// Both coefficients may be zero; only negative values are rejected, so a zero coefficient
        /// passes through unchanged.
        /// </summary>
        public LimitParameter(float detectLimitCoef, float quantLimitCoef)
        {
            if (detectLimitCoef < 0)
            {
                throw new System.ArgumentOutOfRangeException(nameof(detectLimitCoef), "Detect limit coefficient must be greater than or equal to 0.");
            }
            if (quantLimitCoef < 0)
            {
                throw new System.ArgumentOutOfRangeException(nameof(quantLimitCoef), "Quant limit coefficient must be greater than or equal to 0.");
            }

            // Values are fixed at construction and never change afterwards, so a validated
            // instance stays valid.
            DetectLimitCoef = detectLimitCoef;
            QuantLimitCoef = quantLimitCoef;
        }

        public float DetectLimitCoef { get; }

        public float QuantLimitCoef { get; }
    }

    /// <summary>
    /// Provides extension methods for the <see cref="LimitParameter"/> and <see cref="HakeiParam"/> classes.
    /// </summary>
    public static class LimitParameterExtensions
    {
        /// <summary>
        /// Converts the specified HakeiParam object into a LimitParameter object.
        /// </summary>
        /// <remarks>This method provides a convenient way to transform a HakeiParam object into a
        /// LimitParameter object by extracting and mapping the relevant properties.</remarks>
        /// <param name="param">The HakeiParam object to convert. This parameter cannot be <see langword="null"/>.</param>
        /// <returns>A LimitParameter object containing the detect limit coefficient and quant limit coefficient from the
        /// specified HakeiParam object.</returns>
        public static LimitParameter GetLimitParameter(this HakeiParam param) => new LimitParameter(param.DetectLimitCoef, param.QuantLimitCoef);
    }
}
