using System;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// クラスファイル先頭ヘッダ情報
    /// </summary>
    [Serializable]
    public class PDADeconvolutionFileHeader
    {
        /// <summary>
        /// ヘッダデータサイズ（バ
        /// </summary>
        public Int32 size;
        /// <summary>
        /// チャロマト数
        /// </summary>
        public Int32 chrom_num;
        /// <summary>
        /// スペクト数
        /// </summary>
        public Int32 spec_num;
        /// <summary>
        /// 注意メッセージ情報
        /// </summary>
        public PDADeconvolutionFileHeaderWarning warning_info;

        /// <summary>
        /// コンストラクタ　
        /// </summary>
        public PDADeconvolutionFileHeader()
        {
            warning_info = new PDADeconvolutionFileHeaderWarning();
        }

        /// <summary>
        /// このインスタンスの複製を作成する
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public PDADeconvolutionFileHeader Clone()
        {
            // Tool.DeepCopy is used here, and the [Serializable] attribute must stay on this class
            // and on PDADeconvolutionFileHeaderWarning.
            return Tool.DeepCopy(this);
        }
    }

    /// <summary>
    /// クラスファイル先頭ヘッダの注意メッセージ情報
    /// </summary>
    [Serializable]
    public class PDADeconvolutionFileHeaderWarning
    {
        /// <summary>
        /// 注意メッセージ
        /// </summary>
        public UInt32 warning_code;
        /// <summary>
        /// 波長成分 each bit 
        /// </summary>
        public UInt32 warning_dcnvNo_bits;
        /// <summary>
        /// 精製プロファイルの最小誤差率
        /// </summary>
        public double warning_minRateM;
        /// <summary>
        /// 精製プロファイルの最大誤差率
        /// </summary>
        public double warning_maxRateP;

        /// <summary>
        /// コンストラクタ　
        /// </summary>
        public PDADeconvolutionFileHeaderWarning()
        {
        }

        /// <summary>
        /// このインスタンスの複製を作成する
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public PDADeconvolutionFileHeaderWarning Clone()
        {
            // All fields are value types.
            return Tool.DeepCopy(this);
        }
    }

    /// <summary>
    /// クラスファイルクロマトヘッダ情報
    /// </summary>
    [Serializable]
    public class PDADeconvolutionFileChromato
    {
        /// <summary>
        /// ヘッダデータサイズ（バイト
        /// </summary>
        public Int32 hsize;
        /// <summary>
        /// 波長成分の通番
        /// </summary>
        public Int32 dcnv_no;
        /// <summary>
        /// 開始時間
        /// </summary>
        public Int32 s_time;
        /// <summary>
        /// サンプリング間隔
        /// </summary>
        public Int32 interval;
        /// <summary>
        /// データ数
        /// </summary>
        public Int32 total_points;

        /// <summary>
        /// コンストラクタ　
        /// </summary>
        public PDADeconvolutionFileChromato()
        {
        }

        /// <summary>
        /// このインスタンスの複製を作成する
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public PDADeconvolutionFileChromato Clone()
        {
            // Holds header fields only; the chromatogram points themselves are not part of this
            // object.
            return Tool.DeepCopy(this);
        }
    }

    /// <summary>
    /// クラスファイルスペクトルヘッダ情報
    /// </summary>
    [Serializable]
    public class PDADeconvolutionFileSpectrum
    {
        /// <summary>
        /// ヘッダデータサイズ（バイト
        /// </summary>
        public Int32 hsize;
        /// <summary>
        /// 波長成分の通番
        /// </summary>
        public Int32 dcnv_no;
        /// <summary>
        /// ピーク番号
        /// </summary>
        public Int32 pk_no;
        /// <summary>
        /// 保持時間
        /// </summary>
        public Int32 r_time;
        /// <summary>
        /// データ数
        /// </summary>
        public Int32 total_points;

        /// <summary>
        /// コンストラクタ　
        /// </summary>
        public PDADeconvolutionFileSpectrum()
        {
        }

        /// <summary>
        /// このインスタンスの複製を作成する
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public PDADeconvolutionFileSpectrum Clone()
        {
            // Same copy pattern as the other header classes; keep [Serializable].
            return Tool.DeepCopy(this);
        }
    }
}
