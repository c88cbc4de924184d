using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    /// <summary>
    /// スペクトル情報テーブルの構造体定義
    /// </summary>
    /// <remarks>
    /// Cソースを参考にした定義 P:45-pp_lc/inc/idal/existing/SUVSpcTb.h
    /// 構造体が書き出されているファイルの拡張子が、".spc" ".cht" で同じ構造体定義になります
    /// </remarks>
    static class PDASpectrumTableStruct
    {
        #region 定数定義
        /// <summary>
        /// Sizes the fixed process array in S_UVSPEC_PROCESS_LIST. The marshaller copies exactly
        /// this many elements, so changing it changes the byte size of every process list and of
        /// every S_PDA_SPC_LIST that embeds one.
        /// </summary>
        public const short PDA_DTPROC_SPCPROC_MAX = 64;                            // Max 64
        public const int PDA_DTPROC_LAMBDA_PICK_MAX = 5;                           // Max 5
        /// <summary>
        /// Lmax and Lmin each get twice the pick count of slots, so with PDA_DTPROC_LAMBDA_PICK_MAX
        /// at 5 each array holds 10 S_UVSPEC_LAMBDA entries.
        /// </summary>
        public const int PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE = PDA_DTPROC_LAMBDA_PICK_MAX * 2;      // MAX * 2 (Max + Min)
        #endregion

        #region 構造体定義
        /// <summary>
        /// スペクトル解析条件 (プロセスID定義)
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct S_UVSPEC_PROCESS
        {
            /// <summary>
            /// A 2-byte id followed by three 2-byte reserved shorts makes each process record 8
            /// bytes, so 64 records take 512 bytes in the list.
            /// </summary>
            public UInt16 proc_id;                  // プロセスID
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public short[] reserve;                 // Reserved
            /// <summary>
            /// 初期化
            /// </summary>
            public void Clear()
            {
                // Clear replaces the reserved array with a new zeroed array of exactly 3, so a
                // cleared record always marshals at its full size.
                proc_id = 0;                    // プロセスID
                reserve = Enumerable.Repeat((short)0, 3).ToArray();   // Reserved
            }
        }

        /// <summary>
        /// スペクトル解析条件 (プロセスリスト定義)
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct S_UVSPEC_PROCESS_LIST
        {
            /// <summary>
            /// This is the count of entries in use. The process array below always carries
            /// PDA_DTPROC_SPCPROC_MAX slots, whatever this value is.
            /// </summary>
            public short ProcNum;                       // プロセス数
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public short[] reserve;                     // Reserved(2byte)

            /// <summary>
            /// A ByValArray field is marshalled as exactly SizeConst elements. Clear allocates all
            /// 64 so the list can be marshalled straight after it is cleared.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PDA_DTPROC_SPCPROC_MAX)]
            public S_UVSPEC_PROCESS[] process;    // プロセス情報
            /// <summary>
            /// 初期化
            /// </summary>
            public void Clear()
            {
                ProcNum = 0;                // プロセス数
                reserve = Enumerable.Repeat((short)0, 3).ToArray();    // Reserved
                // A new array of structs starts zeroed, but Clear is still called per slot so that
                // each reserve array is allocated and not null.
                process = new S_UVSPEC_PROCESS[PDA_DTPROC_SPCPROC_MAX];
                for (int i = 0; i < PDA_DTPROC_SPCPROC_MAX; i++)
                {
                    // The elements are structs, so Clear must be called through the array slot.
                    // Calling it on a copy taken from the array would leave the slot unchanged.
                    this.process[i].Clear();      // プロセス情報
                }
            }
        }

        /// <summary>
        /// 波長、吸光度 波長のみ
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct S_UVSPEC_LAMBDA
        {
            /// <summary>
            /// Both values are stored as 32-bit signed integers. Any scaling to physical wavelength
            /// or absorbance units is outside this struct.
            /// </summary>
            public int Wavelength;
            public int Intensity;
            /// <summary>
            /// 初期化
            /// </summary>
            public void Clear()
            {
                Wavelength = 0;
                Intensity = 0;
            }
        }

        /// <summary>
        /// Lmax,Lmin 情報
        /// </summary>
        /// <remarks>
        /// 注： 最大 PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE で格納する
        /// </remarks>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct S_UVSPEC_LAMBDA_INFO
        {
            /// <summary>
            /// These are counts of used entries. s_Lmax and s_Lmin always hold
            /// PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE slots each.
            /// </summary>
            public UInt16 LmaxCnts;                                             // Lmax 数
            public UInt16 LminCnts;                                             // Lmin 数
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE)]
            public S_UVSPEC_LAMBDA[] s_Lmax;      // Lmax情報
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE)]
            public S_UVSPEC_LAMBDA[] s_Lmin;      // Lmin情報
            /// <summary>
            /// 初期化
            /// </summary>
            public void Clear()
            {
                LmaxCnts = 0;                        // Lmax 数
                LminCnts = 0;                        // Lmin 数
                // Both arrays are reallocated at their full fixed size. The marshalled size then
                // matches the SizeConst on each field.
                s_Lmax = new S_UVSPEC_LAMBDA[PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE];
                s_Lmin = new S_UVSPEC_LAMBDA[PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE];
                for (int i = 0; i < PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE; i++)
                {
                    this.s_Lmax[i].Clear();   // Lmax情報
                }
                for (int i = 0; i < PDA_DTPROC_LAMBDA_PICK_MAX_INSIDE; i++)
                {
                    this.s_Lmin[i].Clear();   // Lmin情報
                }
            }
        }

        /// <summary>
        /// スペクトル情報リスト
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct S_PDA_SPC_LIST
        {
            public UInt16 Type;         // @btype : b11    データタイプ
            public Int16 DispMode;      // @btype : b11    表示指定方法
            /// <summary>
            /// This field is signed 32-bit, so a stored value above int.MaxValue reads back as a
            /// negative number.
            /// </summary>
            public int RetentionTime;   // @btype : i32    保持時間（UnSigned LONG）
            /// <summary>
            /// 260 bytes are reserved on disk for the file name. The marshalled size follows
            /// SizeConst, not the c256 tag.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)]
            public byte[] Filename;     // @btype : c256   ファイル名
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] PeakName;     // @btype : c256   ピーク名

            public float Ratio;         // @btype : f32    比率
            /// <summary>
            /// Only a 16-bit value is stored here, not a pointer.
            /// </summary>
            public Int16 SpectraSearchResult;       // @btype : b11    検索結果（S_UVSPEC_KENSAKU_RESULT *）
            public int StartWavelength;             // @btype : u32    表示開始波長
            public int EndWavelength;               // @btype : u32    表示終了波長
            public Int16 MultiCRTableID;            // @btype : b11    マルチクロマトテーブル
            public Int16 BGCorrect;                 // @btype : b11    バックグラウンド補正
            /// <summary>
            /// 0 means no autoscale and 1 means autoscale, as the field comment states.
            /// </summary>
            public Int16 ScaleMode;                 // @btype : b11    オートスケール(0=しない、1=する)
            public int LibraryFileID;               // @btype : i32    ライブラリID（スペクトル検索のみで使用）
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public short[] reserve1;                // @btype : b9     reserve

            /// <summary>
            /// A single-element ByValArray embeds one nested struct inline at this position. Clear
            /// allocates that one element so the record marshals complete.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public S_UVSPEC_LAMBDA_INFO[] LInfo;    // Lmax&Lmin情報
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public S_UVSPEC_PROCESS_LIST[] process;  // プロセス情報

            /// <summary>
            /// With Pack = 8, this double is aligned to an 8-byte boundary, so padding may come
            /// before it in the marshalled record.
            /// </summary>
            public double Similarity;   // @btype : d64 
            /// <summary>
            /// Eight shorts make 16 reserved bytes at the end of each list record.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public short[] reserve2;    // reserve ※６４ビット

            /// <summary>
            /// S_PDA_SPC_LISTを初期化する
            /// </summary>
            public void Clear()
            {
                Type = 0;                   // @btype : b11    データタイプ
                DispMode = 0;               // @btype : b11    表示指定方法
                RetentionTime = 0;          // @btype : i32    保持時間（UnSigned LONG）
                Ratio = 0f;                 // @btype : f32    比率
                SpectraSearchResult = 0;    // @btype : b11    検索結果（S_UVSPEC_KENSAKU_RESULT *）
                StartWavelength = 0;        // @btype : u32    表示開始波長
                EndWavelength = 0;          // @btype : u32    表示終了波長
                MultiCRTableID = 0;         // @btype : b11    マルチクロマトテーブル
                BGCorrect = 0;              // @btype : b11    バックグラウンド補正
                ScaleMode = 0;              // @btype : b11    オートスケール(0=しない、1=する)
                LibraryFileID = 0;          // @btype : i32    ライブラリID（スペクトル検索のみで使用）
                Type = 0;                   // @btype : b11    データタイプ
                // Byte buffers are zero-filled, so the stored names read back as empty.
                Filename = Enumerable.Repeat((byte)0, 260).ToArray();    // @btype : c256   ファイル名
                PeakName = Enumerable.Repeat((byte)0, 260).ToArray();    // @btype : c256   ピーク名
                // The nested struct is cleared through the array slot, so the cleared copy is the
                // one that gets marshalled.
                LInfo = new S_UVSPEC_LAMBDA_INFO[1];
                LInfo[0].Clear();                       // Lmax&Lmin情報
                process = new S_UVSPEC_PROCESS_LIST[1];
                process[0].Clear();                     // プロセス情報
                Similarity = 0;             // 類似度
            }
        }

        /// <summary>
        /// PDAスペクトル情報テーブル
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct S_PDA_SPC_TABLE
        {
            /// <summary>
            /// This is the spectrum count kept in the table header. It is a separate value from
            /// spc_list.Length.
            /// </summary>
            public int LineNumber;                                      // スペクトル数
            /// <summary>
            /// This is a row number into the spectrum list. The row at that number is the one used
            /// as the reference spectrum.
            /// </summary>
            public int ReferenceSpectrumRowNo;                          // 参照スペクトルの行NO

            /// <summary>
            /// Ten reserved shorts give a 20-byte reserved header area before the first list
            /// record.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public short[] reserve;                                     // @btype:b9 reserve
            /// <summary>
            /// スペクトル情報リスト（可変長配列）
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public S_PDA_SPC_LIST[] spc_list;

            /// <summary>
            /// S_PDA_SPC_TABLEを初期化する
            /// </summary>
            public void Clear()
            {
                LineNumber = 0;             // スペクトル数
                ReferenceSpectrumRowNo = 0; // 参照スペクトルの行NO
                // Clear leaves one cleared entry in place. After Clear and then AddData, the table
                // holds the placeholder at index 0 and the added data from index 1 on.
                spc_list = new S_PDA_SPC_LIST[1];
                spc_list[0].Clear();        // スペクトル情報リスト
            }
            /// <summary>
            /// スペクトル情報を配列に追加して、リサイズする
            /// </summary>
            /// <param name="list"></param>
            public void AddData(S_PDA_SPC_LIST list)
            {
                // 指定されたデータを追加する
                S_PDA_SPC_LIST[] newData = new S_PDA_SPC_LIST[spc_list.Length+1];
                // Each call allocates a new array one longer and copies every existing entry.
                // Adding n entries one by one therefore copies about n²/2 entries in total. For
                // example, after Clear the length is 1, and one AddData call makes it 2.
                Array.Copy(spc_list, newData, spc_list.Length);
                // The struct is copied into the new last slot. LineNumber is not changed by this
                // method.
                newData[spc_list.Length] = list;
                spc_list = null;
                spc_list = newData;
            }
        }
        #endregion
    }
}
