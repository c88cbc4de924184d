namespace Calvetix.MIVILIA.Device
{
    /// <summary>
    /// ユーザ操作可能モード
    /// </summary>
    public enum MzMode
    {

        /// <summary>
        ///  標準
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("MZMODE_mz_mode")]
        MzMode = 0,

        /// <summary>
        /// デモ
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("MZMODE_DemoMode")]
        DemoMode = 2,

        /// <summary>
        /// ベースレベル測定
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("MZMODE_SequentialBaselevelMeasureMode")]
        SequentialBaselevelMeasureMode = 3
    }

}
