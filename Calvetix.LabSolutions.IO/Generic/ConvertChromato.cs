/*
 * Packs integer chromatogram samples into delta-compressed, variable-length records, groups them
 * in blocks of up to 256 samples, and writes those blocks after a per-chromatogram S_LCRAWHEADER
 * in a COM IStream. It also reads single samples back by finding and decoding the block that holds
 * them. Writing keeps its working state in an unmanaged S_WCHF buffer referenced by S_CWBEXT.adrs:
 * convraw_put_chrmt_dt appends one sample and flushes through convraw_write_block when the block
 * is full, and convraw_close_chrmt_write flushes the rest, patches the header and moves Offset
 * past this chromatogram. Reading keeps one decoded block cached in S_RCHF through S_CRBEXT;
 * convraw_get_chrmt_dt walks blocks forward or backward using the lengths stored at both ends of
 * each block, and convraw_close_chrmt_read moves Offset to the next chromatogram. Disk positions
 * inside a chromatogram are relative to the Offset carried by its context.
 */
using System;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.Generic
{
    internal partial class ConvertChromato
    {
        /// <summary>
        /// Values of the COM STATFLAG enumeration accepted by IStream.Stat.
        /// </summary>
        public enum STATFLAG : uint
        {
            STATFLAG_DEFAULT = 0,
            STATFLAG_NONAME = 0x1,
            STATFLAG_NOOPEN = 0x2
        }

        /// <summary>
        /// Origins accepted by IStream.Seek; the methods here pass STREAM_SEEK_SET or the literal
        /// 0, which is the same origin, so every seek is absolute.
        /// </summary>
        public enum STREAM_SEEK
        {
            STREAM_SEEK_SET = 0,
            STREAM_SEEK_CUR = 1,
            STREAM_SEEK_END = 2
        }

        /// <summary>
        /// Read-side context for one chromatogram: chrmt_len bounds the sample index, dt and
        /// over_error receive the sample and overflow byte fetched by convraw_get_chrmt_dt, adrs
        /// holds the cached decoded block, and Offset is the stream position of this chromatogram's
        /// header.
        /// </summary>
        [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct S_CRBEXT
        {
            public UInt32 width;
            public UInt32 chrmt_len;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] date_time_d;
            public int dt;
            public byte over_error;
            public short er_code;
            public byte conf_flg;
            public UInt32 token;
            public RCHF adrs;
            public UInt32 wkar_len;
            public UInt32 dwSizeOfThisBlock;                        // Total size for the structure and all the chromatogram data.
            public long Offset;
            /// <summary>
            /// Resets the counters and drops the block cache; date_time_d gets a fresh array sized
            /// to match its 16-element ByValArray.
            /// </summary>
            public void Clear()
            {
                width = 0;
                chrmt_len = 0;
                dt = 0;
                over_error = 0;
                er_code = 0;
                conf_flg = 0;
                token = 0;
                adrs = null;
                wkar_len = 0;
                dwSizeOfThisBlock = 0;                        // Total size for the structure and all the chromatogram data.
                Offset = 0;

                date_time_d = new Byte[16];
            }

        }

        /// <summary>
        /// Header written in front of each chromatogram's data. Pack = 1 keeps the fields unpadded,
        /// so Marshal.SizeOf gives the byte count that the read and write paths use as the offset
        /// of the first data block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct S_LCRAWHEADER
        {
            public qw head;
            public Int16 nTypeOfData;
            public UInt32 width;
            public UInt32 chrmt_len;
            public UInt32 dwSizeOfThisBlock;                        // Total size for the structure and all the chromatogram data.
            public qx reserve2;

            // Read func ReadFromStream
            public static unsafe S_LCRAWHEADER? ReadFromStream(System.Runtime.InteropServices.ComTypes.IStream stream)
            {
                int size = Marshal.SizeOf(typeof(S_LCRAWHEADER));
                byte[] tmp = new byte[size];
                int read = 0;
                // IStream.Read reports the byte count through a pointer, so the address of the
                // local is passed.
                stream.Read(tmp, size, (IntPtr)(&read));

                if (read != size)
                {
                    return null;
                }

                unsafe
                {
                    fixed (byte* p = tmp)
                    {
                        return (S_LCRAWHEADER)Marshal.PtrToStructure((IntPtr)(p), typeof(S_LCRAWHEADER));
                    }
                }
            }

            /// <summary>
            /// Padding structs whose Size attributes reserve 2 and 8 bytes in the header layout.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 2)]
            unsafe public struct qw
            {
                public Byte FixedElementField;
            }
            [StructLayout(LayoutKind.Sequential, Size = 8)]
            unsafe public struct qx
            {
                public Int16 FixedElementField;
            }
        }

        /// <summary>
        /// Write-side context: adrs points to an unmanaged S_WCHF holding the block being built,
        /// written_N counts samples already flushed to the stream, and Offset is the position of
        /// this chromatogram's header.
        /// </summary>
        [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct S_CWBEXT
        {
            public short afn;
            public uint written_N;
            public short er_code;
            public byte conf_flg;
            public byte mes_flg;
            public uint token;
            private IntPtr _adrs;
            public uint wkar_len;
            public long Offset;

            /// <summary>
            /// Assigning adrs frees the previous unmanaged buffer with FreeHGlobal, so the context
            /// owns that memory. Setting it to IntPtr.Zero releases the buffer, and any other copy
            /// of the struct still holding the old pointer must not use it.
            /// </summary>
            public IntPtr adrs
            {
                get { return _adrs; }
                set
                {
                    Marshal.FreeHGlobal(_adrs);
                    _adrs = value;
                }
            }

            /// <summary>
            /// Clearing also frees the working buffer through the adrs setter.
            /// </summary>
            public void Clear()
            {
                afn = 0;
                written_N = 0;
                er_code = 0;
                conf_flg = 0;
                mes_flg = 0;
                token = 0;
                Offset = 0;
                wkar_len = 0;

                adrs = IntPtr.Zero;
            }
        }


        /// <summary>
        /// Cache of one decoded read block. dt holds up to 256 rebuilt samples and over holds their
        /// overflow bytes. block_no names the cached block, and 0xffff forces a restart from the
        /// first block. disk_ptr is the block's start relative to the chromatogram Offset, and lng
        /// is the byte length of the block last located.
        /// </summary>
        [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        internal struct S_RCHF
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public int[] dt;
            public ushort block_no;
            public int disk_ptr;
            public ushort lng;
            public short afn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] over;
            /// <summary>
            /// Reuses existing arrays when present and zeroes them, allocating 256 entries only
            /// when they are null.
            /// </summary>
            public void Clear()
            {
                block_no = 0;
                disk_ptr = 0;
                lng = 0;
                afn = 0;

                if (dt == null)
                {
                    dt = new int[256];
                }
                Array.Clear(dt, 0, dt.Length);

                if (over == null)
                {
                    over = new byte[256];
                }
                Array.Clear(over, 0, over.Length);
            }

        }

        /// <summary>
        /// Block under construction, kept in unmanaged memory between calls. dt holds encoded
        /// bytes, with len of them used. level is the last sample, so the next one is stored as a
        /// difference. dt_ct counts the samples in the block, and disk_merker is where the next
        /// block goes relative to Offset.
        /// </summary>
        [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        internal struct S_WCHF
        {
            public ushort len;
            /// <summary>
            /// 192 * 8 = 1536 bytes; convraw_put_chrmt_dt flushes once dt_ct reaches 1536 / 6 =
            /// 256, the count that fits at the largest encoding of six bytes per sample.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (192 * 8))]
            public byte[] dt;

            public ushort dmy;
            public uint dt_ct;
            public ushort enq_timer;
            public int level;
            public uint disk_merker;
            public byte priority;
            public byte drive_no;

            public void Clear()
            {
                len = 0;
                dmy = 0;
                dt_ct = 0;
                enq_timer = 0;
                level = 0;
                disk_merker = 0;
                priority = 0;
                drive_no = 0;

                dt = new Byte[192 * 8];
            }
        }

        /// <summary>
        /// An encoded byte whose top three bits are 101 is an extension byte carrying the three
        /// highest bits of a four-byte difference.
        /// </summary>
        const byte MASK_FLG = 0xE0;
        const byte EX_D_FLG = 0xA0;

        public const short RAWDATATYPE_UVCHRMT = 0;
        public const short RAWDATATYPE_UVSPEC = 1;

        public ConvertChromato()
        {
            for (int i = 0; i < dt_buff.Length; i++)
            {
                dt_buff[i] = 0;
            }
        }

        /// <summary>
        /// Scratch buffer for one encoded block read from the stream; convraw_get_chrmt_dt rejects
        /// any block length above its 1536 bytes.
        /// </summary>
        byte[] dt_buff = new byte[6 * 256];

        /// <summary>
        /// Decodes up to 256 samples from cbSize encoded bytes into dt_ptr and over_ptr. Each
        /// sample is an optional extension byte, then an optional overflow byte (high bit set, low
        /// 7 bits kept), then a lead byte. The lead byte's bits 6-5 give 0 to 3 following bytes,
        /// and its low 5 bits start a big-endian signed value. The first value is absolute and each
        /// later one is added to the running total. Input that runs past an array surfaces as
        /// E_INVALIDARG.
        /// </summary>
        internal IoModuleResult convraw_get_chrmt_dt_sub(Byte[] dt_buff_ptr, int[] dt_ptr, Byte[] over_ptr, uint cbSize)
        {
            const uint read_Max = 256;
            IoModuleResult retVal = IoModuleResult.S_OK;

            try
            {
                int skip_top_flg = 1;
                int Lng = 0;
                int rd_ct = 0;
                uint dt_temp = 0;
                uint dt_buff_tmp = 0;
                byte s_F_buff = 0;
                byte Merker = 0;

                uint Index_On_TmpBuff = 0;
                int Index_On_Buff = 0;

                while (Index_On_TmpBuff != cbSize)
                {
                    s_F_buff = 0;
                    // A sample without an overflow byte gets 0.
                    over_ptr[Index_On_Buff] = 0;

                    if ((dt_buff_ptr[Index_On_TmpBuff] & 0x80) != 0)
                    {
                        if ((dt_buff_ptr[Index_On_TmpBuff] & MASK_FLG) == EX_D_FLG)
                        {
                            s_F_buff = dt_buff_ptr[Index_On_TmpBuff];
                            Index_On_TmpBuff++;
                        }
                        if ((dt_buff_ptr[Index_On_TmpBuff] & 0x80) != 0)
                        {
                            over_ptr[Index_On_Buff] = (byte)(dt_buff_ptr[Index_On_TmpBuff] & 0x7F);
                            Index_On_TmpBuff++;
                        }
                    }

                    // Example: lead 0x20 gives Lng = 1 and five value bits of 0, so one more byte
                    // follows; with that byte 0x64 the difference is 100.
                    Lng = (dt_buff_ptr[Index_On_TmpBuff] & 0x60) >> 5;

                    // After an extension byte, its low three bits land in bits 7-5 of Merker
                    // because the byte cast drops the rest of the shift. Otherwise bit 4 of the
                    // lead byte is the sign and is copied into bits 7-5. Example: lead 0x1D has
                    // bit 4 set, giving Merker 0xFD and, with Lng 0, a difference of -3.
                    if ((s_F_buff & 0x80) != 0)
                    {
                        Merker = (byte)((s_F_buff << 5) | (dt_buff_ptr[Index_On_TmpBuff] & 0x1f));
                    }
                    else
                    {
                        if ((dt_buff_ptr[Index_On_TmpBuff] & 0x10) != 0)
                        {
                            Merker = (byte)((dt_buff_ptr[Index_On_TmpBuff] & 0x1f) | 0xe0);
                        }
                        else
                        {
                            Merker = (byte)(dt_buff_ptr[Index_On_TmpBuff] & 0x1f);
                        }
                    }

                    // Merker is the most significant byte; when its bit 7 is set, the higher
                    // unused bytes are filled with ones to sign-extend to 32 bits, and four-byte
                    // values need no fill.
                    switch (Lng)
                    {
                        case 0:
                            dt_buff_tmp = Merker;
                            if ((Merker & 0x80) != 0)
                            {
                                dt_buff_tmp |= 0xffffff00;
                            }
                            Index_On_TmpBuff++;
                            break;
                        case 1:
                            dt_buff_tmp = ((uint)Merker << 8) + dt_buff_ptr[Index_On_TmpBuff + 1];

                            if ((Merker & 0x80) != 0)
                            {
                                dt_buff_tmp |= 0xffff0000;
                            }
                            Index_On_TmpBuff += 2;
                            break;
                        case 2:
                            dt_buff_tmp = ((uint)Merker << 16) + ((uint)dt_buff_ptr[Index_On_TmpBuff + 1] << 8) + dt_buff_ptr[Index_On_TmpBuff + 2];
                            if ((Merker & 0x80) != 0)
                            {
                                dt_buff_tmp |= 0xff000000;
                            }
                            Index_On_TmpBuff += 3;
                            break;
                        case 3:
                            dt_buff_tmp = ((uint)Merker << 24) + ((uint)dt_buff_ptr[Index_On_TmpBuff + 1] << 16) + ((uint)dt_buff_ptr[Index_On_TmpBuff + 2] << 8) + dt_buff_ptr[Index_On_TmpBuff + 3];
                            Index_On_TmpBuff += 4;
                            break;
                    }
                    // The first sample of a block is taken as absolute, which matches the writer
                    // resetting level to 0 at each flush; later samples are differences.
                    if (skip_top_flg > 0)
                    {
                        dt_temp = dt_buff_tmp;
                        dt_ptr[Index_On_Buff] = (int)dt_temp;
                        skip_top_flg = 0;
                    }
                    else
                    {
                        dt_temp = dt_buff_tmp + dt_temp;
                        dt_ptr[Index_On_Buff] = (int)dt_temp;
                    }
                    rd_ct++;
                    Index_On_Buff++;
                    // A block holds at most 256 samples, matching the 256-entry dt and over arrays
                    // of S_RCHF.
                    if (rd_ct >= read_Max)
                    {
                        return retVal;
                    }
                }
            }
            catch (Exception)
            {
                retVal = IoModuleResult.E_INVALIDARG;
            }


            return retVal;
        }

        /// <summary>
        /// Flushes the block in cwb.adrs as a 2-byte length, len data bytes and the same 2-byte
        /// length again, at disk_merker + Offset. It then advances disk_merker by len + 4, adds the
        /// block's samples to written_N, and resets level, dt_ct and len, so the next block starts
        /// fresh with an absolute first sample. The trailing copy of the length lets the reader
        /// step backward across blocks.
        /// </summary>
        internal IoModuleResult convraw_write_block(System.Runtime.InteropServices.ComTypes.IStream stream, ref ConvertChromato.S_CWBEXT cwb)
        {
            IoModuleResult retVal = IoModuleResult.S_OK;
            UInt16 wrt_lng;
            Object o;

            try
            {
                cwb.er_code = 0;

                // S_WCHF is copied out of unmanaged memory here and must be copied back with
                // StructureToPtr, or none of the updates below persist.
                o = Marshal.PtrToStructure(cwb.adrs, typeof(ConvertChromato.S_WCHF));
                ConvertChromato.S_WCHF chf = (ConvertChromato.S_WCHF)o;

                wrt_lng = BitConverter.ToUInt16(chf.dt, chf.len);
                byte[] btArray = BitConverter.GetBytes(chf.len);

                // The length is stored little-endian in the two bytes after the data, so the
                // second Write sends the data and the trailing length together.
                chf.dt[chf.len] = btArray[0];
                chf.dt[chf.len + 1] = btArray[1];

                long disk = chf.disk_merker;
                disk += cwb.Offset;

                stream.Seek(disk, (int)ConvertChromato.STREAM_SEEK.STREAM_SEEK_SET, IntPtr.Zero);
                //write len
                stream.Write(btArray, 2, System.IntPtr.Zero);

                stream.Write(chf.dt, chf.len + 2, System.IntPtr.Zero);

                // Example: a block with len 700 takes 704 bytes on disk, so the next block starts
                // 704 bytes later.
                chf.disk_merker = (uint)(chf.disk_merker + (chf.len + 4));
                cwb.written_N = cwb.written_N + chf.dt_ct;
                chf.level = 0;
                chf.dt_ct = 0;
                chf.len = 0;

                Marshal.StructureToPtr(chf, cwb.adrs, false);

                return retVal;

            }
            catch (Exception ex)
            {
                IoModuleLogger.Error(ex, "Failed to write block of Chrom-Data.");

                return IoModuleResult.E_FAIL;
            }
        }

        /// <summary>
        /// Encodes one sample as its difference from the previous one (level), in the fewest bytes
        /// that keep the sign. It appends the result to the working block and flushes the block
        /// when it holds 256 samples. A nonzero over_flg is written as an overflow byte with the
        /// high bit set, so only its low 7 bits come back on reading.
        /// </summary>
        public IoModuleResult convraw_put_chrmt_dt(System.Runtime.InteropServices.ComTypes.IStream stream, int dt, ref ConvertChromato.S_CWBEXT cwb, byte over_flg)
        {
            IoModuleResult retVal = IoModuleResult.S_OK;

            byte mask;
            UInt16 st_merker;

            Object o = Marshal.PtrToStructure(cwb.adrs, typeof(ConvertChromato.S_WCHF));
            ConvertChromato.S_WCHF chf = (ConvertChromato.S_WCHF)o;

            // Example: with level 0 and dt 100, the difference 100 becomes the little-endian bytes
            // 64 00 00 00, which the steps below reduce to a lead byte 0x20 followed by 0x64.
            int sa_ptr = dt - chf.level;
            chf.level = dt;
            byte[] dt_fep = BitConverter.GetBytes(sa_ptr);

            if ((dt_fep[3] & 0x80) != 0)
            {
                mask = 0xff;
            }
            else
            {
                mask = 0x00;
            }

            // st_merker counts the top bytes that are pure sign fill, so 4 - st_merker bytes carry
            // the value; a zero difference leaves it at 3, which means one byte.
            st_merker = 3;
            for (int i = 0; i <= 3; i++)
            {
                if (dt_fep[3 - i] != mask)
                {
                    st_merker = (ushort)i;
                    break;
                }
            }

            // The lead byte has only 5 value bits, with bit 4 as the sign, so if the top nibble of
            // the first significant byte is not sign fill, one more byte is used. For 100 (0x64)
            // the nibble 6 differs from 0, so two bytes are needed; for -3 (0xFD) the nibble F
            // matches the fill, so the single byte 0x1D suffices.
            if ((dt_fep[3 - st_merker] & 0xf0) != (mask & 0xf0))
            {
                if (st_merker != 0)
                {
                    st_merker = (ushort)(st_merker - 1);
                }
                else
                {
                    // A full four-byte difference has no spare higher byte, so its top three bits
                    // go into an extension byte 101xxyyy with bits 4-3 set for negatives, and an
                    // overflow byte is then always emitted after it.
                    chf.dt[chf.len] = (byte)(EX_D_FLG | mask & 0x18 | (dt_fep[3] >> 5));
                    chf.len++;
                    over_flg = (byte)(over_flg | 0x80);
                }
            }

            if (over_flg != 0)
            {
                chf.dt[chf.len] = (byte)(over_flg | 0x80);
                chf.len += 1;
            }

            // Turns the first significant byte into the lead: bits 6-5 hold the number of bytes
            // that follow and bit 7 stays clear, so the reader cannot take it for a flag byte.
            dt_fep[3 - st_merker] = (byte)((dt_fep[3 - st_merker] & 0x1f) | ((3 - st_merker) << 5));
            for (int i = st_merker; i <= 3; i++)
            {
                chf.dt[chf.len] = dt_fep[3 - i];
                chf.len += 1;
            }

            chf.dt_ct += 1;

            // Stored back before the flush check because convraw_write_block rereads the block
            // from cwb.adrs.
            Marshal.StructureToPtr(chf, cwb.adrs, false);

            // 1536 / 6 = 256 samples per block, the same count the reader assumes when it computes
            // n / 256.
            if (chf.dt_ct >= chf.dt.Length / 6)
            {
                retVal = convraw_write_block(stream, ref cwb);
                if (Tool.Failed(retVal))
                {
                    // On failure the buffer is freed through the adrs setter, which ends this
                    // write session.
                    cwb.adrs = System.IntPtr.Zero;
                    return retVal;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Writes len doubles uncompressed, 8 bytes each, directly after this chromatogram's header
        /// instead of encoding them. It records len as the sample count and header size plus len *
        /// 8 as the end of the data in the working block.
        /// </summary>
        public IoModuleResult convraw_put_chrmt_dt_gc(System.Runtime.InteropServices.ComTypes.IStream stream, double[] dt, uint len, ref ConvertChromato.S_CWBEXT cwb)
        {
            IoModuleResult retVal = IoModuleResult.S_OK;

            Object o = Marshal.PtrToStructure(cwb.adrs, typeof(ConvertChromato.S_WCHF));
            ConvertChromato.S_WCHF chf = (ConvertChromato.S_WCHF)o;

            uint dataDiskOffset = (uint)Marshal.SizeOf(typeof(S_LCRAWHEADER));

            // Seek adds cwb.Offset, so this data starts right after this chromatogram's
            // header.
            stream.Seek(cwb.Offset + dataDiskOffset, 0, System.IntPtr.Zero);

            // Buffer.BlockCopy counts bytes, so len samples take len * 8 bytes, and dt must hold
            // at least len values.
            int nSize = (int)len * 8;
            byte[] data = new byte[nSize];
            Buffer.BlockCopy(dt, 0, data, 0, nSize);

            stream.Write(data, nSize, System.IntPtr.Zero);

            // For equality to convraw_write_block processing
            cwb.written_N = 0;

            chf.len += 1;
            // dt_ct is nonzero, so convraw_close_chrmt_write will run convraw_write_block, which
            // adds it to the zeroed written_N and leaves the header count equal to len.
            chf.dt_ct = len;
            chf.disk_merker = dataDiskOffset + len * 8;

            Marshal.StructureToPtr(chf, cwb.adrs, false);

            return retVal;
        }

        /// <summary>
        /// Ends reading one chromatogram: when a block cache is attached, Offset advances by the
        /// header's dwSizeOfThisBlock so the next header is found right after this one; the cache
        /// is then dropped either way.
        /// </summary>
        public IoModuleResult convraw_close_chrmt_read(System.Runtime.InteropServices.ComTypes.IStream stream, ref ConvertChromato.S_CRBEXT crb)
        {
            int retVal = 0;

            if (crb.adrs != null)
            {
                long writeDataSize = 0;
                writeDataSize = crb.dwSizeOfThisBlock;

                crb.Offset = crb.Offset + writeDataSize;
            }

            crb.adrs = null;

            return (IoModuleResult)retVal;
        }

        /// <summary>
        /// Finishes writing one chromatogram. It flushes any partial block and rewrites the header
        /// at Offset with the sample total and the byte size of the header plus blocks. It then
        /// advances Offset by that size, so a following chromatogram starts right after this one.
        /// </summary>
        public IoModuleResult convraw_close_chrmt_write(System.Runtime.InteropServices.ComTypes.IStream stream, ref ConvertChromato.S_CWBEXT cwb)
        {
            IoModuleResult retVal = IoModuleResult.S_OK;

            try
            {
                Object o = Marshal.PtrToStructure(cwb.adrs, typeof(ConvertChromato.S_WCHF));
                ConvertChromato.S_WCHF chf = (ConvertChromato.S_WCHF)o;

                if (chf.dt_ct != 0)
                {
                    retVal = convraw_write_block(stream, ref cwb);

                    if (Tool.Failed(retVal))
                    {
                        return retVal;
                    }

                    // Reread because convraw_write_block updated disk_merker in unmanaged memory,
                    // which leaves the local copy stale.
                    o = Marshal.PtrToStructure(cwb.adrs, typeof(ConvertChromato.S_WCHF));
                    chf = (ConvertChromato.S_WCHF)o;
                }

                // The header is read back so its other fields are kept and only the count and size
                // change.
                stream.Seek(cwb.Offset, 0, System.IntPtr.Zero);

                var _header = ConvertChromato.S_LCRAWHEADER.ReadFromStream(stream);
                if (!_header.HasValue)
                {
                    return IoModuleResult.E_FAIL;
                }

                ConvertChromato.S_LCRAWHEADER header = _header.Value;
                header.chrmt_len = cwb.written_N;

                stream.Seek(cwb.Offset, 0, System.IntPtr.Zero);
                header.dwSizeOfThisBlock = chf.disk_merker; // added for compat with LC 8040's LSS file structure in which this value is used
                var lcHeaderData = header.ToBytes();

                stream.Write(lcHeaderData, Marshal.SizeOf(typeof(ConvertChromato.S_LCRAWHEADER)), System.IntPtr.Zero);
                stream.Seek(cwb.Offset, 0, System.IntPtr.Zero);

                // Matches convraw_close_chrmt_read, which advances by dwSizeOfThisBlock, the same
                // disk_merker value.
                cwb.Offset = cwb.Offset + chf.disk_merker;
            }
            catch (Exception ex)
            {
                IoModuleLogger.Error(ex, nameof(convraw_close_chrmt_write));
                retVal = IoModuleResult.E_FAIL;
            }
            finally
            {
                // Runs on every path, including the early returns, so the working buffer is always
                // freed here.
                cwb.adrs = System.IntPtr.Zero;
            }

            return retVal;
        }

        /// <summary>
        /// Returns sample n in crb.dt and its overflow byte in crb.over_error. Sample n lives in
        /// block n / 256 at index n % 256. If that block is already cached, the stream is not
        /// touched; otherwise blocks are walked from the cached position, or from the first block,
        /// and the wanted block is decoded into the cache.
        /// </summary>
        public unsafe IoModuleResult convraw_get_chrmt_dt(System.Runtime.InteropServices.ComTypes.IStream stream, ref ConvertChromato.S_CRBEXT crb, uint n)
        {
            IoModuleResult retVal = IoModuleResult.S_OK;
            UInt16 needBlockNo;

            ConvertChromato.RCHF adrs = crb.adrs;
            ref ConvertChromato.S_RCHF chfile = ref adrs.chrmt_file;

            // An empty chromatogram yields 0 without touching the stream; this check also keeps
            // chrmt_len - 1 from wrapping below zero.
            if (crb.chrmt_len == 0)
            {
                crb.dt = 0;
                crb.over_error = 0;
                return retVal;
            }

            // Indexes past the end return the last sample. Example: with chrmt_len 300, n = 500
            // becomes 299, which is block 1, index 43.
            if (n > crb.chrmt_len - 1)
            {
                n = crb.chrmt_len - 1;
            }

            needBlockNo = (UInt16)(n / 256);
            if (needBlockNo != chfile.block_no)
            {
                for (; ; )
                {
                    // Jumping to block 0, or starting with no valid cache (0xffff), begins at the
                    // first block right after the header.
                    if ((needBlockNo == 0) || (chfile.block_no == 0xffff))
                    {
                        chfile.disk_ptr = Marshal.SizeOf(typeof(S_LCRAWHEADER));   // Header size
                        chfile.block_no = 0;
                    }
                    else
                    {
                        // Moving backward first steps onto the previous block's trailing length,
                        // two bytes before the current start; the length read below then locates
                        // that block's start.
                        if (needBlockNo < chfile.block_no)
                        {
                            chfile.disk_ptr -= 2;
                        }

                        // Moving forward skips the current block's length prefix, its data and its
                        // trailing length.
                        if (needBlockNo > chfile.block_no)
                        {
                            chfile.disk_ptr += chfile.lng + 4;
                            chfile.block_no++;
                        }
                    }
                    // Offset for mutilple chromatogram data
                    long retDiskPtr = chfile.disk_ptr + crb.Offset;

                    try
                    {
                        stream.Seek(retDiskPtr, (int)ConvertChromato.STREAM_SEEK.STREAM_SEEK_SET, IntPtr.Zero);

                        int read_size = 0;
                        byte[] byte_array = new byte[2];
                        fixed (byte* lng_pointer = byte_array)
                        {
                            stream.Read(byte_array, 2, (System.IntPtr)(&read_size));
                            chfile.lng = *(ushort*)(lng_pointer);
                        }

                        // A short read, or a length larger than dt_buff, fails the call and drops
                        // the cache.
                        if (read_size != 2 || chfile.lng > dt_buff.Length)
                        {
                            retVal = IoModuleResult.E_FAIL;
                            crb.adrs = null;
                            return retVal;
                        }

                        // Example: a previous block of length 700 whose trailing length sits at
                        // position P starts at P - 702.
                        if (needBlockNo < chfile.block_no)
                        {
                            chfile.disk_ptr -= chfile.lng + 2;
                            chfile.block_no--;
                        }

                        // Moves one block per pass until block_no equals the wanted block.
                        if (needBlockNo != chfile.block_no)
                        {
                            continue;
                        }

                        // Skips the 2-byte length prefix to reach the encoded data.
                        retDiskPtr = chfile.disk_ptr + 2 + crb.Offset;
                        stream.Seek(retDiskPtr, (int)ConvertChromato.STREAM_SEEK.STREAM_SEEK_SET, IntPtr.Zero);

                        read_size = 0;
                        fixed (byte* pointer = dt_buff)
                        {
                            stream.Read(dt_buff, chfile.lng, (System.IntPtr)(&read_size));
                        }

                        if (read_size != chfile.lng)
                        {
                            retVal = IoModuleResult.E_FAIL;
                            crb.adrs = null;
                            return retVal;
                        }

                        retVal = convraw_get_chrmt_dt_sub(dt_buff, chfile.dt, chfile.over, (uint)read_size);
                    }
                    catch (Exception)
                    {
                        retVal = IoModuleResult.E_INVALIDARG;
                    }

                    break;
                }
            }

            // (byte)n is n % 256, the position within the block.
            crb.dt = chfile.dt[(byte)n];
            crb.over_error = chfile.over[(byte)n];

            return retVal;
        }

        /// <summary>
        /// Wraps S_RCHF in a class, so convraw_get_chrmt_dt can update the cache through a ref to
        /// chrmt_file and the changes persist across calls with the same S_CRBEXT.
        /// </summary>
        internal class RCHF
        {
            public S_RCHF chrmt_file;
        }
    }
}
