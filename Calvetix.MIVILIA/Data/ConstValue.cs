namespace Calvetix.MIVILIA.Data
{
    /// <summary>
    /// 定数。
    /// </summary>
    public static class ConstValue
    {
        /// <summary>
        /// dalton当たりのデフォルトカウント。
        /// </summary>
        public static readonly uint DefaultCountPerDa = 10;

        /// <summary>
        /// FW毎で決まるdwell timeの最小値(μsec単位)。
        /// </summary>
        public static readonly uint FwMinDwellTimeUsec = 10;
    }
}
