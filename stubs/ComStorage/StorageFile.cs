// Stand-in for the host's COM structured storage (Windows ole32 StgCreateStorageEx/StgOpenStorageEx and
// IStorage::CreateStream/OpenStream): a compound file, written through the OpenMcdf package, whose named
// streams are handed out as COM IStreams.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using OpenMcdf;

namespace ComStorage
{
    public sealed class StorageFile : IDisposable
    {
        private readonly RootStorage _root;
        private readonly List<CfbStream> _streams = new List<CfbStream>();

        private StorageFile(RootStorage root)
        {
            _root = root;
        }

        /// <summary>
        /// Creates the file with its named streams, empty. All are created before any is opened: with
        /// OpenMcdf 3.3, a stream left open while further streams are created writes back a stale
        /// directory entry and loses some of them.
        /// </summary>
        public static StorageFile Create(string path, IEnumerable<string> streamNames)
        {
            var root = RootStorage.Create(path, OpenMcdf.Version.V3, StorageModeFlags.None);
            foreach (var name in streamNames)
            {
                root.CreateStream(name).Dispose();
            }
            return new StorageFile(root);
        }

        public static StorageFile Open(string path) =>
            new StorageFile(RootStorage.Open(path, FileMode.Open, StorageModeFlags.None));

        /// <summary>Throws FileNotFoundException when the file holds no stream of that name.</summary>
        public IStream OpenStream(string name)
        {
            var stream = _root.OpenStream(name);
            _streams.Add(stream);
            return new ManagedIStream(stream);
        }

        /// <summary>Writes every stream and the directory to the file and closes it.</summary>
        public void Dispose()
        {
            _streams.ForEach(x => x.Dispose());
            _streams.Clear();
            _root.Dispose();
        }
    }
}
