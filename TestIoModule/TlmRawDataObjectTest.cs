/*
 * Opens the same mass raw data twice, once from a .lcd file and once from a folder inside a zipped
 * .lrdz archive, and connects each copy to its own TlmRawDataObject. The tests then check that
 * queries on both copies return pinned values and agree with each other. Setup runs before every
 * test: it opens the .lcd storage directly, finds the data folder name inside the archive, opens
 * that folder as a storage through ZipStorage and loads it into the second DataObject, then
 * connects each raw data object to its file object. TearDown reverses this: it disconnects the raw
 * data objects, closes both files and disposes the archive. CheckEqualityOfLcdLrdz_Test walks
 * every scan number, segment and event and compares the two readers field by field.
 */
using NUnit.Framework;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.MassRawData.Tlm;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;

namespace TestIoModule
{
	/// <summary>
	/// The data objects are instance fields built once by their initializers; with NUnit's default
	/// of one fixture instance, every test reuses the same objects, so each test relies on Setup
	/// connecting them and TearDown disconnecting them in pairs.
	/// </summary>
	public class TlmRawDataObjectTest
	{
		[SetUp]
		public void Setup()
		{
			// テストで使うファイルパス
			var lcdFilePath = UTCommon.GetTestData(@"Sample_MSMS_JP/Std01.lcd");
			// Both files must hold the same acquisition, because most tests assert one fixed value
			// (for example 1456 scans) against both readers.
			var lrdzFilePath = UTCommon.GetTestData(@"lrdz/Batch1.lrdz");

			// lcd
			_dataFileObjectLcd.OpenRootStorage(lcdFilePath, true);

			// lrdz
			// lrdzファイルはArchiveDataObjectを介して開くことが出来ないためzip操作も行う
			var dataFileName = GetDataFileNames(lrdzFilePath)[0];
			// The archive is opened again here, since GetDataFileNames closed its own copy, and it
			// is kept in a field rather than a using block so it stays open while the loaded
			// storage is in use; TearDown disposes it only after the files are closed.
			_zipArchive = ZipFile.Open(lrdzFilePath, ZipArchiveMode.Read);
			var zipStorage = new ZipStorage(_zipArchive);
			// Opens the chosen top-level folder as a storage returned through the out parameter;
			// this call's own return value is not checked, only the load on the next line is
			// asserted.
			zipStorage.OpenStorage(dataFileName, null, 0u, IntPtr.Zero, 0u, out IStorage lrdzStorage);
			// An assertion in Setup fails the test before its body runs, so a failed load fails
			// every test in the fixture.
			Assert.That(_dataFileObjectLrdz.IO.LoadDataFromLrdzFile(lrdzStorage, lrdzFilePath, dataFileName), Is.EqualTo(IoModuleResult.SUCCESS));

			// Connecting happens only after both files are opened and loaded, and every test calls
			// the raw data objects, not the DataObjects.
			_rawDataObjectLcd.ConnectFileObj(_dataFileObjectLcd);
			_rawDataObjectLrdz.ConnectFileObj(_dataFileObjectLrdz);
		}

		/// <summary>
		/// ディレクトリ構造の解析を実施
		/// ファイルを開いたのち、rootディレクトリより下の１番目にあるディレクトリ名の列挙を実施する
		/// </summary>
		/// <param name="filePath">解凍対象のファイルパス</param>
		/// <returns>データファイル名のリスト</returns>
		private static List<string> GetDataFileNames(string filePath)
		{
			// The set keeps each distinct first path segment once, however many entries share it;
			// for example the entries Batch1/a, Batch1/b and Batch1_obj/c give {Batch1,
			// Batch1_obj}.
			var tmp = new HashSet<string>();

			// This read-only archive is scoped to the method and is closed before Setup opens the
			// file again.
			using (var archive = ZipFile.OpenRead(filePath))
			{
				foreach (var entry in archive.Entries)
				{
					// Zip entry names use '/' as separator, so segment 0 is the top folder for
					// nested entries and the whole name for an entry at the archive root.
					tmp.Add(entry.FullName.Split('/')[0]);
				}
			}

			// Names containing "_obj" are dropped, which turns the example above into [Batch1];
			// when nothing remains, the [0] in Setup throws ArgumentOutOfRangeException.
			var dir = tmp.Where(e => !e.Contains("_obj")).ToList();

			// When several names remain, Setup takes whichever comes first in the set's
			// enumeration.
			return dir;
		}

		/// <summary>
		/// Runs after every test even when its assertions fail, so both files are released before
		/// the next Setup reopens them.
		/// </summary>
		[TearDown]
		public void TearDown()
		{
			// オブジェクトを切り離して解放する
			_rawDataObjectLcd.DisconnectFileObj();
			// Disconnecting comes before closing, so no raw data object stays attached to a file
			// object that has been closed.
			_rawDataObjectLrdz.DisconnectFileObj();

			// ファイルを閉じる
			_dataFileObjectLcd.IO.Close();
			_dataFileObjectLrdz.IO.Close();

			// The null-conditional skips disposal while the field is still unassigned; the next
			// Setup stores a fresh archive in it.
			_zipArchive?.Dispose();
		}

		/// <summary>
		/// Declared as the base MassRawDataObject but created as TlmRawDataObject, so every call
		/// below goes through the base type's members.
		/// </summary>
		private MassRawDataObject _rawDataObjectLcd = new TlmRawDataObject();
		private MassRawDataObject _rawDataObjectLrdz = new TlmRawDataObject();
		/// <summary>
		/// Holds the .lcd file; its partner below is filled from the archive storage in Setup.
		/// </summary>
		private DataObject _dataFileObjectLcd = new DataObject();
		private DataObject _dataFileObjectLrdz = new DataObject();
		/// <summary>
		/// Null until the first Setup assigns it.
		/// </summary>
		private ZipArchive _zipArchive;

		/// <summary>
		/// TlmRawDataObjectの各メソッドの挙動をテストする
		/// 基本的に
		/// １．期待するファイルを開く
		/// ２．期待するファイルからメソッドを呼ぶ
		/// ３．Assertで正しいかを評価する
		/// という流れ
		/// </summary>
		#region publicメソッドのテスト
		[Test]
		public void ConvertToRTimeForSpecifiedEvent_Test()
		{
			//　LCDがSeparateAcquisitionのため、RangeEnableが全てFalseになり利用することが出来ない
			Assert.That(_rawDataObjectLcd.ConvertToRTimeForSpecifiedEvent(out List<int> rtList, new List<int>(), 0, 1), Is.EqualTo(IoModuleResult.UNEXPECTED_PARAMETER));
		}

