/*
 * Handles five custom parameter slots, each holding a title, a formula and three constants, which
 * are stored in their own stream. LoadCustomParam reads either this object's own copy or the copy
 * held by ParamProc, and reads each one only once. The getters and setters work on ParamProc's
 * copy, while compare, copy and save work on this object's own copy. CalculateDP evaluates each
 * non-empty formula against every compound result and writes the values and slot titles into the
 * compound results.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;


namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject
    {
        /// <summary>
        /// カスタムパラメータが読み込み済みかを取得する
        /// </summary>
        /// <returns>読み込み済みか</returns>
        private bool IsReadableCustomParam()
        {
            return this.ParamProc._customParamObj.IsReadable();
        }

        /// <summary>
        /// カスタムパラメータの読込を行う(初回のみ有効)
        /// </summary>
        /// <param name="loadMine">自身のパラメータを読み込むか</param>
        /// <returns>IoModuleの戻り値</returns>
        private IoModuleResult LoadCustomParam(bool loadMine = false)
        {
            // With loadMine set, this object's own custom parameters and stream are used;
            // otherwise both come from ParamProc.
            var target = (loadMine) ? this._customParamObj : this.ParamProc._customParamObj;
            // Once the target reports IsLoading, the stream is not read again, so later calls
            // return S_OK without refreshing the data.
            if (target.IsLoading)
            {
                return IoModuleResult.S_OK;
            }

            var retCode = IoModuleResult.S_OK;
            
            var obj = (loadMine) ? this : this.ParamProc;

            IStream stream;
            retCode = obj.GetStream(MassDataProcObject.STMN_MASS_DPCUSTOMPARAM, out stream);
            if (Tool.Succeeded(retCode))
            {
                retCode = target.LoadCustomParam(stream);
            }

            // The stream is closed even when GetStream failed.
            obj.CloseStream(stream);
            stream = null;

            return retCode;
        }

        /// <summary>
        /// CustomParamを保存する
        /// </summary>
        /// <returns>IoModuleの戻り値</returns>
        private IoModuleResult SaveCustomParam()
        {
            var retCode = IoModuleResult.S_OK;
            // Nothing is written unless this object's own copy is marked modified, as
            // CopyCustomParam does after a successful copy.
            if (this._customParamObj.IsModified)
            {
                IStream stream;
                retCode = this.GetStreamSave(STMN_MASS_DPCUSTOMPARAM, out stream);
                if (Tool.Succeeded(retCode))
                {
                    retCode = this._customParamObj.SaveCustomParam(stream);
                }

                this.CloseStream(stream);
                stream = null;
            }

            return retCode;
        }

        /// <summary>
        /// Returns the result of Compare on the two objects' own custom parameters; if either load
        /// fails, the result is false.
        /// </summary>
        private bool IsCompareCustomParam(MassDataProcObject srcObj)
        {
            bool ret = false;
            var retCode = this.LoadCustomParam(true);
            if (Tool.Succeeded(retCode))
            {
                retCode = srcObj.LoadCustomParam(true);
            }

            if (Tool.Succeeded(retCode))
            {
                ret = this._customParamObj.Compare(srcObj._customParamObj);
            }

            return ret;
        }

        /// <summary>
        /// Loads both own copies, copies fromObj's copy into this one, and marks it modified so
        /// that the next SaveCustomParam writes it.
        /// </summary>
        private IoModuleResult CopyCustomParam(MassDataProcObject fromObj)
        {
            var retCode = this.LoadCustomParam(true);
            if (Tool.Succeeded(retCode))
            {
                retCode = fromObj.LoadCustomParam(true);
            }

            if (Tool.Succeeded(retCode))
            {
                retCode = this._customParamObj.CopyFrom(fromObj._customParamObj);
                if (Tool.Succeeded(retCode))
                {
                    this._customParamObj.SetModifiedFlag();
                }
            }

            return retCode;
        }

        /// <summary>カスタムパラメータのタイトルを設定する。</summary>
        /// <param name="idNo">[in] 要素番号１～５</param>
        /// <param name="title">[in] タイトル</param>
        /// <returns>戻り値</returns>
        internal IoModuleResult SetCustomTitle(Int32 idNo, string title)
        {
            // Slots are numbered 1 to 5; an index outside that range or a null title is rejected
            // before anything is loaded.
            if (idNo < 1 || 5 < idNo || title == null)
            {
                return IoModuleResult.E_INVALIDARG;  /* 引数がNULLの時 */
            }

            var rt = this.LoadCustomParam();
            if (Tool.Succeeded(rt))
            {
                rt = this.ParamProc._customParamObj.SetCustomTitle(idNo, title);
            }

            return rt;
        }

        /// <summary>カスタムパラメータのタイトルを取得する。</summary>
        /// <param name="idNo">[in] 要素番号１～５</param>
        /// <returns>タイトル</returns>
        internal string GetCustomTitle(Int32 idNo)
        {
            // Returns null both for an index outside 1 to 5 and when loading fails, so null does
            // not tell the two cases apart.
            if (idNo < 1 || 5 < idNo)
            {
                return null;
            }

            var rt = this.LoadCustomParam();
            if (Tool.Failed(rt))
            {
                return null;
            }

            return this.ParamProc._customParamObj.GetCustomTitle(idNo);
        }

        /// <summary>カスタムパラメータを設定する。</summary>
        /// <param name="idNo">[in] 要素番号１～５</param>
        /// <param name="formula">[in] フォーミュラ</param>
        /// <param name="constantA">[in] 定数A</param>
        /// <param name="constantB">[in] 定数B</param>
        /// <param name="constantC">[in] 定数C</param>
        /// <returns>戻り値</returns>
        internal IoModuleResult SetCustomParam(Int32 idNo, string formula, Double constantA, Double constantB, Double constantC)
        {
            if (idNo < 1 || 5 < idNo || formula == null)
            {
                return IoModuleResult.E_INVALIDARG;  /* 引数がNULLの時 */
            }

            var rt = this.LoadCustomParam();
            if (Tool.Succeeded(rt))
            {
                rt = this.ParamProc._customParamObj.SetCustomParam(idNo, formula, constantA, constantB, constantC);
            }

            return rt;
        }

        /// <summary>カスタムパラメータを取得する。</summary>
        /// <param name="idNo">[in] 要素番号１～５</param>
        /// <param name="constantA">[out] 定数A</param>
        /// <param name="constantB">[out] 定数B</param>
        /// <param name="constantC">[out] 定数C</param>
        /// <returns>フォーミュラ</returns>
        internal string GetCustomParam(Int32 idNo, ref Double constantA, ref Double constantB, ref Double constantC)
        {
            // On a bad index or a load failure, null is returned and the constants keep the values
            // the caller passed in.
            if (idNo < 1 || 5 < idNo)
            {
                return null;
            }

            var rt = this.LoadCustomParam();
            if (Tool.Failed(rt))
            {
                return null;
            }

            return this.ParamProc._customParamObj.GetCustomParam(idNo, ref constantA, ref constantB, ref constantC);
        }

        /// <summary>カスタムパラメータを計算する</summary>
        /// <param name="sampleInfo">サンプル名等を取得するために使用する参照オブジェクトパスを指定する</param>
        /// <returns>戻り値</returns>
        internal IoModuleResult CalculateDP(SampleInfoObject sampleInfo)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            LSSFunctionFactory functionFactory = new LSSFunctionFactory();
            MassVariableFactory variableFactory = new MassVariableFactory();

            ParseFormula parseFormula = new ParseFormula(functionFactory, null);

            if (Tool.Succeeded(ret))
            {
                // The variable factory is bound to this object and the sample information so that
                // formula variables can be resolved for each compound.
                variableFactory.Initialize(this, sampleInfo);

                // 化合物毎の結果リストを取得する  
                List<MassCompoundResults> resList = null;

                if (Tool.Succeeded(ret))
                {
                    ret = this._compoundResultObj.GetWholeQurListForComp(out resList);
                }

                // Runs the five slots in order and stops as soon as a step fails or no result list
                // was returned.
                for (int i = 1; i <= 5 && ((Tool.Succeeded(ret)) && (null != resList)); i++)
                {
                    string formula;
                    double[] cArray = new double[ConstantMax];
                    // Reads ParamProc's custom parameters directly, without calling
                    // LoadCustomParam here. Filling cArray[0] to cArray[2] requires ConstantMax to
                    // be at least 3.
                    formula = this.ParamProc._customParamObj.GetCustomParam(i, ref cArray[0], ref cArray[1], ref cArray[2]);

                    List<double> cList = new List<double>();

                    for (short j = 0; j < ConstantMax; j++)
                    {
                        cList.Add(cArray[j]);
                    }

                    variableFactory.SetConstants(cList);

                    // Slots with an empty formula are skipped, so neither their title nor any
                    // results are written.
                    if ("" != formula)
                    {
                        // カスタムパラメータのタイトルを取得する
                        string title = this.ParamProc._customParamObj.GetCustomTitle(i);
                        // カスタムパラメータスコア表示用のタイトルをセットする
                        if (Tool.Succeeded(ret))
                        {
                            ret = this._compoundResultObj.SetCustomParamTitle(title, i);
                        }

                        // カスタムパラメータのフォーミュラを計算する
                        for (short j = 1; j <= resList.Count && Tool.Succeeded(ret); j++)
                        {
                            double customParamResult = 0;

                            // DP取得
                            variableFactory.SetTarget(j);
                            // SetTarget must run before UpdateVariables so the parser sees the
                            // variables of compound j before it evaluates the formula.
                            parseFormula.UpdateVariables(variableFactory);
                            ParseFormula.ParseError parseError;
                            short parseErrorLocation;
                            customParamResult =
                                        parseFormula.GetResult(formula, out parseError, out parseErrorLocation);

                            // 計算成功したらQuanResultにカスタムパラメータ計算結果をセットする
                            if (parseError == ParseFormula.ParseError.NoError)
                            {
                                ret = this._compoundResultObj.SetCustomParamResult(customParamResult, i, j);
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>MethodCustomParamリストを取得する</summary>
        /// <param name="customParam">[out] customParamList</param>
        /// <returns>戻り値</returns>
        internal IoModuleResult GetMethodCustomParam(out List<Generic.Param.CustomParam> customParam)
        {
            // Collects all five slots through the getters, which load the parameters on first use.
            customParam = new List<Generic.Param.CustomParam>();

            for (short index = 0; index < 5; index++)
            {
                Generic.Param.CustomParam methodCustomParam = new Generic.Param.CustomParam();
                double constantA = 0.0, constantB = 0.0, constantC = 0.0;
                methodCustomParam.Title = this.GetCustomTitle(index + 1);
                methodCustomParam.Formula = this.GetCustomParam(index + 1, ref constantA, ref constantB, ref constantC);

                // Stops with S_FALSE at the first slot whose title or formula is null, and slots
                // already added stay in the list.
                if (methodCustomParam.Title == null || methodCustomParam.Formula == null)
                {
                    return IoModuleResult.S_FALSE;
                }

                methodCustomParam.ConstantA = constantA;
                methodCustomParam.ConstantB = constantB;
                methodCustomParam.ConstantC = constantC;

                customParam.Add(methodCustomParam);
            }

            return IoModuleResult.S_OK;
        }
    }
}
