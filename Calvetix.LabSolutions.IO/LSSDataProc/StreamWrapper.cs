using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>Maps a stream name to the one of a detector or channel.</summary>
    public interface IStreamNameResolver
    {
        string ResolveName(string streamName, bool isOldNameUsing);
    }

    /// <summary>
    /// One stream of a data-processing storage opened for loading or saving.
    /// Loading falls back to the old stream name when the new one is absent;
    /// what is written through CreateBinaryWriter / CreateXmlWriter reaches the stream on Dispose.
    /// </summary>
    public class StreamWrapper : IDisposable
    {
        /// <summary>The resolver under the name some pieces of LSSDataProcObject give it.</summary>
        public interface IStreamNameResolver : LSSDataProc.IStreamNameResolver
        {
        }

        private readonly LssStgObject _owner;
        private MemoryStream _output;

        public StreamWrapper(LssStgObject owner)
        {
            _owner = owner;
        }

        public IStream Stream { get; private set; }

        public bool IsOpened => Stream != null;

        public bool IsOldStream { get; private set; }

        public int StreamSize
        {
            get
            {
                if (Stream == null)
                {
                    return 0;
                }
                Stream.Stat(out STATSTG stat, 1);
                return (int)stat.cbSize;
            }
        }

        internal void OpenForLoading(string streamName, string oldStreamName)
        {
            IsOldStream = false;
            if (_owner.GetStream(streamName, out IStream stream).Succeeded() && stream != null)
            {
                Stream = stream;
            }
            else if (!string.IsNullOrEmpty(oldStreamName)
                && _owner.GetStream(oldStreamName, out stream).Succeeded() && stream != null)
            {
                Stream = stream;
                IsOldStream = true;
            }
        }

        internal void OpenForSaving(string streamName)
        {
            if (_owner.GetStreamSave(streamName, out IStream stream).Succeeded() && stream != null)
            {
                Stream = stream;
            }
        }

        public byte[] ReadBytes()
        {
            if (Stream == null)
            {
                return new byte[0];
            }
            Stream.Seek(0, 0, IntPtr.Zero);
            return CompoundFile.ReadStream(Stream);
        }

        public BinaryReader CreateBinaryReader() => new BinaryReader(new MemoryStream(ReadBytes()));

        /// <summary>A reader over exactly <paramref name="size"/> bytes of the stream (zeros past a shorter stream).</summary>
        public BinaryReader CreateBinaryReader(int size)
        {
            byte[] bytes = ReadBytes();
            Array.Resize(ref bytes, size);
            return new BinaryReader(new MemoryStream(bytes));
        }

        /// <summary>
        /// A reader over the stream, where a stream shorter than the record (written by an older version)
        /// is completed with the bytes of <paramref name="defaultRecord"/>, so the fields it leaves out keep those values.
        /// </summary>
        public BinaryReader CreateBinaryReader(object defaultRecord)
        {
            byte[] bytes = ReadBytes();
            byte[] defaults = BinaryConverter.GetBytes(defaultRecord);
            if (bytes.Length < defaults.Length)
            {
                Array.Copy(bytes, defaults, bytes.Length);
                bytes = defaults;
            }
            return new BinaryReader(new MemoryStream(bytes));
        }

        public BinaryWriter CreateBinaryWriter() => new BinaryWriter(Output(), System.Text.Encoding.Default, true);

        public XmlReader CreateXmlReader() => XmlReader.Create(new MemoryStream(ReadBytes()));

        public XmlWriter CreateXmlWriter() => XmlWriter.Create(Output(), new XmlWriterSettings { CloseOutput = false });

        public static XmlWriter CreateXmlWriter(BinaryWriter writer)
            => XmlWriter.Create(writer.BaseStream, new XmlWriterSettings { CloseOutput = false });

        public static XmlReader CreateXmlReader(BinaryReader reader, int size)
            => XmlReader.Create(new MemoryStream(reader.ReadBytes(size)));

        private MemoryStream Output() => _output ?? (_output = new MemoryStream());

        public void Dispose()
        {
            if (Stream == null)
            {
                return;
            }
            if (_output != null)
            {
                Stream.SetSize(0);
                Stream.Seek(0, 0, IntPtr.Zero);
                CompoundFile.WriteStream(Stream, _output.ToArray());
                _output = null;
            }
            _owner.CloseStream(Stream);
            Stream = null;
        }
    }
}
