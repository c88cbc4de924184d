/*
 * Defines the data the validators pass around. ParameterKey names a parameter by MessageId and
 * ParamId. ParameterRange holds its allowed minimum, maximum, step and decimal count as text, plus
 * the CLR type that values are converted to. ValidateResult reports one finding with the key, data
 * and sub indexes and an ErrorDetail. ParameterRange's constructors derive these strings from
 * typed range objects so ValidatorTool can later convert them back with Convert.ChangeType to
 * MemberType; Min and Max must therefore be text that parses as that type.
 */
using System;

namespace Calvetix.SYLEDOR
{
    /// <include file='help/ValidateResult.xml' path='help/construct[@name="ValidateResult"]/doc'/>
    public class ValidateResult
    {
        /// <include file='help/ValidateResult.xml' path='help/member[@name="Key"]/doc'/>
        public ParameterKey Key { get; set;}
        /// <include file='help/ValidateResult.xml' path='help/member[@name="IsExistError"]/doc'/>
        public bool IsExistError { get; set;}
        /// <include file='help/ValidateResult.xml' path='help/member[@name="targetDataIndex"]/doc'/>
        public int TargetDataIndex { get; set;}
        /// <include file='help/ValidateResult.xml' path='help/member[@name="TargetSubIndex"]/doc'/>
        public int TargetSubIndex { get; set;}
        /// <include file='help/ValidateResult.xml' path='help/member[@name="ErrDetail"]/doc'/>
        public ErrorDetail ErrDetail { get; set;}
        /// <include file='help/ValidateResult.xml' path='help/construct[@name="DefaultConstructor"]/doc'/>
        public ValidateResult()
        {
        }

        /// <include file='help/ValidateResult.xml' path='help/construct[@name="Constructor"]/doc'/>
        public ValidateResult(MessageId messageId, ParameterID paramId, int targetDataIndex, ErrorDetail detail)
        {
            this.Key = new ParameterKey(messageId, paramId);
            this.TargetDataIndex = targetDataIndex;
            this.TargetSubIndex = 0;
            this.ErrDetail = detail;
            // IsExistError is derived from the detail: ErrorDetail.None gives a non-error entry,
            // and anything else marks an error. The default constructor leaves it false and Key
            // null.
            if (detail != ErrorDetail.None)
            {
                this.IsExistError = true;
            }
        }

        /// <include file='help/ValidateResult.xml' path='help/construct[@name="Constructor"]/doc'/>
        public ValidateResult(MessageId messageId, ParameterID paramId, int targetDataIndex, int targetSubIndex, ErrorDetail detail)
        {
            this.Key = new ParameterKey(messageId, paramId);
            this.TargetDataIndex = targetDataIndex;
            this.TargetSubIndex = targetSubIndex;
            this.ErrDetail = detail;
            if (detail != ErrorDetail.None)
            {
                this.IsExistError = true;
            }
        }
    }

    /// <include file='help/ParameterKey.xml' path='help/construct[@name="Constructor"]/doc'/>
    public class ParameterKey
    {
        /// <summary>
        /// Leaves MessageId and ParamId at their enums' default values until set.
        /// </summary>
        public ParameterKey()
        { }
        /// <include file='help/ParameterKey.xml' path='help/construct[@name="Constructor"]/doc'/>
        public ParameterKey(MessageId messageId, ParameterID paramId)
        {
            this.MessageId = messageId;
            this.ParamId = paramId;
        }
        /// <include file='help/ParameterKey.xml' path='help/member[@name="ParamId"]/doc'/>
        public ParameterID ParamId { get; set; }

        /// <include file='help/ParameterKey.xml' path='help/member[@name="MessageId"]/doc'/>
        public MessageId MessageId { get; set;}
    }

