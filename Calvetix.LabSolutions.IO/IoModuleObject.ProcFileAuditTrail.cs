/*
 * Gathers the current audit-trail entries for an open processing session into one list and
 * serializes them to XML. It also loads flag settings from a processing file. Entries come in a
 * fixed order: the processing file object, the method object, data additions and deletions, then
 * the insight object merged with per-data-file entries. Identical peak-picking or identification
 * entries found in every data file are collapsed into one entry with an all-data prefix. Every
 * other data-file entry is prefixed with its data name. Further helpers split "name: change" text
 * and "old -> new" sample-type changes, and map sample-type text to a kind.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.ProcFile;
using Calvetix.LabSolutions.IO.Data;

namespace Calvetix.LabSolutions.IO
{
	public partial class IoModuleObject : System.IDisposable
	{
		
		#region Nested Classes
		
		/// <summary>
		/// Proc Objectにアクセスするための基本オブジェクトを抽象化します
		/// </summary>
		public partial class IoObject
		{
			#region Public Methods
			
			/// <summary>
			/// 処理ファイルからフラグ情報をロードします
			/// </summary>
			/// <param name="processingFilePath">処理ファイルのファイルパス</param>
			/// <param name="includeHiddenCompounds">非表示のコンパウンドを含めるかどうか。true : 含める、false : 含めない</param>
			public IoModuleResult LoadFlagsFromProcFile(string processingFilePath, bool includeHiddenCompounds)
			{
				IoModuleLogger.Verbose("Info:ProcFileObject.IO.LoadFlagsFromProcFile()");
				IoModuleResult result = IoModuleResult.S_OK;

				// A null or empty path returns E_INVALIDARG before any processing file object is
				// created.
				if (string.IsNullOrEmpty(processingFilePath))
				{
					result = IoModuleResult.E_INVALIDARG;
					IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadFlagsFromProcFile()=>" + result + ")");
					return result;
				}

				// A local file object is used only to read the stored info bytes; the settings are
				// applied to this object, not to the one held by the parent.
				ProcFileObject procObj = new ProcFileObject();
				byte[] insightInfoArray;
				result = procObj.IO.LoadProcFile(processingFilePath, out insightInfoArray);
				if (Tool.Failed(result))
				{
					IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadFlagsFromProcFile()=>" + result + ")");
					return result;
				}

				// The returned result is that of applying the settings; the file is closed
				// whatever that result is.
				result = SetInsightObjectSettingsFromInsightInfo(insightInfoArray, includeHiddenCompounds);
				procObj.IO.CloseProcFile();
				IoModuleLogger.Verbose("Info:ProcFileObject.IO.LoadFlagsFromProcFile()=>" + result);
				return result;
			}

			/// <summary>
			/// 「処理ファイルにアクセス履歴を保存する」を行うための、現時点での情報を、XML文字列で取得します
			/// </summary>
			/// <param name="xmlLog">表示用の履歴情報XML文字列の格納先</param>
			/// <returns>S_OK：成功、E_FAIL：失敗</returns>
			public IoModuleResult GetProcFileCurrentAuditTrailLog(out string xmlLog, bool isDbMode)
			{
				IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetProcFileCurrentAuditTrailLog()");
				// Starts as E_FAIL so that a parent without a processing file object reports
				// failure with an empty xmlLog.
				IoModuleResult result = IoModuleResult.E_FAIL;
				xmlLog = string.Empty;

				if (_parent._procFileObj == null)
				{
					IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetProcFileCurrentAuditTrailLog()=>" + result + ")");
					return result;
				}

				// When audit-trail logging is off, S_FALSE is returned and xmlLog stays empty.
				if (_parent._procFileObj.IsAuditTrailLog)
				{
					List<AuditTrailContents> auditTrailList;
					result = GetProcFileCurrentAuditTrailList(out auditTrailList, isDbMode);
					if (Tool.Failed(result))
					{
						return result;
					}
					if (Tool.Succeeded(result))
					{
						foreach (AuditTrailContents contents in auditTrailList)
						{
							// Escaping rewrites the items in place; they are clones made by
							// GetProcFileCurrentAuditTrailList, so the source objects' entries are
							// left unchanged.
							contents.Contents = Regex.Escape(contents.Contents);
						}
						result = _parent._procFileObj.AuditTrailListToXml(auditTrailList, out xmlLog);
					}
				}
				else
				{
					result = IoModuleResult.S_FALSE;
				}

				IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetProcFileCurrentAuditTrailLog()=>" + result + ")");
				return result;
			}
			
			/// <summary>
			/// Builds the combined list in the order processing file, method, additions/deletions,
			/// insight plus data files, cloning each item. Any failing step returns at once, and
			/// auditTrailList then holds only what was collected so far.
			/// </summary>
			private IoModuleResult GetProcFileCurrentAuditTrailList(out List<AuditTrailContents> auditTrailList, bool isDbMode)
			{
				auditTrailList = new List<AuditTrailContents>();
				IoModuleResult result = IoModuleResult.S_OK;

				List<AuditTrailContents> wkAuditTrailList = null;

				if (_parent._procFileObj != null)
				{
					//処理ファイルオブジェクト

					// 監査証跡
					if (_parent._methodObj != null)
					{
						// The method file path is handed to the processing file object before its
						// list is requested, so its entries can reflect the current method.
						_parent._procFileObj.SetMethodFilePathForAuditTrail(_parent._methodObj.FileName);
					}

					List<AuditTrailContents> procFileAuditTrailList;
					result = _parent._procFileObj.GetCurrentAuditTrailList(out procFileAuditTrailList);
					if (Tool.Failed(result))
					{
						return result;
					}
					if (procFileAuditTrailList != null && 0 < procFileAuditTrailList.Count)
					{
						foreach (AuditTrailContents contents in procFileAuditTrailList)
						{
							// Items are cloned so later edits to the combined list (such as
							// escaping) do not touch the owner's entries.
							auditTrailList.Add(contents.Clone());
						}
					}
				}


				if (_parent._methodObj != null)
				{
					//メソッドオブジェクト
					List<AuditTrailContents> methodAuditTrailList;
					result = _parent._methodObj.GetCurrentAuditTrailList(out methodAuditTrailList);
					if (Tool.Failed(result))
					{
						return result;
					}
					if (methodAuditTrailList != null && 0 < methodAuditTrailList.Count)
					{
						foreach (AuditTrailContents contents in methodAuditTrailList)
						{
							auditTrailList.Add(contents.Clone());
						}
					}
				}

				//データ追加削除
				result = GetDataCollectionCurrentAdditionsDeletionsAuditTrailList(isDbMode, out wkAuditTrailList);
				if (Tool.Failed(result))
				{
					return result;
				}
				if (wkAuditTrailList != null && 0 < wkAuditTrailList.Count)
				{
					foreach (AuditTrailContents contents in wkAuditTrailList)
					{
						auditTrailList.Add(contents.Clone());
					}
				}

				List<AuditTrailContents> insightAuditTrailList = null;
				List<AuditTrailContents> insightObjAuditTrailList = null;

				//InsightオブジェクトとData要素のAuditTrail
				if (_parent._insightObj != null)
				{
					result = _parent._insightObj.GetCurrentAuditTrailList(out insightAuditTrailList);
					if (Tool.Failed(result))
					{
						return result;
					}
				}

				// A missing insight object is treated as having no entries, so the merge below
				// always receives a non-null list.
				if (insightAuditTrailList == null)
				{
					insightAuditTrailList = new List<AuditTrailContents>();
				}

				result = GetInsightObjectAndDataCollectionCurrentAuditTrailList(insightAuditTrailList, out insightObjAuditTrailList);
				if (Tool.Failed(result))
				{
					return result;
				}
				if (insightObjAuditTrailList != null && 0 < insightObjAuditTrailList.Count)
				{
					foreach (AuditTrailContents contents in insightObjAuditTrailList)
					{
						auditTrailList.Add(contents.Clone());
					}
				}
				return result;
			}
			
			/// <summary>
			/// Collects one list per data object, keyed by file name, and post-processes them
			/// together with the insight list. It then pulls out entries common to all data files
			/// and prefixes the rest with the data name. Output order is insight entries, each data
			/// file's remaining entries, then the merged all-data entries.
			/// </summary>
			private IoModuleResult GetInsightObjectAndDataCollectionCurrentAuditTrailList(List<AuditTrailContents> insightAuditTrailList, out List<AuditTrailContents> auditTrailList)
			{
				auditTrailList = new List<AuditTrailContents>();
				IoModuleResult result = IoModuleResult.S_OK;

				Dictionary<string, List<AuditTrailContents>> dataFilesAuditTrailList = new Dictionary<string, List<AuditTrailContents>>();
				StringBuilder wkContentsBuff = new StringBuilder(256);

				foreach (DataObject dataObj in _parent.DataCollection)
				{
					List<AuditTrailContents> currentAuditTrailList = null;
					// Data objects with status bit 2 set, or that are connected to the processing
					// file, contribute an empty list but still get a key.
					if ((2u & dataObj.IO.GetStatus()) == 0
						&& !dataObj.IsConnectedProcFile)
					{
						result = dataObj.IO.GetDataObjectCurrentAuditTrailList(out currentAuditTrailList);
					}
					if (Tool.Failed(result))
					{
						return result;
					}

					if (currentAuditTrailList == null)
					{
						currentAuditTrailList = new List<AuditTrailContents>();
					}

					// Dictionary.Add throws ArgumentException if two data objects share the same
					// FileName.
					dataFilesAuditTrailList.Add(dataObj.FileName, currentAuditTrailList);
				}

				result = PostProcessInsightObjectAndDataCollectionAuditTrailLists(insightAuditTrailList, dataFilesAuditTrailList);
				if (Tool.Failed(result))
				{
					return result;
				}

				// With no data objects only the insight entries are returned.
				if (0 >= dataFilesAuditTrailList.Count)
				{
					auditTrailList.AddRange(insightAuditTrailList);
					return result;
				}

				List<AuditTrailContents> dataFileAuditTrailList_InsightObjectFirst = new List<AuditTrailContents>();

				// Files are visited in dictionary enumeration order. The loop moves to the next
				// file only when the current one held the entry whose text equals the all-IDs
				// resource string; otherwise it stops after the first file.
				for (int itemCnt = 0; itemCnt < dataFilesAuditTrailList.Count; itemCnt++)
				{
					bool isDataFileHeadItem = false;
					KeyValuePair<string, List<AuditTrailContents>> dataFileAuditTrailListItem = dataFilesAuditTrailList.ElementAt(itemCnt);

					// The scan runs over clones because matching items are removed from the
					// dictionary lists inside the loop, and removing from a list being enumerated
					// by foreach would throw.
					List<AuditTrailContents> cloneDataFileAuditTrailItemList = new List<AuditTrailContents>();
					foreach (var AuditTrailItem in dataFileAuditTrailListItem.Value)
					{
						cloneDataFileAuditTrailItemList.Add(AuditTrailItem.Clone());
					}

					ModuleResourceMng resMng = ModuleResourceMng.GetInstance();

					foreach (AuditTrailContents srcContents in cloneDataFileAuditTrailItemList)
					{
						if (IsIntegreteAuditTrail(srcContents))
						{
							if (srcContents.Contents == resMng.GetString(Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCRESULT_ALLIDS)))
							{
								isDataFileHeadItem = true;
							}

							bool itemExistsInAllDataFiles = true;
							foreach (KeyValuePair<string, List<AuditTrailContents>> checkItemSource in dataFilesAuditTrailList)
							{
								// A file matches when it has an entry at the same category, group,
								// section and parameter whose contents are either identical
								// (case-sensitive) or the all-IDs text, which acts as a wildcard.
								if (!checkItemSource.Value.Any(x => (0 == string.Compare(x.Contents, srcContents.Contents, false)
														|| x.Contents == resMng.GetString(Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCRESULT_ALLIDS))) && x.GroupNo == srcContents.GroupNo && x.SectionNo == srcContents.SectionNo && x.ParamNo == srcContents.ParamNo && x.CategoryID == srcContents.CategoryID))
								{
									itemExistsInAllDataFiles = false;
									break;
								}
							}
							// With a single data file nothing is ever merged, so its entries keep
							// the per-file name prefix.
							if (dataFilesAuditTrailList.Count == 1)
							{
								itemExistsInAllDataFiles = false;
							}

							//処理対象の全データに同じ内容の同じ位置の監査証跡が含まれる場合
							if (itemExistsInAllDataFiles)
							{
								// すべてのデータファイルにある監査証跡項目を全データファイルの項目から削除する
								foreach (KeyValuePair<string, List<AuditTrailContents>> checkItem in dataFilesAuditTrailList)
								{
									// Removal needs identical contents, so a wildcard all-IDs
									// entry that only satisfied the match check stays in its
									// file's list.
									checkItem.Value.RemoveAll(x => (0 == string.Compare(x.Contents, srcContents.Contents, false)
														&& x.GroupNo == srcContents.GroupNo && x.SectionNo == srcContents.SectionNo && x.ParamNo == srcContents.ParamNo && x.CategoryID == srcContents.CategoryID));
								}
								wkContentsBuff.Clear();
								wkContentsBuff.Append(resMng.GetString(Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_ALLDATA)));
								wkContentsBuff.Append(srcContents.Contents);
								// For example, contents "abc" becomes the all-data resource text
								// followed by "abc", and the clone is kept in the merged list.
								srcContents.Contents = wkContentsBuff.ToString();
								dataFileAuditTrailList_InsightObjectFirst.Add(srcContents);
							}
						}
					}
					if (!isDataFileHeadItem)
					{
						break;
					}
				}

				//データ名を付加する
				foreach (KeyValuePair<string, List<AuditTrailContents>> dataFileAudittrailItem in dataFilesAuditTrailList)
				{
					foreach (AuditTrailContents contentsItem in dataFileAudittrailItem.Value)
					{
						wkContentsBuff.Clear();
						// データ名
						wkContentsBuff.Append(FileObject.GetAudittrailFileName(dataFileAudittrailItem.Key));
						// 「:」
						wkContentsBuff.Append(": ");
						// 内容
						wkContentsBuff.Append(contentsItem.Contents);
						// For example, a key whose audit-trail name is "D1" and contents "x" give
						// "D1: x"; SplitAuditTrailContentsIntoDataPathAndChangeString splits at
						// the last colon of text in this shape.
						contentsItem.Contents = wkContentsBuff.ToString();
					}
				}

				auditTrailList.AddRange(insightAuditTrailList);
				foreach (KeyValuePair<string, List<AuditTrailContents>> dataFileAudittrailItemSource in dataFilesAuditTrailList)
				{
					auditTrailList.AddRange(dataFileAudittrailItemSource.Value);
				}

				auditTrailList.AddRange(dataFileAuditTrailList_InsightObjectFirst);

				return result;
			}
			
			private bool IsIntegreteAuditTrail(AuditTrailContents contents)
			{
				bool result = false;

				if (contents.CategoryID == AuditTrailContents.Categoy.DataProcessing
					&& contents.GroupNo == Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP)
					&& contents.SectionNo == Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCRESULT_QUANTISECTION)
					&& contents.ParamNo == Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCRESULT_AUTOIPEAKPICKING))
				{
					result = true;
				}

				if (contents.CategoryID == AuditTrailContents.Categoy.DataProcessing
					&& contents.GroupNo == Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCRESULT_DATAPROCGROUP)
					&& contents.SectionNo == Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCRESULT_QUANTISECTION)
					&& contents.ParamNo == Tool.RCtoID(Properties.Resources.IDS_GLB_MASS_PROCRESULT_AUTOIDENTIFICATION))
				{
					result = true;
				}

				return result;
			}
			
			/// <summary>
			/// Turns the added and deleted data names into Property-category entries, added first,
			/// then deleted. When spritFlag is true, each joined name string is cut into chunks no
			/// longer than DataFilesMaxString, one entry per chunk.
			/// </summary>
			private IoModuleResult GetDataCollectionCurrentAdditionsDeletionsAuditTrailList(bool isDbMode, out List<AuditTrailContents> auditTrailList, bool spritFlag = true)
			{
				IoModuleResult result = IoModuleResult.S_OK;
				auditTrailList = new List<AuditTrailContents>();

				List<string> dataFilesAdded, dataFilesDeleted;
				result = GetDataCollectionAdditionsDeletionsFilesName(isDbMode, out dataFilesAdded, out dataFilesDeleted);
				if (Tool.Failed(result))
				{
					return result;
				}
				string dataFilesAddedString = GetAdditionsDeletionsFilesNameString(dataFilesAdded);
				string dataFilesDeletedString = GetAdditionsDeletionsFilesNameString(dataFilesDeleted);

				List<string> audittrailResultList = new List<string>();

				//追加
				if (!string.IsNullOrEmpty(dataFilesAddedString))
				{
					if (spritFlag)
					{
						// A single name longer than DataFilesMaxString still comes back as one
						// oversized chunk.
						audittrailResultList = SplitByStringCount(dataFilesAddedString, DataFilesMaxString);
					}
					else
					{
						audittrailResultList.Add(dataFilesAddedString);
					}

					foreach (string resultString in audittrailResultList)
					{
						auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Property,
								   Tool.RCtoID(Properties.Resources.IDS_GLB_PROP),
								   Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_DATASET),
								   Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_ADD_DATA),
								   0,
								   resultString));
					}

				}

				//削除
				if (!string.IsNullOrEmpty(dataFilesDeletedString))
				{
					if (spritFlag)
					{
						audittrailResultList = SplitByStringCount(dataFilesDeletedString, DataFilesMaxString);
					}
					else
					{
						// A new list is assigned because the list from the additions branch may
						// still hold chunks.
						audittrailResultList = new List<string> { dataFilesDeletedString };
					}

					foreach (string resultString in audittrailResultList)
					{
						auditTrailList.Add(new AuditTrailContents(AuditTrailContents.Categoy.Property,
						   Tool.RCtoID(Properties.Resources.IDS_GLB_PROP),
						   Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_DATASET),
						   Tool.RCtoID(Properties.Resources.PROCFILEOBJECT_REMOVE_DATA),
						   0,
						   resultString));
					}
				}

				return result;
			}
			
			/// <summary>
			/// Splits on ',' and packs pieces greedily. Because the joined names use ", ", later
			/// pieces keep a leading space. Example with limit 8 and "a1, b22, c3": the chunks are
			/// "a1, b22" and " c3". Input no longer than the limit is returned as one item.
			/// </summary>
			private List<string> SplitByStringCount(string DataFilesListString, int spritCount)
			{
				List<string> resultString = new List<string>();
				if (DataFilesListString.Length > spritCount)
				{
					int listCounter = 0;
					string[] itemArray = DataFilesListString.Split(',');
					resultString.Add("");
					foreach (string itemString in itemArray)
					{
						// The non-empty check stops an oversized first piece from leaving an empty
						// chunk behind.
						if (resultString[listCounter].Length + itemString.Length > spritCount && resultString[listCounter].Length > 0)
						{
							// Drops the trailing comma before starting the next chunk; the last
							// chunk is trimmed after the loop.
							resultString[listCounter] = resultString[listCounter].Remove(resultString[listCounter].Length - 1);
							listCounter++;
							resultString.Add("");
						}

						resultString[listCounter] += itemString + ",";
					}
					resultString[listCounter] = resultString[listCounter].Remove(resultString[listCounter].Length - 1);
				}
				else
				{
					resultString.Add(DataFilesListString);
				}

				return resultString;
			}
			
			/// <summary>
			/// Works out which data names were added to or removed from the collection. A saved
			/// processing file is compared with its own data list; an unsaved one is compared with
			/// the batch's original data files plus the method's original calibration data.
			/// </summary>
			private IoModuleResult GetDataCollectionAdditionsDeletionsFilesName(bool isDbMode, out List<string> dataFilesAdded, out List<string> dataFilesDeleted)
			{
				IoModuleResult result = IoModuleResult.S_OK;
				dataFilesAdded = new List<string>();
				dataFilesDeleted = new List<string>();

				if (_parent._procFileObj != null)
				{
					//処理ファイルを開いています
					IEnumerable<DataItem> dataItemCollection;
					_parent._procFileObj.IO.GetDataItemList(out dataItemCollection);
					if (!string.IsNullOrEmpty(_parent._procFileObj.FileName))
					{
						// The cast throws InvalidCastException if the returned collection is not a
						// DataList.
						DataList dataItemList = (DataList)dataItemCollection;

						// && binds tighter than ||, so file mode matches by IndexOf and DB mode
						// matches by same data name.
						foreach (DataObject dataObj in _parent.DataCollection)
						{
							//DBの場合は同名データチェック
							if (!isDbMode && 0 > dataItemList.IndexOf(dataObj.FileName) || isDbMode && 0 > dataItemList.IndexOfSameDataName(dataObj.FileName))
							{
								//追加されています
								//記録文字列を取得する
								dataFilesAdded.Add(dataObj.GetAudittrailFileName());
							}
						}
						foreach (DataItem dataItem in dataItemList)
						{
							if (!isDbMode && 0 > _parent.DataCollection.IndexOf(dataItem.DatafilePath, null, true) || isDbMode && 0 > _parent.DataCollection.IndexOfSameDataName(dataItem.DatafilePath))
							{
								//削除されています
								//記録文字列を取得する
								dataFilesDeleted.Add(dataItem.GetAudittrailDatafilePath());
							}
						}
					}
					else
					{
						//処理ファイルを閉じています
						List<string> origDataFileNames = new List<string>();
						List<string> origDataFilePathes = new List<string>();

						// Original names and paths are kept in parallel lists so that index i of
						// one gives the path for the name at i in the other.
						if (_parent._batchObj != null)
						{
							List<string> wkOrigDataFilePathes;

							result = _parent._batchObj.IO.GetOriginalDataFileList(out wkOrigDataFilePathes);
							if (Tool.Failed(result))
							{
								return result;
							}

							if (wkOrigDataFilePathes != null)
							{
								foreach (string dataFile in wkOrigDataFilePathes)
								{
									origDataFileNames.Add(System.IO.Path.GetFileName(dataFile));
									origDataFilePathes.Add(dataFile);
								}
							}
						}

						//元データファイルパスのリスト
						if (_parent._methodObj != null && 0 == (_parent._methodObj.IO.GetStatus() & 2u))
						{
							//メソッドが取得できている場合
							Dictionary<short, List<string>> calibDataFilePathsDic;
							// Calibration data is read only when the method's status bit 2 is
							// clear. Names already present are skipped, compared
							// case-insensitively.
							result = _parent._methodObj.MS.GetOriginalCalibData(out calibDataFilePathsDic);
							if (Tool.Failed(result))
							{
								return result;
							}

							if (calibDataFilePathsDic != null)
							{
								foreach (KeyValuePair<short, List<string>> calibDataFileItem in calibDataFilePathsDic)
								{
									for (int i = 0; i < calibDataFileItem.Value.Count; i++)
									{
										string dataName = System.IO.Path.GetFileName(calibDataFileItem.Value[i]);
										if (!origDataFileNames.Any(x => 0 == string.Compare(x, dataName, true)))
										{
											origDataFileNames.Add(System.IO.Path.GetFileName(dataName));
											origDataFilePathes.Add(calibDataFileItem.Value[i]);
										}
									}
								}
							}
						}

						// A data object whose file name (case-insensitive) is not among the
						// originals counts as added.
						foreach (DataObject dataObj in _parent.DataCollection)
						{
							string dataName = System.IO.Path.GetFileName(dataObj.FileName);
							if (!origDataFileNames.Any(x => 0 == string.Compare(x, dataName, true)))
							{
								//元データファイルパスのリストに見つからないので追加されたデータと認識する
								dataFilesAdded.Add(dataObj.GetAudittrailFileName());
							}
						}

						//元データファイルパスのリストと比べて見つからないものは削除されたデータと認識する。
						for (int i = 0; i < origDataFileNames.Count; i++)
						{
							string dataName = origDataFileNames[i];

							// An original with no same-named data object in the collection counts
							// as deleted; its full path is used to build the recorded name.
							if (0 > _parent.DataCollection.IndexOfSameDataName(dataName))
							{
								string dataPath = origDataFilePathes[i];
								dataFilesDeleted.Add(FileObject.GetAudittrailFileName(dataPath));
							}
						}
					}
				}
				else
				{
					// Without a processing file object, DB mode fails; file mode succeeds with
					// both lists empty.
					if (isDbMode)
					{
						return IoModuleResult.E_FAIL;
					}
				}

				return result;
			}
			
			/// <summary>
			/// Joins names with ", ", appending " " plus the mapped data number when one is found.
			/// The final mapping is tried first and the initial mapping second, keys compared
			/// case-insensitively. Example: ["A","B"] with A mapped to "3" gives "A 3, B". A null
			/// or empty list yields an empty string.
			/// </summary>
			private string GetAdditionsDeletionsFilesNameString(List<string> dataFilesList)
			{
				string result = string.Empty;

				if (null == dataFilesList || 0 >= dataFilesList.Count)
				{
					return result;
				}

				StringBuilder resultBuilder = new StringBuilder();

				resultBuilder.Clear();
				// Each name is followed by ", ", and the last two characters are cut off after the
				// loop.
				foreach (string dataFile in dataFilesList)
				{
					resultBuilder.Append(dataFile);

					bool dataFileFound = false;
					if (_finalDataFileToDataNumberMapping != null)
					{
						foreach (KeyValuePair<string, string> pairParam in _finalDataFileToDataNumberMapping)
						{
							if (!string.IsNullOrEmpty(pairParam.Key) && 0 == string.Compare(pairParam.Key, dataFile, true))
							{
								//データ内番号を文字列末尾に付加しておく
								resultBuilder.Append(' ');
								resultBuilder.Append(pairParam.Value);
								dataFileFound = true;
								break;
							}
						}
					}
					if (!dataFileFound && _initialDataFileToDataNumberMapping != null)
					{
						foreach (KeyValuePair<string, string> pairParam in _initialDataFileToDataNumberMapping)
						{
							if (!string.IsNullOrEmpty(pairParam.Key) && 0 == string.Compare(pairParam.Key, dataFile, true))
							{
								//データ内番号を文字列末尾に付加しておく
								resultBuilder.Append(' ');
								resultBuilder.Append(pairParam.Value);
								break;
							}
						}
					}

					// 文字列末尾が ", " で終わるように
					resultBuilder.Append(", ");
				}

				// 最後にある ", " を削る
				result = resultBuilder.ToString(0, resultBuilder.Length - 2);
				return result;
			}
			
			/// <summary>
			/// Splits at the last ':' so a drive colon stays in the path part. "C:\d\x: A -&gt; B"
			/// gives path "C:\d\x", rooted true, change "A -&gt; B". Both parts are trimmed.
			/// </summary>
			private bool SplitAuditTrailContentsIntoDataPathAndChangeString(string contents, out string dataFilePath, out string changeString, out bool isRooted)
			{
				bool result = false;
				dataFilePath = string.Empty;
				changeString = string.Empty;
				isRooted = false;

				int separatorPos = contents.LastIndexOf(':');
				if (-1 != separatorPos)
				{
					dataFilePath = contents.Substring(0, separatorPos);
					dataFilePath = dataFilePath.Trim();
					try
					{
						isRooted = System.IO.Path.IsPathRooted(dataFilePath);
						// Returns true only when at least one character follows the colon. An
						// exception from IsPathRooted is swallowed and gives false.
						if ((separatorPos + 1) <= (contents.Length - 1))
						{
							changeString = contents.Substring(separatorPos + 1, contents.Length - separatorPos - 1);
							changeString = changeString.Trim();
							result = true;
						}
					}
					catch (Exception) { }
				}		
				return result;
			}
			
			/// <summary>
			/// Splits at the first "-&gt;" and trims both sides; "X -&gt; Y" gives old "X" and new
			/// "Y". It returns false when nothing follows the arrow.
			/// </summary>
			private bool ParseSampleTypeChangeString(string changeString, out string oldSampleType, out string newSampleType)
			{
				bool result = false;
				oldSampleType = string.Empty;
				newSampleType = string.Empty;

				int arrowSeparatorPos = changeString.IndexOf("->");
				if (-1 != arrowSeparatorPos)
				{
					oldSampleType = changeString.Substring(0,  arrowSeparatorPos);
					oldSampleType = oldSampleType.Trim();
					if ((arrowSeparatorPos + 2) <= (changeString.Length - 1))
					{
						newSampleType = changeString.Substring(arrowSeparatorPos + 2, changeString.Length - arrowSeparatorPos - 2);
						newSampleType = newSampleType.Trim();
						result = true;
					}
				}
				return result;
			}
			
			/// <summary>
			/// Matches the property group with either of two sample-information section IDs and
			/// either of two sample-type parameter IDs, in either combination.
			/// </summary>
			private bool IsSampleTypeChangeAuditTrailItem(AuditTrailContents auditTrailItem, out string contents)
			{
				contents = string.Empty;
				if (auditTrailItem.GroupNo == Tool.RCtoID(Properties.Resources.IDS_GLB_PROP))
				{
					if (auditTrailItem.SectionNo == Tool.RCtoID(Properties.Resources.INSIGHTOBJECT_SampleInformationSection) ||
						auditTrailItem.SectionNo == Tool.RCtoID(Properties.Resources.IDS_GLB_PROP_SMPLINF))
					{
						if (auditTrailItem.ParamNo == Tool.RCtoID(Properties.Resources.INSIGHTOBJECT_SampleTypeParam) ||
							auditTrailItem.ParamNo == Tool.RCtoID(Properties.Resources.IDS_GLB_PROP_SMPLINF_TYPE))
						{
							contents = auditTrailItem.Contents;
						}
					}
				}
				// A matching item with empty contents still returns false.
				return contents != string.Empty;
			}
			
			/// <summary>
			/// Compares exactly against the localized control and unknown sample-type strings; any
			/// other text gives null.
			/// </summary>
			private SampleTypeKind? GetSampleTypeFromInsightObjectSampleTypeString(string sampleType)
			{
				SampleTypeKind? result = null;

				ModuleResourceMng resMng = ModuleResourceMng.GetInstance();

				if (sampleType == resMng.GetString(Tool.RCtoID(Properties.Resources.INSIGHTOBJECT_SampleTypeControl)))
				{
					result = SampleTypeKind.Control;
				}
				else if (sampleType == resMng.GetString(Tool.RCtoID(Properties.Resources.INSIGHTOBJECT_SampleTypeUnknown)))
				{
					result = SampleTypeKind.Unknown;
				}

				return result;
			}
			
			#endregion
		}

		#endregion
	}
}
