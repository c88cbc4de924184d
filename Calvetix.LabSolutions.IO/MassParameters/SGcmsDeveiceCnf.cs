namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// デバイス構成
    /// </summary>
    internal class SGcmsDeveiceCnf
    {
        /// <summary>	
        /// デバイスIDコード
        /// </summary>
        public ushort DeviceID { get; internal set; }
        /// <summary>	
        /// 使用フラグ
        /// </summary>
        public ushort UseFlag { get; internal set; }
        /// <summary>	
        /// ROMバージョン
        /// </summary>
        public string RomVersion { get; internal set; }
        /// <summary>	
        /// シリアル番号
        /// </summary>
        public string SerialNo { get; internal set; }
        /// <summary>	
        /// 使用者ID
        /// </summary>
        public string UserID { get; internal set; }
    }
}