		[Test]
		public void GetParentScanList_Test()
		{
			// A single input scan number is expected to yield exactly one entry in the parent
			// list.
			Assert.That(_rawDataObjectLcd.GetParentScanList(out List<uint[]> parentScanList, new uint[] { 1 }), Is.EqualTo(IoModuleResult.SUCCESS));
			Assert.That(parentScanList.Count, Is.EqualTo(1));
		}

		/// <summary>
		/// The expected 4 fits three events per segment (GetEventCount_Test): scans 1, 2 and 3
		/// cycle through events 1 to 3, so the next scan of event 1 after scan 1 is 4.
		/// </summary>
		[Test]
		public void GetNextScanNo_Test()
		{
			// リピートスキャンを測定しているような場合ここが期待しないものになります
			Assert.That(_rawDataObjectLcd.GetNextScanNo(1, 1, 1), Is.EqualTo(4));
			Assert.That(_rawDataObjectLrdz.GetNextScanNo(1, 1, 1), Is.EqualTo(4));
		}

		[Test]
		public void GetTIC_Test()
		{
			// Separate result objects are needed because each reader fills its own object, and the
			// two are compared afterwards.
			var lcdMcObject = new MassChromatogramObject();
			// LCDとLRDZで呼び出す方のチェックのみ実施し、内部で呼んでいるGetChomData（保存されているデータから情報を抽出する）を実施していないデータが
			// evid1、ch1にしか無いため起動パラメータを実ファイルと一致させている
			// 最大値
			var expectedMaxInt = 8960;
			// データ点数
			var expectedTotalPoints = 195;
			// These are the first three and the last three values of the 195 expected points.
			var expectedChromIntArray = new int[] { 0, 8, 33,
				163, 221, 294 };
			// Retention times step by 309: index 194 gives 194 × 309 = 59946, the last time not
			// above the 60000 end, and the next step, 60255, lies outside the range, which is why
			// there are 195 points.
			var expectedRetTimeArray = new int[] { 0, 309, 618,
				59328, 59637, 59946 };
			// Asks for the TIC of event 1 between retention times 1 and 60000.
			Assert.That(_rawDataObjectLcd.GetTIC(lcdMcObject, 1, 60000, 1), Is.EqualTo(IoModuleResult.SUCCESS));
			var lrdzMcObject = new MassChromatogramObject();
			Assert.That(_rawDataObjectLrdz.GetTIC(lrdzMcObject, 1, 60000, 1), Is.EqualTo(IoModuleResult.SUCCESS));

			// SequenceEqual compares the two readers' whole lists, not only the sampled entries
			// checked below.
			Assert.That(lcdMcObject.ChromIntList.SequenceEqual(lrdzMcObject.ChromIntList), Is.True);
			Assert.That(lcdMcObject.RetTimeList.SequenceEqual(lrdzMcObject.RetTimeList), Is.True);

			// 詳細データの比較
			Assert.That(lcdMcObject.MaxInt, Is.EqualTo(expectedMaxInt));
			// 195 points means indices 0 to 194, so 192, 193 and 194 below are the last three.
			Assert.That(lcdMcObject.TotalPoints, Is.EqualTo(expectedTotalPoints));
			// LSで出力されたCSVファイルの値と比較
			Assert.That(lcdMcObject.ChromIntList[0], Is.EqualTo(expectedChromIntArray[0]));
			Assert.That(lcdMcObject.ChromIntList[1], Is.EqualTo(expectedChromIntArray[1]));
			Assert.That(lcdMcObject.ChromIntList[2], Is.EqualTo(expectedChromIntArray[2]));
			// From here the checks switch to the end of the list; the values between the first and
			// last three are covered only by the SequenceEqual checks above.
			Assert.That(lcdMcObject.ChromIntList[192], Is.EqualTo(expectedChromIntArray[3]));
			Assert.That(lcdMcObject.ChromIntList[193], Is.EqualTo(expectedChromIntArray[4]));
			Assert.That(lcdMcObject.ChromIntList[194], Is.EqualTo(expectedChromIntArray[5]));
			Assert.That(lcdMcObject.RetTimeList[0], Is.EqualTo(expectedRetTimeArray[0]));
			Assert.That(lcdMcObject.RetTimeList[1], Is.EqualTo(expectedRetTimeArray[1]));
			Assert.That(lcdMcObject.RetTimeList[2], Is.EqualTo(expectedRetTimeArray[2]));
			Assert.That(lcdMcObject.RetTimeList[192], Is.EqualTo(expectedRetTimeArray[3]));
			Assert.That(lcdMcObject.RetTimeList[193], Is.EqualTo(expectedRetTimeArray[4]));
			Assert.That(lcdMcObject.RetTimeList[194], Is.EqualTo(expectedRetTimeArray[5]));
		}

		[Test]
		/// <summary>
		/// LASで使われないという識別子のためnullが帰ると言う結果にしておく
		/// </summary>
		public void SerializeMassParameters_Test()
		{
			// Is.EqualTo(null) passes only when the method returns null for the .lcd copy, and the
			// next line expects the same for the .lrdz copy.
			Assert.That(_rawDataObjectLcd.SerializeMassParameters(), Is.EqualTo(null));
			Assert.That(_rawDataObjectLrdz.SerializeMassParameters(), Is.EqualTo(null));
		}

		[Test]
		public void GetSpectrumByScan_Test()
		{
			// Scan 380 is read from both files with the flag false, and both calls must succeed.
			Assert.That(_rawDataObjectLcd.GetSpectrumByScan(out MassSpectrumObject lcdMsObject, 380, false), Is.EqualTo(IoModuleResult.SUCCESS));
			Assert.That(_rawDataObjectLrdz.GetSpectrumByScan(out MassSpectrumObject lrdzMsObject, 380, false), Is.EqualTo(IoModuleResult.SUCCESS));

			// 一部テストアプリのデータからも抽出
			Assert.That(lcdMsObject.CentroidList[0].Intensity, Is.EqualTo(82));
			// Both readers must report 82 as the first centroid's intensity.
			Assert.That(lrdzMsObject.CentroidList[0].Intensity, Is.EqualTo(82));
		}

		[Test]
		public void GetEventNo_Test()
		{
			// Segment 1, event 1 must map to event number 1 in both files.
			Assert.That(_rawDataObjectLcd.GetEventNo(1, 1), Is.EqualTo(1));
			Assert.That(_rawDataObjectLrdz.GetEventNo(1, 1), Is.EqualTo(1));
		}

