/*
 * Fills eight data-set slots from a peak monitor data set, routing each event's bytes by its event
 * number along with a base level and flag. The base level is static, so the last positive value is
 * shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.SYLEDOR.Device;
using Google.Protobuf;

namespace Calvetix.SYLEDOR
{
    public class PeakMonitorDataWrapper
    {
        public IList<PeakMonitorDataSetWrapper> Data { get; private set; } = new List<PeakMonitorDataSetWrapper>
        {
            (new PeakMonitorDataSetWrapper()),
            (new PeakMonitorDataSetWrapper()),
            (new PeakMonitorDataSetWrapper()),
            (new PeakMonitorDataSetWrapper()),

            (new PeakMonitorDataSetWrapper()),
            (new PeakMonitorDataSetWrapper()),
            (new PeakMonitorDataSetWrapper()),
            (new PeakMonitorDataSetWrapper()),
        };
        private static float _baseLevel = default;

        public PeakMonitorDataWrapper()
        {
        }

        public PeakMonitorDataWrapper(PeakMonitorDataSet peakMonitorDataSet, float baseLevel, bool isDecchiage)
        {
            if (0 < baseLevel)
            {
                _baseLevel = baseLevel;
            }

            // Reads Header.EventNo events. Event number 3 goes to slot index 2, while 0 or 9
            // throws and leaves construction unfinished.
            for (int index = 0; index < peakMonitorDataSet.Header.EventNo; index++)
            {
                int eventNo = (int)peakMonitorDataSet.EventList[index].EventHeader.EventNo;

                if (0 < eventNo && eventNo <= 8)
                {
                    this.Data[eventNo - 1].SetByteString(peakMonitorDataSet.EventList[index].Data.ToByteString(), _baseLevel, isDecchiage);
                }
                else
                {
                    throw new IndexOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// True once any slot holds a non-empty profile intensity array.
        /// </summary>
        public bool HasAnyValidSpectra => this.Data.Any(x => x.ProfileIntensityList.Length != 0);
        public PeakMonitorDataWrapper Clone()
        {
            // MemberwiseClone copies the Data reference, so the clone shares the list and its
            // slots with the original.
            return (PeakMonitorDataWrapper)this.MemberwiseClone();
        }
    }
}
