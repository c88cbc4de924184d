namespace Calvetix.MIVILIA.MaintenanceTool
{
    /// <summary>
    /// 点検モジュール
    /// </summary>
    public enum InspectionModule
    {
        /// <summary>
        /// ヒーターモジュール
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("heater_module")]
        HeaterModule = 0,
        /// <summary>
        /// RFモジュール
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("rf_module")]
        RfModule = 3,
        /// <summary>
        /// チューニングモジュール
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("tuning_module")]
        TuningModule = 5,
        /// <summary>
        /// 不明
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("unknown")]
        Unknown = 6,
    }

    /// <summary>
    /// 点検結果
    /// </summary>
    public enum InspectionResult
    {
        /// <summary>
        /// 未接続
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("unattached")]
        Unattached = 0,
        /// <summary>
        /// 未実施
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("not_inspected")]
        NotInspected = 1,
        /// <summary>
        /// 待機中
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("queue")]
        Queue = 2,
        /// <summary>
        /// 実施中
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("inspecting")]
        Inspecting = 3,
        /// <summary>
        /// データ記録中
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("recording")]
        Recording = 4,
        /// <summary>
        /// 点検完了(成功)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("success")]
        Success = 5,
        /// <summary>
        /// 点検完了(失敗)(状態エラー)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_status_error")]
        FailedStatusError = 6,
        /// <summary>
        /// 点検完了(失敗)(状態一定タイムアウト)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_stable_timeout")]
        FailedStableTimeout = 7,
        /// <summary>
        /// 点検完了(失敗)(状態不安定)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_un_stable")]
        FailedUnStable = 8,
        /// <summary>
        /// 点検完了(失敗)(機器性能問題)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_hw_problem")]
        FailedHwProblem = 9,
        /// <summary>
        /// 点検完了(失敗)(オーバーシュート超過)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_overshoot_exceeded")]
        FailedOvershootExceeded = 10,
        /// <summary>
        /// 点検完了(失敗)(出力超過)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_output_exceeded")]
        FailedOutputExceeded = 11,
        /// <summary>
        /// 点検完了(失敗)(その他)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_others")]
        FailedOthers = 12,
        /// <summary>
        /// 点検完了(失敗)(内部コマンドエラー)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_command")]
        FailedCommand = 13,
        /// <summary>
        /// 点検完了(失敗)(ヒーター温度検出系エラー)初期温度
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_is_heater_ini_temp")]
        FailedIsHeaterIniTemp = 14,
        /// <summary>
        /// 点検完了(失敗)(温度変化)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_is_heater_un_stable")]
        FailedIsHeaterUnStable = 15,
        /// <summary>
        /// 点検完了(失敗)(ヒーターOFF不良)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_is_heater_off")]
        FailedIsHeaterOff = 16,
        /// <summary>
        /// 点検完了(失敗)(ヒーター温度検出系エラー)初期温度
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_if_heater_ini_temp")]
        FailedIfHeaterIniTemp = 17,
        /// <summary>
        /// 点検完了(失敗)(ヒーター昇温)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_if_heater_temp_rise")]
        FailedIfHeaterTempRise = 18,
        /// <summary>
        /// 点検完了(失敗)(RF OFF不良)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_rf_off")]
        FailedRfOff = 19,
        /// <summary>
        /// 点検完了(失敗)(RF出力値の増加)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_rf_output_exceeded")]
        FailedRfOutputExceeded = 20,
        /// <summary>
        /// 点検完了(失敗)(RF出力値)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_rf_output_zero")]
        FailedRfOutputZero = 21,
        /// <summary>
        /// 点検完了(失敗)(フィラメント①不安定)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_fil1_un_stable")]
        FailedFil1UnStable = 22,
        /// <summary>
        /// 点検完了(失敗)(フィラメント②不安定)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_fil2_un_stable")]
        FailedFil2UnStable = 23,
        /// <summary>
        /// 点検完了(失敗)(ディテクタノイズ)
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("failed_det_noise")]
        FailedDetNoise = 24,
    }
}