		[Test]
		public void GetMultiMC_Test()
		{
			// Both file kinds must report NO_SUPPORT_FUNCTION; the transition list is empty and
			// the out variable mc is reused by the second call.
			Assert.That(_rawDataObjectLcd.GetMultiMC(out var mc, 10, 0, 100, new List<MzTransition>(),  1), Is.EqualTo(IoModuleResult.NO_SUPPORT_FUNCTION));
			Assert.That(_rawDataObjectLrdz.GetMultiMC(out mc, 10, 0, 100, new List<MzTransition>(), 1), Is.EqualTo(IoModuleResult.NO_SUPPORT_FUNCTION));
		}

		[Test]
		public void OnMemoryRawData_Test()
		{
			// Both copies must accept the switch to in-memory raw data.
			Assert.That(_rawDataObjectLcd.OnMemoryRawData(), Is.EqualTo(IoModuleResult.SUCCESS));
			Assert.That(_rawDataObjectLrdz.OnMemoryRawData(), Is.EqualTo(IoModuleResult.SUCCESS));
		}

		#region GetSpectrum系メソッド
		[Test]
		public void GetSpectrum_Test()
		{
			// 60000（1.0min）、event1で取得したデータを比較
			Assert.That(_rawDataObjectLcd.GetSpectrum(out MassSpectrumObject lcdSpcObj, 60000, 1, false), Is.EqualTo(IoModuleResult.SUCCESS));
			// The expected 294 equals the last TIC point at 59946 in GetTIC_Test, which fits the
			// spectrum requested at 60000 being that scan.
			Assert.That(_rawDataObjectLrdz.GetSpectrum(out MassSpectrumObject lrdzSpcObj, 60000, 1, false), Is.EqualTo(IoModuleResult.SUCCESS));

			// 単純にデータの取得が出来ているかを判定
			Assert.That(lcdSpcObj.CentroidList[0].Intensity, Is.EqualTo(294));
			Assert.That(lrdzSpcObj.CentroidList[0].Intensity, Is.EqualTo(294));
		}

		/// <summary>
		/// SegmentToRTimeメソッドのテスト
		/// </summary>
		[Test]
		public void SegmentToRTime_Test()
		{
			// 対象ファイルを実行した結果とも矛盾ないように見える
			Assert.That(_rawDataObjectLcd.SegmentToRTime(out int startTime, out int endTime, 1), Is.EqualTo(IoModuleResult.SUCCESS));
			// Both readers must return the same range for segment 1.
			Assert.That(_rawDataObjectLrdz.SegmentToRTime(out int lrdzStartTime, out int lrdzEndTime, 1), Is.EqualTo(IoModuleResult.SUCCESS));
			Assert.That(startTime, Is.EqualTo(0));
			// The segment end of 150000 is later than the 149865 total time in GetTotalTime_Test,
			// so a segment's range is not the time of its last scan.
			Assert.That(endTime, Is.EqualTo(150000));
			Assert.That(lrdzStartTime, Is.EqualTo(0));
			Assert.That(lrdzEndTime, Is.EqualTo(150000));
		}

		[Test]
		public void GetEventCount_Test()
		{
			// Three events in segment 1 are the basis of the three-scan cycle used in the worked
			// numbers of the other tests.
			Assert.That(_rawDataObjectLcd.GetEventCount(1), Is.EqualTo(3));
			Assert.That(_rawDataObjectLrdz.GetEventCount(1), Is.EqualTo(3));
		}

		[Test]
		public void RTimeToSegment_Test()
		{
			// Retention time 1 falls in segment 1, the only segment (GetSegmentMax_Test).
			Assert.That(_rawDataObjectLcd.RTimeToSegment(out var segment, 1), Is.EqualTo(IoModuleResult.SUCCESS));
			Assert.That(segment, Is.EqualTo(1));
		}

		/// <summary>
		/// GetSpcListSpectrumメソッドのテスト
		/// </summary>
		[Test]
		public void GetSpcListSpectrum_Test()
		{
			// とりあえずデータを取得できるか
			MassSpecListObject listObj = new MassSpecListObject()
			{
				EventNo = 1,
				RawMode = 0,
				RawSpc = new MassSpecRangeInfoObject()
				{
					TopRetentionTime = 60000
				}
			};

			// The list object selects event 1 with top retention time 60000 and RawMode 0, and the
			// three trailing arguments are null.
			Assert.That(_rawDataObjectLcd.GetSpcListSpectrum(out var msObj, listObj, false, null, null, null), Is.EqualTo(IoModuleResult.SUCCESS));

			// TotalInt 294 is again the TIC value at 59946, the same spectrum as in
			// GetSpectrum_Test.
			Assert.That(msObj.TotalInt, Is.EqualTo(294));
		}

		/// <summary>
		/// GetReferenceIonIntensityBySpectrumのテスト
		/// </summary>
		[Test]
		public void GetReferenceIonIntensityBySpectrum_Test()
		{
			// GetSubtractedParam(out var param)メソッド内に渡されたparam変数でNullReferenceExceptionが発生するようでエラー、詳細は不明
			Assert.That(_rawDataObjectLcd.GetReferenceIonIntensityBySpectrum(new MassSpecListObject(), 100, 200, new List<int>(), new List<int>(), out double totalInt, out List<double> intList),
				Is.EqualTo(IoModuleResult.UNEXPECTED_PARAMETER));
		}
		#endregion

		/// <summary>
		/// ScanToRTimeメソッドのテスト
		/// scanNoから該当のMC（？）の取得時間を取得し、ファイルのscanNoテーブルと同じものが取得できるか確認
		/// </summary>
		[Test]
		public void ScanToRTime_Test()
		{
			Assert.That(_rawDataObjectLcd.ScanToRTime(out var rTime, 100), Is.EqualTo(IoModuleResult.SUCCESS));
			// Scan 100 is (100 − 1) / 3 = 33 full cycles after scan 1, and 33 × 309 = 10197.
			Assert.That(rTime, Is.EqualTo(10197));
		}

		/// <summary>
		/// GetTotalTimeメソッドのテスト
		/// </summary>
		[Test]
		public void GetTotalTime_Test()
		{
			// Testデータを実行した結果を見比べる、同じであればとりあえずセーフ
			Assert.That(_rawDataObjectLcd.GetTotalTime(), Is.EqualTo(149865));
			// 149865 = 485 × 309, the time of scan 1 + 485 × 3 = 1456, which is the last scan in
			// GetTotalScanNumber_Test.
			Assert.That(_rawDataObjectLrdz.GetTotalTime(), Is.EqualTo(149865));
		}

