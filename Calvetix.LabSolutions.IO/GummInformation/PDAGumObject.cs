/*
 * Checks for and reads the method and configuration streams kept in the child storage named by
 * STGN_PDAGUM. Each stream is looked up first under its current name and then under its older
 * name, so a file that uses either naming is accepted. IsReadable runs the existence check once
 * and caches the outcome in _checkReadable. ReadStreamData uses the same current-then-old lookup
 * to return a stream's text re-encoded as UTF-16 bytes. Each method closes the storage and streams
 * it opened before it returns.
 */
using System.Text;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// PDA-GUMMから適切な情報を取得する。（Magiocから読み込むのを想定しているので、Microflex設定ファイルには非対応）
    /// </summary>
    class PDAGumObject : LssStgObject
    {
        protected const string STGN_GUMM                = "GUMM_Information";

        public const string STMN_PDAGUM_METHOD          = "PDA.1.METHOD";
        public const string STMN_PDAGUM_MET             = "CalvetixPDA_MET";    // LSS 3.52準拠時の旧名
        public const string STMN_PDAGUM_CONFIG          = "PDA.1.CONFIG";
        public const string STMN_PDAGUM_CFG             = "CalvetixPDA_CFG";    // LSS 3.52準拠時の旧名

        /// <summary>
        /// Name of the child storage that holds the method and configuration streams; IsExistStream
        /// and ReadStreamData both open it by this name.
        /// </summary>
        private string STGN_PDAGUM                      = "CalvetixPDA.1";      //  LSS 3.52準拠時のデフォルト

        public PDAGumObject()
        {
            // Sets the storage name inherited from LssStgObject to the GUMM information storage.
            _myStorageName = STGN_GUMM;
        }



        internal override bool IsReadable()
        {
            // Tri-state cache: -1 means not yet checked, 1 readable, 0 not readable, so the
            // compound file is probed only on the first call.
            if (-1 == _checkReadable)
            {
                _checkReadable = IsExistStream() ? 1 : 0;
            }
            if (1 != _checkReadable)
            {
                return false; // 白旗
            }

            return true;
        }

        /// <summary>
        /// Starts at -1 and becomes 1 or 0 on the first IsReadable call; nothing in this class
        /// resets it, so later calls return the first answer.
        /// </summary>
        private int _checkReadable = -1;

        /// <summary>
        /// Returns true only when the child storage exists and both a method stream and a
        /// configuration stream open, each under its current or older name; for example, an old
        /// method name with a new config name still counts as readable.
        /// </summary>
        private bool IsExistStream()
        {
            bool  isExistStream           = false;    // ストリームは存在しているか

            IStorage chStg                = null;
            IStream  methodStream         = null;
            IStream  ioConfigStream       = null;
            IStream  methodStream_Old     = null;
            IStream  ioConfigStream_Old   = null;

            chStg = GetChildStorage(STGN_PDAGUM, false);
            if (null != chStg)
            {
                methodStream = CompoundFile.OpenStream(chStg, STMN_PDAGUM_METHOD);
                if (null != methodStream)
                {
                    isExistStream  = true;
                }
                else
                {
                    methodStream_Old = CompoundFile.OpenStream(chStg, STMN_PDAGUM_MET);
                    if (null != methodStream_Old)
                    {
                        isExistStream  = true;
                    }
                    else
                    {
                        isExistStream  = false;
                    }
                }

                // The configuration names are tried only once a method stream was found, so a
                // missing method stream leaves the result false.
                if (isExistStream == true)
                {
                    ioConfigStream = CompoundFile.OpenStream(chStg, STMN_PDAGUM_CONFIG);
                    if (null != ioConfigStream)
                    {
                        isExistStream  = true;
                    }
                    else
                    {
                        ioConfigStream_Old = CompoundFile.OpenStream(chStg, STMN_PDAGUM_CFG);
                        if (null != ioConfigStream_Old)
                        {
                            isExistStream  = true;
                        }
                        else
                        {
                            isExistStream  = false;
                        }
                    }
                }
            }
            // All handles are closed here whichever branch ran; the streams that were never opened
            // are still null at this point.
            CompoundFile.CloseStream( methodStream );
            CompoundFile.CloseStream( methodStream_Old );
            CompoundFile.CloseStream( ioConfigStream );
            CompoundFile.CloseStream( ioConfigStream_Old );
            CloseChildStorage(chStg);

            return isExistStream;
        }

        /// <summary>
        /// 指定したストリーム名のデータをbyte[]で返す。
        /// データをコードページ→ユニコードに変換するため、文字コードの影響を受けるデータが対象の場合は、この方法はＮＧ
        /// ⇒　そのため、新IOモジュールでは、コードページをテキストファイルから読み込み、コンバートしている。
        ///
        /// </summary>
        public byte[] ReadStreamData(string mainStreamName, string subStreamName)
        {
            IoModuleResult r  = IoModuleResult.S_OK;
            byte[] data = null;
            IStorage chStg = null;
            IStream  ioConfigFile = null;

            chStg = GetChildStorage(STGN_PDAGUM, false);
            if (null != chStg)
            {
                // The main stream name is tried first, and the sub stream name only when the main
                // stream is absent, matching the current-then-old fallback in IsExistStream.
                ioConfigFile = CompoundFile.OpenStream(chStg, mainStreamName);
                if (Tool.Succeeded(r) && ioConfigFile != null)
                {
                    r = IoModuleResult.E_FAIL;
                    try
                    {
                        // ToolConverter.ConvertCharCode turns the stream bytes into a string,
                        // which is then re-encoded as UTF-16 little-endian, so the caller gets
                        // Unicode text rather than the raw stream bytes.
                        string sMethod = ToolConverter.ConvertCharCode( CompoundFile.ReadStream(ioConfigFile) );
                        data = Encoding.Unicode.GetBytes(sMethod);
                    }
                    catch
                    {
                        // The exception is swallowed and data stays null, so a caller cannot tell
                        // a missing stream from one that failed to convert.
                        r = IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                }
                else
                {
                    ioConfigFile = CompoundFile.OpenStream(chStg, subStreamName);
                    if (Tool.Succeeded(r) && ioConfigFile != null)
                    {
                        r = IoModuleResult.E_FAIL;
                        try
                        {
                            string sMethod = ToolConverter.ConvertCharCode( CompoundFile.ReadStream(ioConfigFile) );
                            data = Encoding.Unicode.GetBytes(sMethod);
                        }
                        catch
                        {
                            r = IoModuleResult.E_UNSUPPORTEDFILE;
                        }
                    }
                }
            }
            CompoundFile.CloseStream(ioConfigFile);
            CompoundFile.CloseStorage(chStg);
            CloseChildStorage(chStg);
            chStg = null;
            ioConfigFile = null; // C#のGC用

            // Null when the child storage is missing, neither stream name exists, or the
            // conversion threw.
            return data;
        }
    }
}
