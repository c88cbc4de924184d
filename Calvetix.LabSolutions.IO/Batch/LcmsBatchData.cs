/*
 * Reads and writes the LC-MS batch table held as a set of named streams inside one storage of a
 * compound file. LoadBatchData opens each stream in a fixed order and hands it to a loader that
 * fills fields inherited from BatchData. Later loaders rely on earlier ones: the row count and
 * per-row byte sizes come from the Batch Table stream, and the extended-column ProgIDs must be
 * loaded before the extended columns. SaveBatchData writes the same streams back from those fields
 * in a different order. Each step records its result through _fileObj.SetLastError, and a failed
 * result stops the steps that follow.
 */
using Calvetix.LabSolutions.IO.Generic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace Calvetix.LabSolutions.IO.Batch
{
    /// <summary>
    /// After a load, BatchTableLineList, DataFileNameList, BatchDataCommentList, SystemCheckList
    /// and BatchActionList each hold one entry per row, with rows counted by
    /// BatchSetting1.max_rows.
    /// </summary>
    public class LcmsBatchData : BatchData
    {
		#region private declaration.

		// stream/storage names.
		private const string STGN_BATCH = "LSS Batch Table";
		/// <summary>
		/// Names of the streams inside the STGN_BATCH storage; each one is read by one loader and
		/// written by one saver below.
		/// </summary>
		private const string STMN_BATCHACTION = "Action";
		private const string STMN_BATCHTABLE = "Batch Table";
		private const string STMN_BATCHTABLEEX = "Batch Table Ex";
		private const string STMN_BATCHCUSTOMPARAMETER = "Custom Parameter";
		private const string STMN_BATCHDATACOMMENT = "Data Comment";
		private const string STMN_BATCHEXTENDCOLUMNPROGID = "Extended Column ProgID";
		private const string STMN_BATCHEXTENDCOLUMNTITLE = "Extended Column Title";
		/// <summary>
		/// Used with a suffix: column i is stored in "Extended Column-i", where i runs from 1 to
		/// max_tableexcolumn, while the in-memory column index is i - 1.
		/// </summary>
		private const string STMN_BATCHEXTENDCOLUMN = "Extended Column";
		private const string STMN_BATCHRUNROWS = "Run Rows";
		private const string STMN_BATCHSYSTEMCHECK = "System Check";
		private const string STMN_BATCHTABLESTYLE = "Table Style";
		private const string STMN_BATCHPROPERTIES = "Properties";

		/// <summary>
		/// 0x0A separates custom-parameter fields, 0x00 ends a record or a whole stream, and 0x09
		/// separates data file names, column titles and ProgIDs.
		/// </summary>
		private const int DELIMITER_0x0A = 0x0A;
		private const int DELIMITER_0x00 = 0x00;
		private const int DELIMITER_0x09 = 0x09;

		#endregion

		/// <summary>
		/// Sets the inherited storage name to the same storage that OpenStorage passes to
		/// DecompressStorage.
		/// </summary>
		public LcmsBatchData()
		{
			this._myStorageName = LcmsBatchData.STGN_BATCH;
		}

		/// <summary>
		/// Returns this instance through batchData once the streams have been read. The result is
		/// that of the last step that ran, so a failure part-way through leaves the later fields as
		/// they were.
		/// </summary>
		internal override IoModuleResult LoadBatchData(out BatchData batchData)
		{
			IoModuleResult  ioRet = IoModuleResult.S_OK;

            IStream stream;

			// Batch
			ioRet = this.GetStream(LcmsBatchData.STMN_BATCHTABLE, out stream);
			if (Tool.Succeeded(ioRet))
			{
				// Runs first because it sets _batchLineNumber and BatchTableLineList, and every
				// loader after it sizes or slices its data from them.
				ioRet = this.LoadBatchTableFromStream(stream);
			}
			this.CloseStream(stream);
			this._fileObj.SetLastError(ioRet);

			// Batch Ex
			if (Tool.Succeeded(ioRet))
			{
				// The GetStream result is overwritten here, so whether this step counts as failed
				// is decided only by the loader's return; the loaders return S_FALSE for a null
				// stream.
				ioRet = this.GetStream(LcmsBatchData.STMN_BATCHTABLEEX, out stream);
				ioRet = this.LoadBatchTableExFromStream(stream);
				this.CloseStream(stream);
				this._fileObj.SetLastError(ioRet);
			}

			// Action
			if (Tool.Succeeded(ioRet))
			{
				// Needs the per-row action_num values from the batch table to share out the
				// actions between rows.
				ioRet = this.GetStream(LcmsBatchData.STMN_BATCHACTION, out stream);
				ioRet = this.LoadBatchActionFromStream(stream);
				this.CloseStream(stream);
				this._fileObj.SetLastError(ioRet);
			}

			// Custom Parameter
			if (Tool.Succeeded(ioRet))
			{
				ioRet = this.GetStream(LcmsBatchData.STMN_BATCHCUSTOMPARAMETER, out stream);
				ioRet = this.LoadBatchCustomParameterFormStream(stream);
				this.CloseStream(stream);
				this._fileObj.SetLastError(ioRet);
			}

			// Data comment
			if (Tool.Succeeded(ioRet))
			{
				ioRet = this.GetStream(LcmsBatchData.STMN_BATCHDATACOMMENT, out stream);
				ioRet = this.LoadBatchDataCommentFromStream(stream);
				this.CloseStream(stream);
				this._fileObj.SetLastError(ioRet);
			}

			// Extended Column ProgID
			if (Tool.Succeeded(ioRet))
			{
				// Must come before the extended columns, which look up their ProgID by index to
				// key ExColumnDataDic.
				ioRet = this.GetStream(LcmsBatchData.STMN_BATCHEXTENDCOLUMNPROGID, out stream);
				ioRet = this.LoadBatchExColumnProgIdFromStream(stream);
				this.CloseStream(stream);
				this._fileObj.SetLastError(ioRet);
			}

			// Extended Column Title
			if (Tool.Succeeded(ioRet))
			{
				ioRet = this.GetStream(LcmsBatchData.STMN_BATCHEXTENDCOLUMNTITLE, out stream);
				ioRet = this.LoadBatchExColumnTitleFromStream(stream);
				this.CloseStream(stream);
				this._fileObj.SetLastError(ioRet);
			}

			// Extended Column
			if (Tool.Succeeded(ioRet))
			{
				int count = BatchSetting1.max_tableexcolumn;
				for (int i = 1; i < (count + 1); ++i)
				{
					// Each column overwrites ioRet, so after the loop it holds only the last
					// column's result, and that alone decides whether System Check is read.
					ioRet = this.GetStream(LcmsBatchData.STMN_BATCHEXTENDCOLUMN + "-" + i.ToString(), out stream);
					ioRet = this.LoadBatchExColumnFromStream(stream, i - 1);
					this.CloseStream(stream);
					this._fileObj.SetLastError(ioRet);
				}
			}

			// System Check
			if (Tool.Succeeded(ioRet))
			{
				ioRet = this.GetStream(LcmsBatchData.STMN_BATCHSYSTEMCHECK, out stream);
				ioRet = this.LoadBatchSystemCheckFromStream(stream);
				this.CloseStream(stream);
				this._fileObj.SetLastError(ioRet);
			}

			// Batch Properties
			if (Tool.Succeeded(ioRet))
			{
				ioRet = this.GetStream(LcmsBatchData.STMN_BATCHPROPERTIES, out stream);
				ioRet = this.LoadBatchPropertiesFromStream(stream);
				this.CloseStream(stream);
				this._fileObj.SetLastError(ioRet);
			}

            stream = null;

			// The loaders fill this object's own fields, so the caller gets this instance back
			// rather than a copy.
			batchData = this;

			return ioRet;
		}

		/// <summary>
		/// Writes from the fields that a load filled, using GetStreamSave rather than GetStream.
		/// Any exception thrown by the stream helpers is swallowed by the catch below, and ioRet
		/// keeps the value it last held.
		/// </summary>
		internal override IoModuleResult SaveBatchData(ref BatchData batchData)
		{
			IoModuleResult ioRet = IoModuleResult.S_OK;
            IStream stream;
			try
			{
				// Custom Parameter
				if (Tool.Succeeded(ioRet))
				{
					// Custom parameters are written first; a failure here stops every later stream
					// from being written.
					ioRet = this.GetStreamSave(LcmsBatchData.STMN_BATCHCUSTOMPARAMETER, out stream);
					ioRet = this.SaveCustomParamToStream(stream);
					this.CloseStream(stream);
					this._fileObj.SetLastError(ioRet);
				}

				// Batch Ex
				if (Tool.Succeeded(ioRet))
				{
					ioRet = this.GetStreamSave(LcmsBatchData.STMN_BATCHTABLEEX, out stream);
					ioRet = this.SaveBatchTableExToStream(stream);
					this.CloseStream(stream);
					this._fileObj.SetLastError(ioRet);
				}

				// Batch
				if (Tool.Succeeded(ioRet))
				{
					ioRet = this.GetStreamSave(LcmsBatchData.STMN_BATCHTABLE, out stream);
					ioRet = this.SaveBatchTableToStream(stream);
					this.CloseStream(stream);
					this._fileObj.SetLastError(ioRet);
				}

				// System Check
				if (Tool.Succeeded(ioRet))
				{
					ioRet = this.GetStreamSave(LcmsBatchData.STMN_BATCHSYSTEMCHECK, out stream);
					ioRet = this.SaveBatchSystemCheckToStream(stream);
					this.CloseStream(stream);
					this._fileObj.SetLastError(ioRet);
				}

				// Data comment
				if (Tool.Succeeded(ioRet))
				{
					ioRet = this.GetStreamSave(LcmsBatchData.STMN_BATCHDATACOMMENT, out stream);
					ioRet = this.SaveBatchDataCommentToStream(stream);
					this.CloseStream(stream);
					this._fileObj.SetLastError(ioRet);
				}

				// Action
				if (Tool.Succeeded(ioRet))
				{
					ioRet = this.GetStreamSave(LcmsBatchData.STMN_BATCHACTION, out stream);
					ioRet = this.SaveBatchActionToStream(stream);
					this.CloseStream(stream);
					this._fileObj.SetLastError(ioRet);
				}

				// Extended Column Title
				if (Tool.Succeeded(ioRet))
				{
					ioRet = this.GetStreamSave(LcmsBatchData.STMN_BATCHEXTENDCOLUMNTITLE, out stream);
					ioRet = this.SaveBatchExColumnTitleToStream(stream);
					this.CloseStream(stream);
					this._fileObj.SetLastError(ioRet);
				}

				// Extended Column
				if (Tool.Succeeded(ioRet))
				{
					// Writes every column slot from 1 to max_tableexcolumn, so ExColumnContentList
					// needs at least that many entries or the saver for the missing index returns
					// E_FAIL.
					int count = BatchSetting1.max_tableexcolumn;
					for (int i = 1; i < (count + 1); ++i)
					{
						ioRet = this.GetStreamSave(LcmsBatchData.STMN_BATCHEXTENDCOLUMN + "-" + i.ToString(), out stream);
						ioRet = this.SaveBatchExColumnToStream(stream, i - 1);
						this.CloseStream(stream);
						this._fileObj.SetLastError(ioRet);
					}
				}

				// Batch Properties
				if (Tool.Succeeded(ioRet))
				{
					ioRet = this.GetStreamSave(LcmsBatchData.STMN_BATCHPROPERTIES, out stream);
					ioRet = this.SaveBatchPropertiesToStream(stream);
					this.CloseStream(stream);
					this._fileObj.SetLastError(ioRet);
				}
			}
			catch
			{
				// Empty handler: an exception ends the save quietly, and the caller sees only
				// ioRet.
				;
			}

            stream = null;

			return ioRet;
		}

		/// <summary>
		/// Passes the batch storage name to the file object's DecompressStorage and returns its
		/// result unchanged.
		/// </summary>
		internal IoModuleResult OpenStorage()
		{
			IoModuleResult ioRet;

			ioRet = this._fileObj.DecompressStorage(LcmsBatchData.STGN_BATCH);

			return ioRet;
		}

		// Load Data

		/// <summary>Read batch_table stream from self.(Live file)</summary>
		internal IoModuleResult LoadBatchTableFromStream(IStream stream)
		{
			// Starts as S_OK, so a null stream returns S_OK with nothing loaded, unlike the other
			// loaders, which return S_FALSE.
			IoModuleResult retVal = IoModuleResult.S_OK;

			if (stream != null)
			{
				try
				{
					using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
					{
						// Structure order is important.
						this.BatchSetting1 = new BatchSetting(this.BytesToStructure<BatchStructure>(reader));
						// The header's max_rows sets the row count that the data comments, custom
						// parameters and data file names are all split by.
						_batchLineNumber = BatchSetting1.max_rows;

						this.BatchTableLineList = new List<BatchTableLine>();
						// The fixed-size line structures follow the header one after another, one
						// per row.
						for (int i = 0; i < this._batchLineNumber; ++i)
						{
							var batchTable = new BatchData.BatchTableLine(this.BytesToStructure<BatchTableLineStructure>(reader));
							BatchTableLineList.Add(batchTable);
						}

						// The rest of the stream holds the tab-separated data file names ended by
						// a zero byte, then the fixed-width other file names, then the fixed-width
						// options.
						byte[] data = reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position));

						// The data file names run up to the first zero byte and are split on tabs
						// by GetDataFileName.
						var bytesFileName = data.TakeWhile(n => n != 0);
						this.GetDataFileName(bytesFileName);

						var bytesOptions = data.SkipWhile(a => a != 0).ToArray();
						// Moves the reader to just past that zero byte. Example: length 100 with
						// the remainder starting at 80 and the zero at offset 84 gives
						// bytesOptions.Length = 16 and Position = 100 - 16 + 1 = 85.
						reader.BaseStream.Position = (reader.BaseStream.Length - bytesOptions.Length + 1);

						// Must run before GetBatchOptionsFromBytes because both read in sequence
						// from the same reader position.
						this.GetOtherFileNameListFromBytes(reader);

						this.GetBatchOptionsFromBytes(reader);
					}
				}
				catch
				{
					retVal = IoModuleResult.E_FAIL;
				}
			}

			return retVal;
		}

		private void GetBatchOptionsFromBytes(BinaryReader reader)
		{
			this.BatchOptionList = new List<string>();

			for (int i = 0; i < BatchSetting1.max_tableoptions; ++i)
			{
				// Each option takes exactly 51 bytes and its text ends at the first zero byte
				// inside that field; ConvertBatchOptionsToBytes writes the same width.
				var nameBytes = reader.ReadBytes(51).TakeWhile(a => a != 0).ToArray();
				BatchOptionList.Add(Encoding.Default.GetString(nameBytes));
			}
		}

		private void GetOtherFileNameListFromBytes(BinaryReader reader)
		{
			this.OtherFileNameList = new List<string>();

			for (int i = 0; i < BatchSetting1.max_tablefiles; ++i)
			{
				// Each entry is a fixed field of LSS_MAX_LOGICAL_PATH bytes cut at its first zero;
				// max_tablefiles entries are read even when they are empty.
				var nameBytes = reader.ReadBytes(LcmsBatchData.LSS_MAX_LOGICAL_PATH).TakeWhile(a => a != 0).ToArray();
				OtherFileNameList.Add(Encoding.Default.GetString(nameBytes));
			}
		}

		private void GetDataFileName(IEnumerable<byte> fileNameBytes)
		{
			var name = SplitBytesToArray(fileNameBytes.ToArray(), DELIMITER_0x09).ToList();

			DataFileNameList = new List<string>();
			// Only the first _batchLineNumber pieces are kept, which drops the empty piece after
			// the final tab. If there are fewer pieces than rows, the index throws and the caller
			// reports E_FAIL.
			for (int i = 0; i < _batchLineNumber; ++i)
			{
				DataFileNameList.Add(Encoding.Default.GetString(name[i]));
			}
		}

		internal IoModuleResult LoadBatchTableExFromStream(IStream stream)
		{
			IoModuleResult retVal = IoModuleResult.E_FAIL;

			if (stream != null)
			{
				try
				{
					using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
					{
						// The start-up structure comes first and the shut-down structure directly
						// after it, the same order that SaveBatchTableExToStream writes.
						BatchExStartUp1 = new BatchExStartUp(this.BytesToStructure<BatchExStartUpStructure>(reader));
						BatchExShutDown1 = new BatchExShutDown(this.BytesToStructure<BatchExShutDownStructure>(reader));
						retVal = IoModuleResult.S_OK;
					}
				}
				catch
				{
					retVal = IoModuleResult.E_FAIL;
				}
			}
			else
			{
				retVal = IoModuleResult.S_FALSE;
			}

			return retVal;
		}

		internal IoModuleResult LoadBatchActionFromStream(IStream stream)
		{
			IoModuleResult retVal = IoModuleResult.E_FAIL;
			var ActionList = new List<BatchAction>();

			if (stream != null)
			{
				try
				{
					var readBuf = CompoundFile.ReadStream(stream);
					// A stream of zero or one byte is treated as having no actions and gives
					// S_FALSE.
					if (readBuf.Length > 1)
					{
						using (BinaryReader reader = new BinaryReader(new MemoryStream(readBuf)))
						{
							// Actions are parsed only when the batch table has rows; with no rows
							// ActionList stays empty.
							if (this._batchLineNumber > 0)
							{
								// The count is whole structures only. Example: 250 bytes with a
								// 100-byte structure gives 2 actions, and the last 50 bytes are
								// ignored.
								for (int i = 0; i < readBuf.Length / Marshal.SizeOf(typeof(BatchActionStructure)); ++i)
								{
									var action = new BatchAction(this.BytesToStructure<BatchActionStructure>(reader));
									ActionList.Add(action);
								}
								retVal = IoModuleResult.S_OK;
							}
						}
					}
					else
					{
						retVal = IoModuleResult.S_FALSE;
					}
				}
				catch
				{
					retVal = IoModuleResult.E_FAIL;
				}
			}
			else
			{
				retVal = IoModuleResult.S_FALSE;
			}

			// Runs even when reading failed, so BatchActionList still gets one entry per row,
			// empty where no actions were read. It appends without clearing the list first.
			this.GetActionParameter(this, ActionList);

			return retVal;
		}

		private void GetActionParameter(BatchData batchStructure, List<BatchAction> ActionList)
		{
			int rowNum = batchStructure.BatchSetting1.max_rows;
			var k = 0;
			// Actions are stored as one flat run. They are handed out in row order, each row
			// taking the number of actions given by its action_num. Once ActionList is used up,
			// the remaining rows receive no further actions.
			for (int i = 0; i < rowNum; ++i)
			{
				var actionNum = batchStructure.BatchTableLineList[i].action_num;
				var act = new List<BatchAction>();
				// Example: action_num values 2, 0 and 3 with four actions read give rows [a0, a1],
				// [] and [a2, a3]; the third row is cut short once the list runs out.
				for (int j = 0; j < actionNum && k < ActionList.Count; ++j)
				{
					act.Add(ActionList[k]);
					k = k + 1;
				}
				BatchActionList.Add(act);
			}
		}

		internal IoModuleResult LoadBatchCustomParameterFormStream(IStream stream)
		{
			IoModuleResult retVal = IoModuleResult.E_FAIL;

			if (stream != null)
			{
				try
				{
					byte[] readBuf = CompoundFile.ReadStream(stream);
					using (BinaryReader reader = new BinaryReader(new MemoryStream(readBuf)))
					{
						// read all bytes in stream
						reader.ReadBytes(readBuf.Length);

						this.BatchCustomParameterList = new List<BatchCustomParameter>();

						// Splitting on 0x00 gives one record per row, because SetParamData ends
						// each row with a single zero byte.
						var readBytesList = SplitBytesToArray(readBuf, DELIMITER_0x00).ToList();

						for (int i = 0; i < this._batchLineNumber; ++i)
						{
							// Each record splits on 0x0A into 25 fields, five lines of name,
							// Formula, A, B and C. A record with fewer fields makes ElementAt
							// throw, and the load returns E_FAIL.
							var readBytesListByLine = SplitBytesToArray(readBytesList.ElementAt(i), DELIMITER_0x0A).ToList();
							var buf = 0;
							var parameterValues = new BatchCustomParameter();
							// buf walks through the 25 fields in order, so field 5*j + k goes to
							// line j, member k.
							for (int j = 0; j < 5; ++j)
							{
								var batchCustomParameterLine = new BatchCustomParameterLine();

								batchCustomParameterLine.name = Encoding.Default.GetString(readBytesListByLine.ElementAt(buf++));
								batchCustomParameterLine.Formula = Encoding.Default.GetString(readBytesListByLine.ElementAt(buf++));
								batchCustomParameterLine.A = Encoding.Default.GetString(readBytesListByLine.ElementAt(buf++));
								batchCustomParameterLine.B = Encoding.Default.GetString(readBytesListByLine.ElementAt(buf++));
								batchCustomParameterLine.C = Encoding.Default.GetString(readBytesListByLine.ElementAt(buf++));

								parameterValues.parameter5Lines[j] = batchCustomParameterLine;
							}
							this.BatchCustomParameterList.Add(parameterValues);
						}
					}
					retVal = IoModuleResult.S_OK;
				}
				catch
				{
					retVal = IoModuleResult.E_FAIL;
				}
			}
			else
			{
				retVal = IoModuleResult.S_FALSE;
			}

			return retVal;
		}

		/// <summary>
		/// Seperate byte array to array
		/// </summary>
		/// <param name="lineData">byte array</param>
		/// <param name="split">read split</param>
		/// <returns></returns>
		private static IEnumerable<byte[]> SplitBytesToArray(byte[] lineData, byte split)
		{
			// Splits on every delimiter byte, so consecutive delimiters give an empty piece and a
			// trailing delimiter gives an empty last piece. Empty input gives no pieces at all.
			// Example: "A\tB\t" gives "A", "B" and "".
			return lineData.Aggregate(new List<List<byte>>(), (container, x) =>
			{
				// A delimiter as the first byte stands for an empty leading field, so an empty
				// piece is added and a second one is opened for the next field; for example "\tA"
				// gives "" and "A".
				if (container.Count == 0 && x == split)
				{
					container.Add(new List<byte>());
					container.Add(new List<byte>());
				}
				else if (container.Count == 0 || x == split)
				{
					// Opens a new piece either for the first byte or after a delimiter; the
					// delimiter itself is never kept.
					container.Add(new List<byte>());

					if (x != split)
					{
						container.Last().Add(x);
					}
				}
				else
				{
					container.Last().Add(x);
				}
				return container;
			}).Select(lst => lst.ToArray());
		}

		internal IoModuleResult LoadBatchDataCommentFromStream(IStream stream)
		{
			IoModuleResult retVal = IoModuleResult.E_FAIL;

			if (stream != null)
			{
				try
				{
					byte[] readBuf = CompoundFile.ReadStream(stream);
					this.BatchDataCommentList = new List<string>(this._batchLineNumber);
					// Comments are stored back to back with no separators, so each row's share is
					// taken by the data_comment_size of its table line.
					if (readBuf.Length != 0)
					{
						for (int i = 0; i < this.BatchSetting1.max_rows; ++i)
						{
							// Example: sizes 3, 0 and 5 give rows from bytes 0-2, nothing, and
							// 3-7. Take past the end returns fewer bytes instead of throwing.
							byte[] data = readBuf.AsEnumerable().Take((int)BatchTableLineList[i].data_comment_size).ToArray();
							this.BatchDataCommentList.Add(Tool.BytesToString(data));
							readBuf = readBuf.Skip((int)BatchTableLineList[i].data_comment_size).ToArray();
						}
					}
					else
					{
						// An empty stream still gives one empty comment per row, so the list stays
						// indexed by row.
						for (int i = 0; i < this._batchLineNumber; ++i)
						{
							this.BatchDataCommentList.Add("");
						}
					}
					retVal = IoModuleResult.S_OK;
				}
				catch
				{
					retVal = IoModuleResult.E_FAIL;
				}
			}
			else
			{
				retVal = IoModuleResult.S_FALSE;
			}

			return retVal;
		}

		internal IoModuleResult LoadBatchExColumnFromStream(IStream stream, int columnIndex)
		{
			IoModuleResult retVal = IoModuleResult.E_FAIL;

			// data list in a batch ex column
			var Column_Data_List = new List<string>();
			if (stream != null)
			{
				try
				{
					byte[] readBuf = CompoundFile.ReadStream(stream);

					// Keeps the raw column text at this column's index; SaveBatchExColumnToStream
					// writes this text back as it is.
					this.ExColumnContentList.Add(Tool.BytesToString(readBuf));

					// create array split per line
					this.BatchTableLineList.Select(x => (int)x.excolumn_size[columnIndex]).Aggregate(0, (offset, size) =>
					{
						// create byte array split per line and add it in list
						byte[] data = readBuf.AsEnumerable().Skip(offset).Take(size).ToArray();
						// Cuts the buffer at running offsets from excolumn_size[columnIndex].
						// Example: sizes 4, 0 and 6 give bytes 0-3, nothing, and 4-9, each with
						// its zero bytes removed.
						Column_Data_List.Add(Tool.BytesToString(data).Replace("\0", ""));

						// calclate byte array offset
						return offset + size;
					});

					retVal = IoModuleResult.S_OK;
				}
				catch
				{
					retVal = IoModuleResult.E_FAIL;
				}
			}
			else
			{
				retVal = IoModuleResult.S_FALSE;
			}

			// update batch ex column
			for (int i = this.ExColumnContentList.Count; i <= columnIndex; ++i)
			{
				// When the stream was null, this pads ExColumnContentList with empty text so that
				// entry columnIndex still exists and lines up with its column for the save.
				this.ExColumnContentList.Add("");
			}

			// add the batch ex column progid if it exists
			if (columnIndex < this.ExColumnProgIdList.Count)
			{
				string key = this.ExColumnProgIdList[columnIndex];
				// Only columns that have a ProgID at the same index are stored; a repeated ProgID
				// is overwritten by the later column, and a null stream stores an empty list.
				this.ExColumnDataDic[key] = Column_Data_List;
			}

			return retVal;
		}

		internal IoModuleResult LoadBatchExColumnTitleFromStream(IStream stream)
		{
			IoModuleResult retVal = IoModuleResult.E_FAIL;

			if (stream != null)
			{
				try
				{
					var bytesList = SplitBytesToArray(CompoundFile.ReadStream(stream), DELIMITER_0x09).ToList();
					if (bytesList.Count() > 0)
					{
						// The title writer puts a tab after every title, so the piece after the
						// last tab holds only what follows it, the closing zero byte, and it is
						// dropped.
						bytesList.RemoveAt(bytesList.Count() - 1);
					}
					this.ExColumnTitleList = new List<string>();
					foreach (var bytes in bytesList)
					{
						this.ExColumnTitleList.Add(Tool.BytesToString(bytes));
					}
					retVal = IoModuleResult.S_OK;
				}
				catch
				{
					retVal = IoModuleResult.E_FAIL;
				}
			}
			else
			{
				retVal = IoModuleResult.S_FALSE;
			}

			return retVal;
		}

		internal IoModuleResult LoadBatchExColumnProgIdFromStream(IStream stream)
		{
			IoModuleResult retVal = IoModuleResult.E_FAIL;

			if (stream != null)
			{
				try
				{
					// Uses the same layout as the titles: tab after each ProgID, last piece
					// dropped, and the list index matches the extended column index.
					var bytesList = SplitBytesToArray(CompoundFile.ReadStream(stream), DELIMITER_0x09).ToList();
					if (bytesList.Count() > 0)
					{
						bytesList.RemoveAt(bytesList.Count() - 1);
					}
					this.ExColumnProgIdList = new List<string>();
					foreach (var bytes in bytesList)
					{
						this.ExColumnProgIdList.Add(Tool.BytesToString(bytes));
					}
					retVal = IoModuleResult.S_OK;
				}
				catch
				{
					retVal = IoModuleResult.E_FAIL;
				}
			}
			else
			{
				retVal = IoModuleResult.S_FALSE;
			}

			return retVal;
		}

		internal IoModuleResult LoadBatchSystemCheckFromStream(IStream stream)
		{
			IoModuleResult retVal = IoModuleResult.E_FAIL;

			if (stream != null)
			{
				try
				{
					byte[] readBuf = CompoundFile.ReadStream(stream);
					this.SystemCheckList = new List<string>(BatchSetting1.max_rows);
					for (int i = 0; i < BatchSetting1.max_rows; ++i)
					{
						// Slices per row by system_check_size in the same way as the data
						// comments, but with no separate branch for an empty stream; there, Take
						// gives each row an empty slice.
						byte[] data = readBuf.AsEnumerable().Take((int)BatchTableLineList[i].system_check_size).ToArray();
						this.SystemCheckList.Add(Tool.BytesToString(data));
						readBuf = readBuf.Skip((int)BatchTableLineList[i].system_check_size).ToArray();
					}
					retVal = IoModuleResult.S_OK;
				}
				catch
				{
					retVal = IoModuleResult.E_FAIL;
				}
			}
			else
			{
				retVal = IoModuleResult.S_FALSE;
			}

			return retVal;
		}

		internal IoModuleResult LoadBatchPropertiesFromStream(IStream stream)
		{
			IoModuleResult retVal = IoModuleResult.E_FAIL;

			if (stream != null)
			{
				try
				{
					// The whole buffer is decoded, so any zero characters it holds stay in
					// BatchProperties.
					byte[] readBuf = CompoundFile.ReadStream(stream);
					// Batch Properties is UTF-16 format.
					this.BatchProperties = Encoding.Unicode.GetString(readBuf);
					retVal = IoModuleResult.S_OK;
				}
				catch
				{
					retVal = IoModuleResult.E_FAIL;
				}
			}
			else
			{
				retVal = IoModuleResult.S_FALSE;
			}

			return retVal;
		}

		// Save Data

		internal IoModuleResult SaveCustomParamToStream(IStream stream)
		{
			// The savers return E_FAIL for a null stream, whereas the loaders return S_FALSE for
			// one.
			if (stream == null) { return IoModuleResult.E_FAIL; }

			IoModuleResult ioRet = IoModuleResult.E_FAIL;

			try
			{
				using (MemoryStream memStream = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(memStream))
				{
					byte[] paramData = null;
					var customParamByteList = new List<byte>();
					// The bytes are gathered in customParamByteList; the returned array is not
					// written.
					paramData = this.SetParamData(paramData, customParamByteList);
					writer.Write(customParamByteList.ToArray());
					ioRet = CompoundFile.WriteStream(stream, memStream.ToArray());
				}
			}
			catch
			{
				ioRet = IoModuleResult.E_FAIL;
			}
			return ioRet;
		}

		private byte[] SetParamData(byte[] paramData, List<byte> customParamByteList)
		{
			foreach (var batchCustomeParameterLine5Data in this.BatchCustomParameterList)
			{
				for (int i = 0; i < 5; ++i)
				{
					BatchCustomParameterLine batchCustomeParameterLine = batchCustomeParameterLine5Data.parameter5Lines[i];
					// A null field writes no text, but its 0x0A is still written, so every row
					// keeps exactly 25 fields for the loader.
					if (batchCustomeParameterLine.name != null)
					{
						paramData = Tool.StringToBytes(batchCustomeParameterLine.name);
						customParamByteList.AddRange(paramData);
					}
					customParamByteList.Add(DELIMITER_0x0A);
					if (batchCustomeParameterLine.Formula != null)
					{
						paramData = Tool.StringToBytes(batchCustomeParameterLine.Formula);
						customParamByteList.AddRange(paramData);
					}
					customParamByteList.Add(DELIMITER_0x0A);
					if (batchCustomeParameterLine.A != null)
					{
						paramData = Tool.StringToBytes(batchCustomeParameterLine.A);
						customParamByteList.AddRange(paramData);
					}
					customParamByteList.Add(DELIMITER_0x0A);
					if (batchCustomeParameterLine.B != null)
					{
						paramData = Tool.StringToBytes(batchCustomeParameterLine.B);
						customParamByteList.AddRange(paramData);
					}
					customParamByteList.Add(DELIMITER_0x0A);
					if (batchCustomeParameterLine.C != null)
					{
						paramData = Tool.StringToBytes(batchCustomeParameterLine.C);
						customParamByteList.AddRange(paramData);
					}
					customParamByteList.Add(DELIMITER_0x0A);
				}
				// Drops the separator after the last field of the row. Example: a row with every
				// field null becomes 24 separators, and then the closing zero makes it 25 bytes.
				customParamByteList.RemoveAt(customParamByteList.Count - 1);
				// The zero byte ends the row's record and is what the loader splits rows on. An
				// empty BatchCustomParameterList gives a zero-length stream.
				Add0x00(customParamByteList);
			}

			return paramData;
		}

		internal IoModuleResult SaveBatchTableExToStream(IStream stream)
		{
			if (stream == null) { return IoModuleResult.E_FAIL; }

			IoModuleResult ioRet = IoModuleResult.E_FAIL;

			try
			{
				using (MemoryStream memStream = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(memStream))
				{
					byte[] batchBytes = new byte[0];
					var batchByteList = new List<byte>();
					// Start-up then shut-down, with nothing between them, matching
					// LoadBatchTableExFromStream.
					batchBytes = StructureToByte<BatchExStartUpStructure>(this.BatchExStartUp1.CreateBatchExStartUpStructure());
					batchByteList.AddRange(batchBytes);
					batchBytes = batchBytes = StructureToByte<BatchExShutDownStructure>(this.BatchExShutDown1.CreateBatchExShutDownStructure());
					batchByteList.AddRange(batchBytes);

					writer.Write(batchByteList.ToArray());
					ioRet = CompoundFile.WriteStream(stream, memStream.ToArray());
				}
			}
			catch
			{
				ioRet = IoModuleResult.E_FAIL;
			}

			return ioRet;
		}

		internal IoModuleResult SaveBatchTableToStream(IStream stream)
		{
			if (stream == null) { return IoModuleResult.E_FAIL; }

			IoModuleResult ioRet = IoModuleResult.E_FAIL;

			try
			{
				using (MemoryStream memStream = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(memStream))
				{
					byte[] batchBytes = new byte[0];
					var batchByteList = new List<byte>();

					// Recomputed on each save: every data file name plus its tab, plus one byte
					// for the closing zero. Example: names of 1 and 2 bytes give 2 + 3 + 1 = 6.
					this.BatchSetting1.len_datafiles = 0;
					foreach (var datafile in DataFileNameList)
					{
						this.BatchSetting1.len_datafiles += Tool.StringToBytes(datafile).Length + 1;
					}
					this.BatchSetting1.len_datafiles += 1;

					// The header is serialized only after len_datafiles is updated, so it carries
					// the new length.
					batchBytes = StructureToByte<BatchStructure>(BatchSetting1.CreateBatchStructure());
					batchByteList.AddRange(batchBytes);

					// The loader reads max_rows line structures, so this list must have exactly
					// BatchSetting1.max_rows entries for the streams that follow to line up.
					foreach (var batch_line in this.BatchTableLineList)
					{
						batchBytes = StructureToByte<BatchTableLineStructure>(batch_line.CreateBatchTableStructure());
						batchByteList.AddRange(batchBytes);
					}

					// Name, tab, name, tab and then one zero byte, the layout that
					// LoadBatchTableFromStream splits at the first zero and then on tabs.
					batchByteList.AddRange(this.ConvertDataFileNameToBytes());

					foreach (string fileName in this.OtherFileNameList)
					{
						// Each entry is passed the LSS_MAX_LOGICAL_PATH width that
						// GetOtherFileNameListFromBytes reads per entry.
						batchByteList.AddRange(Tool.StringToBytes(fileName, LcmsBatchData.LSS_MAX_LOGICAL_PATH));
					}

					// Options come last, using the 51-byte width that GetBatchOptionsFromBytes
					// reads.
					batchByteList.AddRange(this.ConvertBatchOptionsToBytes());

					writer.Write(batchByteList.ToArray());
					ioRet = CompoundFile.WriteStream(stream, memStream.ToArray());
				}
			}
			catch
			{
				ioRet = IoModuleResult.E_FAIL;
			}

			return ioRet;
		}

		internal IoModuleResult SaveBatchSystemCheckToStream(IStream stream)
		{
			if (stream == null) { return IoModuleResult.E_FAIL; }

			IoModuleResult ioRet = IoModuleResult.E_FAIL;

			try
			{
				using (MemoryStream memStream = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(memStream))
				{
					var systemCheckByteList = new List<byte>();

					// When the list is empty or every entry is empty, a zero-length stream is
					// written.
					if (SystemCheckList.Aggregate("", (string total, string next) => total + next).Length > 0)
					{

						foreach (var systemCheck in SystemCheckList)
						{
							// Each entry is followed by one zero byte, including empty entries
							// when at least one other entry has text.
							systemCheckByteList.AddRange(Encoding.Default.GetBytes(systemCheck));
							systemCheckByteList.Add(0);
						}
					}

					writer.Write(systemCheckByteList.ToArray());
					ioRet = CompoundFile.WriteStream(stream, memStream.ToArray());
				}
			}
			catch
			{
				ioRet = IoModuleResult.E_FAIL;
			}

			return ioRet;
		}

		internal IoModuleResult SaveBatchDataCommentToStream(IStream stream)
		{
			if (stream == null) { return IoModuleResult.E_FAIL; }

			IoModuleResult ioRet = IoModuleResult.E_FAIL;

			try
			{
				using (MemoryStream memStream = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(memStream))
				{
					var dataCommentsByteList = new List<byte>();

					foreach (var dataComment in this.BatchDataCommentList)
					{
						// Comments are joined with no separators, because the loader slices them
						// using data_comment_size from each table line.
						dataCommentsByteList.AddRange(Encoding.Default.GetBytes(dataComment));
					}
					// A single closing zero is added only when there is at least one byte, so
					// all-empty comments give a zero-length stream.
					Add0x00(dataCommentsByteList);

					writer.Write(dataCommentsByteList.ToArray());
					ioRet = CompoundFile.WriteStream(stream, memStream.ToArray());
				}
			}
			catch
			{
				ioRet = IoModuleResult.E_FAIL;
			}

			return ioRet;
		}

		internal IoModuleResult SaveBatchActionToStream(IStream stream)
		{
			if (stream == null) { return IoModuleResult.E_FAIL; }

			IoModuleResult ioRet = IoModuleResult.E_FAIL;

			try
			{
				using (MemoryStream memStream = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(memStream))
				{
					var actionListBytesList = new List<byte>();

					// Flattens the rows' action lists in row order with no counts between them;
					// the loader shares them out again using each line's action_num.
					foreach (var actionList in this.BatchActionList)
					{
						foreach (var action in actionList)
						{
							actionListBytesList.AddRange(StructureToByte<BatchActionStructure>(action.CreateBatchActionStructure()));
						}
					}

					writer.Write(actionListBytesList.ToArray());
					ioRet = CompoundFile.WriteStream(stream, memStream.ToArray());
				}
			}
			catch
			{
				ioRet = IoModuleResult.E_FAIL;
			}

			return ioRet;
		}

		internal IoModuleResult SaveBatchExColumnToStream(IStream stream, int ExColumnNumber)
		{
			if (stream == null) { return IoModuleResult.E_FAIL; }

			IoModuleResult ioRet = IoModuleResult.E_FAIL;

			try
			{
				using (MemoryStream memStream = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(memStream))
				{
					var batchExColumnBytesList = new List<byte>();
					// Writes back the raw text kept at load time; ExColumnDataDic is not read
					// here. An index past the end of the list makes ElementAt throw, and the
					// method returns E_FAIL.
					batchExColumnBytesList.AddRange(Encoding.Default.GetBytes(this.ExColumnContentList.ElementAt(ExColumnNumber)));
					Add0x00(batchExColumnBytesList);

					writer.Write(batchExColumnBytesList.ToArray());
					ioRet = CompoundFile.WriteStream(stream, memStream.ToArray());
				}

			}
			catch
			{
				ioRet = IoModuleResult.E_FAIL;
			}

			return ioRet;
		}

		/// <summary>
		/// Adds the terminator only to non-empty content, so empty content is stored as a
		/// zero-length stream.
		/// </summary>
		private static void Add0x00(List<byte> byteList)
		{
			if (byteList.Count > 0)
			{
				byteList.Add(DELIMITER_0x00);
			}
		}

		internal IoModuleResult SaveBatchExColumnTitleToStream(IStream stream)
		{
			if (stream == null) { return IoModuleResult.E_FAIL; }

			IoModuleResult ioRet = IoModuleResult.E_FAIL;

			try
			{
				using (MemoryStream memStream = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(memStream))
				{
					var batchExColumnTitleBytesList = new List<byte>();

					foreach (var title in this.ExColumnTitleList)
					{
						batchExColumnTitleBytesList.AddRange(Encoding.Default.GetBytes(title));
						// A tab after every title, including the last, is why both title and
						// ProgID loaders drop the final split piece.
						batchExColumnTitleBytesList.Add(DELIMITER_0x09);
					}
					Add0x00(batchExColumnTitleBytesList);

					writer.Write(batchExColumnTitleBytesList.ToArray());
					ioRet = CompoundFile.WriteStream(stream, memStream.ToArray());
				}
			}
			catch
			{
				ioRet = IoModuleResult.E_FAIL;
			}

			return ioRet;
		}

		internal IoModuleResult SaveBatchPropertiesToStream(IStream stream)
		{
			if (stream == null) { return IoModuleResult.E_FAIL; }

			IoModuleResult ioRet = IoModuleResult.E_FAIL;

			try
			{
				// With Encoding.Unicode, writing a char array stores each character as UTF-16 with
				// no length prefix, which round-trips with the loader's plain decode; writing the
				// string directly would add a length prefix.
				using (MemoryStream memStream = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(memStream, Encoding.Unicode))
				{
					// Batch Properties is UTF-16 format.
					writer.Write(BatchProperties.ToArray());
					ioRet = CompoundFile.WriteStream(stream, memStream.ToArray());
				}
			}
			catch
			{
				ioRet = IoModuleResult.E_FAIL;
			}

			return ioRet;
		}

		private byte[] ConvertBatchOptionsToBytes()
		{
			var batchOptionsByteList = new List<byte>();

			foreach (var batchOption in this.BatchOptionList)
			{
				// One 51-byte field per option, in list order, read back by
				// GetBatchOptionsFromBytes.
				batchOptionsByteList.AddRange(Tool.StringToBytes(batchOption, 51));
			}

			return batchOptionsByteList.ToArray();
		}

		private byte[] ConvertDataFileNameToBytes()
		{
			var dataFileNameListByteList = new List<byte>();

			foreach (string fileName in this.DataFileNameList)
			{
				// Uses the same Tool.StringToBytes call as the len_datafiles sum in
				// SaveBatchTableToStream, so the header length matches these bytes.
				dataFileNameListByteList.AddRange(Tool.StringToBytes(fileName));
				dataFileNameListByteList.Add(DELIMITER_0x09);
			}
			Add0x00(dataFileNameListByteList);

			return dataFileNameListByteList.ToArray();
		}

		private static byte[] StructureToByte<T>(T structure)
		{
			// Marshal.SizeOf gives the unmanaged size of T, the same unit
			// LoadBatchActionFromStream divides by to count the actions.
			int size = Marshal.SizeOf(typeof(T));
			byte[] bytes = new byte[size];

			IntPtr ptr = Marshal.AllocHGlobal(size);
			try
			{
				// AllocHGlobal leaves the memory as it was and a null array field writes nothing: clear it first.
				Marshal.Copy(bytes, 0, ptr, size);
				// Marshals the structure into the zeroed block, and the copy after it turns that
				// block into the returned array.
				Marshal.StructureToPtr(structure, ptr, true);
				Marshal.Copy(ptr, bytes, 0, size);
			}
			finally
			{
				Marshal.FreeHGlobal(ptr);
			}

			return bytes;
		}
	}
}
