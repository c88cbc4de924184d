/*
 * Per-event status record read field by field from a binary reader: segment, reserved word, start
 * scan, then four float base level and dispersion values. Pack = 1 gives a 24-byte layout with no
 * padding.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    /// <summary>
    /// <para>tlm_rawdata</para>
    /// <para>イベント別データ構造体</para>
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    class STlmStatusEvent
    {
        public Int16 _segment_of_event;
        public Int16 _reserve;
        public UInt32 _startscan_of_event;
        public float _baseLevel10;
        public float _baseDispersion10;
        public float _baseLevel2000;
        public float _baseDispersion2000;

        public STlmStatusEvent()
        {
        }

        public STlmStatusEvent(System.IO.BinaryReader reader)
        {
            this.DeSerialize(reader);
        }

        /// <summary>
        /// Reads exactly 24 bytes in declaration order and always returns S_OK.
        /// </summary>
        public IoModuleResult DeSerialize(System.IO.BinaryReader reader)
        {
            this._segment_of_event = reader.ReadInt16();
            this._reserve = reader.ReadInt16();
            this._startscan_of_event = reader.ReadUInt32();
            this._baseLevel10 = reader.ReadSingle();
            this._baseDispersion10 = reader.ReadSingle();
            this._baseLevel2000 = reader.ReadSingle();
            this._baseDispersion2000 = reader.ReadSingle();
            return IoModuleResult.S_OK;
        }
    }
}
