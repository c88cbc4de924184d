// STAND-IN (part of the ole32 stand-in, see Ole32Stand.cs): the library's own COM IStorage over an
// OpenMcdf storage. The root keeps the whole compound file in memory; Commit on the root writes it
// to the file (transacted root), Revert reloads it; a sub-storage's Commit has nothing to hand on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using OpenMcdf;
using STATSTG = System.Runtime.InteropServices.ComTypes.STATSTG;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Each instance wraps one OpenMcdf storage and shares one RootFile with the root, so all
    /// sub-storages work on the same in-memory copy. Unlike ole32, which checks access and sharing
    /// flags, grfMode here only decides whether CreateStream or CreateStorage may replace an
    /// element of the same name.
    /// </summary>
    internal class McdfStorage : IStorage
    {
        private sealed class RootFile
        {
            internal string Path;
            internal bool ReadOnly;
            internal MemoryStream Memory;
            internal RootStorage Root;
        }

        private readonly RootFile _file;
        private Storage _storage;
        private readonly string _name;

        private McdfStorage(RootFile file, Storage storage, string name)
        {
            _file = file;
            _storage = storage;
            _name = name;
        }

        internal static McdfStorage OpenRoot(string path, bool readOnly)
        {
            var file = new RootFile { Path = path, ReadOnly = readOnly };
            Load(file);
            return new McdfStorage(file, file.Root, System.IO.Path.GetFileName(path));
        }

        internal static McdfStorage CreateRoot(string path, OpenMcdf.Version version)
        {
            var memory = new MemoryStream();
            var file = new RootFile { Path = path, Memory = memory, Root = RootStorage.Create(memory, version, StorageModeFlags.LeaveOpen) };
            var root = new McdfStorage(file, file.Root, System.IO.Path.GetFileName(path));
            root.Save();
            return root;
        }

        private static void Load(RootFile file)
        {
            file.Memory = new MemoryStream();
            using (var stream = new FileStream(file.Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.CopyTo(file.Memory);
            }
            file.Memory.Position = 0;
            file.Root = RootStorage.Open(file.Memory, StorageModeFlags.LeaveOpen);
        }

        private bool IsRoot => ReferenceEquals(_storage, _file.Root);

        private void Save()
        {
            _file.Root.Flush();
            using (var stream = new FileStream(_file.Path, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                _file.Memory.Position = 0;
                _file.Memory.CopyTo(stream);
            }
        }

        /// <summary>
        /// An OpenMcdf storage, too, writes back the directory entry it was opened with (sibling links
        /// included) when its first element is added or its top one removed: it is opened afresh, down
        /// from the root, before each change.
        /// </summary>
        internal static Storage Fresh(Storage storage)
        {
            return storage.Parent == null ? storage : Fresh(storage.Parent).OpenStorage(storage.EntryInfo.Name);
        }

        private static COMException NotFound(string name) => new COMException("No element " + name, Ole32Stand.STG_E_FILENOTFOUND);

        /// <summary>With STGM_CREATE an element of the name is replaced; without it, one that is there is an error.</summary>
        private void MakeRoom(string name, uint grfMode)
        {
            if (_storage.ContainsEntry(name))
            {
                if ((grfMode & (uint)STGM.CREATE) == 0)
                {
                    throw new COMException("Element exists: " + name, Ole32Stand.STG_E_FILEALREADYEXISTS);
                }
                _storage.Delete(name);
            }
        }

        /// <summary>
        /// Unlike ole32, which refuses this with STG_E_ACCESSDENIED on a storage opened for reading
        /// only, creation goes ahead here, and so do CreateStorage and DestroyElement; the
        /// read-only flag is checked only when the root commits.
        /// </summary>
        public void CreateStream(string pwcsName, uint grfMode, uint reserved1, uint reserved2, out IStream ppstm)
        {
            _storage = Fresh(_storage);
            MakeRoom(pwcsName, grfMode);
            ppstm = new McdfStream(_storage.CreateStream(pwcsName));
        }

        public void OpenStream(string pwcsName, IntPtr reserved1, uint grfMode, uint reserved2, out IStream ppstm)
        {
            if (!_storage.TryOpenStream(pwcsName, out CfbStream stream))
            {
                throw NotFound(pwcsName);
            }
            ppstm = new McdfStream(stream);
        }

        public void CreateStorage(string pwcsName, uint grfMode, uint reserved1, uint reserved2, out IStorage ppstg)
        {
            _storage = Fresh(_storage);
            MakeRoom(pwcsName, grfMode);
            ppstg = new McdfStorage(_file, _storage.CreateStorage(pwcsName), pwcsName);
        }

        public void OpenStorage(string pwcsName, IStorage pstgPriority, uint grfMode, IntPtr snbExclude, uint reserved, out IStorage ppstg)
        {
            if (!_storage.TryOpenStorage(pwcsName, out Storage storage))
            {
                throw NotFound(pwcsName);
            }
            ppstg = new McdfStorage(_file, storage, pwcsName);
        }

        /// <summary>Copies every element into the destination, replacing its streams and merging its storages.</summary>
        public void CopyTo(uint ciidExclude, IntPtr rgiidExclude, IntPtr snbExclude, IStorage pstgDest)
        {
            // This stub ignores the exclusion arguments and copies every element, whereas ole32
            // leaves out the elements they name.
            foreach (EntryInfo entry in _storage.EnumerateEntries())
            {
                if (entry.Type == EntryType.Stream)
                {
                    using (CfbStream source = _storage.OpenStream(entry.Name))
                    {
                        pstgDest.CreateStream(entry.Name, (uint)(STGM.CREATE | STGM.READWRITE | STGM.SHARE_EXCLUSIVE), 0, 0, out IStream target);
                        var buffer = new byte[source.Length];
                        int read = 0;
                        while (read < buffer.Length)
                        {
                            read += source.Read(buffer, read, buffer.Length - read);
                        }
                        target.Write(buffer, buffer.Length, IntPtr.Zero);
                    }
                }
                else
                {
                    IStorage target;
                    try
                    {
                        pstgDest.OpenStorage(entry.Name, null, (uint)(STGM.READWRITE | STGM.SHARE_EXCLUSIVE), IntPtr.Zero, 0, out target);
                    }
                    catch (COMException)
                    {
                        target = null;
                    }
                    if (target == null)
                    {
                        pstgDest.CreateStorage(entry.Name, (uint)(STGM.READWRITE | STGM.SHARE_EXCLUSIVE), 0, 0, out target);
                    }
                    new McdfStorage(_file, _storage.OpenStorage(entry.Name), entry.Name).CopyTo(0, IntPtr.Zero, IntPtr.Zero, target);
                }
            }
        }

        public void MoveElementTo(string pwcsName, IStorage pstgDest, string pwcsNewName, uint grfFlags)
        {
            // This stub throws NotSupportedException for moving, renaming and setting the class,
            // while ole32 carries them out.
            throw new NotSupportedException();
        }

        public void Commit(uint grfCommitFlags)
        {
            if (!IsRoot)
            {
                return;
            }
            if (_file.ReadOnly)
            {
                throw new COMException("Opened read-only", Ole32Stand.STG_E_ACCESSDENIED);
            }
            Save();
        }

        public void Revert()
        {
            if (IsRoot)
            {
                Load(_file);
                _storage = _file.Root;
            }
        }

        public void EnumElements(uint reserved1, IntPtr reserved2, uint reserved3, out IEnumSTATSTG ppenum)
        {
            var list = new List<STATSTG>();
            foreach (EntryInfo entry in _storage.EnumerateEntries())
            {
                list.Add(ToStatstg(entry, false));
            }
            ppenum = new ZipEnumStatstg(list);
        }

        public void DestroyElement(string pwcsName)
        {
            _storage = Fresh(_storage);
            if (!_storage.ContainsEntry(pwcsName))
            {
                throw NotFound(pwcsName);
            }
            _storage.Delete(pwcsName);
        }

        public void RenameElement(string pwcsOldName, string pwcsNewName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This stub accepts element times and state bits but drops them, unlike ole32, which
        /// stores them.
        /// </summary>
        public void SetElementTimes(string pwcsName, ref FILETIME pctime, ref FILETIME patime, ref FILETIME pmtime)
        {
        }

        public void SetClass(Guid clsid)
        {
            throw new NotSupportedException();
        }

        public void SetStateBits(uint grfStateBits, uint grfMask)
        {
        }

        public void Stat(out STATSTG pstatstg, uint grfStatFlag)
        {
            pstatstg = ToStatstg(_storage.EntryInfo, grfStatFlag == 1);
            if (grfStatFlag != 1)
            {
                // ole32 names the root by its file
                pstatstg.pwcsName = IsRoot ? _file.Path : _name;
            }
        }

        internal static STATSTG ToStatstg(EntryInfo entry, bool noName)
        {
            return new STATSTG
            {
                pwcsName = noName ? null : entry.Name,
                type = entry.Type == EntryType.Stream ? (int)STGTY.STGTY_STREAM : (int)STGTY.STGTY_STORAGE,
                cbSize = entry.Type == EntryType.Stream ? entry.Length : 0,
                mtime = ToFileTime(entry.ModifiedTime),
                ctime = ToFileTime(entry.CreationTime),
                clsid = entry.CLSID,
            };
        }

        private static FILETIME ToFileTime(DateTime time)
        {
            long value = time.Year < 1601 ? 0 : time.ToFileTimeUtc();
            return new FILETIME { dwLowDateTime = (int)value, dwHighDateTime = (int)(value >> 32) };
        }
    }
}
