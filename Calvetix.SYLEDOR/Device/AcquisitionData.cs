/*
 * Gives every new instance an empty header and wraps the message's binary parse and serialize
 * steps for byte arrays.
 */
using System;
using System.IO;
using Google.Protobuf;

namespace Calvetix.SYLEDOR.Device
{
    public sealed partial class AcquisitionData : IMessage<AcquisitionData>
    {
        /// <summary>
        /// 生成時にヘッダを初期化します。
        /// </summary>
        partial void OnConstruction()
        {
            AcqHeader = new AcquisitionDataHeader();
        }

        /// <summary>
        /// Byte 配列からモードチャージデータ構造にデシリアライズ変換します。
        /// </summary>
        /// <param name="data">シリアライズされたモードチャージデータ構造のバイト配列</param>
        /// <returns>モードチャージデータ構造</returns>
        public static AcquisitionData ParseFrom(byte[] data)
        {
            return Parser.ParseFrom(data);
        }

        /// <summary>
        /// モードチャージデータ構造を Byte 配列にシリアライズ変換します。
        /// </summary>
        /// <returns>シリアライズされたモードチャージデータ構造のバイト配列</returns>
        public byte[] SerializeToByteArray()
        {
            using (var ms = new MemoryStream())
            {
                var output = new CodedOutputStream(ms);
                // Flush is needed before ToArray because CodedOutputStream buffers its writes.
                WriteTo(output);
                output.Flush();
                var result = ms.ToArray();
                // Zero bytes occur only when the header is null and the event list is empty,
                // because a non-null header always writes at least its tag and length; that case
                // throws.
                if (result.Length == 0)
                {
                    throw new ArgumentNullException();
                }
                return result;
            }
        }
    }
}
