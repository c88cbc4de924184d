/*
 * Holds spectrum-extraction settings read from a binary stream, with one loader for each
 * instrument layout. ProcFlag holds a combination of the SPC_PROC_* bits, tested with a mask such
 * as (ProcFlag & SPC_PROC_BASEPEAK) != 0. Each loader copies the stream into memory and reads
 * fields in a fixed order with BinaryReader. It also copies the raw mass and magnification bounds
 * into the non-raw properties, so both pairs are equal right after loading. All setters are
 * internal, so outside the assembly the object is read-only.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;


namespace Calvetix.LabSolutions.IO.MassDataLoadFormat
{
    /// <summary>
    /// スペクトル切出しパラメタ情報
    /// </summary>
    public class MassSpcForm
    {
        /// <summary>
        /// マススペクトル、マスパースペクトル:アクイジション質量範囲可変
        /// </summary>
        public const ushort SPC_PROC_MASSRANGE = 0x0001;
     
        /// <summary>
        /// 段階しきい値有効か?
        /// </summary>
        public const ushort SPC_PROC_THRESHOLD = 0x0002;

        /// <summary>
        /// ベースピーク表示か?
        /// </summary>
        public const ushort SPC_PROC_BASEPEAK = 0x0004;

        /// <summary>
        /// 倍率表示か?
        /// </summary>
        public const ushort SPC_PROC_MAGFACTOR = 0x0008;

        /// <summary>
        /// g.c.のマスフラグメントグラム表示で使用、true=H.Complement、false=H
        /// </summary>
        public const ushort SPC_PROC_HCOMPENSE = 0x0010;

        /// <summary>
        /// true:整数値表示、false:小数値表示
        /// </summary>
        public const ushort SPC_PROC_INTEGERMASS = 0x0020;

        /// <summary>
        /// マススペクトル、マスパースペクトル:アクイジション質量範囲をフルスキャンにする
        /// </summary>
        public const ushort SPC_PROC_MASSRANGE_ACQ = 0x0040;
        /// <summary>
        /// 使用しない（1406052ヘッドレス変更のために作ったが使用しないため）
        /// </summary>
        public const ushort SPC_PROC_ABS_THRESHOLD = 0x0080;

        /// <summary>
        /// Proc flag
        /// </summary>
        public short ProcFlag { get; internal set; }

        /// <summary>
        /// Threshold
        /// </summary>
        public short Thresh { get; internal set; }

        // LC-MSでは質量範囲で、GC-MSではフラグとしてSPC_PROC_MASSRANGE (GCMS.SPC_PROC_MASSRANGE) を使用している

        /// <summary>
        /// Start mass
        /// </summary>
        public int StartMass { get; internal set; }
        /// <summary>
        /// Raw Start mass
        /// </summary>
        public int StartMassRaw { get; internal set; }
        /// <summary>
        /// End mass
        /// </summary>
        public int EndMass { get; internal set; }
        /// <summary>
        /// Raw End mass
        /// </summary>
        public int EndMassRaw { get; internal set; }

        /// <summary>
        /// Base peak
        /// </summary>
        public int BasePeak { get; internal set; }
        /// <summary>
        /// Mag contents start
        /// </summary>
        public int MagStart { get; internal set; }
        /// <summary>
        /// Mag contents end
        /// </summary>
        public int MagEnd { get; internal set; }
        /// <summary>
        /// Mag contents start
        /// </summary>
        public int MagStartRaw { get; internal set; }
        /// <summary>
        /// Mag contents end
        /// </summary>
        public int MagEndRaw { get; internal set; }
        /// <summary>
        /// The magnification factor
        /// </summary>
        public short MagFactor { get; internal set; }

        /// <summary>
        /// Abs Threshold
        /// </summary>
        public Int32 AbsThresh { get; internal set; }

        /// <summary>
        /// Chromato(H.Complement)
        /// </summary>
        public double HcompReal { get; internal set; }
        /// <summary>
        /// Chromato(H.Complement)
        /// </summary>
        public double HcompInt { get; internal set; }

        /// <summary>
        /// GC最大値飽和スペクトル抑止
        /// </summary>
        public short ExclusionSaturatedSpectrum { get; internal set; }

        /// <summary>
        /// 強度倍率
        /// </summary>
        public short IntensityMagnification { get; internal set; }

        /// <summary>
        /// Every property keeps its type's default until a loader runs.
        /// </summary>
        internal MassSpcForm()
        {
        }

        /// <summary>
        /// LCMSのスナップショット取得
        /// </summary>
        /// <param name="stream"></param>
        internal IoModuleResult LoadSpcFormLcms(IStream stream)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            // A null stream is not an error: the result is S_OK and no property changes.
            if (stream != null)
            {
                try
                {
                    using (var br = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        // The layout is 52 little-endian bytes: two 2-byte fields, five 4-byte
                        // fields, a 2-byte factor, 2 padding bytes, a 4-byte absolute threshold,
                        // two 8-byte doubles and two 2-byte fields.
                        ProcFlag = br.ReadInt16();  // 2
                        Thresh = br.ReadInt16();    // 2
                        StartMassRaw = br.ReadInt32();  // 4
                        EndMassRaw = br.ReadInt32();    // 4
                        StartMass = StartMassRaw;
                        EndMass = EndMassRaw;
                        BasePeak = br.ReadInt32();  // 4
                        MagStartRaw = br.ReadInt32();    // 4
                        MagEndRaw = br.ReadInt32();      // 4
                        MagStart = MagStartRaw;
                        MagEnd = MagEndRaw;
                        MagFactor = br.ReadInt16(); // 2
                        // Reading these 2 padding bytes puts AbsThresh at offset 28; without this
                        // read, every later field would shift.
                        var padding = br.ReadBytes(2); // 2
                        AbsThresh = br.ReadInt32();     // 4
                        HcompReal = br.ReadDouble();    // 8
                        HcompInt = br.ReadDouble();     // 8

                        ExclusionSaturatedSpectrum = br.ReadInt16();  // 2
                        IntensityMagnification = br.ReadInt16();  // 2
                        // A stored value below 1, e.g. 0 or -2, is raised to 1, so after this
                        // loader the magnification is at least 1.
                        if (1 > IntensityMagnification)
                        {
                            IntensityMagnification = 1;
                        }
                    }
                }
                catch
                {
                    // A stream that is too short makes a read throw, and the result is E_FAIL;
                    // fields assigned before the failing read keep their new values.
                    return IoModuleResult.E_FAIL;
                }
            }

            return ret;
        }

        /// <summary>
        /// GCMSのスペクトル切出しパラメタストリーム読込
        /// </summary>
        /// <param name="stream"></param>
        internal IoModuleResult LoadSpcFormGcms(IStream stream)
        {
            // This loader never sets AbsThresh, ExclusionSaturatedSpectrum or
            // IntensityMagnification, so they keep their earlier values, which are 0 for a new
            // object.
            IoModuleResult ret = IoModuleResult.S_OK;

            if (stream != null)
            {
                try
                {
                    using (var br = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        // The 48-byte layout differs in order and width. Thresh follows the
                        // masses, masses and base peak are unsigned 2-byte values, and the
                        // H.Complement values are 4-byte floats widened to double.
                        ProcFlag = br.ReadInt16();
                        // ReadUInt16 keeps masses non-negative: bytes FF FF give 65535 rather than
                        // -1.
                        StartMassRaw = br.ReadUInt16();
                        EndMassRaw = br.ReadUInt16();
                        StartMass = StartMassRaw;
                        EndMass = EndMassRaw;
                        Thresh = br.ReadInt16();
                        BasePeak = br.ReadUInt16();
                        MagStartRaw = br.ReadUInt16();
                        MagEndRaw = br.ReadUInt16();
                        MagStart = MagStartRaw;
                        MagEnd = MagEndRaw;
                        MagFactor = br.ReadInt16();
                        HcompReal = br.ReadSingle();
                        HcompInt = br.ReadSingle();
                        // The trailing 24 bytes are skipped. ReadBytes returns a shorter array
                        // instead of throwing when the data ends early, so a stream that lacks
                        // part of this tail still loads.
                        br.ReadBytes(24);
                    }
                }
                catch
                {
                    return IoModuleResult.E_FAIL;
                }
            }

            return ret;
        }
    }
}
