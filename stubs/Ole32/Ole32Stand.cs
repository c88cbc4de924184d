// STAND-IN for Windows' ole32.dll structured storage (StgIsStorageFile, StgOpenStorage,
// StgCreateStorageEx, StgCreateDocfile), which CompoundFile.cs called through [DllImport]. It hands
// on to OpenMcdf: a compound file is read into memory, worked on there through the library's own
// IStorage / ComTypes.IStream (McdfStorage, McdfStream), and written back whole when the root
// storage commits; no file handle stays open, as the callers never release their objects.
// Compiled into Calvetix.LabSolutions.IO (Calvetix.LabSolutions.IO/Calvetix.LabSolutions.IO.csproj).
using System;
using System.IO;
using OpenMcdf;

namespace Calvetix.LabSolutions.IO.Generic
{
    internal static class Ole32Stand
    {
        internal const int S_OK = 0;
        internal const int S_FALSE = 1;
        internal const int STG_E_FILENOTFOUND = unchecked((int)0x80030002);
        internal const int STG_E_ACCESSDENIED = unchecked((int)0x80030005);
        internal const int STG_E_FILEALREADYEXISTS = unchecked((int)0x80030050);
        internal const int STG_E_INVALIDHEADER = unchecked((int)0x800300FB);

        private static readonly byte[] Signature = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

        /// <summary>S_OK for a compound file, S_FALSE for another file, STG_E_FILENOTFOUND when there is none.</summary>
        internal static int StgIsStorageFile(string pwcsName)
        {
            if (!File.Exists(pwcsName))
            {
                return STG_E_FILENOTFOUND;
            }
            var head = new byte[Signature.Length];
            int read;
            using (var file = new FileStream(pwcsName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                read = file.Read(head, 0, head.Length);
            }
            for (int i = 0; i < Signature.Length; i++)
            {
                if (read < Signature.Length || head[i] != Signature[i])
                {
                    return S_FALSE;
                }
            }
            return S_OK;
        }

        internal static int StgOpenStorage(string pwcsName, IStorage pstgPriority, STGM grfMode, IntPtr snbExclude, uint reserved, out IStorage ppstgOpen)
        {
            ppstgOpen = null;
            int hr = StgIsStorageFile(pwcsName);
            if (hr != S_OK)
            {
                // Another kind of file is refused as ole32 refuses it.
                return hr == S_FALSE ? STG_E_FILEALREADYEXISTS : hr;
            }
            try
            {
                bool readOnly = ((int)grfMode & ((int)STGM.WRITE | (int)STGM.READWRITE)) == 0;
                ppstgOpen = McdfStorage.OpenRoot(pwcsName, readOnly);
                return S_OK;
            }
            catch (IOException)
            {
                return STG_E_ACCESSDENIED;
            }
            catch (Exception)
            {
                return STG_E_INVALIDHEADER;
            }
        }

        internal static uint StgCreateStorageEx(string pwcsName, uint grfMode, int stgfmt, uint grfAttrs, ref STGOPTIONS pStgOptions, IntPtr reserved2, ref Guid riid, out IStorage ppstg)
        {
            // 4096-byte sectors are the version 4 format.
            return (uint)Create(pwcsName, grfMode, pStgOptions.ulSectorSize == 4096 ? OpenMcdf.Version.V4 : OpenMcdf.Version.V3, out ppstg);
        }

        internal static int StgCreateDocfile(string pwcsName, uint grfMode, uint reserved, out IStorage ppstg)
        {
            return Create(pwcsName, grfMode, OpenMcdf.Version.V3, out ppstg);
        }

        private static int Create(string pwcsName, uint grfMode, OpenMcdf.Version version, out IStorage ppstg)
        {
            ppstg = null;
            if ((grfMode & (uint)STGM.CREATE) == 0 && File.Exists(pwcsName))
            {
                return STG_E_FILEALREADYEXISTS;
            }
            try
            {
                ppstg = McdfStorage.CreateRoot(pwcsName, version);
                return S_OK;
            }
            catch (Exception)
            {
                return STG_E_ACCESSDENIED;
            }
        }
    }
}
