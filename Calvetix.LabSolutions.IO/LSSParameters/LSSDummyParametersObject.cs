/*
 * Supplies a placeholder parameters object whose method and config setters reject any buffer with
 * the unsupported-file result, never reading its bytes.
 */
namespace Calvetix.LabSolutions.IO.LSSParameters
{
    /// <summary>
    /// 装置パラメータObject親クラスのデフォルト実装
    /// </summary>
    internal class LSSDummyParametersObject:LSSParametersObject
    {
        #region "Method Instrument"
        /// <summary>
        /// ダミーMethodストリームに対しSetMethodStreamDataメソッドを呼び出すと、
        /// 常にIoModuleResult.E_UNSUPPORTEDFILEを返す
        /// </summary>
        internal override Generic.IoModuleResult SetMethodStreamData(byte[] methodStreamBuf)
        {
            // The buffer is ignored, so null, empty or filled method data all yield this code.
            return Generic.IoModuleResult.E_UNSUPPORTEDFILE;
        }
        #endregion

        #region "Config Instrument"
        /// <summary>
        /// ダミーConfigストリームに対しSetConfigStreamDataを呼び出すと、
        /// 常にIoModuleResult.E_UNSUPPORTEDFILEを返す
        /// </summary>
        internal override Generic.IoModuleResult SetConfigStreamData(byte[] configStreamBuf)
        {
            // Config data likewise gets this code whatever the buffer holds.
            return Generic.IoModuleResult.E_UNSUPPORTEDFILE;
        }
        #endregion
    }
}
