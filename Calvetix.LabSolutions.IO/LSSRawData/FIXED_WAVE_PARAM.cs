namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// 2次微分、固定波長ウインドウ幅のスペクトルの情報
    /// </summary>
    internal struct FIXED_WAVE_PARAM
    {
        /// <summary>
        /// 選ばれた波長
        /// </summary>
        public int lAppointedWavelength;        // 選ばれた波長

        /// <summary>
        /// 固定波長の帯幅の数
        /// </summary>
        public int lBandWidthCount;             // 固定波長の帯幅の数
        /// <summary>
        /// 固定帯幅の幅
        /// </summary>
        public double dFixedInterval;           // 固定帯幅の幅 

        /// <summary>
        /// 波長の数(要素数)
        /// </summary>
        public int lWaveCount;                  // 波長の数(要素数)

        /// <summary>
        /// 帯幅の開始点の波長の番号(index)
        /// </summary>
        public int lBandStartIndex;             // 帯幅の開始点の波長の番号(index)
        /// <summary>
        /// 帯幅の終了点の波長の番号(index)
        /// </summary>
        public int lBandEndIndex;               // 帯幅の終了点の波長の番号(index)
        /// <summary>
        /// 選ばれた波長の番号(index)
        /// </summary>
        public int lAppointedWaveIndex;         // 選ばれた波長の番号(index)
        /// <summary>
        /// 固定帯幅の中にある波長の数
        /// </summary>
        public int lInsideBandCount;            // 固定帯幅の中にある波長の数

        /// <summary>
        /// 値をクリアする
        /// </summary>
        public void Clear()
        {
            // Resets every field to zero, the same state as default(FIXED_WAVE_PARAM). Because
            // this is a struct, calling Clear on a copy leaves the original untouched, so call it
            // on the stored field or variable itself.
            lAppointedWavelength = 0;
            lBandWidthCount = 0;
            dFixedInterval = 0.0;
            lWaveCount = 0;
            // All indexes become 0, which is also the first valid wavelength index, so a cleared
            // parameter cannot be told apart from one whose band starts at index 0.
            lBandStartIndex = 0;
            lBandEndIndex = 0;
            lAppointedWaveIndex = 0;
            lInsideBandCount = 0;
        }

    }
}
