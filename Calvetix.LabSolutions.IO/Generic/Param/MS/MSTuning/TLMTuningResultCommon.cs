/*
 * Holds the settings block that opens each tuning-result record and fills it from a BinaryReader
 * in one fixed field order. SetByteStream reads 60 little-endian bytes: fourteen UInt16 values,
 * two reserved UInt16, one UInt32 collision-gas value, six Int16 values and six reserved Int16.
 * The reader is shared with the caller, so its position after the call is where the next structure
 * in the stream begins.
 */
using System;
using System.IO;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS.MSTuning
{
    /// <summary>
    /// 共通TuningResult構造体です。
    ///</summary>
    internal class TLMTuningResultCommon
    {
        /// <summary>
        /// ネブライザーガス流量
        /// </summary>
        public UInt16   _nebulizerGas;

        /// <summary>
        /// 脱溶媒ガス流量
        /// </summary>
        public UInt16   _dryingGas;
        
        /// <summary>
        /// APCIヒーター温度
        /// </summary>
        public UInt16   _aPCITemp;
        
        /// <summary>
        /// ブロックヒーター温度
        /// </summary>
        public UInt16   _blockTemp;
        
        /// <summary>
        /// DL温度
        /// </summary>
        public UInt16   _dLTemp;
        
        /// <summary>
        /// Q1RFC温度
        /// </summary>
        public UInt16   _q1RFCTemp;

        /// <summary>
        /// Q3RFC温度
        /// </summary>
        public UInt16   _q3RFCTemp;

        /// <summary>
        /// テーブル積算回数
        /// </summary>
        public UInt16   _accumulateTimes;

        /// <summary>
        /// チューニング時に測定した上下限検出下限値
        /// </summary>
        public UInt16   _det_sw;

        /// <summary>
        /// チューニング時に測定した上下限分解能
        /// </summary>
        public UInt16    _res_sw;

        /// <summary>
        /// チューニング時に測定した上下限SENS
        /// </summary>
        public UInt16    _sens_sw;

        /// <summary>
        /// チューニング時に測定した上下限質量補正
        /// </summary>
        public UInt16   _massCal_sw;

        /// <summary>
        /// ヒーティングガス流量
        /// </summary>
        public UInt16   _heatingGas;

        /// <summary>
        /// ESIヒーター温度
        /// </summary>
        public UInt16   _ESITemp;

        /// <summary>
        /// 予備
        /// </summary>
        public UInt16[]   _reserve1 = new UInt16[2];

        /// <summary>
        /// コリジョンガス流量
        /// </summary>
        public UInt32    _collisionGas;

        /// <summary>
        /// IF部電圧
        /// </summary>
        public Int16    _IFVoltage;

        /// <summary>
        /// DUISコロナ針電圧
        /// </summary>
        public Int16    _DUISColonaNeedleVoltage;

        /// <summary>
        /// コンバージョンダイノード電圧
        /// </summary>
        public Int16    _ConversionVoltage;

        /// <summary>
        /// ディテクター電圧
        /// </summary>
        public Int16    _DetectorVoltage;

        /// <summary>
        /// IFタイプ
        /// </summary>
        public Int16    _InterfaceType;

        /// <summary>
        /// デバイスタイプ
        /// </summary>
        public Int16    _DeviceType;

        /// <summary>
        ///  予備
        /// </summary>
        public Int16[]   _reserve2 = new Int16[6];

        /// <summary>
        /// ReadStreamを行う
        /// </summary>
        public void SetByteStream(BinaryReader reader) 
        {
            // Read order is the byte layout. Moving or removing any read shifts every later field
            // and every structure read after this one. The fourteen UInt16 values occupy bytes 0
            // to 27.
            this._nebulizerGas = reader.ReadUInt16();
            this._dryingGas = reader.ReadUInt16();
            this._aPCITemp = reader.ReadUInt16();
            this._blockTemp = reader.ReadUInt16();
            this._dLTemp = reader.ReadUInt16();
            this._q1RFCTemp = reader.ReadUInt16();
            this._q3RFCTemp = reader.ReadUInt16();
            this._accumulateTimes = reader.ReadUInt16();
            this._det_sw = reader.ReadUInt16();
            this._res_sw = reader.ReadUInt16();
            this._sens_sw = reader.ReadUInt16();
            this._massCal_sw = reader.ReadUInt16();
            this._heatingGas = reader.ReadUInt16();
            this._ESITemp = reader.ReadUInt16();
            // The reserved arrays are filled in place, so each call reuses the arrays created with
            // the object. Their lengths, 2 and 6, fix how many values are consumed.
            for (int reserve1Count = 0; reserve1Count < 2; reserve1Count++)
            {
                this._reserve1[reserve1Count] = reader.ReadUInt16();
            }
            // Collision gas is the only 4-byte value in the block, at offset 32. The six signed
            // voltage and type fields follow at 36 to 47.
            this._collisionGas = reader.ReadUInt32();
            this._IFVoltage = reader.ReadInt16();
            this._DUISColonaNeedleVoltage = reader.ReadInt16();
            this._ConversionVoltage = reader.ReadInt16();
            this._DetectorVoltage = reader.ReadInt16();
            this._InterfaceType = reader.ReadInt16();
            this._DeviceType = reader.ReadInt16();
            // The six reserved Int16 values occupy bytes 48 to 59 and end the block, so the next
            // read begins at offset 60.
            for (int reserve2Count = 0; reserve2Count < 6; reserve2Count++)
            {
                this._reserve2[reserve2Count] = reader.ReadInt16();
            }
        }
    }
}
