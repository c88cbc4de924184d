/*
 * Converts an interface parameter block between its binary form and a set of properties.
 * DeserializeParameters reads a fixed-length class name, a version number and then the values in a
 * fixed order; IsReadable accepts only versions 0 through the current one. SerializeParameters
 * writes the same layout back, stamped with the current version and a fixed class name, and CopyTo
 * duplicates every field into another instance. The read and write orders must stay identical,
 * because the layout carries no field tags.
 */
using Calvetix.LabSolutions.IO.Generic;
using System.IO;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// LC/MS/MS Ifs情報オブジェクトクラス
    /// </summary>
    class TlmInterfaceObject : MassInterfaceObject
    {
        /// <summary>
        /// Highest version the reader accepts, and the version every serialized block is written
        /// with.
        /// </summary>
        private readonly int MASSINTERFACEPARAM_CURRENT_VERSION = 1;    // バイナリデータ書き込みの時のバージョン
        /// <summary>
        /// Byte length of the class-name field at the head of the block; the reader consumes
        /// exactly this many bytes and the writer passes it as the name length.
        /// </summary>
        private readonly int MASSCLS_CLASSNAME_LENGTH = 64;			// CINP_MassClass::GetClassName()で取得するクラス名

        protected string _className = "";
        /// <summary>
        /// Holds -1 until a block is read, which makes IsReadable false on a fresh instance.
        /// </summary>
        private int _streamVersion = -1;    //バイナリデータ書き込みの時のバージョン

        // No.1-10 ____________________________________________________________

        // Bit Info
        internal short IsValid { get; set; }

        // Temperature
        internal ushort CdlTemp { get; set; }
        internal ushort ApciTemp { get; set; }
        internal ushort HeatblockTemp { get; set; }

        // Gas Flow Rate
        internal short NebulizeFlow { get; set; }

        // Scan Mode
        internal short CdlScanMode { get; set; }
        internal short DefScanMode { get; set; }

        // AC and DC
        internal short ProbeHv { get; set; }
        internal short CdlInit { get; set; }
        internal short DefUpperInit { get; set; }
        internal short DefBottomInit { get; set; }
        internal short DefLeftInit { get; set; }
        internal short DefRightInit { get; set; }

        // Other
        internal short SynchroAllDeflector { get; set; }
        internal short UseDryingGas { get; set; }


        // No.11-16 ___________________________________________________________
        // プローブ種類
        internal ushort ESIProbeType { get; set; }

        // ドライングガス流量
        internal short DryingGasFlow { get; set; }

        // DUISMode
        internal ushort DUISModeFlag { get; set; }

        // 以下を追加して、ver1
        internal ushort UseInterfaceHeater { get; set; }
        internal ushort InterfaceTemp { get; set; }
        internal ushort HeatingFlow { get; set; }
        internal ushort UseHeatingGas { get; set; }

        public TlmInterfaceObject()
        {
            
        }

        /// <summary>
        /// バイナリデータの読み込みが可能かチェックします
        /// </summary>
        /// <returns>読み込み可能か</returns>
        internal override bool IsReadable()
        {
            // Example: versions 0 and 1 are accepted, while -1 (nothing read yet) and 2 are
            // rejected.
            if( ( 0 <= _streamVersion )
                && ( _streamVersion <= MASSINTERFACEPARAM_CURRENT_VERSION ) )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// バイナリデータをパラメータに変換します
        /// </summary>
        /// <param name="serializeData">バイナリデータ</param>
        /// <returns>結果</returns>
        internal IoModuleResult DeserializeParameters( byte[] serializeData )
        {
            IoModuleResult result = IoModuleResult.E_UNSUPPORTEDFILE;

            try
            {
                _streamVersion = MASSINTERFACEPARAM_CURRENT_VERSION;
                using (var memoryStream = new MemoryStream(serializeData))
				using (var reader = new BinaryReader(memoryStream))
                {
                    // The first 64 bytes hold the class name and the next four an unsigned
                    // version; a stored 0xFFFFFFFF becomes -1 after the cast and, like any version
                    // above 1, stops the read before any value is assigned.
                    _className = Tool.BytesToString(reader.ReadBytes( MASSCLS_CLASSNAME_LENGTH ));
                    _streamVersion = (int)reader.ReadUInt32();
                    if (!(IsReadable()))
                    {
                        return IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                    // Each value takes two bytes, in the order SerializeParameters writes them: a
                    // version 1 block is 64 + 4 + 22 × 2 = 112 bytes and a version 0 block is 104;
                    // a shorter buffer makes BinaryReader throw, leaving the fields read so far
                    // set.
                    IsValid = reader.ReadInt16();
                    CdlTemp = reader.ReadUInt16();
                    ApciTemp = reader.ReadUInt16();
                    HeatblockTemp = reader.ReadUInt16();
                    NebulizeFlow = reader.ReadInt16();
                    CdlScanMode = reader.ReadInt16();
                    DefScanMode = reader.ReadInt16();
                    ProbeHv = reader.ReadInt16();
                    CdlInit = reader.ReadInt16();
                    DefUpperInit = reader.ReadInt16();
                    DefBottomInit = reader.ReadInt16();
                    DefLeftInit = reader.ReadInt16();
                    DefRightInit = reader.ReadInt16();
                    SynchroAllDeflector = reader.ReadInt16();
                    UseDryingGas = reader.ReadInt16();
                    ESIProbeType = reader.ReadUInt16();
                    DryingGasFlow = reader.ReadInt16();
                    DUISModeFlag = reader.ReadUInt16();
                    // These four fields belong to version 1; an older stream ends before them, so
                    // they are read only from a version 1 stream.
                    if (_streamVersion >= MASSINTERFACEPARAM_CURRENT_VERSION)
                    {
                        UseInterfaceHeater = reader.ReadUInt16();
                        InterfaceTemp = reader.ReadUInt16();
                        HeatingFlow = reader.ReadUInt16();
                        UseHeatingGas = reader.ReadUInt16();
                    }

                    // A version 0 stream gets defaults for the four heater fields.
                    if (_streamVersion < MASSINTERFACEPARAM_CURRENT_VERSION)
                    {
                        // 標準値
                        UseInterfaceHeater = 1;
                        InterfaceTemp = 30000; // 300.00
                        UseHeatingGas = 1;
                        HeatingFlow = 15000; // 15.000
                    }
                    result = IoModuleResult.S_OK;
                }
            }
            catch
            {
                // 読み込み失敗。LSS version 3.60以前のファイル
            }

            // The result stays E_UNSUPPORTEDFILE unless the whole read succeeds.
            return result;
        }

        /// <summary>
        /// パラメータをバイナリデータに変換します
        /// </summary>
        /// <returns>バイナリデータ</returns>
        internal byte[] SerializeParameters()
        {
            byte[] serializeData = null;

            try
            {
                using (var memoryStream = new MemoryStream())
                using (var writer = new BinaryWriter(memoryStream))
                {
                    // Each block is written with this fixed class name and the current version, so
                    // a block read as version 0 comes back as version 1 and includes the four
                    // heater values.
                    writer.Write(Tool.StringToBytes("CTLMInterfaceParam", MASSCLS_CLASSNAME_LENGTH));
                    writer.Write((uint)MASSINTERFACEPARAM_CURRENT_VERSION);

                    // This order must match DeserializeParameters field for field; moving one
                    // write shifts every later value for the reader.
                    writer.Write(IsValid);
                    writer.Write(CdlTemp);
                    writer.Write(ApciTemp);
                    writer.Write(HeatblockTemp);
                    writer.Write(NebulizeFlow);
                    writer.Write(CdlScanMode);
                    writer.Write(DefScanMode);
                    writer.Write(ProbeHv);
                    writer.Write(CdlInit);
                    writer.Write(DefUpperInit);
                    writer.Write(DefBottomInit);
                    writer.Write(DefLeftInit);
                    writer.Write(DefRightInit);
                    writer.Write(SynchroAllDeflector);
                    writer.Write(UseDryingGas);
                    writer.Write(ESIProbeType);
                    writer.Write(DryingGasFlow);
                    writer.Write(DUISModeFlag);
                    writer.Write(UseInterfaceHeater);
                    writer.Write(InterfaceTemp);
                    writer.Write(HeatingFlow);
                    writer.Write(UseHeatingGas);

                    serializeData = memoryStream.ToArray();
                }
            }
            catch
            {
            }

            // Null only when writing threw; otherwise the header followed by 22 two-byte values.
            return serializeData;
        }

        /// <summary>
        /// Copies the class name and stream version as well as every parameter, so dst gives the
        /// same IsReadable result as this object; dst is dereferenced and must not be null.
        /// </summary>
        internal void CopyTo( TlmInterfaceObject dst )
        {
            dst._className = this._className;
            dst._streamVersion = this._streamVersion;
            dst.IsValid = this.IsValid;
            dst.CdlTemp = this.CdlTemp;
            dst.ApciTemp = this.ApciTemp;
            dst.HeatblockTemp = this.HeatblockTemp;
            dst.NebulizeFlow = this.NebulizeFlow;
            dst.CdlScanMode = this.CdlScanMode;
            dst.DefScanMode = this.DefScanMode;
            dst.ProbeHv = this.ProbeHv;
            dst.CdlInit = this.CdlInit;
            dst.DefUpperInit  = this.DefUpperInit;
            dst.DefBottomInit  = this.DefBottomInit;
            dst.DefLeftInit  = this.DefLeftInit;
            dst.DefRightInit  = this.DefRightInit;
            dst.SynchroAllDeflector = this.SynchroAllDeflector;
            dst.UseDryingGas = this.UseDryingGas;
            dst.ESIProbeType = this.ESIProbeType;
            dst.DryingGasFlow  = this.DryingGasFlow;
            dst.DUISModeFlag  = this.DUISModeFlag;
            dst.UseInterfaceHeater = this.UseInterfaceHeater;
            dst.InterfaceTemp = this.InterfaceTemp;
            dst.HeatingFlow = this.HeatingFlow;
            dst.UseHeatingGas = this.UseHeatingGas;
        }
    }
}
