/*
 * Fills the firmware date fields from a DateTime to the whole second, dropping milliseconds and
 * the DateTime's kind, and can reset every field to 0.
 */
namespace Calvetix.MIVILIA.Device
{
    public sealed partial class DateTimeFW
    {
        public DateTimeFW(System.DateTime time) : this()
        {
            Year = time.Year;
            Month = time.Month;
            Day = time.Day;
            Hour = time.Hour;
            Minute = time.Minute;
            Second = time.Second;
        }

        /// <summary>Resets every field to 0 in place.</summary>
        public void Clear()
        {
            Year = Month = Day = Hour = Minute = Second = 0;
        }
    }
}
