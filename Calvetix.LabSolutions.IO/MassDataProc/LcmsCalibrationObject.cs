/*
 * Reads and writes LCMS calibration data held in three compound-file streams: a data-file header
 * with per-level file names, a table of calibration curves, and a table of calibration peaks.
 * LoadCalibInfo rebuilds the inherited _calibCurveMap, _calibPeakList and _calibDataFile from the
 * streams. It reads the data-file stream first, because that stream's IdMax sets how many curve
 * records are read. SaveCalibInfo writes the same three containers back as fixed-size binary
 * records whose layout mirrors the readers, so a field change must be made on both sides. Each
 * step returns an IoModuleResult, and later steps run only while earlier ones succeed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
	/// <summary>
	/// LCMS の Calibration Information を表す。
	/// </summary>
	internal class LcmsCalibrationObject : CalibrationObject
	{
		/// <summary>
		/// Byte offset where the file-name area of the data-file stream begins: 32 header bytes +
		/// 64 Int16 counts (128) + 640 Int32 offsets (2560) + 8 time bytes + 2560 filler bytes =
		/// 5288. Both the reader and SetStreamDataFile use this layout.
		/// </summary>
		private const ushort STR_DATA_FILE_FILENAME_OFS = 5288;
		/// <summary>
		/// Size of one peak record: 8 bytes of Int16 fields, 44 bytes of sample amounts, 20 bytes
		/// of concentrations and padding, 256 bytes of area doubles, ten 152-byte statistics blocks
		/// and 8 trailing bytes, which sum to 1856.
		/// </summary>
		private const ushort S_LSS_CAL_PEAK_SIZE = 1856;

		
		internal LcmsCalibrationObject() : base()
		{
		}


		#region CalibrationObject の実装 (strCalibInfo, strCalibPeak, strDataFile を使用したキャリブレーション情報の読み書き)
		/// <summary>
		/// The data-file stream must be parsed first, since GetStreamCurveInfo loops up to the
		/// IdMax it sets.
		/// </summary>
		internal override IoModuleResult LoadCalibInfo(IStream stmCurveInfo, IStream stmPeakInfo, IStream stmDataFile)
		{
			//Delete Calibration cache data
			this.DeleteCalibInfoAll(true);

			_calibCurveMap = new Dictionary<Int16, CalibCurve>();
			_calibPeakList = new List<CalibPeak>();
			_calibDataFile = new CalibDataFile();
			// If any stream is null, the freshly created empty containers are kept and S_OK is
			// reported.
			if ((stmDataFile == null) || (stmCurveInfo == null) || (stmPeakInfo == null)) return IoModuleResult.S_OK;

			IoModuleResult ret = IoModuleResult.S_OK;

			ret = this.GetStreamDataFile(stmDataFile);
			if (ret == IoModuleResult.S_OK) ret = this.GetStreamCurveInfo(stmCurveInfo);
			if (ret == IoModuleResult.S_OK) ret = this.GetStreamPeakInfo(stmPeakInfo);
			// Any non-OK result, including S_FALSE from an empty data-file stream, discards
			// whatever was partly loaded, so no half-read data is kept.
			if (ret != IoModuleResult.S_OK)
			{
				_calibCurveMap.Clear();
				_calibPeakList.Clear();
				_calibDataFile.Initialize();
			}
			// An empty data-file stream is thus reported as success with empty containers, while
			// E_FAIL is passed on.
			if (ret == IoModuleResult.S_FALSE) ret = IoModuleResult.S_OK;

			return ret;
		}


		/// <summary>
		/// Parses the fixed header, the 64 per-level name counts and the 64×10 one-based name
		/// offsets. It then resolves each offset into the nul-terminated name area starting at
		/// STR_DATA_FILE_FILENAME_OFS, and stores the names in FileNameMap keyed by level number
		/// starting at 1.
		/// </summary>
		private IoModuleResult GetStreamDataFile(IStream stmDataFile)
		{
			IoModuleResult ret = IoModuleResult.S_OK;
			try
			{
				byte[] bytes = CompoundFile.ReadStream(stmDataFile);
				// Returns S_FALSE rather than failing, which LoadCalibInfo turns into an empty,
				// successful load.
				if (bytes.Length <= 0)
				{
					return IoModuleResult.S_FALSE;
				}
				using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes)))
				{
					this._calibDataFile.MakeCalibCurve = reader.ReadInt16();
					this._calibDataFile.LevelMax = reader.ReadInt16();
					this._calibDataFile.IdMax = reader.ReadInt16();
					reader.ReadBytes(2);
					reader.ReadBytes(4);
					reader.ReadBytes(2);
					this._calibDataFile.MakeCalibCurveGroup = reader.ReadInt16();
					this._calibDataFile.GroupMax = reader.ReadInt16();
					this._calibDataFile.BuiltBy = reader.ReadInt16();
					reader.ReadBytes(12);

					// LCMS なので、length は、64 で固定
					// 1-64
					Int16[] nLengthArray = new Int16[64];
					for (int i = 1; i <= nLengthArray.Length; i++)
					{
						nLengthArray[i - 1] = reader.ReadInt16();
					}
					// Offsets are stored level-major: level i, slot j is at index i * 10 + j.
					Int32[] nOfsArray = new Int32[640];
					// 1-64
					for (int i = 0; i < 64; i++)
					{
						// Level 1-10
						for (int ii = 0; ii < 10; ii++)
						{
							nOfsArray[i * 10 + ii] = reader.ReadInt32();
						}
					}

					// 時刻情報の読込み
					int wTimeLow = reader.ReadInt32();
					int wTimeHigh = reader.ReadInt32();
					// The FILETIME is stored as two 32-bit halves, low part first, in the order
					// SetStreamDataFile writes them.
					this._calibDataFile.CalibDateTime = Tool.FileTimeToDateTime(wTimeLow, wTimeHigh);

					// ダミーの読み込み
					reader.ReadBytes(2560);

					// Nameの取得
					if (0 < (bytes.Length - STR_DATA_FILE_FILENAME_OFS))
					{
						// Only the name area is copied, so a stored offset indexes it directly.
						byte[] nameByte = new byte[bytes.Length - STR_DATA_FILE_FILENAME_OFS];
						Array.Copy(bytes, STR_DATA_FILE_FILENAME_OFS, nameByte, 0, bytes.Length - STR_DATA_FILE_FILENAME_OFS);
						// Only the first LevelMax levels are resolved, although all 64 counts and
						// 640 offsets were read.
						for (int i = 0; i < this._calibDataFile.LevelMax; i++)
						{
							List<string> fileNameList = new List<string>();
							// 0-9
							for (int j = 0; j < nLengthArray[i]; j++)
							{
								int ofs = nOfsArray[i * 10 + j];
								if (0 <= ofs && ofs <= nameByte.Length)
								{
									// A zero offset marks no name and ends this level's list.
									// Other offsets are one-based, so 1 points at the first byte
									// of the name area.
									if (ofs == 0)
									{
										break;
									}
									else
									{
										ofs--;
									}

									// データのサイズを取得
									int size = 0;
									byte[] fileNameByte = new byte[384];
									// Copies bytes up to the nul terminator; e.g. offset 4 reads
									// from index 3 until the next zero byte.
									while (nameByte[ofs] != 0x00)
									{
										fileNameByte[size] = nameByte[ofs];
										size++;
										ofs++;
									}

									// FileName 追加
									if (0 < size)
									{
										fileNameList.Add(Tool.BytesToString(fileNameByte));
									}
								}
								else
								{
									// An offset outside the name area fails the whole stream and
									// stops all remaining levels.
									ret = IoModuleResult.E_FAIL;
									break;
								}

							}
							if (!Tool.Succeeded(ret))
							{
								break;
							}
							// Levels that produce no non-empty names get no map entry.
							if (0 < fileNameList.Count)
							{
								_calibDataFile.FileNameMap.Add((Int16)(i + 1), fileNameList);
							}
						}
					}
				}
			}
			catch
			{
				// Any exception, such as reading past the end of a short stream, becomes E_FAIL,
				// which makes LoadCalibInfo clear everything.
				ret = IoModuleResult.E_FAIL;
			}

			return ret;
		}


		/// <summary>
		/// Reads IdMax consecutive 96-byte curve records and keys them by IdNo, so a repeated IdNo
		/// keeps only the last record.
		/// </summary>
		private IoModuleResult GetStreamCurveInfo(IStream stmCurveInfo)
		{
			IoModuleResult ret = IoModuleResult.S_OK;
			Int16 readCount = 0;
			try
			{
				byte[] bytes = CompoundFile.ReadStream(stmCurveInfo);
				if (bytes.Length <= 0)
				{
					// An empty curve stream is not an error; the map just stays empty.
					return IoModuleResult.S_OK;
				}
				using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes)))
				{
					for (int i = 0; i < _calibDataFile.IdMax; i++)
					{
						CalibCurve calCurve = new CalibCurve();
						calCurve.IdNo = reader.ReadInt16();				/* 1以降の整数で対象データに識別番号 */
						calCurve.CalFlag = reader.ReadInt16();			/* Bit設定 0:データあり */
						calCurve.Function = reader.ReadInt16();			/*(0,1,2:1次式、2次式、3次式 */
						calCurve.WeightedRegression = reader.ReadInt16();	/*強制原点*/
						calCurve.CalcFlag = reader.ReadInt16();			/* Bit設定 7:WR有効 */
						reader.ReadBytes(6);
						calCurve.CalLevel = reader.ReadInt64();			/* Bit設定 LevelにBitを立てる */
						calCurve.CalPoint = reader.ReadInt64();			/* Bit設定 LevelにBitを立てる */
						calCurve.F3 = reader.ReadDouble();				/* 3次の係数 F3*x^3 */
						calCurve.F2 = reader.ReadDouble();				/* 2次の係数 F2*x^2 + F3*x^3 */
						calCurve.F1 = reader.ReadDouble();				/* 1次の係数 F1*x + F2*x^2 + F3*x^3 */
						calCurve.F0 = reader.ReadDouble();				/* 定数項 F0 + F1*x + F2*x^2 + F3*x^3 */
						calCurve.Rr1 = reader.ReadDouble();				/* 1次の決定係数R12乗 */
						calCurve.Rr2 = reader.ReadDouble();				/* 2次の決定係数R12乗 */
						calCurve.Rss = reader.ReadDouble();				/* 残差の不偏分散の平方根 */
						calCurve.BlankOffset = reader.ReadDouble();		/* Blankレベル補正時の補正値を格納(デフォルト：0) */
						_calibCurveMap[calCurve.IdNo] = calCurve;		/* id番号をkeyとして設定 */
						readCount++;
					}
				}
			}
			catch
			{
				// データ数を合わせる
				_calibDataFile.IdMax = readCount;
				// A truncated stream keeps the curves already read and trims IdMax to their count
				// instead of failing. For example, IdMax 5 with only 3 whole records leaves IdMax
				// at 3.
				ret = IoModuleResult.S_OK;
			}
			return ret;
		}


		/// <summary>
		/// Reads as many whole 1856-byte peak records as fit and ignores trailing bytes short of a
		/// full record. For example, a 3800-byte stream gives 2 records and skips 88 bytes.
		/// </summary>
		private IoModuleResult GetStreamPeakInfo(IStream stmPeakInfo)
		{
			IoModuleResult ret = IoModuleResult.S_OK;
			Int16 readCount = 0;

			try
			{
				byte[] bytes = CompoundFile.ReadStream(stmPeakInfo);
				if (bytes.Length <= 0)
				{
					return IoModuleResult.S_OK;
				}

				int rowCount = bytes.Length / S_LSS_CAL_PEAK_SIZE;

				using (BinaryReader reader = new BinaryReader(new MemoryStream(bytes)))
				{
					for (int i = 0; i < rowCount; i++)
					{
						/* 格納クラスのインスタンスを作成する */
						CalibPeak calPeak = new CalibPeak();
						calPeak.DeFlag = reader.ReadInt16();
						// The second Int16 is handed to SetEnablePointAll; SetStreamPeakInfo
						// writes this slot back from PeakInfo.
						calPeak.SetEnablePointAll(reader.ReadInt16());
						calPeak.IdNo = reader.ReadInt16();
						calPeak.LevelNo = reader.ReadInt16();
						calPeak.AvSmplAmount = reader.ReadSingle();
						for (int ii = 0; ii < 10; ii++)
						{
							calPeak.SmplAmount[ii] = reader.ReadSingle();
						}
						reader.ReadBytes(4);
						calPeak.ConcCalculated = reader.ReadSingle();	/* 検量線から算出した標準溶液濃度 */
						calPeak.Conc = reader.ReadSingle();				/* 標準溶液濃度(対象成分の濃度) */
						calPeak.ConcStd = reader.ReadSingle();			/* 標準溶液濃度(内標準成分濃度) */
						reader.ReadBytes(4);
						calPeak.AvAreaRaw = reader.ReadDouble();		/* 対象成分ピーク面積の平均値 */
						for (int ii = 0; ii < 10; ii++)
						{
							calPeak.AreaRaw[ii] = reader.ReadDouble();	/* 対象成分ピーク面積 */
						}
						calPeak.AvAreaRatio = reader.ReadDouble();	/* ピーク面積比の平均値 */
						for (int ii = 0; ii < 10; ii++)
						{
							calPeak.AreaRatio[ii] = reader.ReadDouble();	/* ピーク面積比 */
						}
						for (int ii = 0; ii < 10; ii++)
						{
							calPeak.AreaIs[ii] = reader.ReadDouble();		/* 内標準ピーク面積 */
						}
						// Ten statistics blocks of 152 bytes each; the padding and reserved areas
						// are skipped.
						for (int ii = 0; ii < 10; ii++)
						{
							CalibPeakInfo calPeakInfo = new CalibPeakInfo();
							calPeakInfo.ConcCalcFlag = reader.ReadUInt16();		/* フラグの設定 */
							reader.ReadBytes(6);
							calPeakInfo.Accuracy = reader.ReadDouble();			/* 真度:正確さ */
							calPeakInfo.PerDev = reader.ReadDouble();			/* 精度:再現性 */
							calPeakInfo.Deviation = reader.ReadDouble();		/* 偏差:主目的 */
							calPeakInfo.ConcCalc = reader.ReadDouble();			/* 算出した標準物質の濃度 */
							calPeakInfo.DetName = Tool.BytesToString(reader.ReadBytes(32));
							reader.ReadBytes(32);
							calPeakInfo.Drift = reader.ReadDouble();			/* drift 0.001*drift */
							calPeakInfo.Noise = reader.ReadDouble();			/* Noise 0.001*noise */
							reader.ReadBytes(32);

							calPeak.CalPeakInfo[ii] = calPeakInfo;
						}
						reader.ReadBytes(8);
						this._calibPeakList.Add(calPeak);
						readCount++;
					}
				}
			}
			catch
			{
				// Unlike the curve reader, any exception here fails the load, and LoadCalibInfo
				// then discards all three containers.
				ret = IoModuleResult.E_FAIL;
			}
			return ret;
		}


		/// <summary>
		/// Null streams are skipped with S_OK and nothing is written. Streams are written curve,
		/// peak, then data file, and the first failure stops the rest, so streams written before it
		/// keep their new content.
		/// </summary>
		internal override IoModuleResult SaveCalibInfo(IStream stmCurveInfo, IStream stmPeakInfo, IStream stmDataFile)
		{
			if ((stmDataFile == null) || (stmCurveInfo == null) || (stmPeakInfo == null)) return IoModuleResult.S_OK;

			IoModuleResult ret = IoModuleResult.S_OK;

			ret = this.SetStreamCurveInfo(stmCurveInfo);
			if (Tool.Succeeded(ret)) ret = this.SetStreamPeakInfo(stmPeakInfo);
			if (Tool.Succeeded(ret)) ret = this.SetStreamDataFile(stmDataFile);

			return ret;
		}


		/// <summary>
		/// Builds the data-file stream in the layout GetStreamDataFile reads: header, 64 name
		/// counts, 640 one-based offsets into a packed name area, the FILETIME, 2560 zero bytes,
		/// then the names starting at byte 5288.
		/// </summary>
		private IoModuleResult SetStreamDataFile(IStream stmDataFile)
		{
			IoModuleResult ret = IoModuleResult.S_OK;
			try
			{
				using (MemoryStream memoryStrem = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(memoryStrem))
				{
					// Offsets start at 1 because 0 means no name. For example, a first name of 2
					// bytes gets offset 1 and takes 3 bytes with its nul, so the next name gets
					// offset 4.
					int startOfString = 1;
					Int16[] stringLength = new Int16[64];
					Int32[] softing = new Int32[64 * 10];

					byte[] AllFileNames = new byte[GeAllFileNameLength()];

					for (int i = 0; i < 64; i++)
					{
						List<string> nameList;
						// Levels are keyed 1 to 64, matching the keys the reader creates.
						if (_calibDataFile.FileNameMap.TryGetValue((Int16)(i + 1), out nameList))
						{
							stringLength[i] = (Int16)nameList.Count;
							for (int j = 0; j < nameList.Count; j++)
							{
								if (0 < nameList[j].Length)
								{
									softing[i * 10 + j] = startOfString;
									int len = Tool.GetByteLength(nameList[j]) + 1; // nul を含めたバイト数
									byte[] bytes = Tool.StringToBytes(nameList[j], len);
									bytes.CopyTo(AllFileNames, startOfString - 1);
									startOfString += len;
								}
								else
								{
									// An empty name still counts in stringLength but gets offset
									// 0, and the reader stops a level's list at the first zero
									// offset.
									softing[i * 10 + j] = 0;
								}
							}
						}
						else
						{
							stringLength[i] = 0;
							for (int j = 0; j < 10; j++)
							{
								softing[i * 10 + j] = 0;
							}
						}
					}

					// データファイル情報の設定
					writer.Write(this._calibDataFile.MakeCalibCurve);	// 調整情報テーブルの整合性
					writer.Write(this._calibDataFile.LevelMax);	// 以下の有効数
					writer.Write(this._calibDataFile.IdMax);		// ID の最大数
					writer.Write(new byte[2]); // ダミー
					writer.Write(new byte[4]); // ダミー
					writer.Write(new byte[2]); // ダミー
					writer.Write(this._calibDataFile.MakeCalibCurveGroup);					// 検量線グループの確認フラグ
					writer.Write(this._calibDataFile.GroupMax);					// 検量線グループの数
					writer.Write(this._calibDataFile.BuiltBy);								// Builtデータ(ユーザデータ)テーブルの整合性
					writer.Write(new byte[12]); // ダミー
					// 1-64
					for (int i = 0; i < 64; i++)
					{
						// All 64 counts and all 640 offsets are written regardless of LevelMax, so
						// the header size stays fixed.
						writer.Write(stringLength[i]);	// LCMS では 64 固定
					}
					for (int i = 0; i < 64; i++)
					{
						for (int j = 0; j < 10; j++)
						{
							writer.Write(softing[i * 10 + j]);
						}
					}

					// 時刻情報の書き込み
					int wTimeLow = 0;
					int wTimeHigh = 0;
					Tool.DateTimeToFileTime(ref wTimeLow, ref wTimeHigh, _calibDataFile.CalibDateTime);
					writer.Write(wTimeLow);
					writer.Write(wTimeHigh);
					// These 640 zero Int32 values fill the 2560 bytes the reader skips before the
					// names.
					for (int i = 0; i < 640; i++)
					{
						// ダミーの出力
						writer.Write((Int32)0);
					}

					// FileName の追加
					writer.Write(AllFileNames);

					// byte配列の取得
					ret = CompoundFile.WriteStream(stmDataFile, memoryStrem.ToArray());
				}
			}
			catch
			{
				ret = IoModuleResult.E_FAIL;
			}
			return ret;
		}


		/// <summary>
		/// Writes every curve as a 96-byte record in ascending IdNo order. No count is written, so
		/// the reader relies on the stored IdMax to know how many records to read.
		/// </summary>
		private IoModuleResult SetStreamCurveInfo(IStream stmCurveInfo)
		{
			IoModuleResult ret = IoModuleResult.S_OK;
			try
			{
				using (MemoryStream memoryStrem = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(memoryStrem))
				{
					SortedDictionary<Int16, CalibCurve> sortedDict = new SortedDictionary<Int16, CalibCurve>(_calibCurveMap);

					foreach (var obj in sortedDict)
					{
						var calCurve = obj.Value;
						writer.Write(calCurve.IdNo);				/* 1以降の整数で対象データに識別番号 */
						writer.Write(calCurve.CalFlag);			/* Bit設定 0:データあり */
						writer.Write(calCurve.Function);			/*(0,1,2:1次式、2次式、3次式 */
						writer.Write(calCurve.WeightedRegression);	/*強制原点*/
						writer.Write(calCurve.CalcFlag);			/* Bit設定 7:WR有効 */
						writer.Write(new byte[6]);
						writer.Write(calCurve.CalLevel);			/* Bit設定 LevelにBitを立てる */
						writer.Write(calCurve.CalPoint);			/* Bit設定 LevelにBitを立てる */
						writer.Write(calCurve.F3);				/* 3次の係数 F3*x^3 */
						writer.Write(calCurve.F2);				/* 2次の係数 F2*x^2 + F3*x^3 */
						writer.Write(calCurve.F1);				/* 1次の係数 F1*x + F2*x^2 + F3*x^3 */
						writer.Write(calCurve.F0);				/* 定数項 F0 + F1*x + F2*x^2 + F3*x^3 */
						writer.Write(calCurve.Rr1);				/* 1次の決定係数R12乗 */
						writer.Write(calCurve.Rr2);				/* 2次の決定係数R12乗 */
						writer.Write(calCurve.Rss);				/* 残差の不偏分散の平方根 */
						writer.Write(calCurve.BlankOffset);		/* Blankレベル補正時の補正値を格納(デフォルト：0) */
					}

					// byte配列の取得
					ret = CompoundFile.WriteStream(stmCurveInfo, memoryStrem.ToArray());
				}
			}
			catch
			{
				ret = IoModuleResult.E_FAIL;
			}
			return ret;
		}


		/// <summary>
		/// Writes each peak as an 1856-byte record that mirrors GetStreamPeakInfo; a null list
		/// yields an empty stream.
		/// </summary>
		private IoModuleResult SetStreamPeakInfo(IStream stmPeakInfo)
		{
			IoModuleResult ret = IoModuleResult.S_OK;
			try
			{
				using (MemoryStream memoryStrem = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(memoryStrem))
				{
					if (_calibPeakList != null)
					{
						for (int i = 0; i < _calibPeakList.Count; i++)
						{
							CalibPeak calPeak = _calibPeakList[i];

							writer.Write(calPeak.DeFlag);
							writer.Write(calPeak.PeakInfo);
							writer.Write(calPeak.IdNo);
							writer.Write(calPeak.LevelNo);
							writer.Write(calPeak.AvSmplAmount);
							for (int ii = 0; ii < 10; ii++)
							{
								writer.Write(calPeak.SmplAmount[ii]);
							}

							writer.Write(new byte[4]);

							// 検量線から算出した標準溶液濃度
							writer.Write(calPeak.ConcCalculated);

							// 標準溶液濃度(対象成分の濃度)
							writer.Write(calPeak.Conc);

							// 標準溶液濃度(内標準成分濃度)
							writer.Write(calPeak.ConcStd);

							writer.Write(new byte[4]);

							// 対象成分ピーク面積の平均値
							writer.Write(calPeak.AvAreaRaw);

							// 対象成分ピーク面積
							for (int ii = 0; ii < 10; ii++)
							{
								writer.Write(calPeak.AreaRaw[ii]);
							}

							// ピーク面積比の平均値
							writer.Write(calPeak.AvAreaRatio);

							// ピーク面積比
							for (int ii = 0; ii < 10; ii++)
							{
								writer.Write(calPeak.AreaRatio[ii]);
							}

							// 内標準ピーク面積
							for (int ii = 0; ii < 10; ii++)
							{
								writer.Write(calPeak.AreaIs[ii]);
							}

							// 統計量
							for (int ii = 0; ii < 10; ii++)
							{
								CalibPeakInfo calPeakInfo = calPeak.CalPeakInfo[ii];

								writer.Write(calPeakInfo.ConcCalcFlag);	/* フラグの設定 */
								writer.Write(new byte[6]);
								writer.Write(calPeakInfo.Accuracy);			/* 真度:正確さ */
								writer.Write(calPeakInfo.PerDev);				/* 精度:再現性 */
								writer.Write(calPeakInfo.Deviation);		/* 偏差:主目的 */
								writer.Write(calPeakInfo.ConcCalc);			/* 算出した標準物質の濃度 */
								// The detector name is converted into a fixed 32-byte field,
								// matching the 32 bytes the reader turns back into a string.
								writer.Write(Tool.StringToBytes(calPeakInfo.DetName, 32));
								writer.Write(new byte[32]);
								writer.Write(calPeakInfo.Drift);				/* drift 0.001*drift */
								writer.Write(calPeakInfo.Noise);				/* Noise 0.001*noise */
								writer.Write(new byte[32]);
							}
							writer.Write(new byte[8]);
						}
					}

					// byte配列の取得
					ret = CompoundFile.WriteStream(stmPeakInfo, memoryStrem.ToArray());
				}
			}
			catch
			{
				ret = IoModuleResult.E_FAIL;
			}
			return ret;
		}
		#endregion
	}
}
