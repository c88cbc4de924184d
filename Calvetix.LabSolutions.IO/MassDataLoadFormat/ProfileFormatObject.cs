/*
 * Keeps the profile parameters for a data file: one smoothing object and one conversion object,
 * read from a binary profile stream or filled with defaults. IsReadable checks only the stream's
 * version field. LoadProfLoadParam or AllocProfLoadParam creates both objects, ClearContents drops
 * them, and the Get methods hand out clones. Before a load or alloc call, both getters return
 * E_INVALIDARG.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataLoadFormat
{
    /// <summary>
    /// プロファイルデータ格納フォーマット
    /// </summary>
    internal class ProfileFormatObject
    {
        // プロファイルファイルのバージョン
        private const Int32 STREAMINFO_VERSION = 1; // STREAMINFO_VERSION%EXTDLL 内で定義する数値で互換性チェックする

        // プロファイルパラメタ section
        private MassProfSmooth _profSmooth;
        private MassProfConvParam _profConvParam;

        /// <summary>
        /// プロファイルオブジェクトに読込んだ RAW ファイルの情報が格納されているか
        /// </summary>
        internal bool IsLoading
        {
            get
            {
                // Load and Alloc create both objects together and ClearContents nulls both, so
                // through these methods the two are either both set or both null.
                if (null == _profSmooth && null == _profConvParam)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// -1 means no version has been read yet; IsReadable stores here the value it finds.
        /// </summary>
        private Int16 _streamVersion = -1;

        internal ProfileFormatObject()
        {
        }

        /// <summary>
        /// 読込み可能かチェック
        /// ※ データベースで、プロファイルのストリーム情報を読込ませるタイミングによって
        /// バージョンエラーとなってしまうのを防ぐ。
        /// </summary>
        /// <param name="stream">プロファイルストリーム</param>
        /// <returns>OK / NG</returns>
        internal bool IsReadable(IStream stream)
        {
            bool retIsReadable = false;

            if (null != stream)
            {
                try
                {
                    // The version follows 38 bytes: 2 method, 2 padding, 4 width, 16 padding, then
                    // 2 + 2 + 4 + 4 + 2 bytes of conversion fields. A stream shorter than 40 bytes
                    // therefore throws, and the swallowed exception gives false.
                    using (var br = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        /*
                         * サイズ不足などの互換の問題は、Smoothing, Conversion の処理でエラーとなる。
                         */
                        br.ReadInt16();     // smoothingMethod  2
                        var padding1 = br.ReadBytes(2);
                        br.ReadUInt32();    // smoothingWidth   4
                        var padding2 = br.ReadBytes(16);
                        br.ReadInt16();     // convMethod       2
                        br.ReadInt16();     // convFunction     2
                        br.ReadSingle();    // convWidth        4
                        br.ReadUInt32();    // convThreshod     4
                        br.ReadInt16();     // cutNoisePeak     2
                        _streamVersion = br.ReadInt16();     // streamVersion    2

                        // Only versions 0 and 1 are accepted; 2 or -1, for example, gives false,
                        // though the value is still stored in _streamVersion.
                        if (0 <= _streamVersion && _streamVersion <= STREAMINFO_VERSION)
                        {
                            retIsReadable = true;
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                // ヌル（ストリーム未実装の拡張子：.alc、.smv等で発生）はtrueを返す。
                retIsReadable = true;
            }

            return retIsReadable;
        }

        /// <summary>
        /// プロファイル情報クリア
        /// </summary>
        /// <returns></returns>
        internal IoModuleResult ClearContents()
        {
            // プロファイル情報削除し初期化
            _profSmooth = null;
            // Afterwards IsLoading is false, and both getters return E_INVALIDARG until the next
            // load or alloc.
            _profConvParam = null;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// ユーザーパラメータのプロファイルストリーム読込み処理
        /// </summary>
        /// <param name="stream">プロファイルストリーム</param>
        /// <returns></returns>
        internal IoModuleResult LoadProfLoadParam(IStream stream)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            // プロファイル情報削除し初期化
            ClearContents();

            // Defaults are created before reading, so a null stream or a failed read still leaves
            // usable parameters.
            _profSmooth = new MassProfSmooth();
            _profSmooth.Initialize();

            _profConvParam = new MassProfConvParam();
            _profConvParam.Initialize();

            // With a null stream the defaults stay and the result is S_OK.
            if (stream != null)
            {
                try
                {
                    using (var br = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        // MassProfSmooth
                        _profSmooth.Method = br.ReadInt16();    // 2
                        var padding1 = br.ReadBytes(2);    // 2
                        _profSmooth.Width = br.ReadUInt32();
                        var padding2 = br.ReadBytes(16);

                        //MassProfConvParam
                        _profConvParam.Method = br.ReadInt16();
                        _profConvParam.Function = br.ReadInt16();
                        _profConvParam.Width = br.ReadSingle();
                        _profConvParam.Threshold = br.ReadUInt32();
                        _profConvParam.CutNoizePeak = br.ReadInt16();
                        // This is the same field IsReadable checks, at offset 38. Only version 1
                        // carries the four peak-picking values and 8 padding bytes, 56 bytes in
                        // all; for any other version those four keep their Initialize defaults 0,
                        // 2, 5 and 80.
                        Int16 version = br.ReadInt16();
                        if (1 == version)
                        {
                            _profConvParam.Decchi = br.ReadUInt16();
                            _profConvParam.PeakPickContinuousIncPoints = br.ReadUInt16();
                            _profConvParam.PeakPickWidthPoints = br.ReadUInt16();
                            _profConvParam.PeakPickEndRatioFromMaxInt = br.ReadUInt16();
                            var padding3 = br.ReadBytes(8);
                        }
                    }

                    ret = IoModuleResult.S_OK;
                }
                catch
                {
                    // プロファイル情報削除し初期化
                    _profSmooth.Initialize();
                    _profConvParam.Initialize();
                }
            }

            return ret;
        }

        /// <summary>
        /// メモリ上にプロファイルパラメタを展開
        /// </summary>
        /// <returns></returns>
        internal IoModuleResult AllocProfLoadParam()
        {
            // Replaces any current objects with fresh defaults without reading a stream.
            _profSmooth = new MassProfSmooth();
            _profSmooth.Initialize();

            _profConvParam = new MassProfConvParam();
            _profConvParam.Initialize();

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// プロファイルスムージングパラメタ取得
        /// </summary>
        /// <param name="profSmooth">プロファイルスムージングパラメタ</param>
        /// <returns>OK / NG</returns>
        internal IoModuleResult GetProfileSmoothParam(out MassProfSmooth profSmooth)
        {
            profSmooth = null;

            if (null == _profSmooth)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // A clone is handed out, so callers cannot change the stored parameters through the
            // returned object.
            profSmooth = _profSmooth.Clone();

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// プロファイル変換パラメタ取得
        /// </summary>
        /// <param name="profConv">プロファイル変換パラメタ</param>
        /// <returns>OK / NG</returns>
        internal IoModuleResult GetProfileConvertParam(out MassProfConvParam profConv)
        {
            profConv = null;

            if (null == _profConvParam)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            profConv = _profConvParam.Clone();

            return IoModuleResult.S_OK;
        }
    }
}
