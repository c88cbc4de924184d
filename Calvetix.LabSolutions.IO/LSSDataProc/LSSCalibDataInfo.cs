/*
 * Holds the information for one calibration data file: file, sample and data-file property objects
 * plus extended-info and comment strings, tagged with the level and repetition indexes it belongs
 * to. Instances can only be built inside this assembly, and the indexes change only through the
 * constructor or UpdateLevelRepeat. Clone and Equals delegate to Tool.DeepCopy and
 * Tool.EqualWithSerialize.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Structure for retaining IE file information.
    /// </summary>
    [Serializable]
    public class LSSCalibDataInfo
    {
        /// <summary>
        /// Every nested object and string starts non-null, so a new instance can be read without
        /// null checks.
        /// </summary>
        public Int16 nVersion { get; internal set; } = 1;
        public LSSFileProperty FileProperty { get; internal set; } = new LSSFileProperty();
        public LSSSampleInfo SampleInfo { get; internal set; } = new LSSSampleInfo();
        public LSSSampleInfoFile SampleInfoFile { get; internal set; } = new LSSSampleInfoFile();
        public LSSSampleInfoOption SampleInfoOption { get; internal set; } = new LSSSampleInfoOption();
        public LSSDataFileProperty DataFileProperty { get; internal set; } = new LSSDataFileProperty();
        public string szExtendedInfo { get; internal set; } = string.Empty;
        public String szComment { get; internal set; } = string.Empty;

        public int LevelIndex { get; private set; }
        public int RepetitionIndex { get; private set; }

        internal LSSCalibDataInfo(int levelIndex, int repetitionIndex)
        {
            this.LevelIndex = levelIndex;
            this.RepetitionIndex = repetitionIndex;
        }

        /// <summary>
        /// Copy.
        /// </summary>
        /// <returns></returns>
        public LSSCalibDataInfo Clone()
        {
            return Tool.DeepCopy(this);
        }

        public override bool Equals(object obj)
        {
            // A non-LSSCalibDataInfo argument becomes null through the as-cast and is passed on to
            // Tool.EqualWithSerialize unchanged.
            LSSCalibDataInfo work = obj as LSSCalibDataInfo;
            return Tool.EqualWithSerialize(this, work);
        }

        public override int GetHashCode()
        {
            var hashCode = 1177343534;
            hashCode = hashCode * -1521134295 + this.nVersion.GetHashCode();
            // Each nested object contributes its own GetHashCode; a null string contributes 0
            // through EqualityComparer<string>.Default.
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<LSSFileProperty>.Default.GetHashCode(this.FileProperty);
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<LSSSampleInfo>.Default.GetHashCode(this.SampleInfo);
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<LSSSampleInfoFile>.Default.GetHashCode(this.SampleInfoFile);
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<LSSSampleInfoOption>.Default.GetHashCode(this.SampleInfoOption);
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<LSSDataFileProperty>.Default.GetHashCode(this.DataFileProperty);
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.szExtendedInfo);
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.szComment);
            hashCode = hashCode * -1521134295 + this.LevelIndex.GetHashCode();
            hashCode = hashCode * -1521134295 + this.RepetitionIndex.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// LevelIndex and RepetitionIndex feed GetHashCode, so calling this changes the hash of the
        /// instance.
        /// </summary>
        internal void UpdateLevelRepeat(int levelIndex, int repetitionIndex)
        {
            this.LevelIndex = levelIndex;
            this.RepetitionIndex = repetitionIndex;
        }
    }
}
