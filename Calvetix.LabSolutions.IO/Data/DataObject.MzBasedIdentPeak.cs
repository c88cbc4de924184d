/*
 * Returns the identified-peak table for one compound ID. The table is read from the mass
 * data-processing object in the file's storage, and the call is logged on entry and exit. The read
 * is attempted only when the Read bit of the file status is clear. Otherwise the table stays null
 * and E_FAIL is recorded.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.Data
{
    public partial class DataObject
    {
        public partial class MassDataObject
        {
            // 同定ピークテーブルデータ
            public class IdentPeakTableObject
            {
                private FileObject _fileObj;

                public IdentPeakTableObject(FileObject fileObj)
                {
                    _fileObj = fileObj;
                }

                /// <summary>
                /// 同定ピークテーブルを外部情報ファイルから取得する
                /// </summary>
                /// <param name="identTblList">同定ピークデータリスト</param>
                /// <param name="compId">対象物質ID</param>
                public IoModuleResult GetIdentPeakTable(out List<MassIdentTable> identTblList, Int16 compId)
                {
                    IoModuleLogger.Verbose("Info:DataObject.IdentPeak.GetIdentPeakTable(" + compId + ")");

                    //初期化
                    identTblList = null;

                    // ローカルカウント変数宣言
                    var ret = IoModuleResult.E_FAIL;

                    // オープン状態チェック
                    if ((_fileObj.GetStatus() & (uint)DataObjectStatus.Read) == 0)
                    {
                        // Reached only when the Read bit of the status is clear. A missing
                        // data-processing object leaves ret at E_FAIL and the table null.
                        var massdataProc = (MassDataProcObject)(_fileObj.GetLssStgObject(MassDataProcObject.FileTag));

                        if (massdataProc != null)
                        {
                            // The third argument is passed as true on every call from here.
                            ret = massdataProc.GetIdentPeakTable(out identTblList, compId, true);
                        }
                    }

                    IoModuleLogger.Verbose("Info:DataObject.IdentPeak.GetIdentPeakTable()=>" + ret);

                    // The result is stored as the file's last error and then returned to the
                    // caller.
                    return _fileObj.SetLastError(ret);
                }
            }
        }
    }
}
