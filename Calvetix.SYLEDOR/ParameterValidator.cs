/*
 * Static entry point for checking acquisition and instrument parameters. The single-value calls
 * (GetRange, RangeValidate, AdjustRange) pick a per-message range table from the key's MessageId
 * and hand it, with the key, to ValidatorTool, so each parameter is looked up by its ParamId
 * within its message. The correlation and adjust calls pass a shared result list into the
 * parameter objects, which append their findings; the boolean answer is whether that list is empty
 * afterwards. No state is kept between calls.
 */
using System.Collections.Generic;

namespace Calvetix.SYLEDOR
{
    /// <include file='help/ParameterValidator.xml' path='help/construct[@name="ParameterValidator"]/doc'/>
    public class ParameterValidator
    {
        /// <summary>
        /// Maps each supported MessageId to the range table its parameter class returns. Any other
        /// message gives null, which the public callers turn into a null range, a passing
        /// validation or a null adjusted value.
        /// </summary>
        private static Dictionary<ParameterID, ParameterRange> GetParameterDictionary(MessageId id)
        {
            switch (id)
            {
                case MessageId.AcquisitionInterface:
                    return AcquisitionInterfaceParam.GetParameterDictionary();
                case MessageId.AcquisitionEvent:
                    return AcquisitionEventList.GetParameterDictionary();
                case MessageId.AnalogoutParam:
                    return AnalogoutParam.GetParameterDictionary();
                case MessageId.AcquisitionTimeProgram:
                    return AcquisitionTimeProgram.GetParameterDictionary();
                case MessageId.InstrumentParameter:
                    return InstrumentParameter.GetParameterDictionary();
                default:
                    return null;
            }
        }

        /// <include file='help/ParameterValidator.xml' path='help/method[@name="GetRange"]/doc'/>
        public static ParameterRange GetRange(ParameterKey key)
        {
            var paramDic = ParameterValidator.GetParameterDictionary(key.MessageId);
            if (paramDic != null)
            {
                return ValidatorTool.GetRange(paramDic, key);
            }
            return null;
        }

        /// <include file='help/ParameterValidator.xml' path='help/method[@name="RangeValidate"]/doc'/>
        public static bool RangeValidate(ParameterKey key, string value, out ValidateResult result)
        {
            // A fresh result is created on each call, so nothing from an earlier check carries
            // over. If the message has no table, the result stays at its defaults with
            // IsExistError false, and the method reports the value as valid.
            result = new ValidateResult();
            var paramDic = ParameterValidator.GetParameterDictionary(key.MessageId);
            if (paramDic != null)
            {
                ValidatorTool.RangeValidate(paramDic, key, value, result);
            }
            // The answer mirrors IsExistError; the out result carries the key and ErrorDetail only
            // when a check failed.
            return !result.IsExistError ? true : false;
        }

        /// <include file='help/ParameterValidator.xml' path='help/method[@name="AdjustRange"]/doc'/>
        public static object AdjustRange(ParameterKey key, string value)
        {
            var paramDic = ParameterValidator.GetParameterDictionary(key.MessageId);
            if (paramDic != null)
            {
                // Returns a boxed value of the range's MemberType: the bound for out-of-range
                // input, or a rounded double for decimals. Callers must unbox it to that exact
                // type.
                return ValidatorTool.AdjustRange(paramDic, key, value);

            }
            return null;
        }

        /// <include file='help/ParameterValidator.xml' path='help/method[@name="CorrelationValidateAcqMethod"]/doc'/>
        public static bool CorrelationValidateAcqMethod(ConfigInformation pConfigInformation, AcquisitionMethod pSYLEDORParameters,
            AcquisitionInterfaceParam pInterfaceParam, AcquisitionTimeProgram pTimeProgram, ref List<ValidateResult> resultList)
        {
            // The verdict is the list's total count, so any entries already in resultList before
            // the call make this return false even when the event list itself has no errors.
            pSYLEDORParameters.EventList.CorrelationValidate(resultList);
            return resultList.Count == 0 ? true : false;
        }
        /// <include file='help/ParameterValidator.xml' path='help/method[@name="AdjustAcqMethod"]/doc'/>
        public static void AdjustAcqMethod(ConfigInformation pConfigInformation, AcquisitionMethod pSYLEDORParameters,
            AcquisitionInterfaceParam pInterfaceParam, AcquisitionTimeProgram pTimeProgram, ref List<ValidateResult> resultList)
        {
            pSYLEDORParameters.EventList.AdjustAcqMethod(resultList);
        }

        /// <include file='help/ParameterValidator.xml' path='help/method[@name="CorrelationValidateInstrumentParameter"]/doc'/>
        public static bool CorrelationValidateInstrumentParameter(InstrumentParameter pInstrumentParameter, ref List<ValidateResult> resultList)
        {
            // Same contract as the acquisition-method check: findings are appended to resultList,
            // and true means the list is still empty.
            pInstrumentParameter.CorrelationValidate(resultList);
            return resultList.Count == 0 ? true : false;
        }
        /// <include file='help/ParameterValidator.xml' path='help/method[@name="AdjustInstrumentParameter"]/doc'/>
        public static void AdjustInstrumentParameter(InstrumentParameter pInstrumentParameter, ref List<ValidateResult> resultList)
        {
            pInstrumentParameter.AdjustAcqMethod(resultList);
        }

        /// <include file='help/ParameterValidator.xml' path='help/method[@name="CorrelationValidateAnalogParameter"]/doc'/>
        public static bool CorrelationValidateAnalogParameter(AcquisitionEvent pEventParameter, ref List<ValidateResult> resultList)
        {
            // Analog-out settings are checked against the scan event's start and end m/z only for
            // scan events. Any other event adds nothing and returns true, unless resultList
            // already held entries.
            if (pEventParameter.IsScan())
            {
                pEventParameter.ScanEvent.AnalogoutList.CorrelationValidate(pEventParameter.ScanEvent.StartMz00001Unit, pEventParameter.ScanEvent.EndMz00001Unit, resultList);
            }
            return resultList.Count == 0 ? true : false;
        }
        /// <include file='help/ParameterValidator.xml' path='help/method[@name="AdjustAnalogParameter"]/doc'/>
        public static void AdjustAnalogParameter(AcquisitionEvent pEventParameter, ref List<ValidateResult> resultList)
        {
            // Non-scan events are left unchanged; for scan events, adjustments use the same m/z
            // bounds as the correlation check.
            if (pEventParameter.IsScan())
            {
                pEventParameter.ScanEvent.AnalogoutList.AdjustParameter(pEventParameter.ScanEvent.StartMz00001Unit, pEventParameter.ScanEvent.EndMz00001Unit, resultList);
            }
        }

        /// <include file='help/ParameterValidator.xml' path='help/method[@name="CorrelationValidateTimeProgram"]/doc'/>
        public static bool CorrelationValidateTimeProgram(AcquisitionTimeProgram pAcquisitionTimeProgram, InterfaceType interfaceType, ref List<ValidateResult> resultList)
        {
            // The interface type is passed through to the time program's own check, which appends
            // to the shared list.
            pAcquisitionTimeProgram.CorrelationValidate(interfaceType, resultList);

            return resultList.Count == 0 ? true : false;
        }
    }

}
