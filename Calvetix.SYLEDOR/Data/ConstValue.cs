namespace Calvetix.SYLEDOR.Data
{
    /// <summary>
    /// 定数を定義したクラス
    /// </summary>
    public static class ConstValue
    {
        /// <summary>
        /// デフォルトのレゾリューションmode(1mass[Da]あたりのチャンネル数)
        /// </summary>
        static public readonly uint DefaultCountPerDa = 10u;

    }
}
