/*
 * An abstract base for documents kept in a compound file, which checks for and reads a method or
 * configuration stream inside the child storage named by _storageName. IsReadable asks
 * IsExistStream once and caches the answer. That answer requires both a method stream and a config
 * stream, and each may be found under its current name or its older name. ReadStreamData chooses
 * the method pair or the config pair by PARAMETER_TYPE and tries the current name before the older
 * one. It decodes the bytes with an encoding detected from their content and returns the text as
 * UTF-16 bytes. Both methods pass their stream handles and the child storage to the close helpers
 * before returning.
 */
using System;
using System.Text;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// LSS文書の基底クラスです。 [IoModule]
    /// </summary>
    abstract class LSSGumObject : GummInformationObject
    {

        #region Constructor

        #endregion

        #region "Override Method"

        /// <summary>
        /// The child storage that holds all four streams. Every stream name below is looked up only
        /// inside this storage.
        /// </summary>
        protected string _storageName = "CalvetixLC.1";

        protected string _methodStreamName = "GUC.1.METHOD";

        /// <summary>
        /// The older method stream name. It is opened only when _methodStreamName cannot be opened.
        /// </summary>
        protected string _methodStreamNameOld = "CalvetixLC_MET";

        protected string _configStreamName = "GUC.1.CONFIG";

        /// <summary>
        /// The older config stream name. It is tried only after _configStreamName fails to open.
        /// </summary>
        protected string _configStreamNameOld = "CalvetixLC_CFG";

        /// <summary>
        /// A three-state cache for IsReadable: -1 means not yet checked, 1 means the streams were
        /// found, and 0 means they were not. Nothing resets it, so a later change to the storage is
        /// not re-examined by the same object.
        /// </summary>
        private int _checkReadable = -1;

        internal override bool IsReadable()
        {
            if (-1 == _checkReadable)
            {
                _checkReadable = IsExistStream() ? 1 : 0;
            }

            if (1 != _checkReadable)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when the child storage exists and holds a method stream and a config
        /// stream, each under either name. The config lookup runs only after a method stream is
        /// found. For example, the old method name plus the current config name gives true. The
        /// current method name with neither config name gives false.
        /// </summary>
        private bool IsExistStream()
        {
            bool result = false;

            IStorage Storage = null;
            System.Runtime.InteropServices.ComTypes.IStream Stream = null;
            System.Runtime.InteropServices.ComTypes.IStream OldStream = null;
            System.Runtime.InteropServices.ComTypes.IStream ConfigStream = null;
            System.Runtime.InteropServices.ComTypes.IStream OldConfigStream = null;


            Storage = GetChildStorage(_storageName, false);

            if (null != Storage)
            {
                // メソッドストリーム取得
                Stream = CompoundFile.OpenStream(Storage, _methodStreamName);
                if (null != Stream)
                {
                    result = true;
                }
                else
                {
                    OldStream = CompoundFile.OpenStream(Storage, _methodStreamNameOld);
                    if (null != OldStream)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }

                // メソッドストリーム存在すれば、コンフィグストリームを取得
                if (result)
                {
                    ConfigStream = CompoundFile.OpenStream(Storage, _configStreamName);
                    if (null != ConfigStream)
                    {
                        result = true;
                    }
                    else
                    {
                        OldConfigStream = CompoundFile.OpenStream(Storage, _configStreamNameOld);
                        if (null != OldConfigStream)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
            }

            // All four handles go to CloseStream, including any left null because their branch was
            // not reached. The child storage is released last.
            CompoundFile.CloseStream(Stream);
            CompoundFile.CloseStream(OldStream);
            CompoundFile.CloseStream(ConfigStream);
            CompoundFile.CloseStream(OldConfigStream);
            CloseChildStorage(Storage);

            return result;
        }

        #endregion "Override Method"

        #region "Method"

        /// <summary>
        /// メソッド/コンフィグストリームのデータを読み込みます。
        /// </summary>
        /// <returns>
        /// 読み込んだデータ(Unicode)。ストリームが見つからない場合はnull
        /// </returns>
        public virtual byte[] ReadStreamData(PARAMETER_TYPE paramType)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            byte [] retData = null;

            IStorage Storage = null;
            System.Runtime.InteropServices.ComTypes.IStream Stream = null;

            string streamName;
            string streamNameOld;

            // Only CONFIG, or its alias Configration, selects the config pair. METHOD and any
            // other value select the method pair.
            if(PARAMETER_TYPE.CONFIG == paramType)
            {
                streamName = _configStreamName;
                streamNameOld = _configStreamNameOld;
            }
            else
            {
                streamName = _methodStreamName;
                streamNameOld = _methodStreamNameOld;
            }

            // If the child storage is missing, neither stream is opened and null is returned.
            Storage = GetChildStorage(_storageName, false);

            if (null != Storage)
            {
                // ストリーム取得
                Stream = CompoundFile.OpenStream(Storage, streamName);

                // When both names exist, the current name wins. The older name is opened only when
                // this stream is null.
                if (Tool.Succeeded(result) && (null != Stream))
                {

                    // If reading or conversion throws, retData stays null, so the caller receives
                    // null.
                    result = IoModuleResult.E_FAIL;
                    try
                    {
                         byte[] readData = CompoundFile.ReadStream(Stream);

                        // 文字コードを変換する
                        String tmpConvString = ConvertCharCode(readData);

                        // Encoding.Unicode is UTF-16 little-endian, so each character becomes two
                        // bytes; for example, "AB" gives 41 00 42 00. An undetected encoding
                        // yields an empty string, and therefore an empty array rather than null.
                        retData = System.Text.Encoding.Unicode.GetBytes(tmpConvString);
                    }
                    catch
                    {
                        result = IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                }
                else
                {
                    // ストリーム取得
                    Stream = CompoundFile.OpenStream(Storage, streamNameOld);

                    // Applies the same read, decode and re-encode sequence to the older stream
                    // name. Stream is reused, so the single CloseStream call below receives
                    // whichever stream was opened.
                    if (Tool.Succeeded(result) && (null != Stream))
                    {

                        result = IoModuleResult.E_FAIL;
                        try
                        {
                            byte[] readData = CompoundFile.ReadStream(Stream);

                            // 文字コードを変換する
                            String tmpConvString = ConvertCharCode(readData);


                            retData = System.Text.Encoding.Unicode.GetBytes(tmpConvString);
                        }
                        catch
                        {
                            result = IoModuleResult.E_UNSUPPORTEDFILE;
                        }
                    }
                }
            }
            CompoundFile.CloseStream(Stream);
            CompoundFile.CloseStorage(Storage);
            CloseChildStorage(Storage);

            Storage = null;
            Stream = null;

            return retData;

        }

        /// <summary>
        /// Chooses the encoding with Tool.GetCode_JpaneseSupport from the bytes themselves. When no
        /// encoding is returned, the result stays an empty string rather than null.
        /// </summary>
        protected string ConvertCharCode(byte[] src)
        {

            string retStr = "";

            Encoding EncS = Tool.GetCode_JpaneseSupport(src);

            if (null != EncS)
            {
                retStr = EncS.GetString(src);
            }

            return retStr;
        }


        #endregion "Method"


        #region Enum
        /// <summary>
        /// Selects the stream pair that ReadStreamData reads. Configration has the same underlying
        /// value as CONFIG, so a comparison against CONFIG also matches it.
        /// </summary>
        public enum PARAMETER_TYPE
        {
            CONFIG,
            METHOD,
            Configration = CONFIG,
        }
        #endregion Enum

    }
}
