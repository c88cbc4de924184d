/*
 * Runs mass-spectral library similarity searches and stores hit lists, always through the
 * MassDataProcObject held in the file's storage. The search methods proceed only when the Read bit
 * of the file status is clear, and start from E_FAIL so a skipped or missing object returns
 * failure. MlbSimilaritySearch and both LibSimilaritySearch overloads record their result with
 * SetLastError. MlbSimilaritySearchByCompoundID and SetMlbHitList return their status directly.
 * The LibSimilaritySearch overload without readers creates its own readers and disposes them
 * itself.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.Data
{
    public partial class DataObject
    {
        public partial class MassDataObject
        {
            // ライブラリデータ
            public class MassLibraryObject
            {
                private FileObject _fileObj;

                public MassLibraryObject(FileObject fileObj)
                {
                    _fileObj = fileObj;
                }

                /// <summary>
                /// 本ライブラリ類似度検索
                /// </summary>
                /// <param name="mlbHitList">類似度検索結果</param>
                /// <param name="massSpec">リード対象スペクトル</param>
                /// <param name="bProfile">対象ピークの強度</param>
                public IoModuleResult MlbSimilaritySearch(out List<MassMlbSIList> mlbHitList,
                    MassSpectrumObject massSpec, bool bProfile = true)
                {
                    // massSpec is concatenated into the log text through its ToString, so a null
                    // spectrum logs as an empty value.
                    IoModuleLogger.Verbose("Info:DataObject.MS.Library.MlbSimilaritySearch(" + massSpec + ")");

                    //初期化
                    mlbHitList = null;

                    // ローカルカウント変数宣言
                    var ret = IoModuleResult.E_FAIL;

                    // オープン状態チェック
                    if ((_fileObj.GetStatus() & (uint)DataObjectStatus.Read) == 0)
                    {
                        // The raw-data object is fetched alongside data processing, and both are
                        // passed to the search. Only the data-processing object is null-checked
                        // before the call.
                        var massRawData = (MassRawDataObject)(_fileObj.GetLssStgObject(MassRawDataObject.FileTag));
                        var massdataProc = (MassDataProcObject)(_fileObj.GetLssStgObject(MassDataProcObject.FileTag));

                        if (massdataProc != null)
                        {
                            // The last argument is always false on this path; bProfile is passed
                            // as given.
                            ret = massdataProc.MlbSimilaritySearch(out mlbHitList,
                                                                   massRawData,
                                                                   massSpec,
                                                                   bProfile,
                                                                   false);
                        }
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.Library.MlbSimilaritySearch()=>" + ret);

                    return _fileObj.SetLastError(ret);
                }

                /// <summary>
                /// The obsolete overload forwards to the two-argument version with bProfile true.
                /// </summary>
                [Obsolete("use MlbSimilaritySearchByCompoundID override with bProfile parameter")]
                public IoModuleResult MlbSimilaritySearchByCompoundID(Int16 compId)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.Library.MlbSimilaritySearchByCompoundID(" + compId + ")");

                    return this.MlbSimilaritySearchByCompoundID(compId, true);
                }

                /// <summary>
                /// 本ライブラリ類似度検索（対象物質による計算）
                /// </summary>
                /// <param name="compId">対象物質ID</param>
                /// <param name="bProfile">対象ピークの強度</param>
                public IoModuleResult MlbSimilaritySearchByCompoundID(Int16 compId, bool bProfile)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.Library.MlbSimilaritySearchByCompoundID(" + compId + "," + bProfile + ")");

                    // ローカルカウント変数宣言
                    var ret = IoModuleResult.E_FAIL;

                    // Uses the same Read-bit rule as the other searches. The result goes straight
                    // back to the caller without SetLastError.
                    if ((_fileObj.GetStatus() & (uint)DataObjectStatus.Read) == 0)
                    {
                        var massRawData = (MassRawDataObject)(_fileObj.GetLssStgObject(MassRawDataObject.FileTag));
                        var massdataProc = (MassDataProcObject)(_fileObj.GetLssStgObject(MassDataProcObject.FileTag));

                        if (massdataProc != null)
                        {
                            ret = massdataProc.MlbSimilaritySearchByCompoundID(massRawData, compId, bProfile);
                        }
                    }

                    return ret;
                }

                /// <summary>
                /// 本ライブラリ類似度検索（マス編集から呼ばれる処理）
                /// </summary>
                /// <param name="mlbHitList">類似度検索結果</param>
                /// <param name="compId">対象物質ID</param>
                public IoModuleResult SetMlbHitList(List<MassMlbSIList> mlbHitList, Int16 compId)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.Library.SetMlbHitList(" + mlbHitList + "," + compId + ")");

                    // ローカルカウント変数宣言
                    var ret = IoModuleResult.E_FAIL;

                    // Unlike the searches, storing a hit list does not check the file status
                    // first.
                    var massdataProc = (MassDataProcObject)(_fileObj.GetLssStgObject(MassDataProcObject.FileTag));

                    if (massdataProc != null)
                    {
                        ret = massdataProc.SetMlbHitList(mlbHitList, compId);
                    }

                    return ret;
                }

                /// <summary>
                /// The caller supplies the readers and keeps ownership of them: they are used for
                /// the search but not disposed here.
                /// </summary>
                internal IoModuleResult LibSimilaritySearch(
                    MassSpectrumObject massSpec,
                    IReadOnlyList<MassLibLibraryReader> readers,
                    out List<MassLibSiList> massLibSiList)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.Library.LibSimilaritySearch(" + massSpec + ")");

                    //初期化
                    massLibSiList = null;

                    // ローカルカウント変数宣言
                    var ret = IoModuleResult.E_FAIL;

                    // オープン状態チェック
                    if ((_fileObj.GetStatus() & (uint)DataObjectStatus.Read) == 0)
                    {
                        var massdataProc = (MassDataProcObject)(_fileObj.GetLssStgObject(MassDataProcObject.FileTag));
                        if (massdataProc != null)
                        {
                            ret = massdataProc.LibSimilaritySearch(massSpec, readers, out massLibSiList);
                        }
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.Library.LibSimlaritySearch()=>" + ret);

                    return _fileObj.SetLastError(ret);
                }

                internal IoModuleResult LibSimilaritySearch(
                    MassSpectrumObject massSpec,
                    out List<MassLibSiList> massLibSiList)
                {
                    IoModuleLogger.Verbose("Info:DataObject.MS.Library.LibSimilaritySearch(" + massSpec + ")");

                    //初期化
                    massLibSiList = null;

                    // ローカルカウント変数宣言
                    var ret = IoModuleResult.E_FAIL;

                    // オープン状態チェック
                    if ((_fileObj.GetStatus() & (uint)DataObjectStatus.Read) == 0)
                    {
                        var massdataProc = (MassDataProcObject)(_fileObj.GetLssStgObject(MassDataProcObject.FileTag));
                        if (massdataProc != null)
                        {
                            var paramProc = massdataProc.ParamProc;
                            // The readers built here belong to this call. The finally block
                            // disposes each one even if the search throws, which is why the search
                            // sits inside try.
                            paramProc.CreateAllLibLibraryReaders(out var readers);
                            try
                            {
                                ret = massdataProc.LibSimilaritySearch(massSpec, readers, out massLibSiList);
                            }
                            finally
                            {
                                foreach (var item in readers)
                                {
                                    item.Dispose();
                                }
                            }
                        }
                    }

                    IoModuleLogger.Verbose("Info:DataObject.MS.Library.LibSimlaritySearch()=>" + ret);

                    // Both LibSimilaritySearch overloads record their result as the last error
                    // before returning it.
                    return _fileObj.SetLastError(ret);
                }

            }
        }
    }
}
