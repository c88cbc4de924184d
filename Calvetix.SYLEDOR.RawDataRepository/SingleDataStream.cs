/*
 * Keeps one value of type T1 in a StreamAccessor, encoded by a T2 serializer built with its
 * parameterless constructor. Read decodes from offset 0, and Write replaces the whole stream
 * content.
 */
namespace Calvetix.SYLEDOR.RawDataRepository
{
    public class SingleDataStream<T1, T2> where T2 : ISerializer<T1>, new()
    {
        private StreamAccessor _stream;

        private T2 _serializer;

        public SingleDataStream(StreamAccessor stream)
        {
            this._stream = stream;
            this._serializer = new T2();
        }

        public T1 Read()
        {
            return _serializer.ReadFromStream(_stream, 0);
        }

        public void Write(T1 value)
        {
            // A null value is logged and the stream is left unchanged.
            if (value == null)
            {
                var mes = "Tried to write a null value." + typeof(T1).ToString();
                Calvetix.SYLEDOR.Debugger.DebugLog.OutputError(mes);
                return;
            }

            // Truncating first leaves only the new value in the stream, so Read at offset 0 finds
            // it.
            _stream.Truncate();
            _serializer.AddToStream(_stream, value);
        }
    }
}
