/*
 * Holds a protobuf DualProbeInterfaceParameters message decoded from a buffer laid out as a
 * 64-byte class name, a one-byte version, then the serialized message. DeserializeParameters must
 * run first: it reads the header, checks the version through IsReadable, then creates the message
 * and merges the rest of the buffer into it. Every public property forwards directly to that
 * message, so setters change the parsed message itself and no values are copied or converted. Any
 * failure yields E_UNSUPPORTEDFILE.
 */
using Google.Protobuf;
using System;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;
using Mass;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// Massのインターフェイス情報を扱うクラスです。 [IoModule]
    /// </summary>
    class QtflDualProbeInterface : MassInterfaceObject
    {
        /// <summary>
        /// Null until DeserializeParameters gets past the version check; it is the only storage
        /// behind the public properties.
        /// </summary>
        private DualProbeInterfaceParameters _dualProbeInterfaceParam;

        /// <summary>
        /// Highest version byte that IsReadable accepts; both 0 and 1 pass.
        /// </summary>
        readonly int MASSINTERFACEPARAM_CURRENT_VERSION = 1;

        /// <summary>
        /// Width of the name header in bytes; with the one-byte version the message starts at
        /// offset 65.
        /// </summary>
        readonly int MASSCLS_CLASSNAME_LENGTH = 64;

        /// <summary>
        /// Every accessor below returns 0 or false and ignores writes until DeserializeParameters
        /// has succeeded.
        /// </summary>
        public int MainInterfaceType
        {
            // Reads the message field as-is, so the value is whatever was stored, with no default
            // other than 0 before parsing.
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.MainInterfaceType;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.MainInterfaceType = value;
            }
        }
        /// <summary>
        /// Unsigned 32-bit and passed through unchanged, unlike the 16-bit casts used by the other
        /// interface objects.
        /// </summary>
        public UInt32 NebulizeFlow
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.NebulizingGasFlow;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.NebulizingGasFlow = value;
            }
        }

        public UInt32 HeatingGasFlow
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.HeatingGasFlow;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.HeatingGasFlow = value;
            }
        }
        public bool UseHeatingGas
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.UseHeatingGas;
                return false;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.UseHeatingGas = value;
            }
        }

        /// <summary>
        /// Signed, so negative stored values come back as negatives.
        /// </summary>
        public Int32 InterfaceTemp
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.InterfaceTemperature;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.InterfaceTemperature = value;
            }
        }
        public bool UseInterfaceTemp
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.UseInterfaceTemperature;
                return false;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.UseInterfaceTemperature = value;
            }
        }

        /// <summary>
        /// Backed by the message field DlTemperature, not a field with the property's own name.
        /// </summary>
        public Int32 CdlTemp
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.DlTemperature;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.DlTemperature = value;
            }
        }

        public Int32 HeatblockTemp
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.HeatBlockTemperature;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.HeatBlockTemperature = value;
            }
        }

        public UInt32 DryingGasFlow
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.DryingGasFlow;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.DryingGasFlow = value;
            }
        }

        public bool UseDryingGas
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.UseDryingGas;
                return false;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.UseDryingGas = value;
            }
        }

        /// <summary>
        /// Second interface type, read and written independently of MainInterfaceType.
        /// </summary>
        public Int32 SubInterfaceType
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.SubInterfaceType;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.SubInterfaceType = value;
            }
        }

        public Int32 DuisIonMode
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.DuisIonMode;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.DuisIonMode = value;
            }
        }

        public UInt32 SubNebulizeFlow
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.SubNebulizingGasFlow;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.SubNebulizingGasFlow = value;
            }
        }

		/// <summary>
		/// Flag for the sub nebulizing gas, separate from the SubNebulizeFlow amount.
		/// </summary>
		public bool UseSubNebulizeFlow
		{
			get
			{
				if (_dualProbeInterfaceParam != null)
					return _dualProbeInterfaceParam.UseSubNebulizingGas;
				return false;
			}
			set
			{
				if (_dualProbeInterfaceParam != null)
					_dualProbeInterfaceParam.UseSubNebulizingGas = value;
			}
		}

        /// <summary>
        /// Positive and negative high-voltage settings are two independent signed fields.
        /// </summary>
        public Int32 SubProbeHVPositive
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.SubProbeHVPositive;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.SubProbeHVPositive = value;
            }
        }

        public Int32 SubProbeHVNegative
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.SubProbeHVNegative;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.SubProbeHVNegative = value;
            }
        }

        /// <summary>
        /// Begin and end valve positions are separate fields with no check that relates them.
        /// </summary>
        public Int32 BeginValvePosition
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.BeginValvePosition;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.BeginValvePosition = value;
            }
        }

        public Int32 EndValvePosition
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.EndValvePosition;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.EndValvePosition = value;
            }
        }

        public Int32 CdsSampleBottlePosition
        {
            get
            {
                if (_dualProbeInterfaceParam != null)
                    return _dualProbeInterfaceParam.CdsSampleBottlePosition;
                return 0;
            }
            set
            {
                if (_dualProbeInterfaceParam != null)
                    _dualProbeInterfaceParam.CdsSampleBottlePosition = value;
            }
        }

        #region "Override Method"

        /// <summary>
        /// Text decoded from the first 64 bytes; nothing in this class checks it.
        /// </summary>
        protected string _className = "";

        /// <summary>
        /// Stays -1 until a version byte is read, and goes back to -1 after an exception.
        /// </summary>
        private int _streamVersion = -1;

        internal override bool IsReadable()
        {
            // Accepts versions 0 and 1. On a failed parse _streamVersion is set to -1, so this
            // reports false.
            if (_streamVersion < 0 || _streamVersion > MASSINTERFACEPARAM_CURRENT_VERSION)
            {
                return false;
            }

            return true;
        }


        #endregion

        #region "Method"

        /// <summary>
        /// バイナリデータからMASS_INTERFACE_PARAMを設定します。
        /// </summary>
        /// <param name="serializeData">バイナリデータ</param>
        /// <returns>IoModuleResult.S_OK正常に到達</returns>
        internal IoModuleResult DeserializeParameters(Byte[] serializeData)
        {
            // Returned unchanged on every path except full success, including the version check
            // and the catch.
            IoModuleResult Result = IoModuleResult.E_UNSUPPORTEDFILE;
            try
            {
                //強制的に最新バージョン扱い
                _streamVersion = MASSINTERFACEPARAM_CURRENT_VERSION;

                //共通クラス名読込
                BinaryReader reader = new BinaryReader(new MemoryStream(serializeData));
                // BinaryReader.ReadBytes returns fewer bytes on a short buffer instead of
                // throwing; the following ReadByte then throws EndOfStreamException, which ends in
                // the catch.
                _className = Tool.BytesToString(reader.ReadBytes(MASSCLS_CLASSNAME_LENGTH));

                //保存バージョン読込
                _streamVersion = reader.ReadByte();

                //読込可能判定
                if (false == IsReadable())
                {
                    // The out-of-range version read from the data stays in _streamVersion, e.g. 2,
                    // so IsReadable keeps reporting false, and any message from an earlier parse
                    // is left in place.
                    return IoModuleResult.E_UNSUPPORTEDFILE;
                }

                // The remaining length is the total minus the 64-byte name and the 1-byte version.
                // Example: 100 bytes leaves 35 bytes for the message.
                using (Stream stream = new MemoryStream(reader.ReadBytes(serializeData.Length - MASSCLS_CLASSNAME_LENGTH - 1)))
                {
                    // A new instance is created before MergeFrom because merging into the old
                    // message would keep fields absent from the new data.
                    _dualProbeInterfaceParam = new DualProbeInterfaceParameters();
                    // A malformed message throws inside the try, which leaves Result as
                    // E_UNSUPPORTEDFILE.
                    _dualProbeInterfaceParam.MergeFrom(stream);
                }


                // Closing the BinaryReader also closes its underlying MemoryStream.
                reader.Close();

                // Reached only after the version passed and the whole message merged.
                Result = IoModuleResult.S_OK;
            }
            catch
            {
                // The version is reset so IsReadable reports false. Parameters from an earlier
                // successful parse stay in place, or the new empty message if MergeFrom failed.
                _streamVersion = -1;
            }

            // S_OK only when the header and message were both read.
            return Result;

        }
        #endregion
    }
}
