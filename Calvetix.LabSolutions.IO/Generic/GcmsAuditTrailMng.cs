/*
 * Reads and writes the audit trail of a GCMS file held in three streams: a trail stream of
 * fixed-size version records, a contents stream of variable-length entry records, and a comment
 * stream with one reason string per version. SaveAuditTrail appends the pending table's entries
 * and reason at the end of the contents and comment streams, then appends a trail record pointing
 * at them and rewrites the leading version count. GetAuditTrailContentsList follows those offsets
 * back to rebuild the entries. Group, section and parameter IDs go through the resource ID
 * converter on both read and write. The property stream holds five mode values, and the file kind
 * derived from the file name decides which of them is exposed as OtherFileMode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.Generic
{
    class GcmsAuditTrailMng : AuditTrailMng
    {
        /// <summary>
        /// Its file kind picks which stored mode becomes OtherFileMode on load and which mode
        /// receives OtherFileMode back on save.
        /// </summary>
        private string _fileName;
        private GcmsAuditTrailResourceIdConverter _resourceIdConverter;

        /// <summary>
        /// GcmsAuditTrailMngクラスのコンストラクタ
        /// </summary>
        internal GcmsAuditTrailMng(string fileName)
        {
            this._fileName = fileName;
            this._resourceIdConverter = new GcmsAuditTrailResourceIdConverter();
        }

        internal override IoModuleResult LoadAuditTrailProperty(IStream stream)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // A new property object replaces any earlier one even when the stream is null, in
            // which case every mode stays 0 and S_OK is returned.
            this._auditTrailProperty = new AuditTrailProrpety();

            if (stream == null)
            {
                return result;
            }

            try
            {
                // Property layout: five UInt16 modes in the order method, data, config, batch,
                // report format, then 6 reserved bytes, 16 bytes in all.
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    ushort methodFileMode = reader.ReadUInt16();
                    ushort dataFileMode = reader.ReadUInt16();
                    ushort configFileMode = reader.ReadUInt16();
                    ushort batchFileMode = reader.ReadUInt16();
                    ushort reportFormatFileMode = reader.ReadUInt16();
                    reader.ReadBytes(6);

                    // Method mode is the default, so Unknown, ProcMethod and any kind not listed
                    // expose the method mode as OtherFileMode.
                    this._auditTrailProperty.OtherFileMode = methodFileMode;
                    switch (Tool.GetFileKind(this._fileName))
                    {
                        case FileKinds.Method:
                            this._auditTrailProperty.OtherFileMode = methodFileMode;
                            break;
                        case FileKinds.Batch:
                            this._auditTrailProperty.OtherFileMode = batchFileMode;
                            break;

                        case FileKinds.Config:
                            this._auditTrailProperty.OtherFileMode = configFileMode;
                            break;

                        case FileKinds.ReportFormat:
                            this._auditTrailProperty.OtherFileMode = reportFormatFileMode;
                            break;

                        case FileKinds.Unknown:
                            break;
                        case FileKinds.ProcMethod:
                            break;
                        default:
                            break;
                    }
                    // All five raw modes are kept as well, so SaveAuditTrailProperty can write the
                    // ones for other kinds back unchanged.
                    this._auditTrailProperty.DataFileMode = dataFileMode;
                    this._auditTrailProperty.MethodFileMode = methodFileMode;
                    this._auditTrailProperty.ConfigFileMode = configFileMode;
                    this._auditTrailProperty.BatchFileMode = batchFileMode;
                    this._auditTrailProperty.ReportFormatFileMode = reportFormatFileMode;
                }
                result = IoModuleResult.S_OK;
            }
            catch (System.Exception)
            {
                // The new property object stays in place after a failure, so IsLoadingProperty
                // reports true even when E_FAIL is returned.
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        internal override IoModuleResult GetAuditTrailContentsList(IStream streamContents, IStream streamComment,
                                                                   AuditTrailTable table, List<AuditTrailContents> contentsList)
        {
            // A missing table or list is an argument error, but missing streams mean there is
            // nothing to read: S_OK with contentsList left as it was, not cleared.
            if (table == null || contentsList == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (streamContents == null || streamComment == null)
            {
                return IoModuleResult.S_OK;
            }

            contentsList.Clear();
            IoModuleResult result = IoModuleResult.S_OK;

            try
            {
                // Origin 0 is the stream start, so ContentsPos and CommentPos are absolute
                // offsets, as SaveAuditTrail records them.
                streamContents.Seek(table.ContentsPos, 0, IntPtr.Zero);
                streamComment.Seek(table.CommentPos, 0, IntPtr.Zero);
                byte[] arrayContents = CompoundFile.ReadStream(streamContents, (int)table.ContentsLength);
                // The comment block holds a single reason for the whole version.
                string sComment = Tool.BytesToString(CompoundFile.ReadStream(streamComment, (int)table.CommentLength));

                using (BinaryReader reader = new BinaryReader(new MemoryStream(arrayContents)))
                {
                    int niWritten = 0;
                    // Each record starts with its own total length, so niWritten advances by that
                    // amount until the table's ContentsLength is used up.
                    while (niWritten < table.ContentsLength)
                    {
                        int curpos = (int)reader.BaseStream.Position;
                        AuditTrailContents data = new AuditTrailContents();
                        int streamLength = reader.ReadInt32();

                        // IDs are stored in the file's own numbering and translated here into the
                        // numbers the resource strings are looked up by.
                        data.GroupNo = _resourceIdConverter.GetIoModuleResourceId(reader.ReadUInt32());
                        data.SectionNo = _resourceIdConverter.GetIoModuleResourceId(reader.ReadUInt32());
                        data.ParamNo = _resourceIdConverter.GetIoModuleResourceId(reader.ReadUInt32());
                        data.Extra = reader.ReadUInt32();

                        // Reserved field that SaveAuditTrail writes as 0.
                        reader.ReadUInt32();

                        // The text fills whatever remains of the record after the 24 header bytes
                        // read so far; a record of size 38 gives 38 - 24 = 14 bytes, the whole
                        // text field as written.
                        int nSize = streamLength - (int)(reader.BaseStream.Position - curpos);
                        if (nSize > 0)
                        {
                            data.Contents = Tool.BytesToString(reader.ReadBytes(nSize));
                        }

                        // Every entry of the version gets the same comment string as its Reason.
                        data.Reason = sComment;
                        contentsList.Add(data);
                        niWritten += streamLength;
                    }
                }
            }
            catch (System.Exception)
            {
                result = IoModuleResult.E_FAIL;
            }
            return result;
        }

        internal override IoModuleResult SaveAuditTrail(IStream streamTrail, IStream streamContents,
                                                        IStream streamComment)
        {
            // With no pending entries there is nothing to append, and S_OK is returned before the
            // streams are even checked.
            if (this._addTable == null || this._addTable.AuditTrailContensList.Count == 0)
            {
                return IoModuleResult.S_OK;
            }

            if (streamTrail == null || streamContents == null || streamComment == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult result = IoModuleResult.E_FAIL;

            try
            {
                // Sizes are taken before seeking so they become this version's start offsets;
                // origin 2 seeks to the end so every write appends.
                uint trailSize = (uint)CompoundFile.GetStreamSize(streamTrail);
                uint contentsSize = (uint)CompoundFile.GetStreamSize(streamContents);
                uint commentSize = (uint)CompoundFile.GetStreamSize(streamComment);
                streamTrail.Seek(0, 2, IntPtr.Zero);
                streamContents.Seek(0, 2, IntPtr.Zero);
                streamComment.Seek(0, 2, IntPtr.Zero);

                // Lengths start at 0 and are accumulated while the data is built, all before the
                // trail record that stores them is written.
                this._addTable.ContentsPos = contentsSize;
                this._addTable.ContentsLength = 0;
                this._addTable.CommentPos = commentSize;
                this._addTable.CommentLength = 0;

                using (MemoryStream memStream = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(memStream))
                    {
                        foreach (AuditTrailContents contents in this._addTable.AuditTrailContensList)
                        {
                            // Record layout: Int32 total size, three converted IDs, Extra, a
                            // reserved 0, then the text field that fills the rest of the record.
                            int writeSize = GetWriteSize(contents);
                            writer.Write(writeSize);

                            writer.Write(_resourceIdConverter.GetGcmsResourceId(contents.GroupNo));
                            writer.Write(_resourceIdConverter.GetGcmsResourceId(contents.SectionNo));
                            writer.Write(_resourceIdConverter.GetGcmsResourceId(contents.ParamNo));
                            writer.Write(contents.Extra);
                            writer.Write((UInt32)0);

                            // The text field is the record size minus the 24-byte header, so each
                            // record's length prefix matches the bytes written; a 10-byte text
                            // gives 38 - 24 = 14.
                            int cbContents = writeSize - 24;
                            writer.Write(Tool.StringToBytes(contents.Contents, cbContents));
                            this._addTable.ContentsLength += (uint)writeSize;
                        }

                        result = CompoundFile.WriteStream(streamContents, memStream.ToArray());
                    }
                }

                if (Tool.Succeeded(result))
                {
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        using (BinaryWriter writer = new BinaryWriter(memStream))
                        {
                            // Only the first entry's Reason is written, as the one comment for the
                            // whole version; the check at the top ensures the list is not empty.
                            AuditTrailContents contents = this._addTable.AuditTrailContensList[0];
                            int len = Tool.GetByteLength(contents.Reason);
                            // The reason is requested at its byte length plus one and then
                            // followed by one more zero byte; CommentLength takes the actual byte
                            // count from the buffer.
                            byte[] bytes = Tool.StringToBytes(contents.Reason, len + 1);
                            if (bytes != null)
                            {
                                writer.Write(bytes);
                            }
                            writer.Write((byte)0x0);

                            this._addTable.CommentLength = (uint)memStream.Length;
                            result = CompoundFile.WriteStream(streamComment, memStream.ToArray());
                        }
                    }
                }

                if (Tool.Succeeded(result))
                {
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        using (BinaryWriter writer = new BinaryWriter(memStream))
                        {
                            // An empty trail stream first gets an Int32 count of 0 so that records
                            // start after it, matching the layout LoadAuditTrail reads.
                            if (trailSize == 0)
                            {
                                writer.Write(0);
                            }
                            int low = 0;
                            int high = 0;
                            Tool.DateTimeToFileTime(ref low, ref high, this._addTable.UpdateTime);
                            writer.Write(low);
                            writer.Write(high);
                            // The user name fills a fixed 32-byte field, keeping the record at the
                            // 72 bytes LoadAuditTrail expects.
                            writer.Write(Tool.StringToBytes(this._addTable.UserName, 32));
                            writer.Write(this._addTable.ContentsPos);
                            writer.Write(this._addTable.ContentsLength);
                            writer.Write(this._addTable.CommentPos);
                            writer.Write(this._addTable.CommentLength);
                            writer.Write(new byte[16]);

                            result = CompoundFile.WriteStream(streamTrail, memStream.ToArray());
                        }
                    }
                }
                if (Tool.Succeeded(result))
                {
                    // The count is read back from the start of the trail stream and rewritten
                    // there one higher; for a new trail the placeholder 0 becomes 1, and a later
                    // LoadAuditTrail then sets CurrentVersion to 2.
                    var count = GetAuditTrailStreamCount(streamTrail);
                    streamTrail.Seek(0, 0, IntPtr.Zero);
                    var data = BitConverter.GetBytes(count + 1);
                    CompoundFile.WriteStream(streamTrail, data);
                }
            }
            catch (System.Exception)
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// AuditTrailContentsの書込みに必要なサイズを計算
        /// </summary>
        /// <param name="auditTrailContents"></param>
        /// <returns></returns>
        private int GetWriteSize(AuditTrailContents auditTrailContents)
        {
            //ヘッダ分計算（24byte) + 文字列 + NULL文字 + データ長
            return 24 + Tool.GetByteLength(auditTrailContents.Contents) + 1 + 3;
        }

        /// <summary>
        /// Expects LoadAuditTrailProperty to have created the property object; without it the
        /// access below throws and E_FAIL is returned.
        /// </summary>
        internal override IoModuleResult SaveAuditTrailProperty(IStream stream)
        {
            if (stream == null)
            {
                return IoModuleResult.E_FAIL;
            }

            IoModuleResult result = IoModuleResult.E_FAIL;

            try
            {
                using (MemoryStream memStream = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(memStream))
                    {
                        // The mode for the open file kind is written back from OtherFileMode; Proc
                        // and ProcMethod go into the method mode, while Unknown or unlisted kinds
                        // leave all five as loaded.
                        switch (Tool.GetFileKind(this._fileName))
                        {
                            case FileKinds.Method:
                                this._auditTrailProperty.MethodFileMode = _auditTrailProperty.OtherFileMode;
                                break;
                            case FileKinds.Batch:
                                this._auditTrailProperty.BatchFileMode = _auditTrailProperty.OtherFileMode;
                                break;
                            case FileKinds.Config:
                                this._auditTrailProperty.ConfigFileMode = _auditTrailProperty.OtherFileMode;
                                break;
                            case FileKinds.ReportFormat:
                                this._auditTrailProperty.ReportFormatFileMode = _auditTrailProperty.OtherFileMode;
                                break;
                            case FileKinds.Proc:
                            case FileKinds.ProcMethod:
                                this._auditTrailProperty.MethodFileMode = _auditTrailProperty.OtherFileMode;
                                break;
                            case FileKinds.Unknown:
                                break;
                        }

                        // Same 16-byte layout that LoadAuditTrailProperty reads, including the 6
                        // reserved bytes.
                        writer.Write(this._auditTrailProperty.MethodFileMode);
                        writer.Write(this._auditTrailProperty.DataFileMode);
                        writer.Write(this._auditTrailProperty.ConfigFileMode);
                        writer.Write(this._auditTrailProperty.BatchFileMode);
                        writer.Write(this._auditTrailProperty.ReportFormatFileMode);
                        writer.Write(new byte[6]);

                        result = CompoundFile.WriteStream(stream, memStream.ToArray());
                    }
                }
            }
            catch (System.Exception)
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

    }
}
