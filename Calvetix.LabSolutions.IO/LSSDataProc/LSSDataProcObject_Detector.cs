/*
 * Defines the detector's stream name tables and two serializers for calibration data. One handles
 * the calibration data file stream: a fixed-size core structure followed by file paths. The other
 * handles the calibration data info dictionary. Each serializer loads lazily: its accessors call
 * Load(false), which reads the stream once, guarded by IsLoaded, and resets to defaults when the
 * stream cannot be opened. Writing the data file stream first writes the info dictionary, stores
 * the returned info pointers in the core, and only then writes the core, so the core carries
 * pointers to the info written with it.
 */
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    partial class LSSDataProcObject
    {
        /// <summary>
        /// 検出器ごとのデータ処理情報を定義するクラスです。
        /// </summary>
        public partial class Detector : StreamWrapper.IStreamNameResolver
        {
            /// <summary>
            /// Parameter ID patterns keyed by detector type. The LC pattern fills placeholders 0
            /// and 1, and the PDA pattern fills only placeholder 2, so one three-argument
            /// string.Format call fits either entry. Other detector types have no entry.
            /// </summary>
            private static readonly Dictionary<int, string> ChannelParameterIdFormats = new Dictionary<int, string>()
            {
                {(int)Generic.DetectorType.Lc, "LC.1.1.DET.{0}.CH#{1}"},
                {(int)Generic.DetectorType.Pda, "PDA.1.1.PDA.1.{2}"},
            };


            // TCH03で新しく作ったストリームの呼び名と容量が複雑な方
            private static readonly Dictionary<string, string> NewStreamNames = new Dictionary<string, string>()
            {
                { "Quantitation Parameter", "QP" },
                { "Compound Table", "CT"},
                { "Grouping Table", "GT" },
                { "Compound Results", "CR" },
                { "Grouping Results", "GR" },
                { "Column Performance Param", "CPP" },
                { "Calib Data File", "CDF"},
                { "Calib Data Info", "CDI"},
                { "Compound Calib Curve Info", "CCCI"},
                { "Compound Calib Peak Info", "CCPI"},
                { "Grouping Calib Curve Info", "GCCI"},
                { "Grouping Calib Peak Info", "GCPI"},
                { STMN_LSS_RETENTIONINDEXPARAM, "RIP"},
            };

            #region CalibDataFileSerializer, CalibDataInfoSerializer

            /// <summary>CalibDataFileストリームの読み込み/書き込みを行います。</summary>
            private class CalibDataFileSerializer : StreamSerializerBase
            {
                /// <summary>
                /// CAL_DATA_FILE_CORE
                /// </summary>
                private NativeStructures.S_LSS_CAL_DATA_FILE.S_LSS_CAL_DATA_CORE _calDataCore;

                /// <summary>
                /// 検量線作成ファイル
                /// </summary>
                private LSSCalibDataFile _calibDataFile;



                /// <summary>The contructor</summary>
                public CalibDataFileSerializer(Detector detector, string streamName) : base(detector, streamName)
                {
                    // Both fields get default values at construction, before any stream is read.
                    InitializeCalibDataFile();
                }

                /// <summary>検量線作成用のデータファイルのリストへのアクセスを提供するプロパティです。</summary>
                internal NativeStructures.S_LSS_CAL_DATA_FILE.S_LSS_CAL_DATA_CORE CalDataCore
                {
                    get
                    {
                        // Every read and write first calls Load(false), so the first access reads
                        // the stream and later ones use the cached value.
                        Load(false);
                        return _calDataCore;
                    }
                    set
                    {
                        Load(false);
                        // Assigning the core leaves IsModified unchanged, unlike the CalibDataFile
                        // setter.
                        _calDataCore = value;
                    }
                }

                /// <summary>検量線作成用のデータファイルのリストへのアクセスを提供するプロパティです。</summary>
                public LSSCalibDataFile CalibDataFile
                {
                    get
                    {
                        Load(false);
                        return _calibDataFile;
                    }
                    set
                    {
                        Load(false);
                        // Equals decides whether the value is new. Only then is it stored and the
                        // stream flagged, so assigning an equal value leaves IsModified as it was.
                        if (!_calibDataFile.Equals(value))
                        {
                            _calibDataFile = value;
                            IsModified = true;
                        }
                    }
                }

                /// <summary>Deserializes the output of the <see cref="Serialize(IStreamContext)"/> method.</summary>
                /// <param name="isSelfDataProc">self proc or not</param>
                public override void Load(bool isSelfDataProc)
                {
                    // IsLoaded makes the stream be read once. A later call returns at once
                    // whatever its isSelfDataProc value.
                    if (!IsLoaded)
                    {
                        // Both NewStreamName and OldStreamName are handed to OpenStreamForLoading,
                        // which chooses between them.
                        using (var stream = Detector.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                        {
                            if (stream.IsOpened)
                            {
                                using (var binaryReader = stream.CreateBinaryReader())
                                {
                                    Deserialize(binaryReader);
                                }
                            }
                            else
                            {
                                // A stream that cannot be opened is not an error: the fields are
                                // reset to defaults, and the serializer still counts as loaded.
                                InitializeCalibDataFile();
                            }
                        }

                        IsLoaded = true;
                    }
                }

                /// <summary>Save the output of the <see cref="Load(bool, LSSDataProc, StreamWrapper)"/> method.</summary>
                public override void Save()
                {
                    //一旦作られたらストリームは保存せず削除しない。LSSでは、LSSMountObjectの切断時、
                    //検量線作成ファイルがあるか確認してストリームが存在しなければエラーにするのでストリームは削除しない。
                    //Calibcurveを削除した場合、CalDataCoreやCalDataInfoを削除するだけで、ストリームは削除しない。
                    if (!LSSDataProc.IsStreamExist(NewStreamName)
                        || IsStreamModified)
                    {
                        // Reached when the stream does not exist yet, even with no change, or when
                        // IsStreamModified is true. A stream that fails to open is skipped without
                        // an error.
                        using (var stream = Detector.OpenStreamForSaving(NewStreamName))
                        {
                            if (stream.IsOpened)
                            {
                                using (var binaryWriter = stream.CreateBinaryWriter())
                                {
                                    Serialize(binaryWriter);
                                }
                            }
                        }
                    }
                }

                /// <summary>_calDataCore, _calibDataFileの初期化をします。</summary>
                private void InitializeCalibDataFile()
                {
                    _calibDataFile = new LSSCalibDataFile();
                    _calDataCore = BinaryConverter.CreateInstance<NativeStructures.S_LSS_CAL_DATA_FILE.S_LSS_CAL_DATA_CORE>();
                }

                /// <summary>Deserializes the output of the <see cref="Serialize"/> method.</summary>
                private void Deserialize(BinaryReader binaryReader)
                {
                    // Constant-size information
                    NativeStructures.S_LSS_CAL_DATA_FILE.S_LSS_CAL_DATA_CORE.Converter.DeserializeTo(binaryReader, out _calDataCore, _calibDataFile, false);

                    // File paths
                    var fileNameByteLength = (int) binaryReader.BaseStream.Length - (int) binaryReader.BaseStream.Position;
                    // Every byte after the fixed-size core is read as the file name area,
                    // including the 4 trailing zero bytes that Serialize writes. GetFileNames is
                    // then called on the core just read to split the buffer.
                    var buffer = binaryReader.ReadBytes(fileNameByteLength);
                    _calibDataFile.FileNames = _calDataCore.GetFileNames(buffer);
                }

                /// <summary>Save the output of the <see cref="Load"/> method.</summary>
                private void Serialize(BinaryWriter binaryWriter)
                {
                    // Reading CalibDataInfoDict through the info serializer's property loads that
                    // stream first, so its entries are present when they are written out along
                    // with this one.
                    Serialize(binaryWriter, ref _calDataCore, _calibDataFile, Detector._CalibDataInfoSerializer.CalibDataInfoDict);  //変更しない
                }

                /// <summary>
                /// LIC_COM_IO_CALIBやToolsの為、FileCorrectorでデータを作って保存する為のもの TCH03
                ///
                /// </summary>
                private static void Serialize(BinaryWriter binaryWriter, ref NativeStructures.S_LSS_CAL_DATA_FILE.S_LSS_CAL_DATA_CORE calDataCore, LSSCalibDataFile calibDataFile, LSSCalibDataInfoDictionary calibDataInfo)
                {
                    // The order matters. The core is refreshed from calibDataFile, then the file
                    // name bytes and their pointer are built. Next the info streams are written
                    // and their pointers stored. Only after that is the core written, so it
                    // carries every pointer.
                    calDataCore = (NativeStructures.S_LSS_CAL_DATA_FILE.S_LSS_CAL_DATA_CORE)NativeStructures.S_LSS_CAL_DATA_FILE.S_LSS_CAL_DATA_CORE.Converter.ConvertFrom(calDataCore, calibDataFile);

                    byte[] fileNameBytes;
                    calDataCore.CreateFileNameBytesAndUpdateFilePointer(calibDataFile.FileNames, out fileNameBytes);

                    // Save "Calib Data Info" streams
                    int[] infoPointers = CalibDataInfoSerializer.Serialize(calDataCore, calibDataInfo).Item1;
                    calDataCore.SetInfoPointer(infoPointers);

                    // Serialize constant-size information
                    BinaryConverter.WriteStructure(binaryWriter, calDataCore);

                    // Serialize file paths
                    binaryWriter.Write(fileNameBytes);

                    // Last 4 bytes is always 0
                    binaryWriter.Write(Enumerable.Repeat((byte)0, 4).ToArray());
                }

                /// <summary>Serializes the stream content into a byte array.</summary>
                internal byte[] Serialize()
                {
                    // The full written content is returned by MemoryStream.ToArray, taken before
                    // the writer and stream are disposed.
                    MemoryStream stream = new MemoryStream();
                    using (var binaryWriter = new BinaryWriter(stream))
                    {
                        Serialize(binaryWriter);
                        return stream.ToArray();
                    }
                }

                /// <summary>LIC_COM_IO_CALIB用の為CAL_DATA_FILE_CORE もパラメータに</summary>
                internal static byte[] Serialize(ref NativeStructures.S_LSS_CAL_DATA_FILE.S_LSS_CAL_DATA_CORE calDataCore, LSSCalibDataFile calibDataFile, LSSCalibDataInfoDictionary calibDataInfo)
                {
                    // Static form for callers that supply their own core, file list and info
                    // dictionary. calDataCore is passed by ref, so the pointers set while
                    // serializing reach the caller.
                    MemoryStream stream = new MemoryStream();
                    using (var binaryWriter = new BinaryWriter(stream))
                    {
                        Serialize(binaryWriter, ref calDataCore, calibDataFile, calibDataInfo);
                        return stream.ToArray();
                    }
                }
            }

            /// <summary>CalibDataInfoストリームの読み込み/書き込みを行います。</summary>
            private partial class CalibDataInfoSerializer : StreamSerializerBase
            {
                /// <summary>
                /// 検量線情報辞書
                /// </summary>
                private LSSCalibDataInfoDictionary _calibDataInfoDict;

                /// <summary>The contructor.</summary>
                public CalibDataInfoSerializer(Detector detector, string streamName) : base(detector, streamName)
                {
                    // The dictionary exists from construction, so Load can call Clear on it.
                    InitializeCalibDataInfo();
                }


                /// <summary>検量線作成ファイルのリストへのアクセスを提供するプロパティです。</summary>
                public LSSCalibDataInfoDictionary CalibDataInfoDict
                {
                    get
                    {
                        Load(false);
                        return _calibDataInfoDict;
                    }
                    set
                    {
                        Load(false);
                        // SequenceEqual compares entries in enumeration order, so the same entries
                        // in another order count as a change, and a null value throws
                        // ArgumentNullException. IsModified is set before the new dictionary is
                        // stored.
                        if (!_calibDataInfoDict.SequenceEqual(value))
                        {
                            IsModified = true;
                            _calibDataInfoDict = value;
                        }
                    }
                }

                /// <summary>Deserializes the output of the <see cref="Serialize(IStreamContext)"/> method.</summary>
                /// <param name="isSelfDataProc">self proc or not</param>
                public override void Load(bool isSelfDataProc)
                {
                    // Same load-once rule as CalibDataFileSerializer: later calls return at once.
                    if (!IsLoaded)
                    {
                        using (var stream = Detector.OpenStreamForLoading(isSelfDataProc, NewStreamName, OldStreamName))
                        {
                            if (stream.IsOpened)
                            {
                                using (var binaryReader = stream.CreateBinaryReader())
                                {
                                    // Clear runs before Deserialize, so entries held before the
                                    // load are gone when reading starts.
                                    _calibDataInfoDict.Clear();
                                    Deserialize(binaryReader);
                                }
                            }
                            else
                            {
                                // With no stream, InitializeCalibDataInfo resets the dictionary,
                                // and IsLoaded is still set below.
                                InitializeCalibDataInfo();
                            }
                        }

                        IsLoaded = true;
                    }
                }
            }



            #endregion CalibDataFileSerializer, CalibDataInfoSerializer

        }
    }
}
