/*
 * Expands a cabinet archive stored as one stream of a compound-file storage back into separate
 * streams of that storage. DeCompressCab reads the stream into _data, writes it to a temp .cab and
 * drives the native FDI decompressor through delegate callbacks. FnOpen serves the cabinet from
 * _data, and FnNotifyExtract creates one output file per entry in a fresh temp directory and
 * records its name. FnRead, FnWrite, FnSeek and FnClose work on streams passed as GCHandle
 * pointers. Each extracted file is then written into the storage under its own name, the temp data
 * is removed and the compressed stream is deleted; _data, _decompDir and the file list are shared
 * with the callbacks during one call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using static Calvetix.LabSolutions.IO.Generic.CabinetStand;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// ストリーム圧縮解凍ユーティリティ
    /// </summary>
    public class StreamDecompress
    {
        /// <summary>
        /// Name of the stream that holds the cabinet; DeCompressCab does nothing when it is absent
        /// and removes it after a full expansion.
        /// </summary>
        private const string COMPRESS_STMN_EX = "Cabinet Compress";          // 圧縮ストリーム名

        private string _tempPath;                               // テンプディレクトリ
        private string _decompDir;                              // 解凍先ディレクトリ
        /// <summary>
        /// Kept equal to _decompFileList.Count: both are updated only together in CLOSE_FILE_INFO
        /// and reset together before each FDICopy.
        /// </summary>
        private int _decompFileCount;                           // 解凍ファイル数
        private readonly List<string> _decompFileList;          // 解凍ファイルリスト

        /// <summary>
        /// Whole cabinet read from the storage; every FnOpen wraps these same bytes in a new
        /// MemoryStream.
        /// </summary>
        private byte[] _data;

        /// <summary>構造体HFDIの領域確保関数ポインタ</summary>
        private readonly FdiFnAlloc _alloc;
        /// <summary>構造体HFDIのクローズ関数ポインタ</summary>
        private readonly FdiFnClose _close;
        /// <summary>構造体HFDIの領域解放関数ポインタ</summary>
        private readonly FdiFnFree _free;
        /// <summary>構造体HFDIのオープン関数ポインタ</summary>
        private readonly FdiFnOpen _open;
        /// <summary>構造体HFDIのリード関数ポインタ</summary>
        private readonly FdiFnRead _read;
        /// <summary>構造体HFDIのライト関数ポインタ</summary>
        private readonly FdiFnWrite _write;
        /// <summary>構造体HFDIのシーク関数ポインタ</summary>
        private readonly FdiFnSeek _seek;

        /// <summary>構造体HFDIの解凍実行関数ポインタ</summary>
        private readonly FdiFnNotify _extract;



        #region Constructors

        /// <summary>
        /// 初期化処理
        /// </summary>
        public StreamDecompress()
        {
            _decompFileCount = 0;
            _decompFileList = new List<string>();
            // The delegates are held in readonly fields so they stay reachable while native FDI
            // holds the function pointers made from them; calling a pointer whose delegate had
            // been collected would crash.
            _alloc = FnAlloc;
            _free = FnFree;
            _close = FnClose;
            _open = FnOpen;
            _read = FnRead;
            _write = FnWrite;
            _seek = FnSeek;
            _extract = FnNotifyExtract;
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// ストレージに対して圧縮解除を実行する
        /// </summary>
        /// <param name="storage">解凍先ストレージ</param>
        /// <returns>
        ///   <para>S_OK :成功</para>
        ///   <para>E_INVALIDARG :不正引数エラー</para>
        /// </returns>
        public IoModuleResult DeCompressCab(IStorage storage)
        {
            IntPtr hdfi = IntPtr.Zero;
            ERF erf = new ERF();
            string tempFileName;                // テンポラリファイル名
            IoModuleResult result = IoModuleResult.S_OK;

            // A storage with no compressed stream counts as already expanded and returns success
            // untouched.
            if (!CompoundFile.IsStreamExist(storage, COMPRESS_STMN_EX))
            {
                return IoModuleResult.S_OK;
            }

            // A stream that exists but cannot be opened is reported as an invalid argument.
            System.Runtime.InteropServices.ComTypes.IStream stm = CompoundFile.OpenStream(storage, COMPRESS_STMN_EX);
            if (stm == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // The stream is read fully before it is closed below; from then on the cabinet bytes
            // come from _data.
            _data = CompoundFile.ReadStream(stm);

            // テンポラリフォルダを取得する
            _tempPath = System.IO.Path.GetTempPath();

            // テンポラリファイルを作成する
            Guid uuid = Guid.NewGuid();
            // The braces GUID format gives a unique name of the form {guid}.cab, so separate runs
            // do not overwrite each other's temp file.
            tempFileName = new StringBuilder(uuid.ToString("B")).Append(".cab").ToString();
            string tempFilePath = new StringBuilder(_tempPath).Append(tempFileName).ToString();
            // FileMode.Create overwrites any existing file, and the using block closes it before
            // FDI is set up.
            using (FileStream fs = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write))
            {
                fs.Write(_data, 0, _data.Length);
            }

            // 圧縮ストリームをクローズする
            CompoundFile.CloseStream(stm);

            // 解凍ライブラリの初期化
            hdfi = FDICreate(Marshal.GetFunctionPointerForDelegate(_alloc), Marshal.GetFunctionPointerForDelegate(_free),
                              Marshal.GetFunctionPointerForDelegate(_open), Marshal.GetFunctionPointerForDelegate(_read),
                              Marshal.GetFunctionPointerForDelegate(_write), Marshal.GetFunctionPointerForDelegate(_close),
                              Marshal.GetFunctionPointerForDelegate(_seek), 1, erf);

            // A null handle means FDI could not be initialised, and this is reported as
            // E_INVALIDARG.
            if (hdfi == IntPtr.Zero)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // テンポラリファイル名を作成
            uuid = Guid.NewGuid();
            // Each run extracts into its own new GUID-named directory under the temp path. The
            // path ends in a separator, so entry names can be appended directly and
            // IsInsideDecompDir can compare prefixes.
            _decompDir = new StringBuilder(_tempPath).Append(uuid.ToString("B")).Append(Path.DirectorySeparatorChar).ToString();
            DirectoryInfo di = Directory.CreateDirectory(_decompDir);
            // Reset here so that counts from a previous call on this instance are not reused.
            _decompFileCount = 0;
            _decompFileList.Clear();

            // 解凍する
            if (!FDICopy(hdfi, tempFileName, _tempPath, 0, Marshal.GetFunctionPointerForDelegate(_extract), IntPtr.Zero,
                          IntPtr.Zero))
            {
                // Extraction failed: the FDI context is released and both temp items are removed
                // before failure is reported.
                FDIDestroy(hdfi);
                di.Delete(true);
                File.Delete(tempFilePath);
                return IoModuleResult.E_INVALIDARG;
            }

            // 解凍ライブラリを削除する
            if (!FDIDestroy(hdfi))
            {
                // Cleanup mirrors the other failure paths: the output directory is deleted
                // recursively together with any extracted files.
                di.Delete(true);
                File.Delete(tempFilePath);
                return IoModuleResult.E_INVALIDARG;
            }

            // A cabinet that yields no files, for example when every entry was skipped as lying
            // outside _decompDir, is treated as a failure.
            if (_decompFileCount <= 0)
            {
                di.Delete(true);
                File.Delete(tempFilePath);
                return IoModuleResult.E_INVALIDARG;
            }

            // 解凍ファイルから格納先へ格納
            for (int i = 0; i < _decompFileCount; i++)
            {
                // Names come from the cabinet entries, so each extracted file becomes a storage
                // stream of the same name; the same name also locates the file under _decompDir.
                string srcFileName = _decompFileList[i];
                string srcpath = _decompDir + srcFileName;

                System.Runtime.InteropServices.ComTypes.IStream strm = CompoundFile.OpenWriteStream(storage, srcFileName);
                var fs = File.Open(srcpath, FileMode.Open, FileAccess.Read);
                byte[] rdbuf = new byte[fs.Length];
                fs.Read(rdbuf, 0, rdbuf.Length);

                // Streams written by earlier iterations stay in the storage when a later write
                // fails; only the temp data is cleaned up.
                result = CompoundFile.WriteStream(strm, rdbuf);
                if (result != IoModuleResult.S_OK)
                {
                    // On a write failure the compressed stream is kept and the failure is returned.
                    CompoundFile.CloseStream(strm);
                    fs.Close();
                    di.Delete(true);
                    File.Delete(tempFilePath);
                    return result;
                }
                CompoundFile.CloseStream(strm);
                fs.Close();
            }

            // テンポラリーディレクトリ、ファイルを削除する
            di.Delete(true);
            // Temp data is removed before the storage is touched again, so it is gone even when
            // removing the compressed stream fails.
            File.Delete(tempFilePath);

            // 圧縮ストレージを削除する
            result = CompoundFile.RemoveSubElement(storage, COMPRESS_STMN_EX);
            // A failed removal is logged and also returned, so the caller sees a failure even
            // though every file was expanded.
            if (Tool.Failed(result))
            {
                IoModuleLogger.Error(string.Format("Failed to remove compressed stream. result = {0}", result));
            }

            return result;
        }

        /// <summary>
        /// ハンドルからストリームオブジェクトを取得する
        /// </summary>
        /// <param name="hf">ストリームハンドル</param>
        /// <returns>Stream</returns>
        private Stream StreamFromHandle(IntPtr hf)
        {
            // hf is the IntPtr form of a GCHandle allocated in FnOpen or in the COPY_FILE
            // notification; Target yields the Stream that the handle keeps alive.
            return (Stream)((GCHandle) hf).Target;
        }

        /// <summary>
        /// メモリ確保関数
        /// </summary>
        /// <param name="cb">確保するメモリサイズ</param>
        /// <returns>確保した領域へのポインタ</returns>
        private IntPtr FnAlloc(int cb)
        {
            // FDI memory requests go to the unmanaged HGlobal heap and are paired with FnFree
            // below.
            return Marshal.AllocHGlobal(cb);
        }

        /// <summary>
        /// メモリ解放関数
        /// </summary>
        /// <param name="pv">解放する領域へのポインタ</param>
        private void FnFree(IntPtr pv)
        {
            Marshal.FreeHGlobal(pv);
        }

        /// <summary>
        /// 解凍ファイルから圧縮ファイルに対してオープンを行う
        /// </summary>
        /// <param name="pszFile">オープンするファイルへのパス</param>
        /// <param name="oflag">オープンの種類</param>
        /// <param name="pmode">アクセスモード</param>
        /// <returns>圧縮ファイルのハンドル</returns>
        private IntPtr FnOpen(string pszFile, int oflag, int pmode)
        {
            // The path, flags and mode are ignored: every open, whatever file FDI names, gets a
            // fresh MemoryStream over _data. The returned value is a GCHandle that FnClose must
            // free.
            return (IntPtr) GCHandle.Alloc(new MemoryStream(_data));
        }

        /// <summary>
        /// ストリームからの読み込みを行う
        /// </summary>
        /// <param name="hf">ストリームハンドル</param>
        /// <param name="pv">読み込む先配列</param>
        /// <param name="cb">読み込むサイズ</param>
        /// <returns>読み込んだサイズ</returns>
        private int FnRead(IntPtr hf, byte[] pv, int cb)
        {
            // Returns the byte count the stream delivers, which is 0 at its end; the [Out]
            // marshalling copies pv back into FDI's buffer.
            return StreamFromHandle(hf).Read(pv, 0, cb);
        }

        /// <summary>
        /// ストリームへの書き込みを行う
        /// </summary>
        /// <param name="hf">ストリームハンドル</param>
        /// <param name="pv">書き込む配列</param>
        /// <param name="cb">書き込むサイズ</param>
        /// <returns>書き込んだサイズ</returns>
        private int FnWrite(IntPtr hf, byte[] pv, int cb)
        {
            StreamFromHandle(hf).Write(pv, 0, cb);
            // Reports the full count as written, since Stream.Write either writes everything or
            // throws.
            return cb;
        }

        /// <summary>
        /// ストリームに対してクローズする
        /// </summary>
        /// <param name="hf">ストリームハンドル</param>
        /// <returns>0(常に0を返す)</returns>
        private int FnClose(IntPtr hf)
        {
            // Closing the stream and freeing the handle together means each handle must reach
            // FnClose exactly once; afterwards the IntPtr no longer refers to a stream.
            StreamFromHandle(hf).Close();
            ((GCHandle) hf).Free();
            return 0;
        }

        /// <summary>
        /// ストリーム内のポインタの移動を行う
        /// </summary>
        /// <param name="hf">ストリームハンドル</param>
        /// <param name="dist">移動する大きさ</param>
        /// <param name="seektype">基点</param>
        /// <returns>移動後の現在のポインタの位置</returns>
        private int FnSeek(IntPtr hf, int dist, SeekOrigin seektype)
        {
            // The long position returned by Seek is narrowed to int for FDI.
            return (int) StreamFromHandle(hf).Seek(dist, seektype);
        }

        /// <summary>
        /// 圧縮の解凍に対して呼ばれる関数
        /// </summary>
        /// <param name="fdint">通知する種類</param>
        /// <param name="fdin">通知先の情報</param>
        /// <returns>通知結果</returns>
        private IntPtr FnNotifyExtract(FDI_NOTIFICATION_TYPE fdint, FDI_NOTIFICATION fdin)
        {
            // Return values follow FDI's convention: zero skips a file or continues, a stream
            // handle accepts a COPY_FILE, and a nonzero value from CLOSE_FILE_INFO reports
            // success.
            switch (fdint)
            {
                case FDI_NOTIFICATION_TYPE.CABINET_INFO:
                case FDI_NOTIFICATION_TYPE.PARTIAL_FILE:
                case FDI_NOTIFICATION_TYPE.NEXT_CABINET:
                case FDI_NOTIFICATION_TYPE.ENUMERATE:
                    return IntPtr.Zero;

                case FDI_NOTIFICATION_TYPE.COPY_FILE:
                    // An entry named ..\x.bin resolves to the temp path itself, outside
                    // _decompDir, so it is skipped by returning zero.
                    string destPath = _decompDir + GetFileName(fdin);
                    if (!IsInsideDecompDir(destPath))
                    {
                        return IntPtr.Zero;
                    }
                    var fs = File.Create(destPath);
                    if (fs == null)
                    {
                        return IntPtr.Zero;
                    }
                    // The FileStream handle goes back to FDI, which passes it to FnWrite for the
                    // data and hands it back in CLOSE_FILE_INFO as fdin.hf.
                    return (IntPtr)GCHandle.Alloc(fs);

                // 展開したファイルをクローズし、リストに登録する
                case FDI_NOTIFICATION_TYPE.CLOSE_FILE_INFO:
                    // Closing here frees the GCHandle from COPY_FILE; the name is read again from
                    // psz1 to record the file for copying into the storage.
                    FnClose(fdin.hf);
                    _decompFileCount++;
                    _decompFileList.Add(GetFileName(fdin));
                    return new IntPtr(1);

                default:
                    return IntPtr.Zero;
            }
        }
        private bool IsInsideDecompDir(string path)
        {
            // Both paths are normalised with GetFullPath so that . and .. segments are resolved
            // before the prefix check; the comparison ignores case.
            string baseDir = Path.GetFullPath(_decompDir);
            string fullPath = Path.GetFullPath(path);
            // Example: base C:\T\{g}\ and path C:\T\{g}\..\a.bin resolve to C:\T\a.bin, which
            // lacks the prefix and returns false. Because _decompDir ends with a separator, a
            // sibling such as C:\T\{g}x\ does not match either.
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        private string GetFileName(FDI_NOTIFICATION notification)
        {
            // Bit 0x80 of attribs selects UTF-8 decoding of the name bytes; otherwise
            // Encoding.Default is used.
            var encoding =  (notification.attribs & 0x80) != 0 ? Encoding.UTF8 : Encoding.Default;

            int strLength = 0;

            // psz1 points to a NUL-terminated byte string; counting bytes up to the terminator
            // gives the length to copy.
            while (Marshal.ReadByte(notification.psz1, strLength) != 0)
            {
                strLength++;
            }

            byte[] fileNameContent = new byte[strLength];

            Marshal.Copy(notification.psz1, fileNameContent, 0, strLength);
            string fileName = encoding.GetString(fileNameContent);

            // Rooted names lose every colon, so C:\data\x.bin becomes C\data\x.bin, which is then
            // appended beneath _decompDir instead of naming another drive.
            if (Path.IsPathRooted(fileName))
            {
                fileName = fileName.Replace(Path.VolumeSeparatorChar + "", ""); // ボリューム区切り文字 ':' を除去する
            }

            return fileName;
        }
        #endregion Methods

        #region Structures
#pragma warning disable CS0649 // バックフィールドに値が決して代入されず、常に既定値 0 となります。

        /// <summary>
        /// ERFにアクセスする為の構造体
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class ERF
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ERF()
            {
            }

            /// <summary>操作内容</summary>
            public int erfOper;
            /// <summary>エラー型</summary>
            public int erfType;
            /// <summary>
            /// TRUE:その他のエラーが起きている
            /// FALSE:正常終了
            /// </summary>
            public int fError;
        }

        /// <summary>
        /// FDI_NOTIFICATIONにアクセスする為の構造体
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class FDI_NOTIFICATION
        {
            /// <summary>ファイルサイズ</summary>
            public int cb;
            /// <summary>ファイル名等の文字列へのポインター</summary>
            public IntPtr psz1;
            /// <summary>次のキャビネット名等の文字列へのポインター</summary>
            public IntPtr psz2;
            /// <summary>キャビネットパス等の文字列へのポインター</summary>
            public IntPtr psz3;
            /// <summary>クライアントが指定した作業領域へのポインター</summary>
            public IntPtr pv;
            /// <summary>ファイルハンドル</summary>
            /// <remarks>fdintCLOSE_FILE_INFOの場合はCOPY_FILE通知で返したハンドルが入ります</remarks>
            public IntPtr hf;
            /// <summary>ファイルの日付</summary>
            public ushort date;
            /// <summary>ファイルの時刻</summary>
            public ushort time;
            /// <summary>属性(ファイルのみ)</summary>
            public ushort attribs;
            /// <summary>キャビネットセットID</summary>
            public ushort setID;
            /// <summary>キャビネット番号</summary>
            public ushort iCabinet;
            /// <summary>フォルダ番号</summary>
            public ushort iFolder;
            /// <summary>エラーコード(FDI_ERROR通知のみ)</summary>
            public int fdie;
        }
#pragma warning restore CS0649 // バックフィールドに値が決して代入されず、常に既定値 0 となります。

        #endregion Structures

        #region Enumerations

        /// <summary>
        /// FDINotifyに渡す通知のタイプ
        /// </summary>
        private enum FDI_NOTIFICATION_TYPE
        {
            /// <summary>
            /// キャビネット情報通知
            /// </summary>
            CABINET_INFO,

            /// <summary>
            /// 部分ファイル発見通知
            /// </summary>
            PARTIAL_FILE,

            /// <summary>
            /// ファイル展開通知
            /// </summary>
            COPY_FILE,

            /// <summary>
            /// ファイル処理終了通知
            /// </summary>
            CLOSE_FILE_INFO,

            /// <summary>
            /// next キャビネット通知
            /// </summary>
            NEXT_CABINET,

            /// <summary>
            /// サーチ通知
            /// </summary>
            ENUMERATE
        }

        #endregion Enumerations

        #region Delegates

        /// <summary>
        /// 解凍処理時に使用するdelete関数へのポインタ
        /// </summary>
        /// <param name="pv">解凍処理へのポインタ</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void FdiFnFree(IntPtr pv);

        /// <summary>
        /// 解凍処理時に使用するclose関数へのポインタ
        /// </summary>
        /// <param name="hf">ストリームハンドル</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int FdiFnClose(IntPtr hf);

        /// <summary>
        /// 解凍処理時に使用するseek関数へのポインタ
        /// </summary>
        /// <param name="hf">ストリームハンドル</param>
        /// <param name="dist">移動量</param>
        /// <param name="seektype">基点</param>
        /// <returns>移動後の位置</returns>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int FdiFnSeek(IntPtr hf, int dist, SeekOrigin seektype);

        /// <summary>
        /// 解凍処理時に使用する通知関数へのポインタ
        /// </summary>
        /// <param name="fdint">通知の種類</param>
        /// <param name="pfdin">データへのポインタ</param>
        /// <returns>戻り値</returns>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr FdiFnNotify(FDI_NOTIFICATION_TYPE fdint, FDI_NOTIFICATION pfdin);

        /// <summary>
        /// 解凍処理時に使用するwrite関数へのポインタ
        /// </summary>
        /// <param name="hf">ストリームハンドル</param>
        /// <param name="pv">書き込むバッファへのポインタ</param>
        /// <param name="cb">書き込むバッファのサイズ</param>
        /// <returns>書き込んだバッファのサイズ</returns>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int FdiFnWrite(IntPtr hf, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pv, int cb);

        /// <summary>
        /// 解凍処理時に使用するopen関数へのポインタ
        /// </summary>
        /// <param name="pszFile">開くファイル</param>
        /// <param name="oflag">open フラグ</param>
        /// <param name="pmode">OS依存情報(OS/2のみ)</param>
        /// <returns>オープンしたファイルのハンドル</returns>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate IntPtr FdiFnOpen(string pszFile, int oflag, int pmode);

        /// <summary>
        /// 解凍処理時に使用するread関数へのポインタ
        /// </summary>
        /// <param name="hf">ストリームハンドル</param>
        /// <param name="pv">読み取るバッファへのポインタ</param>
        /// <param name="cb">読み取るバッファのサイズ</param>
        /// <returns>読み取ったバッファのサイズ</returns>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int FdiFnRead(IntPtr hf, [Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pv, int cb);

        /// <summary>
        /// 解凍処理時に使用するalloc関数へのポインタ
        /// </summary>
        /// <param name="cb">割り当てるバッファのサイズ</param>
        /// <returns>割り当てたバッファのポインタ</returns>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr FdiFnAlloc(int cb);
        #endregion Delegates
    }
}
