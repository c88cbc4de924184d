/*
 * Reads and writes the standard mass spectra attached to compound tables through the single stream
 * "Standard Spectrum Info2". Load reads the first 16-bit value of the stream as a version. A value
 * of 100 selects a 20-byte header followed by a protobuf GCMSStandardSpectrumTable; any other
 * value selects the packed-word layout with a 4000-entry index table. Both readers fill a spectrum
 * pool numbered from 1 and a map from compound index to spectrum number, which Load checks against
 * each other and then uses to attach spectra. Save always writes version 100 with protobuf,
 * rescaling intensities so the largest stored value is 250.
 */
using Google.Protobuf;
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
    internal class LabSolutionsGCMSStandardSpectrumIO : IMassStandardSpectrumIO
    {
        #region フィールド

        /// <summary>
        /// Version
        /// </summary>
        /// <remarks>
        /// 3:現在の定義。互換の為にここに定義する。
        /// </remarks>
        private const short STDSPECTRUM_VERSION = 3;          //protobuffer special

        /// <summary>ストリーム名</summary>
        private static readonly string StreamNameStdSpectrumInfo = "Standard Spectrum Info2";

        /// <summary>
        /// Version value that marks the protobuf layout; Save writes it first and Load compares the
        /// first 16-bit value against it.
        /// </summary>
        private static readonly int S_MASS_STANDARD_SPECTRUM_CURRENT_VERSION = 100;
        private static readonly int IndexMax = 4000;
        private static readonly int IndexMaxOld = 1000;
        /// <summary>
        /// Word slots per packed-word record, read in full even past the record's size.
        /// </summary>
        private static readonly int MzDataCountMax = 58;
        /// <summary>
        /// Mass step added by each zero word in the packed-word layout.
        /// </summary>
        private static readonly ushort PeakDataOffset = 255;
        /// <summary>
        /// Largest stored intensity after Save rescales a spectrum.
        /// </summary>
        private readonly short SaveIntensityMax = 250;
        /// <summary>
        /// Divisor applied to intensities before rescaling in Save.
        /// </summary>
        private readonly short IntensityConversionValue = 4;
        private readonly short ByteMaxSize = 256;

        /// <summary>
        /// Together with the next value this gives the restore factor 1000 / 250 = 4 for
        /// packed-word intensities.
        /// </summary>
        private readonly long MAX_INT_STDSPEC_GCMSSOLCONV = 1000;
        private readonly long CONV_INT_STDSPEC_GCMSSOLCONV = 250;

        #endregion

        #region メソッド

        /// <summary>
        /// 標準スペクトルデータをロードする
        /// </summary>
        /// <param name="fromStorageObject">ロード元のIStorageオブジェクト</param>
        /// <param name="targetCompTblObj">ロード先のCompoundTable情報</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// 呼出しをサポートしてるのはIsAIFormatFile(fromStorageObject) == FALSEの時のみ．
        /// ロード先とロード元のコンパウンドはそれぞれ同一であることを前提とする．
        /// </remarks>
        public IoModuleResult Load(LssStgObject fromStorageObject, ref CompoundTableObject targetCompTblObj)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            IStream streamStdSpectrumInfo;
            foreach (MassCompoundTable iCompTable in targetCompTblObj.GetMassCompoundTblMapRef().Values)
            {
                // Clearing first means that compounds not named in the stream, or all of them when
                // nothing is loaded, end without a spectrum.
                iCompTable.ClearStandardSpectrumData();
            }
            result = fromStorageObject.GetStream(StreamNameStdSpectrumInfo, out streamStdSpectrumInfo);
            // A failing lookup closes the handle and returns its status.
            if (Tool.Failed(result))
            {
                fromStorageObject.CloseStream(streamStdSpectrumInfo);
                return result;
            }
            // A null stream is treated as absent: nothing is read and the lookup status is
            // returned.
            if (streamStdSpectrumInfo != null)
            {
                try
                {
                    Dictionary<short, MassStandardSpectrum> standardSpectrums = new Dictionary<short, MassStandardSpectrum>();
                    int spectrumTotal;
                    Dictionary<short,short> compIdToStdSpectrumId;                    

                    byte[] streamContent = CompoundFile.ReadStream(streamStdSpectrumInfo);
                    // An empty stream returns S_OK with compounds cleared and
                    // IsLoadingStandardSpectrum untouched; the finally block still closes the
                    // handle.
                    if (streamContent.Length == 0)
                    {
                        return IoModuleResult.S_OK;
                    }
                    BinaryReader streamReader = new BinaryReader(new MemoryStream(streamContent));
                    // Both layouts start with a 16-bit version, so only this value is read to pick
                    // a reader.
                    Int16 version = streamReader.ReadInt16();
                    streamReader.Close();
                    // The stream is closed and opened again, so the chosen reader works on a
                    // freshly opened handle and reads the full content once more.
                    fromStorageObject.CloseStream(streamStdSpectrumInfo);
                    fromStorageObject.GetStream(StreamNameStdSpectrumInfo, out streamStdSpectrumInfo);
                    // Only exactly 100 selects protobuf; any other version, including the 3
                    // written by GcmsStandardSpectrumIO, goes to the packed-word reader.
                    if (S_MASS_STANDARD_SPECTRUM_CURRENT_VERSION == version)
                    {
                        result = LoadStandardSpectrumCurrentVersion(streamStdSpectrumInfo, standardSpectrums,
                        out spectrumTotal, out compIdToStdSpectrumId);
                    }
                    else
                    {
                        result = LoadStandardSpectrumFromGCMSConvert(streamStdSpectrumInfo, standardSpectrums,
                        out spectrumTotal, out compIdToStdSpectrumId);
                    }                    
                    // For protobuf both sides count the same entries. For the packed-word layout
                    // the header count must equal the non-zero index entries; otherwise E_FAIL is
                    // returned with every compound still cleared.
                    if (spectrumTotal != compIdToStdSpectrumId.Count)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    // Ids rejected by the table lookup are skipped, and the last lookup's status
                    // becomes the return value. A spectrum number missing from the pool throws
                    // KeyNotFoundException, turned into E_FAIL below.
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
                    targetCompTblObj.IsLoadingStandardSpectrum = true;
                }
                catch (Exception e)
                {
                    // FileNotFoundException is passed on to the caller. Any other exception gives
                    // E_FAIL, leaving spectra attached so far in place while the flag says the
                    // load did not complete.
                    if (e is FileNotFoundException)
                    {
                        throw e;
                    }
                    result = IoModuleResult.E_FAIL;
                    targetCompTblObj.IsLoadingStandardSpectrum = false;
                }
                finally
                {
                    // Closes the reopened handle on every exit from the try, including the early
                    // returns.
                    fromStorageObject.CloseStream(streamStdSpectrumInfo);
                }
            }

            return result;
        }
        /// <summary>
        /// Protobufferスペクトルの取得
        /// </summary>
        /// <param name="streamStdSpectrumInfo">標準スペクトルストリーム</param>
        /// <param name="listStdSpectrumData">標準スペクトル</param>
        /// <param name="spectrumTotal">成功に取得したスペクトルの数量</param>
        /// <param name="compIdToStdSpectrumId">成功に取得したスペクトルのIDリスト</param>
        /// <returns>処理結果</returns>
        private IoModuleResult LoadStandardSpectrumCurrentVersion(IStream streamStdSpectrumInfo,
            Dictionary<short, MassStandardSpectrum> listStdSpectrumData,
            out int spectrumTotal, out Dictionary<short, short> compIdToStdSpectrumId)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            spectrumTotal = 0;
            byte[] streamContent = CompoundFile.ReadStream(streamStdSpectrumInfo);
            BinaryReader streamReader = new BinaryReader(new MemoryStream(streamContent));
            //Proto型をロード（cc_tableを考慮して、注意！）
            Int32 sizeBuff = streamContent.Length - 20;
            streamReader.ReadInt16();
            streamReader.ReadInt16();
            streamReader.ReadInt32();
            // This is the intensity unit stored by Save, 4, used below to scale intensities back;
            // the two values before it are read only to advance.
            Int32 conversionValue = streamReader.ReadInt32();

            streamReader.ReadBytes(8);
            Mass.StandardSpectrum.GCMSStandardSpectrumTable dataofbuff;
            using (Stream ms = new MemoryStream(streamReader.ReadBytes(sizeBuff)))
            {
                dataofbuff = new Mass.StandardSpectrum.GCMSStandardSpectrumTable();
                // MergeFrom parses the message bytes into the empty table.
                dataofbuff.MergeFrom(ms);
            }
            //取得したデータを、返却する形へ変換(コンバート)
            int cnt = 0;
            compIdToStdSpectrumId = new Dictionary<short, short>();
            // Each map entry becomes one pool spectrum, numbered from 1 in the order the map
            // enumerates, and its compound key points to that number, so each compound gets its
            // own spectrum number.
            foreach (var spectrumIt in dataofbuff.StandardSpectrumForCompound)
            {
                //RepeatedFieldを取得し
                Google.Protobuf.Collections.RepeatedField<Mass.StandardSpectrum.GCMSStandardSpectrumData> rfpeakData = spectrumIt.Value.Data;
                int dataSize = rfpeakData.Count;
                Calvetix.LabSolutions.IO.Generic.Param.MS.MassStandardSpectrum massSpectrum
                    = new Calvetix.LabSolutions.IO.Generic.Param.MS.MassStandardSpectrum();
                int intensityset = 0;
                for (int i = 0; i < dataSize; ++i)
                {
                    int mass = rfpeakData[i].Mz;
                    Calvetix.LabSolutions.IO.Generic.Param.MS.MassStandardSpectrumMz massPeakData = new Calvetix.LabSolutions.IO.Generic.Param.MS.MassStandardSpectrumMz();
                    // Mz 45 with intensity 250 and a unit of 4 loads as mass 450000 and intensity
                    // 1000.
                    massPeakData.Mass = mass * 10000;
                    intensityset = rfpeakData[i].Intensity;
                    massPeakData.Intensity = intensityset * conversionValue;
                    massSpectrum.MzList.Add(massPeakData);
                }
                //組み立てたデータを任意のMapへ登録
                listStdSpectrumData.Add((short)(cnt + 1), massSpectrum);
                // The compound key is narrowed to short to match the map types.
                compIdToStdSpectrumId.Add((short)spectrumIt.Key, (short)(cnt+ 1));
                ++cnt;
            }
            spectrumTotal = listStdSpectrumData.Count;
            return result;
        }

        private IoModuleResult LoadStandardSpectrumFromGCMSConvert(IStream streamStdSpectrumInfo,
            Dictionary<short, MassStandardSpectrum> listStdSpectrumData, 
            out int spectrumTotal, out Dictionary<short, short> compIdToStdSpectrumId)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // Packed-word layout: a 12-byte header (version, index count, spectrum count, 6
            // reserved bytes) and a 4000-entry index table. Then come 136-byte records: version,
            // size, 4 reserved bytes, 58 peak words and a 12-byte trailer.
            BinaryReader streamReader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(streamStdSpectrumInfo)));
            
            spectrumTotal = 0;
            compIdToStdSpectrumId = null;

            // バージョン、インデックス数、スペクトル数読み込み
            streamReader.ReadInt16();
            streamReader.ReadInt16();
            // Header count; Load compares it with the number of non-zero index entries.
            spectrumTotal = streamReader.ReadInt16();
            streamReader.ReadBytes(6);

            // 標準スペクトルIDを格納するMap定義（key = CompTable index、 value = 標準スペクトル index)
            compIdToStdSpectrumId = new Dictionary<short, short>();
            // 該当index格納
            short stdSpectrumIndex;
            // Entry i describes compound i+1, with 0 meaning no spectrum and any other value a
            // 1-based spectrum number; the index count in the header is ignored.
            for (short iIndex = 0; iIndex < IndexMax; iIndex++)
            {
                stdSpectrumIndex = streamReader.ReadInt16();
                if (stdSpectrumIndex != 0)
                {
                    compIdToStdSpectrumId.Add((short)(iIndex + 1), stdSpectrumIndex);
                }
            }
            // 強度の復元倍率
            long conversionValue = MAX_INT_STDSPEC_GCMSSOLCONV / CONV_INT_STDSPEC_GCMSSOLCONV;

            for (int iStdSpectrum = 0; iStdSpectrum < spectrumTotal; iStdSpectrum++)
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
                // All 58 words are read to keep records aligned; those at or past the size are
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
                    // A zero word raises the mass base by 255 for the later peaks of this
                    // spectrum; the base restarts at 0 for each record.
                    if (packedValue == 0)
                    {
                        // 0ならば、Massに0x00FFを加算する
                        tempMass += PeakDataOffset;
                        continue;
                    }

                    // Massは(上位バイト+加算値)*10000、Intensityは下位バイト*復元倍率にする。
                    MassStandardSpectrumMz mzInfo = new MassStandardSpectrumMz();
                    // A word with high byte 45 and low byte 100 gives mass 450000 and intensity
                    // 400; after one zero word the same high byte gives mass 3000000.
                    mzInfo.Mass = (Tool.HIBYTE(packedValue) + tempMass) * 10000;
                    int tempIntensity = Tool.LOBYTE(packedValue);
                    // Unlike GcmsStandardSpectrumIO there is no floor of 2, so a zero low byte
                    // loads as intensity 0.
                    mzInfo.Intensity = tempIntensity * (int)conversionValue;

                    // データ保存
                    massSpectrum.MzList.Add(mzInfo);
                }
                // add to stdSpectrumPool
                listStdSpectrumData.Add((short)(iStdSpectrum + 1), massSpectrum);

                // Skips the 12-byte trailer.
                streamReader.ReadBytes(12);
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
        /// 呼出しをサポートしているのはIsAIFormatFile(toStorageObject) == FALSEの時のみ．
        /// セーブ先のコンパウンドはオリジナルのコンパウンドであることを前提とする．
        /// </remarks>
        public IoModuleResult Save(LssStgObject toStorageObject, CompoundTableObject targetCompTblObj)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            MassCompoundTable compTable;
            // Writing 100 makes Load pick the protobuf reader.
            int stdspecFileVersion = S_MASS_STANDARD_SPECTRUM_CURRENT_VERSION;
            SolutionType softType = SolutionType.LabSolutionsGCMS;       //protobuffer special
            Int64 intgasmax = 0;                                 //protobuffer special
            // Stored as the intensity unit; Load multiplies each stored intensity by it.
            Int64 intensityunit = 4;                             //protobuffer special

            Int16 spectrumTotal = 0;
            List<short> validIndexList = new List<short>();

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
                    // exists, it is rewritten with an empty table, which Load reads as no spectra.
                    if (validIndexList.Count == 0 && !toStorageObject.IsStreamExist(StreamNameStdSpectrumInfo))
                    {
                        // 現時点では存在しないため、このストリームは作成しない
                        return IoModuleResult.S_OK;
                    }

                    // 2. データ書き込み
                    // 2-1 該当化合物が参照する標準スペクトルID格納
                    streamSaveWriter.Write((short)stdspecFileVersion);
                    // The 20-byte header matches what LoadStandardSpectrumCurrentVersion skips:
                    // version, software type, a 32-bit 0, the unit 4, then 8 zero bytes.
                    streamSaveWriter.Write((short)softType);
                    streamSaveWriter.Write((int)intgasmax);
                    streamSaveWriter.Write((int)intensityunit);

                    // スペクトル数
                    spectrumTotal = (short)validIndexList.Count;
                    // Eight reserved zero bytes end the header; the spectrum count is not stored,
                    // and Load derives it from the message.
                    streamSaveWriter.Write(new byte[8]);  // protobuffer 8byte
                    //Protoを使用したcc_Tableのシリアライズ処理
                    Mass.StandardSpectrum.GCMSStandardSpectrumTable ccTable = new Mass.StandardSpectrum.GCMSStandardSpectrumTable();

                    //  該当index格納
                    // ind_spect_strm
                    for (short iSpectrumData = 0; iSpectrumData < spectrumTotal; iSpectrumData++)
                    {
                        // Only compounds found above to hold a spectrum are visited, in ascending
                        // index order.
                        targetCompTblObj.GetCompTblLocal(validIndexList[iSpectrumData], out compTable);

                        MassStandardSpectrum stdSpectrum = compTable.GetStandardSpectrumDataRef();

                        //ここから下がシリアライズ
                        if (stdSpectrum != null)
                        {
                            //Protoのccテーブルへ格納
                            Mass.StandardSpectrum.GCMSStandardSpectrum spectrumBuff = new Mass.StandardSpectrum.GCMSStandardSpectrum();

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
                            // This is the same rescaling as the packed-word save: a maximum
                            // intensity of 400 gives 100 and factor 2.5, while a maximum of 1000
                            // gives 250 and no rescaling.
                            saveMax = (int)Math.Ceiling(saveMax / IntensityConversionValue);
                            if (saveMax != SaveIntensityMax)
                            {
                                factor = SaveIntensityMax / saveMax;
                            }

                            // ピークデータ格納
                            for (int i = 0; i < stdSpectrum.MzList.Count; ++i)
                            {
                                // With factor 2.5, an intensity of 100 becomes 25 and then 63;
                                // results of zero or below are stored as 0.
                                int intensity = (int)Math.Ceiling((double)stdSpectrum.MzList[i].Intensity / IntensityConversionValue);
                                if (factor != 0)
                                {
                                    intensity = (int)Math.Ceiling(intensity * factor);
                                }
                                if (intensity < 1)
                                {
                                    intensity = 0;
                                }
                                // The mass is converted to unit form without changing the
                                // spectrum, and the cast value is what goes into the message.
                                int mass = stdSpectrum.MzList[i].Mass / 10000;
                                Mass.StandardSpectrum.GCMSStandardSpectrumData peakdata = new Mass.StandardSpectrum.GCMSStandardSpectrumData();
                                peakdata.Mz = mass;
                                peakdata.Intensity = intensity;
                                spectrumBuff.Data.Add(peakdata);
                            }
                            //組み立てたデータをccTableに登録
                            ccTable.StandardSpectrumForCompound.Add(validIndexList[iSpectrumData], spectrumBuff);
                        }
                    }

                    //proto型のシリアライズ(序列化)                                        
                    byte[] tmpBuff = ccTable.ToByteArray();
                    //ストリームに書き込み
                    streamSaveWriter.Write(tmpBuff);

                    // The message bytes follow the header directly, and
                    // LoadStandardSpectrumCurrentVersion reads them as everything after byte 20.
                    // The stream is written only once the whole image is built, so an exception
                    // before this leaves the stored stream as it was.
                    var saveStdSpectrumData = vectorStream.ToArray();
                    IStream streamStdSpecInfoSave;

                    toStorageObject.GetStreamSave(StreamNameStdSpectrumInfo, out streamStdSpecInfoSave);
                    CompoundFile.WriteStream(streamStdSpecInfoSave, saveStdSpectrumData);
                    // Sizes the stream to the written length so it ends exactly at the new data.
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
