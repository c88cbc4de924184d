/*
 * Detects and reads LHS records held in the GUM_CalvetixLHS.1 child storage of a compound file.
 * IsReadable runs IsExistStream once and caches the answer in _checkReadable, treating the file as
 * readable only when both the LHS config and method streams open. ReadStreamData opens any named
 * stream in the same child storage, converts its bytes to text with ToolConverter.ConvertCharCode,
 * and returns that text encoded again as UTF-16.
 */
using System;
using System.Text;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// LHSGumObject のラッパクラス
    /// </summary>
    internal class LHSGumObject : LssStgObject
    {

        #region メンバ変数
        // ファイルのフォーマットが読み込み可能であると判定した時に 1 となる。
        private int _checkReadable = -1;

        #endregion

        #region フィールド
        // ストレージ名の定義
        protected const string STGN_GUMM = "GUMM_Information";
        /// <summary>
        /// IsExistStream and ReadStreamData pass this name to GetChildStorage. STRMN_LHS_METHOD and
        /// STRMN_LHS_CONFIG name the two streams inside it that IsExistStream requires.
        /// </summary>
        public const string STGN_LHS = "GUM_CalvetixLHS.1";  // ストレージ名

        // 子ストレージ名
        public const string STRMN_LHS_METHOD = "LHS_MethodStream";  // LHSメソッドストリーム名
        public const string STRMN_LHS_CONFIG = "LHS_ConfigStream";  // LHS装置ストリーム名

        #endregion

        #region コンストラクタ/デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LHSGumObject()
            : base()
        {
            // Sets the inherited _myStorageName to GUMM_Information. The LHS storage itself is
            // always requested by name through GetChildStorage in the methods below.
            _myStorageName = STGN_GUMM;
        }


        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// ファイルのフォーマットがこのオブジェクトで読み込み可能であるかをチェックします。
        /// </summary>
        /// <returns>
        /// 読み込み可能であれば true、読み込み不能であれば false
        /// </returns>
        internal override bool IsReadable()
        {
            // 判定結果を保持し、再判定を省略する。
            if (-1 == _checkReadable)
            {
                // -1 means not yet checked, 1 means readable and 0 means not readable. The stream
                // probe runs on the first call only, so a later change to the file is not seen.
                _checkReadable = this.IsExistStream() ?
                    1 : 0;
            }

            if (1 != _checkReadable)
            {

                return false;
            }

            return true;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// ストリームの存在をチェックします。
        /// </summary>
        /// <returns></returns>
        private bool IsExistStream()
        {

            bool bResult = false;

            IStorage iChildStorage = null;
            IStream iMSStream = null;
            IStream iConfigStream = null;

            //子ストレージを開く
            iChildStorage = this.GetChildStorage(STGN_LHS,       //ストレージ名
            false);

            // The method stream is opened only after the config stream has opened. If the config
            // stream is missing, iMSStream stays null and the result stays false.
            if (null != iChildStorage)
            {
                //Configストリームのオープン
                iConfigStream = CompoundFile.OpenStream(
                                    iChildStorage,              //ストレージ
                                    STRMN_LHS_CONFIG);   //ストリーム名

                if (null != iConfigStream)
                {

                    //メソッドストリームのオープン
                    iMSStream = CompoundFile.OpenStream(
                                            iChildStorage,        //ストレージ
                                            STRMN_LHS_METHOD);     //ストリーム名

                    if ((null != iConfigStream) && (null != iMSStream))
                    {
                        bResult = true;
                    }
                }
            }

            // These close calls run on every path, including when some of the handles never opened
            // and are still null.
            CompoundFile.CloseStream(iConfigStream);
            CompoundFile.CloseStream(iMSStream);
            this.CloseChildStorage(iChildStorage);

            iConfigStream = null;
            iMSStream = null;
            iChildStorage = null;

            return bResult;
        }

        #endregion

        #region パブリックメソッド


        /// <summary>
        /// 指定されたストリームを読み込む。
        /// </summary>
        /// <returns>バイト情報</returns>
        public byte[] ReadStreamData(String mainStreamName)
        {

            IoModuleResult iResult = IoModuleResult.S_OK;

            byte[] baStreamData = null;
            IStorage iChildStorage = null;
            IStream iStream = null;


            iChildStorage = this.GetChildStorage(STGN_LHS, //ストレージ名
                                                  false);

            // A missing child storage or stream gives a null result, and so does any exception
            // from reading or converting, which the catch absorbs.
            if (null != iChildStorage)
            {
                //mainStreamName のストリームのオープン
                iStream = CompoundFile.OpenStream(iChildStorage,      //ストレージ
                                                       mainStreamName);     //ストリーム名

                if (Tool.Succeeded(iResult) && (null != iStream))
                {
                    iResult = IoModuleResult.E_FAIL;
                    try
                    {
                        //Stream読み込み
                        string s = ToolConverter.ConvertCharCode(CompoundFile.ReadStream(iStream));
                        // The converted string is returned as UTF-16 little-endian bytes, so
                        // callers get text bytes rather than the stream's original encoding.
                        baStreamData = Encoding.Unicode.GetBytes(s);

                    }
                    catch (Exception)
                    {
                        iResult = IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                }
            }
            else
            {
                iResult = IoModuleResult.E_UNSUPPORTEDFILE;
            }



            //ストリームのクローズ
            CompoundFile.CloseStream(iStream);

            //子ストレージのクローズ
            CompoundFile.CloseStorage(iChildStorage);
            this.CloseChildStorage(iChildStorage);

            iChildStorage = null;
            iStream = null;

            return baStreamData;
        }

        #endregion
    }
}
