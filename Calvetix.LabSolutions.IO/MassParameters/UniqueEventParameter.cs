namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// One event of an acquisition method table (event number, acquisition mode, polarity, time
    /// window, m/z targets and the dwell/pause/voltage targets of an MRM or SIM event), as
    /// TlmParametersObject.SetUniqueEventParameter writes it into the method.
    /// m/z in Da, event time in s, voltages in V and dwell/pause in ms (TlmParametersObject scales them).
    /// </summary>
    public class UniqueEventParameter
    {
        public short EventNo { get; set; }

        public string Comment { get; set; } = "";

        /// <summary>Start of the event window [ms]</summary>
        public int StartTime { get; set; }

        /// <summary>End of the event window [ms]</summary>
        public int EndTime { get; set; }

        /// <summary>Acquisition mode (a value of AcqModes)</summary>
        public ushort AcqMode { get; set; }

        /// <summary>Polarity (a value of Polarities)</summary>
        public short Polarity { get; set; }

        public double StartMz { get; set; }

        public double EndMz { get; set; }

        public double PrecursorMz { get; set; }

        public double ProductMz { get; set; }

        public double EventTime { get; set; }

        public double TgtDwellTime { get; set; }

        public double TgtPauseTime { get; set; }

        public double TgtEventVoltage { get; set; }

        public UniqueEventParameter Clone()
        {
            return (UniqueEventParameter)MemberwiseClone();
        }
    }
}
