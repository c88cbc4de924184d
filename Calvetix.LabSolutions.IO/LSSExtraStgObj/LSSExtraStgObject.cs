/*
 * Keeps an in-memory copy of the extra streams inside an LSS compound storage. It holds two
 * parallel lists: one of stream info (index, stream name, display name, callback CLSID) and one of
 * byte contents. Position i in both lists describes the same stream. ReadStreamData rebuilds both
 * lists from the Callback CLSID and Disp Name Info streams, then reads each named stream's bytes.
 * InitializeStreamInfo adds or updates entries by display name, the getters look entries up by
 * IdIndex or by position, and SetStreamData replaces a data entry in memory only.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace Calvetix.LabSolutions.IO.LSSExtraStgObj
{
    /// <summary>
    /// LSS拡張ストレージオブジェクトクラス.
    /// </summary>
    public abstract class LSSExtraStorageObject : LssStgObject
    {
        /// <summary>
        /// Stream情報のリスト（Streamデータの情報）
        /// </summary>
        private List<List<byte>> _listStreamData = new List<List<byte>>();

        /// <summary>
        /// Stream情報のリスト（Streamの名称と表示名項目の情報及びCLSID）
        /// </summary>
        private List<StreamInfo> _listStreamInfo = new List<StreamInfo>();

        /// <summary>
        /// ストレージ名称
        /// </summary>
        private static string STGN_LSS_EXTRASTGOBJ_PARAM = "LSSExtStgObj Param";

        /// <summary>
        /// ストリーム名称：Disp Name Info
        /// </summary>
        protected static string STMN_LSS_EXTRASTGOBJ_DISPNAMEINFO = "Disp Name Info";

        /// <summary>
        /// ストリーム名称：2D Data Item
        /// </summary>
        protected static string STMN_LSS_EXTRASTGOBJ_2DDATAITEM = "2D Data Item";

        /// <summary>
        /// ストリーム名称：Callback CLSID
        /// </summary>
        protected static string STMN_LSS_EXTRASTGOBJ_CBCLSID = "Callback CLSID";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LSSExtraStorageObject()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileObj"></param>
        public LSSExtraStorageObject(FileObject fileObj)
        {
        }

        /// <summary>
        /// ファイルオブジェクトオープン
        /// </summary>
        /// <param name="fileObj">ファイルオブジェクト</param>
        public override void ConnectFileObj(FileObject fileObj)
        {
            base.ConnectFileObj(fileObj);
        }

        /// <summary>
        /// ストリーム情報リストへの読込み
        /// </summary>
        public void ReadStreamData()
        {
            IStream stream = null;

            GetStream(STMN_LSS_EXTRASTGOBJ_2DDATAITEM, out stream);
            if (stream != null)
            {
                CompoundFile.ReadStream(stream);
                CloseStream(stream);
                stream = null;
            }
            List<Guid> listCLSID = new List<Guid>();
            GetStream(STMN_LSS_EXTRASTGOBJ_CBCLSID, out stream);
            if (stream != null)
            {
                byte[] buf = CompoundFile.ReadStream(stream);

                // Each CLSID takes 16 bytes, and a leftover tail shorter than 16 is ignored. A
                // 40-byte stream gives two GUIDs and drops its last 8 bytes.
                int listNumb = buf.Length / 16;
                for (int i = 0; i < listNumb; i++)
                {
                    byte[] tmpCLSIDy = new byte[16];
                    int pos = i * 16;
                    Buffer.BlockCopy(buf, pos, tmpCLSIDy, 0, 16);
                    // Guid(byte[]) reads the bytes in Guid's own layout, with the first three
                    // fields little-endian.
                    Guid clsid = new Guid(tmpCLSIDy);
                    listCLSID.Add(clsid);
                }

                CloseStream(stream);
                stream = null;
            }
            // Both lists are cleared only here. If Disp Name Info is missing they stay empty, and
            // the data loop below adds nothing.
            _listStreamInfo.Clear();
            _listStreamData.Clear();
            GetStream(STMN_LSS_EXTRASTGOBJ_DISPNAMEINFO, out stream);
            if (stream != null)
            {
                byte[] buf = CompoundFile.ReadStream(stream);

                // As ParseDispNameInfo reads it, each block is a UTF-16 stream name ended by a
                // two-byte zero, then an ASCII display name ended by one zero byte. Blocks follow
                // one another with no gap.
                int index = 0;
                string tmpName = null;
                string tmpDisp = null;
                int nextBlockIndex = -1;                
                int cls_create_count = 0;
                // The do-while always parses at least one block, so even an empty buffer yields
                // one entry with empty names. Parsing goes on only while more than two bytes
                // remain past the block. With a 30-byte buffer and a block ending at 28, only 2
                // bytes remain, so the loop stops.
                do
                {
                    ParseDispNameInfo(buf, index, out tmpName, out tmpDisp, out nextBlockIndex);

                    StreamInfo st = new StreamInfo();
                    // IdIndex is set to the entry's position in the list when it is created.
                    st.IdIndex = _listStreamInfo.Count;
                    st.StreamName = tmpName;
                    st.DispName = tmpDisp;
                    // CLSIDs are paired with name blocks by position; a block without a matching
                    // entry in the Callback CLSID stream gets an empty GUID.
                    st.CLSID = cls_create_count < listCLSID.Count ? listCLSID[cls_create_count] : Guid.Empty; 
                    _listStreamInfo.Add(st);
                    cls_create_count = cls_create_count + 1;
                    index = nextBlockIndex;
                } while (nextBlockIndex < buf.Length - 1 && buf.Length - nextBlockIndex > 2);
                CloseStream(stream);
                stream = null;
            }

            // Data is appended in the same order as the info list, so data index i belongs to info
            // i; a missing stream adds an empty data entry.
            for (int i = 0; i < _listStreamInfo.Count; i++)
            {
                // Every info entry's stream is opened in turn, so the data list ends with the same
                // count as the info list.
                string streamName = _listStreamInfo[i].StreamName;
                GetStream(streamName, out stream);
                List<byte> dataBytes = new List<byte>();
                if (stream != null)
                {
                    byte[] buf = CompoundFile.ReadStream(stream);
                    dataBytes.AddRange(buf);

                    CloseStream(stream);
                    stream = null;
                }
                _listStreamData.Add(dataBytes);
            }
        }

        /// <summary>
        /// ストリーム情報リストのパース
        /// </summary>
        /// <param name="buf">ストリーム名称と表示名情報リストのバイト配列</param>
        /// <param name="startIndex">解析開始インデックス</param>
        /// <param name="streamName">取得・格納するストリーム名称</param>
        /// <param name="dispName">取得・格納する表示名項目名</param>
        /// <param name="nextBlockIndex">次のブロックの開始インデックス</param>
        private void ParseDispNameInfo(byte[] buf, int startIndex, out string streamName, out string dispName, out int nextBlockIndex)
        {
            // nextBlockIndex stays -1 only if not a single byte is consumed.
            nextBlockIndex = -1;
            streamName = string.Empty;
            dispName = string.Empty;

            int index = startIndex;
            // The name loop needs two bytes at a time. Trace: for bytes 41 00 00 00 58 00, 'A' is
            // read at 0, and the zero char at 2 ends the name "A" with index 4.
            while (index + 1 < buf.Length)
            {
                // Characters are read two bytes at a time in the platform's byte order; an
                // odd-length tail byte is not read as part of the name.
                Char one = BitConverter.ToChar(buf, index);
                index += 2;
                nextBlockIndex = index;
                // The terminator is consumed, so the display name starts right after it.
                if(one == 0)
                {
                    break;
                }
                streamName = string.Concat(streamName, one);
            }

            int dispStartIndex = index;
            int dispLen = 0;
            // Continuing the trace, 0x58 is read at 4 and the zero at 5 gives dispName "X" and
            // nextBlockIndex 6. If no zero byte comes before the end, dispName stays empty and
            // nextBlockIndex equals buf.Length, which ends the caller's loop.
            while (index < buf.Length)
            {
                byte one = buf[index];
                index += 1;
                nextBlockIndex = index;
                if(one == 0)
                {
                    // Encoding.ASCII turns any byte above 0x7F into '?'.
                    dispName = System.Text.Encoding.ASCII.GetString(buf, dispStartIndex, dispLen);
                    break;
                }
                dispLen++;
            }

        }

        #region 表示名項目情報の設定・取得
        /// <summary>
        /// 表示名項目情報の設定
        /// </summary>
        /// <param name="streamName">ストリーム名称</param>
        /// <param name="dispName">表示名項目名</param>
        /// <param name="clsCallbackConnector">CLSID</param>
        /// <param name="streamIdentifier">ストリーム識別子番号</param>
        public void InitializeStreamInfo(string streamName, string dispName, Guid clsCallbackConnector, out int streamIdentifier)
        {
            // Matching is by display name, not stream name. For an existing entry the streamName
            // argument is ignored and its position is returned.
            streamIdentifier = 0;
            int foundIndex = _listStreamInfo.FindIndex(one => one.DispName == dispName);

            if (foundIndex != -1)
            {
                streamIdentifier = foundIndex;
                StreamInfo found = _listStreamInfo[foundIndex];
                // Guid.Empty means the existing CLSID is kept.
                if (!clsCallbackConnector.Equals(Guid.Empty))
                {
                    if (!found.CLSID.Equals(clsCallbackConnector))
                    {
                        found.CLSID = clsCallbackConnector;
                    }
                }
                if (dispName != found.DispName)
                {
                    found.DispName = dispName;
                }
            }
            else
            {
                // A new entry takes the next position as its IdIndex, keeping IdIndex equal to the
                // position.
                StreamInfo sti = new StreamInfo();
                sti.IdIndex = _listStreamInfo.Count;
                sti.StreamName = streamName;
                sti.DispName = dispName;
                sti.CLSID = clsCallbackConnector;
                _listStreamInfo.Add(sti);
                // Pads the data list with empty byte lists so every info position has a data
                // entry.
                while (_listStreamData.Count < _listStreamInfo.Count)
                {
                    _listStreamData.Add(new List<byte>());
                }
            }
        }

        /// <summary>
        /// ストリーム識別子番号に基づいて表示名項目名を取得する
        /// </summary>
        /// <param name="streamIdentifier">ストリーム識別子</param>
        /// <param name="dispName">取得・格納する表示名項目名</param>
        public void GetDispNameByStream(int streamIdentifier, out string dispName)
        {
            dispName = string.Empty;
            // This looks up by position, while GetDispNameByIndex searches IdIndex. An
            // out-of-range value leaves an empty string.
            if (streamIdentifier < 0 || _listStreamInfo.Count <= streamIdentifier)
            {
                return;
            }
            dispName = _listStreamInfo[streamIdentifier].DispName;
        }

        /// <summary>
        /// インデックス番号に基づいて表示名項目名を取得する
        /// </summary>
        /// <param name="dispNameIndex">インデックス番号</param>
        /// <param name="dispName">取得・格納する表示名項目名</param>
        public void GetDispNameByIndex(int dispNameIndex, out string dispName)
        {
            dispName = string.Empty;
            // Entries created by this class have IdIndex equal to their position, so both lookups
            // agree for them.
            int foundIndex = _listStreamInfo.FindIndex(one => one.IdIndex == dispNameIndex);

            if (foundIndex == -1)
            {
                return;
            }
            StreamInfo found = _listStreamInfo[foundIndex];
            dispName = found.DispName;
        }


        #endregion

        /// <summary>
        /// Stream数を取得する
        /// </summary>
        /// <returns></returns>
        public int GetDispNameCount()
        {
            // Returns the number of info entries. The data list holds at least this many.
            return _listStreamInfo.Count;
        }

        #region Stream情報の設定・取得
        /// <summary>
        /// StreamIdentifierを基に、Streamの情報（バイト配列）を取得する
        /// </summary>
        /// <param name="streamIdentifier">StreamIdentifier</param>
        /// <param name="dataBytes">取得・格納するStreamの情報（バイト配列）</param>
        public void GetStreamData(int streamIdentifier, out byte[] dataBytes)
        {
            dataBytes = null;
            // The position found in the info list is used to index the data list, which relies on
            // the pairing. A missing identifier yields null rather than an empty array, and
            // ToArray hands back a copy, so changing it does not change the stored bytes.
            int foundIndex = _listStreamInfo.FindIndex(one => one.IdIndex == streamIdentifier);
            if (foundIndex == -1)
            {
                dataBytes = null;
                return;
            }
            dataBytes = _listStreamData[foundIndex].ToArray();
        }

        /// <summary>
        /// Streamの情報リストにバイト配列を設定する
        /// </summary>
        /// <param name="streamIdentifier">Stream識別子</param>
        /// <param name="dataBytes">格納するByte配列</param>
        public void SetStreamData(int streamIdentifier, byte[] dataBytes)
        {
            try
            {
                // The identifier is used directly as a data-list position. An out-of-range
                // identifier or a null array throws, the exception is swallowed, and the stored
                // data is left as it was. Nothing is written back to the storage here.
                _listStreamData[streamIdentifier] = new List<byte>(dataBytes);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Streamの情報（バイト配列）の更新が行われたかを取得する
        /// </summary>
        /// <param name="streamIdentifier">StreamIdentifier</param>
        /// <returns></returns>
        public bool IsDirtyStream(int streamIdentifier)
        {
            // 常にFalse 
            return false;
        }
    }

    /// <summary>
    /// Streaminfo
    /// </summary>
    class StreamInfo
    {
        /// <summary>
        /// インデックス番号
        /// </summary>
        public int IdIndex { get; set; }
        /// <summary>
        /// ストリーム名称
        /// </summary>
        public string StreamName { get; set; }
        /// <summary>
        /// 表示名
        /// </summary>
        public string DispName { get; set; }
        /// <summary>
        /// CLSID
        /// </summary>
        public Guid CLSID { get; set; }
    }


}
