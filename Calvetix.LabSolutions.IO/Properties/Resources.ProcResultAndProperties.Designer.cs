namespace Calvetix.LabSolutions.IO.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string IDS_GLB_PROCMETHOD_USP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_USP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   USP2 に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_USP2 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_USP2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Value に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_VALUE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Volume に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_VOLUME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_VOLUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wavelength に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_WAVELENGTH {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_WAVELENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WeightA に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_WEIGHTA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_WEIGHTA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BaseLineのWeight-A に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_WEIGHTA2 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_WEIGHTA2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WeightC に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_WEIGHTC {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_WEIGHTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BaseLineのWeight-C に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_WEIGHTC2 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_WEIGHTC2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WeightOrigin に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_WEIGHTORIGIN {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_WEIGHTORIGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WeightRegression に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_WEIGHTREGRESSION {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_WEIGHTREGRESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Width に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_WIDTH {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WidthMax に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_WIDTHMAX {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_WIDTHMAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WidthMin に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_WIDTHMIN {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_WIDTHMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Window に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_WINDOW {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_WINDOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   XAxisType に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_XAXISTYPE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_XAXISTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Y0 に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCMETHOD_Y0 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCMETHOD_Y0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Added tent peak に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_ADDTENTPEAK {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_ADDTENTPEAK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AH に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_AH {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AIConfidence に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_AI_CONFIDENCE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_AI_CONFIDENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Area に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_AREA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_AREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AreaRatio に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_AREARATIO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_AREARATIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CompoundResults に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_COMPOUNDRESULTS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_COMPOUNDRESULTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Conc に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_CONC {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_CONC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConcPercent に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_CONCPERCENT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_CONCPERCENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConcRatio に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_CONCRATIO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_CONCRATIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CurrentRF に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_CURRENTRF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_CURRENTRF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Curve に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_CURVE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_CURVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Event# に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_EVENTNUMBER {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_EVENTNUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   F1 に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_F1 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_F1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   F2 に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_F2 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_F2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   F3 に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_F3 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_F3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   F4 に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_F4 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_F4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FTime に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_FTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_FTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GroupName に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_GROUPNAME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_GROUPNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GroupNo に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_GROUPNO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_GROUPNO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GroupResults に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_GROUPRESULTS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_GROUPRESULTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Height に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_HEIGHT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HeightRatio に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_HEIGHTRATIO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_HEIGHTRATIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HThPlate に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_HTHEOPLATE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_HTHEOPLATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ID# に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_IDNO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_IDNO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ITime に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_ITIME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_ITIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   K&apos; に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_KPRIME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_KPRIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual split peak に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_MANUALISPLITPEAK {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_MANUALISPLITPEAK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mark に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_MARK {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_MARK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MaxGroup に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_MAXGROUP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_MAXGROUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MaxID# に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_MAXID {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_MAXID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MaxSlice に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_MAXSLICE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_MAXSLICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_NAME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NormConcPercent に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_NORMCONCPERCENT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_NORMCONCPERCENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NThPlate に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_NTHEOPLATE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_NTHEOPLATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PeakTable に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_PEAKTABLE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_PEAKTABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pk# に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_PKNO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_PKNO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PkType に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_PKTYPE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_PKTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   R に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_R {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   R2 に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_R2 {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_R2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RelativeRetentionTime に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_RELATIVERETENTIONTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_RELATIVERETENTIONTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Resolution に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_RESOLUTION {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_RESOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RSS に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_RSS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_RSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RTime に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_RTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_RTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SFactor に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SFACTOR {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SFACTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Slice data に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SLICEDATA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SLICEDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Slice# に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SLICENO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SLICENO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Analysis に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_ANALYSIS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_ANALYSIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   End scan に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_ENDSCAN {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_ENDSCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   End time に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_ENDTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_ENDTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Event に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_EVENT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_EVENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Intensity に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_INTENSITY {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_INTENSITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Isotope に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_ISOTOPE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_ISOTOPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_MANUAL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_MANUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mix に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_MIX {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_MIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSMS に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_MSMS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_MSMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSStage に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_MSSTAGE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_MSSTAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NLS に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_NLS {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_NLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_OUTPUT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   P-IS Mode に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_PISMODE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_PISMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   P-IS m/z に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_PISMZ {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_PISMZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Polarity に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_POLARITY {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_POLARITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Precursor list に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_PRECURSORLIST {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_PRECURSORLIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Preferred に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_PREFERRED {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_PREFERRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reference に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_REFERENCE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_REFERENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Segment に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_SEGMENT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_SEGMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Start scan に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_STARTSCAN {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_STARTSCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Start time に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPCTREE_STARTTIME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPCTREE_STARTTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SPeak# に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_SPEAKNO {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_SPEAKNO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tractor に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_TRACTOR {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_TRACTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Type に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_TYPE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unit に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROCRESULT_UNIT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROCRESULT_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データファイルのプロパティに類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Apply to datafile に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_AUDITTRAIL_APPLY_TO_DATAFILE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_AUDITTRAIL_APPLY_TO_DATAFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Apply(&amp;P) に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_AUDITTRAIL_APPLY_TO_DATAFILE_APPLY {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_AUDITTRAIL_APPLY_TO_DATAFILE_APPLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reason に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_AUDITTRAIL_REASON {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_AUDITTRAIL_REASON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save Changed History に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_AUDITTRAIL_SAVE_CHANGE_HISTORY {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_AUDITTRAIL_SAVE_CHANGE_HISTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;&lt;
        ///  に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_AUDITTRAIL_SAVE_COMMENT_OFF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_AUDITTRAIL_SAVE_COMMENT_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt;&gt;
        ///  に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_AUDITTRAIL_SAVE_COMMENT_ON {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_AUDITTRAIL_SAVE_COMMENT_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Audit Trail に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_AUDITTRAIL_TITLE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_AUDITTRAIL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   File Information に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_FILEINF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_FILEINF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Background に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_FILEINF_BACKGRD {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_FILEINF_BACKGRD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Batch に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_FILEINF_BATCH {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_FILEINF_BATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Data に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_FILEINF_DATA {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_FILEINF_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_FILEINF_METHOD {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_FILEINF_METHOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Report に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_FILEINF_REPORT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_FILEINF_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tuning に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_FILEINF_TUNING {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_FILEINF_TUNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sample Information に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_SMPLINF {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_SMPLINF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dil. に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_SMPLINF_DIL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_SMPLINF_DIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Level に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_SMPLINF_LEVEL {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_SMPLINF_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sample Amnt. に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_SMPLINF_SMPLAMNT {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_SMPLINF_SMPLAMNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sample ID に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_SMPLINF_SMPLID {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_SMPLINF_SMPLID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sample に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_SMPLINF_SMPLNAME {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_SMPLINF_SMPLNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Type に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_PROP_SMPLINF_TYPE {
            get {
                return ResourceManager.GetString("IDS_GLB_PROP_SMPLINF_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Control Sampleに類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_SAMPLETYPE_CONTROL {
            get {
                return ResourceManager.GetString("IDS_GLB_SAMPLETYPE_CONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recovery Std.に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_SAMPLETYPE_RECOVERYSTD {
            get {
                return ResourceManager.GetString("IDS_GLB_SAMPLETYPE_RECOVERYSTD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Spiked Sampleに類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_SAMPLETYPE_SPIKED {
            get {
                return ResourceManager.GetString("IDS_GLB_SAMPLETYPE_SPIKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Standardに類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_SAMPLETYPE_STANDARD {
            get {
                return ResourceManager.GetString("IDS_GLB_SAMPLETYPE_STANDARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unknownに類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_SAMPLETYPE_UNKNOWN {
            get {
                return ResourceManager.GetString("IDS_GLB_SAMPLETYPE_UNKNOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unknown（システム）に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_SAMPLETYPE_UNKNOWN_SYSTEM {
            get {
                return ResourceManager.GetString("IDS_GLB_SAMPLETYPE_UNKNOWN_SYSTEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unspiked Sampleに類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string IDS_GLB_SAMPLETYPE_UNSPIKED {
            get {
                return ResourceManager.GetString("IDS_GLB_SAMPLETYPE_UNSPIKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Accuracy に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_accuracy {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_accuracy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   精度の低い検量線による補正のしやすさを示す指標。一般的に、濃度値が後追い補正可能な領域に含まれているか、最も低い濃度の Recalc%が 30%以内かでチェックされる。 に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_accuracyhelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_accuracyhelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please notice that the ISTD compound with RSD &gt;5% may be the reason of false flags の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_AccuracyLevel1FlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_AccuracyLevel1FlagDefaultMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please notice that the ISTD compound {0} with RSD = {1}% may be the reason of false flags の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_AccuracyLevel1FlagFormattedMessage1 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_AccuracyLevel1FlagFormattedMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please notice that the ISTD compound {0} with RSD = {1}% may be the reason of false flags の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_AccuracyLevel1FlagFormattedMessage2 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_AccuracyLevel1FlagFormattedMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Added contents : に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_AddedContent {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_AddedContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Adjacent Peak Num に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_AdjacentPeakNum {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_AdjacentPeakNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   airesultconfidence に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_airesultconfidence {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_airesultconfidence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AI-estimated value is low confidence. Please confirm it. の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_AIResultConfidenceFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_AIResultConfidenceFlagDefaultMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}-estimated value is low confidence. Please confirm it. の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_AIResultConfidenceFlagFormattedMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_AIResultConfidenceFlagFormattedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ピーク検出の適切性を評価するパラメーター。HWHM、Peak Capacity、PCI は立ち上がりの傾きと隣接ピークからの影響度に依存する。 に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_airesultconfidencehelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_airesultconfidencehelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Algorithm の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_Algorithm {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_Algorithm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Insight に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_AlgorithmInsight {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_AlgorithmInsight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LabSolutionsに類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_AlgorithmLabSolutions {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_AlgorithmLabSolutions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Compound Screening Apply の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_ApplyCompoundScreening {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ApplyCompoundScreening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Library Search Apply の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_ApplyLibrarySearch {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ApplyLibrarySearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   asymmetry に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_asymmetry {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_asymmetry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ターゲット化合物 、ISTD 化合物や代表ピークのピーク形状(ピーク幅やテーリング)は一様であるべき。 に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_AsymmetryFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_AsymmetryFlagDefaultMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please ensure that the {0} compound has a uniform peak shape across samples (width/tailing = {1}). の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_AsymmetryFlagFormattedMessage1 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_AsymmetryFlagFormattedMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please ensure that the {0} compound has a uniform peak shape across samples (width/tailing = {1}). の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_AsymmetryFlagFormattedMessage2 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_AsymmetryFlagFormattedMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ピークの対称性を調べるための指標。ピーク半値幅より低い位置のピーク幅/ピークの立ち上がり部分の幅を表します。 に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_asymmetryhelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_asymmetryhelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Could not be used for Quality Alert. の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_Available10 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_Available10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Could not be used for Quality Alert. の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_Available11 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_Available11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No Data の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_BlankAuditTrailContent {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_BlankAuditTrailContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   calibrationrange に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_calibrationrange {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_calibrationrange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please notice that smaller/larger amount (concentration) samples and standards cannot be included in the current calibration curves. の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_CalibrationRangeFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_CalibrationRangeFlagDefaultMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please notice that smaller {0}/larger {1} amount (concentration) samples and standards cannot be included in the current calibration curves. の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_CalibrationRangeFlagFormattedMessage1 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_CalibrationRangeFlagFormattedMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please notice that smaller {0}/larger {1} amount (concentration) samples and standards cannot be included in the current calibration curves. の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_CalibrationRangeFlagFormattedMessage2 {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_CalibrationRangeFlagFormattedMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定量サンプルのうち、現在の検量線で算出することが可能なピーク面積値(作成可能な検量線の範囲内)の比率。ただし、後追い補正のリカバリーが適切でない（リカバリーが 100±30 外の）場合、リカバリーが適切になる濃度も含める。 に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_calibrationrangehelp {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_calibrationrangehelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Changed contents: の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_ChangedContent {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ChangedContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Change param. の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_ChangeParam {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_ChangeParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   coeffofdetr に類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_coeffofdetr {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_coeffofdetr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please notice that the quality of calibration curves (R2 &lt; 0.995) were inadequate の類似したローカル化された文字列を検索します。
        /// </summary>
        internal static string INSIGHTOBJECT_CoeffOfDetRFlagDefaultMessage {
            get {
                return ResourceManager.GetString("INSIGHTOBJECT_CoeffOfDetRFlagDefaultMessage", resourceCulture);
            }
        }
    }
}
