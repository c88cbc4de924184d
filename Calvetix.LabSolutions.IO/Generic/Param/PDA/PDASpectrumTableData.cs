/*
 * Describes one row of a PDA spectrum table: display and wavelength settings, library search data,
 * a PDALamdaInfo and a PDAProcessList. Clone passes the whole row to Tool.DeepCopy. Compare checks
 * the scalar properties first, then the two nested objects, and returns true at the first
 * difference found.
 */
using System;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// PDAスペクトルテーブルデータクラス
    /// </summary>
    [Serializable()]
    public class PDASpectrumTableData
    {
        /// <summary>
        /// タイプ
        /// </summary>
        public ushort Type { get; set; }
        /// <summary>
        /// 表示モード
        /// </summary>
        public short DispMode { get; set; }
        /// <summary>
        /// 保持時間
        /// </summary>
        public int RetentionTime { get; set; }
        /// <summary>
        /// ファイル名
        /// </summary>
        public string Filename { get; set; }
        /// <summary>
        /// ライブラリのピーク名
        /// </summary>
        public string PeakName { get; set; }
        /// <summary>
        /// マッチファクタの係数
        /// </summary>
        public float Ratio { get; set; }
        /// <summary>
        /// ライブラリとの照合結果
        /// </summary>
        public short SpectraSearchResult { get; set; }
        /// <summary>
        /// 表示スタート波長
        /// </summary>
        public int StartWavelength { get; set; }
        /// <summary>
        /// 表示エンド波長
        /// </summary>
        public int EndWavelength { get; set; }
        /// <summary>
        /// クロマトグラム切り出しテーブルID
        /// </summary>
        public short MultiCRTableID { get; set; }
        /// <summary>
        /// バックグラウンド補正
        /// </summary>
        public short BGCorrect { get; set; }
        /// <summary>
        /// 表示モード切替え
        /// </summary>
        public short ScaleMode { get; set; }
        /// <summary>
        /// ライブラリファイルID
        /// </summary>
        public int LibraryFileID { get; set; }


        /// <summary>
        /// The field initializer creates a PDALamdaInfo, and the constructor then assigns another
        /// one in its place. The public setter can replace it later.
        /// </summary>
        private PDALamdaInfo _pdaLamdaInfo = new PDALamdaInfo();
        /// <summary>
        ///// PDAラムダ情報
        /// </summary>
        public PDALamdaInfo PdaLamdaInfo
        {
            get { return _pdaLamdaInfo; }
            set { _pdaLamdaInfo = value; }
        }


        private PDAProcessList _pdaProcessInfo = new PDAProcessList();
        /// <summary>
        ///// PDA処理情報
        /// </summary>
        public PDAProcessList PdaProcessInfo
        {
            get { return _pdaProcessInfo; }
            set { _pdaProcessInfo = value; }
        }

        /// <summary>
        ///// 照合結果の類似度（ユーザ設定値）
        /// </summary>
        public double Similarity { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDASpectrumTableData()
        {
            Type = 0;
            DispMode = 0;
            RetentionTime = 0;
            // The two strings start as empty strings rather than null. Compare uses != on them,
            // which compares text ordinally, so an empty name and a null name would count as
            // different.
            Filename = string.Empty;
            PeakName = string.Empty;
            Ratio = 0;
            SpectraSearchResult = 0;
            StartWavelength = 0;
            EndWavelength = 0;
            MultiCRTableID = 0;
            BGCorrect = 0;
            ScaleMode = 0;
            LibraryFileID = 0;
            Similarity = 0;

            // Runs after the field initializers, so each new row ends with the nested objects
            // created on these lines.
            _pdaLamdaInfo = new PDALamdaInfo();
            _pdaProcessInfo = new PDAProcessList();
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns></returns>
        public PDASpectrumTableData Clone()
        {
            return Tool.DeepCopy(this);
        }

        /// <summary>
        /// 比較
        /// </summary>
        /// <param name="trgParam">比較対象インスタンス</param>
        /// <returns>2つが同じ場合False、違う場合True</returns>
        public bool Compare(PDASpectrumTableData trgParam)
        {
            // Ratio and Similarity are compared with exact floating-point !=, so values that
            // differ only in their last bit count as different. A NaN value makes the row differ
            // even from a copy of itself.
            if (this.Type != trgParam.Type
               || this.DispMode != trgParam.DispMode
               || this.RetentionTime != trgParam.RetentionTime
               || this.Filename != trgParam.Filename
               || this.PeakName != trgParam.PeakName
               || this.Ratio != trgParam.Ratio
               || this.SpectraSearchResult != trgParam.SpectraSearchResult
               || this.StartWavelength != trgParam.StartWavelength
               || this.EndWavelength != trgParam.EndWavelength
               || this.MultiCRTableID != trgParam.MultiCRTableID
               || this.BGCorrect != trgParam.BGCorrect
               || this.ScaleMode != trgParam.ScaleMode
               || this.LibraryFileID != trgParam.LibraryFileID
               || this.Similarity != trgParam.Similarity)
            {
                return true;
            }

            // The nested checks run only after every scalar has matched, and a true result from
            // PdaLamdaInfo.Compare is taken as a difference.
            if (PdaLamdaInfo.Compare(trgParam.PdaLamdaInfo))
            {
                return true;
            }

            // PDAProcessList.Compare returns true on a count or order mismatch of process ids,
            // which makes the row differ.
            if (PdaProcessInfo.Compare(trgParam.PdaProcessInfo))
            {
                return true;
            }
            return false;
        }
    }
}
