/*
 * Reads mass-spectrometer interface settings from a little-endian binary record and caps two of
 * them according to the ionization type. DeserializeParameters reads a 64-byte class name, then a
 * UInt32 format version, which IsReadable must accept, then twenty-two 16-bit values in fixed
 * order into the properties. AdjustValue then lowers NebulizeFlow and HeatblockTemp to the limits
 * chosen by GetMaxNebGasFlow and GetMaxHeatBlockTemp. Any exception during reading is caught and
 * reported as E_UNSUPPORTEDFILE.
 */
using System;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// Massのインターフェイス情報を扱うクラスです。 [IoModule]
    /// </summary>
    class QlmInterfaceObject : MassInterfaceObject
    {
        /// <summary>
        /// The highest accepted format version. At 0, IsReadable accepts only a stored version of
        /// exactly 0.
        /// </summary>
        readonly int QLMINTERFACEPARAM_CURRENT_VERSION = 0;

        /// <summary>
        /// The byte length of the fixed class-name header that comes before the version number.
        /// </summary>
        readonly int MASSCLS_CLASSNAME_LENGTH = 64;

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
        /// Holds -1 until DeserializeParameters runs, which makes IsReadable false on a fresh
        /// object. After a read it holds the stored version.
        /// </summary>
        private int _streamVersion = -1;

        internal override bool IsReadable()
        {
            // A UInt32 version above int.MaxValue becomes negative when cast to int, so it is
            // rejected here; for example, 0xFFFFFFFF becomes -1.
            if (_streamVersion < 0 || _streamVersion > QLMINTERFACEPARAM_CURRENT_VERSION)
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
        internal IoModuleResult DeserializeParameters(Byte[] serializeData, IonizationType ifKind)
        {
            // The code returned when an exception escapes the read. This happens when
            // serializeData is null or shorter than the 112 bytes a full record needs (64 + 4 + 22
            // × 2).
            IoModuleResult Result = IoModuleResult.E_UNSUPPORTEDFILE;
            try
            {
                //強制的に最新バージョン扱い
                _streamVersion = QLMINTERFACEPARAM_CURRENT_VERSION;

                //共通クラス名読込
                BinaryReader reader = new BinaryReader(new MemoryStream(serializeData));
                // The whole 64-byte block is consumed no matter where the name text ends, so the
                // version always starts at byte 64.
                _className = Tool.BytesToString(reader.ReadBytes(MASSCLS_CLASSNAME_LENGTH));

                //保存バージョン読込
                _streamVersion = (int)reader.ReadUInt32();

                //読込可能判定
                if (false == IsReadable())
                {
                    // A rejected version leaves every property at its previous value, because
                    // nothing has been read into the properties yet.
                    return IoModuleResult.E_UNSUPPORTEDFILE;
                }

                //Valid情報
                IsValid = reader.ReadInt16();

                //Heater系
                CdlTemp = reader.ReadUInt16();
                // Each read consumes exactly two bytes in property order. Reordering these reads,
                // or changing a property between 16-bit and any other width, shifts every later
                // value.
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
                DryingGasFlow = reader.ReadInt16();
                DUISModeFlag = reader.ReadUInt16();

                // InterfaceHeater系
                UseInterfaceHeater = reader.ReadUInt16();
                InterfaceTemp = reader.ReadUInt16();

                // HeatingGas系
                HeatingFlow = reader.ReadUInt16();
                UseHeatingGas = reader.ReadUInt16();


                reader.Close();


                // 元データにない場合はデフォルトを設定
                if (_streamVersion < QLMINTERFACEPARAM_CURRENT_VERSION)
                {

                    UseInterfaceHeater = 0x0001;
                    InterfaceTemp = 30000;
                    UseHeatingGas = 0x0001;
                    HeatingFlow = 15000;
                }

                // 制限値を超える場合は再設定
                AdjustValue(ifKind);
                // Reached only when every read succeeded. A truncated record throws earlier and
                // skips both the limit check and this result.
                return IoModuleResult.S_OK;
            }
            catch
            {}
            // An exception partway through leaves the properties read so far assigned and the rest
            // at their earlier values.
            return Result;
        }

        /// <summary>
        /// AdjustValue multiplies these limits by 100 before comparing them with the stored integer
        /// values.
        /// </summary>
        private readonly Double NEBGUS_FLOW_APCIAPPI_MAX = 4.4;
        private readonly Double NEBGUS_FLOW_ESIDUIS_MAX = 1.5;
        private readonly Int16 HEATBLOCK_TEMP_NONEAPCI_MAX = 500;
        private readonly Int16 HEATBLOCK_TEMP_APCI_MAX = 300;
        private readonly Int16 HEATBLOCK_TEMP_DUIS_MAX = 500;

        /// <summary>
        /// Only lowers values. A value above the limit for the ionization type is replaced by the
        /// limit, and any value at or below it is kept, including a negative flow. For example,
        /// APCI with NebulizeFlow 500 becomes 440 (4.4 × 100 truncated to Int16), and ESI with
        /// HeatblockTemp 52000 becomes 50000.
        /// </summary>
        private void AdjustValue(IonizationType ifKind)
        {
            // ネプライザーガス流量
            Int16 maxNebGasFlow = (Int16)(GetMaxNebGasFlow(ifKind) * 100.0);
            if (maxNebGasFlow < NebulizeFlow)
                NebulizeFlow = maxNebGasFlow;

            // ヒートブロック温度
            UInt16 maxHeatBlockTemp = (UInt16)(GetMaxHeatBlockTemp(ifKind) * 100.0);
            // Both 300 × 100 = 30000 and 500 × 100 = 50000 fit in UInt16, whose maximum is 65535.
            if (maxHeatBlockTemp < HeatblockTemp)
                HeatblockTemp = maxHeatBlockTemp;
        }

        /// <summary>
        /// APCI and APPI share the larger limit of 4.4. Every other ionization type gets 1.5.
        /// </summary>
        private Double GetMaxNebGasFlow(IonizationType ifKind)
        {
            if (IonizationType.APCI == ifKind || IonizationType.APPI == ifKind)
                return NEBGUS_FLOW_APCIAPPI_MAX;
            else
                return NEBGUS_FLOW_ESIDUIS_MAX;
        }

        /// <summary>
        /// Uses the same split as GetMaxNebGasFlow: 300 for APCI and APPI, and 500 for any other
        /// type.
        /// </summary>
        private Int16 GetMaxHeatBlockTemp(IonizationType ifKind)
        {

            if (IonizationType.APCI == ifKind || IonizationType.APPI == ifKind)
                return HEATBLOCK_TEMP_APCI_MAX;
            else
                return HEATBLOCK_TEMP_DUIS_MAX;
        }

        #endregion
    }
}
