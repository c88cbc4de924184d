/*
 * Builds default voltage tables for positive and negative ion polarity from literal values and
 * ParameterRanges defaults; it takes no input and keeps no state. Each polarity builder assembles
 * a VoltageTable whose electrode entries are either held constant or follow a per-breakpoint list.
 * Each also embeds an RFCalibrationTable from the calibration builder for the same polarity. The
 * list builder and the EEPROM builder only combine the two polarity builders. Every object
 * returned is newly allocated, so a caller can edit one table without touching another, and the
 * methods can be called in any order.
 */
using System;

using Calvetix.SYLEDOR.Parameter;

namespace Calvetix.SYLEDOR.Device
{
    /// <summary>
    /// 電圧テーブルのファクトリクラス
    /// </summary>
    public static class VoltageTableFactory
    {
        /// <summary>
        /// 静電位の初期化処理した電圧テーブルリストを取得する
        /// </summary>
        /// <returns>電圧テーブルリスト</returns>
        public static VoltageTableSetList InitializeVoltageTableList()
        {
            // Calls each polarity builder once, so TablePositive and TableNegative share no
            // sub-objects; editing a calibration list in one leaves the other unchanged. The
            // property setters run in the order written, positive first. Neither builder reads
            // state, so that order has no effect on the result. Calling this method twice gives
            // two separate, equal object graphs rather than one shared instance.
            return new VoltageTableSetList()
            {
                TablePositive=InitializeVoltageTablePositive(),
                TableNegative=InitializeVoltageTableNegative(),
            };
        }

        /// <summary>
        /// 電圧テーブル保存（EEPROM保存用）
        /// </summary>
        /// <returns>電圧テーブル14（14の倍数にならないと、データ破棄されるためダミーを置いている）</returns>
        public static VoltageTable[] InitializeVoltageTableForEEPROMBackup()
        {
            // Slots alternate by polarity: even indices (0, 2, 4 … 12) come from the positive
            // builder and odd indices (1, 3 … 13) from the negative builder, which gives fourteen
            // entries in seven pairs. Only slots 0 and 1 are marked as the working pair; the other
            // twelve are padding that hold ordinary default tables, not empty ones. Each element
            // comes from its own builder call, so writing into a dummy slot never changes slot 0
            // or 1. Keep this order if entries are added or removed, because readers may expect
            // position to carry the polarity.
            return new VoltageTable[] {
                InitializeVoltageTablePositive(),        //0:Positive ToF
                InitializeVoltageTableNegative(),        //1:Negative ToF
                InitializeVoltageTablePositive(),        //2:Positive Dummy
                InitializeVoltageTableNegative(),        //3:Negative Dummy
                InitializeVoltageTablePositive(),        //4:Positive Dummy
                InitializeVoltageTableNegative(),        //5:Negative Dummy
                InitializeVoltageTablePositive(),        //6:Positive Dummy
                InitializeVoltageTableNegative(),        //7:Negative Dummy
                InitializeVoltageTablePositive(),        //8:Positive Dummy
                InitializeVoltageTableNegative(),        //9:Negative Dummy
                InitializeVoltageTablePositive(),        //10:Positive Dummy
                InitializeVoltageTableNegative(),        //11:Negative Dummy
                InitializeVoltageTablePositive(),        //12:Positive Dummy
                InitializeVoltageTableNegative(),        //13:Negative Dummy
            };
        }

