/*
 * Writes a protobuf message as a 4-byte length followed by its encoded bytes, so an item can be
 * read from any offset without knowing where the next one begins. Messages implementing
 * ICompatibleMessage supply their own encoded bytes on write and get DecodeMessage called after
 * parsing on read. An OutOfMemoryException while parsing is logged with the working set and the
 * requested length, then rethrown.
 */
using System;
using Google.Protobuf;
using Calvetix.SYLEDOR.Debugger;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// Message型(ICompatibleMessage : Google.Protobuf.IMessage)のシリアライザ。
    /// 単独で値を読み書きすることはむかない。
    /// ListStreamの要素としての使用を想定している。
    /// </summary>
    public class LengthedMessageSerializer<T> : ISerializer<T> where T : IMessage<T>, new()
    {
        private ISerializer<int> _lengthSerializer = new Int32Serializer();

        public void AddToStream(StreamAccessor stream, T value)
        {
            ICompatibleMessage compatibleMessage = value as ICompatibleMessage;
            byte[] byteString = (compatibleMessage != null) ? compatibleMessage.GetEncodedMessageByteArray()
                                                            : value.ToByteArray();
            // A 10-byte message takes 14 bytes: the length 10, then the payload.
            _lengthSerializer.AddToStream(stream, byteString.Length);
            stream.Append(byteString);
        }

        public T ReadFromStream(StreamAccessor stream, long offset)
        {
            var byteSize = _lengthSerializer.ReadFromStream(stream, offset);
            // The payload starts right after the 4-byte length prefix.
            var bytes = stream.Read(offset + 4, byteSize);
            try
            {
                var result = new T();
                result.MergeFrom(bytes);

                if (result is ICompatibleMessage compatibleMessage)
                {
                    compatibleMessage.DecodeMessage();
                }

                return result;
            }
            catch (OutOfMemoryException e)
            {
                DebugLog.OutputError(e.Message);
                DebugLog.OutputError(e.StackTrace);
                DebugLog.OutputError(String.Format("Working Set Memory Size : {0}", Environment.WorkingSet));
                DebugLog.OutputError(String.Format("Memory Length to Allocate : {0}", byteSize));
                throw e;
            }
        }
    }
}
