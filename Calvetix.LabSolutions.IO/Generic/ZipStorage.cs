/*
 * Presents a ZipArchive through the COM IStorage interface. Storages are directory entries whose
 * names end in "/", and streams are file entries. Each ZipStorage carries a name prefix, empty at
 * the root, that is put in front of every name it is given. Child storages share the same archive
 * and use a longer prefix. Streams are opened as ZipStream objects, and OpenStream first follows a
 * JSON reference file kept in a "_refs" folder beside the stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Newtonsoft.Json;

namespace Calvetix.LabSolutions.IO.Generic
{
    class ZipStorage : IStorage
    {
        /// <summary>
        /// データのアーカイブ本体
        /// </summary>
        ZipArchive _archive;

        /// <summary>
        /// カレントエントリ名。
        /// IStorage配下のフォルダ配下を探索する場合は、カレントエントリをその起点にする。
        /// これが無いとZipエントリ名を探るにはフルパスで指定しなくてはならず、面倒だったので実装した。
        /// </summary>
        string _currentEntryName = "";

        public ZipStorage(ZipArchive archive)
        {
            _archive = archive;
        }

        public void CreateStream(string pwcsName, uint grfMode, uint reserved1, uint reserved2, out IStream ppstm)
        {
            if (string.IsNullOrEmpty(pwcsName))
            {
                throw new ArgumentException();
            }

            // The new entry name is the storage prefix plus the given name, so "data/" + "a" gives
            // "data/a". The returned ZipStream writes into that entry.
            var path = _currentEntryName + pwcsName;
            var entry = _archive.CreateEntry(path);
            ppstm = new ZipStream(entry);
        }

        public void OpenStream(string pwcsName, IntPtr reserved1, uint grfMode, uint reserved2, out IStream ppstm)
        {
            if (string.IsNullOrEmpty(pwcsName))
            {
                throw new ArgumentException();
            }

            var path = _currentEntryName + pwcsName;
            #region path1
            {
                // GetReferenceName turns "data/a" into "data/_refs/a.refs". When that entry is
                // missing, the plain entry is opened instead. When neither exists, the result is
                // null rather than an exception.
                var entry = _archive.GetEntry(GetReferenceName(path));
                if (entry == null)
                {
                    // 参照ファイルは無かった場合。
                    // 本来のファイル名のエントリを探す
                    var directEntry = _archive.GetEntry(path);
                    ppstm = directEntry == null ? null : new ZipStream(directEntry);
                    return;
                }
                // 見つかったのが参照ファイルである場合は、参照ファイル専用の形式に従ってオープンする
                using (var stream = entry.Open())
                using (var streamReader = new StreamReader(stream))
                {
                    var json = streamReader.ReadToEnd();
                    // The reference file holds JSON for ReferenceFile. Its TargetPath is looked up
                    // as a full archive name, without the storage prefix, and a missing target
                    // again yields a null stream.
                    var refs = JsonConvert.DeserializeObject<ReferenceFile>(json);
                    var refsEntry = _archive.GetEntry(refs.TargetPath);
                    ppstm = refsEntry == null ? null : new ZipStream(refsEntry);
                }
            }
            #endregion path1
        }

        public void CreateStorage(string pwcsName, uint grfMode, uint reserved1, uint reserved2, out IStorage ppstg)
        {
            if (pwcsName == null)
            {
                throw new ArgumentNullException();
            }

            var zipStorageName = _currentEntryName + pwcsName;
            // A storage exists as a directory entry ending in "/", created here. The child
            // ZipStorage takes that name, such as "data/", as its prefix, so later names resolve
            // inside it.
            var streamName = ToDir(zipStorageName);
            _archive.CreateEntry(streamName);
            ppstg = new ZipStorage(_archive)
            {
                _currentEntryName = streamName,
            };
        }

        public void OpenStorage(string pwcsName, IStorage pstgPriority, uint grfMode, IntPtr snbExclude, uint reserved,
            out IStorage ppstg)
        {
            if (pwcsName == null)
            {
                throw new ArgumentNullException();
            }

            var zipStorageName = _currentEntryName + pwcsName;
            var streamName = ToDir(zipStorageName);
            // Only an explicit directory entry counts. If the archive holds "x/y" but no "x/"
            // entry, opening storage "x" returns null.
            if (_archive.GetEntry(streamName) == null)
            {
                ppstg = null;
                return;
            }

            ppstg = new ZipStorage(_archive)
            {
                _currentEntryName = streamName,
            };
        }

        public void CopyTo(uint ciidExclude, IntPtr rgiidExclude, IntPtr snbExclude, IStorage pstgDest)
        {
            throw new NotSupportedException();
        }

        public void MoveElementTo(string pwcsName, IStorage pstgDest, string pwcsNewName, uint grfFlags)
        {
            throw new NotSupportedException();
        }

        public void Commit(uint grfCommitFlags)
        {
            // ZipArchiveEntryはDisposeするだけで書き込めるっぽいので、なにもしない
            return;
        }

        public void Revert()
        {
            throw new NotSupportedException();
        }

        public void EnumElements(uint reserved1, IntPtr reserved2, uint reserved3, out IEnumSTATSTG ppenum)
        {
            // Keeps the entries under the prefix, with the prefix removed. The storage's own
            // directory entry becomes an empty name and is dropped.
            var nameMatched = _archive.Entries.Where(entry => entry.FullName.StartsWith(_currentEntryName))
                .Select(entry => entry.FullName.Remove(0, _currentEntryName.Length))
                .Where(name => !string.IsNullOrEmpty(name)).ToList();
            // Direct streams have no "/" left. Direct child storages end in "/" and contain
            // exactly one, so deeper entries are skipped. For example, with prefix "a/" and
            // entries "a/", "a/s", "a/b/" and "a/b/t", the result lists storage "b" (trailing
            // slash removed) first, then stream "s".
            var fileLayerEntries = nameMatched.FindAll(s => !s.Contains("/"));
            var storageLayerEntriesOfMatched =
                nameMatched.FindAll(name => name.EndsWith("/") && name.Count(s => s == '/') == 1);

            var statstgs = new List<STATSTG>();
            foreach(var e in storageLayerEntriesOfMatched)
            {
                statstgs.Add(new STATSTG()
                {
                    pwcsName = e.Remove(e.Length - 1),
                    type = (int)STGTY.STGTY_STORAGE,
                });
            }
            foreach (var stream in fileLayerEntries)
            {
                statstgs.Add(new STATSTG()
                {
                    pwcsName = stream,
                    type = (int)STGTY.STGTY_STREAM,
                });
            }
            ppenum = new ZipEnumStatstg(statstgs);
        }

        public void DestroyElement(string pwcsName)
        {
            if (pwcsName == null)
            {
                return;
            }

            var zipStorageName = _currentEntryName + pwcsName;
            // First removes a stream entry with exactly this name, if present. Then it removes
            // every entry whose name starts with the name plus "/", which deletes a storage
            // together with everything inside it. A name that matches nothing is ignored.
            var fileEntry = _archive.GetEntry(zipStorageName);
            fileEntry?.Delete();

            var deleteDirName = ToDir(zipStorageName);
            var targets = _archive.Entries.Where(entry => entry.FullName.StartsWith(deleteDirName)).ToList();
            foreach (var entry in targets)
            {
                entry.Delete();
            }
        }

        public void RenameElement(string pwcsOldName, string pwcsNewName)
        {
            throw new NotSupportedException();
        }

        public void SetElementTimes(string pwcsName, ref FILETIME pctime, ref FILETIME patime, ref FILETIME pmtime)
        {
            throw new NotSupportedException();
        }

        public void SetClass(Guid clsid)
        {
            throw new NotSupportedException();
        }

        public void SetStateBits(uint grfStateBits, uint grfMask)
        {
            throw new NotSupportedException();
        }

        public void Stat(out STATSTG pstatstg, uint grfStatFlag)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds the reference-file name for a stream by moving the last path segment under a
        /// "_refs" folder in the same directory and adding a ".refs" suffix. For example, "a/b/c"
        /// becomes "a/b/_refs/c.refs", and "c" becomes "_refs/c.refs".
        /// </summary>
        public static string GetReferenceName(string storageStreamName)
        {
            if (storageStreamName == null)
            {
                throw new ArgumentNullException();
            }
            var lastIndex = storageStreamName.LastIndexOf("/", StringComparison.Ordinal);
            if (lastIndex == -1)
            {
                // ストレージ外の
                return @"_refs/" + storageStreamName + ".refs";
            }
            var containingStorageName = storageStreamName.Substring(0, lastIndex);
            var streamName = storageStreamName.Substring(lastIndex + 1);
            return containingStorageName + @"/_refs/" + streamName + ".refs";
        }

        string ToDir(string streamName)
        {
            return streamName + "/";
        }
    }
}
