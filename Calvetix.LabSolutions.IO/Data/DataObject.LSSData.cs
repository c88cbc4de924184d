/*
 * Keeps one opened data object's LC/GC and PDA views of a file: chromatogram managers, PDA spectra
 * and parameters, peak data, detector channel data, compound results, analysis parameters,
 * fraction report, teaching data and two extra-storage caches. OnLoadData fills these properties.
 * Some are built from the FileObject and others are fetched from its storage by file tag. The two
 * chromatogram managers are then handed to the LC/GC data-processing object. OnCloseData sets most
 * of them back to null. The properties stay null until OnLoadData has run with a non-null file.
 * The owning DataObject is the shared state: the peak, detector-channel and compound-result
 * objects receive it, and GetBackgroundFile reads it.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.LSSExtraStgObj;
using Calvetix.LabSolutions.IO.LSSFractionReport;
using Calvetix.LabSolutions.IO.LSSParameters;
using Calvetix.LabSolutions.IO.LSSRawData;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.PDAParameters;
using Calvetix.LabSolutions.IO.Data.PDA;
using Calvetix.LabSolutions.IO.GummInformation;

namespace Calvetix.LabSolutions.IO.Data
{
    public partial class DataObject
    {
        //-------------------------------
        // LCGC/PDAデータオブジェクト
        //-------------------------------
        public partial class LSSDataObject
        {
            // フィールド
            private DataObject _dataObj;

            //-------------------------------
            // PDAスペクトル
            //-------------------------------
            public PDASpectrumMng PDASpectrum { get; internal set; }

            //-------------------------------
            // LCGCクロマトグラム
            //-------------------------------
            public LSSChromatogramMng LSSChromatogram { get; internal set; }

            //-------------------------------
            // PDAクロマトグラム
            //-------------------------------
            public LSSChromatogramMng PDAChromatogram { get; internal set; }

            //-------------------------------
            // PDAパラメータ
            //-------------------------------
            public PDAParamMng PDAParam { get; internal set; }

            //-------------------------------
            // ピークデータ
            //-------------------------------
            public LSSPeakDataObject LSSPeakData { get; internal set; }

            //-------------------------------
            // 検出器Ch情報
            //-------------------------------
            public LSSDetChInfomationObject LSSDetChInfo { get; internal set; }

            //-------------------------------
            // 定量結果情報
            //-------------------------------
            public LSSCompoundResultsObject LSSCompoundResults { get; internal set; }

            //-------------------------------
            // 分析条件（LCGC/PDA 共通）
            //-------------------------------
            public LSSParametersObject LSSParameters { get; internal set; }

            //-------------------------------
            // PDA 分析条件 
            //-------------------------------
            public PDAParametersObject PDAParameters { get; internal set; }

            //-------------------------------
            // 自動分取レポート
            //-------------------------------
            public LSSFractionReportObject LSSFractionReport { get; internal set; }

            //-------------------------------
            // 教示情報。自動分取装置連携に使用する。
            //-------------------------------
            public TeachingInfoObject TeachingInfo { get; internal set; }
            /// <summary>
            /// 拡張データストレージに書き出す情報をキャッシュする
            /// </summary>
            public LSSExtraStorageObject_Data LSSExtraStgObject_Data { get; internal set; }
            /// <summary>
            /// 拡張ストレージ分析条件に書き出す情報をキャッシュする。
            /// </summary>
            public LSSExtraStorageObject_Param LSSExtraStgObject_Param { get; internal set; }

            /// <summary>
            /// 新しいインスタンスを生成する
            /// </summary>
            /// <param name="dataObj"></param>
            internal LSSDataObject(DataObject dataObj)
            {
                // The owner is kept for two uses: OnLoadData passes it to the peak data, detector
                // channel and compound result objects, and GetBackgroundFile reads its sample
                // information.
                _dataObj = dataObj;
            }

            //-------------------------------
            // クローズ
            //-------------------------------
            internal void OnCloseData()
            {
                // Drops the references that OnLoadData created for the closed file, so the
                // properties set to null here read null until the next load with a non-null file.
                PDASpectrum = null;
                LSSChromatogram = null;
                PDAChromatogram = null;
                PDAParam = null;
                LSSPeakData = null;
                LSSDetChInfo = null;
                LSSCompoundResults = null;
                LSSParameters = null;
                LSSFractionReport = null;
                TeachingInfo = null;
            }

            //-------------------------------
            // ロード
            //-------------------------------
            internal void OnLoadData(FileObject fileObj)
            {
                // A null file leaves every property as it was, so after a close they stay null and
                // nothing is connected to data processing.
                if (fileObj != null)
                {
                    PDASpectrum = new PDASpectrumMng(fileObj);
                    // The same manager type serves both detectors; the raw-data file tag chosen
                    // here (LC/GC here, PDA on the next line) decides which stored data each
                    // instance works on.
                    LSSChromatogram = new LSSChromatogramMng(fileObj, LCGCRawDataObject.FileTag);
                    PDAChromatogram = new LSSChromatogramMng(fileObj, PDARawDataObject.FileTag);
                    // The PDA parameter manager is keyed to the PDA raw-data tag, matching
                    // PDAChromatogram.
                    PDAParam = new PDAParamMng(fileObj, PDARawDataObject.FileTag);
                    LSSPeakData = new LSSPeakDataObject(fileObj, _dataObj);
                    LSSDetChInfo = new LSSDetChInfomationObject(fileObj, _dataObj);
                    LSSCompoundResults = new LSSCompoundResultsObject(fileObj, _dataObj);
                    // These two are not newly built; they are the storage objects the file already
                    // holds under these tags. The parenthesised cast throws if a different type is
                    // stored, and a null result passes through as null.
                    LSSParameters = (LSSParametersObject)(fileObj.GetLssStgObject(LSSParametersObject.FileTag));
                    PDAParameters = (PDAParametersObject)(fileObj.GetLssStgObject(PDAParametersObject.FileTag));
                    LSSFractionReport = new LSSFractionReportObject(fileObj);
                    TeachingInfo = new TeachingInfoObject(fileObj);

                    // キャッシュオブジェクトをDataProcに渡す
                    var dataProc = (LSSDataProcObject)(fileObj.GetLssStgObject(LSSDataProcObject.FileTag));
                    // The managers exposed above are passed to the data-processing object, each
                    // under the tag it was created with. This is why both managers must be created
                    // before this step.
                    dataProc.ConnectChromatogramMng(LSSChromatogram, LCGCRawDataObject.FileTag);
                    dataProc.ConnectChromatogramMng(PDAChromatogram, PDARawDataObject.FileTag);
                    // The extra-storage caches are fetched from the file's storage by their own
                    // tags after the chromatogram connection; they are not created here.
                    LSSExtraStgObject_Data = (LSSExtraStorageObject_Data)(fileObj.GetLssStgObject(LSSExtraStorageObject_Data.FileTag));
                    LSSExtraStgObject_Param = (LSSExtraStorageObject_Param)(fileObj.GetLssStgObject(LSSExtraStorageObject_Param.FileTag));
                }
            }

            /// <summary>
            /// Reads the background file name from the owner's sample information. It does not
            /// depend on OnLoadData, so it works before a load and after a close as long as the
            /// owner's SampleInfoFile is set.
            /// </summary>
            public string GetBackgroundFile()
            {
                return _dataObj.SampleInfoFile.BackFile;
            }
        }
    }
}
