/*
 * Defines a value holder for delay settings: a delay time and a delay volume for each of six
 * detectors (A, B, C, D, PDA, MS), plus unit and view modes, a peak threshold and an align-peak
 * value. Setters are internal, so code outside the assembly can read the values but can set them
 * only by constructing a new instance. Initialize resets to defaults, Clone makes a field copy,
 * and CopyTo overwrites another instance in place, which lets an owner keep one instance and load
 * new values into it.
 */
namespace Calvetix.LabSolutions.IO.LSSDataLoadFormat
{

    public class LssDelayTime
    {
        public ushort UnitMode { get; internal set; }
        public ushort ViewMode { get; internal set; }
        public int DetA_DelayTime { get; internal set; }
        public int DetB_DelayTime { get; internal set; }
        public int DetC_DelayTime { get; internal set; }
        public int DetD_DelayTime { get; internal set; }
        public int DetPDA_DelayTime { get; internal set; }
        public int DetMS_DelayTime { get; internal set; }
        public int DetA_DelayVolume { get; internal set; }
        public int DetB_DelayVolume { get; internal set; }
        public int DetC_DelayVolume { get; internal set; }
        public int DetD_DelayVolume { get; internal set; }
        public int DetPDA_DelayVolume { get; internal set; }
        public int DetMS_DelayVolume { get; internal set; }
        public int PeakThreshold { get; internal set; }
        public ushort AlignPeak { get; internal set; }

        /// <summary>
        /// Leaves every property 0, including PeakThreshold, which Initialize sets to 2000 instead.
        /// </summary>
        public LssDelayTime()
        {// new LssDelayTime()で初期設定させると、LssDelayTimeのメンバに直接アクセス出来なくなってしまうのでやむなし。
        }

        /// <summary>
        /// Stores each argument unchanged, with no range checks.
        /// </summary>
        public LssDelayTime(ushort unitMode, ushort viewMode,
                    int detA_DelayTime, int detB_DelayTime, int detC_DelayTime, int detD_DelayTime, int detPDA_DelayTime, int detMS_DelayTime,
                    int detA_DelayVolume, int detB_DelayVolume, int detC_DelayVolume, int detD_DelayVolume, int detPDA_DelayVolume, int detMS_DelayVolume,
                    int peakThreshold, ushort alignPeak)
        {
            this.UnitMode = unitMode;
            this.ViewMode = viewMode;
            this.DetA_DelayTime = detA_DelayTime; this.DetB_DelayTime = detB_DelayTime; this.DetC_DelayTime = detC_DelayTime; this.DetD_DelayTime = detD_DelayTime; this.DetPDA_DelayTime = detPDA_DelayTime; this.DetMS_DelayTime = detMS_DelayTime;
            this.DetA_DelayVolume = detA_DelayVolume; this.DetB_DelayVolume = detB_DelayVolume; this.DetC_DelayVolume = detC_DelayVolume; this.DetD_DelayVolume = detD_DelayVolume; this.DetPDA_DelayVolume = detPDA_DelayVolume; this.DetMS_DelayVolume = detMS_DelayVolume;
            this.PeakThreshold = peakThreshold;
            this.AlignPeak = alignPeak;
        }

        // ------------------------------------------------------------
        // メンバメソッド
        // ------------------------------------------------------------

        /// <summary>
        /// クラスのコピーを作成します。（シャローコピー）
        /// </summary>
        /// <returns></returns>
        internal LssDelayTime Clone()
        {
            // MemberwiseClone copies each property's backing field; since every member is a value
            // type, the clone shares nothing with the original and changes to one never show in
            // the other.
            return (LssDelayTime)this.MemberwiseClone();
        }

        /// <summary>
        /// メンバを初期化します。
        /// LssDelayTimeのみ
        /// </summary>
        /// <returns></returns>
        internal void Initialize()
        {
            this.UnitMode = 0;
            this.ViewMode = 0;
            this.DetA_DelayTime = 0;
            this.DetB_DelayTime = 0;
            this.DetC_DelayTime = 0;
            this.DetD_DelayTime = 0;
            this.DetPDA_DelayTime = 0;
            this.DetMS_DelayTime = 0;
            this.DetA_DelayVolume = 0;
            this.DetB_DelayVolume = 0;
            this.DetC_DelayVolume = 0;
            this.DetD_DelayVolume = 0;
            this.DetPDA_DelayVolume = 0;
            this.DetMS_DelayVolume = 0;
            // PeakThreshold is the only member whose reset value is not zero.
            this.PeakThreshold = 2000;
            this.AlignPeak = 0;
        }

        /// <summary>
        /// データの内容を別のオブジェクトにコピーします。
        /// </summary>
        /// <param name="targetObject"></param>
        internal void CopyTo(LssDelayTime targetObject)
        {
            // Assigns all 16 properties, in a different order from their declaration; a null
            // targetObject throws NullReferenceException before anything is written. Because the
            // target is changed in place, every holder of a reference to it sees the new values.
            targetObject.DetA_DelayTime = this.DetA_DelayTime;
            targetObject.DetA_DelayVolume = this.DetA_DelayVolume;
            targetObject.DetB_DelayTime = this.DetB_DelayTime;
            targetObject.DetB_DelayVolume = this.DetB_DelayVolume;
            targetObject.DetC_DelayTime = this.DetC_DelayTime;
            targetObject.DetC_DelayVolume = this.DetC_DelayVolume;
            targetObject.DetD_DelayTime = this.DetD_DelayTime;
            targetObject.DetD_DelayVolume = this.DetD_DelayVolume;
            targetObject.DetMS_DelayTime = this.DetMS_DelayTime;
            targetObject.DetMS_DelayVolume = this.DetMS_DelayVolume;
            targetObject.DetPDA_DelayTime = this.DetPDA_DelayTime;
            targetObject.DetPDA_DelayVolume = this.DetPDA_DelayVolume;
            targetObject.PeakThreshold = this.PeakThreshold;
            targetObject.UnitMode = this.UnitMode;
            targetObject.ViewMode = this.ViewMode;
            targetObject.AlignPeak = this.AlignPeak;
        }
    }
}
