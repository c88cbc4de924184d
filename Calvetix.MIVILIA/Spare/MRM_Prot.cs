/*
 * Three enums used as protobuf enums: the acquisition mode, whether an MS event records data, and
 * the command a time-program step runs. Each OriginalName attribute gives the member's protobuf
 * name. In protobuf, the number is what a message carries, not the C# name. So the assigned values
 * must stay fixed: renumbering a member would misread stored or received messages.
 */
namespace Calvetix.MIVILIA.Spare
{
    /// <summary>
    /// 記録方法
    /// </summary>
    public enum eAcqMode
    {		/// <summary>フルスキャン記録</summary>
        /// <summary>
        /// Scan has value 0, so a field of this type that was never set reads as Scan.
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("SCAN")]
        Scan			  = 0,
        /// <summary>SIM記録</summary>
        [Google.Protobuf.Reflection.OriginalName("SIM")]
        Sim				  = 1,
        /// <summary>ESCAN記録</summary>
        [Google.Protobuf.Reflection.OriginalName("ESCAN")]
        Escan			  = 2,
        /// <summary>
        /// Hpmf, Profile, Mixscan and Triple have no summary; their values 3, 4, 5 and 7 follow the
        /// same fixed-number rule as the rest.
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("HPMF")]
        Hpmf			  = 3,
        [Google.Protobuf.Reflection.OriginalName("PROFILE")]
        Profile			  = 4,
        [Google.Protobuf.Reflection.OriginalName("MIXSCAN")]
        Mixscan			  = 5,
        /// <summary>
        /// Triple is 7 and the next member is 10, so 6, 8 and 9 (and later 17) name no member;
        /// casting such a number to this enum gives a value with no name.
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("TRIPLE")]
        Triple			  = 7,
        /// <summary>Q3Scan記録</summary>
        [Google.Protobuf.Reflection.OriginalName("Q3SCAN")]
        Q3Scan		      = 10,
        /// <summary>Q3SIM記録</summary>
        [Google.Protobuf.Reflection.OriginalName("Q3SIM")]
        Q3Sim			  = 11,
        /// <summary>Q1SCAN記録</summary>
        [Google.Protobuf.Reflection.OriginalName("Q1SCAN")]
        Q1Scan		      = 12,
        /// <summary>Q1SIM記録</summary>
        [Google.Protobuf.Reflection.OriginalName("Q1SIM")]
        Q1Sim			  = 13,
        /// <summary>プロダクトイオンスキャン記録</summary>
        [Google.Protobuf.Reflection.OriginalName("PRODUCTIONSCAN")]
        Productionscan    = 14,
        /// <summary>MRM記録</summary>
        [Google.Protobuf.Reflection.OriginalName("MRM")]
        Mrm				  = 15,
        /// <summary>プリカーサルイオンスキャン記録</summary>
        [Google.Protobuf.Reflection.OriginalName("PRECURSORIONSCAN")]
        Precursorionscan  = 16,
        /// <summary>ニュートラルロススキャン記録</summary>
        [Google.Protobuf.Reflection.OriginalName("NEUTRALLOSSSCAN")]
        Neutrallossscan	  = 18,
    }

    /// <summary>
    /// AcquireData is 0, so an unset field of this type means the event records data.
    /// </summary>
    public enum eAcquireData
    {
        /// <summary>MSイベントはデータを記録する</summary>
        [Google.Protobuf.Reflection.OriginalName("ACQUIRE_DATA")]
        AcquireData          = 0,
        /// <summary>MSイベントはデータを記録しない</summary>
        [Google.Protobuf.Reflection.OriginalName("NOT_ACQUIRE_DATA")]
        NotAcquireData       = 1,
    }

    /// <summary>
    /// 実行するコマンドを識別するタグ
    /// </summary>
    public enum eMSTimeProgCommand
    {
        /// <summary>何も実行しない</summary>
        [Google.Protobuf.Reflection.OriginalName("EMSTIMEPROGCOMMAND_NONE")]
        None = 0,
        /// <summary>ディテクターゲイン</summary>
        [Google.Protobuf.Reflection.OriginalName("EMSTIMEPROGCOMMAND_DETECTOR_GAIN")]
        DetectorGain = 1,
        /// <summary>フィラメントがONになる</summary>
        [Google.Protobuf.Reflection.OriginalName("EMSTIMEPROGCOMMAND_FILAMENT_ON")]
        FilamentOn = 2,
        /// <summary>フィラメントがOFFになる</summary>
        [Google.Protobuf.Reflection.OriginalName("EMSTIMEPROGCOMMAND_FILAMENT_OFF")]
        FilamentOff = 3,
        /// <summary>
        /// The members from here form open/close pairs with consecutive values: 4/5, 6/7 and 8/9.
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("EMSTIMEPROGCOMMAND_PFTBA_OPEN")]
        PftbaOpen = 4,
        [Google.Protobuf.Reflection.OriginalName("EMSTIMEPROGCOMMAND_PFTBA_CLOSE")]
        PftbaClose = 5,
        [Google.Protobuf.Reflection.OriginalName("EMSTIMEPROGCOMMAND_REAGENT_GAS1_OPEN")]
        ReagentGas1Open = 6,
        [Google.Protobuf.Reflection.OriginalName("EMSTIMEPROGCOMMAND_REAGENT_GAS1_CLOSE")]
        ReagentGas1Close = 7,
        [Google.Protobuf.Reflection.OriginalName("EMSTIMEPROGCOMMAND_REAGENT_GAS2_OPEN")]
        ReagentGas2Open = 8,
        [Google.Protobuf.Reflection.OriginalName("EMSTIMEPROGCOMMAND_REAGENT_GAS2_CLOSE")]
        ReagentGas2Close = 9,
        /// <summary>
        /// ReagentGasClose (10) has no matching open member, unlike the numbered gas pairs above
        /// it.
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("EMSTIMEPROGCOMMAND_REAGENT_GAS_CLOSE")]
        ReagentGasClose = 10,
        /// <summary>
        /// The protobuf names all carry the EMSTIMEPROGCOMMAND_ prefix, which the C# member names
        /// drop; Directcode (11) is the highest value.
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("EMSTIMEPROGCOMMAND_DIRECTCODE")]
        Directcode = 11,
    }
}
