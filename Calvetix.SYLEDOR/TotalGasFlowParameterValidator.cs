/*
 * Keeps the combined gas flow of an interface setting under an upper limit. The total is the
 * nebulizer flow, plus the drying and heating flows only when their Use flags are on, and the
 * limit is first rounded to one decimal. RangeValidate only compares. One AdjustRange overload
 * scales every enabled flow by limit divided by total. The other takes the excess out of the flow
 * the user just changed and then, if needed, spreads what remains over all enabled flows in
 * proportion to each one's room above its minimum. Flows are written back into the passed
 * AcquisitionInterfaceParam, and per-flow limits come from ParameterValidator's
 * AcquisitionInterface table.
 */
namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// Providing a function about check to the input or the value of a item "Total Gas Flow (L/min)" ranges
    /// </summary>
    public class TotalGasFlowParameterValidator
    {
        /// <summary>
        /// "Total Gas Flow (L/min)" range of correlation check
        /// </summary>
        /// <param name="totalGasFlowUpper">Total gas flow upper limit value</param>
        /// <param name="interfaceParam">AcquisitionInterfaceParam</param>
        /// <returns>true:As a result of a correlated range check, in the range or false:As a result of a correlated range check, other than the range</returns>
        public static bool RangeValidate(float totalGasFlowUpper, AcquisitionInterfaceParam interfaceParam)
        {
            // Equality passes: a limit of 8.04 rounds to 8.0, so a total of exactly 8.0 is in
            // range while 8.05 is not.
            double totalGasFlowDouble = ValidatorTool.RoundingOff(totalGasFlowUpper, 1);
            double totalGasFlow = GetTotalGasFlow(interfaceParam);

            return (totalGasFlow <= totalGasFlowDouble);
        }

        /// <summary>
        /// Adjust the range of Total Gas Flow
        /// </summary>
        /// <param name="totalGasFlowUpper">Total gas flow upper limit value</param>
        /// <param name="interfaceParam">AcquisitionInterfaceParam</param>
        public static void AdjustRange(float totalGasFlowUpper, AcquisitionInterfaceParam interfaceParam)
        {
            double totalGasFlowDouble = ValidatorTool.RoundingOff(totalGasFlowUpper, 1);
            double currentGasFlow = GetTotalGasFlow(interfaceParam);
            // The factor scales every enabled flow, so a total below the limit gives a factor
            // above 1 and raises the flows. A total of 0 gives factor 0, and each flow is then
            // clamped up to its own minimum by AdjustRange. Example: limit 8, nebulizer 4 and
            // drying 6 give factor 0.8, so the flows become 3.2 and 4.8.
            double rate = (currentGasFlow != 0) ? totalGasFlowDouble / currentGasFlow : 0;

            // Each scaled flow is floored to one decimal so rounding cannot push the sum back over
            // the limit. It is then passed as text through ParameterValidator.AdjustRange, which
            // clamps it to the parameter's range. The (double) cast unboxes, so these entries must
            // have MemberType double.
            interfaceParam.NebulizingGasFlowLmin =
                (double)ParameterValidator.AdjustRange(
                    new ParameterKey(MessageId.AcquisitionInterface, ParameterID.NeblizerGasFlow),
                    ValidatorTool.Floor(interfaceParam.NebulizingGasFlowLmin * rate, 1).ToString());

            if (interfaceParam.UseDryingGasFlow)
            {
                interfaceParam.DryingGasFlowLmin =
                    (double)ParameterValidator.AdjustRange(
                        new ParameterKey(MessageId.AcquisitionInterface, ParameterID.DryingGasFlow),
                        ValidatorTool.Floor(interfaceParam.DryingGasFlowLmin * rate, 1).ToString());
            }

            if (interfaceParam.UseHeatingGasFlow)
            {
                interfaceParam.HeatingGasFlowLmin =
                    (double)ParameterValidator.AdjustRange(
                        new ParameterKey(MessageId.AcquisitionInterface, ParameterID.HeatingGasFlow),
                        ValidatorTool.Floor(interfaceParam.HeatingGasFlowLmin * rate, 1).ToString());
            }
        }
        /// <summary>
        /// Adjust the range of Total Gas Flow
        /// </summary>
        /// <param name="totalGasFlowUpper">Total gas flow upper limit value</param>
        /// <param name="interfaceParam">AcquisitionInterfaceParam</param>
        /// <param name="paramId">ParameterID that has changed its value</param>
        public static void AdjustRange(float totalGasFlowUpper, AcquisitionInterfaceParam interfaceParam, ParameterID paramId)
        {
            double totalGasFlowDouble = ValidatorTool.RoundingOff(totalGasFlowUpper, 1);
            double currentGasFlow = GetTotalGasFlow(interfaceParam);
            // This is the excess over the rounded limit; when the total already fits, nothing
            // changes.
            double subTotalGasFlow = currentGasFlow - totalGasFlowDouble;
            if (subTotalGasFlow <= 0)
            {
                return;
            }
            // Step one takes the whole excess from the flow named by paramId, floored to one
            // decimal and clamped to its range. If the excess is larger than that flow's room, it
            // stops at its minimum. Any other ParameterID skips this step.
            switch (paramId)
            {
                case ParameterID.NeblizerGasFlow:
                    interfaceParam.NebulizingGasFlowLmin =
                        (double)ParameterValidator.AdjustRange(
                            new ParameterKey(MessageId.AcquisitionInterface, ParameterID.NeblizerGasFlow),
                            ValidatorTool.Floor(interfaceParam.NebulizingGasFlowLmin - subTotalGasFlow, 1).ToString());
                    break;
                case ParameterID.DryingGasFlow:
                    interfaceParam.DryingGasFlowLmin =
                        (double)ParameterValidator.AdjustRange(
                            new ParameterKey(MessageId.AcquisitionInterface, ParameterID.DryingGasFlow),
                            ValidatorTool.Floor(interfaceParam.DryingGasFlowLmin - subTotalGasFlow, 1).ToString());
                    break;
                case ParameterID.HeatingGasFlow:
                    interfaceParam.HeatingGasFlowLmin =
                        (double)ParameterValidator.AdjustRange(
                            new ParameterKey(MessageId.AcquisitionInterface, ParameterID.HeatingGasFlow),
                            ValidatorTool.Floor(interfaceParam.HeatingGasFlowLmin - subTotalGasFlow, 1).ToString());
                    break;
            }

            // The total is recomputed because clamping may have left part of the excess in place.
            currentGasFlow = GetTotalGasFlow(interfaceParam);
            subTotalGasFlow = currentGasFlow - totalGasFlowDouble;
            if (subTotalGasFlow <= 0)
            {
                return;
            }
            var minimumGasFlow = GetMinimumTotalGasFlow(interfaceParam);
            double divider = currentGasFlow - minimumGasFlow;
            // Rate is the share of the remaining excess in the total room above the minimum flows.
            // Example: limit 8, nebulizer 6 (minimum 1) and drying 5 (minimum 3), with drying
            // changed. Step one asks for 2, which is clamped to 3, so the total is 9 and the
            // excess 1. The minimum total is 4, so rate = 1/5 = 0.2. When all flows sit at their
            // minimums, the divider is 0 and rate is 0, so nothing is taken.
            double rate = (0 != divider) ? subTotalGasFlow / divider : 0;

            var range = ParameterValidator.GetRange(new ParameterKey(MessageId.AcquisitionInterface, ParameterID.NeblizerGasFlow));
            // Each enabled flow gives up rate times its room above its minimum, rounded up to one
            // decimal so the reductions together cover the excess. In the example, the nebulizer
            // loses (6 − 1) × 0.2 = 1.0 and drops to 5, the drying flow at its minimum loses 0,
            // and the total becomes 8.
            interfaceParam.NebulizingGasFlowLmin -= ValidatorTool.RoundUp((interfaceParam.NebulizingGasFlowLmin - double.Parse(range.Min)) * rate, 1);

            if (interfaceParam.UseDryingGasFlow)
            {
                range = ParameterValidator.GetRange(new ParameterKey(MessageId.AcquisitionInterface, ParameterID.DryingGasFlow));
                interfaceParam.DryingGasFlowLmin -= ValidatorTool.RoundUp((interfaceParam.DryingGasFlowLmin - double.Parse(range.Min)) * rate, 1);
            }
            if (interfaceParam.UseHeatingGasFlow)
            {
                range = ParameterValidator.GetRange(new ParameterKey(MessageId.AcquisitionInterface, ParameterID.HeatingGasFlow));
                interfaceParam.HeatingGasFlowLmin -= ValidatorTool.RoundUp((interfaceParam.HeatingGasFlowLmin - double.Parse(range.Min)) * rate, 1);
            }

        }
        /// <summary>
        /// Must count the same flows as GetMinimumTotalGasFlow, so that the divider in AdjustRange
        /// compares like with like.
        /// </summary>
        private static double GetTotalGasFlow(AcquisitionInterfaceParam interfaceParam)
        {
            double flow = interfaceParam.NebulizingGasFlowLmin;
            if (interfaceParam.UseDryingGasFlow)
            {
                flow += interfaceParam.DryingGasFlowLmin;
            }
            if (interfaceParam.UseHeatingGasFlow)
            {
                flow += interfaceParam.HeatingGasFlowLmin;
            }
            return flow;
        }
        /// <summary>
        /// Parses each enabled flow's Min text from the range table, so it relies on those Min
        /// strings parsing as double in the current culture.
        /// </summary>
        private static double GetMinimumTotalGasFlow(AcquisitionInterfaceParam interfaceParam)
        {
            var range = ParameterValidator.GetRange(new ParameterKey(MessageId.AcquisitionInterface, ParameterID.NeblizerGasFlow));
            double flow = double.Parse(range.Min);
            if (interfaceParam.UseDryingGasFlow)
            {
                range = ParameterValidator.GetRange(new ParameterKey(MessageId.AcquisitionInterface, ParameterID.DryingGasFlow));
                flow += double.Parse(range.Min);
            }
            if (interfaceParam.UseHeatingGasFlow)
            {
                range = ParameterValidator.GetRange(new ParameterKey(MessageId.AcquisitionInterface, ParameterID.HeatingGasFlow));
                flow += double.Parse(range.Min);
            }
            return flow;
        }
    }
}