    /// <include file='help/ParameterRange.xml' path='help/construct[@name="Constructor"]/doc'/>
    public class ParameterRange
    {
        /// <include file='help/ParameterRange.xml' path='help/construct[@name="Constructor"]/doc'/>
        public ParameterRange(ParameterKey key, Type memberType, string min, string max, string step, int decimalPlaces)
        {
            // Values are stored as given; nothing here checks that min, max and step parse as
            // memberType or that min is not above max.
            this.Key = key;
            this.MemberType = memberType;
            this.Min = min;
            this.Max = max;
            this.Step = step;
            this.DecimalPlaces = decimalPlaces;
        }
        /// <include file='help/ParameterRange.xml' path='help/construct[@name="Constructor"]/doc'/>
        public ParameterRange(ParameterKey key,
            Calvetix.SYLEDOR.Parameter.ParameterRangeImpl<double> range,
            bool isInteger, string step = null)
        {
            this.Key = key;
            if (!isInteger)
            {
                this.MemberType = typeof(double);
                // Formatting with the range's resolution format fixes how many decimals Min and
                // Max show. Both ToString here and Convert.ChangeType in ValidatorTool use the
                // current culture, so the text converts back.
                this.Min = range.MinValue.ToString(range.SettingValueResolutionFormat);
                this.Max = range.MaxValue.ToString(range.SettingValueResolutionFormat);
                if (step != null)
                {
                    this.Step = step;
                }
                else
                {
                    // The default step is one unit of the last shown decimal: a format that
                    // renders 0.0 as "0.00" gives "0.01".
                    string tmpS = 0.0.ToString(range.SettingValueResolutionFormat);
                    this.Step = tmpS.Substring(0, tmpS.Length - 1) + "1";
                }
                // DecimalPlaces counts the digits after '.' in the formatted Min, so "0.50" gives
                // 2, and CheckError rejects input with more decimals than that.
                int dp = this.Min.IndexOf('.');
                if (0 > dp) // 小数点以下ない
                {
                    this.DecimalPlaces = 0;
                }
                else  //小数点以下あり
                {
                    this.DecimalPlaces = this.Min.Length - (dp + 1);
                }
            }
            else
            {
                this.MemberType = typeof(int);
                // Integer mode stores a decimal range as whole counts of its smallest step. If the
                // format renders Min 0.5 as "0.5", DecimalPlaces is 1, the factor is 10 and Min
                // becomes "5". Rounding away from zero turns products such as 1.1 × 10 =
                // 11.000000000000002 into whole numbers.
                string s = range.MinValue.ToString(range.SettingValueResolutionFormat);
                int dp = s.IndexOf('.');
                if (0 > dp) // 小数点以下ない
                {
                    this.DecimalPlaces = 0;
                    this.Min = range.MinValue.ToString("F0");
                    this.Max = range.MaxValue.ToString("F0");
                }
                else //小数点以下あり
                {
                    this.DecimalPlaces = s.Length - (dp + 1);
                    var decimalPlace = Math.Pow(10, this.DecimalPlaces);
                    this.Min = Math.Round(range.MinValue * decimalPlace, MidpointRounding.AwayFromZero).ToString("F0");
                    this.Max = Math.Round(range.MaxValue * decimalPlace, MidpointRounding.AwayFromZero).ToString("F0");
                }
                if (step != null)
                {
                    this.Step = step;
                }
                else
                {
                    // Without a given step, integer ranges move by 1, that is, one unit of the
                    // scaled value.
                    this.Step = "1";
                }
            }
        }

        /// <summary>
        /// A decimal range; with allowZero the bound nearest to zero is moved to 0, so that 0 (the
        /// setting switched off) also passes.
        /// </summary>
        public ParameterRange(ParameterKey key,
            Calvetix.SYLEDOR.Parameter.ParameterRangeImpl<double> range, bool allowZero = false)
            : this(key, range, isInteger: false)
        {
            // DecimalPlaces and Step still come from the original Min; the zero that replaces a
            // bound uses the same format, so its decimals match.
            if (allowZero && range.MinValue > 0)
            {
                this.Min = 0.0.ToString(range.SettingValueResolutionFormat);
            }
            else if (allowZero && range.MaxValue < 0)
            {
                this.Max = 0.0.ToString(range.SettingValueResolutionFormat);
            }
        }

        /// <include file='help/ParameterRange.xml' path='help/construct[@name="Constructor"]/doc'/>
        public ParameterRange(ParameterKey key,
            Calvetix.SYLEDOR.Parameter.ParameterRangeImpl<UInt32> range, string step = null)
        {
            this.Key = key;
            this.MemberType = range.MaxValue > int.MaxValue ? typeof(uint) : typeof(int);
            this.DecimalPlaces = 0;
            // Unsigned ranges are exposed as int with no decimals, or as uint when MaxValue is
            // above int.MaxValue, which int cannot hold.
            this.Min = range.MinValue.ToString("D");
            this.Max = range.MaxValue.ToString("D");
            // A given step text is kept as is; otherwise the range steps by 1.
            if (step != null)
            {
                this.Step = step;
            }
            else
            {
                this.Step = "1";
            }
        }

        /// <include file='help/ParameterRange.xml' path='help/member[@name="Key"]/doc'/>
        public ParameterKey Key { get; set; }
        /// <include file='help/ParameterRange.xml' path='help/member[@name="MemberType"]/doc'/>
        public Type MemberType { get; set; }
        /// <include file='help/ParameterRange.xml' path='help/member[@name="Max"]/doc'/>
        public string Max { get; set; }
        /// <include file='help/ParameterRange.xml' path='help/member[@name="Min"]/doc'/>
        public string Min { get; set; }
        /// <include file='help/ParameterRange.xml' path='help/member[@name="Step"]/doc'/>
        public string Step { get; set; }
        /// <include file='help/ParameterRange.xml' path='help/member[@name="DecimalPlaces"]/doc'/>
        public int DecimalPlaces { get; set; }
    }
}
