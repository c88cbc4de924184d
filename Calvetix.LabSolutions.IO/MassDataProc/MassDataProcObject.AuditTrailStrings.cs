/*
 * Turns stored parameter codes into audit-trail display texts. Codes with a name become resource
 * texts, and others become enum member names or invariant-culture numbers. DefaultOr supplies the
 * shared "Default" text for values that mean unset, such as 0 or an empty unit.
 */
using System;
using System.Globalization;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Properties;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // Texts of parameter values in the audit-trail entries (the GetAudittrail* pieces call these), made
    // in the way of MassDataProcObject.ModeStrings.cs: a value with its
    // resource text where the resources name one, the value itself otherwise, and the "Default" text for
    // 0 where the name says "WithDefault".
    public partial class MassDataProcObject
    {
        /// <summary>
        /// The caller builds value before this runs, so the value text is computed even when the
        /// Default text replaces it.
        /// </summary>
        private static string DefaultOr(bool isDefault, string value)
            => isDefault ? Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_DEFAULT) : value;

        /// <summary>1: area, 2: height, other: default (as LSSDataProcObject).</summary>
        private string GetCalcByString(short mode)
            => mode == 1 ? Tool.RCtoSTR(Resources.IDS_GLB_PROCRESULT_AREA)
             : mode == 2 ? Tool.RCtoSTR(Resources.IDS_GLB_PROCRESULT_HEIGHT)
             : Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_DEFAULT);

        /// <summary>1: automatic area, 2: automatic height, other: detailed (as LSSDataProcObject).</summary>
        private string GetIntegModeString(short mode)
            => mode == 1 ? Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_IMODEAUTOAREA)
             : mode == 2 ? Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_IMODEAUTOHIGHT)
             : Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_IMODEDETAIL);

        /// <summary>A retention time in ms as minutes; 0 is the default.</summary>
        private static string GetRTimeWithDefaultString(int rt)
            => DefaultOr(rt == 0, (rt / 60000.0).ToString("0.000", CultureInfo.InvariantCulture));

        /// <summary>
        /// A null or empty unit becomes the Default text. Any other string, whitespace included, is
        /// shown as it is.
        /// </summary>
        private static string GetUnitWithDefaultString(string unit)
            => DefaultOr(string.IsNullOrEmpty(unit), unit);

        /// <summary>
        /// Code 0 gives Default and 2 gives On. Every other value, including 1 and negative codes,
        /// reads as Off.
        /// </summary>
        private static string GetZeroThroughString(short zeroThrough)
            => zeroThrough == 0 ? Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_DEFAULT)
             : zeroThrough == 2 ? Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_ON)
             : Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_OFF);

        /// <summary>
        /// 0 gives Default, 1 gives Window, and any other value gives Band. For 0 the Band text is
        /// still fetched and then dropped.
        /// </summary>
        private static string GetWindowBandByString(short wbFlag)
            => DefaultOr(wbFlag == 0, wbFlag == 1 ? Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_WINDOW) : Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_BAND));

        private static string GetMinimumSIByString(short minSi)
            => DefaultOr(minSi == 0, minSi.ToString(CultureInfo.InvariantCulture));

        private static string GetBandString(int band)
            => DefaultOr(band == 0, band.ToString(CultureInfo.InvariantCulture));

        /// <summary>
        /// Types other than Target and Ref fall back to the enum member name, or to the number when
        /// the value has no name.
        /// </summary>
        private static string GetCompoundTypeString(PeakTypes type)
            => type == PeakTypes.Target ? Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_COMPRESULT_TYPETARGET)
             : type == PeakTypes.Ref ? Tool.RCtoSTR(Resources.IDS_GLB_MASS_PROCMETHOD_COMPRESULT_TYPEREFERENCE)
             : type.ToString();

        /// <summary>
        /// Enum.ToString gives the member name for a named code, e.g. 0 gives "PEAK_RANGE". A code
        /// with no member prints as its number, e.g. 7 gives "7".
        /// </summary>
        private static string GetRawSpcModeString(short mode)
            => ((MassRawSpecMode)mode).ToString();

        /// <summary>
        /// Named codes run from 0 to 4, e.g. 1 gives "SR_SPC_BGPEAK". Any other code prints as its
        /// number.
        /// </summary>
        private static string GetBackSpcModeString(short mode)
            => ((MassBgSpecMode)mode).ToString();

        private static string GetSearchModeString(bool isReverse)
        {
            // Reverse search is passed as code 1 and forward search as code 0 to the overload that
            // writes the text through its out parameter.
            GetSearchModeString(out string text, (short)(isReverse ? 1 : 0));
            return text;
        }

        private static string GetMlbParamAdductPosiString(MlbBtAdductLists adducts) => adducts.ToString();

        private static string GetMlbParamAdductNegaString(MlbBtAdductLists adducts) => adducts.ToString();

        private static string GetMlbParamAddInteinsity(MlbAddIntensityType type) => type.ToString();

        private static string Tool_Mlb_GetClassFlagString(CompClassType classCode) => classCode.ToString();

        /// <summary>
        /// The text depends on the adduct code alone, shown by its MlbBtAdductLists member name or
        /// as a number when no member matches.
        /// </summary>
        private static string Tool_Mlb_GetAdductString(uint adduct, int charge, AdductOpt option)
            => ((MlbBtAdductLists)adduct).ToString();

        /// <summary>
        /// The invariant culture keeps "/" and ":" as the separators whatever the current culture
        /// is, and HH gives a 24-hour clock.
        /// </summary>
        private static string ConvertFILETIMEToDateString(DateTime time)
            => time.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
    }
}
