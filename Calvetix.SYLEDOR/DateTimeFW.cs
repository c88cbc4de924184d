using System;

namespace Calvetix.SYLEDOR
{
    public sealed partial class DateTimeFW
    {
        /// <summary>Takes the date and time to the second.</summary>
        public DateTimeFW(DateTime dt) : this()
        {
            Year = dt.Year;
            Month = dt.Month;
            Day = dt.Day;
            Hour = dt.Hour;
            Minute = dt.Minute;
            Second = dt.Second;
        }

        /// <summary>Back to the unset state (every field 0).</summary>
        public void Clear()
        {
            Year = Month = Day = Hour = Minute = Second = 0;
        }

        /// <summary>True while no date has been set: every field is still 0.</summary>
        public bool IsInitialized()
        {
            return Year == 0 && Month == 0 && Day == 0 && Hour == 0 && Minute == 0 && Second == 0;
        }
    }
}
