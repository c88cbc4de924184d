using Newtonsoft.Json;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// The JSON keys are single letters P, L, R and D, and null properties are left out of the
    /// output. Renaming a key breaks reading of files already written.
    /// </summary>
    internal class ReferenceFile
    {
        #region property

        /// <summary>
        /// Gets/Sets TargetPath
        ///   データファイルパス
        /// </summary>
        [JsonProperty("P", NullValueHandling = NullValueHandling.Ignore)]
        public string TargetPath { get; set; }

        /// <summary>
        /// Gets/Sets TargetLocation
        ///   対象ファイルの中の位置
        /// </summary>
        [JsonProperty("L", NullValueHandling = NullValueHandling.Ignore)]
        public string TargetLocation { get; set; }


        /// <summary>
        /// Gets/Sets ReferenceId
        ///   参照ID
        /// </summary>
        [JsonProperty("R", NullValueHandling = NullValueHandling.Ignore)]
        public int? ReferenceId { get; set; }

        /// <summary>
        /// Gets/Sets Description
        ///   説明
        /// </summary>
        [JsonProperty("D", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        #endregion
    }
}
