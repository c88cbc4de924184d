// STAND-IN for Windows' CABINET.DLL decompression interface (FDICreate / FDICopy / FDIDestroy) that
// StreamDecompress.cs called through [DllImport]; reached by a `using static` where those lines
// stood. It reads the cabinet through the caller's open/read/close callbacks, expands each folder
// (uncompressed or MSZIP: "CK" + a deflate block that may refer back to the previous 32 KB), and
// hands each file to the caller's notification callback as FDICopy does (CABINET_INFO, COPY_FILE,
// writes through the returned handle, CLOSE_FILE_INFO). Single cabinets only; Quantum and LZX
// folders are refused. Compiled into Calvetix.LabSolutions.IO.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;

namespace Calvetix.LabSolutions.IO.Generic
{
    internal static class CabinetStand
    {
        private const int CABINET_INFO = 0;
        private const int COPY_FILE = 2;
        private const int CLOSE_FILE_INFO = 3;
        private const int O_BINARY_RDONLY = 0x8000;
        private const int WindowSize = 32768;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate IntPtr OpenFn(string pszFile, int oflag, int pmode);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int ReadFn(IntPtr hf, [Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pv, int cb);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int WriteFn(IntPtr hf, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pv, int cb);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int CloseFn(IntPtr hf);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr NotifyFn(int fdint, StreamDecompress.FDI_NOTIFICATION pfdin);

        private sealed class Context
        {
            internal IntPtr Open, Read, Write, Close;
        }

        private sealed class CabFile
        {
            internal uint Size, FolderOffset;
            internal ushort Folder, Date, Time, Attribs;
            internal byte[] Name;
        }

        /// <summary>
        /// Only the open, read, write and close callbacks are kept. The memory callbacks, the seek
        /// callback, the CPU type and the error structure are ignored, and a handle is always
        /// returned. CABINET.DLL allocates through pfnalloc and reports a failure to create in erf.
        /// </summary>
        internal static IntPtr FDICreate(IntPtr pfnalloc, IntPtr pfnfree, IntPtr pfnopen, IntPtr pfnread, IntPtr pfnwriter, IntPtr pfnclose, IntPtr pfnseek, int cpuType, StreamDecompress.ERF erf)
        {
            var context = new Context { Open = pfnopen, Read = pfnread, Write = pfnwriter, Close = pfnclose };
            return GCHandle.ToIntPtr(GCHandle.Alloc(context));
        }

        internal static bool FDIDestroy(IntPtr hdfi)
        {
            if (hdfi == IntPtr.Zero)
            {
                return false;
            }
            GCHandle.FromIntPtr(hdfi).Free();
            return true;
        }

        /// <summary>
        /// The flags, the decrypt callback and userData are ignored, so the caller's user value
        /// does not reach the notifications as it does in CABINET.DLL. No failure is written to an
        /// ERF structure either; every failure comes back only as false.
        /// </summary>
        internal static bool FDICopy(IntPtr hdfi, string pszCabinet, string pszCabPath, int flags, IntPtr fnNotify, IntPtr fnDecrypt, IntPtr userData)
        {
            var context = (Context)GCHandle.FromIntPtr(hdfi).Target;
            // The whole cabinet is read into memory through the read callback, and the seek
            // callback is never called. CABINET.DLL seeks within the cabinet and reads it piece by
            // piece.
            byte[] cabinet = ReadCabinet(context, (pszCabPath ?? string.Empty) + pszCabinet);
            if (cabinet == null)
            {
                return false;
            }
            try
            {
                var reader = new BinaryReader(new MemoryStream(cabinet));
                if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "MSCF")
                {
                    return false;
                }
                reader.ReadBytes(12);                       // reserved1, cbCabinet, reserved2
                uint coffFiles = reader.ReadUInt32();
                reader.ReadUInt32();                        // reserved3
                reader.ReadBytes(2);                        // version
                ushort cFolders = reader.ReadUInt16();
                ushort cFiles = reader.ReadUInt16();
                ushort cabFlags = reader.ReadUInt16();
                ushort setID = reader.ReadUInt16();
                ushort iCabinet = reader.ReadUInt16();
                int folderReserve = 0, dataReserve = 0;
                if ((cabFlags & 0x0004) != 0)
                {
                    ushort headerReserve = reader.ReadUInt16();
                    folderReserve = reader.ReadByte();
                    dataReserve = reader.ReadByte();
                    reader.ReadBytes(headerReserve);
                }
                if ((cabFlags & 0x0003) != 0)
                {
                    return false;                           // a cabinet of a set
                }

                var folders = new List<byte[]>();
                for (int i = 0; i < cFolders; i++)
                {
                    uint coffCabStart = reader.ReadUInt32();
                    ushort cCFData = reader.ReadUInt16();
                    ushort typeCompress = reader.ReadUInt16();
                    reader.ReadBytes(folderReserve);
                    long next = reader.BaseStream.Position;
                    folders.Add(ExpandFolder(reader, coffCabStart, cCFData, typeCompress & 0x000F, dataReserve));
                    reader.BaseStream.Position = next;
                }

                reader.BaseStream.Position = coffFiles;
                var files = new List<CabFile>();
                for (int i = 0; i < cFiles; i++)
                {
                    var file = new CabFile { Size = reader.ReadUInt32(), FolderOffset = reader.ReadUInt32(), Folder = reader.ReadUInt16(), Date = reader.ReadUInt16(), Time = reader.ReadUInt16(), Attribs = reader.ReadUInt16() };
                    var name = new List<byte>();
                    for (byte b = reader.ReadByte(); b != 0; b = reader.ReadByte())
                    {
                        name.Add(b);
                    }
                    file.Name = name.ToArray();
                    files.Add(file);
                }

                var info = new StreamDecompress.FDI_NOTIFICATION { setID = setID, iCabinet = iCabinet };
                // Here psz1 is an empty string and the other text fields are left unset.
                // CABINET.DLL's fdintCABINET_INFO carries the next cabinet's name, the next disk's
                // name and the cabinet's path.
                if (Notify(fnNotify, CABINET_INFO, info, new byte[0]) == new IntPtr(-1))
                {
                    return false;
                }
                foreach (CabFile file in files)
                {
                    if (file.Folder >= folders.Count || folders[file.Folder] == null)
                    {
                        return false;
                    }
                    var copy = new StreamDecompress.FDI_NOTIFICATION { cb = (int)file.Size, date = file.Date, time = file.Time, attribs = file.Attribs, iFolder = file.Folder, setID = setID, iCabinet = iCabinet };
                    IntPtr hf = Notify(fnNotify, COPY_FILE, copy, file.Name);
                    if (hf == new IntPtr(-1))
                    {
                        return false;
                    }
                    if (hf == IntPtr.Zero)
                    {
                        continue;                           // skipped by the caller
                    }
                    var data = new byte[file.Size];
                    Buffer.BlockCopy(folders[file.Folder], (int)file.FolderOffset, data, 0, data.Length);
                    // The whole file goes to the write callback in a single call. CABINET.DLL
                    // writes it piece by piece as the data blocks expand.
                    if ((int)Call(context.Write, typeof(WriteFn), hf, data, data.Length) != data.Length)
                    {
                        return false;
                    }
                    var close = new StreamDecompress.FDI_NOTIFICATION { hf = hf, date = file.Date, time = file.Time, attribs = file.Attribs, iFolder = file.Folder, setID = setID, iCabinet = iCabinet };
                    IntPtr closed = Notify(fnNotify, CLOSE_FILE_INFO, close, file.Name);
                    if (closed == IntPtr.Zero || closed == new IntPtr(-1))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static byte[] ReadCabinet(Context context, string path)
        {
            var hf = (IntPtr)Call(context.Open, typeof(OpenFn), path, O_BINARY_RDONLY, 0);
            if (hf == IntPtr.Zero || hf == new IntPtr(-1))
            {
                return null;
            }
            try
            {
                var all = new MemoryStream();
                var buffer = new byte[65536];
                int read;
                while ((read = (int)Call(context.Read, typeof(ReadFn), hf, buffer, buffer.Length)) > 0)
                {
                    all.Write(buffer, 0, read);
                }
                return read < 0 ? null : all.ToArray();
            }
            finally
            {
                Call(context.Close, typeof(CloseFn), hf);
            }
        }

        /// <summary>The uncompressed bytes of one folder, or null for a compression this stand-in does not read.</summary>
        private static byte[] ExpandFolder(BinaryReader reader, uint offset, int blocks, int typeCompress, int dataReserve)
        {
            if (typeCompress != 0 && typeCompress != 1)
            {
                return null;
            }
            reader.BaseStream.Position = offset;
            var output = new MemoryStream();
            for (int i = 0; i < blocks; i++)
            {
                // The block checksum is read but never compared. CABINET.DLL rejects a block whose
                // nonzero checksum does not match its data.
                reader.ReadUInt32();                        // checksum
                ushort cbData = reader.ReadUInt16();
                ushort cbUncomp = reader.ReadUInt16();
                reader.ReadBytes(dataReserve);
                byte[] data = reader.ReadBytes(cbData);
                if (typeCompress == 0)
                {
                    output.Write(data, 0, data.Length);
                    continue;
                }
                if (data.Length < 2 || data[0] != 'C' || data[1] != 'K')
                {
                    throw new InvalidDataException("MSZIP block without its signature");
                }
                // The block may refer back into what came before it: a stored deflate block holding
                // the last 32 KB goes in front of it, and its bytes are dropped from the result.
                int window = (int)Math.Min(WindowSize, output.Length);
                var input = new MemoryStream();
                input.WriteByte(0);                         // BFINAL 0, stored
                input.Write(BitConverter.GetBytes((ushort)window), 0, 2);
                input.Write(BitConverter.GetBytes((ushort)~window), 0, 2);
                input.Write(output.GetBuffer(), (int)output.Length - window, window);
                input.Write(data, 2, data.Length - 2);
                input.Position = 0;
                var block = new byte[window + cbUncomp];
                int got = 0;
                using (var inflate = new DeflateStream(input, CompressionMode.Decompress))
                {
                    int n;
                    while (got < block.Length && (n = inflate.Read(block, got, block.Length - got)) > 0)
                    {
                        got += n;
                    }
                }
                if (got != block.Length)
                {
                    throw new InvalidDataException("MSZIP block shorter than stated");
                }
                output.Write(block, window, cbUncomp);
            }
            return output.ToArray();
        }

        private static IntPtr Notify(IntPtr fnNotify, int type, StreamDecompress.FDI_NOTIFICATION notification, byte[] name)
        {
            IntPtr text = Marshal.AllocHGlobal(name.Length + 1);
            try
            {
                Marshal.Copy(name, 0, text, name.Length);
                Marshal.WriteByte(text, name.Length, 0);
                notification.psz1 = text;
                return (IntPtr)Call(fnNotify, typeof(NotifyFn), type, notification);
            }
            finally
            {
                Marshal.FreeHGlobal(text);
            }
        }

        /// <summary>
        /// Calls a callback the caller passed as a function pointer. Its delegate may come back as the
        /// caller's own type (Mono does so), so the arguments follow that type's parameters.
        /// </summary>
        private static object Call(IntPtr function, Type delegateType, params object[] args)
        {
            Delegate callback = Marshal.GetDelegateForFunctionPointer(function, delegateType);
            var parameters = callback.GetType().GetMethod("Invoke").GetParameters();
            for (int i = 0; i < args.Length; i++)
            {
                if (parameters[i].ParameterType.IsEnum)
                {
                    args[i] = Enum.ToObject(parameters[i].ParameterType, args[i]);
                }
            }
            return callback.DynamicInvoke(args);
        }
    }
}