		/// <summary>
		/// GetSegmentMaxメソッドのテスト
		/// </summary>
		[Test]
		public void GetSegmentMax_Test()
		{
			// The sample holds a single segment, which bounds the segment loop in
			// CheckEqualityOfLcdLrdz_Test.
			Assert.That(_rawDataObjectLcd.GetSegmentMax(), Is.EqualTo(1));
			Assert.That(_rawDataObjectLrdz.GetSegmentMax(), Is.EqualTo(1));
		}

		/// <summary>
		/// GetLoopTopメソッドのテスト
		/// </summary>
		[Test]
		public void GetLoopTop_Test()
		{
			// Retention time 0 must map to loop top scan 1, the first scan of the first cycle.
			Assert.That(_rawDataObjectLcd.GetLoopTop(out var loopTop, 0), Is.EqualTo(IoModuleResult.SUCCESS));
			Assert.That(loopTop, Is.EqualTo(1));
		}

		/// <summary>
		/// GetMCbyRTメソッドのテスト
		/// </summary>
		[Test]
		public void GetMCbyRT_Test()
		{
			// LCD間での値を確認したいためlcdのみ
			MassChromatogramObject chromObject = new MassChromatogramObject();
			// The transition selects event 1 and channel 1 with StartMass 100; EndMass -1 is
			// passed as is.
			MzTransition transition = new MzTransition() { Event = 1, StartMass = 100, EndMass = -1, Channel = 1 };
			// Start and end retention times are both 60000.
			Assert.That(_rawDataObjectLcd.GetMCbyRT(chromObject, 1, 60000, 60000, transition), Is.EqualTo(IoModuleResult.SUCCESS));

			// 8960 is also the TIC maximum in GetTIC_Test.
			Assert.That(chromObject.MaxInt, Is.EqualTo(8960));
		}

		/// <summary>
		/// GetTotalScanNumberメソッドのテスト
		/// </summary>
		[Test]
		public void GetTotalScanNumber_Test()
		{
			// Both copies must report 1456 scans, the bound of the scan loops in
			// CheckEqualityOfLcdLrdz_Test.
			Assert.That(_rawDataObjectLcd.GetTotalScanNumber(), Is.EqualTo(1456));
			Assert.That(_rawDataObjectLrdz.GetTotalScanNumber(), Is.EqualTo(1456));
		}

		/// <summary>
		/// GetAveragedScanDataメソッドのテスト
		/// </summary>
		[Test]
		public void GetAveragedScanData_Test()
		{
			// The two lists are passed empty, and the scan list holds only scan 1.
			List<int> maList = new List<int>();
			List<int> miList = new List<int>();
			// ひとまず実行できることを確認
			Assert.That(_rawDataObjectLcd.GetAveragedScanData(out var spcObj, new List<uint>() { 1 }, true, maList, miList, false), Is.EqualTo(IoModuleResult.SUCCESS));
		}

		#region GetMIC系メソッド

		/// <summary>
		/// GetMICbyRTメソッドのテスト
		/// 実行できることを確認
		/// </summary>
		[Test]
		public void GetMICbyRT_Test()
		{
			MassChromatogramObject chromObject = new MassChromatogramObject();
			// Only the SUCCESS return is checked; the chromatogram contents are not asserted.
			Assert.That(_rawDataObjectLcd.GetMICbyRT(chromObject, 1, 100, 1, -1, 1), Is.EqualTo(IoModuleResult.SUCCESS));
		}

		#endregion

		/// <summary>
		/// ReleaseLargeMemoryメソッドのテスト
		/// </summary>
		[Test]
		public void ReleaseLargeMemory_Test()
		{
			// コード見る限りnull代入以外の処理がないため、実行できる＝OKとする
			// 名前に反してインスタンスの解放がされていないようです
			_rawDataObjectLcd.ReleaseLargeMemory();
			// The test passes as long as neither call throws, because it has no assertions.
			_rawDataObjectLrdz.ReleaseLargeMemory();
		}

		/// <summary>
		/// GetPrecursorListForDependentメソッドのテスト
		/// DDAではないデータに対してこのメソッドを呼ぶとクラッシュする
		/// </summary>
		[Ignore("DDAではないデータに対してこのメソッドを呼ぶとクラッシュする")]
		[Test]
		public void GetPrecursorListForDependent_Test()
		{
			Assert.That(_rawDataObjectLcd.GetPrecursorListForDependent(0, 100, 1, out var preScanList), Is.EqualTo(IoModuleResult.SUCCESS));
		}

		/// <summary>
		/// GetPreNextScanNoInSameEventメソッドのテスト
		/// isPreは単に出力の引数に反映されるだけなので試験項目に入れていません。
		/// LASで開発中見当たらないので試験の避による
		/// </summary>
		[Test]
		public void GetPreNextScanNoInSameEvent_Test()
		{
			// Scan 1 with the flag false must give UNEXPECTED_PARAMETER on both copies, so the two
			// readers reject the input the same way.
			Assert.That(_rawDataObjectLcd.GetPreNextScanNoInSameEvent(out var retScanNo, 1, false), Is.EqualTo(IoModuleResult.UNEXPECTED_PARAMETER));
			// データ齟齬を確認用
			Assert.That(_rawDataObjectLrdz.GetPreNextScanNoInSameEvent(out var retScanNo1, 1, false), Is.EqualTo(IoModuleResult.UNEXPECTED_PARAMETER));
		}

		/// <summary>
		/// OffMemoryRawDataメソッドのテスト
		/// コード見る限りnull代入以外の処理がないため、実行できる＝OKとする
		/// 名前に反してインスタンスの解放がされていないようなので本当にここを見ているか確認してください
		/// 記録されているアップデート内容はMemory上のほうにデータを読む、ファイルにダイレクトにアクセスしない
		/// </summary>
		[Test]
		public void OffMemoryRawData_Test()
		{
			_rawDataObjectLcd.OffMemoryRawData();
			// The test passes as long as neither call throws.
			_rawDataObjectLrdz.OffMemoryRawData();
		}

