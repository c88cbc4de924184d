/*
 * Writes a protobuf message's bytes with no length prefix and reads by seeking the underlying
 * stream to offset and parsing from there; MergeFrom(Stream) reads to the end of the stream, so
 * this suits a stream holding only one message.
 */
using System.IO;
using Google.Protobuf;
using Calvetix.SYLEDOR.Debugger;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// Message型(Google.Protobuf.IMessage)のシリアライザ
    /// </summary>
    public class MessageSerializer<T> : ISerializer<T> where T : IMessage<T>, new()
    {
        public void AddToStream(StreamAccessor stream, T value)
        {
            stream.Append(value.ToByteArray());
        }

        public T ReadFromStream(StreamAccessor stream, long offset)
        {
            stream.Stream.Seek(offset, SeekOrigin.Begin);

            var result = new T();
            result.MergeFrom(stream.Stream);

            return result;
        }
    }
}
