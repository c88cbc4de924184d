/*
 * Rewrites the unique-event settings of an acqmethod file in one call. UpdateMethod opens the file
 * into a MethodObject and reads its mass parameters. It then builds a MethodEventTable from the
 * caller's string arrays and applies the resulting UniqueEventParameter list to a
 * TlmParametersObject built from the loaded TLM parameters, and finally saves and closes. The
 * private helpers all work on the _methodObj field, so GetMassParameters and SaveMethodFile can
 * only be used between OpenMethodFile and CloseMethodFile.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.Method;
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.AcqMethodIO
{
    /// <summary>
    /// acqmethodファイルのデータを更新するオブジェクト
    /// </summary>
    public class AcqMethodObject
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AcqMethodObject()
        {
            // No method is open until OpenMethodFile assigns _methodObj, and the helpers that read
            // it depend on that.
            _methodObj = null;
        }

        /// <summary>
        /// acqmethodファイルをUniqueEventのパラメータ値に変更して保存する
        /// </summary>
        /// <param name="outputFilePath">新規作成するacqmethodファイルを含んだフォルダまでのパス</param>
        /// <param name="settingArrayList">UniqueEventを設定するイベント情報を含んだパラメータ</param>
        /// <returns>IO処理結果</returns>
        public IoModuleResult UpdateMethod(string outputFilePath, List<string[]> settingArrayList)
        {
            // Each step runs only while this status passes Tool.Succeeded, so the first failing
            // status is the one returned; for example, a file without TLM parameters returns
            // E_UNSUPPORTEDFILE and never reaches the save.
            IoModuleResult result;
            try
            {
                //acqmethodファイルを開く
                result = OpenMethodFile(outputFilePath);
            }
            catch (ArgumentException)
            {
                // A null or empty path makes OpenMethodFile throw ArgumentException, which is
                // turned into E_CANNOTOPENFILE here; other exception types are not caught.
                result = IoModuleResult.E_CANNOTOPENFILE;
            }

            // The close at the end of this block runs only when LoadMethod reported success.
            if (Tool.Succeeded(result))
            {
                //メソッドファイルから質量関連のパラメータを取得する
                var massParameters = GetMassParameters();
                if (massParameters == null)
                {
                    result = IoModuleResult.E_UNSUPPORTEDFILE;
                }

                // makeTable stays null after an earlier failure, and the following null checks
                // rely on that.
                MethodEventTable makeTable = null;
                if (Tool.Succeeded(result))
                {
                    makeTable = new MethodEventTable();
                }

                if (makeTable != null)
                {
                    //指定したUniqueEvent情報を持つUniqueEventParameterを作成して返す
                    result = makeTable.MakeMethodEventTable(settingArrayList);
                }

                List<UniqueEventParameter> uniqueEventList = null;
                if (Tool.Succeeded(result) && makeTable != null)
                {
                    //作成された中でTLMに含まれるUniqueEventParameterのみを複製して返す
                    uniqueEventList = makeTable.CloneUniqueEventParameters();
                }

                TlmParametersObject tlmParam = null;
                TlmParametersObject tlmParameters = null;
                if (Tool.Succeeded(result))
                {
                    //メソッドから取得したパラメータをTLMのものに変換して複製する
                    tlmParam = massParameters as TlmParametersObject;
                    if (tlmParam == null)
                    {
                        result = IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                    else
                    {
                        tlmParameters = new TlmParametersObject(tlmParam);
                    }
                }

                if (Tool.Succeeded(result) && tlmParameters != null && tlmParam != null)
                {
                    //UniqueEventTableのデータベース値を作成したのと差し替える
                    var events = tlmParam.GetEvents();
                    result = tlmParameters.SetUniqueEventParameter(uniqueEventList, events);
                }

                // Saving happens only after every earlier step succeeded; the close that follows
                // runs either way.
                if (Tool.Succeeded(result))
                {
                    //acqmethodファイルを保存する
                    result = SaveMethodFile();
                }

                //acqmethodファイルを閉じる
                CloseMethodFile();
            }

            return result;
        }

        /// <summary>
        /// acqmethodファイルのデータを変更できるための環境の初期化処理
        /// </summary>
        /// <param name="filePath">オープンするacqmethodファイルの絶対パス</param>
        /// <returns>IO処理結果</returns>
        private IoModuleResult OpenMethodFile(string filePath)
        {
            // The path is checked before anything is created, so a bad path leaves _methodObj as
            // it was.
            if (String.IsNullOrEmpty(filePath))
            {
                throw new ArgumentException("filePath is not valid argument", nameof(filePath));
            }

            // Each open makes a fresh MethodObject, and whatever LoadMethod returns becomes
            // UpdateMethod's status.
            _methodObj = new MethodObject();
            return _methodObj.IO.LoadMethod(filePath);
        }

        /// <summary>
        /// メソッドオブジェクトから質量関連のパラメータを取得して返す
        /// </summary>
        /// <returns>取得質量関連パラメータ</returns>
        private MassParametersObject GetMassParameters()
        {
            // Assumes an open method: with _methodObj null this throws NullReferenceException. A
            // null return tells UpdateMethod the file is unsupported.
            return _methodObj.MS.Parameters;
        }

        /// <summary>
        /// acqmethodファイルを保存する
        /// </summary>
        /// <returns>IO処理結果</returns>
        private IoModuleResult SaveMethodFile()
        {
            // SaveMethod is called without a path, so the target comes from the loaded
            // MethodObject.
            return _methodObj.IO.SaveMethod();
        }

        /// <summary>
        /// acqmethodファイルを閉じる処理
        /// </summary>
        private void CloseMethodFile()
        {
            _methodObj.Close();
            // With the field cleared, a second CloseMethodFile call would throw
            // NullReferenceException on Close.
            _methodObj = null;
        }

        #region メンバ変数

        /// <summary>
        /// 操作対象メソッド
        /// </summary>
        private MethodObject _methodObj;

        #endregion
    }
}