		/// <summary>
		/// GetMCメソッドのテスト
		/// </summary>
		[Test]
		public void GetMC_Test()
		{
			// LCD間での値を確認したいためlcdのみ
			// 主に最大値
			MassChromatogramObject chromObject = new MassChromatogramObject();
			MzTransition transition = new MzTransition() { Event = 1, StartMass = 100, EndMass = -1, Channel = 1 };
			// Unlike GetMCbyRT_Test, this asks for the range 0 to 60000, and it expects the same
			// maximum.
			Assert.That(_rawDataObjectLcd.GetMC(chromObject, 0, 60000, transition, false), Is.EqualTo(IoModuleResult.SUCCESS));

			// 8960 matches both GetTIC_Test and GetMCbyRT_Test.
			Assert.That(chromObject.MaxInt, Is.EqualTo(8960));
		}

		/// <summary>
		/// GetSpcListSpectrumWithSubtractInfoメソッドのテスト
		/// </summary>
		[Test]
		public void GetSpcListSpectrumWithSubtractInfo_Test()
		{
			//  GetSubtractedParam(out param)メソッドの中で例外が発生している
			Assert.That(_rawDataObjectLcd.GetSpcListSpectrumWithSubtractInfo(out var spcObj, new MassSpecListObject(), new List<MassSpecSubtractObject>(), false), Is.EqualTo(IoModuleResult.UNEXPECTED_PARAMETER));
			// Default list objects with an empty subtraction list must give UNEXPECTED_PARAMETER
			// for both readers.
			Assert.That(_rawDataObjectLrdz.GetSpcListSpectrumWithSubtractInfo(out var lrdzSpcObj, new MassSpecListObject(), new List<MassSpecSubtractObject>(), false), Is.EqualTo(IoModuleResult.UNEXPECTED_PARAMETER));
		}

		/// <summary>
		/// GetPrecursorListメソッドのテスト
		/// </summary>
		[Test]
		public void GetPrecursorList_Test()
		{
			// GetPrecursorListForIndependent(out List<int> mzList, ddaFilter)メソッドの中でエラー
			Assert.That(_rawDataObjectLcd.GetPrecursorList(new DdaPrecursorFilter(), out var data), Is.EqualTo(IoModuleResult.UNEXPECTED_PARAMETER));
			// A default DdaPrecursorFilter must give UNEXPECTED_PARAMETER for both readers.
			Assert.That(_rawDataObjectLrdz.GetPrecursorList(new DdaPrecursorFilter(), out var lrdzData), Is.EqualTo(IoModuleResult.UNEXPECTED_PARAMETER));
		}

		/// <summary>
		/// GetDependentScanListメソッドのテスト
		/// DDAではないデータに対してこのメソッドを呼ぶとクラッシュする
		/// おそらく同期つかめていない非同期内に処理を噛ませてから実行したためcrashしたと考える
		/// （あるブロック内の処理が終わってなければ実行不可というダイアログが出るはず）
		/// </summary>
		[Test]
		public void GetDependentScanList_Test()
		{
		}

		/// <summary>
		/// GetStartEndRTScanNoメソッドのテスト
		/// </summary>
		[Test]
		public void GetStartEndRTScanNo_Test()
		{
			// The first two outputs are retention times and the last two are scan numbers for
			// segment 1, event 1.
			Assert.That(_rawDataObjectLcd.GetStartEndRTScanNo(1, 1, out var sth, out var eth, out var sta, out var eta), Is.EqualTo(IoModuleResult.SUCCESS));
			// StartScanIndexとEndScanIndexがLcdファイルのScanList.binと大よそ一致するか
			Assert.That(sth, Is.EqualTo(0));
			// 149865 equals GetTotalTime, the time of the last scan.
			Assert.That(eth, Is.EqualTo(149865));
			Assert.That(sta, Is.EqualTo(1));
			// 1456 equals GetTotalScanNumber, so event 1 starts at scan 1 and ends at the last
			// scan.
			Assert.That(eta, Is.EqualTo(1456));
		}

		/// <summary>
		/// RTimeToScanメソッドのテスト
		/// ファイル内のvalSearchTableを触ってしまうので
		/// どこか正しくない結果が出るかもしれないなと思った。
		/// </summary>
		[Test]
		public void RTimeToScan_Test()
		{
			Assert.That(_rawDataObjectLcd.RTimeToScan(out var scan, 60000, 1), Is.EqualTo(IoModuleResult.SUCCESS));
			// 583 = 1 + 194 × 3, the event 1 scan at 194 × 309 = 59946, the last time not above
			// 60000.
			Assert.That(scan, Is.EqualTo(583));
		}

		/// <summary>
		/// GetMICのメソッドのテスト
		/// </summary>
		[Test]
		public void GetMIC_Test()
		{
			// LCD間での値を確認したいためlcdのみ
			MassChromatogramObject chromObject = new MassChromatogramObject();
			// Only the SUCCESS return is checked for event 1 at 60000.
			Assert.That(_rawDataObjectLcd.GetMIC(chromObject, 1, 60000, -1, 1), Is.EqualTo(IoModuleResult.SUCCESS));
		}

		/// <summary>
		/// ShiftScanOnConnectChromメソッドのテスト
		/// UnexpectedParameterが返ってくる
		/// </summary>
		[Test]
		public void ShiftScanOnConnectChrom_Test()
		{
			// isPre is passed by ref twice, so both ref int parameters refer to one variable.
			int isPre = 0;
			uint MinRet = 0;
			short MinEvt = 0;
			// With every value argument zero, both readers must return UNEXPECTED_PARAMETER.
			Assert.That(_rawDataObjectLcd.ShiftScanOnConnectChrom(0, 0, 0, 0, ref MinRet, ref isPre, ref MinEvt, ref isPre), Is.EqualTo(IoModuleResult.UNEXPECTED_PARAMETER));
			Assert.That(_rawDataObjectLrdz.ShiftScanOnConnectChrom(0, 0, 0, 0, ref MinRet, ref isPre, ref MinEvt, ref isPre), Is.EqualTo(IoModuleResult.UNEXPECTED_PARAMETER));
		}