        /// <summary>
        /// 電圧テーブル（正イオン）のデフォルト値でテーブルを初期化する
        /// </summary>
        /// <returns>電圧テーブル</returns>
        public static VoltageTable InitializeVoltageTablePositive()
        {
            // Nested initializers such as VoltageMzScanOrConstList = { … } and Mz10MuList = { … }
            // do not assign new collections. C# calls Add on the collection the property already
            // returns, so each list must already exist when the constructor finishes, and items
            // are added after anything the constructor placed there. The table is built with
            // TableVersion set to Version.Invalid, so nothing here marks it as a version-checked
            // table. The entry list holds nine electrodes in a fixed order: prerod, mainrod, DL,
            // Q-array RF, Q-array bias, multipole RF, multipole bias, entrance lens and probe high
            // voltage.
            VoltageTable table = new VoltageTable()
            {
                TableVersion = Version.Invalid,
                VoltageControlMode = VoltageControlMode.Q1Ms, //LCMSSolution制御でなくMS4000で制御するように仕様変更
                Polarity = Polarity.Positive,
                MsVoltageTable = new MS_VoltageTable()
                {
                    ArraySizeConstOrDependentMz = 10, //子構造体で使用するUnionArray数 
                    VoltageMzScanOrConstList =
                    {
                        //プレラッドDC
                        new MzScanOrConstVoltage()
                        {
                            // Const entries follow one pattern. ConstVoltageV takes the
                            // polarity-specific default from ParameterRanges through an explicit
                            // float cast, and each of the eight VoltageVList points repeats that
                            // same value. If ScanOrConstUse is later switched to Scan, the curve
                            // is therefore flat at the constant value and not undefined. ArraySize
                            // is written as 8 to match the eight breakpoints and eight voltages
                            // that follow. If a point is added or removed, all three values must
                            // change together for every entry.
                            Id = CoMSVoltageID.PrerodBias,
                            ScanOrConstUse = MzScanOrConst.Const,
                            ConstVoltageV = (float)ParameterRanges.PrerodBias_Positive_V.DefaultValue,
                            VoltageDependedMz = new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Positive_V.DefaultValue },
                                }
                            }
                        },
                        //メインロッドDC
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.MainrodBias,
                            ScanOrConstUse = MzScanOrConst.Const,
                            ConstVoltageV = (float)ParameterRanges.MainrodBias_Positive_V.DefaultValue,
                            VoltageDependedMz = new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Positive_V.DefaultValue },
                                }
                            }
                        },
                        //DLDC
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.DlBias,
                            ScanOrConstUse = MzScanOrConst.Const,
                            ConstVoltageV = (float)ParameterRanges.DLBias_V.DefaultValue,
                            VoltageDependedMz = new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                }
                            }
                        },
                        //QARRAY Rfの振幅
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.QarrayRf,
                            ScanOrConstUse = MzScanOrConst.Scan,
                            ConstVoltageV = (float)ParameterRanges.QArrayRF_V.DefaultValue,
                            VoltageDependedMz = new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = 10 },
                                    new UnionType_32bit() { FloatType = 20 },
                                    new UnionType_32bit() { FloatType = 30 },
                                    new UnionType_32bit() { FloatType = 40 },
                                    new UnionType_32bit() { FloatType = 60 },
                                    new UnionType_32bit() { FloatType = 85 },
                                    new UnionType_32bit() { FloatType = 110 },
                                    new UnionType_32bit() { FloatType = 110 },//2011-11-18
                                }
                            }
                        },
                        //QARRAY Biasの振幅
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.QarrayBias,
                            ScanOrConstUse = MzScanOrConst.Const,
                            ConstVoltageV = (float)ParameterRanges.QArrayBias_V.DefaultValue,
                            VoltageDependedMz = new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                }
                            }
                        },
                        //MULTI POLE RFの振幅
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.MultipoleRf,
                            ScanOrConstUse = MzScanOrConst.Scan,
                            ConstVoltageV = (float)ParameterRanges.MultipoleRF_V.DefaultValue,
                            VoltageDependedMz = new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = 30 },
                                    new UnionType_32bit() { FloatType = 60 },
                                    new UnionType_32bit() { FloatType = 130 },
                                    new UnionType_32bit() { FloatType = 150 },
                                    new UnionType_32bit() { FloatType = 160 },
                                    new UnionType_32bit() { FloatType = 170 },
                                    new UnionType_32bit() { FloatType = 180 },
                                    new UnionType_32bit() { FloatType = 180 },//2011-11-18
                                }
                            }
                        },
                        //MULTI POLE RFのバイアス
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.MultipoleBias,
                            ScanOrConstUse = MzScanOrConst.Const,
                            ConstVoltageV = (float)ParameterRanges.MultipoleBias_Positive_V.DefaultValue,
                            VoltageDependedMz = new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Positive_V.DefaultValue },
                                }
                            }
                        },
                        //エントランスレンズ
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.EntranceLensBias,
                            ScanOrConstUse = MzScanOrConst.Const,
                            ConstVoltageV = (float)ParameterRanges.EntranceLensBias_Positive_V.DefaultValue,
                            VoltageDependedMz = new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Positive_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Positive_V.DefaultValue },
                                }
                            }
                        },
                        //ProbeHighVoltage
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.MainProbeHv,
                            ScanOrConstUse = MzScanOrConst.Const,
                            ConstVoltageV = (float)ParameterRanges.MainInterfaceHV_forPEG_Positive_kV.DefaultValue,
                            VoltageDependedMz = new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 0, 
                            }
                        },

                    },
                    ArraySizeMzAndSpeedScan = 0, //スキャン時は使用しないパラメータ

                    CalibrationTable = InitializeCalibrationTablePositive(),
                },
            };
            // Besides the seven Const entries, two entries use Scan with rising literal curves
            // over the same eight breakpoints. Q-array RF runs 10, 20, 30, 40, 60, 85, 110, 110,
            // and multipole RF runs 30, 60, 130, 150, 160, 170, 180, 180. In both curves the last
            // two points are equal, so the value stops rising between the seventh and eighth
            // breakpoint. The probe high-voltage entry has ArraySize 0 and no lists, and its
            // constant comes from a range named in kV, passed through without any unit conversion.
            // The embedded calibration table comes from the positive calibration builder.
            return table;
        }

        /// <summary>
        /// 電圧テーブル（負イオン）のデフォルト値でテーブルを初期化する
        /// </summary>
        /// <returns>電圧テーブル</returns>
        public static VoltageTable InitializeVoltageTableNegative()
        {
            // This mirrors the positive builder entry for entry, in the same nine-electrode order.
            // The differences are Polarity.Negative and the defaults for prerod, mainrod,
            // multipole bias, entrance lens and probe high voltage, which come from the _Negative_
            // ranges. DL bias, Q-array RF, Q-array bias and multipole RF read the same ranges as
            // the positive table. The two RF scan curves use identical literals in both
            // polarities. A change to any shared default or curve therefore needs to be made in
            // both builders to keep the polarities consistent.
            VoltageTable table =new VoltageTable()
            {
                TableVersion=Version.Invalid,
                VoltageControlMode=VoltageControlMode.Q1Ms, //LCMSSolution制御でなくMS4000で制御するように仕様変更
                Polarity=Polarity.Negative,
                MsVoltageTable=new MS_VoltageTable()
                {
                    ArraySizeConstOrDependentMz = 10, //子構造体で使用するUnionArray数 
                    VoltageMzScanOrConstList =
                    {
                        //プレラッドDC
                        new MzScanOrConstVoltage()
                        {
                            // As in the positive table, each Const entry repeats its constant at
                            // all eight breakpoints, so switching it to Scan yields a flat curve.
                            // Here the repeated value is the negative-range default; for example,
                            // this entry uses PrerodBias_Negative_V both for ConstVoltageV and for
                            // every VoltageVList item. The breakpoint list is the same eight
                            // values used throughout both polarity tables, and ArraySize 8 must
                            // stay equal to the lengths of Mz10MuList and VoltageVList.
                            Id = CoMSVoltageID.PrerodBias,
                            ScanOrConstUse=MzScanOrConst.Const,
                            ConstVoltageV=(float)ParameterRanges.PrerodBias_Negative_V.DefaultValue,
                            VoltageDependedMz=new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.PrerodBias_Negative_V.DefaultValue },
                                }
                            }
                        },
                        //メインロッドDC
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.MainrodBias,
                            ScanOrConstUse=MzScanOrConst.Const,
                            ConstVoltageV=(float)ParameterRanges.MainrodBias_Negative_V.DefaultValue,
                            VoltageDependedMz=new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MainrodBias_Negative_V.DefaultValue },
                                }
                            }
                        },
                        //DL DC
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.DlBias,
                            ScanOrConstUse=MzScanOrConst.Const,
                            ConstVoltageV=(float)ParameterRanges.DLBias_V.DefaultValue,
                            VoltageDependedMz=new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.DLBias_V.DefaultValue },
                                }
                            }
                        },
                        //QARRAY Rfの振幅
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.QarrayRf,
                            ScanOrConstUse=MzScanOrConst.Scan,
                            ConstVoltageV=(float)ParameterRanges.QArrayRF_V.DefaultValue,
                            VoltageDependedMz=new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = 10 },
                                    new UnionType_32bit() { FloatType = 20 },
                                    new UnionType_32bit() { FloatType = 30 },
                                    new UnionType_32bit() { FloatType = 40 },
                                    new UnionType_32bit() { FloatType = 60 },
                                    new UnionType_32bit() { FloatType = 85 },
                                    new UnionType_32bit() { FloatType = 110 },
                                    new UnionType_32bit() { FloatType = 110 },//2011-11-18
                                }
                            }
                        },
                        //QARRAY RF バイアス
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.QarrayBias,
                            ScanOrConstUse=MzScanOrConst.Const,
                            ConstVoltageV=(float)ParameterRanges.QArrayBias_V.DefaultValue,
                            VoltageDependedMz=new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.QArrayBias_V.DefaultValue },
                                }
                            }
                        },
                        //MULTI POLE RF 振幅
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.MultipoleRf,
                            ScanOrConstUse=MzScanOrConst.Scan,
                            ConstVoltageV=(float)ParameterRanges.MultipoleRF_V.DefaultValue,
                            VoltageDependedMz=new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = 30 },
                                    new UnionType_32bit() { FloatType = 60 },
                                    new UnionType_32bit() { FloatType = 130 },
                                    new UnionType_32bit() { FloatType = 150 },
                                    new UnionType_32bit() { FloatType = 160 },
                                    new UnionType_32bit() { FloatType = 170 },
                                    new UnionType_32bit() { FloatType = 180 },
                                    new UnionType_32bit() { FloatType = 180 },//2011-11-18
                                }
                            }
                        },
                        //MULTI POLE RF バイアス
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.MultipoleBias,
                            ScanOrConstUse=MzScanOrConst.Const,
                            ConstVoltageV=(float)ParameterRanges.MultipoleBias_Negative_V.DefaultValue,
                            VoltageDependedMz=new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.MultipoleBias_Negative_V.DefaultValue },
                                }
                            }
                        },
                        // エントランスレンズ
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.EntranceLensBias,
                            ScanOrConstUse=MzScanOrConst.Const,
                            ConstVoltageV=(float)ParameterRanges.EntranceLensBias_Negative_V.DefaultValue,
                            VoltageDependedMz=new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 8, 
                                Mz10MuList =
                                {
                                    8905, 16810, 25615, 34420, 56435, 82850, 100460, 131280//2011-11-18
                                },
                                VoltageVList =
                                {
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Negative_V.DefaultValue },
                                    new UnionType_32bit() { FloatType = (float)ParameterRanges.EntranceLensBias_Negative_V.DefaultValue },
                                }
                            }
                        },
                        //ProbeHighVoltage
                        new MzScanOrConstVoltage()
                        {
                            Id = CoMSVoltageID.MainProbeHv,
                            ScanOrConstUse = MzScanOrConst.Const,
                            ConstVoltageV = (float)ParameterRanges.MainInterfaceHV_forPEG_Negative_kV.DefaultValue,
                            VoltageDependedMz = new VoltageTable_Depended_Mz()
                            {
                                ArraySize = 0, 
                            }
                        },
                    },
                    ArraySizeMzAndSpeedScan = 0, //スキャン時は使用しないパラメータ

                    CalibrationTable = InitializeCalibrationTableNegative(),
                },
            };
            // The embedded calibration comes from the negative builder, whose RF and resolution
            // tables have ten points where the positive ones have eight. So the two polarity
            // tables differ in calibration length, not just in their values. The probe
            // high-voltage entry again has ArraySize 0 and empty lists, with its constant taken
            // from the negative kV-named range. ArraySizeMzAndSpeedScan is 0 here as well.
            return table;
        }

        /// <summary>
        /// RFキャリブレーションテーブル(正イオン)のデフォルト値でテーブルを初期化する
        /// </summary>
        /// <returns>電圧テーブル</returns>
        public static RFCalibrationTable InitializeCalibrationTablePositive()
        {
            // ArraySize 9 matches the nine scan speeds (125, 500, 1000, 1500, 2500, 5000, 7500,
            // 10000, 15000), and RfTableList and ResolutionTableUnitList each get nine entries,
            // one per listed speed. Every RF entry holds identical literals, and so does every
            // resolution entry. A speed-specific adjustment therefore has to edit a single entry
            // by position. All of these lists are filled with collection initializers, so they add
            // to collections the RFCalibrationTable constructor already created.
            return new RFCalibrationTable()
            {
                ArraySize = 9, //9固定
                ScanSpeedupersList = //9個
                {
                    125,
                    500,
                    1000,
                    1500,
                    2500,
                    5000,
                    7500,
                    10000,
                    15000
                },
                RfTableList = 
                {
                    new RFVoltageTable()
                    {
                        // Each RF table pairs eight breakpoints with eight digit values in
                        // matching order; ArraySize 8 must equal both list lengths. The
                        // breakpoints start at 4505, one point lower than the 8905 start used by
                        // the voltage entries. They also leave out 82850, which the voltage
                        // entries include. The digit values scale almost linearly with the
                        // breakpoints: 4505 to 1352, 8905 to 2672 and 131280 to 39384 each give a
                        // ratio close to 3.33 to 1.
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 56435, 100460, 131280,
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 16931, 30138, 39384,//10pointよ目ので2行多いところを変更。MassOffset補正できるように 
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 56435, 100460, 131280,
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 16931, 30138, 39384,//10pointよ目ので2行多いところを変更。MassOffset補正できるように 
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 56435, 100460, 131280,
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 16931, 30138, 39384,//10pointよ目ので2行多いところを変更。MassOffset補正できるように 
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 56435, 100460, 131280,
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 16931, 30138, 39384,//10pointよ目ので2行多いところを変更。MassOffset補正できるように 
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 56435, 100460, 131280,
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 16931, 30138, 39384,//10pointよ目ので2行多いところを変更。MassOffset補正できるように 
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 56435, 100460, 131280,
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 16931, 30138, 39384,//10pointよ目ので2行多いところを変更。MassOffset補正できるように 
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 56435, 100460, 131280,
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 16931, 30138, 39384,//10pointよ目ので2行多いところを変更。MassOffset補正できるように 
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 56435, 100460, 131280,
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 16931, 30138, 39384,//10pointよ目ので2行多いところを変更。MassOffset補正できるように 
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 56435, 100460, 131280,
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 16931, 30138, 39384,//10pointよ目ので2行多いところを変更。MassOffset補正できるように 
                        }
                    },
                },
                ResolutionTableUnitList =
                {
                    new ResolutionVoltageTable()
                    {
                        // Resolution tables use their own eight breakpoints. They drop 4505 and
                        // 82850 and add 122475, so their points do not line up index for index
                        // with the RF table above. Every resolution value is the same literal,
                        // 32768, at all eight points. That makes the default resolution setting
                        // independent of the breakpoint, and it stays so until calibration changes
                        // individual values.
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 56435, 100460, 122475, 131280
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 56435, 100460, 122475, 131280
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 56435, 100460, 122475, 131280
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 56435, 100460, 122475, 131280
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 56435, 100460, 122475, 131280
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 56435, 100460, 122475, 131280
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 56435, 100460, 122475, 131280
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 56435, 100460, 122475, 131280
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 8, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 56435, 100460, 122475, 131280
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                }
            };
        }

        /// <summary>
        /// RFキャリブレーションテーブル(負イオン)のデフォルト値でテーブルを初期化する
        /// </summary>
        /// <returns>電圧テーブル</returns>
        public static RFCalibrationTable InitializeCalibrationTableNegative()
        {
            // This has the same layout as the positive calibration: ArraySize 9 with the same nine
            // scan speeds, and nine RF and nine resolution entries, each repeated with identical
            // literals. The difference is in point count. Every RF and resolution table here has
            // ten points instead of eight, so code that reads these tables must use each table's
            // ArraySize rather than assume one length for both polarities.
            return new RFCalibrationTable()
            {
                ArraySize = 9, //9固定
                ScanSpeedupersList = //9個
                {
                    125,
                    500,
                    1000,
                    1500,
                    2500,
                    5000,
                    7500,
                    10000,
                    15000
                },
                RfTableList = 
                {
                    new RFVoltageTable()
                    {
                        // Ten breakpoints pair with ten digit values, and ArraySize 10 matches
                        // both lists. The list is the positive RF table plus two inserted points:
                        // 50315 mapped to 15095, and 100730 mapped to 30219. The added points keep
                        // the same near-3.33 ratio, since 50315 / 15095 and 100730 / 30219 both
                        // come out close to 3.33. Breakpoints stay in ascending order, and new
                        // points should be inserted in order in both lists.
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 131280,//UPDATE
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 15095, 16931, 30138, 30219, 39384,//UPDATE
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 131280,//UPDATE
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 15095, 16931, 30138, 30219, 39384,//UPDATE
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 131280,//UPDATE
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 15095, 16931, 30138, 30219, 39384,//UPDATE
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 131280,//UPDATE
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 15095, 16931, 30138, 30219, 39384,//UPDATE
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 131280,//UPDATE
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 15095, 16931, 30138, 30219, 39384,//UPDATE
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 131280,//UPDATE
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 15095, 16931, 30138, 30219, 39384,//UPDATE
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 131280,//UPDATE
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 15095, 16931, 30138, 30219, 39384,//UPDATE
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 131280,//UPDATE
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 15095, 16931, 30138, 30219, 39384,//UPDATE
                        }
                    },
                    new RFVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            4505,8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 131280,//UPDATE
                        },
                        RfDigitList =
                        {
                            1352,2672, 5043, 7685, 10326, 15095, 16931, 30138, 30219, 39384,//UPDATE
                        }
                    },
                },
                ResolutionTableUnitList =
                {
                    new ResolutionVoltageTable()
                    {
                        // Ten breakpoints: the positive resolution breakpoints plus 50315 and
                        // 100730, inserted in ascending order. ArraySize 10 must equal the lengths
                        // of Mz10MuList and ResolutionList, which both hold ten items. As in the
                        // positive table, every resolution value is 32768, so the default is flat
                        // across all points. All nine resolution entries in this list are
                        // identical.
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 122475, 131280//UPDATE
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 122475, 131280//UPDATE
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 122475, 131280//UPDATE
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 122475, 131280//UPDATE
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 122475, 131280//UPDATE
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 122475, 131280//UPDATE
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 122475, 131280//UPDATE
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 122475, 131280//UPDATE
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                    new ResolutionVoltageTable()
                    {
                        ArraySize = 10, 
                        Mz10MuList =
                        {
                            8905, 16810, 25615, 34420, 50315, 56435, 100460, 100730, 122475, 131280//UPDATE
                        },
                        ResolutionList =
                        {
                            32768,32768,32768,32768,32768,32768,32768,32768,32768,32768
                        }
                    },
                }
            };
        }
    }
}
