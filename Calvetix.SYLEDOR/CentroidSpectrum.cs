/*
 * Holds one centroided mass spectrum as a protobuf message whose parallel lists share one index
 * per peak: an m/z value, a running total of intensity, and running counts of saturated and
 * "Decchiage" peaks. A single peak's value is the difference between two neighbouring running
 * totals, and a range's value is the difference across its first and last index, which
 * MzRangeToIndices finds by m/z. For transfer, GetEncodedMessageByteArray turns a clone's running
 * intensity totals into per-peak values and its flag counts into bit-flag lists. A receiver must
 * call DecodeMessage before querying, because most queries first check that the instance is not
 * still in that encoded form.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Calvetix.Converter.MassSpectrumConverters;
using Calvetix.SYLEDOR.Debugger;

// ソースコード生成の方法は以下を参考のこと
// https://developers.google.com/protocol-buffers/docs/csharptutorial

namespace Calvetix.SYLEDOR
{
    /// <summary>
    /// 重心化スペクトルを表すメッセージ（Mz/10uで表現）
    /// </summary>
    public sealed class CentroidSpectrum : ICompatibleMessage, IMessage<CentroidSpectrum>
    {
        /// <summary>
        /// Treats the message as encoded when per-peak intensities are present but the running
        /// totals are empty, the state EncodeIntensityList leaves and DecodeIntensityList undoes;
        /// the queries below call this first so an encoded message is never read as an empty
        /// spectrum.
        /// </summary>
        private void ThrowExceptionIfEncodedMessage()
        {
            if (AccumulatedIntensityList.Count == 0 && IntensityList.Count > 0)
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Tells whether any peak from startIndex to endIndex inclusive is saturated, using the
        /// difference of running saturated counts; a reversed range or an end index past the list
        /// is logged and reported as not saturated.
        /// </summary>
        private bool IsSaturated(int startIndex, int endIndex)
        {
            if (endIndex < startIndex || AccumulatedSaturatedList.Count <= endIndex)
            {
                DebugLog.OutputError(string.Format("Not Any AccumulatedSaturatedList. : {0}", AccumulatedSaturatedList.Count));
                return false;
            }

            // Example: with running counts [0,1,1,3], indices 1..2 give 1-0=1, so saturated, while
            // 2..2 give 1-1=0, so not saturated; a start of 0 subtracts nothing.
            UInt32 diffSaturatedCount = AccumulatedSaturatedList[endIndex] - (startIndex == 0 ? 0 : AccumulatedSaturatedList[startIndex - 1]);
            return diffSaturatedCount != 0; //飽和している本数 != 0　本なら飽和
        }

        /// <summary>
        /// 保持しているデータが飽和しているかどうか
        /// </summary>
        /// <param name="index">飽和チェックをするインデックス無指定時は全体指定</param>
        /// <returns>True：飽和している False：飽和していない</returns>
        public bool IsSaturated(int index = -1)
        {
            ThrowExceptionIfEncodedMessage();

            // A negative index, the default, checks the whole spectrum: the last running count is
            // the total number of saturated peaks, and an empty list yields 0 through
            // LastOrDefault, so false.
            if (index < 0)
            {
                return this.AccumulatedSaturatedList.LastOrDefault() != 0;
            }

            // An index past the end returns false without logging, unlike IsSaturatedIntensity,
            // which performs the same per-peak test but logs.
            if (index > AccumulatedSaturatedList.Count - 1)
            {
                return false;
            }

            UInt32 diffSaturatedCount = AccumulatedSaturatedList[index] - (index == 0 ? 0 : AccumulatedSaturatedList[index - 1]);
            return diffSaturatedCount != 0; //飽和している本数 != 0　本なら飽和
        }

        /// <summary>
        /// 各リストを削除する
        /// </summary>
        /// <remarks>
        /// 重心化クロマトではSIMが最大512ch分としているため断片化にならないよう削除する
        /// </remarks>
        public void Clear()
        {
            // Empties the four lists used in decoded form; the per-peak and bit-flag lists used in
            // encoded form are not touched here.
            this.AccumulatedIntensityList.Clear();
            this.AccumulatedSaturatedList.Clear();
            this.AccumulatedDecchiageList.Clear();
            this.Mz10MuList.Clear();
        }

        /// <summary>
        /// ｍｚ範囲を限定して積算強度を求める
        /// </summary>
        /// <param name="startMz10mu">積算範囲の開始m/z[1/10u]</param>
        /// <param name="endMz10mu">積算範囲の終了m/z[1/10u]</param>
        /// <param name="isSIM">True：SIM IsDecchiage情報で積分　False：Scan IsDecchiageで積分</param>
        /// <returns>積算強度</returns>
        public (UInt32 integratedIntensity, bool isSaturated) CalculateIntegratedIntensity(UInt32 startMz10mu, UInt32 endMz10mu, bool isSIM)
        {
            ThrowExceptionIfEncodedMessage();

            // SIM mode works peak by peak so that repeated m/z values can be averaged, while the
            // scan path below subtracts running totals in one step.
            if (isSIM)
            {
                UInt32 integratedIntensity = 0;
                bool saturated = false;

                List<Tuple<UInt32, UInt32, bool>> intensities = new List<Tuple<UInt32, UInt32, bool>>();

                for (int i = 0; i < this.Mz10MuList.Count(); i++)
                {
                    // Each tuple holds the m/z, that peak's own intensity and its saturation flag;
                    // IsSaturatedIntensity logs and returns false for peaks beyond the saturated
                    // list.
                    intensities.Add(Tuple.Create(Mz10MuList[i], this.GetIntensity(i), this.IsSaturatedIntensity(i)));
                }

                //同じスキャンのデータを平均
                //単純に平均する
                foreach (var mzIntenAndSaturaty in intensities.GroupBy(x => x.Item1))
                {
                    var mz10mu = mzIntenAndSaturaty.Key;

                    // Bounds are inclusive at both ends, so a group at exactly startMz10mu or
                    // endMz10mu counts.
                    if (mz10mu < startMz10mu || endMz10mu < mz10mu) { continue; }

                    // Averaging over long avoids overflow while summing, and the cast truncates:
                    // peaks at the same m/z with 10 and 21 add 15, not 15.5. The running uint sum
                    // is not checked for overflow.
                    integratedIntensity += (UInt32)mzIntenAndSaturaty.Average(x => (long)x.Item2);
                    // One saturated peak in any group inside the range marks the whole result as
                    // saturated.
                    saturated |= mzIntenAndSaturaty.Any(x => x.Item3);
                }

                return (integratedIntensity, saturated);
            }
            else
            {
                // Scan mode: the sum is the running total at the last matching index minus the
                // total just before the first one, so it covers every peak from the first to the
                // last matching index.
                var indices = this.MzRangeToIndices(startMz10mu, endMz10mu);
                if (!indices.Any()) { return (0, false); }

                // Scan IsDecchiageで積分処理を実施
                UInt64 startInten = indices.First() > 0 ? this.AccumulatedIntensityList[indices.First() - 1] : 0;

                // 飽和チェック
                bool satInten = this.IsSaturated(indices.First(), indices.Last());

                // Example: running totals [5,12,20,26] and matching indices {1,2} give 20-5=15,
                // the sum of the peak intensities 7 and 8.
                return ((UInt32)(this.AccumulatedIntensityList[indices.Last()] - startInten), satInten);
            }
        }

        /// <summary>
        /// クロマトグラムを作成するのに必要なデータ列を返却する。(TIC)
        /// </summary>
        /// <returns></returns>
        public UInt32 GetTIC()
        {
            ThrowExceptionIfEncodedMessage();

            // The last running total equals the sum of all peak intensities, so it is the total
            // ion current; an empty spectrum returns 0.
            if (this.AccumulatedIntensityList.Count <= 0)
            {
                return 0;
            }

            return this.AccumulatedIntensityList.Last();
        }

        /// <summary>
        ///  クロマトグラムを作成するのに必要なデータ列を返却する。(BPC)
        /// </summary>
        public (UInt32 maxIntensity, bool isSaturated) GetBPC()
        {
            ThrowExceptionIfEncodedMessage();

            if (0 < AccumulatedIntensityList.Count)
            {
                // Base peak: the largest single-peak intensity over all peaks, each recovered by
                // GetIntensity; saturation is reported for the spectrum as a whole from the last
                // running saturated count.
                return (Enumerable.Range(0, AccumulatedIntensityList.Count).Max(x => this.GetIntensity(x)), AccumulatedSaturatedList.LastOrDefault() > 0);
            }
            else
            {
                return (0, false);
            }
        }

        /// <summary>
        ///  クロマトグラムを作成するのに必要なデータ列を返却する。(BPC)
        /// </summary>
        public (UInt32 maxIntensity, bool isSaturated) GetBPC(UInt32 startMz10mu, UInt32 endMz10mu)
        {
            ThrowExceptionIfEncodedMessage();

            // Only peaks whose m/z falls inside the inclusive range compete for the maximum, and
            // saturation is checked over the index span from the first to the last match.
            var indices = this.MzRangeToIndices(startMz10mu, endMz10mu);
            if (!indices.Any()) { return (0, false); }

            // 飽和チェック
            bool satInten = this.IsSaturated(indices.First(), indices.Last());

            return (indices.Max(x => this.GetIntensity(x)), satInten);
        }


        /// <summary>
        /// Single-m/z form: passing 0 as the end tells the two-argument overload to use the start
        /// as the end too.
        /// </summary>
        public (UInt32 Intensity, bool isSaturated) GetMassChromatogram(UInt32 startMz10mu)
        {
            return GetMassChromatogram(startMz10mu, 0);
        }

        /// <summary>
        /// クロマグラフィを作成するのに必要な該当m/z区間のデータ列を返却する。(MASS)
        /// </summary>
        public (UInt32 Intensity, bool isSaturated) GetMassChromatogram(UInt32 startMz10mu, UInt32 endMz10mu)
        {
            ThrowExceptionIfEncodedMessage();

            // An end of 0 means a single m/z, so the range collapses to startMz10mu..startMz10mu;
            // a real end of 0 therefore cannot be requested.
            if (endMz10mu == 0)
            {
                endMz10mu = startMz10mu;
            }

            // Unlike CalculateIntegratedIntensity in scan mode, the matching peaks are averaged
            // rather than summed, truncated to a whole number: peaks of 4 and 7 give 5.
            var indices = this.MzRangeToIndices(startMz10mu, endMz10mu);
            if (!indices.Any()) { return (0, false); }

            // 同じスキャンのデータを平均
            UInt32 inten = (UInt32)indices.Average(x => (long)this.GetIntensity(x));

            // 飽和チェック
            bool satInten = this.IsSaturated(indices.First(), indices.Last());

            return (inten, satInten);
        }

        /// <summary>
        /// データを保持しているかどうか
        /// </summary>
        /// <returns>True：データ有り　False：データ無し</returns>
        public bool HasData()
        {
            ThrowExceptionIfEncodedMessage();

            // True when at least one peak exists; like the other queries it throws while the
            // message is still encoded.
            return this.AccumulatedIntensityList.Count > 0;
        }

        /// <summary>
        /// Returns one peak's intensity as the difference between its running total and the one
        /// before it; an index outside the list gives 0 without logging.
        /// </summary>
        public uint GetIntensity(int index)
        {
            ThrowExceptionIfEncodedMessage();

            if (index < 0 || index >= AccumulatedIntensityList.Count)
            {
                return 0;
            }

            // Example: running totals [5,12,20] give 5, 7 and 8 for indices 0, 1 and 2. The uint
            // subtraction relies on the totals never decreasing.
            return AccumulatedIntensityList[index] - (index == 0 ? 0 : AccumulatedIntensityList[index - 1]);
        }

        /// <summary>
        /// Per-peak saturation flag taken from the difference of running saturated counts; an
        /// out-of-range index is logged and read as not saturated.
        /// </summary>
        public bool IsSaturatedIntensity(int index)
        {
            ThrowExceptionIfEncodedMessage();


            if (index < 0 || index >= AccumulatedSaturatedList.Count)
            {
                DebugLog.OutputError("Invalid array size : index = " + index + ", Saturation List Count = " + AccumulatedSaturatedList.Count);
                return false;
            }

            UInt32 diffSaturatedCount = AccumulatedSaturatedList[index] - (index == 0 ? 0 : AccumulatedSaturatedList[index - 1]);
            return diffSaturatedCount != 0; //飽和している本数 != 0　本なら飽和
        }

        /// <summary>
        /// Same difference test on the running "Decchiage" counts; an out-of-range index is logged
        /// and read as false.
        /// </summary>
        public bool IsDecchiageIntensity(int index)
        {
            ThrowExceptionIfEncodedMessage();

            if (index < 0 || index >= AccumulatedDecchiageList.Count)
            {
                DebugLog.OutputError("Invalid array size : index = " + index + ", Decchiage List Count = " + AccumulatedDecchiageList.Count);
                return false;
            }

            UInt32 diffDecchiageCount = AccumulatedDecchiageList[index] - (index == 0 ? 0 : AccumulatedDecchiageList[index - 1]);
            return diffDecchiageCount != 0; //デチぇっじしている本数 != 0　本ならデチぇっじ
        }

        /// <summary>
        /// Scans every m/z in list order and collects the indices inside the inclusive range, so
        /// the result is ascending by index; a start above the end, or no match, yields an empty
        /// list. This method does not check for the encoded state.
        /// </summary>
        public IEnumerable<int> MzRangeToIndices(uint startMz10mu, uint endMz10mu)
        {
            List<int> indices = new List<int>();

            var indLen = this.Mz10MuList.Count;
            for (int i = 0; i < indLen; i++)
            {
                if (startMz10mu <= this.Mz10MuList[i] && this.Mz10MuList[i] <= endMz10mu)
                {
                    indices.Add(i);
                }
            }

            return indices;
        }

        /// <summary>
        /// SpectrumData（MassSpectrumDataPointのリスト）に変換する
        /// </summary>
        /// <param name="isSortByMz">ソートする場合は True</param>
        /// <returns>変換したデータ</returns>
        public IEnumerable<MassSpectrumDataPoint> ToSpectrum(bool isSortByMz)
        {
            // The encoded-state check runs at call time, but the points are built lazily each time
            // the result is enumerated, calling GetIntensity and the flag methods per point, which
            // check again.
            ThrowExceptionIfEncodedMessage();

            // Each point converts the stored m/z with MzConverter.From10muTo100uu and carries that
            // peak's own intensity and both flags; a flag list shorter than the m/z list gives
            // false for the missing points, with a log entry.
            var result = Enumerable.Range(0, Mz10MuList.Count).Select(x => new MassSpectrumDataPoint
            {
                Mz_0_0001u = MzConverter.From10muTo100uu(Mz10MuList[x]),
                Intensity = GetIntensity(x),
                IsSaturate = IsSaturatedIntensity(x),
                IsDecchiage = IsDecchiageIntensity(x),
            });

            if (!isSortByMz)
            {
                return result;
            }

            // OrderBy is stable, so peaks with equal m/z keep their original order.
            return result.OrderBy(x => x.Mz_0_0001u);
        }

        /// <summary>
        /// メッセージをByte配列に変換する
        /// </summary>
        /// <remarks>
        /// 保持しているメッセージの複製を符号化してから変換する。（圧縮・通信量削減のため）
        /// </remarks>
        /// <returns>変換したメッセージ</returns>
        public byte[] GetEncodedMessageByteArray()
        {
            // Encoding works on a clone so this instance keeps its running totals and stays
            // queryable after serialization.
            var clone = this.Clone();
            clone.EncodeMessage();
            // Repeated fields that are empty after encoding are not written, so the running
            // intensity totals cleared by EncodeIntensityList do not reach the bytes.
            return clone.ToByteArray();
        }

        /// <summary>
        /// メッセージの符号化
        /// </summary>
        private void EncodeMessage()
        {
            // Intensities become per-peak values first; the saturated and "Decchiage" running
            // counts become the bit-flag lists SaturatedList and PeakIndexList, the latter with
            // isLogicalInversion set.
            EncodeIntensityList();
            MessageConverter.ConvertAccumulatedList2BitFlagsList(AccumulatedSaturatedList, SaturatedList, isLogicalInversion: false);
            MessageConverter.ConvertAccumulatedList2BitFlagsList(AccumulatedDecchiageList, PeakIndexList, isLogicalInversion: true);
        }

        /// <summary>
        /// メッセージの複合
        /// </summary>
        public void DecodeMessage()
        {
            // Intensities must be rebuilt first because both flag conversions are given the
            // rebuilt intensity count as the number of peaks to restore.
            DecodeIntensityList();
            MessageConverter.ConvertBitFlagsList2AccumulatedList(SaturatedList, AccumulatedSaturatedList, AccumulatedIntensityList.Count, isLogicalInversion: false);
            MessageConverter.ConvertBitFlagsList2AccumulatedList(PeakIndexList, AccumulatedDecchiageList, AccumulatedIntensityList.Count, isLogicalInversion: true);
        }

        /// <summary>
        /// 強度配列を累積値配列に戻す
        /// </summary>
        private void DecodeIntensityList()
        {
            // Running sum in uint: per-peak values [5,7,8] become totals [5,12,20]. Values are
            // appended, so the running-total list should be empty when this runs; the per-peak
            // list is cleared afterwards so the encoded-state check passes.
            uint intensity = 0;
            foreach (var accumulatedIntensity in IntensityList)
            {
                intensity += accumulatedIntensity;
                AccumulatedIntensityList.Add(intensity);
            }
            IntensityList.Clear();
        }

        /// <summary>
        /// 累積値配列を強度配列に変換する
        /// </summary>
        private void EncodeIntensityList()
        {
            // Inverse of DecodeIntensityList: totals [5,12,20] become per-peak values [5,7,8],
            // after which the totals are cleared, the state ThrowExceptionIfEncodedMessage
            // detects.
            uint accumulatedIntensity = 0;
            foreach (var intensity in AccumulatedIntensityList)
            {
                IntensityList.Add(intensity - accumulatedIntensity);
                accumulatedIntensity = intensity;
            }
            AccumulatedIntensityList.Clear();
        }

        /// <summary>
        /// Shared parser that creates an empty message and fills it through
        /// MergeFrom(CodedInputStream); bytes from GetEncodedMessageByteArray stay in encoded form
        /// until DecodeMessage is called.
        /// </summary>
        private static readonly MessageParser<CentroidSpectrum> _parser = new MessageParser<CentroidSpectrum>(() => new CentroidSpectrum());

        [DebuggerNonUserCode]
        public static MessageParser<CentroidSpectrum> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            // The descriptor is the first message type of the reflection class for this message's
            // schema.
            get { return SYLEDORCentroidSpectrumReflection.Descriptor.MessageTypes[0]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public CentroidSpectrum()
        {
        }

        /// <summary>
        /// Copy constructor: each of the seven lists is cloned, so the copy and the source can be
        /// changed independently; the encoded or decoded state is copied as it stands.
        /// </summary>
        [DebuggerNonUserCode]
        public CentroidSpectrum(CentroidSpectrum other) : this()
        {
            mz10MuList_ = other.mz10MuList_.Clone();
            accumulatedIntensityList_ = other.accumulatedIntensityList_.Clone();
            accumulatedSaturatedList_ = other.accumulatedSaturatedList_.Clone();
            accumulatedDecchiageList_ = other.accumulatedDecchiageList_.Clone();
            intensityList_ = other.intensityList_.Clone();
            saturatedList_ = other.saturatedList_.Clone();
            peakIndexList_ = other.peakIndexList_.Clone();
        }

        [DebuggerNonUserCode]
        public CentroidSpectrum Clone()
        {
            return new CentroidSpectrum(this);
        }

        /// <summary>
        /// Field number 10; the tag 82 is (10 &lt;&lt; 3) | 2, the packed length-delimited wire
        /// form, and every later field follows the same rule, field 20 giving 162 and so on.
        /// </summary>
        public const int Mz10MuListFieldNumber = 10;
        private static readonly FieldCodec<uint> _repeated_mz10MuList_codec = FieldCodec.ForUInt32(82);
        private readonly RepeatedField<uint> mz10MuList_ = new RepeatedField<uint>();
        [DebuggerNonUserCode]
        public RepeatedField<uint> Mz10MuList
        {
            get { return mz10MuList_; }
        }

        /// <summary>
        /// Running intensity totals, one per m/z, used in decoded form.
        /// </summary>
        public const int AccumulatedIntensityListFieldNumber = 20;
        private static readonly FieldCodec<uint> _repeated_accumulatedIntensityList_codec = FieldCodec.ForUInt32(162);
        private readonly RepeatedField<uint> accumulatedIntensityList_ = new RepeatedField<uint>();
        [DebuggerNonUserCode]
        public RepeatedField<uint> AccumulatedIntensityList
        {
            get { return accumulatedIntensityList_; }
        }

        /// <summary>
        /// Running count of saturated peaks up to and including each index.
        /// </summary>
        public const int AccumulatedSaturatedListFieldNumber = 30;
        private static readonly FieldCodec<uint> _repeated_accumulatedSaturatedList_codec = FieldCodec.ForUInt32(242);
        private readonly RepeatedField<uint> accumulatedSaturatedList_ = new RepeatedField<uint>();
        [DebuggerNonUserCode]
        public RepeatedField<uint> AccumulatedSaturatedList
        {
            get { return accumulatedSaturatedList_; }
        }

        /// <summary>
        /// Running count of "Decchiage" peaks up to and including each index.
        /// </summary>
        public const int AccumulatedDecchiageListFieldNumber = 40;
        private static readonly FieldCodec<uint> _repeated_accumulatedDecchiageList_codec = FieldCodec.ForUInt32(322);
        private readonly RepeatedField<uint> accumulatedDecchiageList_ = new RepeatedField<uint>();
        [DebuggerNonUserCode]
        public RepeatedField<uint> AccumulatedDecchiageList
        {
            get { return accumulatedDecchiageList_; }
        }

        /// <summary>
        /// Per-peak intensities, filled only in encoded form.
        /// </summary>
        public const int IntensityListFieldNumber = 50;
        private static readonly FieldCodec<uint> _repeated_intensityList_codec = FieldCodec.ForUInt32(402);
        private readonly RepeatedField<uint> intensityList_ = new RepeatedField<uint>();
        [DebuggerNonUserCode]
        public RepeatedField<uint> IntensityList
        {
            get { return intensityList_; }
        }

        /// <summary>
        /// uint64 bit-flag form of the saturated counts, filled in encoded form; its tag 482 is (60
        /// &lt;&lt; 3) | 2.
        /// </summary>
        public const int SaturatedListFieldNumber = 60;
        private static readonly FieldCodec<ulong> _repeated_saturatedList_codec = FieldCodec.ForUInt64(482);
        private readonly RepeatedField<ulong> saturatedList_ = new RepeatedField<ulong>();
        [DebuggerNonUserCode]
        public RepeatedField<ulong> SaturatedList
        {
            get { return saturatedList_; }
        }

        /// <summary>
        /// uint64 bit-flag form of the "Decchiage" counts, built with isLogicalInversion set.
        /// </summary>
        public const int PeakIndexListFieldNumber = 70;
        private static readonly FieldCodec<ulong> _repeated_peakIndexList_codec = FieldCodec.ForUInt64(562);
        private readonly RepeatedField<ulong> peakIndexList_ = new RepeatedField<ulong>();
        [DebuggerNonUserCode]
        public RepeatedField<ulong> PeakIndexList
        {
            get { return peakIndexList_; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as CentroidSpectrum);
        }

        [DebuggerNonUserCode]
        public bool Equals(CentroidSpectrum other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // Lists are compared element by element in field order, so an encoded and a decoded
            // copy of the same spectrum are not equal.
            if (!mz10MuList_.Equals(other.mz10MuList_)) return false;
            if (!accumulatedIntensityList_.Equals(other.accumulatedIntensityList_)) return false;
            if (!accumulatedSaturatedList_.Equals(other.accumulatedSaturatedList_)) return false;
            if (!accumulatedDecchiageList_.Equals(other.accumulatedDecchiageList_)) return false;
            if (!intensityList_.Equals(other.intensityList_)) return false;
            if (!saturatedList_.Equals(other.saturatedList_)) return false;
            if (!peakIndexList_.Equals(other.peakIndexList_)) return false;
            return true;
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // XOR of the element-wise hash of each list, consistent with Equals.
            int hash = 1;
            hash ^= mz10MuList_.GetHashCode();
            hash ^= accumulatedIntensityList_.GetHashCode();
            hash ^= accumulatedSaturatedList_.GetHashCode();
            hash ^= accumulatedDecchiageList_.GetHashCode();
            hash ^= intensityList_.GetHashCode();
            hash ^= saturatedList_.GetHashCode();
            hash ^= peakIndexList_.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            // Diagnostic JSON of all fields, as JsonFormatter renders them.
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            // Fields are written in ascending field-number order; empty lists write nothing.
            mz10MuList_.WriteTo(output, _repeated_mz10MuList_codec);
            accumulatedIntensityList_.WriteTo(output, _repeated_accumulatedIntensityList_codec);
            accumulatedSaturatedList_.WriteTo(output, _repeated_accumulatedSaturatedList_codec);
            accumulatedDecchiageList_.WriteTo(output, _repeated_accumulatedDecchiageList_codec);
            intensityList_.WriteTo(output, _repeated_intensityList_codec);
            saturatedList_.WriteTo(output, _repeated_saturatedList_codec);
            peakIndexList_.WriteTo(output, _repeated_peakIndexList_codec);
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            // Sum of each list's encoded size with the same codecs WriteTo uses, so it matches the
            // bytes WriteTo produces.
            int size = 0;
            size += mz10MuList_.CalculateSize(_repeated_mz10MuList_codec);
            size += accumulatedIntensityList_.CalculateSize(_repeated_accumulatedIntensityList_codec);
            size += accumulatedSaturatedList_.CalculateSize(_repeated_accumulatedSaturatedList_codec);
            size += accumulatedDecchiageList_.CalculateSize(_repeated_accumulatedDecchiageList_codec);
            size += intensityList_.CalculateSize(_repeated_intensityList_codec);
            size += saturatedList_.CalculateSize(_repeated_saturatedList_codec);
            size += peakIndexList_.CalculateSize(_repeated_peakIndexList_codec);
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CentroidSpectrum other)
        {
            // A null source is ignored; otherwise each list of other is appended to the same list
            // here, running totals included, without any offset being added.
            if (other == null)
            {
                return;
            }
            mz10MuList_.Add(other.mz10MuList_);
            accumulatedIntensityList_.Add(other.accumulatedIntensityList_);
            accumulatedSaturatedList_.Add(other.accumulatedSaturatedList_);
            accumulatedDecchiageList_.Add(other.accumulatedDecchiageList_);
            intensityList_.Add(other.intensityList_);
            saturatedList_.Add(other.saturatedList_);
            peakIndexList_.Add(other.peakIndexList_);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Unrecognized tags are skipped, so those fields are dropped rather than
                        // failing the parse.
                        input.SkipLastField();
                        break;
                    // Each field accepts two tags: the packed form (wire type 2, here 82) and the
                    // unpacked varint form (wire type 0, here 80), as protobuf parsers must for
                    // repeated scalars.
                    case 82:
                    case 80:
                        {
                            mz10MuList_.AddEntriesFrom(input, _repeated_mz10MuList_codec);
                            break;
                        }
                    case 162:
                    case 160:
                        {
                            accumulatedIntensityList_.AddEntriesFrom(input, _repeated_accumulatedIntensityList_codec);
                            break;
                        }
                    case 242:
                    case 240:
                        {
                            accumulatedSaturatedList_.AddEntriesFrom(input, _repeated_accumulatedSaturatedList_codec);
                            break;
                        }
                    case 322:
                    case 320:
                        {
                            accumulatedDecchiageList_.AddEntriesFrom(input, _repeated_accumulatedDecchiageList_codec);
                            break;
                        }
                    case 402:
                    case 400:
                        {
                            intensityList_.AddEntriesFrom(input, _repeated_intensityList_codec);
                            break;
                        }
                    case 482:
                    case 480:
                        {
                            saturatedList_.AddEntriesFrom(input, _repeated_saturatedList_codec);
                            break;
                        }
                    case 562:
                    case 560:
                        {
                            peakIndexList_.AddEntriesFrom(input, _repeated_peakIndexList_codec);
                            break;
                        }
                }
            }
        }
    }
}