		/// <summary>
		/// 多数のデータから各メソッドでそれぞれ同じ値が帰ってくることを確認するテスト
		/// 内部のデータ取得ロジックは同じなので値の格納されている領域へのアクセス方法が正しければ同じ値が帰ってくる
		/// LCDとLRDZ間のアクセス方法が正しいデータが取得出来ているのかという試験項目で理由は上記のとおり
		/// 全データをやるとかなり時間食われるのでここ以外の処理が正しいのは手計算で確認する必要があります
		/// </summary>
		[Test]
		public void CheckEqualityOfLcdLrdz_Test()
		{
			// The totals are asserted first because the loops below use the .lcd counts as bounds
			// for both readers.
			var numScan = _rawDataObjectLcd.GetTotalScanNumber();
			Assert.That(_rawDataObjectLrdz.GetTotalScanNumber(), Is.EqualTo(numScan));

			// The segment count bounds the second loop.
			var segmentMax = _rawDataObjectLcd.GetSegmentMax();
			Assert.That(_rawDataObjectLrdz.GetSegmentMax(), Is.EqualTo(segmentMax));
			// スキャン番号で判別している部分について生データの中身を確認しているわけではない

			for (uint TestScanNo = 1; TestScanNo <= numScan; TestScanNo++)
			{
				// 単純に登録されているスキャン番号でアクセスしているだけではなく登録されている全てのスキャン数を調査し
				// LCDからLRDZへの変換時にデータの配置が目隠しされることにより正しくデータを呼び出せなくなることを防いでいる
				_rawDataObjectLcd.GetSpectrumByScan(out var tlmLcdObj, TestScanNo, true);
				// The return codes of both calls are not asserted; the comparisons below assume
				// both objects were filled.
				_rawDataObjectLrdz.GetSpectrumByScan(out var tlmLrdzObj, TestScanNo, true);

				Assert.That(tlmLcdObj.SpecType, Is.EqualTo(tlmLrdzObj.SpecType));
				Assert.That(tlmLcdObj.MassStep, Is.EqualTo(tlmLrdzObj.MassStep));
				// DDAGeneration は-1の場合は比較しない
				if (tlmLcdObj.DDAGeneration != -1)
				{
					// Skipped when the .lcd value is -1, so for those scans the .lrdz value is not
					// compared.
					Assert.That(tlmLcdObj.DDAGeneration, Is.EqualTo(tlmLrdzObj.DDAGeneration));
				}

				Assert.That(tlmLcdObj.SegmentNo, Is.EqualTo(tlmLrdzObj.SegmentNo));
				Assert.That(tlmLcdObj.EventNo, Is.EqualTo(tlmLrdzObj.EventNo));
				// Is.EqualTo on collections compares element by element, so lists of different
				// length fail here.
				Assert.That(tlmLcdObj.PrecursorMzList, Is.EqualTo(tlmLrdzObj.PrecursorMzList));
				Assert.That(tlmLcdObj.ScanNo, Is.EqualTo(tlmLrdzObj.ScanNo));
				Assert.That(tlmLcdObj.RawStart, Is.EqualTo(tlmLrdzObj.RawStart));
				Assert.That(tlmLcdObj.RawEnd, Is.EqualTo(tlmLrdzObj.RawEnd));
				Assert.That(tlmLcdObj.BackScan, Is.EqualTo(tlmLrdzObj.BackScan));
				Assert.That(tlmLcdObj.BackStart, Is.EqualTo(tlmLrdzObj.BackStart));
				Assert.That(tlmLcdObj.BackEnd, Is.EqualTo(tlmLrdzObj.BackEnd));
				Assert.That(tlmLcdObj.BPMass, Is.EqualTo(tlmLrdzObj.BPMass));
				Assert.That(tlmLcdObj.BPInt, Is.EqualTo(tlmLrdzObj.BPInt));
				Assert.That(tlmLcdObj.ProfileMaxInt, Is.EqualTo(tlmLrdzObj.ProfileMaxInt));
				Assert.That(tlmLcdObj.TotalInt, Is.EqualTo(tlmLrdzObj.TotalInt));
				Assert.That(tlmLcdObj.PeakOffset, Is.EqualTo(tlmLrdzObj.PeakOffset));
				Assert.That(tlmLcdObj.IsCompensate, Is.EqualTo(tlmLrdzObj.IsCompensate));
				Assert.That(tlmLcdObj.PrecursorChargeState, Is.EqualTo(tlmLrdzObj.PrecursorChargeState));
				Assert.That(tlmLcdObj.PrecursorScanNo, Is.EqualTo(tlmLrdzObj.PrecursorScanNo));
				Assert.That(tlmLcdObj.EventExecNo, Is.EqualTo(tlmLrdzObj.EventExecNo));
				Assert.That(tlmLcdObj.EventMode, Is.EqualTo(tlmLrdzObj.EventMode));
				Assert.That(tlmLcdObj.AcqModeMz, Is.EqualTo(tlmLrdzObj.AcqModeMz));
				Assert.That(tlmLcdObj.AnalysisMode, Is.EqualTo(tlmLrdzObj.AnalysisMode));
				Assert.That(tlmLcdObj.RetentionTime, Is.EqualTo(tlmLrdzObj.RetentionTime));
				Assert.That(tlmLcdObj.IsProfileSaturated, Is.EqualTo(tlmLrdzObj.IsProfileSaturated));
				Assert.That(tlmLcdObj.Polarity, Is.EqualTo(tlmLrdzObj.Polarity));
				Assert.That(tlmLcdObj.IfKind, Is.EqualTo(tlmLrdzObj.IfKind));
				Assert.That(tlmLcdObj.IfDetail, Is.EqualTo(tlmLrdzObj.IfDetail));
				// Compared as collections, like the precursor list above.
				Assert.That(tlmLcdObj.SaturateList, Is.EqualTo(tlmLrdzObj.SaturateList));
				Assert.That(tlmLcdObj.AveragedScanList, Is.EqualTo(tlmLrdzObj.AveragedScanList));
				Assert.That(tlmLcdObj.CollisionEnergy, Is.EqualTo(tlmLrdzObj.CollisionEnergy));
				Assert.That(tlmLcdObj.IsMergedSpectrum, Is.EqualTo(tlmLrdzObj.IsMergedSpectrum));
				Assert.That(tlmLcdObj.BPMassHigh, Is.EqualTo(tlmLrdzObj.BPMassHigh));
				Assert.That(tlmLcdObj.StartCE, Is.EqualTo(tlmLrdzObj.StartCE));
				Assert.That(tlmLcdObj.EndCE, Is.EqualTo(tlmLrdzObj.EndCE));
				Assert.That(tlmLcdObj.AcqModeMzHigh, Is.EqualTo(tlmLrdzObj.AcqModeMzHigh));
				Assert.That(tlmLcdObj.QTransmissionWidthMz, Is.EqualTo(tlmLrdzObj.QTransmissionWidthMz));
				Assert.That(tlmLcdObj.IsCenterPrecursorMz, Is.EqualTo(tlmLrdzObj.IsCenterPrecursorMz));


				var listLcdObj = tlmLcdObj.CentroidList;
				var listLrdzObj = tlmLrdzObj.CentroidList;

				// CentroidList数が同じである
				Assert.That(listLcdObj.Count, Is.EqualTo(listLrdzObj.Count));

				// The loop uses the .lcd count, which was just asserted equal to the .lrdz count,
				// so the .lrdz index stays in range.
				for (int testNum = 0; testNum < listLcdObj.Count; testNum++)
				{
					Assert.That(listLcdObj[testNum].MassHigh, Is.EqualTo(listLrdzObj[testNum].MassHigh));
					Assert.That(listLcdObj[testNum].Intensity, Is.EqualTo(listLrdzObj[testNum].Intensity));
					Assert.That(listLcdObj[testNum].Mass, Is.EqualTo(listLrdzObj[testNum].Mass));
					Assert.That(listLcdObj[testNum].Q1Mass, Is.EqualTo(listLrdzObj[testNum].Q1Mass));
				}

				var profileListLcdObj = tlmLcdObj.ProfileList;
				var profileListLrdzObj = tlmLrdzObj.ProfileList;

				// ProfiletList数が同じである
				Assert.That(profileListLcdObj.Count, Is.EqualTo(profileListLrdzObj.Count));

				// The profile points are compared in the same order and with the same four fields
				// as the centroids.
				for (int testNum = 0; testNum < profileListLcdObj.Count; testNum++)
				{
					Assert.That(tlmLcdObj.ProfileList[testNum].Intensity, Is.EqualTo(tlmLrdzObj.ProfileList[testNum].Intensity));
					Assert.That(tlmLcdObj.ProfileList[testNum].Mass, Is.EqualTo(tlmLrdzObj.ProfileList[testNum].Mass));
					Assert.That(tlmLcdObj.ProfileList[testNum].MassHigh, Is.EqualTo(tlmLrdzObj.ProfileList[testNum].MassHigh));
					Assert.That(tlmLcdObj.ProfileList[testNum].Q1Mass, Is.EqualTo(tlmLrdzObj.ProfileList[testNum].Q1Mass));
				}
			}

			// The short counter runs from 1 up to the segment count; in this sample that is one
			// pass.
			for (short segNoTest = 1; segNoTest <= segmentMax; segNoTest++)
			{
				var evtCount = _rawDataObjectLcd.GetEventCount(segNoTest);
				Assert.That(_rawDataObjectLrdz.GetEventCount(segNoTest), Is.EqualTo(evtCount));

				// Events are numbered from 1 up to GetEventCount of the segment.
				for (short evtNoTest = 1; evtNoTest <= evtCount; evtNoTest++)
				{
					// segNolとevtNolの組み合わせで正しくロードできることを見る
					var retEvtNo = _rawDataObjectLcd.GetEventNo(segNoTest, evtNoTest);
					// The event number returned here, not the loop index, is passed to GetTIC
					// below.
					Assert.That(_rawDataObjectLrdz.GetEventNo(segNoTest, evtNoTest), Is.EqualTo(retEvtNo));

					// The first two outputs are retention times (0 and 149865 for segment 1, event
					// 1, per GetStartEndRTScanNo_Test) and serve as GetTIC's time range; the scan
					// numbers are not used.
					_rawDataObjectLcd.GetStartEndRTScanNo(segNoTest, evtNoTest, out var startScanIndex, out var endScanIndex, out var startScanNo, out var endScanNo);
					var mcobjLcd = new MassChromatogramObject();
					var mcobjLrdz = new MassChromatogramObject();

					// Both readers get identical arguments, so any difference comes from how each
					// file's data is accessed.
					_rawDataObjectLcd.GetTIC(mcobjLcd, startScanIndex, endScanIndex, retEvtNo);
					_rawDataObjectLrdz.GetTIC(mcobjLrdz, startScanIndex, endScanIndex, retEvtNo);
					Assert.That(mcobjLcd.DetectorID, Is.EqualTo(mcobjLrdz.DetectorID));

					Assert.That(mcobjLcd.ChromType, Is.EqualTo(mcobjLrdz.ChromType));
					Assert.That(mcobjLcd.ProcFlag, Is.EqualTo(mcobjLrdz.ProcFlag));
					// Range is compared with Is.EqualTo like the other scalar fields.
					Assert.That(mcobjLcd.Range, Is.EqualTo(mcobjLrdz.Range));

					// MzTransitionの全てのアクセス
					Assert.That(mcobjLcd.Transition.Serialize(), Is.EqualTo(mcobjLrdz.Transition.Serialize()));

					// MassChromatogramObjectの全てのアクセス
					Assert.That(mcobjLcd.Interval, Is.EqualTo(mcobjLrdz.Interval));
					Assert.That(mcobjLcd.TotalPoints, Is.EqualTo(mcobjLrdz.TotalPoints));
					Assert.That(mcobjLcd.StartPoint, Is.EqualTo(mcobjLrdz.StartPoint));
					Assert.That(mcobjLcd.EndPoint, Is.EqualTo(mcobjLrdz.EndPoint));
					Assert.That(mcobjLcd.StartRT, Is.EqualTo(mcobjLrdz.StartRT));
					Assert.That(mcobjLcd.EndRT, Is.EqualTo(mcobjLrdz.EndRT));
					Assert.That(mcobjLcd.MaxInt, Is.EqualTo(mcobjLrdz.MaxInt));
					Assert.That(mcobjLcd.MinInt, Is.EqualTo(mcobjLrdz.MinInt));
					Assert.That(mcobjLcd.Factor, Is.EqualTo(mcobjLrdz.Factor));
					Assert.That(mcobjLcd.ProbeType, Is.EqualTo(mcobjLrdz.ProbeType));
					Assert.That(mcobjLcd.Offset, Is.EqualTo(mcobjLrdz.Offset));
					Assert.That(mcobjLcd.Polarity, Is.EqualTo(mcobjLrdz.Polarity));
					Assert.That(mcobjLcd.MassStep, Is.EqualTo(mcobjLrdz.MassStep));
					// The intensity and time lists are compared as collections, so length and
					// order must both match.
					Assert.That(mcobjLcd.ChromIntList, Is.EqualTo(mcobjLrdz.ChromIntList));
					Assert.That(mcobjLcd.RetTimeList, Is.EqualTo(mcobjLrdz.RetTimeList));

					Assert.That(mcobjLcd.SaturateList, Is.EqualTo(mcobjLrdz.SaturateList));
					Assert.That(mcobjLcd.AnalysisMode, Is.EqualTo(mcobjLrdz.AnalysisMode));
					Assert.That(mcobjLcd.IfKind, Is.EqualTo(mcobjLrdz.IfKind));
					Assert.That(mcobjLcd.IfDetail, Is.EqualTo(mcobjLrdz.IfDetail));
					Assert.That(mcobjLcd.IsCombined, Is.EqualTo(mcobjLrdz.IsCombined));
					Assert.That(mcobjLcd.AreaCalcMode, Is.EqualTo(mcobjLrdz.AreaCalcMode));
					Assert.That(mcobjLcd.MinInterval, Is.EqualTo(mcobjLrdz.MinInterval));
					Assert.That(mcobjLcd.IsSameInterval, Is.EqualTo(mcobjLrdz.IsSameInterval));
					// ReadChromData()はしていないのでUsingStatusはfalse
					Assert.That(mcobjLcd.IsUseMassChromData, Is.EqualTo(mcobjLrdz.IsUseMassChromData));
				}
			}

			// スキャン番号ごとの保持時間とループ先頭のスキャン番号を比較
			for (uint testScanNo = 1; testScanNo <= numScan; testScanNo++)
			{
				// The last loop checks that each scan number maps to the same retention time in
				// both files.
				_rawDataObjectLcd.ScanToRTime(out var lcdRTime, testScanNo);
				_rawDataObjectLrdz.ScanToRTime(out var lrdzRTime, testScanNo);
				Assert.That(lcdRTime, Is.EqualTo(lrdzRTime));

				// Each scan's own retention time is fed to GetLoopTop, so the time-to-loop-top
				// mapping is checked once per scan.
				_rawDataObjectLcd.GetLoopTop(out var lcdLoopTop, lcdRTime);
				_rawDataObjectLrdz.GetLoopTop(out var lrdzLoopTop, lrdzRTime);
				Assert.That(lcdLoopTop, Is.EqualTo(lrdzLoopTop));
			}
		}

