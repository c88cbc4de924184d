/*
 * Provides a single entry point that returns a new, empty AcquisitionTimeProgram.
 */
namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// 測定時間プログラムを生成するファクトリ。
    /// </summary>
    public static class AcquisitionTimeProgramFactory
    {
        /// <summary>
        /// 測定時間プログラムを生成する。
        /// </summary>
        /// <returns>測定時間プログラム</returns>
        public static AcquisitionTimeProgram Create()
        {
            return new AcquisitionTimeProgram();
        }
    }
}
