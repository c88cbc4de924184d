/*
 * Holds one mass transition (channel, segment, event, collision energy and mass range) and moves
 * it to and from a fixed binary record. An instance is filled from a MassEventInfo or by
 * Deserialize, which sets the display masses equal to the raw masses. ConvertMZsTo2dps then
 * recomputes the display masses from the raw ones for the listed instrument types. Serialize
 * writes only the raw masses, so the display masses must be rebuilt after every read.
 */
using System.Linq;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Mzの情報を纏めたクラス
    /// </summary>
    public class MzTransition
    {
        /// <summary>
        /// チャンネル
        /// </summary>
        public short Channel { get; set; }

        /// <summary>
        /// セグメント
        /// </summary>
        public short Segment { get; set; }

        /// <summary>
        /// イベント
        /// </summary>
        public short Event { get; set; }

        /// <summary>
        /// CE
        /// </summary>
        public double CE { get; set; }

        /// <summary>
        /// 番号
        /// </summary>
        public short Number { get; set; }

        /// <summary>
        /// 開始質量
        /// </summary>
        public int StartMass { get; set; }

        /// <summary>
        /// 開始質量（生値）
        /// </summary>
        public int StartMassRaw { get; set; }

        /// <summary>
        /// 終了質量
        /// </summary>
        public int EndMass { get; set; }

        /// <summary>
        /// 終了質量（生値）
        /// </summary>
        public int EndMassRaw { get; set; }

        public MzTransition()
        {
        }

        public MzTransition(MassEventInfo eventInfo)
        {
            // Number is fixed at 1 here, and everything else comes straight from the event.
            this.Number = 1;
            this.StartMass = eventInfo.StartMz;
            this.StartMassRaw = eventInfo.StartMzRaw;
            this.EndMass = eventInfo.EndMz;
            this.EndMassRaw = eventInfo.EndMzRaw;
            this.Channel = eventInfo.Channel;
            this.Segment = eventInfo.Segment;
            this.Event = eventInfo.Event;
            this.CE = eventInfo.CE;
        }

        /// <summary>
        /// Generate a copy of this instance.
        /// </summary>
        /// <returns>A copy of this instance.</returns>
        public MzTransition Clone()
        {
            // A memberwise copy is complete because every property is a value type.
            return (MzTransition)this.MemberwiseClone();
        }

        /// <summary>
        /// The record is 24 bytes in BinaryWriter's little-endian layout: three Int16 (6 bytes), a
        /// Double (8), an Int16 (2), then two Int32 (8). The field order must match Deserialize
        /// exactly.
        /// </summary>
        internal byte[] Serialize()
        {
            byte[] data = null;
            try
            {
                // MemoryStreamの作成
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(ms))
                    {
                        writer.Write(this.Channel);
                        writer.Write(this.Segment);
                        writer.Write(this.Event);
                        writer.Write(this.CE);
                        writer.Write(this.Number);
                        writer.Write(this.StartMassRaw);
                        writer.Write(this.EndMassRaw);

                        data = ms.ToArray();
                    }
                }
            }
            catch
            {
                // Any failure while writing gives an empty array instead of an exception, so
                // callers must check for a length of zero to detect it.
                data = new byte[0];
            }
            return data;
        }

        /// <summary>
        /// Reads the 24-byte record written by Serialize, in the same order. A truncated stream
        /// makes BinaryReader throw, and that exception is not caught here.
        /// </summary>
        internal IoModuleResult Deserialize(BinaryReader reader)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            if (reader != null)
            {
                this.Channel = reader.ReadInt16();
                this.Segment = reader.ReadInt16();
                this.Event = reader.ReadInt16();
                this.CE = reader.ReadDouble();
                this.Number = reader.ReadInt16();
                this.StartMassRaw = reader.ReadInt32();
                this.EndMassRaw = reader.ReadInt32();
                // The display masses start as the raw values until ConvertMZsTo2dps is applied.
                this.StartMass = this.StartMassRaw;
                this.EndMass = this.EndMassRaw;
            }
            else
            {
                // A null reader resets every property to zero and reports E_FAIL.
                this.Clear();
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }

        internal void Clear()
        {
            this.Channel = 0;
            this.Segment = 0;
            this.Event = 0;
            this.CE = 0;
            this.Number = 0;
            this.StartMass = 0;
            this.EndMass = 0;
            this.StartMassRaw = 0;
            this.EndMassRaw = 0;
        }

        /// <summary>
        /// For the listed mass types, the display masses are recomputed from the raw masses with
        /// Tool.ConvertToInstPrecisionMass and truncated to int by the cast. For the other types,
        /// including unlisted values, both masses stay as they were.
        /// </summary>
        internal void ConvertMZsTo2dps(MassType massType)
        {
            switch (massType)
            {
                case MassType.LCMS2020:
                case MassType.LCMS80XX:
                case MassType.LCMS8080:
                case MassType.LabSolGCMSSQ:
                case MassType.LCMSCompact:
                case MassType.LabSolGCMSTQ:
                case MassType.LabSolGCMSNTSQ:
                    StartMass = (int)Tool.ConvertToInstPrecisionMass(StartMassRaw, massType);
                    EndMass = (int)Tool.ConvertToInstPrecisionMass(EndMassRaw, massType);
                    break;
                case MassType.None:
                case MassType.LCMSQTOF:
                case MassType.GCMS:
                default:
                    // Nothing logic by QTOF
                    break;
            }
        }
    }
}
