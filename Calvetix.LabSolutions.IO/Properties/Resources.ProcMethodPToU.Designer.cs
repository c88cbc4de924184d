namespace Calvetix.LabSolutions.IO.Properties
{
    internal partial class Resources
    {
        /// <summary>
        /// Each property passes its own name as the resource key, so renaming a property without
        /// renaming the key in the resource file makes it read a different entry, or none.
        /// ResourceManager.GetString returns null when no entry has that key, so callers may
        /// receive null instead of text.
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_PEAKSELECT_ALL_SIMILARITY => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKSELECT_ALL_SIMILARITY", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PEAKSELECT_INTENSITY => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKSELECT_INTENSITY", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PEAKSELECT_INTENSITY_SIMILARITY => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKSELECT_INTENSITY_SIMILARITY", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PEAKSELECT_RT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKSELECT_RT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PEAKSELECT_RT_RELATIVE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKSELECT_RT_RELATIVE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PEAKSELECT_RT_RELATIVE_SIMILARITY => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKSELECT_RT_RELATIVE_SIMILARITY", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PEAKSELECT_RT_SIMILARITY => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKSELECT_RT_SIMILARITY", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PEAKSELECT_SIMILARITY => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKSELECT_SIMILARITY", resourceCulture);
        /// <summary>
        /// PEAKTOP and the PKTOP keys below are separate entries, looked up independently of each
        /// other.
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_PEAKTOP => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKTOP", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PEAKWIDTHAT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PEAKWIDTHAT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PKMAX => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PKMAX", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PKRELATIVE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PKRELATIVE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PKTOPDETECT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PKTOPDETECT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PKTOPDETMODE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PKTOPDETMODE", resourceCulture);
        /// <summary>
        /// The numeric suffix is part of the key text. The _0 and _1 entries are fetched by these
        /// fixed names, not built from a number at run time.
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_PKTOPDETMODE_0 => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PKTOPDETMODE_0", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PKTOPDETMODE_1 => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PKTOPDETMODE_1", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PLUS => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PLUS", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_PROCESSBYGROUP => ResourceManager.GetString("IDS_GLB_PROCMETHOD_PROCESSBYGROUP", resourceCulture);
        /// <summary>
        /// The QCC keys follow a pattern of one group (CNT, SPK, STD, UNK after ADT) and one limit
        /// kind (ACCURACY, DEVPERC, DEVRANGE, LOWERLIMIT, UPPERLIMIT). A new group needs all five
        /// keys added to the resource file, or the missing ones return null.
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_QCC_ACCURACY_ERROR => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ACCURACY_ERROR", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTCNT_ACCURACY => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTCNT_ACCURACY", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTCNT_DEVPERC => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTCNT_DEVPERC", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTCNT_DEVRANGE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTCNT_DEVRANGE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTCNT_LOWERLIMIT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTCNT_LOWERLIMIT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTCNT_UPPERLIMIT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTCNT_UPPERLIMIT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTSPK_ACCURACY => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTSPK_ACCURACY", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTSPK_DEVPERC => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTSPK_DEVPERC", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTSPK_DEVRANGE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTSPK_DEVRANGE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTSPK_LOWERLIMIT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTSPK_LOWERLIMIT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTSPK_UPPERLIMIT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTSPK_UPPERLIMIT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTSTD_ACCURACY => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTSTD_ACCURACY", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTSTD_DEVPERC => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTSTD_DEVPERC", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTSTD_DEVRANGE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTSTD_DEVRANGE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTSTD_LOWERLIMIT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTSTD_LOWERLIMIT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTSTD_UPPERLIMIT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTSTD_UPPERLIMIT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTUNK_ACCURACY => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTUNK_ACCURACY", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTUNK_DEVPERC => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTUNK_DEVPERC", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTUNK_DEVRANGE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTUNK_DEVRANGE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTUNK_LOWERLIMIT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTUNK_LOWERLIMIT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_ADTUNK_UPPERLIMIT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_ADTUNK_UPPERLIMIT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_DEVPERC_ERROR => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_DEVPERC_ERROR", resourceCulture);
        /// <summary>
        /// This key and QCC_QL_ERRPR must match the resource file character for character. Changing
        /// the spelling on one side only breaks the lookup.
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_QCC_DL_ERRPR => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_DL_ERRPR", resourceCulture);
        /// <summary>
        /// The NOINTERCEPT and RANGE keys each come in a HIGH and LOW pair. Both halves must exist
        /// for a pair to display fully.
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_QCC_NOINTERCEPT_HIGH => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_NOINTERCEPT_HIGH", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_NOINTERCEPT_LOW => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_NOINTERCEPT_LOW", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_QL_ERRPR => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_QL_ERRPR", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_RANGE_HIGH => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_RANGE_HIGH", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_RANGE_LOW => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_RANGE_LOW", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QCC_SECTION => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QCC_SECTION", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QUALIFGROUP => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QUALIFGROUP", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QUANTIGROUP => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QUANTIGROUP", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QUANTMETHOD => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QUANTMETHOD", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_QUANTSECTION => ResourceManager.GetString("IDS_GLB_PROCMETHOD_QUANTSECTION", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_RECVBLANKCONC => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RECVBLANKCONC", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_REFERENCE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_REFERENCE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_REFERENCEWINDOW => ResourceManager.GetString("IDS_GLB_PROCMETHOD_REFERENCEWINDOW", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_REFIONMODE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_REFIONMODE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_REFPEAK => ResourceManager.GetString("IDS_GLB_PROCMETHOD_REFPEAK", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_REFPEAKID => ResourceManager.GetString("IDS_GLB_PROCMETHOD_REFPEAKID", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_REFPEAKRT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_REFPEAKRT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_REFSMOOTH => ResourceManager.GetString("IDS_GLB_PROCMETHOD_REFSMOOTH", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_REFSTDID => ResourceManager.GetString("IDS_GLB_PROCMETHOD_REFSTDID", resourceCulture);
        /// <summary>
        /// REJECT_TLPK and REJECT_TLPKS differ only by the trailing S and are distinct keys.
        /// Neither falls back to the other.
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_REJECT_PKS => ResourceManager.GetString("IDS_GLB_PROCMETHOD_REJECT_PKS", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_REJECT_TLPK => ResourceManager.GetString("IDS_GLB_PROCMETHOD_REJECT_TLPK", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_REJECT_TLPKS => ResourceManager.GetString("IDS_GLB_PROCMETHOD_REJECT_TLPKS", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_REJECTPEAK => ResourceManager.GetString("IDS_GLB_PROCMETHOD_REJECTPEAK", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_RELATIVE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RELATIVE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_REMOVECALCURVEDATA => ResourceManager.GetString("IDS_GLB_PROCMETHOD_REMOVECALCURVEDATA", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_REPLACE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_REPLACE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_RETINDEX => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RETINDEX", resourceCulture);
        /// <summary>
        /// The key text is used exactly as spelled, including PRRAM. It has to stay identical to
        /// the entry name in the resource file.
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_RETINDEXPRRAMSECTION => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RETINDEXPRRAMSECTION", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_RF => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RF", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_RIALLOWANCE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RIALLOWANCE", resourceCulture);
        /// <summary>
        /// RIRELATIVELLIMIT and RIRELATIVEULIMIT differ by one letter. Swapping them shows the
        /// other limit's caption without any error.
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_RIRELATIVELLIMIT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RIRELATIVELLIMIT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_RIRELATIVEULIMIT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RIRELATIVEULIMIT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_RT_BASE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RT_BASE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_RT_IDENT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RT_IDENT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_RT_REF => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RT_REF", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_RT_UNKNOWN => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RT_UNKNOWN", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_RTCOMPMODE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RTCOMPMODE", resourceCulture);
        /// <summary>
        /// The RTCOMPMODE suffixes start at 1, unlike the PKTOPDETMODE pair, which starts at 0.
        /// Code that maps a mode value to one of these properties cannot assume the same offset for
        /// both.
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_RTCOMPMODE_1 => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RTCOMPMODE_1", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_RTCOMPMODE_2 => ResourceManager.GetString("IDS_GLB_PROCMETHOD_RTCOMPMODE_2", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SCALEFACTOR => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SCALEFACTOR", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SCCC => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SCCC", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SELECTMODEL => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SELECTMODEL", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SEPARATION_WIDTH => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SEPARATION_WIDTH", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SETTIME => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SETTIME", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SHOULDER_OFF => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SHOULDER_OFF", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SHOULDER_RATIO => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SHOULDER_RATIO", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SIG_FIGURE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SIG_FIGURE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SIMILARITY => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SIMILARITY", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SLOPE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SLOPE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SPCAUTO => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SPCAUTO", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SPECIFICCOMP => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SPECIFICCOMP", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SPLINE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SPLINE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SPLIT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SPLIT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_STDSPEC => ResourceManager.GetString("IDS_GLB_PROCMETHOD_STDSPEC", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_STRUCTFORM => ResourceManager.GetString("IDS_GLB_PROCMETHOD_STRUCTFORM", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SURROGATE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SURROGATE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_SURROGATE_GCMS => ResourceManager.GetString("IDS_GLB_PROCMETHOD_SURROGATE_GCMS", resourceCulture);
        /// <summary>
        /// Each tab has a TAB_L and a TAB_S entry, and they are read separately. A culture may
        /// supply one without the other, with fallback applied to each key on its own.
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_TAB_L_COMPOUND => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TAB_L_COMPOUND", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TAB_L_GROUP => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TAB_L_GROUP", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TAB_L_INTEGRATION => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TAB_L_INTEGRATION", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TAB_L_PERFORMANCE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TAB_L_PERFORMANCE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TAB_L_QUANTITATIVE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TAB_L_QUANTITATIVE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TAB_S_COMPOUND => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TAB_S_COMPOUND", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TAB_S_GROUP => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TAB_S_GROUP", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TAB_S_INTEGRATION => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TAB_S_INTEGRATION", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TAB_S_PERFORMANCE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TAB_S_PERFORMANCE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TAB_S_QUANTITATIVE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TAB_S_QUANTITATIVE", resourceCulture);
        /// <summary>
        /// TAILING_OFF and TAILINGOFF are two distinct keys and may hold different texts. Merging
        /// them changes which text a caller gets.
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_TAILING_OFF => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TAILING_OFF", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TAILINGAUTO => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TAILINGAUTO", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TAILINGOFF => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TAILINGOFF", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TAILINGON => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TAILINGON", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TARGET => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TARGET", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TARGET_SPECTRUM => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TARGET_SPECTRUM", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TARGETWINDOW => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TARGETWINDOW", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TDBL => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TDBL", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_THRESHOLD => ResourceManager.GetString("IDS_GLB_PROCMETHOD_THRESHOLD", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_THRESHOLD4BLANK => ResourceManager.GetString("IDS_GLB_PROCMETHOD_THRESHOLD4BLANK", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TIC => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TIC", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TIME => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TIME", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TIME1PEAK => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TIME1PEAK", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TIMEPRG_DATA => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TIMEPRG_DATA", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TIMEPRG_METHOD => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TIMEPRG_METHOD", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TIMEUNRETAINEDPEAK => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TIMEUNRETAINEDPEAK", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TROUGHORIGIN => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TROUGHORIGIN", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_TSLOPE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_TSLOPE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_UNIFY => ResourceManager.GetString("IDS_GLB_PROCMETHOD_UNIFY", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_UNIT => ResourceManager.GetString("IDS_GLB_PROCMETHOD_UNIT", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_UNKNOWN => ResourceManager.GetString("IDS_GLB_PROCMETHOD_UNKNOWN", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_USE_MIN_ION_COUNT_AS_NOISE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_USE_MIN_ION_COUNT_AS_NOISE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_USEDILFCTR => ResourceManager.GetString("IDS_GLB_PROCMETHOD_USEDILFCTR", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_USEFORMATOFCONC => ResourceManager.GetString("IDS_GLB_PROCMETHOD_USEFORMATOFCONC", resourceCulture);
        /// <summary>
        /// USER, USERDEFINED and the USER-prefixed keys below are independent entries. A shared
        /// prefix does not make one a fallback for another.
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_USER => ResourceManager.GetString("IDS_GLB_PROCMETHOD_USER", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_USERDEFINED => ResourceManager.GetString("IDS_GLB_PROCMETHOD_USERDEFINED", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_USERMETHODNAME => ResourceManager.GetString("IDS_GLB_PROCMETHOD_USERMETHODNAME", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_USERNOTHEORETICALPLATE => ResourceManager.GetString("IDS_GLB_PROCMETHOD_USERNOTHEORETICALPLATE", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_USERRESOLUTION => ResourceManager.GetString("IDS_GLB_PROCMETHOD_USERRESOLUTION", resourceCulture);
        internal static string IDS_GLB_PROCMETHOD_USERTAILINGFACTOR => ResourceManager.GetString("IDS_GLB_PROCMETHOD_USERTAILINGFACTOR", resourceCulture);
    }
}
