/*
 * Gathers the settings that PDA dynamic range extension processing needs from a PDA channel into
 * one parameter object. The extension method copies the channel's multi-range table and three
 * quantitation settings. When extension is switched on with manual wavelength correction, it also
 * pulls in the waveform parameters, the time programs and the multi-range table of the channel
 * named by CorrectWaveManuCh.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSDataProc;
using System;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// PDAダイナミックレンジ拡張処理に関連するデータを保持するクラス
    /// </summary>
    public class PDADynamicRangeExtensionParameter
    {
        /// <summary>
        /// この解析で使用するPDAのレンジ1とレンジ2のチャンネルの相関に
        /// 関連する情報を保持するPDAマルチレンジTableDataを取得・設定します
        /// </summary>
        public PDAMultiCRTableData MultiCRTableData { get; set; }

        /// <summary>
        /// 定量法パラメータ情報の「波長のチェック」フラグを取得・設定します。
        /// </summary>
        public short QuantitationParamWbFlag { get; set; }

        /// <summary>
        /// 定量法パラメータ情報の「ターゲットスペクトルのウインドウ幅設定値（nm）」を
        /// 取得・設定します。
        /// </summary>
        public short QuantitationParamTargWindow { get; set; }

        /// <summary>
        /// 定量法パラメータ情報の「ダイナミックスペクトル解析でのデフォルト波長帯域数」を
        /// 取得・設定します。
        /// </summary>
        public int QuantitationParamDefaultBand { get; set; }

        /// <summary>
        /// この解析設定で使用するダイナミックレンジ拡張のスムージングポイント数が設定されて
        /// いるかどうかを取得・設定します。
        /// </summary>
        public bool EnableDRESmoothingPoints { get; set; }

        /// <summary>
        /// Wave情報が変更されている、レンジ2の手動計算の波形処理情報を取得・設定します。
        /// </summary>
        public HakeiParam WaveManualHakeiParam { get; set; }

        /// <summary>
        /// Wave情報が変更されている、レンジ2の手動計算のメソッド情報を取得・設定します。
        /// </summary>
        public TimeProgList WaveManualMethodTimeProgList { get; set; }

        /// <summary>
        /// Wave情報が変更されている、レンジ2の手動計算のデータ情報を取得・設定します。
        /// </summary>
        public TimeProgList WaveManualDataTimeProgList { get; set; }

        /// <summary>
        /// 変更対象となるレンジ2が「マニュアル」の場合の、レンジ1とレンジ2のチャンネルの相関に
        /// 関連する情報を保持するPDAマルチレンジTableDataを取得・設定します
        /// </summary>
        public PDAMultiCRTableData ManualMultiCRTableData { get; set; }
    }

    /// <summary>
    /// <see cref="PDADynamicRangeExtensionParameter"/>のヘルパークラスです
    /// </summary>
    public static class PDADynamicRangeExtensionParameterHelper
    {

        /// <summary>
        /// PDAダイナミックレンジ拡張処理の共通処理に使用する
        /// PDADynamicRangeExtensionParameterデータを返します。
        /// </summary>
        /// <param name="channel">PDAデータを取得する解析対象チャネル</param>
        /// <returns>ダイナミックレンジ拡張処理に使用するPDADynamicRangeExtensionParameter</returns>
        /// <exception cref="System.ArgumentException">引数<c>channel</c>の検出器が
        /// PDAでない</exception>
        public static PDADynamicRangeExtensionParameter GetPDADynamicRangeExtensionParameter(this LSSDataProcObject.Channel channel)
        {
            var detector = channel.Detector;
            // Only PDA detectors carry these settings; any other detector makes the method throw
            // ArgumentException instead of returning a partly filled object.
            if (!detector.IsPDA)
            {
                throw new ArgumentException("Channel's detector is not PDA.");
            }

            // The wavelength-check flag, the target window and the default band all come from the
            // detector's quantitation parameters, not from the channel.
            QuantitationParam quantitationParam = detector.QuantitationParam;

            // The manual-channel fields start null, and EnableDRESmoothingPoints is set to false;
            // this method never sets it to true.
            PDADynamicRangeExtensionParameter param = new PDADynamicRangeExtensionParameter()
            {
                MultiCRTableData = channel.PDAMultiCRTableData,
                QuantitationParamWbFlag = quantitationParam.WbFlag,
                QuantitationParamTargWindow = quantitationParam.TargWindow,
                QuantitationParamDefaultBand = quantitationParam.DefaultBand,
                EnableDRESmoothingPoints = false,
                WaveManualHakeiParam = null,
                WaveManualMethodTimeProgList = null,
                WaveManualDataTimeProgList = null,
                ManualMultiCRTableData = null,
            };

            // The manual fields are filled only when dynamic range extension is checked and
            // CorrectWaveAuto is false; in automatic mode they stay null.
            if(channel.PDAMultiCRTableData.ChkDynamicRangeExt
                && !channel.PDAMultiCRTableData.CorrectWaveAuto)
            {
                // 既に解析済みの場合で、自動モードの場合は変更後のWave情報は制取得できないのでスルー
                LSSDataProcObject.Channel ch = detector.GetChannel(channel.PDAMultiCRTableData.CorrectWaveManuCh);

                param.WaveManualHakeiParam = ch.HakeiParam;
                // An argument of false fills the method time program and true fills the data time
                // program, both with the Auto peak-pick algorithm.
                param.WaveManualMethodTimeProgList = ch.GetTimeProgList(false, PeakPickAlgorithms.Auto);
                param.WaveManualDataTimeProgList = ch.GetTimeProgList(true, PeakPickAlgorithms.Auto);
                // The manual channel's own multi-range table is kept apart from the analysed
                // channel's table in MultiCRTableData.
                param.ManualMultiCRTableData = ch.PDAMultiCRTableData;
            }
            // 解析開始前のAuto/Manual、チャネルは変更できないので、ここでやることは以上です。

            return param;
        }
    }
}
