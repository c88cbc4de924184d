/*
 * Carries progress data for a three-stage calculation over a set of sample files: peak picking
 * with identification, then the calibration curve, then quantitation. Progress maps the current
 * stage and its finished file count onto one 0–100 scale, counting every earlier stage as complete
 * for all files.
 */
using System;

namespace Calvetix.LabSolutions.IO
{
    /// <summary>
    ///  ピークピック計算、同定計算、絞込み検量線計算、定量計算の進捗状況を処理するためのデータを格納します。
    /// </summary>
    public class CaluculateEventArgs : EventArgs
    {
        /// <summary>
        /// ピークピック計算、同定計算、絞込み検量線計算、定量計算のタイプを格納する列挙型です
        /// </summary>
        public enum CaluculateTypes
        {
            /// <summary>
            /// ピークピック計算、同定計算、絞込み検量線計算、定量計算以外の計算を行っていない状態
            /// </summary>
            None,
            /// <summary>
            /// ピークピック計算および同定計算を行っている状態
            /// </summary>
            PeakPickAndIdentify,
            /// <summary>
            /// 絞込み検量線計算を行っている状態
            /// </summary>
            MakeCalibrationCurve,
            /// <summary>
            ///  定量計算を行っている状態
            /// </summary>
            Quantitate,
            /// <summary>
            ///  ピークピック計算、同定計算、絞込み検量線計算、定量計算のいずれかが終了した状態
            /// </summary>
            Complete
        }

        /// <summary>
        /// This is the number of stages that share the 0–100 scale, and each stage fills one third
        /// of it.
        /// </summary>
        private const int CalcTypeNum = 3;

        /// <summary>
        ///  現在行っている計算のタイプを<see cref="CalcType"/>プロパティに格納します
        /// </summary>
        public CaluculateTypes CalcType
        {
            get;
            internal set;
        }

        /// <summary>
        /// 処理対象のサンプルファイルの数を格納するプロパティです
        /// </summary>
        public int AllFileCount
        {
            get;
            internal set;
        }

        /// <summary>
        /// 処理が完了したサンプルファイルの数を格納するプロパティです
        /// </summary>
        public int CompleteFileCount
        {
            get;
            internal set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CaluculateEventArgs() { }

        /// <summary>
        /// <see cref="CaluculateTypes"/> および<see cref="AllFileCount"/>プロパティから、計算進捗状態を0～100で割り出したものを格納するプロパティです
        /// </summary>
        public int Progress
        {
            get
            {
                double progress = 0;
                // With zero files the result stays 0, which also avoids dividing by zero.
                if (AllFileCount != 0)
                {
                    switch (this.CalcType)
                    {
                        case CaluculateTypes.PeakPickAndIdentify:
                            // For example, 10 files with 3 done gives 3/30, which reports 10.
                            progress = (double)CompleteFileCount / (AllFileCount * CalcTypeNum);
                            break;
                        case CaluculateTypes.MakeCalibrationCurve:
                            // For example, 10 files with 4 done in this stage gives (4+10)/30 =
                            // 0.466…, which reports 46.
                            progress = (double)(CompleteFileCount + AllFileCount) / (AllFileCount * CalcTypeNum);    ////ピークピック、同定は全検体完了状態
                            break;
                        case CaluculateTypes.Quantitate:
                            // For example, 5 files with all 5 done gives (5+10)/15 = 1.0, which
                            // reports 100.
                            progress = (double)(CompleteFileCount + AllFileCount * 2) / (AllFileCount * CalcTypeNum);   ////ピークピック、同定、検量線計算は全検体完了状態
                            break;
                    }
                }
                // The cast truncates instead of rounding, and None or Complete leave progress at
                // 0.
                return (int)(progress * 100);
            }
        }

    }
}
