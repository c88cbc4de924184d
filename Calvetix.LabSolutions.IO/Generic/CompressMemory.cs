namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// 圧縮メモリ
    /// </summary>
    internal class CompressMemory
    {
        /// <summary>
        /// 圧縮後のメモリイメージ
        /// </summary>
        public byte[] MemoryImage { get; set; }

        /// <summary>
        /// オリジナルのサイズ
        /// </summary>
        public int OriginalMemorySize { get; set; }
    }
}
