/*
 * Adds extension methods converting between DateTime and DateTimeFW. The reverse conversion copies
 * only year through second, so sub-second parts are dropped and the result has
 * DateTimeKind.Unspecified.
 */
using System;
namespace Calvetix.SYLEDOR
{
    public static class DateTimeFWConverter
    {
        public static DateTimeFW ToDateTimeFW( this DateTime dt )
        {
            return new DateTimeFW( dt );
        }
        public static DateTime ToDateTime( this DateTimeFW dt )
        {
            return new DateTime( dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second );
        }
    }
}
