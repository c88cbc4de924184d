using System.IO;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// General parameters of a triple-quadrupole (LCMS-TQ) acquisition method, stored after the device ID
    /// of the MassParameters stream. Voltages in mV, gas flow in Pa, masses in 1/10000 u.
    /// </summary>
    internal class STlm3030Param
    {
        /// <summary>Conversion dynode voltage [mV]</summary>
        public int _conversionHV;

        /// <summary>1: conversion dynode voltage from the tuning file</summary>
        public ushort _useTuningFileFlag_Conversion;

        /// <summary>CID gas pressure [Pa]</summary>
        public uint _cidGasFlow;

        /// <summary>1: CID gas used</summary>
        public ushort _useCIDGasFlag;

        /// <summary>1: CID gas from the tuning file</summary>
        public ushort _useTuningFileFlag_CIDGas;

        /// <summary>Auto MS/MS exclusion band [1/10000 u]</summary>
        public int _autoExcludeBand;

        /// <summary>Initial valve position</summary>
        public ushort _initialValvePosition;

        /// <summary>1: QP guard voltage mode</summary>
        public ushort _useQPGuardVoltageMode;

        /// <summary>m/z display accuracy</summary>
        public MzDisplayAccuracy _mzDisplayAccuracy;

        public STlm3030Param()
        {
        }

        public STlm3030Param(BinaryReader reader)
        {
            SetByteStream(reader);
        }

        public void SetByteStream(BinaryReader reader)
        {
            _conversionHV = reader.ReadInt32();
            _useTuningFileFlag_Conversion = reader.ReadUInt16();
            _cidGasFlow = reader.ReadUInt32();
            _useCIDGasFlag = reader.ReadUInt16();
            _useTuningFileFlag_CIDGas = reader.ReadUInt16();
            _autoExcludeBand = reader.ReadInt32();
            _initialValvePosition = reader.ReadUInt16();
            _useQPGuardVoltageMode = reader.ReadUInt16();
            _mzDisplayAccuracy = (MzDisplayAccuracy)reader.ReadInt16();
        }

        /// <summary>Version 0 layout: ends before the valve position, guard voltage mode and m/z display accuracy.</summary>
        internal void ReadVer0(BinaryReader reader)
        {
            _conversionHV = reader.ReadInt32();
            _useTuningFileFlag_Conversion = reader.ReadUInt16();
            _cidGasFlow = reader.ReadUInt32();
            _useCIDGasFlag = reader.ReadUInt16();
            _useTuningFileFlag_CIDGas = reader.ReadUInt16();
            _autoExcludeBand = reader.ReadInt32();
        }

        internal void GetByteStream(BinaryWriter writer)
        {
            writer.Write(_conversionHV);
            writer.Write(_useTuningFileFlag_Conversion);
            writer.Write(_cidGasFlow);
            writer.Write(_useCIDGasFlag);
            writer.Write(_useTuningFileFlag_CIDGas);
            writer.Write(_autoExcludeBand);
            writer.Write(_initialValvePosition);
            writer.Write(_useQPGuardVoltageMode);
            writer.Write((short)_mzDisplayAccuracy);
        }

        internal uint GetByteStreamLength()
        {
            using (var ms = new MemoryStream())
            using (var writer = new BinaryWriter(ms))
            {
                // Measured by writing to a scratch stream, so it always matches GetByteStream.
                GetByteStream(writer);
                return (uint)ms.Length;
            }
        }

        internal STlm3030Param Clone()
        {
            return (STlm3030Param)this.MemberwiseClone();
        }
    }
}
