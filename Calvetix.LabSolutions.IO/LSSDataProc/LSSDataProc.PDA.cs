/*
 * Binds four streams of an LSSDataProcObject to PDA parameter objects: the noise spectrum
 * (parameters plus point data), purity conditions, spectrum parameters and the spectrum table.
 * Each serializer loads lazily: Load does its work only while IsLoaded is false, opening the
 * stream by its new and old names and falling back to default values when the stream cannot be
 * opened. Property accessors call Load(false) before they touch a field, so a stored value is read
 * in before it is returned or replaced. Setters mark the serializer modified only when Compare
 * reports a difference. Save writes to NewStreamName based on IsStreamModified; the purity and
 * table serializers also write when that stream does not exist yet.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using System;
using System.Collections.Generic;
using System.IO;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject
    {
        /// <summary>PDAノイズスペクトル情報ストリームのシリアライザ</summary>
        private partial class PDANoiseSpecParamSerializer : StreamSerializerBase
        {
            #region プライベートフィールド

            /// <summary>PDAノイズスペクトル情報</summary>
            private PDANoiseSpectrumParam _pdaNoiseSpectrumParam;

            /// <summary>PDAノイズスペクトルデータ</summary>
            private UVSpectrumData _pdaNoiseSpectrumData;

            #endregion

            #region コンストラクタ

            /// <summary>コンストラクタ</summary>
            /// <param name="lssDataProc">親となるLSSデータ処理オブジェクト</param>
            /// <param name="streamName">ストリーム名</param>
            public PDANoiseSpecParamSerializer(LSSDataProcObject lssDataProc, string streamName)
                : base(lssDataProc, streamName)
            {
                // Gives both fields non-null defaults before any Load; a successful Load
                // overwrites them.
                _pdaNoiseSpectrumParam = new PDANoiseSpectrumParam();
                _pdaNoiseSpectrumData = new UVSpectrumData();
            }

            #endregion

            #region パブリックプロパティ

            /// <summary>PDAノイズスペクトル情報</summary>
            public PDANoiseSpectrumParam PDANoiseSpectrumParam
            {
                get
                {
                    // Load does nothing once IsLoaded is true; passing false selects the
                    // isSelfDataProc = false path of OpenStreamForLoading.
                    this.Load(false);
                    return _pdaNoiseSpectrumParam;
                }
                set
                {
                    this.Load(false);
                    // The new value is stored and IsModified set only when Compare returns true; a
                    // value that Compare finds equal leaves both the field and the modified state
                    // unchanged.
                    if (_pdaNoiseSpectrumParam.Compare(value))
                    {
                        _pdaNoiseSpectrumParam = value;
                        this.IsModified = true;
                    }
                }
            }

            /// <summary>PDAノイズスペクトルデータ</summary>
            public UVSpectrumData PDANoiseSpectrumData
            {
                get
                {
                    this.Load(false);
                    return _pdaNoiseSpectrumData;
                }
                set
                {
                    this.Load(false);
                    if (_pdaNoiseSpectrumData.Compare(value))
                    {
                        _pdaNoiseSpectrumData = value;
                        this.IsModified = true;
                    }
                }
            }

            /// <summary>現在ノイズスペクトルデータ</summary>
            public UVSpectrumData PDACurrentNoiseSpectrumData { get; set; }

            /// <summary>ノイズデータ計算フラグ</summary>
            public bool CalcNoiseData { get; set; }

            #endregion

            /// <summary>ロード済フラグを設定する。</summary>
            /// <param name="isLoad">ロード済フラグ</param>
            internal void SetLoadFlag(bool isLoad)
            {
                // Lets the parent force the next Load to read the stream again (false), or
                // suppress reading entirely (true).
                this.IsLoaded = isLoad;
            }

            #region StreamSerializerBaseのオーバーライド

            /// <summary>デシリアライズ処理</summary>
            /// <param name="isSelfDataProc">自オブジェクトのDataProcから読み込みか</param>
            public override void Load(bool isSelfDataProc = true)
            {
                if (!IsLoaded)
                {
                    using (StreamWrapper stream = LSSDataProc.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                    {
                        if (stream.IsOpened)
                        {
                            using (BinaryReader reader = stream.CreateBinaryReader())
                            {
                                // The read order must match Save: the parameter structure, then
                                // the spectrum header, then dwTotalPoints doubles of intensity,
                                // then dwTotalPoints 32-bit wavelengths.
                                _pdaNoiseSpectrumParam = NativeStructures.S_PDA_NOISE_SPC_PARAM.Converter.DeserializeTo(reader, null, true);
                                _pdaNoiseSpectrumData = NativeStructures.S_UVSPEC_DATA.Converter.DeserializeTo(reader, null, false);
                                // IsLoaded is set before the point arrays are read, so that the
                                // catch block below can turn it back off if reading fails.
                                IsLoaded = true;

                                if (_pdaNoiseSpectrumData != null && _pdaNoiseSpectrumData.dwTotalPoints > 0)
                                {
                                    // The lists are emptied so that points read below are not
                                    // appended after values already in the object.
                                    if (_pdaNoiseSpectrumData.pdSpecInt.Count > 0)
                                    {
                                        _pdaNoiseSpectrumData.pdSpecInt.Clear();
                                    }
                                    if (_pdaNoiseSpectrumData.plWavelength.Count > 0)
                                    {
                                        _pdaNoiseSpectrumData.plWavelength.Clear();
                                    }

                                    try
                                    {
                                        // Example: with dwTotalPoints = 811 this reads 811 doubles
                                        // (8 bytes each) and then 811 Int32 values (4 bytes each),
                                        // 9732 bytes after the header.
                                        for (int no = 0; no < _pdaNoiseSpectrumData.dwTotalPoints; no++)
                                        {
                                            _pdaNoiseSpectrumData.pdSpecInt.Add(reader.ReadDouble());
                                        }

                                        for (int no = 0; no < _pdaNoiseSpectrumData.dwTotalPoints; no++)
                                        {
                                            _pdaNoiseSpectrumData.plWavelength.Add(reader.ReadInt32());
                                        }
                                    }
                                    catch
                                    {
                                        // On any read failure, such as the stream ending early,
                                        // the point data is reset to empty with a count of zero
                                        // and IsLoaded is cleared so the next access tries again.
                                        // The zero count then sends execution into the
                                        // default-spectrum block below.
                                        _pdaNoiseSpectrumData.pdSpecInt = new List<double>();
                                        _pdaNoiseSpectrumData.plWavelength = new List<int>();
                                        _pdaNoiseSpectrumData.dwTotalPoints = 0;

                                        IsLoaded = false;
                                    }
                                }
                            }

                            // Covers three cases: the header deserialized to null, the stored
                            // count was zero, or reading the points failed. Each is replaced by
                            // the generated default spectrum.
                            if (_pdaNoiseSpectrumData == null || _pdaNoiseSpectrumData.dwTotalPoints == 0)
                            {
                                UVSpectrumData noiseSpecData;
                                CalcDefaultNoiseSpectrum(out noiseSpecData);
                                _pdaNoiseSpectrumData = noiseSpecData;
                            }
                        }
                        else
                        {
                            // With no stream, only the parameters are reset. The spectrum data is
                            // replaced only when it is null, so the empty object from the
                            // constructor, or an earlier value, is kept.
                            InitializeNoiseSpectrumParam();
                            IsLoaded = true;
                        }
                    }

                    // The current noise spectrum is never read from the stream; Load only makes
                    // sure it is non-null.
                    if (PDACurrentNoiseSpectrumData == null)
                    {
                        PDACurrentNoiseSpectrumData = new UVSpectrumData();
                    }

                }
            }

            /// <summary>シリアライズ処理</summary>
            public override void Save()
            {
                // Unlike the purity and table serializers, nothing is written when the stream is
                // missing but unchanged.
                if (IsStreamModified)
                {
                    using (StreamWrapper stream = LSSDataProc.OpenStreamForSaving(NewStreamName))
                    {
                        if (stream.IsOpened)
                        {
                            using (BinaryWriter writer = stream.CreateBinaryWriter())
                            {
                                // Reading through the properties goes through Load(false) first;
                                // the bytes follow the layout that Load reads.
                                NativeStructures.S_PDA_NOISE_SPC_PARAM.Converter.SerializeFrom(writer, this.PDANoiseSpectrumParam);
                                NativeStructures.S_UVSPEC_DATA.Converter.SerializeFrom(writer, this.PDANoiseSpectrumData);

                                // The point arrays follow the header, and their length is taken
                                // from dwTotalPoints rather than from the list sizes.
                                if (PDANoiseSpectrumData != null && PDANoiseSpectrumData.dwTotalPoints > 0)
                                {
                                    try
                                    {
                                        for (int no = 0; no < PDANoiseSpectrumData.dwTotalPoints; no++)
                                        {
                                            writer.Write(PDANoiseSpectrumData.pdSpecInt[no]);
                                        }

                                        for (int no = 0; no < PDANoiseSpectrumData.dwTotalPoints; no++)
                                        {
                                            writer.Write(PDANoiseSpectrumData.plWavelength[no]);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }

            #endregion

            #region プライベートメソッド

            /// <summary>ノイズスペクトル情報を初期化</summary>
            private void InitializeNoiseSpectrumParam()
            {
                _pdaNoiseSpectrumParam = new PDANoiseSpectrumParam();

                if (_pdaNoiseSpectrumData == null)
                {
                    UVSpectrumData noiseSpecData;
                    CalcDefaultNoiseSpectrum(out noiseSpecData);
                    _pdaNoiseSpectrumData = noiseSpecData;
                }
                if (PDACurrentNoiseSpectrumData == null)
                {
                    PDACurrentNoiseSpectrumData = new UVSpectrumData();
                }

                // CalcNoiseData is reset only on this path; a successful Load leaves it as it was.
                CalcNoiseData = false;
            }

            #endregion

            /// <summary>ノイズスペクトルデータの存在チェック</summary>
            /// <returns>存在チェック結果 true / false</returns>
            public bool IsExistNoiseSpectrumData()
            {
                // Reading the property triggers Load, so this check reflects stored data even on
                // first use.
                if (this.PDANoiseSpectrumData != null && this.PDANoiseSpectrumData.dwTotalPoints != 0)
                {
                    return true;
                }

                return false;
            }

            /// <summary>デフォルトのノイズスペクトルを計算する</summary>
            /// <returns>処理結果</returns>
            public Generic.IoModuleResult CalcDefaultNoiseSpectrum(out UVSpectrumData noiseSpecData)
            {
                // Builds a flat spectrum of 811 zero-intensity points, spaced 100 apart from
                // 19000. The last point is 19000 + 810 × 100 = 100000, which matches lEndWave. It
                // always returns S_OK.
                noiseSpecData = new UVSpectrumData();

                uint dwTotalPoints = 811;
                noiseSpecData.dwTotalPoints = dwTotalPoints;
                noiseSpecData.lRT = 0;
                noiseSpecData.lStartWave = 19000;
                noiseSpecData.lEndWave = 100000;
                noiseSpecData.dMaxInt = 0.0;
                noiseSpecData.dMinInt = 0.0;

                for (int n = 0; n < dwTotalPoints; n++)
                {
                    // n = 0 gives 19000, n = 1 gives 19100 and n = 810 gives 100000.
                    noiseSpecData.plWavelength.Add((19000 + (n * 100)));
                    noiseSpecData.pdSpecInt.Add(0.0);
                }

                return Generic.IoModuleResult.S_OK;
            }
        }

        /// <summary>PDA純度解析条件ストリームのシリアライザ</summary>
        private class PDAPurityParamSerializer : StreamSerializerBase
        {
            #region プライベートフィールド

            /// <summary>純度解析条件</summary>
            private PDAPurityParam _purityParam;

            #endregion

            #region コンストラクタ

            /// <summary>コンストラクタ</summary>
            /// <param name="dataProc">親となるLSSデータ処理オブジェクト</param>
            /// <param name="streamName">ストリーム名</param>
            public PDAPurityParamSerializer(LSSDataProcObject dataProc, string streamName)
                : base(dataProc, streamName)
            {
                // Sets a default object so the field is non-null before Load runs; a successful
                // read replaces it.
                Initialize();
            }

            #endregion

            #region パブリックプロパティ

            /// <summary>純度解析条件</summary>
            public PDAPurityParam PDAPurityParam
            {
                get
                {
                    this.Load(false);
                    return _purityParam;
                }
                set
                {
                    this.Load(false);
                    if (_purityParam.Compare(value))
                    {
                        _purityParam = value;
                        this.IsModified = true;
                    }
                }
            }

            #endregion

            #region StreamSerializerBaseのオーバーライド

            /// <summary>デシリアライズ処理</summary>
            /// <param name="isSelfDataProc">自オブジェクトのDataProcから読み込みか</param>
            public override void Load(bool isSelfDataProc)
            {
                if (!IsLoaded)
                {
                    using (StreamWrapper stream = LSSDataProc.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                    {
                        if (stream.IsOpened)
                        {
                            using (BinaryReader reader = stream.CreateBinaryReader())
                            {
                                _purityParam = NativeStructures.S_PDA_PURITY_PARAM.Converter.DeserializeTo(reader, null, true);
                            }
                        }
                        else
                        {
                            Initialize();
                        }

                        // IsLoaded is set on both branches, so a stream that failed to open is not
                        // tried again until the flag is cleared.
                        IsLoaded = true;
                    }
                }
            }

            /// <summary>シリアライズ処理</summary>
            public override void Save()
            {
                // Reading the property before the existence check forces Load, so the stored
                // value, or the default, is what gets written even if nothing has accessed the
                // property yet.
                Generic.Param.PDA.PDAPurityParam purityParam = this.PDAPurityParam;
                // Writes when the stream is absent, so defaults get persisted, or when the content
                // has changed.
                if (LSSDataProc.IsStreamExist(NewStreamName) == false || IsStreamModified)
                {
                    using (StreamWrapper stream = LSSDataProc.OpenStreamForSaving(NewStreamName))
                    {
                        if (stream.IsOpened)
                        {
                            using (BinaryWriter writer = stream.CreateBinaryWriter())
                            {
                                NativeStructures.S_PDA_PURITY_PARAM.Converter.SerializeFrom(writer, purityParam);
                            }
                        }
                    }
                }
            }

            #endregion

            #region プライベートメソッド

            /// <summary>純度解析条件の初期化</summary>
            private void Initialize()
            {
                _purityParam = new Generic.Param.PDA.PDAPurityParam();
            }

            #endregion
        }

        /// <summary>PDAスペクトル情報ストリームのシリアライザ</summary>
        private class PDASpectrumParamSerializer : StreamSerializerBase
        {
            #region コンストラクタ

            /// <summary>コンストラクタ</summary>
            /// <param name="lssDataProc">親となるLSSデータ処理オブジェクト</param>
            /// <param name="streamName">ストリーム名</param>
            public PDASpectrumParamSerializer(LSSDataProcObject lssDataProc, string streamName)
                : base(lssDataProc, streamName)
            {
            }

            #endregion

            #region パブリックプロパティ

            /// <summary>PDAスペクトル情報</summary>
            public PDASpectrumParam PDASpectrumParam { get; set; }

            #endregion

            #region StreamSerializerBaseのオーバーライド

            /// <summary>デシリアライズ処理</summary>
            /// <param name="isSelfDataProc">自オブジェクトのDataProcから読み込みか</param>
            public override void Load(bool isSelfDataProc = true)
            {
                // PDASpectrumParam is a plain auto-property here: reading or setting it neither
                // calls Load nor sets IsModified, so callers must call Load before they use it.
                if (!IsLoaded)
                {
                    using (StreamWrapper stream = LSSDataProc.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                    {
                        if (stream.IsOpened)
                        {
                            using (BinaryReader reader = stream.CreateBinaryReader())
                            {
                                PDASpectrumParam = NativeStructures.S_PDA_SPC_PARAM.Converter.DeserializeTo(reader, null, true);
                            }
                        }
                        else
                        {
                            InitializeSpectrumParam();
                        }

                        IsLoaded = true;
                    }
                }
            }

            /// <summary>シリアライズ処理</summary>
            public override void Save()
            {
                if (IsStreamModified)
                {
                    using (StreamWrapper stream = LSSDataProc.OpenStreamForSaving(NewStreamName))
                    {
                        if (stream.IsOpened)
                        {
                            using (BinaryWriter writer = stream.CreateBinaryWriter())
                            {
                                // Writes the same structure that Load reads with S_PDA_SPC_PARAM.
                                NativeStructures.S_PDA_SPC_PARAM.Converter.SerializeFrom(writer, this.PDASpectrumParam);
                            }
                        }
                    }
                }
            }

            #endregion

            #region プライベートメソッド

            /// <summary>PDAスペクトル情報の初期化</summary>
            private void InitializeSpectrumParam()
            {
                // Default ranges: the lambda range runs from 19000 to 80000 and the similarity
                // range from 19000 to 100000, with DecimalOfSimilarity set to 4. The similarity
                // range uses the same scale as the default noise spectrum's wavelengths.
                this.PDASpectrumParam = new Generic.Param.PDA.PDASpectrumParam();
                this.PDASpectrumParam.FilterType = 0;
                this.PDASpectrumParam.BGCorrect = 0;
                this.PDASpectrumParam.Interporate = 0;
                this.PDASpectrumParam.SmoothPoints = 0;
                this.PDASpectrumParam.StartLamdaWavelength = 19000;
                this.PDASpectrumParam.EndLamdaWavelength = 80000;
                this.PDASpectrumParam.DecimalOfLambda = 0;
                this.PDASpectrumParam.StartSimilarityWavelength = 19000;
                this.PDASpectrumParam.EndSimilarityWavelength = 100000;
                this.PDASpectrumParam.DecimalOfSimilarity = 4;
            }
            #endregion
        }

        /// <summary>PDAスペクトル表ストリームのシリアライザ</summary>
        private class PDASpectrumTableSerializer : StreamSerializerBase
        {
            #region プライベートフィールド

            /// <summary>スペクトル表</summary>
            private PDASpectrumTable _spectrumTable;

            #endregion

            #region コンストラクタ

            /// <summary>コンストラクタ</summary>
            /// <param name="dataProc">親となるLSSデータ処理オブジェクト</param>
            /// <param name="streamName">ストリーム名</param>
            public PDASpectrumTableSerializer(LSSDataProcObject dataProc, string streamName)
                : base(dataProc, streamName)
            {
                // Sets a default table so the field is non-null before Load runs.
                Initialize();
            }

            #endregion

            #region パブリックプロパティ

            /// <summary>スペクトル表</summary>
            public PDASpectrumTable PDASpecTable
            {
                get
                {
                    // Load(false) runs at most once until IsLoaded is set, so the table read from
                    // the stream is returned rather than the constructor default.
                    this.Load(false);
                    return _spectrumTable;
                }
                set
                {
                    this.Load(false);
                    // The table is replaced and marked modified only when Compare returns true for
                    // the incoming value.
                    if (_spectrumTable.Compare(value))
                    {
                        _spectrumTable = value;
                        this.IsModified = true;
                    }
                }
            }

            #endregion

            #region StreamSerializerBaseのオーバーライド

            /// <summary>デシリアライズ処理</summary>
            /// <param name="isSelfDataProc">自オブジェクトのDataProcから読み込みか</param>
            public override void Load(bool isSelfDataProc)
            {
                if (!IsLoaded)
                {
                    using (StreamWrapper stream = LSSDataProc.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                    {
                        if (stream.IsOpened)
                        {
                            using (BinaryReader reader = stream.CreateBinaryReader())
                            {
                                _spectrumTable = NativeStructures.S_PDA_SPC_TABLE.Converter.DeserializeTo(reader, null, true);
                            }
                        }
                        else
                        {
                            Initialize();
                        }

                        // IsLoaded is set whether the table was read or defaulted, so a stream
                        // that failed to open is not retried on later accesses.
                        IsLoaded = true;
                    }
                }
            }

            /// <summary>シリアライズ処理</summary>
            public override void Save()
            {
                // Fetching the table through the property triggers Load before the stream is
                // opened for writing, so an unread stored table is carried over instead of being
                // lost.
                PDASpectrumTable spectrumTable = this.PDASpecTable;
                // A missing stream is always written, even with the default table; an existing one
                // is rewritten only when modified.
                if (LSSDataProc.IsStreamExist(NewStreamName) == false || IsStreamModified)
                {
                    using (StreamWrapper stream = LSSDataProc.OpenStreamForSaving(NewStreamName))
                    {
                        if (stream.IsOpened)
                        {
                            using (BinaryWriter writer = stream.CreateBinaryWriter())
                            {
                                NativeStructures.S_PDA_SPC_TABLE.Converter.SerializeFrom(writer, spectrumTable);
                            }
                        }
                    }
                }
            }

            #endregion

            #region プライベートメソッド

            /// <summary>スペクトル表の初期化</summary>
            private void Initialize()
            {
                _spectrumTable = new PDASpectrumTable();
            }

            #endregion
        }
    }
}
