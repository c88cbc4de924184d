using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassParameters
{


    /// <summary>
    /// This holds a time window and the numbers of the events run within it. MAX_EVENT_SIZE is the
    /// stated limit on the event list, but nothing here enforces it.
    /// </summary>
    internal class Tlm3030Segment
    {
        /// <summary>
        /// _eventNumberList: Upper limit
        /// </summary>
        public const int MAX_EVENT_SIZE = 64;

        /// <summary>
        /// Start time
        /// </summary>
        public int _startTime;

        /// <summary>
        /// End Time
        /// </summary>
        public int _endTime;

        /// <summary>
        /// Event number list
        /// </summary>
        public List<short> _eventNumberList = new List<short>();
    }
}
