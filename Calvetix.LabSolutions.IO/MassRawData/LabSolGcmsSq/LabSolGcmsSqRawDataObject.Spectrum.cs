/*
 * Supplies spectrum members of the raw data object: the ionization type is read once from the
 * file's storage object and cached in _ifKind, while spectrum retrieval loads the MS detector
 * delay, shifts the requested time by it and reads through GetSpectrumHelper.
 */
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolGcmsSq
{
    internal partial class LabSolGcmsSqRawDataObject : MassRawDataObject
    {
        /// <summary>
        /// インスツルメントに設定されたイオン化法を取得
        /// </summary>
        private IonizationType GetIonizationType()
        {
            // None means the cache is still empty, so the storage lookup repeats until a real type
            // is stored.
            if (IonizationType.None == _ifKind)
            {
                GummInformation.GummInformationObject giObj = (GummInformation.GummInformationObject)_fileObj.GetLssStgObject(typeof(GummInformation.GummInformationObject).FullName);
                _ifKind = giObj.GetIonizationType();
            }
            return _ifKind;
        }

        /// <summary>
        /// スペクトル情報を取得する
        /// </summary>
        /// <param name="spectrum">スペクトルデータ</param>
        /// <param name="rt">保持時間(単位:100分の1秒)</param>
        /// <param name="eventNo">イベント番号</param>
        /// <param name="bProfile">プロファイルデータを取得するかどうか</param>
        public override IoModuleResult GetSpectrum(out MassSpectrumObject spectrum, int rt, short eventNo, bool bProfile)
        {
            // Created before any step can fail, so callers always receive an object, left empty on
            // failure.
            spectrum = new MassSpectrumObject();
            IoModuleResult result = _labsolgcmssqRawDataMain.GetMSDetectorDelayTime();
            if (Tool.Succeeded(result))
            {
                // Reached only after the delay lookup succeeded; otherwise that failure result is
                // returned unchanged.
                rt = _labsolgcmssqRawDataMain.SubDelayTime(rt);
                result = GetSpectrumHelper(spectrum, rt, eventNo);
            }
            return result;
        }
    }
}
