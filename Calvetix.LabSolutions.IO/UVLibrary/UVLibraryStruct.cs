/*
 * Declares the sizes and sequential-layout structs used to marshal binary UV library data: a file
 * header with embedded file and UV properties, common library info with comment titles,
 * per-spectrum index records, spectrum descriptions, lambda max/min picks, processing lists and
 * spectrum status. A fresh instance has null arrays, so InitProc must run before marshaling, and
 * it allocates each array at its SizeConst length. InitProc on a parent struct calls InitProc on
 * its embedded structs. ConvertTo and ConvertFrom copy between these raw byte and integer fields
 * and the managed LSSDataProc and Generic.Param.PDA types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.UVLibrary
{
    static class UVLibraryStruct
    {
        /// <summary>
        /// Byte length of the fixed buffers that hold a local GMT offset text, used for both offset
        /// fields of S_LSS_FILEPROPERTY.
        /// </summary>
        internal const int GMT_DIFF_BUFFSIZE = 8;
        /// <summary>
        /// Returns the private PDA_DTPROC_SPCPROC_MAX value, 64, so callers outside the class get
        /// the component-name length without the constant itself being exposed.
        /// </summary>
        public static int UVLIB_SPCCOMPONENTNAMELEN { get { return PDA_DTPROC_SPCPROC_MAX; } }
        internal const int UVLIB_LIBTYPELEN = 32;
        internal const int UVLIB_MAXCOMMENTTITLE = 8;
        internal const int UVLIB_COMMENTTITLELEN = 32;
        public static int UVLIB_SPCCOMMENTLEN { get { return 256; } }
        internal const int PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE = 10;
        internal const int UVLIB_MAXCOMPNAMEINDEX = 5;
        internal const int UVLIB_MAXPROCID = 16;
        public const int UVLIB_MAXCOMMENTINDEX = 8;
        /// <summary>
        /// The 64 used for the name buffers in S_UVSPEC_DESCRIPTION, the reserve of
        /// S_LSS_UVLIBFILEPROPERTY and the number of entries in S_UVSPEC_PROCESS_LIST.
        /// </summary>
        private const int PDA_DTPROC_SPCPROC_MAX = 64;

        /// <summary>
        /// /src/LSDataProc/LabSolExt/LabStuff/Spectral/UVLibraryIO.hから
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct S_LSS_LIB_HEADER
        {
            /// <summary>
            /// Four raw bytes. InitProc leaves them all zero, so the label text has to be written
            /// by the caller.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4/*SizeConst=4*/)]
            public byte[] label;               /* "LSS " => LabSolutions header label */

            public uint dwUVIndexAddr;                    /* UV index data's head address        */
            public uint dwMSIndexAddr;                    /* LCMS or GCMS index data's head addr */

            /// <summary>
            /// Both property structs are embedded inline, not referenced by pointer, so their full
            /// marshaled sizes count toward the header's size and their field order is part of the
            /// layout.
            /// </summary>
            public S_LSS_FILEPROPERTY s_FileProperty;  /* File properties           */
            public S_LSS_UVLIBFILEPROPERTY s_UVFileProperty;   /* Ver 0.10 inherent items   */

            /// <summary>
            /// s_FileProperty and s_UVFileProperty are fields, not properties, so calling InitProc
            /// on them changes the header's own copies rather than temporary copies.
            /// </summary>
            public void InitProc()
            {
                label = new byte[4];
                s_FileProperty.InitProc();
                s_UVFileProperty.InitProc();
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct S_LSS_FILEPROPERTY
        {
            public uint dwFileType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = UVLIB_MAXPROCID/*SizeConst=GMT_UVLIB_MAXPROCID*/)]
            public byte[] szVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32/*SizeConst=32*/)]
            public byte[] szGeneratedBy;  /* Generating PC                */
            public uint dwLowGeneratedDateTime;   /* Generate date and time       */
            public uint dwHighGeneratedDateTime;  /* LSB, MSB                     */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GMT_DIFF_BUFFSIZE/*SizeConst=GMT_DIFF_BUFFSIZE*/)]
            public byte[] szLocGMTDiffGenDateTime; /* "+09:00"                     */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32/*SizeConst=32*/)]
            public byte[] szModifiedBy;  /* Modifying PC                 */
            public uint dwLowModifiedDateTime;    /* Modifying date and time      */
            public uint dwHighModifiedDateTime;   /* LSB, MSB                     */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GMT_DIFF_BUFFSIZE/*SizeConst=GMT_DIFF_BUFFSIZE*/)]
            public byte[] szLocGMTDiffModDateTime; /* "+09:00"                     */
            public uint nModifiedCount;    /* Modifying Count              */


            /// <summary>
            /// The fields before this one add up to 120 bytes, so this 8-byte value already falls
            /// on an 8-byte boundary under Pack = 8 and no padding is inserted.
            /// </summary>
            public long lGeneratedID;         /**** New Format from GPI Rev 5.0 ****/
            public long lModifiedID;          /* GroupID of modifying file    */
            public long lSignatureID;         /* Group ID of signed file      */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32/*SizeConst=32*/)]
            public byte[] szSignatureName;/* Signed person's name         */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32/*SizeConst=32*/)]
            public byte[] szSignatureStatus;       /* Signed status comment        */
            public uint dwLowSignatureDateTime;   /* Signed status dateTime       */
            public uint dwHighSignatureDateTime;  /* LSB, MSB                     */
            public uint dwCheckSum;               /* Check sum(whole file)        */
            /// <summary>
            /// A Guid is a 16-byte value type and is marshaled inline.
            /// </summary>
            public Guid CreateFileID;   /* create file's global ID      */
            public Guid UpdateFileID;   /* update file's global ID      */

            public uint dwConvertType;            /* Convert type; dwReserveA[0]  */
            public uint dwDummyConfig;            /* dummy confige;dwReserveA[1]  */
            public uint dwCodePage;               /* Locale CodePage;dwReserveA[2]*/
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8 /*SizeConst=8 * 4*/)]
            private byte[] reserved;


            /// <summary>
            /// Allocates every byte-array field at its SizeConst length. The embedded struct
            /// marshaler needs each array to have exactly that length. Scalar fields, Guids and IDs
            /// are left unchanged.
            /// </summary>
            public void InitProc()
            {
                szVersion = new byte[UVLIB_MAXPROCID];
                szGeneratedBy = new byte[32];
                szLocGMTDiffGenDateTime = new byte[8];
                szModifiedBy = new byte[32];
                szLocGMTDiffModDateTime = new byte[8];
                szSignatureName = new byte[32];
                szSignatureStatus = new byte[32];
                reserved = new byte[8];
            }

            /// <summary>
            /// Byte buffers are turned into strings with BytesToString. Each low/high uint pair is
            /// cast to int and passed to FileTimeToDateTime. The three 64-bit IDs are cast to int,
            /// which keeps only their low 32 bits. The remaining uint fields and the Guids are
            /// copied unchanged.
            /// </summary>
            public LSSDataProc.LSSFileProperty ConvertTo()
            {
                return new LSSDataProc.LSSFileProperty
                {
                    FileType = this.dwFileType,
                    Version = Generic.Tool.BytesToString(this.szVersion),
                    GeneratedBy = Generic.Tool.BytesToString(this.szGeneratedBy),
                    GeneratedDateTime = Generic.Tool.FileTimeToDateTime((int)this.dwLowGeneratedDateTime, (int)this.dwHighGeneratedDateTime),
                    LocGMTDiffGenDateTime = Generic.Tool.BytesToString(this.szLocGMTDiffGenDateTime),
                    ModifiedBy = Generic.Tool.BytesToString(this.szModifiedBy),
                    ModifiedDateTime = Generic.Tool.FileTimeToDateTime((int)this.dwLowModifiedDateTime, (int)this.dwHighModifiedDateTime),
                    LocGMTDiffModDateTime = Generic.Tool.BytesToString(this.szLocGMTDiffModDateTime),
                    ModifiedCount = this.nModifiedCount,
                    GeneratedID = (int)this.lGeneratedID,
                    ModifiedID = (int)this.lModifiedID,
                    SignatureID = (int)this.lSignatureID,
                    SignatureName = Generic.Tool.BytesToString(this.szSignatureName),
                    SignatureStatus = Generic.Tool.BytesToString(this.szSignatureStatus),
                    SignatureDateTime = Generic.Tool.FileTimeToDateTime((int)this.dwLowSignatureDateTime, (int)this.dwHighSignatureDateTime),
                    CheckSum = this.dwCheckSum,
                    CreateFileID = this.CreateFileID,
                    UpdateFileID = this.UpdateFileID,
                    ConvertType = this.dwConvertType,
                    DummyConfig = this.dwDummyConfig,
                    CodePage = this.dwCodePage,
                };

            }

        }

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct S_LSS_UVLIBFILEPROPERTY
        {
            public int max_rows;                          /* Database row count', Ver0.10 */
            /// <summary>
            /// 48 bytes, three 16-byte library type slots according to the field comment. InitProc
            /// allocates the same length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public byte[] szLibType;                        /* Library type 'IR'(16bytes) * 3 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64/*SizeConst=64 * 4*/)]
            private byte[] reserve;

            /// <summary>
            /// The reserve length is given as PDA_DTPROC_SPCPROC_MAX, which is 64 and so equals its
            /// SizeConst.
            /// </summary>
            public void InitProc()
            {
                szLibType = new byte[48];
                reserve = new byte[PDA_DTPROC_SPCPROC_MAX];
            }

        }

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct S_UVLIB_COMMONINFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = UVLIB_LIBTYPELEN/*SizeConst=UVLIB_LIBTYPELEN*/)]
            public byte[] Lib_Type;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = UVLIB_MAXCOMMENTTITLE/*SizeConst=UVLIB_MAXCOMMENTTITLE*/)]
            public S_UVLIB_COMMONINFO_BUFF[] CommentTitle;

            /// <summary>
            /// The loop is needed because CommentTitle holds structs: the new array gives eight
            /// elements whose buff is null, and each one needs its own 32-byte buffer before
            /// marshaling.
            /// </summary>
            public void InitProc()
            {
                Lib_Type = new byte[32];
                CommentTitle = new S_UVLIB_COMMONINFO_BUFF[UVLIB_MAXCOMMENTTITLE];
                for (int i = 0; i < UVLIB_MAXCOMMENTTITLE; i++)
                {
                    CommentTitle[i].InitProc();
                }
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct S_UVLIB_COMMONINFO_BUFF
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = UVLIB_COMMENTTITLELEN/*SizeConst=UVLIB_COMMENTTITLELEN*/)]
            public byte[] buff;

            public void InitProc()
            {
                buff = new byte[32];
            }

        }

        /// <summary>
        /// Pairs one spectrum address with its full description and lambda info, followed by fixed
        /// int arrays of 5 component, 8 comment and 16 processing index slots, and 8 reserved ints.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct S_LSS_LLB_INDEX
        {
            /* UV Original info */
            public uint dwSpcAddress;
            public S_UVLIB_SPCINFO spcinfo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = UVLIB_MAXCOMPNAMEINDEX/*SizeConst=UVLIB_MAXCOMPNAMEINDEX*/)]
            public int[] comp_index;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = UVLIB_MAXCOMMENTTITLE/*SizeConst=UVLIB_MAXCOMMENTTITLE*/)]
            public int[] comment_index;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = UVLIB_MAXPROCID/*SizeConst=UVLIB_MAXPROCID*/)]
            public int[] proc_index;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = UVLIB_MAXCOMMENTTITLE/*SizeConst=UVLIB_MAXCOMMENTTITLE*/)]
            private int[] reserver;

            /// <summary>
            /// InitProc on the embedded spcinfo goes on into Description and lambda, so one call
            /// here prepares the whole nested record.
            /// </summary>
            public void InitProc()
            {
                spcinfo.InitProc();
                comp_index = new int[UVLIB_MAXCOMPNAMEINDEX];
                comment_index = new int[UVLIB_MAXCOMMENTTITLE];
                proc_index = new int[UVLIB_MAXPROCID];
                reserver = new int[8];
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct S_UVLIB_SPCINFO
        {
            /* UV Original info */
            public S_UVSPEC_DESCRIPTION Description;
            public S_UVSPEC_LAMBDA_INFO lambda;

            /// <summary>
            /// Calls InitProc on both embedded structs in place, which allocates the name buffers
            /// and the 10-entry lambda arrays.
            /// </summary>
            public void InitProc()
            {
                Description.InitProc();
                lambda.InitProc();
            }
        }

        /// <summary>
        /// The sample, operator and registrant name buffers each use the 64-byte
        /// PDA_DTPROC_SPCPROC_MAX length. The chemical formula buffer is 36 bytes and the
        /// instrument name buffer is 32 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct S_UVSPEC_DESCRIPTION
        {
            public short regtype;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PDA_DTPROC_SPCPROC_MAX/*SizeConst=UVLIB_SPCSHORTCOMPNAMELEN*/)]
            public byte[] smpl_name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PDA_DTPROC_SPCPROC_MAX/*SizeConst=UVLIB_SPCSAMPLENAMELEN*/)]
            public byte[] smpl_id;
            public uint dwLowAnalysisDateTime;
            public uint dwHighAnalysisDateTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PDA_DTPROC_SPCPROC_MAX/*SizeConst=UVLIB_SPCSHORTCOMPNAMELEN*/)]
            public byte[] op_name;
            public int rt_time;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36/*SizeConst=UVLIB_SPCCHEMFUNCLEN*/)]
            public byte[] szChmFunc;
            public uint dwLowRegDateTime;
            public uint dwHighRegDateTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PDA_DTPROC_SPCPROC_MAX/*SizeConst=UVLIB_SPCSHORTCOMPNAMELEN*/)]
            public byte[] reg_name;

            /* Wave Info */
            public uint dwStartWv;
            public uint dwEndWv;
            /// <summary>
            /// A 2-byte short followed by a 4-byte uint, so sequential layout adds 2 padding bytes
            /// after step to align dwStartLambdaWv.
            /// </summary>
            public short step;
            public uint dwStartLambdaWv;
            public uint dwEndLambdaWv;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32/*SizeConst=32*/)]
            public byte[] inst_name;
            public float cfactor;
            public uint dwCas;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = UVLIB_MAXPROCID/*SizeConst=UVLIB_MAXPROCID*/)]
            public byte[] szUnit;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4/*SizeConst=4 * 4*/)]
            private int[] reserve;

            /// <summary>
            /// Allocates each buffer at the length given in its MarshalAs attribute, including the
            /// 4-int reserve that ConvertFrom never sets.
            /// </summary>
            public void InitProc()
            {
                smpl_name = new byte[PDA_DTPROC_SPCPROC_MAX];
                smpl_id = new byte[PDA_DTPROC_SPCPROC_MAX];
                op_name = new byte[PDA_DTPROC_SPCPROC_MAX];
                szChmFunc = new byte[36];
                reg_name = new byte[PDA_DTPROC_SPCPROC_MAX];
                inst_name = new byte[32];
                szUnit = new byte[UVLIB_MAXPROCID];
                reserve = new int[4];
            }

            /// <summary>
            /// The analysis and registration date pairs are copied as raw uint halves, not
            /// converted to DateTime as in S_LSS_FILEPROPERTY.ConvertTo. Only the byte buffers are
            /// turned into strings.
            /// </summary>
            public LSSDataProc.JCAMP.UVSpecDescription ConvertTo()
            {
                return new LSSDataProc.JCAMP.UVSpecDescription
                {
                    RegType = this.regtype,
                    SmplName = Generic.Tool.BytesToString(this.smpl_name),
                    SmplId = Generic.Tool.BytesToString(this.smpl_id),
                    LowAnalysisDateTime = this.dwLowAnalysisDateTime,
                    HighAnalysisDateTime = this.dwHighAnalysisDateTime,
                    OpName = Generic.Tool.BytesToString(this.op_name),
                    RtTime = this.rt_time,
                    ChmFunc = Generic.Tool.BytesToString(this.szChmFunc),
                    LowRegDateTime = this.dwLowRegDateTime,
                    HighRegDateTime = this.dwHighRegDateTime,
                    RegName = Generic.Tool.BytesToString(this.reg_name),
                    StartWv = this.dwStartWv,
                    EndWv = this.dwEndWv,
                    Step = this.step,
                    StartLambdaWv = this.dwStartLambdaWv,
                    EndLambdaWv = this.dwEndLambdaWv,
                    InstName = Generic.Tool.BytesToString(this.inst_name),
                    C_Factor = this.cfactor,
                    Cas = this.dwCas,
                    Unit = Generic.Tool.BytesToString(this.szUnit)
                };
            }

            /// <summary>
            /// Each string is converted with its field's SizeConst as the length argument. Every
            /// field except reserve is overwritten, so reserve stays null unless InitProc was
            /// called first.
            /// </summary>
            public void ConvertFrom(LSSDataProc.JCAMP.UVSpecDescription obj)
            {
                regtype = obj.RegType;
                smpl_name = Generic.Tool.StringToBytes(obj.SmplName, PDA_DTPROC_SPCPROC_MAX);
                smpl_id = Generic.Tool.StringToBytes(obj.SmplId, PDA_DTPROC_SPCPROC_MAX);
                dwLowAnalysisDateTime = obj.LowAnalysisDateTime;
                dwHighAnalysisDateTime = obj.HighAnalysisDateTime;
                op_name = Generic.Tool.StringToBytes(obj.OpName, PDA_DTPROC_SPCPROC_MAX);
                rt_time = obj.RtTime;
                szChmFunc = Generic.Tool.StringToBytes(obj.ChmFunc, 36);
                dwLowRegDateTime = obj.LowRegDateTime;
                dwHighRegDateTime = obj.HighRegDateTime;
                reg_name = Generic.Tool.StringToBytes(obj.RegName, PDA_DTPROC_SPCPROC_MAX);
                dwStartWv = obj.StartWv;
                dwEndWv = obj.EndWv;
                step = obj.Step;
                dwStartLambdaWv = obj.StartLambdaWv;
                dwEndLambdaWv = obj.EndLambdaWv;
                inst_name = Generic.Tool.StringToBytes(obj.InstName, 32);
                cfactor = obj.C_Factor;
                dwCas = obj.Cas;
                szUnit = Generic.Tool.StringToBytes(obj.Unit, UVLIB_MAXPROCID);
            }
        }

        /// <summary>
        /// Layout: two ushort counts (4 bytes) and then two arrays of ten 8-byte S_UVSPEC_LAMBDA
        /// entries (80 bytes each), which gives 164 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct S_UVSPEC_LAMBDA_INFO
        {
            /* max min info */
            public ushort nLmaxCnts;
            public ushort nLminCnts;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE/*SizeConst=PDA_DTPROC_LAMBDA_PICK_MAX*/)]
            public S_UVSPEC_LAMBDA[] s_Lmax;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE/*SizeConst=PDA_DTPROC_LAMBDA_PICK_MAX*/)]
            public S_UVSPEC_LAMBDA[] s_Lmin;

            /// <summary>
            /// Replaces both arrays with new zero-filled arrays of 10 entries. The two counts are
            /// left unchanged.
            /// </summary>
            public void InitProc()
            {
                s_Lmax = new S_UVSPEC_LAMBDA[PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE/*PDA_DTPROC_LAMBDA_PICK_MAX*/];
                s_Lmin = new S_UVSPEC_LAMBDA[PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE/*PDA_DTPROC_LAMBDA_PICK_MAX*/];
            }

            /// <summary>
            /// Reads only the first nLmaxCnts and nLminCnts entries. The counts must be at most 10
            /// and the arrays must be allocated, or indexing throws. Zero counts give empty lists.
            /// </summary>
            public Generic.Param.PDA.PDALamdaInfo ConvertTo()
            {
                Generic.Param.PDA.PDALamdaInfo llamda = new Generic.Param.PDA.PDALamdaInfo();

                List<Generic.Param.PDA.PDALamdaDataInfo> lmax = new List<Generic.Param.PDA.PDALamdaDataInfo>();
                for (int i = 0; i < nLmaxCnts; i++)
                {
                    Generic.Param.PDA.PDALamdaDataInfo buf = new Generic.Param.PDA.PDALamdaDataInfo();
                    buf.Wavelength = this.s_Lmax[i].lwave;
                    buf.Intensity = this.s_Lmax[i].lIntensity;
                    lmax.Add(buf);
                }
                List<Generic.Param.PDA.PDALamdaDataInfo> lmin = new List<Generic.Param.PDA.PDALamdaDataInfo>();
                for (int i = 0; i < nLminCnts; i++)
                {
                    Generic.Param.PDA.PDALamdaDataInfo buf = new Generic.Param.PDA.PDALamdaDataInfo();
                    buf.Wavelength = this.s_Lmin[i].lwave;
                    buf.Intensity = this.s_Lmin[i].lIntensity;
                    lmin.Add(buf);
                }

                llamda.LamdaMaxDataList = lmax;
                llamda.LamdaMinDataList = lmin;

                return llamda;
            }

            /// <summary>
            /// Each count is capped at 10. For example, a LamdaMaxCnts of 14 stores 10, and only
            /// the first 10 entries of LamdaMaxDataList are copied. Each list must hold at least
            /// the capped number of entries, otherwise indexing throws.
            /// </summary>
            public void ConvertFrom(Generic.Param.PDA.PDALamdaInfo obj)
            {
                nLmaxCnts = obj.LamdaMaxCnts;
                if (nLmaxCnts > PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE)
                {
                    nLmaxCnts = PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE;
                }
                nLminCnts = obj.LamdaMinCnts;
                if (nLminCnts > PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE)
                {
                    nLminCnts = PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE;
                }

                // This has to run after the counts are set and before the loops: the loops write
                // into the arrays, and the fresh arrays zero any entries left over beyond the new
                // counts.
                InitProc();

                for (int i = 0; i < nLmaxCnts; i++)
                {
                    // S_UVSPEC_LAMBDA is a struct, so assigning through s_Lmax[i] changes the
                    // array element itself.
                    s_Lmax[i].lwave = obj.LamdaMaxDataList[i].Wavelength;
                    s_Lmax[i].lIntensity = obj.LamdaMaxDataList[i].Intensity;
                }
                for (int i = 0; i < nLminCnts; i++)
                {
                    s_Lmin[i].lwave = obj.LamdaMinDataList[i].Wavelength;
                    s_Lmin[i].lIntensity = obj.LamdaMinDataList[i].Intensity;
                }
            }
        }

        /// <summary>
        /// An 8-byte head (proc_num plus 3 reserved shorts) followed by 64 eight-byte
        /// S_UVSPEC_PROCESS entries, which gives 520 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct S_UVSPEC_PROCESS_LIST
        {
            public short proc_num;             /* index of listed process                 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3/*SizeConst=3 * 2*/)]
            private short[] reserve;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PDA_DTPROC_SPCPROC_MAX/*SizeConst=64*/)]
            public S_UVSPEC_PROCESS[] process;

            /// <summary>
            /// Each process element is a struct with a null reserve array, so each one is
            /// initialized separately, as in S_UVLIB_COMMONINFO.
            /// </summary>
            public void InitProc()
            {
                process = new S_UVSPEC_PROCESS[PDA_DTPROC_SPCPROC_MAX];
                for (int i = 0; i < PDA_DTPROC_SPCPROC_MAX; i++)
                {
                    process[i].InitProc();
                }
                reserve = new short[3];
            }

        }

        /// <summary>
        /// A ushort and 3 reserved shorts, 8 bytes in total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct S_UVSPEC_PROCESS
        {
            public ushort proc_id;                    /* processing id                            */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3 /*SizeConst=3 * 2*/)]
            private short[] reserve;

            public void InitProc()
            {
                reserve = new short[3];
            }

        }

        /// <summary>
        /// Nine ints, 36 bytes. There is no InitProc, so reserve is null in a default instance.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct S_UVLIB_INFO
        {
            public int max_rows;                /* GMT file specific information */
            public int max_comp;                /* GMT file specific information */
            public int max_comments;            /* GMT file specific information */
            public int max_process;             /* GMT file specific information */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5/*SizeConst=5 * 4*/)]
            private int[] reserve;               /* GMT file specific information */
        }

        /// <summary>
        /// Two 4-byte ints, so each lambda pick takes 8 bytes in the arrays of
        /// S_UVSPEC_LAMBDA_INFO.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct S_UVSPEC_LAMBDA
        {
            /* max min info */
            public int lwave;
            public int lIntensity;
        }

        /// <summary>
        /// The doubles align to 8, so the fields lie at 0 to 15 (counts, wavelengths, lRT), 16 to
        /// 31 (the intensities) and 32 to 35 (two shorts), then 32 reserved bytes, padded to 72.
        /// There is no InitProc, so reserved starts null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct S_UVSPEC_STATUS
        {
            public uint dwDataCnts;
            public uint dwStartWv;
            public uint dwEndWv;
            public int lRT;
            public double dMaxIntensity;
            public double dMinIntensity;
            public short wFactor;
            public short nUnit;            /*unit     */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32 /*SizeConst=8 * 4*/)]
            private byte[] reserved;

        }


    }
}
