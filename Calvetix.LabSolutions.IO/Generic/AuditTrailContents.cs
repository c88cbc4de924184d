namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// One change record: the setting it touches, identified by group, section and parameter
    /// numbers, plus its text and the reason given for the change.
    /// </summary>
    internal class AuditTrailContents
    {
        /// <summary>
        /// グループNo
        /// </summary>
        public uint GroupNo { get; set; }
        /// <summary>
        /// セクションNo
        /// </summary>
        public uint SectionNo { get; set; }
        /// <summary>
        /// パラメータ番号
        /// </summary>
        public uint ParamNo { get; set; }
        /// <summary>
        /// 予備
        /// </summary>
        internal uint Extra { get; set; }

        internal enum Categoy : byte
        {
            Unknown,            // 0：原因不明
            Instrument,         // 1：装置関連
            Property,           // 2：ファイルプロパティ
            CalibrationCurve,   // 3：検量線関連
            DataProcessing,     // 4：データ処理
            Batch,              // 5：バッチ関連
            ReportFormat,       // 6：レポートフォーマット関連

            /// <summary>
            /// Upper bound marker rather than a real category; keep it last so it always equals the
            /// count of real categories.
            /// </summary>
            MAX_VALUE,
            // Names the callers use for existing values: the file-property entries
            RAW = Property,
            SAMPLE = Property,
            CONSTRUCT = Property,
            // and the data-processing method entries of the MS processing
            UI = DataProcessing,
            PROCESS_METHOD = DataProcessing,
            Method = DataProcessing,
            LibraryParam = DataProcessing,
            Content = DataProcessing,
            LCMS = DataProcessing,
            PROCESSECTION = DataProcessing,
            quantitativeAnalysis = DataProcessing,
            // the method-file update IDs, the processing file and the Insight project
            INSTRUMENTAL_PARAMETERS = Instrument,
            ANALYSIS_PARAMETERS = DataProcessing,
            MASS_SPECTRAL_PARAMETERS = DataProcessing,
            CALIBRATION_CURVE = CalibrationCurve,
            FileOperation = Property,
            InsightObject = DataProcessing,
            // and the LC/GC data-processing method entries
            Quantification = DataProcessing,
            Modify = DataProcessing,
        }
        internal Categoy CategoryID { get; set; }
        /// <summary>
        /// 変更項目内容
        /// </summary>
        public string Contents { get; set; }
        /// <summary>
        /// 変更理由
        /// </summary>
        internal string Reason { get; set; }

        /// <summary>
        /// Starts Contents and Reason as empty strings so the byte-length and XML code never
        /// receives null.
        /// </summary>
        public AuditTrailContents()
        {
            this.Contents = "";
            this.Reason = "";
        }

        public AuditTrailContents(Categoy category, uint groupNo, uint sectionNo, uint paramNo, 
                                  uint extra, string contents)
        {
            this.CategoryID = category;
            this.GroupNo = groupNo;
            this.SectionNo = sectionNo;
            this.ParamNo = paramNo;
            this.Extra = extra;
            // A null contents argument is stored as an empty string, so GetWriteSize can always
            // measure it.
            this.Contents = contents ?? "";
            this.Reason = "";
        }

        /// <summary>
        /// 参照型のインスタンスをインスタンスのコピーを返します。
        /// </summary>
        /// <returns>参照型のインスタンスのコピー</returns>
        internal AuditTrailContents Clone()
        {
            // A shallow copy is enough because every field is a value type or an immutable string.
            return (AuditTrailContents)this.MemberwiseClone();
        }

        /// <summary>
        /// AuditTrailContentsの書込みに必要な領域を計算する
        /// </summary>
        /// <returns></returns>
        internal int GetWriteSize()
        {
            // 24 header bytes, then the text, its terminating NUL and 3 more bytes; e.g. 10 text
            // bytes give 24 + 10 + 1 + 3 = 38. This must match the size
            // GcmsAuditTrailMng.GetWriteSize writes.
            int result = 24 + Tool.GetByteLength(this.Contents) + 1 + 3;    // Stringの最後のNULLを考慮

            return result;
        }
    }
}
