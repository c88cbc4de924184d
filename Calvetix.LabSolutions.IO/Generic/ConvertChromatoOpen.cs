using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// The opening calls of ConvertChromato's reader and writer, which pair with its close/get/put calls.
    /// A chromatogram is an S_LCRAWHEADER at
    /// Offset followed by its blocks; several stand one after another in a stream when multi is set (PDA
    /// spectra), each close moving Offset past the one just handled.
    /// </summary>
    internal static class ConvertChromatoOpen
    {
        internal static IoModuleResult convraw_open_chrmt_read(this ConvertChromato convert, short afn, bool multi, IStream stream,
            ref ConvertChromato.S_CRBEXT crb, int index)
        {
            long offset = multi ? crb.Offset : 0;
            crb.Clear();
            crb.Offset = offset;
            stream.Seek(offset, (int)ConvertChromato.STREAM_SEEK.STREAM_SEEK_SET, IntPtr.Zero);
            var header = ConvertChromato.S_LCRAWHEADER.ReadFromStream(stream);
            if (!header.HasValue)
            {
                return IoModuleResult.E_FAIL;
            }

            crb.width = header.Value.width;
            crb.chrmt_len = header.Value.chrmt_len;
            crb.dwSizeOfThisBlock = header.Value.dwSizeOfThisBlock;
            crb.adrs = new ConvertChromato.RCHF();
            crb.adrs.chrmt_file.Clear();
            crb.adrs.chrmt_file.block_no = 0xffff;
            return IoModuleResult.S_OK;
        }

        internal static IoModuleResult convraw_open_chrmt_write(this ConvertChromato convert, short afn, bool multi, IStream stream,
            ref ConvertChromato.S_CWBEXT cwb, uint width, int index)
        {
            long offset = multi ? cwb.Offset : 0;
            cwb.Clear();
            cwb.afn = afn;
            cwb.Offset = offset;

            var header = new ConvertChromato.S_LCRAWHEADER
            {
                nTypeOfData = multi ? ConvertChromato.RAWDATATYPE_UVSPEC : ConvertChromato.RAWDATATYPE_UVCHRMT,
                width = width,
            };
            byte[] bytes = header.ToBytes();
            try
            {
                stream.Seek(offset, (int)ConvertChromato.STREAM_SEEK.STREAM_SEEK_SET, IntPtr.Zero);
                stream.Write(bytes, bytes.Length, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                IoModuleLogger.Error(ex, nameof(convraw_open_chrmt_write));
                return IoModuleResult.E_FAIL;
            }

            var chf = new ConvertChromato.S_WCHF();
            chf.Clear();
            chf.disk_merker = (uint)bytes.Length;
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ConvertChromato.S_WCHF)));
            Marshal.StructureToPtr(chf, buffer, false);
            cwb.adrs = buffer;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Appending rewrites the stream from its start: resumePoint 0 makes the caller put every point.
        /// </summary>
        internal static IoModuleResult convraw_open_chrmt_append(this ConvertChromato convert, short afn, bool multi, IStream stream,
            ref ConvertChromato.S_CWBEXT cwb, uint width, ref uint resumePoint)
        {
            resumePoint = 0;
            stream.SetSize(0);
            return convert.convraw_open_chrmt_write(afn, multi, stream, ref cwb, width, 0);
        }
    }

    internal partial class ConvertChromato
    {
        // The instance form of the reader's opening call, which 028's pump-pressure reader finds by reflection.
        internal IoModuleResult convraw_open_chrmt_read(short afn, bool multi, IStream stream, ref S_CRBEXT crb, int index)
            => ConvertChromatoOpen.convraw_open_chrmt_read(this, afn, multi, stream, ref crb, index);
    }
}
