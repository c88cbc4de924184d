/*
 * Holds one mass chromatogram: header values, an MzTransition and three per-point arrays for
 * intensity, retention time and saturation flag. Clone and CopyTo make copies whose arrays are not
 * shared with the source. ToMassChrom fills an interop struct and copies the point data into newly
 * allocated unmanaged buffers. Serialize and Deserialize write and read a binary record whose
 * field order is the format, so a change to one must be made to the other in the same place.
 * Deserialize also converts the transition m/z values for the given mass type after reading them.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Mass chromatogram object class
    /// </summary>
    public class MassChromatogramObject
    {
        /// <summary>
        /// Detector ID
        /// </summary>
        public UInt16 DetectorID { get; internal set; }
        /// <summary>
        /// Chromatogram type
        /// </summary>
        public Int16 ChromType { get; internal set; }
        /// <summary>
        /// Processing flag
        /// </summary>
        public Int16 ProcFlag { get; internal set; }
        /// <summary>
        /// Display range
        /// </summary>
        public Int16 Range { get; internal set; }
        /// <summary>
        /// SRM transition
        /// </summary>
        public MzTransition Transition { get; internal set; }
        /// <summary>
        /// Data interval
        /// </summary>
        public UInt32 Interval { get; internal set; }
        /// <summary>
        /// Total number of points
        /// </summary>
        public UInt32 TotalPoints { get; internal set; }
        /// <summary>
        /// Start index
        /// </summary>
        public UInt32 StartPoint { get; internal set; }
        /// <summary>
        /// End index
        /// </summary>
        public UInt32 EndPoint { get; internal set; }
        /// <summary>
        /// Start retention time
        /// </summary>
        public Int32 StartRT { get; internal set; }
        /// <summary>
        /// End retention time
        /// </summary>
        public Int32 EndRT { get; internal set; }
        /// <summary>
        /// Maximum intensity
        /// </summary>
        public Int32 MaxInt { get; internal set; }
        /// <summary>
        /// Minimum intensity
        /// </summary>
        public Int32 MinInt { get; internal set; }
        /// <summary>
        /// Magnification ratio
        /// </summary>
        public Int16 Factor { get; internal set; }
        /// <summary>
        /// Ionization method
        /// </summary>
        public IonizationType ProbeType { get; internal set; }
        /// <summary>
        /// Intensity offset
        /// </summary>
        public Int32 Offset { get; internal set; }
        /// <summary>
        /// Polarity
        /// </summary>
        public Polarities Polarity { get; internal set; }
        /// <summary>
        /// Mass step
        /// </summary>
        public Int16 MassStep { get; internal set; }
        /// <summary>
        /// Chromatogram intensity list
        /// </summary>
        public Int32[] ChromIntList { get; internal set; }
        /// <summary>
        /// Retention time list
        /// </summary>
        public Int32[] RetTimeList { get; internal set; }
        /// <summary>
        /// Saturation peak flag
        /// </summary>
        public Byte[] SaturateList { get; internal set; }
        /// <summary>
        /// Analysis mode
        /// </summary>
        public AcqModes AnalysisMode { get; internal set; }
        /// <summary>
        /// Ionization method
        /// </summary>
        public IonizationType IfKind { get; internal set; }
        /// <summary>
        /// I/F detail info
        /// </summary>
        public Int16 IfDetail { get; internal set; }
        /// <summary>
        /// True: Combine Chromatogram
        /// </summary>
        public Boolean IsCombined { get; internal set; }
        /// <summary>
        /// Area calculation mode
        /// </summary>
        public Int16 AreaCalcMode { get; internal set; }
        /// <summary>
        /// SIM/Scan Interval
        /// </summary>
        public UInt32 MinInterval { get; internal set; }
        /// <summary>
        /// All intervals are same
        /// </summary>
        public Boolean IsSameInterval { get; internal set; }
        /// <summary>
        /// True:Use mass chromatogram data False: Don't use
        /// </summary>
        public Boolean IsUseMassChromData { get; internal set; }
        /// <summary>
        /// Minimum Noise
        /// </summary>
        public Single MinNoise { get; internal set; }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MassChromatogramObject()
        {
            // Transition is created up front so Clone, ToMassChrom and Serialize can dereference
            // it without a null check, and Deserialize reads into this existing instance rather
            // than creating one.
            Transition = new MzTransition();

            // The arrays start empty rather than null because Serialize and CopyTo read Length
            // with no null check; a new object serializes each list as a count of 0 with no
            // elements.
            ChromIntList = new Int32[0];
            RetTimeList = new Int32[0];
            SaturateList = new Byte[0];
        }


        /// <summary>
        /// Mass chromatogram data クローンメソッド
        /// </summary>
        /// <returns>Mass chromatogram object</returns>
        public MassChromatogramObject Clone()
        {
            // MemberwiseClone copies value fields and references alike, so the lines below replace
            // each reference member with a new copy. Without them the clone would share Transition
            // and the point arrays with this object.
            MassChromatogramObject trg = (MassChromatogramObject)this.MemberwiseClone();

            trg.Transition = this.Transition.Clone();
            // A null list is left as the null reference that MemberwiseClone already copied; only
            // non-null lists get a fresh array of the same length.
            if (this.ChromIntList != null)
            {
                trg.ChromIntList = new Int32[this.ChromIntList.Length];
                this.ChromIntList.CopyTo(trg.ChromIntList, 0);
            }

            if (this.RetTimeList != null)
            {
                trg.RetTimeList = new Int32[this.RetTimeList.Length];
                this.RetTimeList.CopyTo(trg.RetTimeList, 0);
            }

            if (this.SaturateList != null)
            {
                trg.SaturateList = new Byte[this.SaturateList.Length];
                this.SaturateList.CopyTo(trg.SaturateList, 0);
            }
            return trg;
        }
        /// <summary>
        /// クロマのデータポイントを生成します(各データは0でイニシャライズする)
        /// </summary>
        /// <param name="points">生成するデータ点数</param>
        /// <returns></returns>
        public IoModuleResult AllocatePoint(int points)
        {
            // All three arrays are replaced with zero-filled arrays of the same length, which
            // discards earlier points. TotalPoints, StartPoint and EndPoint are not changed here.
            // A negative count makes the array creation throw.
            this.ChromIntList = new Int32[points];
            this.RetTimeList = new Int32[points];
            this.SaturateList = new Byte[points];
            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// 値のコピー
        /// </summary>
        /// <param name="trg">コピー先</param>
        public void CopyTo(MassChromatogramObject trg)
        {
            // Copies into an existing target instead of creating one. Transition is assigned by
            // reference, so after the call the source and the target hold the same MzTransition
            // instance, unlike Clone.
            trg.DetectorID = this.DetectorID;
            trg.ChromType = this.ChromType;
            trg.ProcFlag = this.ProcFlag;
            trg.Range = this.Range;
            trg.Transition = this.Transition;
            trg.Interval = this.Interval;
            trg.TotalPoints = this.TotalPoints;
            trg.StartPoint = this.StartPoint;
            trg.EndPoint = this.EndPoint;
            trg.StartRT = this.StartRT;
            trg.EndRT = this.EndRT;
            trg.MaxInt = this.MaxInt;
            trg.MinInt = this.MinInt;
            trg.Factor = this.Factor;
            trg.ProbeType = this.ProbeType;
            trg.Offset = this.Offset;
            trg.Polarity = this.Polarity;
            trg.MassStep = this.MassStep;
            trg.AnalysisMode = this.AnalysisMode;
            trg.IfKind = this.IfKind;
            trg.IfDetail = this.IfDetail;
            trg.IsCombined = this.IsCombined;
            trg.AreaCalcMode = this.AreaCalcMode;
            trg.MinInterval = this.MinInterval;
            trg.IsSameInterval = this.IsSameInterval;
            trg.IsUseMassChromData = this.IsUseMassChromData;
            trg.MinNoise = this.MinNoise;

            // The target gets new arrays sized from the source, so the point data is not shared.
            // All three source lists must be non-null, because Length is read with no check.
            trg.ChromIntList = new Int32[this.ChromIntList.Length];
            trg.RetTimeList = new Int32[this.RetTimeList.Length];
            trg.SaturateList = new Byte[this.SaturateList.Length];

            this.ChromIntList.CopyTo(trg.ChromIntList, 0);
            this.RetTimeList.CopyTo(trg.RetTimeList, 0);
            this.SaturateList.CopyTo(trg.SaturateList, 0);
        }
        /// <summary>
        /// SがついてるC++側の構造体に変換
        /// </summary>
        /// <returns></returns>
        internal MassChromStruct.S_MASS_CHROM ToMassChrom()
        {
            // Builds the struct by hand because the struct splits Transition into separate fields
            // and uses short and flag encodings for enums and booleans.
            var rap = new MassChromStruct.S_MASS_CHROM();

            rap.wDetectorID = this.DetectorID;
            rap.nChromType = this.ChromType;
            rap.nProcFlag = this.ProcFlag;
            rap.nRange = this.Range;
            rap.lStartMass = this.Transition.StartMass;
            rap.lEndMass = this.Transition.EndMass;
            rap.nSegment = this.Transition.Segment;
            rap.nEvent = this.Transition.Event;
            rap.dwInterval = this.Interval;
            rap.dwTotalPoints = this.TotalPoints;
            rap.dwStartPoint = this.StartPoint;
            rap.dwEndPoint = this.EndPoint;
            rap.lStartRT = this.StartRT;
            rap.lEndRT = this.EndRT;
            rap.lMaxInt = this.MaxInt;
            rap.lMinInt = this.MinInt;
            rap.nFactor = this.Factor;
            // Enum values are cast to short to fit the struct fields; the same Int16 width is used
            // in Serialize.
            rap.nProbeType = (short)this.ProbeType;
            rap.nOffset = this.Offset;
            rap.nPolarity = (short)this.Polarity;
            rap.nMassStep = this.MassStep;
            // Point buffers are attached only when all three lists are non-null. Otherwise the
            // pointer fields keep their default value, IntPtr.Zero.
            if (this.ChromIntList != null && this.RetTimeList != null && this.SaturateList != null)
            {
                // IsUseMassChromData selects the layout. When true, each point becomes one
                // S_MASS_CHROMDATA record holding intensity, flag and retention time. When false,
                // intensities and flags go into two separate arrays.
                if (this.IsUseMassChromData)
                {
                    // The record count comes from ChromIntList. SaturateList and RetTimeList are
                    // read with the same index, so each must be at least as long, or the loop
                    // throws IndexOutOfRangeException.
                    MassChromStruct.S_MASS_CHROMDATA[] massChromDatas = new MassChromStruct.S_MASS_CHROMDATA[this.ChromIntList.Count()];
                    for (int i = 0; i < this.ChromIntList.Count(); i++)
                    {
                        massChromDatas[i].lChromIntY = this.ChromIntList[i];
                        massChromDatas[i].byFlag = this.SaturateList[i];
                        massChromDatas[i].lRTX = this.RetTimeList[i];
                    }
                    // Records are packed back to back. For example, with a record size of 12 and 3
                    // points, 36 bytes are allocated and the records are written at offsets 0, 12
                    // and 24.
                    int size = Marshal.SizeOf(typeof(MassChromStruct.S_MASS_CHROMDATA));
                    // This method does not free the block. It leaves with the struct in
                    // pMassChromData, and AllocCoTaskMem memory is released with
                    // Marshal.FreeCoTaskMem.
                    IntPtr toPtr = Marshal.AllocCoTaskMem(size * massChromDatas.Length);
                    int rtnP = 0;

                    for (int i = 0; i < massChromDatas.Length; i++)
                    {
                        // fDeleteOld is false because the target bytes are newly allocated and
                        // hold no earlier structure to release.
                        Marshal.StructureToPtr(massChromDatas[i], toPtr + rtnP, false);
                        rtnP += size;
                    }
                    rap.pMassChromData = toPtr;
                }
                else
                {
                    // In this path, intensities go into an AllocHGlobal block and flags into an
                    // AllocCoTaskMem block. Whoever releases them must use FreeHGlobal and
                    // FreeCoTaskMem to match. RetTimeList is not copied to unmanaged memory in
                    // this path.
                    int[] intAry = this.ChromIntList.ToArray();
                    IntPtr chromIntListPtr = Marshal.AllocHGlobal(sizeof(int) * intAry.Length);
                    Marshal.Copy(intAry, 0, chromIntListPtr, intAry.Length);
                    rap.plChromInt = chromIntListPtr;


                    byte[] byAry = this.SaturateList.ToArray();
                    IntPtr saturateListPtr = Marshal.AllocCoTaskMem(1 * byAry.Length);
                    Marshal.Copy(byAry, 0, saturateListPtr, byAry.Length);
                    rap.pbyFlag = saturateListPtr;
                }

            }
            rap.nAnalysisMode = (short)this.AnalysisMode;
            rap.nIfKind = (short)this.IfKind;
            rap.nIfDetail = this.IfDetail;
            // Booleans become short 0 or 1 for the struct.
            rap.nCombined = (this.IsCombined == false) ? (short)0 : (short)1;
            // The channel comes from Transition, like the masses, segment and event above.
            rap.nChannel = this.Transition.Channel;
            rap.nAreaCalcMode = this.AreaCalcMode;
            rap.dwMinInterval = this.MinInterval;
            rap.nSameInterval = (short)((this.IsSameInterval == true) ? 1 : 0);
            rap.minNoise = this.MinNoise;

            return rap;
        }
        /// <summary>
        /// Mass chromatogram data シリアライズメソッド
        /// </summary>
        /// <returns>シリアライズしたデータ</returns>
        internal byte[] Serialize()
        {
            // This stays the result if an exception is thrown, so callers must treat a zero-length
            // array as failure.
            var serializeData = new byte[0];
            //===========================================================
            // シリアライズ処理(Exception発生時は空データを返却)
            try
            {
                // ストリーム生成
                using (MemoryStream ms = new MemoryStream())
                {
                    // BinaryWriter writes each value at its fixed size in little-endian order.
                    // Deserialize reads the fields in exactly this order and width, so a change
                    // here must be mirrored there.
                    using (BinaryWriter bw = new BinaryWriter(ms))
                    {
                        bw.Write(this.DetectorID);
                        bw.Write(this.ChromType);
                        bw.Write(this.ProcFlag);
                        bw.Write(this.Range);

                        // The transition's bytes sit in the middle of the record. Deserialize
                        // reads them with Transition.Deserialize on the same reader, so the two
                        // Transition methods must consume the same number of bytes.
                        bw.Write(this.Transition.Serialize());

                        bw.Write(this.Interval);
                        bw.Write(this.TotalPoints);
                        bw.Write(this.StartPoint);
                        bw.Write(this.EndPoint);
                        bw.Write(this.StartRT);
                        bw.Write(this.EndRT);
                        bw.Write(this.MaxInt);
                        bw.Write(this.MinInt);
                        bw.Write(this.Factor);
	                    // Enums are written as Int16 and cast back from Int16 on read.
	                    bw.Write((Int16)this.ProbeType);
                        bw.Write(this.Offset);
                        bw.Write((Int16)this.Polarity);
                        bw.Write(this.MassStep);


                        // Each list is preceded by its Int32 length. For example, 3 intensities
                        // take 4 bytes for the count plus 12 bytes for the values.
                        bw.Write(this.ChromIntList.Length);
                        foreach (Int32 data in this.ChromIntList)
                        {
                            bw.Write(data);
                        }

                        bw.Write(this.RetTimeList.Length);
                        foreach (Int32 data in this.RetTimeList)
                        {
                            bw.Write(data);
                        }

                        // Write(byte[]) writes the raw bytes with no length prefix, so the
                        // explicit count written first is what tells ReadBytes how many to take.
                        bw.Write(this.SaturateList.Length);
                        bw.Write(this.SaturateList);

                        bw.Write((Int16)this.AnalysisMode);
                        bw.Write((Int16)this.IfKind);
                        bw.Write(IfDetail);
                        // Booleans are written as one byte each and read back with ReadBoolean.
                        bw.Write(this.IsCombined);
                        bw.Write(this.AreaCalcMode);
                        bw.Write(this.MinInterval);
                        bw.Write(this.IsSameInterval);
                        bw.Write(this.IsUseMassChromData);
                        bw.Write(this.MinNoise);

                        serializeData = ms.ToArray();
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while writing returns an empty array instead of propagating the
                // exception.
                serializeData = new byte[0];
            }
            //===========================================================

            return serializeData;
        }
        /// <summary>
        /// Mass chromatogram data デシリアライズメソッド
        /// </summary>
        /// <param name="data">デシリアライズするデータ</param>
        /// <returns>処理結果</returns>
        internal IoModuleResult Deserialize(byte[] data, MassType massType)
        {
            // The result stays E_FAIL unless every field is read. Fields read before a failure
            // keep their new values, so a failed call can leave this object partly overwritten.
            IoModuleResult hr = IoModuleResult.E_FAIL;
            //===========================================================
            // デシリアライズ処理(Exception発生時は処理終わり)
            try
            {
                // ストリーム生成
                using (MemoryStream ms = new MemoryStream(data))
                {
                    // If the data is shorter than the record, a read throws EndOfStreamException.
                    // The catch below turns that into E_FAIL.
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        this.DetectorID = br.ReadUInt16();
                        this.ChromType = br.ReadInt16();
                        this.ProcFlag = br.ReadInt16();
                        this.Range = br.ReadInt16();

                        // The transition is read in place and its m/z values are then converted
                        // for massType before the remaining fields are read.
                        this.Transition.Deserialize(br); 
                        this.Transition.ConvertMZsTo2dps(massType);

                        this.Interval = br.ReadUInt32();
                        this.TotalPoints = br.ReadUInt32();
                        this.StartPoint = br.ReadUInt32();
                        this.EndPoint = br.ReadUInt32();
                        this.StartRT = br.ReadInt32();
                        this.EndRT = br.ReadInt32();
                        this.MaxInt = br.ReadInt32();
                        this.MinInt = br.ReadInt32();
                        this.Factor = br.ReadInt16();
	                    this.ProbeType = (IonizationType)br.ReadInt16();
                        this.Offset = br.ReadInt32();
                        this.Polarity = (Polarities)br.ReadInt16();
                        this.MassStep = br.ReadInt16();


                        // The count comes straight from the data and sizes the array. A negative
                        // count throws on array creation, and a count larger than the remaining
                        // data runs into end of stream. Both end as E_FAIL.
                        int chromIntCount = br.ReadInt32();//配列の要素数を取得する
                        this.ChromIntList = new Int32[chromIntCount];
                        for (int i = 0; i < chromIntCount; i++)
                        {
                            this.ChromIntList[i] = br.ReadInt32();
                        }

                        int retTimeListCount = br.ReadInt32();
                        this.RetTimeList = new Int32[retTimeListCount];
                        for (int i = 0; i < retTimeListCount; i++)
                        {
                            this.RetTimeList[i] = br.ReadInt32();
                        }

                        int saturateListCount = br.ReadInt32();
                        // ReadBytes returns fewer bytes than requested at end of stream rather
                        // than throwing, so a short flag list shows up only when the next
                        // ReadInt16 fails.
                        this.SaturateList = br.ReadBytes(saturateListCount);

                        this.AnalysisMode = (AcqModes)br.ReadInt16();
                        this.IfKind = (IonizationType)br.ReadInt16();
                        this.IfDetail = br.ReadInt16();
                        this.IsCombined = br.ReadBoolean();
                        this.AreaCalcMode = br.ReadInt16();
                        this.MinInterval = br.ReadUInt32();
                        this.IsSameInterval = br.ReadBoolean();
                        this.IsUseMassChromData = br.ReadBoolean();
                        this.MinNoise = br.ReadSingle();
                        // S_OK is set only after the last field is read. Any bytes left after
                        // MinNoise are ignored.
                        hr = IoModuleResult.S_OK;
                    }
                }
            }
            catch (Exception)
            {
                // 処理終わり
                hr = IoModuleResult.E_FAIL;
            }
            //===========================================================

            return hr;
        }
    }
}
