/*
 * Reads and writes an audit trail held in compound-file streams: a table stream of entries, a
 * contents stream of variable-length records, a comment stream of NUL-terminated reasons, and a
 * separate property stream. SaveAuditTrail appends the pending _addTable records to the contents
 * and comment streams. It then appends a table entry recording their positions and lengths, and
 * finally rewrites the entry count at offset 0 of the table stream. GetAuditTrailContentsList
 * takes one such table entry, seeks to its data, decodes the records and pairs the nth record with
 * the nth reason. The property stream holds two file modes and a file ID in a fixed layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// 分析WEB監査証跡管理です。
    /// </summary>
    internal class LSSAuditTrailMng : AuditTrailMng

    {
        /// <summary>
        /// メソッドに監査証跡のプロパティを読み込みます。
        /// </summary>
        /// <param name="stream">監査証跡のプロパティストリーム</param>
        /// <returns>IoModuleResult</returns>
        internal override IoModuleResult LoadAuditTrailProperty(System.Runtime.InteropServices.ComTypes.IStream stream)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            // The property is reset before reading, so a null stream or a failed read leaves
            // default or partly filled values; the method returns S_OK on every path.
            _auditTrailProperty = new AuditTrailProrpety();
            if (stream != null)
            {
                //ファイルモードの値をセットします
                try
                {
                    // ReadStream reads from the stream's current position. The layout is two
                    // 16-bit modes, 12 skipped bytes, then 64 characters of file ID decoded as
                    // UTF-8, which equals 64 bytes only when every character is a single byte.
                    using (BinaryReader br = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        _auditTrailProperty.OtherFileMode = br.ReadUInt16();
                        _auditTrailProperty.DataFileMode = br.ReadUInt16();
                        br.ReadBytes(12);
                        _auditTrailProperty.FileId = Tool.CharsToString(br.ReadChars(64));
                    }
                    ret = IoModuleResult.S_OK;
                }
                catch (Exception)
                { }
            }
            return ret;
        }

        /// <summary>
        ///  監査証跡のリストを取得します。 
        /// </summary>
        /// <param name="streamContents">監査証跡ストリーム</param>
        /// <param name="streamComment">監査証跡理由ストリーム</param>
        /// <param name="table">監査証跡テーブル</param>
        /// <param name="contentsList">監査証跡リスト</param>
        /// <returns>IoModuleResult</returns>
        internal override IoModuleResult GetAuditTrailContentsList(System.Runtime.InteropServices.ComTypes.IStream streamContents, System.Runtime.InteropServices.ComTypes.IStream streamComment, AuditTrailTable table, List<AuditTrailContents> contentsList)
        {
            if (table == null || contentsList == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // The list is cleared before the stream check, so null streams yield an empty list
            // with S_OK.
            contentsList.Clear();
            if (streamContents == null || streamComment == null)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult ret = IoModuleResult.S_OK;
            try
            {
                // Origin 0 seeks from the start of each stream to the positions that
                // SaveAuditTrail recorded in the table entry.
                streamContents.Seek(table.ContentsPos, 0, IntPtr.Zero);
                streamComment.Seek(table.CommentPos, 0, IntPtr.Zero);

                byte[] readContentsStreamBuf = CompoundFile.ReadStream(streamContents, (int)table.ContentsLength);
                byte[] readCommentStreamBuf = CompoundFile.ReadStream(streamComment, (int)table.CommentLength);
                using (BinaryReader br = new BinaryReader(new MemoryStream(readContentsStreamBuf)))
                {
                    using (BinaryReader brComment = new BinaryReader(new MemoryStream(readCommentStreamBuf)))
                    {
                        // Reasons are stored NUL-separated in record order, so index n of the
                        // split holds the nth record's reason; extra trailing entries are never
                        // reached because the contents length drives the loop.
                        string[] comment = Tool.BytesToStringAll(brComment.ReadBytes((int)table.CommentLength)).Split('\0');

                        int readSize = 0;
                        int commentIndex = 0;
                        // Each record begins with its own total size, and the loop steps by that
                        // size until ContentsLength bytes are consumed.
                        while (readSize < table.ContentsLength)
                        {
                            int pos = (int)br.BaseStream.Position;
                            AuditTrailContents contents = new AuditTrailContents();

                            int writeSize = br.ReadInt32();
                            contents.GroupNo = br.ReadUInt32();
                            contents.SectionNo = br.ReadUInt32();
                            contents.ParamNo = br.ReadUInt32();
                            contents.Extra = br.ReadUInt32();
                            contents.CategoryID = (AuditTrailContents.Categoy)br.ReadByte();
                            br.ReadBytes(3);
                            // The fixed header is 24 bytes: the size, four 32-bit numbers, a
                            // category byte and three padding bytes. The rest is text and padding,
                            // so a record of size 33 leaves 9 bytes.
                            int strSize = writeSize - (int)(br.BaseStream.Position - pos);
                            if (0 < strSize)
                            {
                                contents.Contents = Tool.BytesToString(br.ReadBytes(strSize));
                            }
                            // A record with no matching reason keeps the default Reason.
                            if (comment != null && 0 <= commentIndex && commentIndex < comment.Length)
                            {
                                contents.Reason = comment[commentIndex];
                            }
                            contentsList.Add(contents);
                            readSize += writeSize;
                            ++commentIndex;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Records parsed before the failure stay in the list.
                ret = IoModuleResult.E_FAIL;
            }
            return ret;
        }

        /// <summary>
        /// 監査証跡のリストを保存します。
        /// </summary>
        /// <param name="streamTrail">監査証跡テーブルストリーム</param>
        /// <param name="streamContents">監査証跡ストリーム</param>
        /// <param name="streamComment">監査証跡理由ストリーム</param>
        /// <returns>IoModuleResult</returns>
        internal override IoModuleResult SaveAuditTrail(System.Runtime.InteropServices.ComTypes.IStream streamTrail, System.Runtime.InteropServices.ComTypes.IStream streamContents, System.Runtime.InteropServices.ComTypes.IStream streamComment)
        {
            // Nothing pending means nothing is written, and this check comes before the
            // null-stream check, so null streams with an empty _addTable still return S_OK.
            if ((_addTable == null) || (0 == _addTable.AuditTrailContensList.Count))
            {
                return IoModuleResult.S_OK;
            }
            if (streamTrail == null || streamContents == null || streamComment == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = IoModuleResult.E_FAIL;
            try
            {
                //監査証跡のストリームサイズ 格納先のストリームの先頭位置を決定するのに呼び出す
                uint trailStreamSize = (UInt32)CompoundFile.GetStreamSize(streamTrail);
                uint contentsStreamSize = (UInt32)CompoundFile.GetStreamSize(streamContents);
                uint commentStreamSize = (UInt32)CompoundFile.GetStreamSize(streamComment);

                //ファイルの末尾から格納するストリームの先頭位置を決定し、_addTableの値を更新
                streamTrail.Seek(0, 2, IntPtr.Zero);
                streamContents.Seek(0, 2, IntPtr.Zero);
                streamComment.Seek(0, 2, IntPtr.Zero);

                // New data is appended, so the old stream sizes become the start positions stored
                // in the table entry; the lengths are rebuilt from zero below.
                _addTable.ContentsPos = contentsStreamSize;
                _addTable.ContentsLength = 0;
                _addTable.CommentPos = commentStreamSize;
                _addTable.CommentLength = 0;

                //監査証跡ストリームの書き込み
                using (MemoryStream writeContentsStream = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(writeContentsStream))
                    {
                        for (int index = 0; index < _addTable.AuditTrailContensList.Count; index++)
                        {
                            AuditTrailContents contents = _addTable.AuditTrailContensList[index];
                            // The reader steps by this stored size, so it must equal the bytes
                            // written for the record: 24 header bytes, the text plus its
                            // terminator, and 3 padding bytes. For a five-byte string that is 24 +
                            // 6 + 3 = 33.
                            int size = contents.GetWriteSize();
                            bw.Write(size);
                            bw.Write(contents.GroupNo);
                            bw.Write(contents.SectionNo);
                            bw.Write(contents.ParamNo);
                            bw.Write(contents.Extra);
                            bw.Write((byte)contents.CategoryID);
                            bw.Write(new byte[3]);
                            bw.Write(Tool.StringToBytes(contents.Contents, Tool.GetByteLength(contents.Contents) + 1));
                            bw.Write(new byte[3]);
                            // ContentsLength is the sum of the stored sizes, which the reader uses
                            // as its loop bound.
                            _addTable.ContentsLength += (uint)size;
                        }
                        // All records go out in one write, and a short write stops every later
                        // step.
                        ret = CompoundFile.WriteStream(streamContents, writeContentsStream.ToArray());
                    }
                }

                //理由ストリームの書き込み
                if (Tool.Succeeded(ret))
                {
                    using (MemoryStream writeCommentStream = new MemoryStream())
                    {
                        using (BinaryWriter wcommentbw = new BinaryWriter(writeCommentStream))
                        {
                            for (int index = 0; index < _addTable.AuditTrailContensList.Count; index++)
                            {
                                AuditTrailContents contents = _addTable.AuditTrailContensList[index];
                                // Each reason is written with one terminating byte; if
                                // StringToBytes returns null, nothing is written for that record.
                                int commentsize = Tool.GetByteLength(contents.Reason);
                                byte[] str = Tool.StringToBytes(contents.Reason, commentsize + 1);
                                if (str != null)
                                {
                                    wcommentbw.Write(str);
                                }
                            }
                            // One extra zero byte closes the block, and CommentLength includes it.
                            wcommentbw.Write((byte)0);
                            _addTable.CommentLength = (uint)writeCommentStream.Length;
                            ret = CompoundFile.WriteStream(streamComment, writeCommentStream.ToArray());
                        }
                    }
                }

                //ストリームサイズテーブルストリームの先頭に格納
                if (Tool.Succeeded(ret))
                {
                    using (MemoryStream writeTrailStream = new MemoryStream())
                    {
                        using (BinaryWriter wtrailbw = new BinaryWriter(writeTrailStream))
                        {
                            //ごみ
                            if (0 == trailStreamSize)
                            {
                                // A new table stream first gets a four-byte placeholder at offset
                                // 0, which the count written at the end overwrites.
                                wtrailbw.Write(0);
                            }
                            int filetimelow = 0;
                            int filetimehigh = 0;
                            // UpdateTime is split into the low and high 32-bit halves of a file
                            // time, and the low half is written first.
                            Tool.DateTimeToFileTime(ref filetimelow, ref filetimehigh, _addTable.UpdateTime);
                            wtrailbw.Write(filetimelow);
                            wtrailbw.Write(filetimehigh);
                            // The user name fills a fixed 32-byte field, followed by the four
                            // position and length values and 16 zero bytes.
                            wtrailbw.Write(Tool.StringToBytes(_addTable.UserName, 32));
                            wtrailbw.Write(_addTable.ContentsPos);
                            wtrailbw.Write(_addTable.ContentsLength);
                            wtrailbw.Write(_addTable.CommentPos);
                            wtrailbw.Write(_addTable.CommentLength);
                            wtrailbw.Write(new byte[16]);

                            ret = CompoundFile.WriteStream(streamTrail, writeTrailStream.ToArray());
                        }
                    }
                }
                //監査証跡ストリームの数を先頭に格納
                if (Tool.Succeeded(ret))
                {
                    // The count is taken after the new entry is appended, and the table's first
                    // four bytes are then overwritten with that count plus one.
                    int streamCount = GetAuditTrailStreamCount(streamTrail);
                    streamTrail.Seek(0, 0, IntPtr.Zero);
                    byte[] readBuffer = BitConverter.GetBytes(streamCount + 1);
                    CompoundFile.WriteStream(streamTrail, readBuffer);
                }
            }
            catch (Exception)
            {
                // Any exception, including one from the count update, gives E_FAIL even when
                // earlier streams were already written.
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// メソッドに監査証跡のプロパティを書き込みます。
        /// </summary>
        /// <param name="stream">監査証跡のプロパティストリーム</param>
        /// <returns>IoModuleResult</returns>
        internal override IoModuleResult SaveAuditTrailProperty(System.Runtime.InteropServices.ComTypes.IStream stream)
        {
            // A null stream gives E_FAIL, whereas loading accepts a null stream.
            if (stream == null)
            {
                return IoModuleResult.E_FAIL;
            }
            //格納するストリーム
            IoModuleResult ret = IoModuleResult.E_FAIL;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms))
                    {
                        // Writes at the stream's current position in the layout that loading
                        // expects: both modes, 12 zero bytes, then FileId in a 64-byte field.
                        bw.Write(_auditTrailProperty.OtherFileMode);
                        bw.Write(_auditTrailProperty.DataFileMode);
                        bw.Write(new byte[12]);
                        bw.Write(Tool.StringToBytes(_auditTrailProperty.FileId, 64));
                        ret = CompoundFile.WriteStream(stream, ms.ToArray());
                    }
                }
            }
            catch (Exception)
            { }
            return ret;
        }

    }
}