		/// <summary>
		/// GetMCの結果がLCDとLRDZで同じになることを確認するテスト
		/// </summary>
		[Test]
		[Ignore("MSにはm/zなどを入力しないといけないので、標準では実行しません。データに合わせて設定してください。")]
		public void CheckMCEqualityOfLcdLrdz_Test()
		{
			var mcobjLcd = new MassChromatogramObject();
			var mcobjLrdz = new MassChromatogramObject();
			int startTime = 0;
			int endTime = 60000;
			// The transition covers masses 10 to 1000 on event 1, channel 1; the values have to
			// suit the data being compared.
			MzTransition transition = new MzTransition() { Event = 1, StartMass = 10, EndMass = 1000, Channel = 1 };

			// Return codes are not checked; only the filled objects are compared below.
			_rawDataObjectLcd.GetMC(mcobjLcd, startTime, endTime, transition, false);
			_rawDataObjectLrdz.GetMC(mcobjLrdz, startTime, endTime, transition, false);

			Assert.That(mcobjLcd.DetectorID, Is.EqualTo(mcobjLrdz.DetectorID));
			Assert.That(mcobjLcd.ChromType, Is.EqualTo(mcobjLrdz.ChromType));
			Assert.That(mcobjLcd.ProcFlag, Is.EqualTo(mcobjLrdz.ProcFlag));
			Assert.That(mcobjLcd.Range, Is.EqualTo(mcobjLrdz.Range));

			// MzTransitionの全てのアクセス
			Assert.That(mcobjLcd.Transition.Serialize(), Is.EqualTo(mcobjLrdz.Transition.Serialize()));

			// MassChromatogramObjectの全てのアクセス
			Assert.That(mcobjLcd.Interval, Is.EqualTo(mcobjLrdz.Interval));
			Assert.That(mcobjLcd.TotalPoints, Is.EqualTo(mcobjLrdz.TotalPoints));
			Assert.That(mcobjLcd.StartPoint, Is.EqualTo(mcobjLrdz.StartPoint));
			Assert.That(mcobjLcd.EndPoint, Is.EqualTo(mcobjLrdz.EndPoint));
			Assert.That(mcobjLcd.StartRT, Is.EqualTo(mcobjLrdz.StartRT));
			Assert.That(mcobjLcd.EndRT, Is.EqualTo(mcobjLrdz.EndRT));
			Assert.That(mcobjLcd.MaxInt, Is.EqualTo(mcobjLrdz.MaxInt));
			Assert.That(mcobjLcd.MinInt, Is.EqualTo(mcobjLrdz.MinInt));
			Assert.That(mcobjLcd.Factor, Is.EqualTo(mcobjLrdz.Factor));
			Assert.That(mcobjLcd.ProbeType, Is.EqualTo(mcobjLrdz.ProbeType));
			Assert.That(mcobjLcd.Offset, Is.EqualTo(mcobjLrdz.Offset));
			Assert.That(mcobjLcd.Polarity, Is.EqualTo(mcobjLrdz.Polarity));
			Assert.That(mcobjLcd.MassStep, Is.EqualTo(mcobjLrdz.MassStep));
			Assert.That(mcobjLcd.ChromIntList, Is.EqualTo(mcobjLrdz.ChromIntList));
			Assert.That(mcobjLcd.RetTimeList, Is.EqualTo(mcobjLrdz.RetTimeList));

			Assert.That(mcobjLcd.SaturateList, Is.EqualTo(mcobjLrdz.SaturateList));
			Assert.That(mcobjLcd.AnalysisMode, Is.EqualTo(mcobjLrdz.AnalysisMode));
			Assert.That(mcobjLcd.IfKind, Is.EqualTo(mcobjLrdz.IfKind));
			Assert.That(mcobjLcd.IfDetail, Is.EqualTo(mcobjLrdz.IfDetail));
			Assert.That(mcobjLcd.IsCombined, Is.EqualTo(mcobjLrdz.IsCombined));
			Assert.That(mcobjLcd.AreaCalcMode, Is.EqualTo(mcobjLrdz.AreaCalcMode));
			Assert.That(mcobjLcd.MinInterval, Is.EqualTo(mcobjLrdz.MinInterval));
			Assert.That(mcobjLcd.IsSameInterval, Is.EqualTo(mcobjLrdz.IsSameInterval));
			Assert.That(mcobjLcd.IsUseMassChromData, Is.EqualTo(mcobjLrdz.IsUseMassChromData));
		}
		#endregion
	}
}
