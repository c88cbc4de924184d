/*
 * Reads and writes the standard mass spectra attached to compound tables, stored as fixed-size
 * binary records in a compound-file storage. Load accepts the layout in "Standard Spectrum Info2",
 * which has a 4000-entry compound index table. Only when that stream is absent does it read the
 * 1000-entry layout in "Standard Spectrum Info". It decodes every spectrum record into a pool
 * numbered from 1, then attaches pool entries to compounds through the index table. Save always
 * writes the 4000-entry layout, numbering the spectra of the compounds that hold one in compound
 * order. Both directions pack each peak into a 16-bit word, mass in the high byte and intensity in
 * the low byte, and use zero words to raise the mass base by 255.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    #region GCMS標準スペクトルデータIO

    /// <summary>
    /// GCMS標準スペクトルデータの入出力クラス
    /// </summary>
    internal class GcmsStandardSpectrumIO : IMassStandardSpectrumIO
    {
        #region フィールド

        /// <summary>
        /// Version
        /// </summary>
        /// <remarks>
        /// 3:現在の定義。互換の為にここに定義する。
        /// </remarks>
        private const short STDSPECTRUM_VERSION = 3;

        /// <summary>
        /// 各CompoundTableが持つ標準スペクトルインデックス値
        /// </summary>
        /// <remarks>
        /// 【単位】 CompoundTableあたり
        /// 【内容】 標準スペクトルデータリストのインデックスは、AreaPercentReportタブのCompoundTableに記憶されている。
        ///          インデックスが0（最大値＋1）あると対応するスペクトル無し。
        /// 【旧解析】 1000
        /// </remarks>
        private const int CMPTBL_OLD_FORMAT = 2;
        /// <summary>
        /// 各CompoundTableが持つ標準スペクトルインデックス値
        /// </summary>
        /// <remarks>
        /// 【単位】 CompoundTableあたり
        /// 【内容】 標準スペクトルデータリストのインデックスは、AreaPercentReportタブのCompoundTableに記憶されている。
        ///          インデックスが0（最大値＋1）あると対応するスペクトル無し。
        /// 【GCMS4.10解析】 1000
        /// </remarks>
        private const int CMPTBL_410_FORMAT = 1;
        /// <summary>
        /// 各CompoundTableが持つ標準スペクトルインデックス値
        /// </summary>
        /// <remarks>
        /// 【単位】 CompoundTableあたり
        /// 【内容】 標準スペクトルデータリストのインデックスは、AreaPercentReportタブのCompoundTableに記憶されている。
        ///          インデックスが0（最大値＋1）あると対応するスペクトル無し。
        /// 【GCMS現行解析】 4000
        /// </remarks>
        private const int CMPTBL_NEW_FORMAT = 0;
        /// <summary>
        /// 各CompoundTableが持つ標準スペクトルインデックス値
        /// </summary>
        /// <remarks>
        /// 【単位】 CompoundTableあたり
        /// 【内容】 標準スペクトルデータリストのインデックスは、AreaPercentReportタブのCompoundTableに記憶されている。
        ///          インデックスが0（最大値＋1）あると対応するスペクトル無し。
        /// 【初期値】 現行解析版
        /// </remarks>
        private const int CMPTBL_NOT_DEFINE = -1;


        /// <summary>ストリーム名</summary>
        private static readonly string StreamNameStdSpectrumInfo = "Standard Spectrum Info2";
        /// <summary>
        /// Stream of the 1000-entry layout; Load reads it only when "Standard Spectrum Info2" is
        /// absent, and Save never writes it.
        /// </summary>
        private static readonly string StreamNameStdSpectrumInfoOld = "Standard Spectrum Info";

        /// <summary>
        /// Number of entries in the index table of the 4000-entry layout; Load reads and Save
        /// writes exactly this many, whatever count the header holds.
        /// </summary>
        private static readonly int IndexMax = 4000;
        /// <summary>
        /// Number of entries in the index table of the stream named by
        /// StreamNameStdSpectrumInfoOld.
        /// </summary>
        private static readonly int IndexMaxOld = 1000;
        /// <summary>
        /// Every spectrum record holds this many 16-bit words, so one record is 8 header bytes, 116
        /// data bytes and a 12-byte trailer, 136 bytes in all.
        /// </summary>
        private static readonly int MzDataCountMax = 58;
        /// <summary>
        /// Mass step added to the base by each zero word; Save also divides by it to count the zero
        /// words a spectrum needs.
        /// </summary>
        private static readonly ushort PeakDataOffset = 255;
        /// <summary>
        /// Largest stored intensity after Save rescales a spectrum.
        /// </summary>
        private readonly short SaveIntensityMax = 250;
        /// <summary>
        /// Divisor that brings intensities into the byte range before rescaling; Load multiplies
        /// the low byte by 4 to undo it.
        /// </summary>
        private readonly short IntensityConversionValue = 4;
        /// <summary>
        /// A mass at or above this, after subtracting 255 for each zero word already written, does
        /// not fit in the high byte.
        /// </summary>
        private readonly short ByteMaxSize = 256;
        #endregion

        #region メソッド

        /// <summary>
        /// 標準スペクトルデータをロードする
        /// </summary>
        /// <param name="fromStorageObject">ロード元のIStorageオブジェクト</param>
        /// <param name="targetCompTblObj">ロード先のCompoundTable情報</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// 呼出をサポートしているのはIsAIFormatFile(fromStorageObject) == FALSEの時のみ．
        /// ロード先とロード元のコンパウンドはそれぞれ同一であることを前提とする．
        /// </remarks>
        public IoModuleResult Load(LssStgObject fromStorageObject, ref CompoundTableObject targetCompTblObj)
        {
            // result
            IoModuleResult result = IoModuleResult.S_OK;

            IoModuleResult resultLoad;
            IStream streamStdSpectrumInfo;
            IoModuleResult resultLoadOld;
            IStream streamStdSpectrumInfoOld;

            // Stays at this value only when neither stream exists, and that case returns before
            // the value is used.
            int flagStdSpecCompTable = CMPTBL_NOT_DEFINE;

            // exec
            foreach (MassCompoundTable iCompTable in targetCompTblObj.GetMassCompoundTblMapRef().Values)
            {
                // Clearing first means that any compound not named in the stream, or every
                // compound when the count check below fails, is left without a spectrum.
                iCompTable.ClearStandardSpectrumData();
            }
            // An absent stream is taken to come back as null with a non-failing result; the null
            // checks below use that to tell which layouts are present.
            resultLoad = fromStorageObject.GetStream(StreamNameStdSpectrumInfo, out streamStdSpectrumInfo);
            resultLoadOld = fromStorageObject.GetStream(StreamNameStdSpectrumInfoOld, out streamStdSpectrumInfoOld);

            // On a failure from either lookup both handles are closed and the status of the
            // "Standard Spectrum Info2" lookup is returned.
            if (Tool.Failed(resultLoad) || Tool.Failed(resultLoadOld))
            {
                fromStorageObject.CloseStream(streamStdSpectrumInfo);
                fromStorageObject.CloseStream(streamStdSpectrumInfoOld);
                return resultLoad;
            }

            // The 4000-entry stream wins whenever it exists, so the 1000-entry stream is read only
            // when it is the sole stream present.
            if (streamStdSpectrumInfo != null && streamStdSpectrumInfoOld == null)
            {
                flagStdSpecCompTable = CMPTBL_NEW_FORMAT;
            }
            if (streamStdSpectrumInfo == null && streamStdSpectrumInfoOld != null)
            {
                flagStdSpecCompTable = CMPTBL_410_FORMAT;
            }
            if (streamStdSpectrumInfo != null && streamStdSpectrumInfoOld != null)
            {
                flagStdSpecCompTable = CMPTBL_NEW_FORMAT;
            }
            // With no stream at all nothing is read: compounds stay cleared,
            // IsLoadingStandardSpectrum is not touched and the non-failing lookup status is
            // returned.
            if (streamStdSpectrumInfo == null && streamStdSpectrumInfoOld == null)
            {
                fromStorageObject.CloseStream(streamStdSpectrumInfo);
                fromStorageObject.CloseStream(streamStdSpectrumInfoOld);
                return resultLoad;
            }
            try
            {
                short stdSpectrumTotal = 0;
                Dictionary<short, short> compIdToStdSpectrumId = null;
                Dictionary<short, MassStandardSpectrum> standardSpectrums = new Dictionary<short, MassStandardSpectrum>();

                if (flagStdSpecCompTable == CMPTBL_410_FORMAT)
                {
                    // 1000-entry layout: an 8-byte header (spectrum count and 6 reserved bytes), a
                    // 2000-byte index table, then one 136-byte record per spectrum.
                    using (BinaryReader streamReader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(streamStdSpectrumInfoOld))))
                    {
                        // スペクトル数読み込み
                        stdSpectrumTotal = streamReader.ReadInt16();
                        streamReader.ReadBytes(6);

                        // 標準スペクトルIDを格納するMap定義（key = CompTable index、 value = 標準スペクトル index)
                        compIdToStdSpectrumId = new Dictionary<short, short>();
                        // 該当index格納
                        short stdSpectrumIndex;
                        // Entry i describes compound i+1. A value of 0 means no spectrum; any
                        // other value is a 1-based spectrum number, so entry 3 holding 2 gives
                        // compound 4 the second spectrum.
                        for (short iIndex = 0; iIndex < IndexMaxOld; iIndex++)
                        {
                            stdSpectrumIndex = streamReader.ReadInt16();
                            if (stdSpectrumIndex != 0)
                            {
                                compIdToStdSpectrumId.Add((short)(iIndex + 1), stdSpectrumIndex);
                            }
                        }

                        // Records follow in spectrum order, so record k is stored in the pool
                        // under id k+1, the number the index table uses.
                        for (int iStdSpectrum = 0; iStdSpectrum < stdSpectrumTotal; iStdSpectrum++)
                        {
                            short spectrumSize;

                            // スペクトルサイズと予備領域読み込み
                            spectrumSize = streamReader.ReadInt16();
                            streamReader.ReadBytes(6);

                            // マススペクトル情報
                            MassStandardSpectrum massSpectrum = new MassStandardSpectrum();

                            // スペクトルデータ読み込み
                            ushort tempMass = 0;
                            int tempIntensity = 0;
                            // All 58 words are always read so the next record starts at the right
                            // offset; words at or past the record's size are only read and
                            // dropped.
                            for (int iSpectrumData = 0; iSpectrumData < MzDataCountMax; iSpectrumData++)
                            {
                                ushort packedValue;

                                if (iSpectrumData >= spectrumSize)
                                {
                                    // 未使用領域を読み捨てる
                                    streamReader.ReadUInt16();
                                    continue;
                                }

                                packedValue = streamReader.ReadUInt16();
                                // The base is declared inside the record loop, so it starts at 0
                                // for each spectrum and only grows within it; peaks after two zero
                                // words are read with a base of 510.
                                if (packedValue == 0)
                                {
                                    // 0ならば、Massに0x00FFを加算する
                                    tempMass += PeakDataOffset;
                                    continue;
                                }

                                // Massは(上位バイト+加算値)*10000、Intensityは下位バイト*4（0の場合は2）にする。
                                MassStandardSpectrumMz mzInfo = new MassStandardSpectrumMz();
                                // A word with high byte 45 and low byte 100 gives mass 450000 and
                                // intensity 400; after one zero word the same high byte gives
                                // (45+255)*10000 = 3000000.
                                mzInfo.Mass = (Tool.HIBYTE(packedValue) + tempMass) * 10000;
                                tempIntensity = Tool.LOBYTE(packedValue);
                                // A zero low byte still yields intensity 2, so a stored peak never
                                // loads with intensity 0.
                                mzInfo.Intensity = (tempIntensity != 0) ? (tempIntensity * 4) : (2);

                                // データ保存
                                massSpectrum.MzList.Add(mzInfo);
                            }
                            // add to stdSpectrumPool
                            standardSpectrums.Add((short)(iStdSpectrum + 1), massSpectrum);

                            // Skips the 12-byte record trailer.
                            streamReader.ReadBytes(12);
                        }
                    }
                }
                else
                {
                    // 4000-entry layout: a 12-byte header (version, index count, spectrum count, 6
                    // reserved bytes), an 8000-byte index table, then 136-byte records. Each
                    // record starts with its own version, so it has 4 reserved bytes instead of 6.
                    using (BinaryReader streamReader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(streamStdSpectrumInfo))))
                    {
                        // バージョン、インデックス数、スペクトル数読み込み
                        streamReader.ReadInt16();
                        streamReader.ReadInt16();
                        stdSpectrumTotal = streamReader.ReadInt16();
                        streamReader.ReadBytes(6);

                        // 標準スペクトルIDを格納するMap定義（key = CompTable index、 value = 標準スペクトル index)
                        compIdToStdSpectrumId = new Dictionary<short, short>();
                        // 該当index格納
                        short stdSpectrumIndex;
                        for (short iIndex = 0; iIndex < IndexMax; iIndex++)
                        {
                            stdSpectrumIndex = streamReader.ReadInt16();
                            if (stdSpectrumIndex != 0)
                            {
                                compIdToStdSpectrumId.Add((short)(iIndex + 1), stdSpectrumIndex);
                            }
                        }


                        for (int iStdSpectrum = 0; iStdSpectrum < stdSpectrumTotal; iStdSpectrum++)
                        {
                            short spectrumSize;

                            // バージョン、スペクトルサイズと予備領域読み込み
                            streamReader.ReadInt16();
                            spectrumSize = streamReader.ReadInt16();
                            streamReader.ReadBytes(4);

                            // マススペクトル情報
                            MassStandardSpectrum massSpectrum = new MassStandardSpectrum();

                            // スペクトルデータ読み込み
                            ushort tempMass = 0;
                            int tempIntensity = 0;
                            // Peak words decode exactly as in the 1000-entry branch above.
                            for (int iSpectrumData = 0; iSpectrumData < MzDataCountMax; iSpectrumData++)
                            {
                                ushort packedValue;

                                if (iSpectrumData >= spectrumSize)
                                {
                                    // 未使用領域を読み捨てる
                                    streamReader.ReadUInt16();
                                    continue;
                                }

                                packedValue = streamReader.ReadUInt16();
                                if (packedValue == 0)
                                {
                                    // 0ならば、Massに0x00FFを加算する
                                    tempMass += PeakDataOffset;
                                    continue;
                                }

                                // Massは(上位バイト+加算値)*10000、Intensityは下位バイト*4（0の場合は2）にする。
                                MassStandardSpectrumMz mzInfo = new MassStandardSpectrumMz();
                                mzInfo.Mass = (Tool.HIBYTE(packedValue) + tempMass) * 10000;
                                tempIntensity = Tool.LOBYTE(packedValue);
                                mzInfo.Intensity = (tempIntensity != 0) ? (tempIntensity * 4) : (2);

                                // データ保存
                                massSpectrum.MzList.Add(mzInfo);
                            }
                            // add to stdSpectrumPool
                            standardSpectrums.Add((short)(iStdSpectrum + 1), massSpectrum);

                            streamReader.ReadBytes(12);
                        }
                    }
                }

                // The header count must equal the number of non-zero index entries; otherwise
                // E_FAIL is returned with every compound still cleared, and the finally block
                // closes both streams.
                if (stdSpectrumTotal != compIdToStdSpectrumId.Count)
                {
                    fromStorageObject.CloseStream(streamStdSpectrumInfo);
                    return IoModuleResult.E_FAIL;
                }

                // A compound id that the table lookup rejects is skipped, and result keeps the
                // status of the last lookup, which becomes the return value. An index entry naming
                // a spectrum number above the count throws KeyNotFoundException, handled below as
                // E_FAIL.
                foreach (short idTable in compIdToStdSpectrumId.Keys)
                {
                    MassCompoundTable table;
                    result = targetCompTblObj.GetCompTblOneRef(out table, idTable);
                    if (!Tool.Failed(result))
                    {
                        short stdSpectrumId = compIdToStdSpectrumId[idTable];
                        MassStandardSpectrum spec = standardSpectrums[stdSpectrumId];
                        table.SetStandardSpectrumData(spec);
                    }
                }
                // Set only after every entry has been applied.
                targetCompTblObj.IsLoadingStandardSpectrum = true;
            }
            catch (Exception)// catchしたExceptionを変数に代入し、使用していないため、キャッチする変数を捨てる
            {
                // Spectra attached before the exception stay attached, while the flag reports the
                // load as not done.
                result = IoModuleResult.E_FAIL;
                targetCompTblObj.IsLoadingStandardSpectrum = false;
            }
            finally
            {
                // Runs on every exit from the try, including the early return after the count
                // check.
                fromStorageObject.CloseStream(streamStdSpectrumInfo);
                fromStorageObject.CloseStream(streamStdSpectrumInfoOld);
            }

            return result;
        }

        /// <summary>
        /// 標準スペクトルデータをセーブする
        /// </summary>
        /// <param name="toStorageObject">セーブ先のIStorageオブジェクト</param>
        /// <param name="targetCompTblObj">セーブ対象のCompoundTable情報</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// 呼出をサポートしているのはIsAIFormatFile(toStorageObject) == FALSEの時のみ．
        /// セーブ先のコンパウンドはオリジナルのコンパウンドであることを前提とする．
        /// </remarks>
        public IoModuleResult Save(LssStgObject toStorageObject, CompoundTableObject targetCompTblObj)
        {
            // result
            IoModuleResult result = IoModuleResult.S_OK;

            // 変換処理中のローカル変数
            MassCompoundTable compTable;
            short stdSpectrumFileVersion = STDSPECTRUM_VERSION;
            short indexMax = (short)IndexMax;
            short spectrumTotal = 0;
            // Compound indices holding a spectrum, in ascending order; position p in this list
            // becomes spectrum number p+1 in the stream.
            List<short> validIndexList = new List<short>();

            // exec
            try
            {
                using (MemoryStream vectorStream = new MemoryStream())
                using (BinaryWriter streamSaveWriter = new BinaryWriter(vectorStream))
                {
                    // 1. 書込み対象のデータ情報
                    //  1-1 StdSpectrum
                    for (short iIndex = 1; iIndex <= targetCompTblObj.GetCompTblCount(); iIndex++)
                    {
                        targetCompTblObj.GetCompTblLocal(iIndex, out compTable);

                        if (compTable.GetStandardSpectrumDataRef() != null)
                        {
                            validIndexList.Add(iIndex);
                        }
                    }

                    // With no spectra and no existing stream nothing is created. If the stream
                    // exists, it is rewritten with a count of 0 and an all-zero index table, so
                    // Load then attaches nothing.
                    if (validIndexList.Count == 0 && !toStorageObject.IsStreamExist(StreamNameStdSpectrumInfo))
                    {
                        // 現時点では存在しないため、このストリームは作成しない
                        return IoModuleResult.S_OK;
                    }

                    // 2. データ書き込み
                    // 2-1 該当化合物が参照する標準スペクトルID格納
                    streamSaveWriter.Write(stdSpectrumFileVersion);
                    // The header matches the 12 bytes Load skips: version, index count, spectrum
                    // count and 6 zero bytes.
                    streamSaveWriter.Write(indexMax);

                    // スペクトル数
                    spectrumTotal = (short)validIndexList.Count;
                    streamSaveWriter.Write(spectrumTotal);

                    // 未使用6Byte
                    streamSaveWriter.Write(new byte[6]);

                    // 該当index格納
                    for (short indexCnt = 1; indexCnt <= IndexMax; indexCnt++)
                    {
                        // One entry is written per compound index 1..4000. With validIndexList [2,
                        // 5], compound 2 gets 1, compound 5 gets 2 and all others 0; compounds
                        // above 4000 get no entry.
                        if (validIndexList.Contains(indexCnt))
                        {
                            // valid indexの場合、格納してあるIDを書く
                            streamSaveWriter.Write((short)(validIndexList.IndexOf(indexCnt) + 1));
                        }
                        else
                        {
                            // invalid indexの場合、0を格納し
                            streamSaveWriter.Write(new byte[2]);
                        }
                    }

                    // ind_spect_strm
                    for (short iSpectrum = 0; iSpectrum < spectrumTotal; iSpectrum++)
                    {
                        // Records are written in the same order as validIndexList, so record k
                        // matches spectrum number k+1 in the table above.
                        targetCompTblObj.GetCompTblLocal(validIndexList[iSpectrum], out compTable);

                        MassStandardSpectrum stdSpectrum = compTable.GetStandardSpectrumDataRef();

                        if (stdSpectrum != null)
                        {
                            // Version情報番号書込み
                            streamSaveWriter.Write(stdSpectrumFileVersion);

                            // 該当スペクトル情報のサイズ設定
                            // SizeはスペクトルのSizeと最大Massの前に書く0の数を足したもの
                            short limit = (short)stdSpectrum.MzListCount;
                            // The size counts peaks plus the zero words written ahead of the last
                            // peak (one for each 255 it lies above 255), so the loader reads those
                            // extra words. For example, 30 peaks with a last mass of 300 give a size
                            // of 30 + (300-1)/255 = 31. The list is assumed to be non-empty and
                            // ordered by mass.
                            short value = (short)((stdSpectrum.MzList[stdSpectrum.MzList.Count - 1].Mass / 10000 - 1) / PeakDataOffset);
                            streamSaveWriter.Write((short)(limit + value));
                            // 未使用4Byte
                            streamSaveWriter.Write(new byte[4]);

                            int newIntensity;
                            double factor = 0;
                            double saveMax = 0;

                            // 最大値を計算し、最大値が250になるよう倍率を求める
                            foreach (MassStandardSpectrumMz iMz in stdSpectrum.MzList)
                            {
                                if (saveMax < iMz.Intensity)
                                {
                                    saveMax = iMz.Intensity;
                                }
                            }

                            // This is the largest intensity divided by 4 and rounded up. A maximum
                            // of 1000 gives 250 and leaves factor 0, meaning no rescaling; a
                            // maximum of 400 gives 100 and factor 2.5.
                            saveMax = (int)Math.Ceiling(saveMax / IntensityConversionValue);

                            if (saveMax != SaveIntensityMax)
                            {
                                factor = SaveIntensityMax / saveMax;
                            }


                            // Both count the zero words written so far, upper offset by one; each
                            // zero word takes one of the 58 slots.
                            int upper = 1;
                            int cumulative = 0;

                            // スペクトルデータ書き込み
                            for (int iSpectrumData = 0; iSpectrumData < MzDataCountMax; iSpectrumData++)
                            {
                                // Stops once peaks, padding and zero words fill 58 words, so every
                                // record keeps its fixed length.
                                if (iSpectrumData >= MzDataCountMax - ((upper - 1)))
                                {
                                    // 上位加算で書き込んだ分の領域を確保
                                    break;
                                }
                                else
                                {
                                    // Slots past the last peak are padded with zero words, which
                                    // fall beyond the recorded size and are dropped by Load.
                                    if (iSpectrumData >= stdSpectrum.MzListCount)
                                    {
                                        streamSaveWriter.Write(new byte[2]);
                                    }
                                    else
                                    {
                                        // With a maximum of 400, an intensity of 100 becomes 25
                                        // and then 63 after factor 2.5, while the 400 peak becomes
                                        // exactly 250.
                                        int intensity = (int)Math.Ceiling((double)(stdSpectrum.MzList[iSpectrumData].Intensity) / IntensityConversionValue);
                                        if (factor != 0)
                                        {
                                            intensity = (int)Math.Ceiling(intensity * factor);
                                        }

                                        // Only results of zero or below are affected, and they are
                                        // stored as 0.
                                        if (intensity < 1)
                                        {
                                            intensity = 0;
                                        }

                                        // A mass that does not fit in the high byte at the current
                                        // base causes a zero word to be written, the base to be
                                        // raised, and the same peak to be tried again. As the
                                        // loader adds 255 for each zero word, the high byte holds
                                        // the mass less 255 per zero word written.
                                        if (stdSpectrum.MzList[iSpectrumData].Mass / 10000 - PeakDataOffset * cumulative >= ByteMaxSize)
                                        {
                                            streamSaveWriter.Write(new byte[2]);
                                            upper++;
                                            cumulative++;
                                            iSpectrumData--;
                                            continue;
                                        }
                                        // This overwrites the mass in the compound's own spectrum
                                        // with its unit value, so after Save the in-memory masses
                                        // are no longer multiplied by 10000.
                                        stdSpectrum.MzList[iSpectrumData].Mass = stdSpectrum.MzList[iSpectrumData].Mass / 10000;

                                        // Massは/10000し、上位バイトにMass、下位バイトに強度を詰めて書き込む。
                                        newIntensity = stdSpectrum.MzList[iSpectrumData].Mass + cumulative;
                                        // Shifting and the ushort cast keep only (mass +
                                        // cumulative) mod 256 in the high byte, which equals the
                                        // mass less 255 per zero word. Mass 300 after one zero
                                        // word gives 301, stored as 45, and Load restores 45 + 255
                                        // = 300.
                                        ushort packedValue = (ushort)((intensity) | (newIntensity << 8));
                                        streamSaveWriter.Write(packedValue);
                                    }
                                }
                            }
                            // 12-byte trailer that Load skips.
                            streamSaveWriter.Write(new byte[12]);
                        }
                    }

                    // The stream is written only after the whole image is built, so an exception
                    // before this point leaves the stored stream as it was.
                    var saveStdSpectrumData = vectorStream.ToArray();

                    IStream streamStdSpecInfoSave;
                    toStorageObject.GetStreamSave(StreamNameStdSpectrumInfo, out streamStdSpecInfoSave);
                    CompoundFile.WriteStream(streamStdSpecInfoSave, saveStdSpectrumData);
                    // Sizes the stream to the written length so that it ends exactly at the new
                    // data.
                    streamStdSpecInfoSave.SetSize(saveStdSpectrumData.Length);
                    toStorageObject.CloseStream(streamStdSpecInfoSave);
                }
            }
            catch (Exception)
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        #endregion
    }
    #endregion
}
