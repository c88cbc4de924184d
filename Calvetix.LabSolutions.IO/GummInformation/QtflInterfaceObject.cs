/*
 * Decodes a fixed binary layout of a 64-byte class name, a 4-byte unsigned version, then 16-bit
 * fields read in a fixed order into matching properties. A version 0 record ends after
 * DUISModeFlag, and the four interface-heater and heating-gas properties get fixed values; version
 * 1 reads them from the data. The order of the reads is the format, so it cannot change without
 * breaking existing data. An exception leaves Result at E_UNSUPPORTEDFILE, and fields read before
 * it keep their new values.
 */
using System;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// Massのインターフェイス情報を扱うクラスです。 [IoModule]
    /// </summary>
    class QtflInterfaceObject : MassInterfaceObject
    {
        /// <summary>
        /// Versions 0 and 1 are accepted; this value also decides whether the four extra fields are
        /// read or given defaults.
        /// </summary>
        readonly int MASSINTERFACEPARAM_CURRENT_VERSION = 1;

        /// <summary>
        /// Bytes taken for the name header before the version field.
        /// </summary>
        readonly int MASSCLS_CLASSNAME_LENGTH = 64;

        /// <summary>
        /// Properties are assigned in the order they are read from the stream, not the order
        /// declared here.
        /// </summary>
        internal Int16 IsValid { get; set; }
        internal UInt16 CdlTemp { get; set; }
        internal UInt16 ApciTemp { get; set; }
        internal UInt16 HeatblockTemp { get; set; }
        internal Int16 NebulizeFlow { get; set; }
        internal Int16 CdlScanMode { get; set; }
        internal Int16 DefScanMode { get; set; }
        internal Int16 ProbeHv { get; set; }
        internal Int16 CdlInit { get; set; }
        internal Int16 DefUpperInit { get; set; }
        internal Int16 DefBottomInit { get; set; }
        internal Int16 DefLeftInit { get; set; }
        internal Int16 DefRightInit { get; set; }
        internal Int16 SynchroAllDeflector { get; set; }
        internal Int16 UseDryingGas { get; set; }
        internal UInt16 ESIProbeType { get; set; }
        internal Int16 DryingGasFlow { get; set; }
        internal UInt16 DUISModeFlag { get; set; }
        internal UInt16 UseInterfaceHeater { get; set; }
        internal UInt16 InterfaceTemp { get; set; }
        internal UInt16 HeatingFlow { get; set; }
        internal UInt16 UseHeatingGas { get; set; }

        #region Constructor

        #endregion

        #region "Override Method"

        protected string _className = "";

        /// <summary>
        /// Holds the version read from the data, and it is not reset if a later read throws.
        /// </summary>
        private int _streamVersion = -1;

        internal override bool IsReadable()
        {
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
            // Returned unchanged for a short buffer, a rejected version, or any exception.
            IoModuleResult Result = IoModuleResult.E_UNSUPPORTEDFILE;
            try
            {
                //強制的に最新バージョン扱い
                _streamVersion = MASSINTERFACEPARAM_CURRENT_VERSION;

                //共通クラス名読込
                BinaryReader reader = new BinaryReader(new MemoryStream(serializeData));
                // The version that follows is four bytes, unlike the one-byte version in the
                // dual-probe layout.
                _className = Tool.BytesToString(reader.ReadBytes(MASSCLS_CLASSNAME_LENGTH));

                //保存バージョン読込
                _streamVersion = (int)reader.ReadUInt32();

                //読込可能判定
                if (false == IsReadable())
                {
                    // The reader is not closed on this early return.
                    return IoModuleResult.E_UNSUPPORTEDFILE;
                }

                //Valid情報
                IsValid = reader.ReadInt16();

                //Heater系
                CdlTemp = reader.ReadUInt16();
                // Each field is two bytes, so a version 0 record needs 64 + 4 + 18 × 2 = 104
                // bytes.
                ApciTemp = reader.ReadUInt16();
                HeatblockTemp = reader.ReadUInt16();
                NebulizeFlow = reader.ReadInt16();

                //元データ
                CdlScanMode = reader.ReadInt16();
                DefScanMode = reader.ReadInt16();
                ProbeHv = reader.ReadInt16();
                CdlInit = reader.ReadInt16();
                DefUpperInit = reader.ReadInt16();
                DefBottomInit = reader.ReadInt16();
                DefLeftInit = reader.ReadInt16();
                DefRightInit = reader.ReadInt16();
                SynchroAllDeflector = reader.ReadInt16();

                //DUIS/ESI系
                UseDryingGas = reader.ReadInt16();
                ESIProbeType = reader.ReadUInt16();
                // Reading past the end of the buffer throws EndOfStreamException, which the catch
                // turns into E_UNSUPPORTEDFILE.
                DryingGasFlow = reader.ReadInt16();
                DUISModeFlag = reader.ReadUInt16();

                // Only a version 1 stream holds the four heater fields; a version 0 stream ends here.
                if (_streamVersion >= MASSINTERFACEPARAM_CURRENT_VERSION)
                {
                    // InterfaceHeater系
                    UseInterfaceHeater = reader.ReadUInt16();
                    // Version 1 adds four more two-byte fields, so the record needs 112 bytes.
                    InterfaceTemp = reader.ReadUInt16();

                    // HeatingGas系
                    HeatingFlow = reader.ReadUInt16();
                    UseHeatingGas = reader.ReadUInt16();
                }


                // Bytes after the last field read are ignored.
                reader.Close();


                // 元データにない場合はデフォルトを設定

                if (_streamVersion < MASSINTERFACEPARAM_CURRENT_VERSION)
                {

                    // Fixed values that stand in for the fields a version 0 record lacks.
                    UseInterfaceHeater = 0x0001;
                    InterfaceTemp = 30000;
                    UseHeatingGas = 0x0001;
                    HeatingFlow = 15000;
                }

                // Reached only when every field the version requires has been read.
                Result = IoModuleResult.S_OK;
            }
            catch
            {}

            // An empty catch means a truncated buffer returns E_UNSUPPORTEDFILE, but the fields
            // already read keep their values.
            return Result;
        }

        #endregion
    }
}
