/*
 * Holds one device's inspection results as a protobuf message: a profile, a list of update log
 * entries, and eighteen category objects, each with its own result. OverAllResult derives a single
 * verdict from the categories every time it is read. When the instance is built with the history
 * flag set, fifty observers watch the elements' UpdateDateTime values and append a ResultUpdateLog
 * to History whenever one is seen to change to a value that passes the IsInitialized filter.
 * LoadFromFile reads a JSON file, clears this instance and merges the parsed copy into the
 * existing objects, while SaveToFile and RemoveFile write and delete such files. WriteTo,
 * CalculateSize and MergeFrom(CodedInputStream) must agree on the same tag numbers for the binary
 * form.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Google.Protobuf;
using Calvetix.SYLEDOR.Device;
using Calvetix.SYLEDOR.MaintenanceTool;
using System.Reactive.Linq;
using System.Text;
using Reactive.Bindings.ObjectExtensions;

namespace Calvetix.SYLEDOR.MaintenanceTool
{
    /// <summary>
    /// A protobuf message with hand-added members: the overall verdict, history recording, and JSON
    /// file load, save and delete. The field-number constants fix the binary wire format, so
    /// changing one breaks reading previously written binary data. JSON files use field names
    /// instead of numbers.
    /// </summary>
    public sealed class InspectionResultSummary : IMessage<InspectionResultSummary>, IMessage, IEquatable<InspectionResultSummary>, IDeepCloneable<InspectionResultSummary> {
        /// <summary>
        /// The tag for this field is 1 × 8 + 2 = 10. That is the value WriteTo writes before
        /// Profile and the case MergeFrom(CodedInputStream) matches for it.
        /// </summary>
        public const int ProfileFieldNumber = 1;
        /// <summary>
        /// OnConstruction fills this in, so it is normally non-null. It becomes null only through
        /// the setter or by copying a summary whose profile_ was null, and WriteTo then leaves
        /// field 1 out.
        /// </summary>
        private InspectionProfile profile_;
        /// <summary>
        /// History is field 5 even though it sits between fields 1 and 10. Its tag 42 must match
        /// both the codec at the bottom and the case in MergeFrom(CodedInputStream).
        /// </summary>
        public const int HistoryFieldNumber = 5;
        /// <summary>
        /// Field 10 gives tag 82, which is below 128. It is the last field here whose tag fits in a
        /// single byte, so CalculateSize counts 1 for it.
        /// </summary>
        public const int HeaterResistanceFieldNumber = 10;
        /// <summary>
        /// OverAllResult reads this object's OverAllResult, and two history observers watch it, one
        /// per heater element.
        /// </summary>
        private HeaterResistanceInspectionResults heaterResistance_;
        /// <summary>
        /// Field 20 gives tag 162, the first two-byte tag. WriteTo writes it as 162, 1 and
        /// CalculateSize counts 2 for it.
        /// </summary>
        public const int SafetyTestFieldNumber = 20;
        /// <summary>
        /// Its two tests, GroundBondTest and WithstandVoltageTest, each have their own history
        /// observer.
        /// </summary>
        private SafetyTestInspectionResults safetyTest_;
        /// <summary>
        /// Field 30: tag 242, written as 242, 1.
        /// </summary>
        public const int MainPowerSwitchFieldNumber = 30;
        /// <summary>
        /// This is a bare CheckResultElement, so the verdict reads its Result rather than an
        /// OverAllResult, and its own UpdateDateTime is the one watched for history. The same holds
        /// for led_, gasLeak_, accessoriesWashing_ and frontPowerSwitch_.
        /// </summary>
        private CheckResultElement mainPowerSwitch_;
        /// <summary>
        /// Field 40: tag 322, written as 194, 2. The bytes come from 322 &amp; 0x7F = 66, then 66 |
        /// 0x80 = 194, and 322 &gt;&gt; 7 = 2.
        /// </summary>
        public const int LedFieldNumber = 40;
        private CheckResultElement led_;
        /// <summary>
        /// Field 50: tag 402, written as 146, 3.
        /// </summary>
        public const int GasLeakFieldNumber = 50;
        private CheckResultElement gasLeak_;
        /// <summary>
        /// Field 60: tag 482, written as 226, 3.
        /// </summary>
        public const int RfFieldNumber = 60;
        /// <summary>
        /// Three RF elements are watched: QArrayRf, MultipoleRf and QpRf.
        /// </summary>
        private RFInspectionResults rf_;
        /// <summary>
        /// Field 70: tag 562, written as 178, 4.
        /// </summary>
        public const int GasFieldNumber = 70;
        private GasInspectionResults gas_;
        /// <summary>
        /// Field 80: tag 642, written as 130, 5.
        /// </summary>
        public const int TemperatureFieldNumber = 80;
        private TemperatureInspectionResults temperature_;
        /// <summary>
        /// Field 90: tag 722, written as 210, 5.
        /// </summary>
        public const int PreampFieldNumber = 90;
        private PreampInspectionResults preamp_;
        /// <summary>
        /// Field 100: tag 802, written as 162, 6.
        /// </summary>
        public const int AutoTuningFieldNumber = 100;
        /// <summary>
        /// Eight of its elements have history observers, more than any other category except
        /// SnOthers.
        /// </summary>
        private AutoTuningInspectionResults autoTuning_;
        /// <summary>
        /// Field 110: tag 882, written as 242, 6.
        /// </summary>
        public const int VacuumFieldNumber = 110;
        private VacuumInspectionResults vacuum_;
        /// <summary>
        /// Field 120: tag 962, written as 194, 7.
        /// </summary>
        public const int AcquisitionFieldNumber = 120;
        private AcquisitionInspectionResults acquisition_;
        /// <summary>
        /// Field 130: tag 1042, written as 146, 8.
        /// </summary>
        public const int BackgroundFieldNumber = 130;
        private BackgroundInspectionResults background_;
        /// <summary>
        /// Field 140: tag 1122, written as 226, 8.
        /// </summary>
        public const int ProtectFuncFieldNumber = 140;
        private ProtectFuncInspectionResults protectFunc_;
        /// <summary>
        /// Field 150: tag 1202, written as 178, 9.
        /// </summary>
        public const int InterfaceFieldNumber = 150;
        /// <summary>
        /// Only its DuisIdentification element is watched for history.
        /// </summary>
        private IFIdentificationInspectionResults interface_;
        /// <summary>
        /// Field 160: tag 1282, written as 130, 10.
        /// </summary>
        public const int AccessoriesWashingFieldNumber = 160;
        private CheckResultElement accessoriesWashing_;
        /// <summary>
        /// Field 170: tag 1362, written as 210, 10.
        /// </summary>
        public const int FrontPowerSwitchFieldNumber = 170;
        private CheckResultElement frontPowerSwitch_;
        /// <summary>
        /// This is the highest field number here. Any field number up to 2047 keeps its tag within
        /// two varint bytes, so the fixed 2 in CalculateSize still holds. Field 2048 gives 2048 × 8
        /// = 16384, which would need three bytes.
        /// </summary>
        public const int SnOthersFieldNumber = 180;
        /// <summary>
        /// Nine of its elements are watched for history, the most of any category.
        /// </summary>
        private SN_OthersInspectionResults snOthers_;

        /// <summary>
        /// 全体の判定結果
        /// ①～⑳の全ての点検項目において、いずれも成功している場合：Success
        /// 及びいずれかが失敗している場合：Failure
        /// 結果が未確定の項目がある場合：NotInspected
        /// 原則としてFailureの1件でも存在すればFailure
        /// </summary>
        public InspectionResult OverAllResult
        {
            // The verdict is computed on every read from the current category results and is never
            // stored. It is therefore neither serialized nor part of Equals or GetHashCode.
            get
            { 
                // Success needs all eighteen categories to succeed. Profile and History are never
                // checked, so they cannot affect the verdict. Every category object must be
                // non-null, because a null one throws NullReferenceException here and in the two
                // branches below.
                if(this.HeaterResistance.OverAllResult.IsSucceeded() && 
                    this.SafetyTest.OverAllResult.IsSucceeded() && 
                    this.MainPowerSwitch.Result.IsSucceeded() && 
                    this.Led.Result.IsSucceeded() &&
                    this.GasLeak.Result.IsSucceeded() &&
                    this.Rf.OverAllResult.IsSucceeded() && 
                    this.Gas.OverAllResult.IsSucceeded() && 
                    this.Temperature.OverAllResult.IsSucceeded() && 
                    this.Preamp.OverAllResult.IsSucceeded() && 
                    this.AutoTuning.OverAllResult.IsSucceeded() &&
                    this.Vacuum.OverAllResult.IsSucceeded() && 
                    this.Acquisition.OverAllResult.IsSucceeded() &&
                    this.Background.OverAllResult.IsSucceeded() && 
                    this.ProtectFunc.OverAllResult.IsSucceeded() && 
                    this.Interface.OverAllResult.IsSucceeded() && 
                    this.AccessoriesWashing.Result.IsSucceeded() && 
                    this.FrontPowerSwitch.Result.IsSucceeded() && 
                    this.SnOthers.OverAllResult.IsSucceeded() )
                {
                    // IsSucceeded is evaluated left to right and stops at the first category that
                    // has not succeeded. The failure test below then starts again from
                    // HeaterResistance.
                    return InspectionResult.Success;
                }
                else if(this.HeaterResistance.OverAllResult.IsFailed() ||
                    this.SafetyTest.OverAllResult.IsFailed() ||
                    this.MainPowerSwitch.Result.IsFailed() ||
                    this.Led.Result.IsFailed() ||
                    this.GasLeak.Result.IsFailed() ||
                    this.Rf.OverAllResult.IsFailed() ||
                    this.Gas.OverAllResult.IsFailed() ||
                    this.Temperature.OverAllResult.IsFailed() ||
                    this.Preamp.OverAllResult.IsFailed() ||
                    this.AutoTuning.OverAllResult.IsFailed() ||
                    this.Vacuum.OverAllResult.IsFailed() ||
                    this.Acquisition.OverAllResult.IsFailed() ||
                    this.Background.OverAllResult.IsFailed() ||
                    this.ProtectFunc.OverAllResult.IsFailed() ||
                    this.Interface.OverAllResult.IsFailed() ||
                    this.AccessoriesWashing.Result.IsFailed() ||
                    this.FrontPowerSwitch.Result.IsFailed() ||
                    this.SnOthers.OverAllResult.IsFailed())
                {
                    // Only one category's result is returned: the first failing one in this fixed
                    // order, from HeaterResistance through SnOthers. That category's own value is
                    // passed through rather than a fixed Failure, so whatever value IsFailed
                    // accepts reaches the caller unchanged. Reordering this chain changes which
                    // category wins when several have failed.
                    return (this.HeaterResistance.OverAllResult.IsFailed() ? this.HeaterResistance.OverAllResult :
                        this.SafetyTest.OverAllResult.IsFailed() ? this.SafetyTest.OverAllResult :
                        this.MainPowerSwitch.Result.IsFailed() ? this.MainPowerSwitch.Result :
                        this.Led.Result.IsFailed() ? this.Led.Result :
                        this.GasLeak.Result.IsFailed() ? this.GasLeak.Result :
                        this.Rf.OverAllResult.IsFailed() ? this.Rf.OverAllResult :
                        this.Gas.OverAllResult.IsFailed() ? this.Gas.OverAllResult :
                        this.Temperature.OverAllResult.IsFailed() ? this.Temperature.OverAllResult :
                        this.Preamp.OverAllResult.IsFailed() ? this.Preamp.OverAllResult :
                        this.AutoTuning.OverAllResult.IsFailed() ? this.AutoTuning.OverAllResult :
                        this.Vacuum.OverAllResult.IsFailed() ? this.Vacuum.OverAllResult :
                        this.Acquisition.OverAllResult.IsFailed() ? this.Acquisition.OverAllResult :
                        this.Background.OverAllResult.IsFailed() ? this.Background.OverAllResult :
                        this.ProtectFunc.OverAllResult.IsFailed() ? this.ProtectFunc.OverAllResult :
                        this.Interface.OverAllResult.IsFailed() ? this.Interface.OverAllResult :
                        this.AccessoriesWashing.Result.IsFailed() ? this.AccessoriesWashing.Result :
                        this.FrontPowerSwitch.Result.IsFailed() ? this.FrontPowerSwitch.Result :
                        this.SnOthers.OverAllResult);
                }
                else
                {
                    // This branch is reached when nothing has failed but at least one category has
                    // not succeeded. For example, seventeen successes and one category not yet run
                    // give NotInspected.
                    return InspectionResult.NotInspected;
                }
            }

        }

        /// <summary>
        /// 更新履歴 (protobufではrepeated field)
        /// ①～⑳の実施の都度、protobufで用意している該当実施時間・測定値ともに上書きし、本フィールドに行追加する
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<ResultUpdateLog> history_ = new Google.Protobuf.Collections.RepeatedField<ResultUpdateLog>();


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isRegisterHistory">更新履歴計上フラグ</param>
        public InspectionResultSummary(bool isRegisterHistory) {
            // OnConstruction must run before RegisterHistorySubscriber, because every observer's
            // selector reads through the category objects created here.
            OnConstruction();
            // フラグに応じて更新履歴指定の    
            if (isRegisterHistory) {
                // History is recorded only when this constructor is called with true. The
                // parameterless constructor, the copy constructor, Clone and Parser never register
                // observers, so copies and parsed instances never add history entries on their
                // own.
                RegisterHistorySubscriber();
            }
        }

        /// Clearメソッド
        public void Clear() {
            // Each category object is reset in place rather than replaced, so observers and
            // outside references still point at the same objects. Every category must be non-null.
            Profile.Clear();
            // Emptying History also drops entries that this instance's observers recorded. The
            // observers stay subscribed, though, and keep adding entries after Clear.
            History.Clear();
            // From here on, each category's own Clear decides what its reset state is, including
            // the UpdateDateTime values the observers watch.
            HeaterResistance.Clear();
            SafetyTest.Clear();
            MainPowerSwitch.Clear();
            Led.Clear();
            GasLeak.Clear();
            Rf.Clear();
            Gas.Clear();
            Temperature.Clear();
            Preamp.Clear();
            AutoTuning.Clear();
            Vacuum.Clear();
            Acquisition.Clear();
            Background.Clear();
            ProtectFunc.Clear();
            Interface.Clear();
            AccessoriesWashing.Clear();
            FrontPowerSwitch.Clear();
            // Each call touches only its own object, so the order of these calls does not change
            // the result.
            SnOthers.Clear();
        }

        /// <summary>
        /// ファイルからロードしてくるメソッド
        /// </summary>
        /// <param name="path">json形式ファイルのパス</param>
        /// <returns>読み込めたかどうか</returns>
        public bool LoadFromFile(string path) {
            // A missing file returns false before anything is cleared, so the current results stay
            // as they were.
            if(File.Exists(path)) {
                // ReadAllText also recognizes a byte order mark at the start of the file and keeps
                // it out of content.
                string content = File.ReadAllText(path, Encoding.UTF8);
                // もし中身がなければファイルなしと判定
                if(content == "") {
                    // Only a file of zero characters counts as empty; one holding only spaces or a
                    // newline goes on to the parser. Nothing has been cleared yet at this point,
                    // so the earlier results survive.
                    return false;
                }
                // Clear runs before the file is parsed and merged. Protobuf MergeFrom only
                // overwrites the values present in the source, so without Clear any value missing
                // from the file would keep its old content. It also empties History, so the
                // history left afterwards is exactly the file's, because MergeFrom appends
                // history. If Parse throws on invalid JSON, the summary has already been cleared
                // and stays that way.
                Clear();
                // JsonParser.Default rejects field names this message does not know. A file
                // containing extra fields therefore fails here instead of loading partly.
                InspectionResultSummary temp = JsonParser.Default.Parse<InspectionResultSummary>(content);
                // The parsed temp object comes from the parameterless constructor, so it never
                // records history itself. Merging copies its values into the existing category
                // objects instead of replacing them, so observers registered on this instance keep
                // watching the same objects.
                MergeFrom(temp);

                // True means the file existed, was non-empty and parsed. It says nothing about
                // which categories the file actually contained.
                return true;
            }

            // False is also returned for a null path or a path naming a directory, since
            // File.Exists is false for both.
            return false;
        }

        /// <summary>
        /// JsonFormatter.Default leaves out fields that hold their default values, so the file
        /// lists only set values. When the file is read back, LoadFromFile's Clear is what turns
        /// the missing ones back into defaults.
        /// </summary>
        public bool SaveToFile(string path) {
            // File.Create replaces any existing file, truncating it to zero length before writing.
            // Failures such as a missing directory or an access error come out as exceptions,
            // because true is the only value ever returned.
            using (FileStream writer = File.Create(path)) {
                // ファイルの書き出し処理
                string content = JsonFormatter.Default.Format(this);
                // GetBytes does not emit the byte order mark that UTF8Encoding(true) describes;
                // only GetPreamble returns it. The file therefore begins directly with the JSON
                // text.
                Byte[] info = new UTF8Encoding(true).GetBytes(content);

                // The whole array goes out in one call. Leaving the using block flushes and closes
                // the stream, also when Write throws.
                writer.Write(info, 0, info.Length);
            }

            // By the time true is returned, the stream has been closed, so the file is fully
            // written for the next reader.
            return true;
        }

        /// <summary>
        /// ファイルの読み込み後に
        /// 該当ファイルを削除してしまうメソッド
        /// </summary>
        public bool RemoveFile(string path) {
            // Deleting a file that does not exist is treated as success. True is returned either
            // way, and failures while deleting come out as exceptions.
            if(File.Exists(path)) {
                // Checking first also keeps File.Delete from being called when the directory
                // itself is missing, a case in which File.Delete would throw.
                File.Delete(path);
            }

            return true;
        }

        /// <summary>
        /// 更新履歴計上を可能とするための
        /// 各判定対象の最終測定時間が更新された時に
        /// 更新履歴に更新した内容を追加するような設定をするメソッド
        /// </summary>
        private void RegisterHistorySubscriber() {

            // 加熱器組立品温度検出値
            this.ObserveEveryValueChanged(_ => HeaterResistance.CartridgeHeaterAssy.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // The log entry is built from the element object as it is when the change is seen,
                // tagged with its InspectionItem so entries from different checks can be told
                // apart.
                History.Add(new ResultUpdateLog(HeaterResistance.CartridgeHeaterAssy, InspectionItem.CartridgeHeaterAssy));
            });

            // ESIヒータ温度異常検出動作確認
            this.ObserveEveryValueChanged(_ => HeaterResistance.EsiHeaterAssy.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // Each selector reads through the category property every time it is evaluated. If
                // HeaterResistance is given a new object, this observer follows the new object's
                // element.
                History.Add(new ResultUpdateLog(HeaterResistance.EsiHeaterAssy, InspectionItem.EsiHeaterAssy));
            });

            // 安全試験 保護接地連続性試験（セーフティ試験①）
            this.ObserveEveryValueChanged(_ => SafetyTest.GroundBondTest.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // The two safety tests are watched separately, so running both adds two History
                // entries, one per test.
                History.Add(new ResultUpdateLog(SafetyTest.GroundBondTest, InspectionItem.SafetyGroundBond));
            });

            // 安全試験 絶縁抵抗試験（セーフティ試験②）
            this.ObserveEveryValueChanged(_ => SafetyTest.WithstandVoltageTest.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // Every accepted change adds a new entry. Repeating this test with a fresh
                // timestamp adds a second entry and leaves the first in place.
                History.Add(new ResultUpdateLog(SafetyTest.WithstandVoltageTest, InspectionItem.SafetyWithstandVoltage));
            });

            // 主電源スイッチ
            this.ObserveEveryValueChanged(_ => MainPowerSwitch.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // Here the watched timestamp and the logged element belong to the same object, the
                // category itself, because MainPowerSwitch is a single element.
                History.Add(new ResultUpdateLog(MainPowerSwitch, InspectionItem.MainPowerSwitch));
            });

            // POWER LED、RUN LED、READY LED
            this.ObserveEveryValueChanged(_ => Led.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // One element stands for all three LEDs, so they share one timestamp and produce
                // one entry per change.
                History.Add(new ResultUpdateLog(Led, InspectionItem.Led));
            });

            // アルゴンガスリークセンサー
            this.ObserveEveryValueChanged(_ => GasLeak.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // The filter looks only at the timestamp value, not at what set it. A timestamp
                // written by MergeFrom during LoadFromFile passes the same test as one written by
                // a new check.
                History.Add(new ResultUpdateLog(GasLeak, InspectionItem.GasLeak));
            });

            // 電源制御基板RF 四重極用RF
            this.ObserveEveryValueChanged(_ => Rf.QArrayRf.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // The RF, gas and temperature items share the GasTempRf prefix in InspectionItem.
                // That value, not the category, is what tells their entries apart in History.
                History.Add(new ResultUpdateLog(Rf.QArrayRf, InspectionItem.GasTempRfQarrayRf));
            });

            // 電源制御基板RF 多重極用RF
            this.ObserveEveryValueChanged(_ => Rf.MultipoleRf.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // Multipole RF is logged under its own item, apart from the other two RF elements.
                History.Add(new ResultUpdateLog(Rf.MultipoleRf, InspectionItem.GasTempRfMultipoleRf));
            });

            // 電源制御基板RF 前置四重極RF
            this.ObserveEveryValueChanged(_ => Rf.QpRf.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(Rf.QpRf, InspectionItem.GasTempRfQpRf));
            });

            // ガス流量 ネブライジングガス
            this.ObserveEveryValueChanged(_ => Gas.NebulizingGas.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // The four gas flows each have an observer, so measuring all four adds four
                // entries.
                History.Add(new ResultUpdateLog(Gas.NebulizingGas, InspectionItem.GasTempRfNebulizingGas));
            });

            // ガス流量 補助ネブライジングガス
            this.ObserveEveryValueChanged(_ => Gas.SubNebulizingGas.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(Gas.SubNebulizingGas, InspectionItem.GasTempRfSubNebulizingGas));
            });

            // ガス流量 乾燥ガス
            this.ObserveEveryValueChanged(_ => Gas.DryingGas.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(Gas.DryingGas, InspectionItem.GasTempRfDryingGas));
            });

            // ガス流量 加熱ガス
            this.ObserveEveryValueChanged(_ => Gas.HeatingGas.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(Gas.HeatingGas, InspectionItem.GasTempRfHeatingGas));
            });

            // 温度 加熱ガスヒータ
            this.ObserveEveryValueChanged(_ => Temperature.HeatingGasHeater.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // Temperature has four watched elements: HeatingGasHeater, DlHeater, Q1Rfc and
                // InstrumentAmbient.
                History.Add(new ResultUpdateLog(Temperature.HeatingGasHeater, InspectionItem.GasTempRfHeatingGasHeater));
            });

            // 温度 DLヒータ
            this.ObserveEveryValueChanged(_ => Temperature.DlHeater.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(Temperature.DlHeater, InspectionItem.GasTempRfDlHeater));
            });

            // 温度 Q1ロッドヒータ
            this.ObserveEveryValueChanged(_ => Temperature.Q1Rfc.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // The property is Q1Rfc, but the item is GasTempRfQ1RfcHeater. Code reading
                // History must match on the item value, not on the property name.
                History.Add(new ResultUpdateLog(Temperature.Q1Rfc, InspectionItem.GasTempRfQ1RfcHeater));
            });

            // 温度 装置内
            this.ObserveEveryValueChanged(_ => Temperature.InstrumentAmbient.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(Temperature.InstrumentAmbient, InspectionItem.GasTempRfInstrumentAmbient));
            });

            // プリアンプ ゼロ強度
            this.ObserveEveryValueChanged(_ => Preamp.IntensityRange.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // Likewise, IntensityRange is logged as PreampZeroIntensity.
                History.Add(new ResultUpdateLog(Preamp.IntensityRange, InspectionItem.PreampZeroIntensity));
            });

            // プリアンプ ゼロノイズ
            this.ObserveEveryValueChanged(_ => Preamp.Noise.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(Preamp.Noise, InspectionItem.PreampZeroNoise));
            });

            // オートチューニング電流
            this.ObserveEveryValueChanged(_ => AutoTuning.InterfaceCurrentUA.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // This is the first of eight AutoTuning observers. Each element keeps its own
                // timestamp, so one tuning run can add up to eight entries.
                History.Add(new ResultUpdateLog(AutoTuning.InterfaceCurrentUA, InspectionItem.AutotuningCurrent));
            });

            // オートチューニング 検出器高電圧 正
            this.ObserveEveryValueChanged(_ => AutoTuning.DetectorHvKVPositive.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // Only the positive detector voltage element is watched here, and it is logged as
                // AutotuningDetectorPositive.
                History.Add(new ResultUpdateLog(AutoTuning.DetectorHvKVPositive, InspectionItem.AutotuningDetectorPositive));
            });

            // オートチューニング 陽イオン 半値幅
            this.ObserveEveryValueChanged(_ => AutoTuning.PeakWidth.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(AutoTuning.PeakWidth, InspectionItem.AutotuningPeakWidth));
            });

            // オートチューニング 陽イオン 低質量温度 マスアキュラシ
            this.ObserveEveryValueChanged(_ => AutoTuning.LowMassAccuracy.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(AutoTuning.LowMassAccuracy, InspectionItem.AutotuningLowMassAccuracy));
            });

            // オートチューニング 陽イオン 高質量温度 マスアキュラシ
            this.ObserveEveryValueChanged(_ => AutoTuning.HighMassAccuracy.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(AutoTuning.HighMassAccuracy, InspectionItem.AutotuningHighMassAccuracy));
            });

            // オートチューニング 陽イオン ピーク形状
            this.ObserveEveryValueChanged(_ => AutoTuning.PeakShape.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // PeakShape and its two sub-measures, valley height and intensity rate, are three
                // separate elements. A peak-shape run whose three timestamps all change adds three
                // entries.
                History.Add(new ResultUpdateLog(AutoTuning.PeakShape, InspectionItem.AutotuningPeakShape));
            });

            // オートチューニング ピーク形状 ピーク谷高さ
            this.ObserveEveryValueChanged(_ => AutoTuning.PeakShapeValleyHeight.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(AutoTuning.PeakShapeValleyHeight, InspectionItem.AutotuningPeakShapeValleyHeight));
            });

            // オートチューニング ピーク形状 ピーク強度比
            this.ObserveEveryValueChanged(_ => AutoTuning.PeakShapeIntensityRate.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(AutoTuning.PeakShapeIntensityRate, InspectionItem.AutotuningPeakShapeIntensityRate));
            });

            // 真空度 ピラニゲージ1
            this.ObserveEveryValueChanged(_ => Vacuum.PiraniGauge.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // The two vacuum gauges are logged as PiraniGauge and IonGauge, items without a
                // category prefix.
                History.Add(new ResultUpdateLog(Vacuum.PiraniGauge, InspectionItem.PiraniGauge));
            });

            // 真空度 ペニングゲージ1
            this.ObserveEveryValueChanged(_ => Vacuum.IonGauge.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(Vacuum.IonGauge, InspectionItem.IonGauge));
            });

            // 装置取込 レセルピン感度
            this.ObserveEveryValueChanged(_ => Acquisition.RecerpineSensitivity.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // Four acquisition elements follow, each logged on its own.
                History.Add(new ResultUpdateLog(Acquisition.RecerpineSensitivity, InspectionItem.AcquisitionRecerpineSensitivity));
            });

            // 装置取込 レセルピン再現性
            this.ObserveEveryValueChanged(_ => Acquisition.RecerpineRepeatability.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(Acquisition.RecerpineRepeatability, InspectionItem.AcquisitionRecerpineRepeatability));
            });

            // 装置取込 アセトフェノン感度
            this.ObserveEveryValueChanged(_ => Acquisition.AcetophenonSensitivity.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(Acquisition.AcetophenonSensitivity, InspectionItem.AcquisitionAcetophenonSensitivity));
            });

            // 装置取込 4-ニトロフェノール感度
            this.ObserveEveryValueChanged(_ => Acquisition.FourNitrophenolSensitviity.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(Acquisition.FourNitrophenolSensitviity, InspectionItem.AcquisitionFourNitrophenolSensitivity));
            });

            // バックグラウンド 陽イオン
            this.ObserveEveryValueChanged(_ => Background.Positive.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // Positive and negative background are separate elements, so each polarity gets
                // its own entries.
                History.Add(new ResultUpdateLog(Background.Positive, InspectionItem.BackgroundPositive));
            });

            // バックグラウンド 陰イオン
            this.ObserveEveryValueChanged(_ => Background.Negative.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(Background.Negative, InspectionItem.BackgroundNegative));
            });

            // 保護機能 ESI インターロック
            this.ObserveEveryValueChanged(_ => ProtectFunc.EsiInterLock.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // The two interlock checks are logged as EsiInterLock and LeakSensorInterLock.
                History.Add(new ResultUpdateLog(ProtectFunc.EsiInterLock, InspectionItem.EsiInterLock));
            });

            // 保護機能 リークセンサ インターロック
            this.ObserveEveryValueChanged(_ => ProtectFunc.LeakSensorInterLock.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(ProtectFunc.LeakSensorInterLock, InspectionItem.LeakSensorInterLock));
            });

            // ｲﾝﾀﾌｪｰｽ ﾃﾞﾊﾞｲｽ識別:DeviceIdentification
            this.ObserveEveryValueChanged(_ => Interface.DuisIdentification.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // This is the only Interface observer, and it logs under IfIdentification.
                History.Add(new ResultUpdateLog(Interface.DuisIdentification, InspectionItem.IfIdentification));
            });

            // 付属品洗浄
            this.ObserveEveryValueChanged(_ => AccessoriesWashing.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // As with MainPowerSwitch, the category itself is watched and logged. It is
                // distinct from AccessoriesIncluding under SnOthers, which has its own item.
                History.Add(new ResultUpdateLog(AccessoriesWashing, InspectionItem.AccessoriesWashing));
            });

            // ﾌﾛﾝﾄ電源SW
            this.ObserveEveryValueChanged(_ => FrontPowerSwitch.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(FrontPowerSwitch, InspectionItem.FrontPowerSwitch));
            });

            // その他 シリアルNo.（EEPROM）
            this.ObserveEveryValueChanged(_ => SnOthers.SerialNumberEeprom.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // This is the first of nine SnOthers observers. The two serial-number checks come
                // first, followed by the accessory check and six appearance checks.
                History.Add(new ResultUpdateLog(SnOthers.SerialNumberEeprom, InspectionItem.SerialNumberEeprom));
            });

            // その他 シリアルNo.（銘板）
            this.ObserveEveryValueChanged(_ => SnOthers.SerialNumberPlate.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(SnOthers.SerialNumberPlate, InspectionItem.SerialNumberPlate));
            });

            // その他 付属品同梱
            this.ObserveEveryValueChanged(_ => SnOthers.AccessoriesIncluding.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(SnOthers.AccessoriesIncluding, InspectionItem.AccessoriesIncluding));
            });

            // その他 外観汚れ
            this.ObserveEveryValueChanged(_ => SnOthers.AppearanceClean.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(SnOthers.AppearanceClean, InspectionItem.AppearanceClean));
            });

            // その他 外観ラベル貼り
            this.ObserveEveryValueChanged(_ => SnOthers.AppearanceLabel.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(SnOthers.AppearanceLabel, InspectionItem.AppearanceLabel));
            });

            // その他 外観ガタ
            this.ObserveEveryValueChanged(_ => SnOthers.AppearanceGap.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(SnOthers.AppearanceGap, InspectionItem.AppearanceGap));
            });

            // その他 外観ネジ緩み
            this.ObserveEveryValueChanged(_ => SnOthers.AppearanceLooseScrews.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(SnOthers.AppearanceLooseScrews, InspectionItem.AppearanceLooseScrews));
            });

            // その他 外観カバー開閉
            this.ObserveEveryValueChanged(_ => SnOthers.AppearanceCoverOpenClose.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                History.Add(new ResultUpdateLog(SnOthers.AppearanceCoverOpenClose, InspectionItem.AppearanceCoverOpenClose));
            });

            // その他 外観ラベル印字
            this.ObserveEveryValueChanged(_ => SnOthers.AppearanceCorrectLabelPrint.UpdateDateTime).Where(x => !x.IsInitialized()).Subscribe(x => {
                // This is the last of fifty observers in all. A new element added to a category is
                // recorded in History only if it gets its own observer here.
                History.Add(new ResultUpdateLog(SnOthers.AppearanceCorrectLabelPrint, InspectionItem.AppearanceCorrectLabelPrint));
            });


        }

        /// <summary>
        /// Parse methods on this parser create an instance with the factory below and then fill it
        /// through MergeFrom(CodedInputStream).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public static MessageParser<InspectionResultSummary> Parser {
            get { return _parser; }
        }

        /// <summary>
        /// The static form of the descriptor, for reflection over this message type without an
        /// instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            // Index 0 ties this type to the first message declared in its .proto file. Reordering
            // the messages there changes which descriptor this returns.
            get { return SYLEDORInspectionResultReflection.Descriptor.MessageTypes[0]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor {
            // The interface member returns the same static descriptor, so every instance reports
            // the same one.
            get { return Descriptor; }
        }

        /// <summary>
        /// The copy constructor chains here first. Its categories are created by OnConstruction and
        /// then replaced by clones.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public InspectionResultSummary() {
            OnConstruction();
        }

        /// <summary>
        /// history_ is not set here. Its initializer on the declaration runs before any constructor
        /// body, so History already exists when OnConstruction starts.
        /// </summary>
        private void OnConstruction() {
            // Every category starts as an empty object rather than null, which both the verdict
            // and Clear rely on.
            Profile = new InspectionProfile();
            // Each category gets its own new object, none of them shared, so Clear or MergeFrom on
            // one never reaches another.
            HeaterResistance = new HeaterResistanceInspectionResults();
            SafetyTest = new SafetyTestInspectionResults();
            // Five categories use the plain CheckResultElement type, each as a separate instance.
            MainPowerSwitch = new CheckResultElement();
            Led = new CheckResultElement();
            GasLeak = new CheckResultElement();
            Rf = new RFInspectionResults();
            Gas = new GasInspectionResults();
            Temperature = new TemperatureInspectionResults();
            Preamp = new PreampInspectionResults();
            AutoTuning = new AutoTuningInspectionResults();
            Vacuum = new VacuumInspectionResults();
            Acquisition = new AcquisitionInspectionResults();
            Background = new BackgroundInspectionResults();
            ProtectFunc = new ProtectFuncInspectionResults();
            Interface = new IFIdentificationInspectionResults();
            AccessoriesWashing = new CheckResultElement();
            FrontPowerSwitch = new CheckResultElement();
            SnOthers = new SN_OthersInspectionResults();
        }

        /// <summary>
        /// other must be non-null, because its fields are read at once. A null category in other
        /// stays null in the copy, and OverAllResult and Clear would then throw on the copy.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public InspectionResultSummary(InspectionResultSummary other) : this() {
            // Each category is cloned rather than shared by reference, so changes to one side's
            // objects do not show up on the other.
            Profile = other.profile_ != null ? other.Profile.Clone() : null;
            // history_ is readonly, but a constructor may still assign it. The list is cloned, so
            // adding to the copy does not change other's history.
            history_ = other.history_.Clone();
            HeaterResistance = other.heaterResistance_ != null ? other.HeaterResistance.Clone() : null;
            SafetyTest = other.safetyTest_ != null ? other.SafetyTest.Clone() : null;
            MainPowerSwitch = other.mainPowerSwitch_ != null ? other.MainPowerSwitch.Clone() : null;
            Led = other.led_ != null ? other.Led.Clone() : null;
            GasLeak = other.gasLeak_ != null ? other.GasLeak.Clone() : null;
            Rf = other.rf_ != null ? other.Rf.Clone() : null;
            Gas = other.gas_ != null ? other.Gas.Clone() : null;
            Temperature = other.temperature_ != null ? other.Temperature.Clone() : null;
            Preamp = other.preamp_ != null ? other.Preamp.Clone() : null;
            AutoTuning = other.autoTuning_ != null ? other.AutoTuning.Clone() : null;
            Vacuum = other.vacuum_ != null ? other.Vacuum.Clone() : null;
            Acquisition = other.acquisition_ != null ? other.Acquisition.Clone() : null;
            Background = other.background_ != null ? other.Background.Clone() : null;
            ProtectFunc = other.protectFunc_ != null ? other.ProtectFunc.Clone() : null;
            Interface = other.interface_ != null ? other.Interface.Clone() : null;
            AccessoriesWashing = other.accessoriesWashing_ != null ? other.AccessoriesWashing.Clone() : null;
            FrontPowerSwitch = other.frontPowerSwitch_ != null ? other.FrontPowerSwitch.Clone() : null;
            SnOthers = other.snOthers_ != null ? other.SnOthers.Clone() : null;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public InspectionResultSummary Clone() {
            // The clone equals this under Equals until either side changes. It starts with the
            // same History entries but records none of its own.
            return new InspectionResultSummary(this);
        }

        /// <summary>
        /// The setter accepts null. If Profile is null, Clear throws at its first line.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public InspectionProfile Profile {
            get { return profile_; }
            set { profile_ = value; }
        }

        /// <summary>
        /// Callers may add to or clear the list but cannot replace it; only the copy constructor
        /// assigns a fresh one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public Google.Protobuf.Collections.RepeatedField<ResultUpdateLog> History {
            get { return history_; }
        }

        /// <summary>
        /// Replacing HeaterResistance changes what OverAllResult and both heater observers read
        /// from then on.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public HeaterResistanceInspectionResults HeaterResistance {
            get { return heaterResistance_; }
            set { heaterResistance_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public SafetyTestInspectionResults SafetyTest {
            get { return safetyTest_; }
            set { safetyTest_ = value; }
        }

        /// <summary>
        /// Like every category setter here, this is a plain assignment with no change notification.
        /// The history observers notice only changes to UpdateDateTime values.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public CheckResultElement MainPowerSwitch {
            get { return mainPowerSwitch_; }
            set { mainPowerSwitch_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public CheckResultElement Led {
            get { return led_; }
            set { led_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public CheckResultElement GasLeak {
            get { return gasLeak_; }
            set { gasLeak_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public RFInspectionResults Rf {
            get { return rf_; }
            set { rf_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public GasInspectionResults Gas {
            get { return gas_; }
            set { gas_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public TemperatureInspectionResults Temperature {
            get { return temperature_; }
            set { temperature_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public PreampInspectionResults Preamp {
            get { return preamp_; }
            set { preamp_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public AutoTuningInspectionResults AutoTuning {
            get { return autoTuning_; }
            set { autoTuning_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public VacuumInspectionResults Vacuum {
            get { return vacuum_; }
            set { vacuum_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public AcquisitionInspectionResults Acquisition {
            get { return acquisition_; }
            set { acquisition_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public BackgroundInspectionResults Background {
            get { return background_; }
            set { background_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public ProtectFuncInspectionResults ProtectFunc {
            get { return protectFunc_; }
            set { protectFunc_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public IFIdentificationInspectionResults Interface {
            get { return interface_; }
            set { interface_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public CheckResultElement AccessoriesWashing {
            get { return accessoriesWashing_; }
            set { accessoriesWashing_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public CheckResultElement FrontPowerSwitch {
            get { return frontPowerSwitch_; }
            set { frontPowerSwitch_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public SN_OthersInspectionResults SnOthers {
            get { return snOthers_; }
            set { snOthers_ = value; }
        }

        /// <summary>
        /// Anything that is not an InspectionResultSummary, including null, becomes null through as
        /// and compares unequal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as InspectionResultSummary);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(InspectionResultSummary other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // object.Equals treats two null categories as equal and one null category as unequal.
            if (!object.Equals(Profile, other.Profile)) return false;
            // History is compared element by element and in order. The same entries in a different
            // order make the two summaries unequal.
            if (!history_.Equals(other.history_)) return false;
            if (!object.Equals(HeaterResistance, other.HeaterResistance)) return false;
            if (!object.Equals(SafetyTest, other.SafetyTest)) return false;
            if (!object.Equals(MainPowerSwitch, other.MainPowerSwitch)) return false;
            if (!object.Equals(Led, other.Led)) return false;
            if (!object.Equals(GasLeak, other.GasLeak)) return false;
            if (!object.Equals(Rf, other.Rf)) return false;
            if (!object.Equals(Gas, other.Gas)) return false;
            if (!object.Equals(Temperature, other.Temperature)) return false;
            if (!object.Equals(Preamp, other.Preamp)) return false;
            if (!object.Equals(AutoTuning, other.AutoTuning)) return false;
            if (!object.Equals(Vacuum, other.Vacuum)) return false;
            if (!object.Equals(Acquisition, other.Acquisition)) return false;
            if (!object.Equals(Background, other.Background)) return false;
            if (!object.Equals(ProtectFunc, other.ProtectFunc)) return false;
            if (!object.Equals(Interface, other.Interface)) return false;
            if (!object.Equals(AccessoriesWashing, other.AccessoriesWashing)) return false;
            if (!object.Equals(FrontPowerSwitch, other.FrontPowerSwitch)) return false;
            if (!object.Equals(SnOthers, other.SnOthers)) return false;
            // Reached only when all twenty fields match: Profile, History and the eighteen
            // categories.
            return true;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            // Fields are combined with XOR, starting from 1, and a null category adds nothing.
            // Objects equal under Equals therefore always get the same hash.
            int hash = 1;
            // XOR ignores order. Two summaries that differ only by values swapped between Led and
            // GasLeak, which share a type, get the same hash, while Equals still tells them apart.
            if (profile_ != null) hash ^= Profile.GetHashCode();
            // History is always hashed, even when empty, because history_ is never null.
            hash ^= history_.GetHashCode();
            if (heaterResistance_ != null) hash ^= HeaterResistance.GetHashCode();
            if (safetyTest_ != null) hash ^= SafetyTest.GetHashCode();
            if (mainPowerSwitch_ != null) hash ^= MainPowerSwitch.GetHashCode();
            if (led_ != null) hash ^= Led.GetHashCode();
            if (gasLeak_ != null) hash ^= GasLeak.GetHashCode();
            if (rf_ != null) hash ^= Rf.GetHashCode();
            if (gas_ != null) hash ^= Gas.GetHashCode();
            if (temperature_ != null) hash ^= Temperature.GetHashCode();
            if (preamp_ != null) hash ^= Preamp.GetHashCode();
            if (autoTuning_ != null) hash ^= AutoTuning.GetHashCode();
            if (vacuum_ != null) hash ^= Vacuum.GetHashCode();
            if (acquisition_ != null) hash ^= Acquisition.GetHashCode();
            if (background_ != null) hash ^= Background.GetHashCode();
            if (protectFunc_ != null) hash ^= ProtectFunc.GetHashCode();
            if (interface_ != null) hash ^= Interface.GetHashCode();
            if (accessoriesWashing_ != null) hash ^= AccessoriesWashing.GetHashCode();
            if (frontPowerSwitch_ != null) hash ^= FrontPowerSwitch.GetHashCode();
            if (snOthers_ != null) hash ^= SnOthers.GetHashCode();
            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override string ToString() {
            // Uses protobuf's diagnostic JSON form. That output is meant for logs and debugging,
            // not for SaveToFile.
            return JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// This must write exactly the bytes CalculateSize counts, because a parent message that
        /// writes this one uses that count as the length prefix.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output) {
            // A null field writes no tag, so a reader sees it as absent. A reader created through
            // Parser still ends up with an empty object there, because OnConstruction made one.
            if (profile_ != null) {
                // Tag = field number × 8 + 2 (length-delimited). Field 1 gives 10 and field 10
                // gives 82, and both fit in one varint byte.
                output.WriteRawTag(10);
                // WriteMessage writes the sub-message's length first and then its body.
                output.WriteMessage(Profile);
            }
            // History is written in field-number order between Profile and HeaterResistance. An
            // empty list writes nothing.
            history_.WriteTo(output, _repeated_history_codec);
            if (heaterResistance_ != null) {
                // 82 = 10 × 8 + 2.
                output.WriteRawTag(82);
                output.WriteMessage(HeaterResistance);
            }
            if (safetyTest_ != null) {
                // Field 20 gives tag 162, which needs two varint bytes: 162 & 0x7F | 0x80 = 162,
                // then 162 >> 7 = 1. Field 180 gives 1442, written as 162, 11.
                output.WriteRawTag(162, 1);
                output.WriteMessage(SafetyTest);
            }
            if (mainPowerSwitch_ != null) {
                // From field 30 onwards, each pair is the two varint bytes of field × 8 + 2, as
                // listed at the field-number constants.
                output.WriteRawTag(242, 1);
                output.WriteMessage(MainPowerSwitch);
            }
            if (led_ != null) {
                output.WriteRawTag(194, 2);
                output.WriteMessage(Led);
            }
            if (gasLeak_ != null) {
                output.WriteRawTag(146, 3);
                output.WriteMessage(GasLeak);
            }
            if (rf_ != null) {
                output.WriteRawTag(226, 3);
                output.WriteMessage(Rf);
            }
            if (gas_ != null) {
                output.WriteRawTag(178, 4);
                output.WriteMessage(Gas);
            }
            if (temperature_ != null) {
                output.WriteRawTag(130, 5);
                output.WriteMessage(Temperature);
            }
            if (preamp_ != null) {
                output.WriteRawTag(210, 5);
                output.WriteMessage(Preamp);
            }
            if (autoTuning_ != null) {
                output.WriteRawTag(162, 6);
                output.WriteMessage(AutoTuning);
            }
            if (vacuum_ != null) {
                output.WriteRawTag(242, 6);
                output.WriteMessage(Vacuum);
            }
            if (acquisition_ != null) {
                output.WriteRawTag(194, 7);
                output.WriteMessage(Acquisition);
            }
            if (background_ != null) {
                output.WriteRawTag(146, 8);
                output.WriteMessage(Background);
            }
            if (protectFunc_ != null) {
                output.WriteRawTag(226, 8);
                output.WriteMessage(ProtectFunc);
            }
            if (interface_ != null) {
                output.WriteRawTag(178, 9);
                output.WriteMessage(Interface);
            }
            if (accessoriesWashing_ != null) {
                output.WriteRawTag(130, 10);
                output.WriteMessage(AccessoriesWashing);
            }
            if (frontPowerSwitch_ != null) {
                output.WriteRawTag(210, 10);
                output.WriteMessage(FrontPowerSwitch);
            }
            if (snOthers_ != null) {
                output.WriteRawTag(162, 11);
                output.WriteMessage(SnOthers);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            // A summary with every field null and an empty History has size 0.
            int size = 0;
            if (profile_ != null) {
                // The 1 added here is the one-byte tag used for fields 1 and 10. Fields 20 to 180
                // have tags from 162 to 1442, which each take two bytes, hence the 2 below. These
                // counts must match the bytes WriteTo emits.
                size += 1 + CodedOutputStream.ComputeMessageSize(Profile);
            }
            // The codec counts each entry's one-byte tag 42, its length prefix and its body.
            size += history_.CalculateSize(_repeated_history_codec);
            if (heaterResistance_ != null) {
                // The 1 is the single byte of tag 82.
                size += 1 + CodedOutputStream.ComputeMessageSize(HeaterResistance);
            }
            if (safetyTest_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(SafetyTest);
            }
            if (mainPowerSwitch_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(MainPowerSwitch);
            }
            if (led_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(Led);
            }
            if (gasLeak_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(GasLeak);
            }
            if (rf_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(Rf);
            }
            if (gas_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(Gas);
            }
            if (temperature_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(Temperature);
            }
            if (preamp_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(Preamp);
            }
            if (autoTuning_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(AutoTuning);
            }
            if (vacuum_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(Vacuum);
            }
            if (acquisition_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(Acquisition);
            }
            if (background_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(Background);
            }
            if (protectFunc_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(ProtectFunc);
            }
            if (interface_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(Interface);
            }
            if (accessoriesWashing_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(AccessoriesWashing);
            }
            if (frontPowerSwitch_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(FrontPowerSwitch);
            }
            if (snOthers_ != null) {
                size += 2 + CodedOutputStream.ComputeMessageSize(SnOthers);
            }
            return size;
        }

        /// <summary>
        /// LoadFromFile uses this to pull the parsed file into this instance. Fields that are null
        /// in other leave this side untouched, so a merge never sets a category to null.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(InspectionResultSummary other) {
            // A null source is ignored rather than throwing.
            if (other == null) {
                return;
            }
            if (other.profile_ != null) {
                if (profile_ == null) {
                    profile_ = new InspectionProfile();
                }
                // Sub-messages are merged field by field instead of being replaced by reference.
                // Profile is created first only when this side is null, so that there is an object
                // to merge into.
                Profile.MergeFrom(other.Profile);
            }
            // History from other is appended, never deduplicated. Merging the same source twice
            // doubles its entries.
            history_.Add(other.history_);
            if (other.heaterResistance_ != null) {
                if (heaterResistance_ == null) {
                    // This is needed only when this side's field was set to null, because
                    // OnConstruction otherwise provides an object.
                    heaterResistance_ = new HeaterResistanceInspectionResults();
                }
                HeaterResistance.MergeFrom(other.HeaterResistance);
            }
            if (other.safetyTest_ != null) {
                if (safetyTest_ == null) {
                    safetyTest_ = new SafetyTestInspectionResults();
                }
                SafetyTest.MergeFrom(other.SafetyTest);
            }
            if (other.mainPowerSwitch_ != null) {
                if (mainPowerSwitch_ == null) {
                    mainPowerSwitch_ = new CheckResultElement();
                }
                MainPowerSwitch.MergeFrom(other.MainPowerSwitch);
            }
            if (other.led_ != null) {
                if (led_ == null) {
                    led_ = new CheckResultElement();
                }
                Led.MergeFrom(other.Led);
            }
            if (other.gasLeak_ != null) {
                if (gasLeak_ == null) {
                    gasLeak_ = new CheckResultElement();
                }
                GasLeak.MergeFrom(other.GasLeak);
            }
            if (other.rf_ != null) {
                if (rf_ == null) {
                    rf_ = new RFInspectionResults();
                }
                Rf.MergeFrom(other.Rf);
            }
            if (other.gas_ != null) {
                if (gas_ == null) {
                    gas_ = new GasInspectionResults();
                }
                Gas.MergeFrom(other.Gas);
            }
            if (other.temperature_ != null) {
                if (temperature_ == null) {
                    temperature_ = new TemperatureInspectionResults();
                }
                Temperature.MergeFrom(other.Temperature);
            }
            if (other.preamp_ != null) {
                if (preamp_ == null) {
                    preamp_ = new PreampInspectionResults();
                }
                Preamp.MergeFrom(other.Preamp);
            }
            if (other.autoTuning_ != null) {
                if (autoTuning_ == null) {
                    autoTuning_ = new AutoTuningInspectionResults();
                }
                AutoTuning.MergeFrom(other.AutoTuning);
            }
            if (other.vacuum_ != null) {
                if (vacuum_ == null) {
                    vacuum_ = new VacuumInspectionResults();
                }
                Vacuum.MergeFrom(other.Vacuum);
            }
            if (other.acquisition_ != null) {
                if (acquisition_ == null) {
                    acquisition_ = new AcquisitionInspectionResults();
                }
                Acquisition.MergeFrom(other.Acquisition);
            }
            if (other.background_ != null) {
                if (background_ == null) {
                    background_ = new BackgroundInspectionResults();
                }
                Background.MergeFrom(other.Background);
            }
            if (other.protectFunc_ != null) {
                if (protectFunc_ == null) {
                    protectFunc_ = new ProtectFuncInspectionResults();
                }
                ProtectFunc.MergeFrom(other.ProtectFunc);
            }
            if (other.interface_ != null) {
                if (interface_ == null) {
                    interface_ = new IFIdentificationInspectionResults();
                }
                Interface.MergeFrom(other.Interface);
            }
            if (other.accessoriesWashing_ != null) {
                if (accessoriesWashing_ == null) {
                    accessoriesWashing_ = new CheckResultElement();
                }
                AccessoriesWashing.MergeFrom(other.AccessoriesWashing);
            }
            if (other.frontPowerSwitch_ != null) {
                if (frontPowerSwitch_ == null) {
                    frontPowerSwitch_ = new CheckResultElement();
                }
                FrontPowerSwitch.MergeFrom(other.FrontPowerSwitch);
            }
            if (other.snOthers_ != null) {
                if (snOthers_ == null) {
                    snOthers_ = new SN_OthersInspectionResults();
                }
                SnOthers.MergeFrom(other.SnOthers);
            }
        }

        /// <summary>
        /// Fields already set before the call stay as they are unless the stream carries the same
        /// field, which then merges into them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input or the end of the current length limit,
            // which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
                // Cases are whole tag values, not field numbers: 322 is field 40 and 1442 is field
                // 180. Unknown tags are skipped and not kept, so re-saving drops fields this type
                // does not know.
                switch (tag) {
                    default:
                        // SkipLastField consumes the whole unknown field so that reading continues
                        // at the next tag.
                        input.SkipLastField();
                        break;
                    // Tag 10 is field 1 as a length-delimited message. Field 1 sent with another
                    // wire type, such as varint tag 8, does not match and falls to default.
                    case 10: {
                        if (profile_ == null) {
                            profile_ = new InspectionProfile();
                        }
                        // If the same field appears more than once in the stream, it merges into
                        // the existing object rather than replacing it.
                        input.ReadMessage(profile_);
                        // break leaves only the switch, and the while loop then reads the next
                        // tag.
                        break;
                    }
                    case 42: {
                        // Each occurrence of tag 42 appends entries, so history is never replaced
                        // while reading.
                        history_.AddEntriesFrom(input, _repeated_history_codec);
                        break;
                    }
                    // Field 10.
                    case 82: {
                        if (heaterResistance_ == null) {
                            heaterResistance_ = new HeaterResistanceInspectionResults();
                        }
                        input.ReadMessage(heaterResistance_);
                        break;
                    }
                    // Field 20. ReadTag has already combined the bytes 162, 1 into the single
                    // value 162.
                    case 162: {
                        if (safetyTest_ == null) {
                            safetyTest_ = new SafetyTestInspectionResults();
                        }
                        input.ReadMessage(safetyTest_);
                        break;
                    }
                    // Field 30.
                    case 242: {
                        if (mainPowerSwitch_ == null) {
                            mainPowerSwitch_ = new CheckResultElement();
                        }
                        input.ReadMessage(mainPowerSwitch_);
                        break;
                    }
                    // As in every case here, ReadMessage reads a length prefix and then that many
                    // bytes into the existing object.
                    case 322: {
                        if (led_ == null) {
                            led_ = new CheckResultElement();
                        }
                        input.ReadMessage(led_);
                        break;
                    }
                    // Field 50.
                    case 402: {
                        if (gasLeak_ == null) {
                            gasLeak_ = new CheckResultElement();
                        }
                        input.ReadMessage(gasLeak_);
                        break;
                    }
                    // Field 60.
                    case 482: {
                        if (rf_ == null) {
                            rf_ = new RFInspectionResults();
                        }
                        input.ReadMessage(rf_);
                        break;
                    }
                    // Field 70.
                    case 562: {
                        if (gas_ == null) {
                            gas_ = new GasInspectionResults();
                        }
                        input.ReadMessage(gas_);
                        break;
                    }
                    // Field 80.
                    case 642: {
                        if (temperature_ == null) {
                            temperature_ = new TemperatureInspectionResults();
                        }
                        input.ReadMessage(temperature_);
                        break;
                    }
                    // Field 90.
                    case 722: {
                        if (preamp_ == null) {
                            preamp_ = new PreampInspectionResults();
                        }
                        input.ReadMessage(preamp_);
                        break;
                    }
                    // Field 100.
                    case 802: {
                        if (autoTuning_ == null) {
                            autoTuning_ = new AutoTuningInspectionResults();
                        }
                        input.ReadMessage(autoTuning_);
                        break;
                    }
                    // Field 110.
                    case 882: {
                        if (vacuum_ == null) {
                            vacuum_ = new VacuumInspectionResults();
                        }
                        input.ReadMessage(vacuum_);
                        break;
                    }
                    // Field 120.
                    case 962: {
                        if (acquisition_ == null) {
                            acquisition_ = new AcquisitionInspectionResults();
                        }
                        input.ReadMessage(acquisition_);
                        break;
                    }
                    // Field 130.
                    case 1042: {
                        if (background_ == null) {
                            background_ = new BackgroundInspectionResults();
                        }
                        input.ReadMessage(background_);
                        break;
                    }
                    // Field 140.
                    case 1122: {
                        if (protectFunc_ == null) {
                            protectFunc_ = new ProtectFuncInspectionResults();
                        }
                        input.ReadMessage(protectFunc_);
                        break;
                    }
                    // Field 150.
                    case 1202: {
                        if (interface_ == null) {
                            interface_ = new IFIdentificationInspectionResults();
                        }
                        input.ReadMessage(interface_);
                        break;
                    }
                    // Field 160.
                    case 1282: {
                        if (accessoriesWashing_ == null) {
                            accessoriesWashing_ = new CheckResultElement();
                        }
                        input.ReadMessage(accessoriesWashing_);
                        break;
                    }
                    // Field 170.
                    case 1362: {
                        if (frontPowerSwitch_ == null) {
                            frontPowerSwitch_ = new CheckResultElement();
                        }
                        input.ReadMessage(frontPowerSwitch_);
                        break;
                    }
                    // This is the last case. A SnOthers message that appears twice in the stream
                    // merges both into one object.
                    case 1442: {
                        if (snOthers_ == null) {
                            snOthers_ = new SN_OthersInspectionResults();
                        }
                        input.ReadMessage(snOthers_);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The factory uses the parameterless constructor, so messages parsed through Parser never
        /// record history.
        /// </summary>
        private static readonly MessageParser<InspectionResultSummary> _parser = new MessageParser<InspectionResultSummary>(() => new InspectionResultSummary());

        /// <summary>
        /// 42 is field 5 with wire type 2. It must match the case in MergeFrom(CodedInputStream)
        /// and the history field number.
        /// </summary>
        private static readonly FieldCodec<ResultUpdateLog> _repeated_history_codec = FieldCodec.ForMessage(42, ResultUpdateLog.Parser);
    }
}
