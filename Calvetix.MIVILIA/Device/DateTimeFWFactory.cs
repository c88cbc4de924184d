/*
 * Builds a DateTimeFW for the current instant by taking the local clock reading and converting it
 * to UTC before wrapping it.
 */
using Google.Protobuf.WellKnownTypes;
using System;

namespace Calvetix.MIVILIA.Device
{
    /// <summary>
    /// DateTimeFWオブジェクトをインスタンスするためのFactoryクラス
    /// </summary>
    public static class DateTimeFWFactory
    {
        /// <summary>
        /// 現在日付をDateTimeFW型にして返します。
        /// </summary>
        /// <returns>現在日付のDateTimeFW型</returns>
        public static DateTimeFW InitializeDataTimeFWWithCurrentTime()
        {
            return new DateTimeFW(DateTime.Now.ToUniversalTime());
        }
    }
}
