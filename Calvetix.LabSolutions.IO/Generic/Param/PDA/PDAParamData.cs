/*
 * Keeps PDA parameters in a dictionary keyed by stream type and parameter id, each value converted
 * from text to an object of the type its numeric type id names. The read-only properties look up
 * fixed ids in the Config stream and turn the stored object into a device id, an acquisition mode
 * or a channel count. Each falls back to a default when the key is missing. Several dictionaries
 * and lists of item names per device are also kept, but this class only creates them empty. The
 * enums at the end describe PDA settings, each with UNKNOWN = -1.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// PDAでセーブする情報を保持するクラス
    /// </summary>
    public class PDAParamData
    {
        #region PDA設定値
        /// <summary>
        /// 装置IDを返す 
        /// </summary>
        internal LC_DeviceID_Detector DeviceID
        {
            // Returns NoDevice when the Config/DevID key is absent or when Enum.ToObject throws,
            // for example on a null, string or float value, which are not integral. A stored
            // integer that matches no member is not rejected; it is returned cast to
            // LC_DeviceID_Detector.
            get
            {
                LC_DeviceID_Detector retValue = LC_DeviceID_Detector.NoDevice;
                PDAParamData.ParameterValue paramValue;
                var key = new ParameterKey(CONFIGSTREAM, DEVICEID);
                if (ParamDictionary.TryGetValue(key, out paramValue))
                {
                    try
                    {
                        retValue = (LC_DeviceID_Detector)Enum.ToObject(typeof(LC_DeviceID_Detector), paramValue.paramValue);
                    }
                    catch (System.Exception)
                    {
                        retValue = LC_DeviceID_Detector.NoDevice;
                    };
                }

                return retValue;
            }
        }
        /// <summary>
        /// 装置の測定モードを返す
        /// </summary>
        internal PDA_ACQUISITIONMODE DetaAcquisitionMode
        {
            // Works like DeviceID: a missing key or a failed conversion gives UNKNOWN, while an
            // integer such as 3, which names no member, comes back as (PDA_ACQUISITIONMODE)3.
            get
            {
                PDA_ACQUISITIONMODE retValue = PDA_ACQUISITIONMODE.UNKNOWN;
                PDAParamData.ParameterValue paramValue;
                var key = new ParameterKey(CONFIGSTREAM, ACQUISITIONMODE);
                if (ParamDictionary.TryGetValue(key, out paramValue))
                {
                    try
                    {
                        retValue = (PDA_ACQUISITIONMODE)Enum.ToObject(typeof(PDA_ACQUISITIONMODE), paramValue.paramValue);
                    }
                    catch (System.Exception)
                    {
                        retValue = PDA_ACQUISITIONMODE.UNKNOWN;
                    };
                }

                return retValue;
            }
        }
        /// <summary>
        /// (2D用)積算スペクトル取得用チャンネル数を返す 
        /// <para>測定モードが3D用の場合NothingなShortを返します</para>
        /// </summary>
        internal short? NumberOfChannels
        {
            get
            {
                // 測定モードが3D用の場合はNothingとする
                short? retValue = default;
                PDAParamData.ParameterValue paramValue;
                var key = new ParameterKey(CONFIGSTREAM, NUMBEROF2DChANNELS);
                // The result is null only when the key is absent; the getter does not look at the
                // acquisition mode itself.
                if (ParamDictionary.TryGetValue(key, out paramValue))
                {
                    // There is no try/catch here. Convert.ToInt16 throws OverflowException for a
                    // stored value above 32767, such as a uint 40000, and FormatException for
                    // non-numeric text, while a null value becomes 0.
                    retValue = Convert.ToInt16(paramValue.paramValue);
                }

                return retValue;
            }
        }
        #endregion

        #region 内部データ
        /// <summary>
        /// ストリームのタイプ
        /// </summary>
        internal const string METHODSTREAM = "Method";
        internal const string CONFIGSTREAM = "Config";
        private const string DEVICEID = "DevID";
        private const string ACQUISITIONMODE = "M30AAcquisitionMode";
        private const string NUMBEROF2DChANNELS = "M30ANumberOf2DChannels";


        /// <summary>
        /// ID・パラメータ値格納用Dictionary
        /// </summary>
        internal Dictionary<ParameterKey, ParameterValue> ParamDictionary = new Dictionary<ParameterKey, ParameterValue>();

        /// <summary>
        /// IDxからということで、recordtypeの形だけど、なんちゃってIDxな状態
        /// </summary>
        internal Dictionary<LC_DeviceID_Detector, List<String>> InvalidItem_Device_Dictionary_3D = new Dictionary<LC_DeviceID_Detector, List<string>>();
        /// <summary>
        /// Maps a device to a map from acquisition mode to item names, one level deeper than the 3D
        /// dictionary above.
        /// </summary>
        internal Dictionary<LC_DeviceID_Detector, Dictionary<PDA_ACQUISITIONMODE, List<String>>> InvalidItem_Device_Dictionary_2D = new Dictionary<LC_DeviceID_Detector, Dictionary<PDA_ACQUISITIONMODE, List<string>>>();

        /// <summary>
        /// These per-device lists start empty, and nothing in this class adds to them.
        /// </summary>
        internal List<String> InvalidItemList_Device_SPDM10Avp = new List<String>();
        internal List<String> InvalidItemList_Device_SPDM20A = new List<String>();
        internal List<String> InvalidItemList_Device_SPDM30A_3D = new List<String>();
        internal List<String> InvalidItemList_Device_SPDM30A_2D = new List<String>();
        internal List<String> InvalidItemList_Device_LC2030_2040PDADetector_3D = new List<String>();
        internal List<String> InvalidItemList_Device_LC2030_2040PDADetector_2D = new List<String>();

        #region キークラス
        /// <summary>
        /// Dictionaryのキークラス
        /// </summary>
        internal struct ParameterKey
        {
            /// <summary>
            /// ストリームタイプ
            /// </summary>
            public string streamType;
            /// <summary>
            /// パラメータID
            /// </summary>
            public string paramId;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="streamtype">ストリームタイプ</param>
            /// <param name="id">パラメータID</param>
            public ParameterKey(string streamtype, string id)
            {
                // ParameterKey does not override Equals or GetHashCode, so the dictionary uses the
                // struct defaults, which compare field by field. A key built again from the same
                // two strings finds the stored entry, and the string comparison is case-sensitive.
                streamType = streamtype;
                paramId = id;
            }
        }
        #endregion

        #region バリュークラス
        /// <summary>
        /// Dictionaryのバリュークラス
        /// </summary>
        internal struct ParameterValue
        {
            /// <summary>
            /// 値
            /// </summary>
            public object paramValue;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="paramtype">PDAパラメータのタイプID</param>
            /// <param name="value">パラメータの値</param>
            public ParameterValue(int paramtype, string value)
            {
                // paramValue starts null, so a type id with no case leaves it null. DeviceID and
                // DetaAcquisitionMode then fall back through their catch, and NumberOfChannels
                // returns 0.
                paramValue = null;

                //PDAパラメータのタイプIDからquaterParamの型を分ける
                switch ((Type)Enum.ToObject(typeof(Type), paramtype))
                {
                    // The type id is cast to the Type enum without checking, so an id that names
                    // no member, such as 5, reaches default and keeps the null value.
                    case Type.FLOAT:
                        // FLOAT text goes through ToolConverter.HexStringToFloat rather than a
                        // Parse call.
                        paramValue = ToolConverter.HexStringToFloat(value);
                        break;
                    case Type.INT:
                        // Parse throws FormatException or OverflowException on bad or out-of-range
                        // text, and nothing here catches it, so the constructor itself throws.
                        paramValue = Int32.Parse(value);
                        break;
                    case Type.SHORT:
                        paramValue = Int16.Parse(value);
                        break;
                    case Type.STRING:
                        paramValue = value;
                        break;
                    case Type.UINT:
                        paramValue = UInt32.Parse(value);
                        break;
                    case Type.USHORT:
                        paramValue = UInt32.Parse(value);
                        break;
                    case Type.ULONG:
                        paramValue = UInt64.Parse(value);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// PDAパラメータのタイプID
        /// </summary>
        internal enum Type
        {
            /// <summary>
            /// These values are the numeric type ids matched against paramtype in the
            /// ParameterValue constructor.
            /// </summary>
            SHORT = 2,
            INT = 3,
            FLOAT = 4,
            STRING = 8,
            UINT = 17,
            USHORT = 18,
            ULONG = 19
        }
        #endregion

        #region PDA測定条件ENUM

        /// <summary>
        /// ランプのパラメータ
        /// </summary>
        public enum PDA_LAMP
        {
            /// <summary>
            /// UNKNOWN is -1 and the members after it count up from 0, so OFF is 0 and D2ANDW is 3.
            /// The same pattern holds in the setting enums below.
            /// </summary>
            UNKNOWN = -1,	//!< 不明
            OFF,			//!< OFF
            D2,				//!< D2
            W,				//!< W
            D2ANDW			//!< D2+W
        }
        /// <summary>
        /// スリット幅のパラメータ
        /// </summary>
        public enum PDA_SLITWIDTH
        {
            UNKNOWN = -1,	//!< 不明
            WIDTH_1,		//!< 1.6(nm)
            WIDTH_1_2,		//!< 1.2(nm)
            WIDTH_8			//!< 8(nm)
        }
        /// <summary>
        /// 出力レンジ
        /// </summary>
        public enum PDA_OUTPUTRANGE
        {
            UNKNOWN = -1,	//!< 不明
            OUTPUTRANGE0_5,				//!< 0.5V
            OUTPUTRANGE1,				//!< 1V
            OUTPUTRANGE1_25,			//!< 1.25V
            OUTPUTRANGE2,               //!< 2v
            OUTPUTRANGE2_5,				//!< 2.5V
            OUTPUTRANGE4				//!< 4V
        }
        /// <summary>
        /// 極性のパラメータ
        /// IDxを見ると、ここの値が-1　でも確認できないので、ここの値は仮
        /// </summary>
        public enum PDA_POLARITY
        {
            UNKNOWN = -1,	//!< 不明
            PLUS,			//!< +
            MINUS			//!< -
        }

        /// <summary>
        /// PDAの積算スペクトル用のエレメントのオプション
        /// </summary>
        public enum PDA_CHROMMODE
        {
            UNKNOWN = -1,	//!< 不明
            ABSORBANCE,		//!< Absorbance
            MAXPLOT,		//!< Maxプロット
            AVERAGE		    //!< Average
        }
        #endregion

        #region 装置ID
        /// <summary>
        /// PDAの積算スペクトルを取得するモードを表す列挙型 
        /// </summary>
        public enum PDA_ACQUISITIONMODE
        {
            /// <summary>
            /// Unlike the other enums, the modes are numbered explicitly as 1 and 2. UNKNOWN is
            /// what DetaAcquisitionMode returns when the key is missing or unreadable.
            /// </summary>
            UNKNOWN = -1,	//!< 不明
            MODE_3D = 1,	//!< 3Dモード
            MODE_2D = 2		//!< 2Dモード
        }
        #endregion
    }
}
