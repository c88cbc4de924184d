/*
 * Wraps the OLE structured-storage API so callers can create or open a compound file, reach its
 * child storages and streams, move bytes in and out, and release the COM objects afterwards. Root
 * storages from CreateStorage and OpenStorage are transacted, so changes reach the file only after
 * CommitStorage or the commits inside CreateSubStorage and RemoveSubElement. Child storages and
 * streams are opened with exclusive sharing, read-write first and read-only as a fallback. Many
 * helpers catch COM exceptions and report failure as null, -1 or an IoModuleResult code, while the
 * read, write, size and clear helpers let exceptions propagate. CloseStream and CloseStorage
 * release the runtime wrappers of the interfaces these helpers return.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using static Calvetix.LabSolutions.IO.Generic.Ole32Stand;

namespace Calvetix.LabSolutions.IO.Generic
{
    public static class CompoundFile
    {
        /// <summary>
        /// STATSTGの名前を取得しないフラグ
        /// </summary>
        private const int STATFLAG_NONAME = 1;


        /// <summary>
        /// ファイルが複合ファイルかチェックします。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>複合ファイルならS_OK 複合ファイルで無ければS_FALSE それ以外は COM エラー値</returns>
        public static int IsStorageFile(string filePath)
        {
            // The API's HRESULT is passed straight through, so callers must compare it with S_OK;
            // any non-zero value means the file can't be opened as a compound file.
            return StgIsStorageFile(filePath);
        }

        /// <summary>
        /// 複合ファイルを作成して、ルートストレージを取得する
        /// 空のファイルが作成される。
        /// </summary>
        /// <param name="rootStorage">返却用のストレージ</param>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>IoModuleResult</returns>
        public static IoModuleResult CreateStorage(out IStorage rootStorage, string filePath)
        {
            // Any non-zero HRESULT from the API becomes E_CANNOTOPENFILE, and the specific code is
            // discarded.
            IoModuleResult ret = IoModuleResult.E_CANNOTOPENFILE;
            // CREATE replaces an existing file at filePath, TRANSACTED keeps changes out of the
            // file until the root is committed, and SHARE_DENY_WRITE blocks other writers while it
            // is open.
            STGM mode = STGM.TRANSACTED | STGM.READWRITE | STGM.SHARE_DENY_WRITE | STGM.CREATE;
            int ulVersion = 1;
            int ulSectorSize = 4096; //4k
            STGOPTIONS stg;
            // The options go to StgCreateStorageEx by reference; the sector size is set to 4096,
            // the template pointer stays zero and reserved is 0.
            stg.usVersion = (ushort)ulVersion;
            stg.reserved = 0;
            stg.ulSectorSize = (ulong)ulSectorSize;
            stg.pwcsTemplateFile = IntPtr.Zero;
            Guid iid = new Guid("0000000b-0000-0000-C000-000000000046"); //IID_IStorage

            // Only an HRESULT of exactly 0 counts as success.
            if (StgCreateStorageEx(filePath, (uint)mode, 5, 0, ref stg, IntPtr.Zero, ref iid, out rootStorage) == 0)
            {
                ret = IoModuleResult.S_OK;
            }
            return ret;
        }

        /// <summary>
        /// ストレージを開く
        /// </summary>
        /// <param name="rootStorage">返却用のストレージ</param>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="isReadOnly">リードオンリーで開く</param>
        /// <returns>IoModuleResult</returns>
        public static IoModuleResult OpenStorage(out IStorage rootStorage, string filePath, bool isReadOnly)
        {
            IoModuleResult ret = IoModuleResult.E_CANNOTOPENFILE;
            // mode = 10000000001000000B or 10000000000100010B
            STGM mode = (isReadOnly == true) ? (STGM.TRANSACTED | STGM.READ | STGM.SHARE_DENY_NONE) : (STGM.TRANSACTED | STGM.READWRITE | STGM.SHARE_DENY_WRITE);
            // A non-zero HRESULT maps to E_CANNOTOPENFILE, and the specific code is lost.
            if (StgOpenStorage(filePath, null, mode, IntPtr.Zero, 0, out rootStorage) == 0)
            {
                ret = IoModuleResult.S_OK;
            }
            return ret;
        }

        /// <summary>
        /// サブストレージを開く
        /// </summary>
        /// <param name="storage">IStorage</param>
        /// <param name="node">nodeName</param>
        /// <returns>IStorage</returns>
        public static IStorage OpenChildStorage(IStorage storage, String node)
        {
            IStorage subStorage = null;
            // A null parent returns null without any COM call.
            if (storage != null)
            {
                try
                {
                    // The first attempt asks for read-write with exclusive sharing; if it throws,
                    // a read-only attempt follows, and if both throw the result is null.
                    storage.OpenStorage(node, null, (uint)(STGM.READWRITE | STGM.SHARE_EXCLUSIVE), IntPtr.Zero, 0, out subStorage);
                }
                catch
                {
                    try
                    {
                        storage.OpenStorage(node, null, (uint)(STGM.READ | STGM.SHARE_EXCLUSIVE), IntPtr.Zero, 0, out subStorage);
                    }
                    catch
                    { }
                }
            }
            return subStorage;
        }
        /// <summary>
        /// ストレージのコピー
        /// </summary>
        /// <param name="src">コピー元のストレージ</param>
        /// <param name="trg">コピー先のストレージ</param>
        /// <returns>IoModuleResult</returns>
        public static IoModuleResult CopyTo(IStorage src, IStorage trg)
        {
            if (src == null || trg == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = IoModuleResult.S_OK;
            try
            {
                // With no excluded interface IDs and no exclusion names, every element of src is
                // copied into trg; if trg is transacted, it still needs a commit to persist.
                src.CopyTo(0, IntPtr.Zero, IntPtr.Zero, trg);
            }
            catch
            {
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }

        /// <summary>
        /// サブストレージを作成
        /// </summary>
        /// <param name="storage">IStorage</param>
        /// <param name="node">nodeName</param>
        /// <returns>IStorage</returns>
        public static IStorage CreateSubStorage(IStorage storage, String node)
        {
            IStorage subStorage = null;
            // The child is transacted and exclusive, so writes into it stay pending until the
            // child itself is committed; the parent commit below adds the new entry to the parent.
            STGM mode = STGM.TRANSACTED | STGM.READWRITE | STGM.SHARE_EXCLUSIVE | STGM.CREATE;
            try
            {
                storage.CreateStorage(node, (uint)mode, 0, 0, out subStorage);
                // If the commit throws after creation succeeded, the created child is still
                // returned; a null storage throws at the create call, and the catch turns that
                // into a null result.
                storage.Commit(2);
            }
            catch
            { }
            return subStorage;
        }

        /// <summary>
        /// Releases only runtime-callable wrappers; a null or non-COM storage is left alone.
        /// </summary>
        public static void CloseStorage(IStorage storage)
        {
            if (storage != null)
            {
                if (Marshal.IsComObject(storage))
                {
                    Marshal.ReleaseComObject(storage);
                    storage = null;
                }
            }
        }

        /// <summary>
        /// ストリームを開く
        /// </summary>
        /// <param name="storage">IStorage</param>
        /// <param name="streamName">ストリーム名</param>
        /// <returns>IStream</returns>
        public static IStream OpenStream(IStorage storage, String streamName)
        {
            IStream stream = null;
            try
            {
                // Read-write is tried first and read-only if that throws; the result is null if
                // both attempts fail, and a null storage also ends in null because its exception
                // is caught.
                storage.OpenStream(streamName, IntPtr.Zero, (uint)(STGM.READWRITE | STGM.SHARE_EXCLUSIVE), 0, out stream);
            }
            catch (Exception)
            {
                try
                {
                    storage.OpenStream(streamName, IntPtr.Zero, (uint)(STGM.READ | STGM.SHARE_EXCLUSIVE), 0, out stream);
                }
                catch (Exception)
                { }
            }
            return stream;
        }

        /// <summary>
        /// ストリームを上書きモードで作成する
        /// </summary>
        /// <param name="storage">IStorage</param>
        /// <param name="streamName">ストリーム名</param>
        /// <returns>IStream</returns>
        public static IStream OpenWriteStream(IStorage storage, String streamName)
        {
            IStream stream = null;
            try
            {
                // CREATE replaces an existing stream of the same name with an empty one, so
                // earlier contents are lost.
                storage.CreateStream(streamName, (uint)(STGM.CREATE | STGM.READWRITE | STGM.SHARE_EXCLUSIVE), 0, 0, out stream);
            }
            catch
            { }

            if (stream == null)
            {
                try
                {
                    storage.CreateStream(streamName, (uint)(STGM.CREATE | STGM.READWRITE | STGM.SHARE_EXCLUSIVE), 0, 0, out stream);
                }
                catch
                { }
            }

            return stream;
        }

        /// <summary>
        /// ストリームを追加モードで開く
        /// </summary>
        /// <param name="storage">IStorage</param>
        /// <param name="streamName">ストリーム名</param>
        /// <returns>IStream</returns>
        public static IStream OpenAddWriteStream(IStorage storage, String streamName)
        {
            IStream stream = null;
            try
            {
                // Opening an existing stream keeps its bytes and starts the seek pointer at 0, so
                // a caller that wants to append must seek to the end; a new empty stream is
                // created only when the open fails.
                storage.OpenStream(streamName, IntPtr.Zero
                    , (uint)(STGM.READWRITE | STGM.SHARE_EXCLUSIVE)
                    , 0, out stream);
            }
            catch
            { }

            if (stream == null)
            {
                try
                {
                    storage.CreateStream(streamName, (uint)(STGM.CREATE | STGM.READWRITE | STGM.SHARE_EXCLUSIVE), 0, 0, out stream);
                }
                catch
                { }
            }

            return stream;
        }

        /// <summary>
        /// ストリームを読み込む
        /// </summary>
        /// <param name="stream">IStream</param>
        /// <returns>読み込んだバッファ</returns>
        public static byte[] ReadStream(IStream stream)
        {
            byte[] retBuffer;
            System.Runtime.InteropServices.ComTypes.STATSTG stat;
            // Stat is used only for the total size in cbSize.
            stream.Stat(out stat, STATFLAG_NONAME);
            retBuffer = new byte[stat.cbSize];
            // Reading starts at the current seek position and requests the full stream size, so
            // the whole stream comes back only when the pointer is at 0. The actual count isn't
            // reported, so a shortfall leaves zeros at the end: for a 10-byte stream already
            // advanced by 4, six bytes are read and the last four stay 0.
            stream.Read(retBuffer, (int)stat.cbSize, IntPtr.Zero);
            return retBuffer;
        }

        /// <summary>
        /// ストリームを読み込む(指定サイズ)
        /// </summary>
        /// <param name="stream">IStream</param>
        /// <param name="readSize">読み込みサイズ</param>
        /// <returns>読み込んだバッファ</returns>
        public static byte[] ReadStream(IStream stream, int readSize)
        {
            byte[] retBuffer = new byte[readSize];
            // Reads from the current position and advances it; zero returns an empty array, and a
            // negative readSize throws at the allocation.
            stream.Read(retBuffer, readSize, IntPtr.Zero);
            return retBuffer;
        }

        /// <summary>
        /// 数値型の固定長ストリームを読み込む（レコード形式なども取れる）
        /// </summary>
        /// <param name="stream">IStream</param>
        /// <returns>読み込んだ値</returns>
        public static int Read(IStream stream)
        {
            //変数格納用バッファ
            byte[] readBuffer = new byte[sizeof(int)];
            // Consumes the next four bytes and decodes them in the platform's byte order.
            stream.Read(readBuffer, readBuffer.Length, IntPtr.Zero);
            return BitConverter.ToInt32(readBuffer, 0);
        }

        /// <summary>
        /// ストリームのサイズを取得する
        /// </summary>
        /// <param name="stream">IStream</param>
        /// <returns>ストリーム サイズ</returns>
        public static int GetStreamSize(IStream stream)
        {
            int size = 0;
            if (stream != null)
            {
                System.Runtime.InteropServices.ComTypes.STATSTG stat;
                stream.Stat(out stat, STATFLAG_NONAME);
                // This is the total size, regardless of the seek position; a null stream gives 0,
                // and a size beyond int range does not fit the cast.
                size = (int)stat.cbSize;
            }
            return size;
        }

        /// <summary>
        /// ストリームに書き込む
        /// </summary>
        /// <param name="stream">IStream</param>
        /// <param name="buf">書き込むバッファ</param>
        /// <returns>IoModuleResult</returns>
        public static IoModuleResult WriteStream(IStream stream, byte[] buf)
        {
            IntPtrMng ipMng = new IntPtrMng();
            // Writes at the current seek position and advances it. The count that the stream
            // stores through ipMng's pointer is read back, a short write returns E_FAIL, and COM
            // exceptions propagate.
            stream.Write(buf, buf.Length, ipMng.IntPtrValue);
            int writeSize = ipMng.Read();
            ipMng.Dispose();

            if (buf.Length != writeSize)
            {
                //ERROR!!!
                return IoModuleResult.E_FAIL;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// ストリームのデータをクリアする
        /// </summary>
        /// <param name="stream">IStream</param>
        public static void ClearStream(IStream stream)
        {
            // Truncates the stream to zero bytes without moving the seek pointer.
            stream.SetSize(0);
        }

        /// <summary>
        /// ストリームを閉じる
        /// </summary>
        /// <param name="stream">IStream</param>
        public static void CloseStream(IStream stream)
        {
            if (stream != null)
            {
                if (Marshal.IsComObject(stream))
                {
                    Marshal.ReleaseComObject(stream);
                    stream = null;
                }
            }
        }

        /// <summary>
        /// ストリームが存在するかチェックする
        /// </summary>
        /// <param name="storage">IStorage</param>
        /// <param name="streamName">ストリーム名</param>
        /// <returns>YES or NO</returns>
        public static bool IsStreamExist(IStorage storage, String streamName)
        {
            // Existence is judged by whether OpenStream succeeds, so a stream that exists but
            // can't be opened in either mode reports false. The temporary stream is released
            // before the method returns.
            IStream stream = CompoundFile.OpenStream(storage, streamName);
            int isExist = (stream != null) ? 1 : 0;
            CompoundFile.CloseStream(stream);
            return (1 == isExist);
        }

        /// <summary>
        /// ストレージにコミットを行う
        /// </summary>
        /// <param name="storage">IStorage</param>
        /// <returns>OK or NG</returns>
        public static IoModuleResult CommitStorage(IStorage storage)
        {
            IoModuleResult ret = IoModuleResult.E_CANNOTWRITEFILE;
            if (storage != null)
            {
                try
                {
                    // Every commit in this class passes the same flag value; a null storage or a
                    // thrown error leaves E_CANNOTWRITEFILE.
                    storage.Commit(2);
                    ret = IoModuleResult.S_OK;
                }
                catch
                { }
            }
            return ret;
        }

        /// <summary>
        /// 指定したストレージをロードできるかを調べて、添字を返します、
        /// ロードできなかったら-1が入ってきます。
        /// </summary>
        /// <param name="storage">対象のストレージ</param>
        /// <param name="searchStr">存在チェックするストレージ名リスト</param>
        /// <returns>存在した添字、見つからなければ-1</returns>
        public static int IsExistStorage(IStorage storage, List<string> searchStr)
        {
            // Zip-backed storages are probed by opening each name in list order, so the first
            // listed name that opens wins, and exceptions in this branch are not caught.
            if (storage is ZipStorage)
            {
                for (int i = 0; i < searchStr.Count; i++)
                {
                    IStorage subStorage;
                    storage.OpenStorage(searchStr[i], null, 0, IntPtr.Zero, 0, out subStorage);
                    if (null != subStorage)
                    {
                        return i;
                    }
                }
                return -1;
            }

            IEnumSTATSTG statStg = null;
            int retIndex = -1;
            try
            {
                // 直下のストレージ一覧情報（IEnumSTATSTG）取得
                storage.EnumElements(0, IntPtr.Zero, 0, out statStg);

                System.Runtime.InteropServices.ComTypes.STATSTG[] stStatus = { new System.Runtime.InteropServices.ComTypes.STATSTG() };
                uint retFechet = 0;
                // Elements are fetched one at a time, and any non-zero result from Next ends the
                // loop.
                while (statStg.Next(1, stStatus, out retFechet) == 0)
                {
                    // Only storage entries are compared; streams with a matching name are skipped.
                    switch (stStatus[0].type)
                    {
                        // 子ストレージが存在する場合
                        case (int)STGTY.STGTY_STORAGE:
                            {
                                int i = 0;
                                foreach (string s in searchStr)
                                {
                                    // Matching ignores case, and enumeration order decides the
                                    // result. If children are enumerated as "B" then "A" and
                                    // searchStr is ["A","B"], "B" is seen first and 1 is returned.
                                    if (s.Equals(stStatus[0].pwcsName, StringComparison.OrdinalIgnoreCase))
                                    {
                                        retIndex = i;
                                        return retIndex;
                                    }
                                    ++i;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            { }
            finally
            {
                // Runs on every exit, including the early return from inside the loop, so the
                // enumerator is always released.
                if (statStg != null)
                {
                    if (Marshal.IsComObject(statStg))
                    {
                        Marshal.ReleaseComObject(statStg);
                        statStg = null;
                    }
                }
            }

            // Still -1 when nothing matched or when enumeration threw.
            return retIndex;
        }

        /// <summary>
        /// ストリームのコピー
        /// </summary>
        /// <param name="src">コピー元のストリーム</param>
        /// <param name="trg">コピー先のストリーム</param>
        /// <returns>IoModuleResult</returns>
        public static IoModuleResult StreamCopyTo(IStream src, IStream trg)
        {
            if (src == null || trg == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = IoModuleResult.S_OK;
            try
            {
                // The byte count is the total size, but copying starts at src's current seek
                // position, so the whole stream is copied only from position 0. Data lands at
                // trg's own current position, and the zero pointers mean the counts read and
                // written are not reported.
                long readSize = GetStreamSize(src);
                IntPtr readRealSize = IntPtr.Zero;
                IntPtr writeRealSize = IntPtr.Zero;
                src.CopyTo(trg, readSize, readRealSize, writeRealSize);
            }
            catch
            {
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }

        /// <summary>
        /// サブエレメントを削除する
        /// </summary>
        /// <param name="storage">PATHを保持しているストレージ</param>
        /// <param name="node">消すサブエレメント</param>
        /// <returns>IoModuleResult</returns>
        public static IoModuleResult RemoveSubElement(IStorage storage, string node)
        {
            IoModuleResult ret = IoModuleResult.E_FAIL;
            try
            {
                // The parent is committed right after the destroy so the removal persists; a
                // failure in either step gives E_FAIL, with no sign of which step failed.
                storage.DestroyElement(node);
                storage.Commit(2);
                ret = IoModuleResult.S_OK;
            }
            catch { }

            // E_FAIL unless both the destroy and the commit completed.
            return ret;
        }
    }
}
