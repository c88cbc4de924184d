/*
 * Translates audit-trail resource ids in both directions between the GCMS-side uint ids declared
 * in the nested GcmsAuditTrailResourceIds class and IO-side ids that Tool.RCtoID produces from
 * Resources strings. The constructor creates one InteractiveDictionary and fills it through
 * EntryResourceIds, so both lookup methods share that single table from the moment an instance
 * exists. Each GCMS id is one of three mask fields ORed with a small number, and the table pairs
 * each listed id with one resource string. Both lookups treat a zero result as "no pair" and then
 * return the id they were given, so an unpaired id passes through unchanged.
 */
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Properties;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// 監査証跡で使用するリソースIDをコンバートする
    /// </summary>
    internal class GcmsAuditTrailResourceIdConverter
    {
        #region private member

        /// <summary>
        /// Single table shared by both lookup methods, filled once from the constructor.
        /// EntryResourceIds adds every pair as (GCMS id, IO id), and the lookups then call
        /// GetValue1 with an IO id and GetValue2 with a GCMS id, so the order of the two Add
        /// arguments decides which lookup answers which direction.
        /// </summary>
        private InteractiveDictionary<uint, uint> _resourceIds;

        #endregion

        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        internal GcmsAuditTrailResourceIdConverter()
        {
            // The table must exist before EntryResourceIds runs, because that method adds straight
            // into this field; swapping these two lines would make the first Add run against a
            // field that is still null.
            this._resourceIds = new InteractiveDictionary<uint, uint>(0u, 0u);
            // Filling the table here means a caller never holds a converter with an empty table.
            // EntryResourceIds is internal, and a later second call would hand every pair to Add
            // again; what happens then depends on how InteractiveDictionary.Add treats a pair it
            // already holds.
            this.EntryResourceIds();
        }

        #endregion

        #region public methods

        /// <summary>
        /// IO Resource Id => GCMS Resource Id
        /// </summary>
        /// <param name="ioModuleId"></param>
        /// <returns></returns>
        internal uint GetGcmsResourceId(uint ioModuleId)
        {
            // Asks the shared table for the GCMS-side id paired with ioModuleId. The result is
            // only compared with zero on the next line, so zero is the one value that counts as a
            // miss here.
            var gcmsResourceId = _resourceIds.GetValue1(ioModuleId);

            // A zero result falls back to the input itself. An IO id with no pair comes back
            // unchanged, so the caller always gets a usable id but cannot tell from the value
            // alone whether a translation took place. An input of 0 always returns 0. A pair whose
            // GCMS side were 0 would look the same as no pair, which is why no GCMS key in the
            // table can be 0: every key has mask bits set.
            return gcmsResourceId != default(uint) ? gcmsResourceId : ioModuleId;
        }

        /// <summary>
        /// GCMS Resource Id => IO Resource Id
        /// </summary>
        /// <param name="gcmsResourceId"></param>
        /// <returns></returns>
        internal uint GetIoModuleResourceId(uint gcmsResourceId)
        {
            // Reverse of GetGcmsResourceId: asks the table for the IO-side id paired with a GCMS
            // id, using the same zero-means-miss rule as the line below.
            var iomoduleResourceId = _resourceIds.GetValue2(gcmsResourceId);

            // Example: 0x300 | 37 = 0x325 (805) is the PEAKPROCESSINGSECTION key, so
            // GetIoModuleResourceId(805) returns whatever Tool.RCtoID produced from its paired
            // string, unless that value is 0. A GCMS id that was never added, such as 0x3FF, is
            // returned as 0x3FF. A caller that chains the two lookups gets back its starting id
            // only when the pair exists and neither side is 0.
            return iomoduleResourceId != default(uint) ? iomoduleResourceId : gcmsResourceId;
        }
        
        /// <summary>
        /// GCMSのResource IDとIOのResource IDの対応を登録する
        /// </summary>
        internal void EntryResourceIds()
        {
            // Builds the pairs as a Dictionary keyed by the GCMS ids, with Resources strings as
            // values. The collection initializer calls Dictionary.Add for each entry, so a
            // repeated key throws ArgumentException while the constructor is still running, and no
            // converter is created. A new id therefore needs a key that differs from every other
            // in the list. The pairing follows this list, not the names: DESCRIPTION pairs with
            // IDS_GLB_MASS_PROCRESULT_COMMENT, THRESHOLD2 with
            // IDS_GLB_MASS_PROCMETHOD_PROF_PEAKDTTHRES, and LIPIDS with
            // IDS_GLB_MASS_PROCRESULT_FATTYACIDS.
            var resourceIds = new Dictionary<uint, string>
            {
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_IMFUJIMOTO, Resources.IDS_GLB_MASS_PROCMETHOD_IMFUJIMOTO },
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_IMC5K, Resources.IDS_GLB_MASS_PROCMETHOD_IMC5K },
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION , Resources.IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_INTEGMETHOD , Resources.IDS_GLB_MASS_PROCMETHOD_INTEGMETHOD }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_INTEGMODE , Resources.IDS_GLB_MASS_PROCMETHOD_INTEGMODE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_WIDTH , Resources.IDS_GLB_PROCMETHOD_WIDTH }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_SPEAKNO , Resources.IDS_GLB_PROCRESULT_SPEAKNO }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_SLOPE , Resources.IDS_GLB_PROCMETHOD_SLOPE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_DRIFT , Resources.IDS_GLB_PROCMETHOD_DRIFT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_TDBL , Resources.IDS_GLB_PROCMETHOD_TDBL }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_MINCOUNT , Resources.IDS_GLB_PROCMETHOD_MINCOUNT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_MINCOUNTMODE , Resources.IDS_GLB_PROCMETHOD_MINCOUNTMODE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_PROCESSBYGROUP , Resources.IDS_GLB_PROCMETHOD_PROCESSBYGROUP }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_SMOOTHMEHTOD , Resources.IDS_GLB_MASS_PROCMETHOD_SMOOTHMEHTOD }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_SMOOTHWIDTH , Resources.IDS_GLB_MASS_PROCMETHOD_SMOOTHWIDTH }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_SMOOTHTIMES , Resources.IDS_GLB_MASS_PROCMETHOD_SMOOTHTIMES }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_SMOOTHINTENSITY , Resources.IDS_GLB_MASS_PROCMETHOD_SMOOTHINTENSITY }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_PTFROMRT , Resources.IDS_GLB_MASS_PROCMETHOD_PTFROMRT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_PTFROMWIDTH , Resources.IDS_GLB_MASS_PROCMETHOD_PTFROMWIDTH }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_DEFPROCTIME , Resources.IDS_GLB_MASS_PROCMETHOD_DEFPROCTIME }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_NOISECALCMETHOD , Resources.IDS_GLB_PROCMETHOD_NOIZE_CALCMETHOD }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_NOISERANGE , Resources.IDS_GLB_PROCMETHOD_NOIZE_TIMERANGE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_NOISESTARTTIME , Resources.IDS_GLB_PROCMETHOD_NOIZE_NOISESTARTTIME }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_NOISEENDTIME , Resources.IDS_GLB_PROCMETHOD_NOIZE_NOISEENDTIME }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_NOISETIMEWIDTH , Resources.IDS_GLB_PROCMETHOD_NOISETIMEWIDTH }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_NOISEINTERVAL , Resources.IDS_GLB_PROCMETHOD_NOIZE_INTERVAL }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_QUANTIGROUP , Resources.IDS_GLB_PROCMETHOD_QUANTIGROUP }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_IDENTSECTION , Resources.IDS_GLB_PROCMETHOD_IDENTSECTION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_IDENTMETHOD , Resources.IDS_GLB_PROCMETHOD_IDENTMETHOD }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_WINDOW , Resources.IDS_GLB_PROCMETHOD_WINDOW }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_BAND , Resources.IDS_GLB_PROCMETHOD_BAND }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_DEFAULT , Resources.IDS_GLB_PROCMETHOD_DEFAULT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_TARGETWINDOW , Resources.IDS_GLB_PROCMETHOD_TARGETWINDOW }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_REFERENCEWINDOW , Resources.IDS_GLB_PROCMETHOD_REFERENCEWINDOW }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_DEFAULTBAND , Resources.IDS_GLB_PROCMETHOD_DEFAULTBAND }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_CORRECTRT , Resources.IDS_GLB_PROCMETHOD_CORRECTRT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_REPLACE , Resources.IDS_GLB_PROCMETHOD_REPLACE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_AVERAGE , Resources.IDS_GLB_PROCMETHOD_AVERAGE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_NOCHANGE , Resources.IDS_GLB_PROCMETHOD_NOCHANGE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_ON, Resources.IDS_GLB_PROCMETHOD_ON }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_OFF , Resources.IDS_GLB_PROCMETHOD_OFF }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_RT_REF , Resources.IDS_GLB_PROCMETHOD_RT_REF }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_RT_IDENT , Resources.IDS_GLB_PROCMETHOD_RT_IDENT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_USEREFION , Resources.IDS_GLB_MASS_PROCMETHOD_USEREFION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_USESPCPATTERN , Resources.IDS_GLB_MASS_PROCMETHOD_USESPCPATTERN }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_ABSOLUTE , Resources.IDS_GLB_PROCMETHOD_ABSOLUTE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_RELATIVE , Resources.IDS_GLB_PROCMETHOD_RELATIVE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_REFIONMODE , Resources.IDS_GLB_MASS_PROCMETHOD_REFIONMODE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_SPECTRUM , Resources.IDS_GLB_MASS_PROCMETHOD_SPECTRUM }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_PEAKPICK , Resources.IDS_GLB_PROCMETHOD_PEAKPICK }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_REFIONBASE , Resources.IDS_GLB_MASS_PROCMETHOD_REFIONBASE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_CORRECTREFRATIO , Resources.IDS_GLB_PROCMETHOD_CORRECTREFRATIO }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_MINSI , Resources.IDS_GLB_PROCMETHOD_MINSI }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_REVERSESEARCH , Resources.IDS_GLB_MASS_PROCMETHOD_REVERSESEARCH }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_EVENT1 , Resources.IDS_GLB_PROCMETHOD_EVENT1 }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_IDENTIFICATIONEVENT , Resources.IDS_GLB_PROCMETHOD_IDENTIFICATIONEVENT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_TARGET_SPECTRUM , Resources.IDS_GLB_PROCMETHOD_TARGET_SPECTRUM }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_AREANORMALIZATION , Resources.IDS_GLB_PROCMETHOD_AREANORMALIZATION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_CORRECTAREA , Resources.IDS_GLB_PROCMETHOD_CORRECTAREA }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_INTERNALSTANDARD , Resources.IDS_GLB_PROCMETHOD_INTERNALSTANDARD }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_EXTERNALSTANDARD , Resources.IDS_GLB_PROCMETHOD_EXTERNALSTANDARD }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_SCALEFACTOR , Resources.IDS_GLB_PROCMETHOD_SCALEFACTOR }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_ADDSTANDARD , Resources.IDS_GLB_PROCMETHOD_ADDSTANDARD }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_QUANTMETHOD , Resources.IDS_GLB_PROCMETHOD_QUANTMETHOD }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_AREA , Resources.IDS_GLB_PROCRESULT_AREA }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_HEIGHT , Resources.IDS_GLB_PROCRESULT_HEIGHT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_CALCBY , Resources.IDS_GLB_PROCMETHOD_CALCBY }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_CALLEVEL , Resources.IDS_GLB_PROCMETHOD_CALLEVEL }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_LINEAR , Resources.IDS_GLB_PROCMETHOD_LINEAR }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_MULTILINEAR , Resources.IDS_GLB_PROCMETHOD_MULTILINEAR }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_2NDORDER , Resources.IDS_GLB_PROCMETHOD_2NDORDER }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_3RDORDER , Resources.IDS_GLB_PROCMETHOD_3RDORDER }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_SPLINE , Resources.IDS_GLB_PROCMETHOD_SPLINE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_AVERRF , Resources.IDS_GLB_PROCMETHOD_AVERRF }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_CALCURVE , Resources.IDS_GLB_PROCMETHOD_CALCURVE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_NOTTROUGH , Resources.IDS_GLB_PROCMETHOD_NOTTROUGH }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_WEIGHTORIGIN , Resources.IDS_GLB_PROCMETHOD_WEIGHTORIGIN }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_TROUGHORIGIN , Resources.IDS_GLB_PROCMETHOD_TROUGHORIGIN }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_ORIGINMODE , Resources.IDS_GLB_PROCMETHOD_ORIGINMODE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_NONE , Resources.IDS_GLB_PROCMETHOD_NONE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_WEIGHTC , Resources.IDS_GLB_PROCMETHOD_WEIGHTC }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_WEIGHTC2 , Resources.IDS_GLB_PROCMETHOD_WEIGHTC2 }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_WEIGHTA , Resources.IDS_GLB_PROCMETHOD_WEIGHTA }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_WEIGHTA2 , Resources.IDS_GLB_PROCMETHOD_WEIGHTA2 }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_WEIGHTREGRESSION , Resources.IDS_GLB_PROCMETHOD_WEIGHTREGRESSION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_UNIT , Resources.IDS_GLB_PROCMETHOD_UNIT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_MAKECURVEGROUP , Resources.IDS_GLB_PROCMETHOD_MAKECURVEGROUP }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_COMPTBLSEARCHTARGET , Resources.IDS_GLB_MASS_PROCMETHOD_COMPTBLSEARCHTARGET }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_COMPTBLSEARCHISREF , Resources.IDS_GLB_MASS_PROCMETHOD_COMPTBLSEARCHISREF }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_COMPTBLSEARCHUNKNOWN , Resources.IDS_GLB_MASS_PROCMETHOD_COMPTBLSEARCHUNKNOWN }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_COMPTBLSEARCHMODE , Resources.IDS_GLB_MASS_PROCMETHOD_COMPTBLSEARCHMODE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_QUANTSECTION , Resources.IDS_GLB_PROCMETHOD_QUANTSECTION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_COMPTBLSECTION , Resources.IDS_GLB_PROCMETHOD_COMPTBLSECTION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_MAXID , Resources.IDS_GLB_PROCRESULT_MAXID }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_NAME , Resources.IDS_GLB_PROCRESULT_NAME }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_REFERENCE , Resources.IDS_GLB_PROCMETHOD_REFERENCE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_IS , Resources.IDS_GLB_PROCMETHOD_IS }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_TARGET , Resources.IDS_GLB_PROCMETHOD_TARGET }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_ISREF , Resources.IDS_GLB_PROCMETHOD_ISREF }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_UNKNOWN , Resources.IDS_GLB_PROCMETHOD_UNKNOWN }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_DISCOVERY , Resources.IDS_GLB_MASS_PROCMETHOD_DISCOVERY }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_SURROGATE_GCMS , Resources.IDS_GLB_PROCMETHOD_SURROGATE_GCMS }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_PKTYPE , Resources.IDS_GLB_PROCRESULT_PKTYPE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_MASS , Resources.IDS_GLB_MASS_PROCRESULT_MASS }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_RTIME , Resources.IDS_GLB_PROCRESULT_RTIME }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_RINDEX , Resources.IDS_GLB_MASS_PROCRESULT_RINDEX }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_STARTTIME , Resources.IDS_GLB_MASS_PROCRESULT_STARTTIME }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_ENDTIME , Resources.IDS_GLB_MASS_PROCRESULT_ENDTIME }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_EVENTNUMBER , Resources.IDS_GLB_PROCRESULT_EVENTNUMBER }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_CONC , Resources.IDS_GLB_PROCRESULT_CONC }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_ADDITIVE , Resources.IDS_GLB_PROCMETHOD_ADDITIVE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_NOOFREFIONS , Resources.IDS_GLB_MASS_PROCMETHOD_NOOFREFIONS }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_REFIONMASS , Resources.IDS_GLB_MASS_PROCMETHOD_REFIONMASS }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_REFIONRATIO , Resources.IDS_GLB_MASS_PROCMETHOD_REFIONRATIO }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_REFIONBAND , Resources.IDS_GLB_MASS_PROCMETHOD_REFIONBAND }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_MSTIMEPROGRAM , Resources.IDS_GLB_PROCMETHOD_MSTIMEPROGRAM }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_DESCRIPTION , Resources.IDS_GLB_MASS_PROCRESULT_COMMENT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_THRESHOLD2 , Resources.IDS_GLB_MASS_PROCMETHOD_PROF_PEAKDTTHRES }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_GROUPTBLSECTION , Resources.IDS_GLB_PROCMETHOD_GROUPTBLSECTION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_MAXGROUP , Resources.IDS_GLB_PROCMETHOD_MAXGROUP }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_GROUPNAME , Resources.IDS_GLB_PROCMETHOD_GROUPNAME }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_MAKECURVE , Resources.IDS_GLB_PROCMETHOD_MAKECURVE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_MCPEAKPROGRAMSECTION , Resources.IDS_GLB_MASS_PROCMETHOD_MCPEAKPROGRAMSECTION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_NOOFLINE , Resources.IDS_GLB_MASS_PROCMETHOD_NOOFLINE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_MCMANUALINTEGRATION_SECTION , Resources.IDS_GLB_PROCMETHOD_MCMANUALINTEGRATION_SECTION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_SPECTRUMMODE , Resources.IDS_GLB_MASS_PROCMETHOD_SPECTRUMMODE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_QUALIFGROUP , Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_SPCPROCESSSECTION , Resources.IDS_GLB_MASS_PROCMETHOD_SPCPROCESSSECTION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_RAWSPECTRUM , Resources.IDS_GLB_MASS_PROCMETHOD_RAWSPECTRUM }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_PKTOPSPECTRUM , Resources.IDS_GLB_MASS_PROCMETHOD_PKTOPSPECTRUM }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_AVERAGESPECTRUM , Resources.IDS_GLB_MASS_PROCMETHOD_AVERAGESPECTRUM }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_AVERAGEPOINTS , Resources.IDS_GLB_MASS_PROCMETHOD_AVERAGEPOINTS }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_BACKSPECTRUM , Resources.IDS_GLB_MASS_PROCMETHOD_BACKSPECTRUM }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_PKSTARTSPECTRUM , Resources.IDS_GLB_MASS_PROCMETHOD_PKSTARTSPECTRUM }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_PKENDSPECTRUM , Resources.IDS_GLB_MASS_PROCMETHOD_PKENDSPECTRUM }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_CALCFROMPEAK , Resources.IDS_GLB_MASS_PROCMETHOD_CALCFROMPEAK }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_AVERAGETIMERANGE , Resources.IDS_GLB_MASS_PROCMETHOD_AVERAGETIMERANGE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_LIBRARY , Resources.IDS_GLB_MASS_PROCMETHOD_LIBRARY }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_LIBRARAYNAME , Resources.IDS_GLB_MASS_PROCRESULT_LIBRARAYNAME }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_SEARCHDEPTH , Resources.IDS_GLB_MASS_PROCMETHOD_SEARCHDEPTH }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_MAXHITNO , Resources.IDS_GLB_MASS_PROCMETHOD_MAXHITNO }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_DELETESAMECOMP , Resources.IDS_GLB_MASS_PROCMETHOD_DELETESAMECOMP }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_FORWARDSEARCH , Resources.IDS_GLB_MASS_PROCMETHOD_FORWARDSEARCH }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_MATCHCASE , Resources.IDS_GLB_MASS_PROCMETHOD_MATCHCASE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_MOLWEIGHT , Resources.IDS_GLB_MASS_PROCRESULT_MOLWEIGHT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_POSTSEARCH , Resources.IDS_GLB_MASS_PROCMETHOD_POSTSEARCH }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_MASSRANGE , Resources.IDS_GLB_MASS_PROCMETHOD_MASSRANGE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_MOLFORM , Resources.IDS_GLB_MASS_PROCRESULT_MOLFORM }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_COMPNAME , Resources.IDS_GLB_MASS_PROCMETHOD_COMPNAME }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_SBASEPEAK , Resources.IDS_GLB_MASS_PROCRESULT_SBASEPEAK }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_CLASSFLAG , Resources.IDS_GLB_MASS_PROCMETHOD_CLASSFLAG }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_STEROID , Resources.IDS_GLB_MASS_PROCMETHOD_STEROID }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_ALKALOIDS , Resources.IDS_GLB_MASS_PROCRESULT_ALKALOIDS }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_DRUGS , Resources.IDS_GLB_MASS_PROCRESULT_DRUGS }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_DERIVATIVES , Resources.IDS_GLB_MASS_PROCRESULT_DERIVATIVES }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_AMINOACIDS , Resources.IDS_GLB_MASS_PROCRESULT_AMINOACIDS }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_METALS , Resources.IDS_GLB_MASS_PROCRESULT_METALS }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_CARBOHYDRATES , Resources.IDS_GLB_MASS_PROCRESULT_CARBOHYDRATES }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_NATURALPRODUCTS , Resources.IDS_GLB_MASS_PROCRESULT_NEUTRAL }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_LIPIDS , Resources.IDS_GLB_MASS_PROCRESULT_FATTYACIDS }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_PESTICIDES , Resources.IDS_GLB_MASS_PROCRESULT_PESTICIDES }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_EPACOMPOUNDS , Resources.IDS_GLB_MASS_PROCRESULT_EPA }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_AROMATIC , Resources.IDS_GLB_MASS_PROCRESULT_AROMATIC }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_CHLORINATEDCOMPOUND , Resources.IDS_GLB_MASS_PROCRESULT_CHLORINATED }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_CHLORINATEDHYDRO , Resources.IDS_GLB_MASS_PROCRESULT_CHLORINATEDHYD }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_BROMINATEDCOMPOUND , Resources.IDS_GLB_MASS_PROCRESULT_BROMINATED }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_BROMINATEDHYDRO , Resources.IDS_GLB_MASS_PROCRESULT_BROMINATEDHYD }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_FLUORINATEDCOMPOUND , Resources.IDS_GLB_MASS_PROCRESULT_FLUORINATED }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_FLUORINATEDHYDRO , Resources.IDS_GLB_MASS_PROCRESULT_FLUORINATEDHYD }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_IODINATEDCOMPOUND , Resources.IDS_GLB_MASS_PROCRESULT_IODINATED }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_IODINATEDHYDRO , Resources.IDS_GLB_MASS_PROCRESULT_IODINATEDHYD }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_HALOGENATEDHYDRO5 , Resources.IDS_GLB_MASS_PROCRESULT_HALOGENATED }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_OXYGENHYDRO , Resources.IDS_GLB_MASS_PROCRESULT_OXYGENATED }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_NITROGENATEDHYDRO , Resources.IDS_GLB_MASS_PROCRESULT_NITROGENATED }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_ALKANES , Resources.IDS_GLB_MASS_PROCRESULT_ALKANE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_CASMIXTURES , Resources.IDS_GLB_MASS_PROCRESULT_CASMIXTURES }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_SULPHUR , Resources.IDS_GLB_MASS_PROCRESULT_SULPHUR }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_RIALLOWANCE , Resources.IDS_GLB_PROCMETHOD_RIALLOWANCE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_RIRELATIVELLIMIT , Resources.IDS_GLB_PROCMETHOD_RIRELATIVELLIMIT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_RIRELATIVEULIMIT , Resources.IDS_GLB_PROCMETHOD_RIRELATIVEULIMIT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_COLUMN , Resources.IDS_GLB_PROCMETHOD_COLUMN }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_RETINDEXPARAMSECTION , Resources.IDS_GLB_PROCMETHOD_RETINDEXPRRAMSECTION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_NUMOFCOMPOUND , Resources.IDS_GLB_PROCMETHOD_NUMOFCOMPOUND }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_INDEX , Resources.IDS_GLB_PROCMETHOD_RETINDEX }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_USP , Resources.IDS_GLB_PROCMETHOD_USP }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_EMG , Resources.IDS_GLB_PROCMETHOD_EMG }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_EMG50 , Resources.IDS_GLB_PROCMETHOD_EMG50 }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_DABALL , Resources.IDS_GLB_PROCMETHOD_DABALL }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_AREAHEIGHT , Resources.IDS_GLB_PROCMETHOD_AREAHEIGHT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_USERDEFINED , Resources.IDS_GLB_PROCMETHOD_USERDEFINED }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_TIME1PEAK , Resources.IDS_GLB_PROCMETHOD_TIME1PEAK }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_SETTIME , Resources.IDS_GLB_PROCMETHOD_SETTIME }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_TIMEUNRETAINEDPEAK , Resources.IDS_GLB_PROCMETHOD_TIMEUNRETAINEDPEAK }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_COLUMNLEMGTH , Resources.IDS_GLB_PROCMETHOD_COLUMNLEMGTH }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_IDENTIFIEDONLY , Resources.IDS_GLB_PROCMETHOD_IDENTIFIEDONLY }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_USERMETHODNAME , Resources.IDS_GLB_PROCMETHOD_USERMETHODNAME }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_PEAKWIDTHAT , Resources.IDS_GLB_PROCMETHOD_PEAKWIDTHAT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_USERNOTHEORETICALPLATE , Resources.IDS_GLB_PROCMETHOD_USERNOTHEORETICALPLATE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_COEFFICIENT , Resources.IDS_GLB_PROCMETHOD_COEFFICIENT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_USERTAILINGFACTOR , Resources.IDS_GLB_PROCMETHOD_USERTAILINGFACTOR }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_USERRESOLUTION , Resources.IDS_GLB_PROCMETHOD_USERRESOLUTION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_DATAVIEWGROUP , Resources.IDS_GLB_PROCMETHOD_DATAVIEWGROUP }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_FRAGTBLSECTION , Resources.IDS_GLB_MASS_PROCRESULT_FRAGTBLSECTION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_NOOFGROUP , Resources.IDS_GLB_MASS_PROCRESULT_NOOFGROUP }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_GROUPNO , Resources.IDS_GLB_PROCRESULT_GROUPNO }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_BASESHIFT , Resources.IDS_GLB_MASS_PROCRESULT_BASESHIFT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_NOOFMC , Resources.IDS_GLB_MASS_PROCRESULT_NOOFMC }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_MCNO , Resources.IDS_GLB_MASS_PROCRESULT_MCNO }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_MASSNUMBER , Resources.IDS_GLB_MASS_PROCRESULT_MASSNUMBER }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_FACTOR , Resources.IDS_GLB_MASS_PROCRESULT_FACTOR }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_DISPLAY , Resources.IDS_GLB_MASS_PROCRESULT_DISPLAY }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_PAGENO , Resources.IDS_GLB_PROCMETHOD_PAGENO }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_MIC , Resources.IDS_GLB_PROCMETHOD_MIC }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_TIC , Resources.IDS_GLB_PROCMETHOD_TIC }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_CALCURVEGROUP , Resources.IDS_GLB_PROCMETHOD_CALCURVEGROUP }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_CHANGECALCURVE , Resources.IDS_GLB_PROCMETHOD_CHANGECALCURVE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_QUALIFSECTION , Resources.IDS_GLB_MASS_PROCRESULT_QUALIFSECTION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_AUTOIPEAKPICKING , Resources.IDS_GLB_MASS_PROCRESULT_AUTOIPEAKPICKING }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_MANUALIPEAKPICKING , Resources.IDS_GLB_MASS_PROCRESULT_MANUALIPEAKPICKING }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_ALLGROUPS , Resources.IDS_GLB_MASS_PROCRESULT_ALLGROUPS }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_DELETEPEAKDATA , Resources.IDS_GLB_MASS_PROCRESULT_DELETEPEAKDATA }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCMETHOD_LINENO , Resources.IDS_GLB_MASS_PROCMETHOD_LINENO }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_IDNO , Resources.IDS_GLB_PROCRESULT_IDNO }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_ALLIDS , Resources.IDS_GLB_MASS_PROCRESULT_ALLIDS }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_AUTOIDENTIFICATION , Resources.IDS_GLB_MASS_PROCRESULT_AUTOIDENTIFICATION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_MANUALIDENTIFICATION , Resources.IDS_GLB_MASS_PROCRESULT_MANUALIDENTIFICATION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_CALCCONCENTRATION , Resources.IDS_GLB_MASS_PROCRESULT_CALCCONCENTRATION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_CALCCONCENTRATIONGROUP , Resources.IDS_GLB_MASS_PROCRESULT_CALCCONCENTRATIONGROUP }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_QUANTISECTION , Resources.IDS_GLB_MASS_PROCRESULT_QUANTISECTION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_DETECTCOMTAMI , Resources.IDS_GLB_MASS_PROCRESULT_DETECTCOMTAMI }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_SEARCHSPCPROCESSTABLE , Resources.IDS_GLB_MASS_PROCRESULT_SEARCHSPCPROCESSTABLE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_SEARCHIDENTRESULTS , Resources.IDS_GLB_MASS_PROCRESULT_SEARCHIDENTRESULTS }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_SEARCHCOMTAMINATION , Resources.IDS_GLB_MASS_PROCRESULT_SEARCHCOMTAMINATION }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_MAKESPCTABLE , Resources.IDS_GLB_MASS_PROCRESULT_MAKESPCTABLE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_REGISTSPCTABLESPECTRUM , Resources.IDS_GLB_MASS_PROCRESULT_REGISTSPCTABLESPECTRUM }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_REGISTSPCTABLEPEAK , Resources.IDS_GLB_MASS_PROCRESULT_REGISTSPCTABLEPEAK }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_DELETESPCTABLE , Resources.IDS_GLB_MASS_PROCRESULT_DELETESPCTABLE }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_DELETERESULT , Resources.IDS_GLB_MASS_PROCRESULT_DELETERESULT }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_ADDTENTPEAK , Resources.IDS_GLB_PROCRESULT_ADDTENTPEAK }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_MANUALIMOVEBL , Resources.IDS_GLB_MASS_PROCRESULT_MANUALIMOVEBL }, 
                { GcmsAuditTrailResourceIds.IDS_GLB_PROCRESULT_MANUALISPLITPEAK , Resources.IDS_GLB_PROCRESULT_MANUALISPLITPEAK }, 
            };

            // Copies every pair into the shared table. The local Dictionary is not kept after the
            // method returns. Dictionary does not document its enumeration order, so nothing here
            // should depend on which pair is added first.
            foreach (var dic in resourceIds)
            {
                // Tool.RCtoID turns each resource string into the IO-side uint before it is
                // stored. If a string converted to 0, its GCMS id would be stored but useless:
                // GetIoModuleResourceId would see 0 and return the GCMS id unchanged, and no IO id
                // would lead back to it. Example: the first pair stores key 0x32C (812) next to
                // the converted uint of its string.
                _resourceIds.Add(dic.Key, Tool.RCtoID(dic.Value));
            }
        }
        #endregion

        /// <summary>
        /// GCMS追加ResourceID
        /// </summary>
        internal class GcmsAuditTrailResourceIds
        {
            #region フィールド

            /// <summary>
            /// 0x300 is 768, with bits 8 and 9 set. ORed with a low number from 0 to 255, it yields
            /// ids from 0x300 to 0x3FF. The same low number under another mask stays distinct,
            /// because the high byte differs: 37 gives 0x325 here but 0x525 under
            /// MASK_GLB_PROCRESULT. A low number of 256 or more would overlap the mask bits: 0x300
            /// | 0x100 is still 0x300.
            /// </summary>
            internal static readonly uint MASK_GLB_PROCMETHOD = 0x300;
            /// <summary>
            /// 0xC00 is 3072, with bits 10 and 11 set, which the other two masks never share. Ids
            /// built on it fall from 0xC00 to 0xCFF while their low numbers stay under 256; those
            /// in use here are 1 to 16.
            /// </summary>
            internal static readonly uint MASK_GLB_PROCMETHOD2 = 0xC00;
            /// <summary>
            /// 0x500 is 1280, with bits 8 and 10 set. It shares bit 8 with MASK_GLB_PROCMETHOD, but
            /// ids under 256 stay in 0x500 to 0x5FF, separate from 0x300 to 0x3FF. These masks are
            /// static readonly rather than const, so the ids built from them are set when the class
            /// is initialised and cannot serve as switch case labels.
            /// </summary>
            internal static readonly uint MASK_GLB_PROCRESULT = 0x500;

            /// <summary>
            /// Static field initialisers run in text order, so the three masks above already hold
            /// their values when this id is built. A mask moved below a field that uses it would
            /// still read as 0 at that point, leaving the id equal to its bare low number. Here
            /// 0x300 | 44 = 0x32C (812), the first key in the EntryResourceIds list.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_IMFUJIMOTO = MASK_GLB_PROCMETHOD | 44;	
            /// <summary>
            /// 0x300 | 45 = 0x32D (813), one above the previous id. Its paired resource carries a
            /// MASS prefix that the GCMS name lacks, which is common in the list and does not
            /// affect lookup.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_IMC5K = MASK_GLB_PROCMETHOD | 45;
            /// <summary>
            /// 0x300 | 37 = 0x325 (805). The low number 37 is reused by IDS_GLB_PROCRESULT_AREA as
            /// 0x525 (1317), and only the mask keeps the two keys apart in the Dictionary.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_PEAKPROCESSINGSECTION = MASK_GLB_PROCMETHOD | 37;
            /// <summary>
            /// 0x300 | 38 = 0x326 (806), while IDS_GLB_PROCRESULT_HEIGHT uses the same 38 to give
            /// 0x526 (1318).
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_INTEGMETHOD = MASK_GLB_PROCMETHOD | 38;
            internal static readonly uint IDS_GLB_PROCMETHOD_INTEGMODE = MASK_GLB_PROCMETHOD | 39;
            internal static readonly uint IDS_GLB_PROCMETHOD_WIDTH = MASK_GLB_PROCMETHOD | 40;
            /// <summary>
            /// 0x500 | 24 = 0x518 (1304). This is a result-group id placed among method-group ids,
            /// both here and in the list, so the group comes from the mask alone and never from
            /// position.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_SPEAKNO = MASK_GLB_PROCRESULT | 24;
            internal static readonly uint IDS_GLB_PROCMETHOD_SLOPE = MASK_GLB_PROCMETHOD | 41;
            internal static readonly uint IDS_GLB_PROCMETHOD_DRIFT = MASK_GLB_PROCMETHOD | 42;
            internal static readonly uint IDS_GLB_PROCMETHOD_TDBL = MASK_GLB_PROCMETHOD | 43;
            /// <summary>
            /// 0x300 | 58 = 0x33A (826). MINCOUNTMODE follows as 0x33B (827), and
            /// MCPEAKPROGRAMSECTION, declared further down, sits just below at 0x339.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_MINCOUNT = MASK_GLB_PROCMETHOD | 58;
            internal static readonly uint IDS_GLB_PROCMETHOD_MINCOUNTMODE = MASK_GLB_PROCMETHOD | 59;
            /// <summary>
            /// 0xC00 | 12 = 0xC0C (3084), one of the ids in the second method group, which is
            /// otherwise made up mostly of the noise settings below.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_PROCESSBYGROUP = MASK_GLB_PROCMETHOD2 | 12;
            internal static readonly uint IDS_GLB_PROCMETHOD_SMOOTHMEHTOD = MASK_GLB_PROCMETHOD | 46;
            /// <summary>
            /// 0x300 | 48 = 0x330 (816), declared before SMOOTHTIMES at 0x32F (815). Declaration
            /// order and list order do not follow the low numbers, so neither can be used to infer
            /// an id.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_SMOOTHWIDTH = MASK_GLB_PROCMETHOD | 48;
            internal static readonly uint IDS_GLB_PROCMETHOD_SMOOTHTIMES = MASK_GLB_PROCMETHOD | 47;
            /// <summary>
            /// 0x300 | 250 = 0x3FA (1018), near the top of the method group. 255, giving 0x3FF, is
            /// the largest low number that still stays inside the group.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_SMOOTHINTENSITY = MASK_GLB_PROCMETHOD | 250;
            internal static readonly uint IDS_GLB_PROCMETHOD_PTFROMRT = MASK_GLB_PROCMETHOD | 52;
            internal static readonly uint IDS_GLB_PROCMETHOD_PTFROMWIDTH = MASK_GLB_PROCMETHOD | 53;
            internal static readonly uint IDS_GLB_PROCMETHOD_DEFPROCTIME = MASK_GLB_PROCMETHOD | 51;
            /// <summary>
            /// 0xC00 | 3 = 0xC03 (3075). The noise ids use 0xC01, 0xC02, 0xC03, 0xC07, 0xC0A and
            /// 0xC0B. Several of their paired resources are spelled NOIZE, so the names differ
            /// between the two sides of the pair.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_NOISECALCMETHOD = MASK_GLB_PROCMETHOD2 | 3;
            internal static readonly uint IDS_GLB_PROCMETHOD_NOISERANGE = MASK_GLB_PROCMETHOD2 | 7;
            /// <summary>
            /// 0xC00 | 1 = 0xC01 (3073). IDS_GLB_PROCMETHOD_REFERENCE uses the same low number to
            /// give 0x301 (769), and the masks keep the two keys distinct.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_NOISESTARTTIME = MASK_GLB_PROCMETHOD2 | 1;
            internal static readonly uint IDS_GLB_PROCMETHOD_NOISEENDTIME = MASK_GLB_PROCMETHOD2 | 2;
            /// <summary>
            /// 0xC00 | 10 = 0xC0A (3082). IDS_GLB_PROCMETHOD_NOOFLINE uses 10 under the other
            /// method mask to give 0x30A (778).
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_NOISETIMEWIDTH = MASK_GLB_PROCMETHOD2 | 10;
            internal static readonly uint IDS_GLB_PROCMETHOD_NOISEINTERVAL = MASK_GLB_PROCMETHOD2 | 11;
            /// <summary>
            /// 0x300 | 17 = 0x311 (785), one above QUALIFGROUP at 0x310.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_QUANTIGROUP = MASK_GLB_PROCMETHOD | 17;
            internal static readonly uint IDS_GLB_PROCMETHOD_IDENTSECTION = MASK_GLB_PROCMETHOD | 64;
            internal static readonly uint IDS_GLB_PROCMETHOD_IDENTMETHOD = MASK_GLB_PROCMETHOD | 65;
            internal static readonly uint IDS_GLB_PROCMETHOD_WINDOW = MASK_GLB_PROCMETHOD | 66;
            internal static readonly uint IDS_GLB_PROCMETHOD_BAND = MASK_GLB_PROCMETHOD | 67;
            /// <summary>
            /// 0x300 | 11 = 0x30B (779). The 11 is shared with NOISEINTERVAL, which becomes 0xC0B
            /// (3083).
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_DEFAULT = MASK_GLB_PROCMETHOD | 11;
            internal static readonly uint IDS_GLB_PROCMETHOD_TARGETWINDOW = MASK_GLB_PROCMETHOD | 68;
            internal static readonly uint IDS_GLB_PROCMETHOD_REFERENCEWINDOW = MASK_GLB_PROCMETHOD | 69;
            internal static readonly uint IDS_GLB_PROCMETHOD_DEFAULTBAND = MASK_GLB_PROCMETHOD | 70;
            internal static readonly uint IDS_GLB_PROCMETHOD_CORRECTRT = MASK_GLB_PROCMETHOD | 71;
            internal static readonly uint IDS_GLB_PROCMETHOD_REPLACE = MASK_GLB_PROCMETHOD | 73;
            internal static readonly uint IDS_GLB_PROCMETHOD_AVERAGE = MASK_GLB_PROCMETHOD | 74;
            /// <summary>
            /// 0x300 | 72 = 0x348 (840), declared after REPLACE (0x349) and AVERAGE (0x34A),
            /// although it has the lowest number of the three.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_NOCHANGE = MASK_GLB_PROCMETHOD | 72;
            /// <summary>
            /// 0x300 | 22 = 0x316 (790). OFF follows at 0x317 (791), and both are paired with
            /// resources of the same names.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_ON = MASK_GLB_PROCMETHOD | 22;
            internal static readonly uint IDS_GLB_PROCMETHOD_OFF = MASK_GLB_PROCMETHOD | 23;
            internal static readonly uint IDS_GLB_PROCMETHOD_RT_UNKNOWN = MASK_GLB_PROCMETHOD | 224;
            /// <summary>
            /// 0x300 | 227 = 0x3E3 (995), while RT_IDENT on the next line is 0x3E2 (994). The list
            /// adds RT_REF first, but only the values matter for lookup.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_RT_REF = MASK_GLB_PROCMETHOD | 227;
            internal static readonly uint IDS_GLB_PROCMETHOD_RT_IDENT = MASK_GLB_PROCMETHOD | 226;
            internal static readonly uint IDS_GLB_PROCMETHOD_RT_BASE = MASK_GLB_PROCMETHOD | 225;
            internal static readonly uint IDS_GLB_PROCMETHOD_USEREFION = MASK_GLB_PROCMETHOD | 76;
            internal static readonly uint IDS_GLB_PROCMETHOD_USESPCPATTERN = MASK_GLB_PROCMETHOD | 77;
            internal static readonly uint IDS_GLB_PROCMETHOD_ABSOLUTE = MASK_GLB_PROCMETHOD | 84;
            internal static readonly uint IDS_GLB_PROCMETHOD_RELATIVE = MASK_GLB_PROCMETHOD | 85;
            internal static readonly uint IDS_GLB_PROCMETHOD_REFIONMODE = MASK_GLB_PROCMETHOD | 78;
            internal static readonly uint IDS_GLB_PROCMETHOD_SPECTRUM = MASK_GLB_PROCMETHOD | 80;
            internal static readonly uint IDS_GLB_PROCMETHOD_PEAKPICK = MASK_GLB_PROCMETHOD | 81;
            internal static readonly uint IDS_GLB_PROCMETHOD_REFIONBASE = MASK_GLB_PROCMETHOD | 79;
            internal static readonly uint IDS_GLB_PROCMETHOD_CORRECTREFRATIO = MASK_GLB_PROCMETHOD | 82;
            internal static readonly uint IDS_GLB_PROCMETHOD_MINSI = MASK_GLB_PROCMETHOD | 83;
            /// <summary>
            /// 0x300 | 150 = 0x396 (918), which falls between FORWARDSEARCH (149) and MATCHCASE
            /// (151), both declared much later.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_REVERSESEARCH = MASK_GLB_PROCMETHOD | 150;
            /// <summary>
            /// 0x300 | 252 = 0x3FC (1020). IDENTIFICATIONEVENT is 0x3FD (1021) and TARGET_SPECTRUM
            /// is 0x3FB (1019), so these three sit at the top of the 0x300 group.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_EVENT1 = MASK_GLB_PROCMETHOD | 252;
            internal static readonly uint IDS_GLB_PROCMETHOD_IDENTIFICATIONEVENT = MASK_GLB_PROCMETHOD | 253;
            internal static readonly uint IDS_GLB_PROCMETHOD_TARGET_SPECTRUM = MASK_GLB_PROCMETHOD | 251;
            internal static readonly uint IDS_GLB_PROCMETHOD_AREANORMALIZATION = MASK_GLB_PROCMETHOD | 87;
            internal static readonly uint IDS_GLB_PROCMETHOD_CORRECTAREA = MASK_GLB_PROCMETHOD | 88;
            internal static readonly uint IDS_GLB_PROCMETHOD_INTERNALSTANDARD = MASK_GLB_PROCMETHOD | 89;
            internal static readonly uint IDS_GLB_PROCMETHOD_EXTERNALSTANDARD = MASK_GLB_PROCMETHOD | 90;
            internal static readonly uint IDS_GLB_PROCMETHOD_SCALEFACTOR = MASK_GLB_PROCMETHOD | 91;
            internal static readonly uint IDS_GLB_PROCMETHOD_ADDSTANDARD = MASK_GLB_PROCMETHOD | 92;
            internal static readonly uint IDS_GLB_PROCMETHOD_QUANTMETHOD = MASK_GLB_PROCMETHOD | 86;
            /// <summary>
            /// 0x500 | 37 = 0x525 (1317), the result-group twin of PEAKPROCESSINGSECTION's 0x325.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_AREA = MASK_GLB_PROCRESULT | 37;	
            /// <summary>
            /// 0x500 | 38 = 0x526 (1318), the result-group twin of INTEGMETHOD's 0x326.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_HEIGHT = MASK_GLB_PROCRESULT | 38;	
            internal static readonly uint IDS_GLB_PROCMETHOD_CALCBY = MASK_GLB_PROCMETHOD | 93;
            internal static readonly uint IDS_GLB_PROCMETHOD_CALLEVEL = MASK_GLB_PROCMETHOD | 94;
            /// <summary>
            /// 0x300 | 96 = 0x360 (864). The curve kinds continue through 0x361, 0x362 and 0x363 to
            /// SPLINE at 0x364 (868). CALCURVE sits just below at 0x35F.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_LINEAR = MASK_GLB_PROCMETHOD | 96;
            internal static readonly uint IDS_GLB_PROCMETHOD_MULTILINEAR = MASK_GLB_PROCMETHOD | 97;
            internal static readonly uint IDS_GLB_PROCMETHOD_2NDORDER = MASK_GLB_PROCMETHOD | 98;
            internal static readonly uint IDS_GLB_PROCMETHOD_3RDORDER = MASK_GLB_PROCMETHOD | 99;
            internal static readonly uint IDS_GLB_PROCMETHOD_SPLINE = MASK_GLB_PROCMETHOD | 100;
            internal static readonly uint IDS_GLB_PROCMETHOD_AVERRF = MASK_GLB_PROCMETHOD | 101;
            internal static readonly uint IDS_GLB_PROCMETHOD_EPACLP = MASK_GLB_PROCMETHOD | 126;
            /// <summary>
            /// 0x300 | 95 = 0x35F (863), declared after the ids 96 to 101, which it directly
            /// precedes in value.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_CALCURVE = MASK_GLB_PROCMETHOD | 95;
            internal static readonly uint IDS_GLB_PROCMETHOD_NOTTROUGH = MASK_GLB_PROCMETHOD | 103;
            internal static readonly uint IDS_GLB_PROCMETHOD_WEIGHTORIGIN = MASK_GLB_PROCMETHOD | 104;
            internal static readonly uint IDS_GLB_PROCMETHOD_TROUGHORIGIN = MASK_GLB_PROCMETHOD | 105;
            internal static readonly uint IDS_GLB_PROCMETHOD_ORIGINMODE = MASK_GLB_PROCMETHOD | 102;
            /// <summary>
            /// 0x300 | 9 = 0x309 (777), one of the smallest low numbers in the method group. Only
            /// REFERENCE, IS, TARGET and ISREF (1 to 4) are lower.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_NONE = MASK_GLB_PROCMETHOD | 9;
            /// <summary>
            /// 0x300 | 108 = 0x36C (876). WEIGHTC2 is 0x36B, WEIGHTA is 0x36E and WEIGHTA2 is
            /// 0x36D, so each "2" variant is one below its plain name.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_WEIGHTC = MASK_GLB_PROCMETHOD | 108;
            internal static readonly uint IDS_GLB_PROCMETHOD_WEIGHTC2 = MASK_GLB_PROCMETHOD | 107;
            internal static readonly uint IDS_GLB_PROCMETHOD_WEIGHTA = MASK_GLB_PROCMETHOD | 110;
            internal static readonly uint IDS_GLB_PROCMETHOD_WEIGHTA2 = MASK_GLB_PROCMETHOD | 109;
            internal static readonly uint IDS_GLB_PROCMETHOD_WEIGHTREGRESSION = MASK_GLB_PROCMETHOD | 106;
            internal static readonly uint IDS_GLB_PROCMETHOD_UNIT = MASK_GLB_PROCMETHOD | 111;
            internal static readonly uint IDS_GLB_PROCMETHOD_MAKECURVEGROUP = MASK_GLB_PROCMETHOD | 112;
            /// <summary>
            /// 0x300 | 209 = 0x3D1 (977). ISREF and UNKNOWN follow at 0x3D2 and 0x3D3, and the MODE
            /// id is 0x3D0, one below TARGET.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_COMPTBLSEARCHTARGET = MASK_GLB_PROCMETHOD | 209;
            internal static readonly uint IDS_GLB_PROCMETHOD_COMPTBLSEARCHISREF = MASK_GLB_PROCMETHOD | 210;
            internal static readonly uint IDS_GLB_PROCMETHOD_COMPTBLSEARCHUNKNOWN = MASK_GLB_PROCMETHOD | 211;
            internal static readonly uint IDS_GLB_PROCMETHOD_COMPTBLSEARCHMODE = MASK_GLB_PROCMETHOD | 208;
            internal static readonly uint IDS_GLB_PROCMETHOD_QUANTSECTION = MASK_GLB_PROCMETHOD | 113;
            internal static readonly uint IDS_GLB_PROCMETHOD_THRESHOLD = MASK_GLB_PROCMETHOD | 228;
            internal static readonly uint IDS_GLB_PROCMETHOD_THRESHOLD4BLANK = MASK_GLB_PROCMETHOD | 229;
            internal static readonly uint IDS_GLB_PROCMETHOD_COMPTBLSECTION = MASK_GLB_PROCMETHOD | 114;
            /// <summary>
            /// 0x500 | 48 = 0x530 (1328). The same 48 under the method mask is SMOOTHWIDTH at
            /// 0x330.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_MAXID = MASK_GLB_PROCRESULT | 48;
            internal static readonly uint IDS_GLB_PROCRESULT_NAME = MASK_GLB_PROCRESULT | 43;
            /// <summary>
            /// 0x300 | 1 = 0x301 (769). IS, TARGET and ISREF follow at 0x302, 0x303 and 0x304, and
            /// each is paired with a resource of the same name.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_REFERENCE = MASK_GLB_PROCMETHOD | 1;
            internal static readonly uint IDS_GLB_PROCMETHOD_IS = MASK_GLB_PROCMETHOD | 2;
            internal static readonly uint IDS_GLB_PROCMETHOD_TARGET = MASK_GLB_PROCMETHOD | 3;
            internal static readonly uint IDS_GLB_PROCMETHOD_ISREF = MASK_GLB_PROCMETHOD | 4;
            internal static readonly uint IDS_GLB_PROCMETHOD_UNKNOWN = MASK_GLB_PROCMETHOD | 115;
            internal static readonly uint IDS_GLB_PROCMETHOD_DISCOVERY = MASK_GLB_PROCMETHOD | 124;
            internal static readonly uint IDS_GLB_PROCMETHOD_SURROGATE_GCMS = MASK_GLB_PROCMETHOD | 125;
            /// <summary>
            /// 0x500 | 44 = 0x52C (1324), sharing its low number with the first key in the list,
            /// 0x32C.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_PKTYPE = MASK_GLB_PROCRESULT | 44;
            /// <summary>
            /// 0x500 | 36 = 0x524 (1316), paired with IDS_GLB_MASS_PROCRESULT_MASS.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_MASS = MASK_GLB_PROCRESULT | 36;
            /// <summary>
            /// 0x500 | 21 = 0x515 (1301). STARTTIME and ENDTIME sit just below at 0x513 and 0x514.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_RTIME = MASK_GLB_PROCRESULT | 21;	
            internal static readonly uint IDS_GLB_PROCRESULT_RINDEX = MASK_GLB_PROCRESULT | 64;
            internal static readonly uint IDS_GLB_PROCRESULT_STARTTIME = MASK_GLB_PROCRESULT | 19;	
            internal static readonly uint IDS_GLB_PROCRESULT_ENDTIME = MASK_GLB_PROCRESULT | 20;
            /// <summary>
            /// 0x500 | 123 = 0x57B (1403), the largest low number among the result-group fields,
            /// one above MANUALISPLITPEAK's 122.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_EVENTNUMBER = MASK_GLB_PROCRESULT | 123;
            internal static readonly uint IDS_GLB_PROCRESULT_CONC = MASK_GLB_PROCRESULT | 39;
            internal static readonly uint IDS_GLB_PROCMETHOD_ADDITIVE = MASK_GLB_PROCMETHOD | 116;
            internal static readonly uint IDS_GLB_PROCMETHOD_NOOFREFIONS = MASK_GLB_PROCMETHOD | 117;
            internal static readonly uint IDS_GLB_PROCMETHOD_REFIONMASS = MASK_GLB_PROCMETHOD | 118;
            internal static readonly uint IDS_GLB_PROCMETHOD_REFIONRATIO = MASK_GLB_PROCMETHOD | 119;
            internal static readonly uint IDS_GLB_PROCMETHOD_REFIONBAND = MASK_GLB_PROCMETHOD | 120;
            internal static readonly uint IDS_GLB_PROCMETHOD_MSTIMEPROGRAM = MASK_GLB_PROCMETHOD | 121;
            internal static readonly uint IDS_GLB_PROCMETHOD_DISPLAYACQ  = MASK_GLB_PROCMETHOD2 | 13;
            internal static readonly uint IDS_GLB_PROCMETHOD_SPECIFICCOMP  = MASK_GLB_PROCMETHOD2 | 14;
            /// <summary>
            /// 0xC00 | 15 = 0xC0F (3087), paired in the list with IDS_GLB_MASS_PROCRESULT_COMMENT
            /// rather than a resource of the same name.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_DESCRIPTION = MASK_GLB_PROCMETHOD2 | 15;
            /// <summary>
            /// 0xC00 | 16 = 0xC10 (3088), the highest id built on MASK_GLB_PROCMETHOD2, paired with
            /// IDS_GLB_MASS_PROCMETHOD_PROF_PEAKDTTHRES.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_THRESHOLD2 = MASK_GLB_PROCMETHOD2 | 16;
            /// <summary>
            /// 0x300 | 233 = 0x3E9 (1001). MAXGROUP, GROUPNAME and MAKECURVE follow at 0x3EA, 0x3EB
            /// and 0x3EC.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_GROUPTBLSECTION = MASK_GLB_PROCMETHOD | 233;
            internal static readonly uint IDS_GLB_PROCMETHOD_MAXGROUP = MASK_GLB_PROCMETHOD | 234;
            internal static readonly uint IDS_GLB_PROCMETHOD_GROUPNAME = MASK_GLB_PROCMETHOD | 235;
            internal static readonly uint IDS_GLB_PROCMETHOD_MAKECURVE = MASK_GLB_PROCMETHOD | 236;
            /// <summary>
            /// 0x300 | 57 = 0x339 (825), next to MINCOUNT's 0x33A.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_MCPEAKPROGRAMSECTION = MASK_GLB_PROCMETHOD | 57;
            internal static readonly uint IDS_GLB_PROCMETHOD_NOOFLINE= MASK_GLB_PROCMETHOD | 10;
            internal static readonly uint IDS_GLB_PROCMETHOD_MCMANUALINTEGRATION_SECTION = MASK_GLB_PROCMETHOD | 60;
            /// <summary>
            /// 0x300 | 131 = 0x383 (899), inside the 128 to 138 spectrum block, which is declared
            /// out of numeric order.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_SPECTRUMMODE = MASK_GLB_PROCMETHOD | 131;
            internal static readonly uint IDS_GLB_PROCMETHOD_QUALIFGROUP = MASK_GLB_PROCMETHOD | 16;
            /// <summary>
            /// 0x300 | 128 = 0x380 (896), the lowest in the spectrum block. The block runs through
            /// CALCFROMPEAK at 0x38A (906).
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_SPCPROCESSSECTION = MASK_GLB_PROCMETHOD | 128;
            internal static readonly uint IDS_GLB_PROCMETHOD_RAWSPECTRUM = MASK_GLB_PROCMETHOD | 129;
            internal static readonly uint IDS_GLB_PROCMETHOD_PKTOPSPECTRUM = MASK_GLB_PROCMETHOD | 134;
            internal static readonly uint IDS_GLB_PROCMETHOD_AVERAGESPECTRUM = MASK_GLB_PROCMETHOD | 135;
            internal static readonly uint IDS_GLB_PROCMETHOD_AVERAGEPOINTS = MASK_GLB_PROCMETHOD | 132;
            internal static readonly uint IDS_GLB_PROCMETHOD_BACKSPECTRUM = MASK_GLB_PROCMETHOD | 130;
            internal static readonly uint IDS_GLB_PROCMETHOD_PKSTARTSPECTRUM = MASK_GLB_PROCMETHOD | 136;
            internal static readonly uint IDS_GLB_PROCMETHOD_PKENDSPECTRUM = MASK_GLB_PROCMETHOD | 137;
            internal static readonly uint IDS_GLB_PROCMETHOD_CALCFROMPEAK = MASK_GLB_PROCMETHOD | 138;
            internal static readonly uint IDS_GLB_PROCMETHOD_AVERAGETIMERANGE = MASK_GLB_PROCMETHOD | 133;
            /// <summary>
            /// 0x300 | 145 = 0x391 (913). The library search settings continue at 146 to 153, apart
            /// from 150, which is REVERSESEARCH, declared earlier.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_LIBRARY = MASK_GLB_PROCMETHOD | 145;
            internal static readonly uint IDS_GLB_PROCMETHOD_LIBPARAMSECTION = MASK_GLB_PROCMETHOD | 144;
            /// <summary>
            /// 0x500 | 67 = 0x543 (1347). The field name's spelling is carried through unchanged to
            /// the paired resource name.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_LIBRARAYNAME = MASK_GLB_PROCRESULT | 67;
            internal static readonly uint IDS_GLB_PROCMETHOD_SEARCHDEPTH = MASK_GLB_PROCMETHOD | 146;
            internal static readonly uint IDS_GLB_PROCMETHOD_MAXHITNO = MASK_GLB_PROCMETHOD | 147;
            internal static readonly uint IDS_GLB_PROCMETHOD_DELETESAMECOMP = MASK_GLB_PROCMETHOD | 148;
            internal static readonly uint IDS_GLB_PROCMETHOD_FORWARDSEARCH = MASK_GLB_PROCMETHOD | 149;
            internal static readonly uint IDS_GLB_PROCMETHOD_MATCHCASE = MASK_GLB_PROCMETHOD | 151;
            internal static readonly uint IDS_GLB_PROCRESULT_MOLWEIGHT = MASK_GLB_PROCRESULT | 57;
            internal static readonly uint IDS_GLB_PROCMETHOD_POSTSEARCH = MASK_GLB_PROCMETHOD | 152;
            /// <summary>
            /// 0x300 | 33 = 0x321 (801), placed among the library settings in declaration but far
            /// below them in value.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_MASSRANGE = MASK_GLB_PROCMETHOD | 33;
            internal static readonly uint IDS_GLB_PROCRESULT_MOLFORM = MASK_GLB_PROCRESULT | 58;
            internal static readonly uint IDS_GLB_PROCMETHOD_COMPNAME = MASK_GLB_PROCMETHOD | 153;
            internal static readonly uint IDS_GLB_PROCRESULT_SBASEPEAK = MASK_GLB_PROCRESULT | 27;
            internal static readonly uint IDS_GLB_PROCMETHOD_CLASSFLAG = MASK_GLB_PROCMETHOD | 154;
            /// <summary>
            /// 0x300 | 155 = 0x39B (923), the start of a run in which each line adds one, through
            /// SULPHUR at 0x3B4 (948). Most of the run pairs with IDS_GLB_MASS_PROCRESULT_
            /// resources.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_STEROID = MASK_GLB_PROCMETHOD | 155;
            internal static readonly uint IDS_GLB_PROCMETHOD_ALKALOIDS = MASK_GLB_PROCMETHOD | 156;
            internal static readonly uint IDS_GLB_PROCMETHOD_DRUGS = MASK_GLB_PROCMETHOD | 157;
            internal static readonly uint IDS_GLB_PROCMETHOD_DERIVATIVES = MASK_GLB_PROCMETHOD | 158;
            internal static readonly uint IDS_GLB_PROCMETHOD_AMINOACIDS = MASK_GLB_PROCMETHOD | 159;
            internal static readonly uint IDS_GLB_PROCMETHOD_METALS = MASK_GLB_PROCMETHOD | 160;
            internal static readonly uint IDS_GLB_PROCMETHOD_CARBOHYDRATES = MASK_GLB_PROCMETHOD | 161;
            /// <summary>
            /// 0x300 | 162 = 0x3A2 (930), paired with IDS_GLB_MASS_PROCRESULT_NEUTRAL.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_NATURALPRODUCTS = MASK_GLB_PROCMETHOD | 162;
            /// <summary>
            /// 0x300 | 163 = 0x3A3 (931), paired with IDS_GLB_MASS_PROCRESULT_FATTYACIDS.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_LIPIDS = MASK_GLB_PROCMETHOD | 163;
            internal static readonly uint IDS_GLB_PROCMETHOD_PESTICIDES = MASK_GLB_PROCMETHOD | 164;
            internal static readonly uint IDS_GLB_PROCMETHOD_EPACOMPOUNDS = MASK_GLB_PROCMETHOD | 165;
            internal static readonly uint IDS_GLB_PROCMETHOD_AROMATIC = MASK_GLB_PROCMETHOD | 166;
            internal static readonly uint IDS_GLB_PROCMETHOD_CHLORINATEDCOMPOUND = MASK_GLB_PROCMETHOD | 167;
            internal static readonly uint IDS_GLB_PROCMETHOD_CHLORINATEDHYDRO = MASK_GLB_PROCMETHOD | 168;
            internal static readonly uint IDS_GLB_PROCMETHOD_BROMINATEDCOMPOUND = MASK_GLB_PROCMETHOD | 169;
            internal static readonly uint IDS_GLB_PROCMETHOD_BROMINATEDHYDRO = MASK_GLB_PROCMETHOD | 170;
            internal static readonly uint IDS_GLB_PROCMETHOD_FLUORINATEDCOMPOUND = MASK_GLB_PROCMETHOD | 171;
            internal static readonly uint IDS_GLB_PROCMETHOD_FLUORINATEDHYDRO = MASK_GLB_PROCMETHOD | 172;
            internal static readonly uint IDS_GLB_PROCMETHOD_IODINATEDCOMPOUND = MASK_GLB_PROCMETHOD | 173;
            internal static readonly uint IDS_GLB_PROCMETHOD_IODINATEDHYDRO = MASK_GLB_PROCMETHOD | 174;
            internal static readonly uint IDS_GLB_PROCMETHOD_HALOGENATEDHYDRO5 = MASK_GLB_PROCMETHOD | 175;
            internal static readonly uint IDS_GLB_PROCMETHOD_OXYGENHYDRO = MASK_GLB_PROCMETHOD | 176;
            internal static readonly uint IDS_GLB_PROCMETHOD_NITROGENATEDHYDRO = MASK_GLB_PROCMETHOD | 177;
            internal static readonly uint IDS_GLB_PROCMETHOD_ALKANES = MASK_GLB_PROCMETHOD | 178;
            internal static readonly uint IDS_GLB_PROCMETHOD_CASMIXTURES = MASK_GLB_PROCMETHOD | 179;
            /// <summary>
            /// 0x300 | 180 = 0x3B4 (948), the end of the run that starts at STEROID.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_SULPHUR = MASK_GLB_PROCMETHOD | 180;
            /// <summary>
            /// 0x300 | 181 = 0x3B5 (949). The two limit ids that follow are 0x3B6 and 0x3B7.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_RIALLOWANCE = MASK_GLB_PROCMETHOD | 181;
            internal static readonly uint IDS_GLB_PROCMETHOD_RIRELATIVELLIMIT = MASK_GLB_PROCMETHOD | 182;
            internal static readonly uint IDS_GLB_PROCMETHOD_RIRELATIVEULIMIT = MASK_GLB_PROCMETHOD | 183;
            /// <summary>
            /// 0x300 | 243 = 0x3F3 (1011), declared before 240, 241 and 242.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_COLUMN = MASK_GLB_PROCMETHOD | 243;
            internal static readonly uint IDS_GLB_PROCMETHOD_RETINDEXPARAMSECTION = MASK_GLB_PROCMETHOD | 240;
            internal static readonly uint IDS_GLB_PROCMETHOD_NUMOFCOMPOUND = MASK_GLB_PROCMETHOD | 241;
            /// <summary>
            /// 0x300 | 242 = 0x3F2 (1010), paired with Resources.IDS_GLB_PROCMETHOD_RETINDEX, whose
            /// name differs from this field's.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_INDEX = MASK_GLB_PROCMETHOD | 242;
            /// <summary>
            /// 0x300 | 186 = 0x3BA (954). The next five lines step up through 0x3BF (191).
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_USP = MASK_GLB_PROCMETHOD | 186;
            internal static readonly uint IDS_GLB_PROCMETHOD_EMG = MASK_GLB_PROCMETHOD | 187;
            internal static readonly uint IDS_GLB_PROCMETHOD_EMG50 = MASK_GLB_PROCMETHOD | 188;
            internal static readonly uint IDS_GLB_PROCMETHOD_DABALL = MASK_GLB_PROCMETHOD | 189;
            internal static readonly uint IDS_GLB_PROCMETHOD_AREAHEIGHT = MASK_GLB_PROCMETHOD | 190;
            internal static readonly uint IDS_GLB_PROCMETHOD_USERDEFINED = MASK_GLB_PROCMETHOD | 191;
            /// <summary>
            /// 0x300 | 195 = 0x3C3 (963). SETTIME is 0x3C4, and TIMEUNRETAINEDPEAK, declared after
            /// both, is 0x3C2.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_TIME1PEAK = MASK_GLB_PROCMETHOD | 195;
            internal static readonly uint IDS_GLB_PROCMETHOD_SETTIME = MASK_GLB_PROCMETHOD | 196;
            internal static readonly uint IDS_GLB_PROCMETHOD_TIMEUNRETAINEDPEAK = MASK_GLB_PROCMETHOD | 194;
            internal static readonly uint IDS_GLB_PROCMETHOD_COLUMNLEMGTH = MASK_GLB_PROCMETHOD | 197;
            internal static readonly uint IDS_GLB_PROCMETHOD_IDENTIFIEDONLY = MASK_GLB_PROCMETHOD | 198;
            /// <summary>
            /// 0x300 | 200 = 0x3C8 (968). PEAKWIDTHAT (202) is declared before
            /// USERNOTHEORETICALPLATE (201).
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_USERMETHODNAME = MASK_GLB_PROCMETHOD | 200;
            internal static readonly uint IDS_GLB_PROCMETHOD_PEAKWIDTHAT = MASK_GLB_PROCMETHOD | 202;
            internal static readonly uint IDS_GLB_PROCMETHOD_USERNOTHEORETICALPLATE = MASK_GLB_PROCMETHOD | 201;
            internal static readonly uint IDS_GLB_PROCMETHOD_COEFFICIENT= MASK_GLB_PROCMETHOD | 203;
            internal static readonly uint IDS_GLB_PROCMETHOD_USERTAILINGFACTOR = MASK_GLB_PROCMETHOD | 204;
            internal static readonly uint IDS_GLB_PROCMETHOD_USERRESOLUTION = MASK_GLB_PROCMETHOD | 205;
            /// <summary>
            /// 0x300 | 35 = 0x323 (803), a small low number declared among the 200s.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_DATAVIEWGROUP = MASK_GLB_PROCMETHOD | 35;
            /// <summary>
            /// 0x500 | 80 = 0x550 (1360). The same 80 under the method mask is
            /// IDS_GLB_PROCMETHOD_SPECTRUM at 0x350.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_FRAGTBLSECTION = MASK_GLB_PROCRESULT | 80;
            internal static readonly uint IDS_GLB_PROCRESULT_NOOFGROUP = MASK_GLB_PROCRESULT | 81;
            internal static readonly uint IDS_GLB_PROCRESULT_GROUPNO = MASK_GLB_PROCRESULT | 83;
            internal static readonly uint IDS_GLB_PROCRESULT_BASESHIFT = MASK_GLB_PROCRESULT | 88;
            internal static readonly uint IDS_GLB_PROCRESULT_NOOFMC = MASK_GLB_PROCRESULT | 82;
            internal static readonly uint IDS_GLB_PROCRESULT_MCNO = MASK_GLB_PROCRESULT | 84;
            internal static readonly uint IDS_GLB_PROCRESULT_MASSNUMBER = MASK_GLB_PROCRESULT | 85;
            internal static readonly uint IDS_GLB_PROCRESULT_FACTOR = MASK_GLB_PROCRESULT | 86;
            internal static readonly uint IDS_GLB_PROCRESULT_DISPLAY = MASK_GLB_PROCRESULT | 87;
            /// <summary>
            /// 0x300 | 245 = 0x3F5 (1013). MIC is 0x3F7 and TIC is 0x3F6, so the declaration order
            /// again differs from the value order.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_PAGENO = MASK_GLB_PROCMETHOD | 245;
            internal static readonly uint IDS_GLB_PROCMETHOD_MIC = MASK_GLB_PROCMETHOD | 247;
            internal static readonly uint IDS_GLB_PROCMETHOD_TIC = MASK_GLB_PROCMETHOD | 246;
            /// <summary>
            /// 0x300 | 206 = 0x3CE (974). CHANGECALCURVE follows at 0x3CF, just below the COMPTBL
            /// ids starting at 0x3D0.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_CALCURVEGROUP = MASK_GLB_PROCMETHOD | 206;
            internal static readonly uint IDS_GLB_PROCMETHOD_CHANGECALCURVE = MASK_GLB_PROCMETHOD | 207;
            /// <summary>
            /// 0x500 | 93 = 0x55D (1373). QUANTISECTION, declared later, is 0x55E.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_QUALIFSECTION = MASK_GLB_PROCRESULT | 93;
            internal static readonly uint IDS_GLB_PROCRESULT_AUTOIPEAKPICKING = MASK_GLB_PROCRESULT | 95;
            internal static readonly uint IDS_GLB_PROCRESULT_MANUALIPEAKPICKING = MASK_GLB_PROCRESULT | 96;
            internal static readonly uint IDS_GLB_PROCRESULT_ALLGROUPS = MASK_GLB_PROCRESULT | 98;
            internal static readonly uint IDS_GLB_PROCRESULT_DELETEPEAKDATA = MASK_GLB_PROCRESULT | 97;
            /// <summary>
            /// 0x300 | 21 = 0x315 (789), the method-group twin of IDS_GLB_PROCRESULT_RTIME's 0x515.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCMETHOD_LINENO = MASK_GLB_PROCMETHOD | 21;
            /// <summary>
            /// 0x500 | 41 = 0x529 (1321). The same 41 under the method mask is SLOPE at 0x329.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_IDNO = MASK_GLB_PROCRESULT | 41;	
            /// <summary>
            /// 0x500 | 99 = 0x563 (1379), one above DELETEPEAKDATA's 0x561 and ALLGROUPS's 0x562
            /// combined in order. The same 99 under the method mask is 3RDORDER at 0x363.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_ALLIDS = MASK_GLB_PROCRESULT | 99;
            internal static readonly uint IDS_GLB_PROCRESULT_AUTOIDENTIFICATION = MASK_GLB_PROCRESULT | 100;
            internal static readonly uint IDS_GLB_PROCRESULT_MANUALIDENTIFICATION = MASK_GLB_PROCRESULT | 101;
            internal static readonly uint IDS_GLB_PROCRESULT_CALCCONCENTRATION = MASK_GLB_PROCRESULT | 102;
            internal static readonly uint IDS_GLB_PROCRESULT_CALCCONCENTRATIONGROUP = MASK_GLB_PROCRESULT | 103;
            /// <summary>
            /// 0x500 | 94 = 0x55E (1374), declared well after its neighbour QUALIFSECTION.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_QUANTISECTION = MASK_GLB_PROCRESULT | 94;
            internal static readonly uint IDS_GLB_PROCRESULT_DETECTCOMTAMI = MASK_GLB_PROCRESULT | 104;
            internal static readonly uint IDS_GLB_PROCRESULT_SEARCHSPCPROCESSTABLE = MASK_GLB_PROCRESULT | 106;
            internal static readonly uint IDS_GLB_PROCRESULT_SEARCHIDENTRESULTS = MASK_GLB_PROCRESULT | 107;
            internal static readonly uint IDS_GLB_PROCRESULT_SEARCHCOMTAMINATION = MASK_GLB_PROCRESULT | 108;
            internal static readonly uint IDS_GLB_PROCRESULT_MAKESPCTABLE = MASK_GLB_PROCRESULT | 109;
            internal static readonly uint IDS_GLB_PROCRESULT_REGISTSPCTABLESPECTRUM = MASK_GLB_PROCRESULT | 110;
            internal static readonly uint IDS_GLB_PROCRESULT_REGISTSPCTABLEPEAK = MASK_GLB_PROCRESULT | 111;
            internal static readonly uint IDS_GLB_PROCRESULT_DELETESPCTABLE = MASK_GLB_PROCRESULT | 112;
            /// <summary>
            /// 0x500 | 119 = 0x577 (1399), the start of the last consecutive block, which runs to
            /// 0x57A.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_DELETERESULT = MASK_GLB_PROCRESULT | 119;
            internal static readonly uint IDS_GLB_PROCRESULT_ADDTENTPEAK = MASK_GLB_PROCRESULT | 120;
            internal static readonly uint IDS_GLB_PROCRESULT_MANUALIMOVEBL = MASK_GLB_PROCRESULT | 121;
            /// <summary>
            /// 0x500 | 122 = 0x57A (1402), the last field and also the last key in the
            /// EntryResourceIds list. An id takes part in translation only after it is given both a
            /// field here and an entry in that list.
            /// </summary>
            internal static readonly uint IDS_GLB_PROCRESULT_MANUALISPLITPEAK = MASK_GLB_PROCRESULT | 122;
            #endregion
        }

    }
}
