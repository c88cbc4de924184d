using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.ProcFile
{
    /// <summary>
    /// A class to store the batch name information
    /// バッチ名の情報を保存するクラス
    /// </summary>
    public class BatchDataSetInformation
    {
        #region public property

        /// <summary>Set the batch name.</summary>
        /// <summary>バッチ名をセットする。</summary>
        public string BatchName { get; set; }

        /// <summary>Set the batch data set number.</summary>
        /// <summary>バッチ・データ・セットの番号をセットする。</summary>
        public string BatchDataSetNumber { get; set; }

        #endregion
    }
}
