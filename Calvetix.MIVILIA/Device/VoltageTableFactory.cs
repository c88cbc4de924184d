/*
 * Builds hard-coded default device tables as Protobuf messages. Two builders return an RF
 * calibration table for positive and for negative polarity, and another builds one complete SQ
 * voltage table, attaching the positive calibration table to it. InitializeVoltageTableListMSNT
 * fills each entry of a table-set list by calling the SQ builder once per entry. Nothing is shared
 * between calls, since every method builds a new object graph from literals. Each list is paired
 * with an ArraySize or similar count field, and that count must equal the list's length.
 */
using Google.Protobuf.Collections;
using Calvetix.MIVILIA.Device;
using Calvetix.MIVILIA.Parameter;
using Version = Calvetix.MIVILIA.Device.Version;

namespace Calvetix.MIVILIA.Device
{
    /// <summary>
    /// Stateless factory. Every method builds its result from constants and from ParameterRanges
    /// defaults, so repeated calls return equal but separate objects.
    /// </summary>
    public static class VoltageTableFactory
    {
        /// <summary>
        /// Builds the per-polarity RF calibration table as five parallel lists, one entry per scan
        /// speed. Index i of RfTableList and of each ResolutionTable list belongs to
        /// ScanSpeedupersList[i].
        /// </summary>
        public static RFCalibrationTableMSNT InitializeCalibrationTablePositiveMSNT()
        {
            // Nine scan speeds. This count sets how many times the loop runs and the outer
            // ArraySize, so adding a speed here adds one entry to every per-speed list.
            RepeatedField<uint> scanSpeedupersList = new RepeatedField<uint> { 50, 150, 500, 1000, 2500, 5000, 10000, 15000, 30000};
            // Eleven ascending m/z points shared by every RF and unit-resolution table below.
            // rfDigitList and resolutionList must stay the same length, because each table's
            // ArraySize is taken from this list's Count.
            RepeatedField<uint> mz10MuList = new RepeatedField<uint> { 3100, 6900, 10000, 16900, 21900, 26400 ,41400 ,50200, 61400, 86600, 106600 };

            // Accumulators that the loop fills in lockstep, each gaining exactly one entry per
            // scan speed, so all five end with nine entries.
            RepeatedField<RFVoltageTable> rfTableList = new RepeatedField<RFVoltageTable>();
            RepeatedField<ResolutionVoltageTable> resolutionTableUnitList = new RepeatedField<ResolutionVoltageTable>();
            RepeatedField<ResolutionVoltageTable> resolutionTableHighList = new RepeatedField<ResolutionVoltageTable>();
            RepeatedField<ResolutionVoltageTable> resolutionTableLowList = new RepeatedField<ResolutionVoltageTable>();
            RepeatedField<ResolutionVoltageTable> resolutionTableRfonlyList = new RepeatedField<ResolutionVoltageTable>();

            // Each digit value is 0.6 times the m/z value at the same index: 3100 gives 1860,
            // 41400 gives 24840 and 106600 gives 63960. Editing one list without the other breaks
            // that pairing.
            RepeatedField<uint> rfDigitList = new RepeatedField<uint> {1860,4140,6000,10140,13140,15840,24840,30120,36840,51960,63960};
            
            // A flat resolution value of 33150 at every one of the eleven points, so the unit
            // resolution table has no m/z dependence.
            RepeatedField<uint> resolutionList = new RepeatedField<uint> { 33150, 33150, 33150, 33150, 33150, 33150, 33150, 33150, 33150, 33150, 33150 };
            // The loop index is used only for counting. Every iteration builds the same content,
            // so all nine RF tables are identical, and so are all nine unit resolution tables.
            for (int i = 0; i < scanSpeedupersList.Count; i++)
            {
                // The form Mz10MuList = { mz10MuList } is a collection initializer that calls
                // RepeatedField.Add with an enumerable, copying the uint values into the new
                // message's own field. Each table therefore owns its points rather than sharing
                // the local list.
                RFVoltageTable rfTable = new RFVoltageTable
                {
                    ArraySize = (uint)mz10MuList.Count,
                    Mz10MuList = { mz10MuList },
                    RfDigitList = {rfDigitList}
                };

                // The unit resolution table reuses the RF table's m/z grid, so the RF digits and
                // the resolution values line up point for point.
                ResolutionVoltageTable resolutionVoltage = new ResolutionVoltageTable
                {
                    ArraySize = (uint)mz10MuList.Count,
                    Mz10MuList = { mz10MuList },
                    ResolutionList = { resolutionList }
                };
                
                rfTableList.Add(rfTable);
                resolutionTableUnitList.Add(resolutionVoltage);
                // The high, low and RF-only tables are placeholders with ArraySize 0 and no
                // points. They are still added so that all five lists keep the same length as the
                // scan-speed list.
                resolutionTableHighList.Add(new ResolutionVoltageTable{ArraySize = 0});
                resolutionTableLowList.Add(new ResolutionVoltageTable { ArraySize = 0 });
                resolutionTableRfonlyList.Add(new ResolutionVoltageTable { ArraySize = 0 });
            }

            // The outer ArraySize is 9. Each list initializer copies the accumulated message
            // references into the result's repeated fields.
            RFCalibrationTableMSNT rfCalibrationTableMsnt = new RFCalibrationTableMSNT
            {
                ArraySize = (uint)scanSpeedupersList.Count,
                ScanSpeedupersList = { scanSpeedupersList },
                RfTableList = { rfTableList },
                ResolutionTableUnitList = { resolutionTableUnitList },
                ResolutionTableHighList = { resolutionTableHighList },
                ResolutionTableLowList = { resolutionTableLowList },
                ResolutionTableRfonlyList = { resolutionTableRfonlyList }
            };

            return rfCalibrationTableMsnt;
        }

        /// <summary>
        /// Same shape and the same scan speeds as the positive builder. The m/z and digit lists
        /// differ only at the seventh point, and the resolution table keeps its own grid.
        /// </summary>
        public static RFCalibrationTableMSNT InitializeCalibrationTableNegativeMSNT()
        {
            RepeatedField<uint> scanSpeedupersList = new RepeatedField<uint> { 50, 150, 500, 1000, 2500, 5000, 10000, 15000, 30000 };
            // The seventh point is 45200 here, where the positive grid has 41400. The other ten
            // points match the positive table.
            RepeatedField<uint> mz10MuList = new RepeatedField<uint> { 3100, 6900, 10000, 16900, 21900, 26400, 45200, 50200, 61400, 86600, 106600 };
            // The resolution grid keeps 41400 at the seventh point. In the negative table the RF
            // and unit-resolution grids therefore differ at that index while both stay eleven
            // long.
            RepeatedField<uint> resolutionMz10MuList = new RepeatedField<uint> { 3100, 6900, 10000, 16900, 21900, 26400, 41400, 50200, 61400, 86600, 106600 };

            RepeatedField<RFVoltageTable> rfTableList = new RepeatedField<RFVoltageTable>();
            RepeatedField<ResolutionVoltageTable> resolutionTableUnitList = new RepeatedField<ResolutionVoltageTable>();
            RepeatedField<ResolutionVoltageTable> resolutionTableHighList = new RepeatedField<ResolutionVoltageTable>();
            RepeatedField<ResolutionVoltageTable> resolutionTableLowList = new RepeatedField<ResolutionVoltageTable>();
            RepeatedField<ResolutionVoltageTable> resolutionTableRfonlyList = new RepeatedField<ResolutionVoltageTable>();

            // 27120 is 0.6 times 45200, so the 0.6 ratio between digit and m/z still holds at the
            // changed point.
            RepeatedField<uint> rfDigitList = new RepeatedField<uint> { 1860, 4140, 6000, 10140, 13140, 15840, 27120, 30120, 36840, 51960, 63960 };
            RepeatedField<uint> resolutionList = new RepeatedField<uint> { 33150, 33150, 33150, 33150, 33150, 33150, 33150, 33150, 33150, 33150, 33150 };
            for (int i = 0; i < scanSpeedupersList.Count; i++)
            {
                RFVoltageTable rfTable = new RFVoltageTable
                {
                    ArraySize = (uint)mz10MuList.Count,
                    Mz10MuList = { mz10MuList },
                    RfDigitList = { rfDigitList }
                };

                // ArraySize and the points come from resolutionMz10MuList, not from the RF grid,
                // so the two counts must be kept equal by hand if either list changes.
                ResolutionVoltageTable resolutionVoltage = new ResolutionVoltageTable
                {
                    ArraySize = (uint)resolutionMz10MuList.Count,
                    Mz10MuList = { resolutionMz10MuList },
                    ResolutionList = { resolutionList }
                };
                
                rfTableList.Add(rfTable);
                resolutionTableUnitList.Add(resolutionVoltage);
                resolutionTableHighList.Add(new ResolutionVoltageTable { ArraySize = 0 });
                resolutionTableLowList.Add(new ResolutionVoltageTable { ArraySize = 0 });
                resolutionTableRfonlyList.Add(new ResolutionVoltageTable { ArraySize = 0 });
            }

            RFCalibrationTableMSNT rfCalibrationTableMsnt = new RFCalibrationTableMSNT
            {
                ArraySize = (uint)scanSpeedupersList.Count,
                ScanSpeedupersList = { scanSpeedupersList },
                RfTableList = { rfTableList },
                ResolutionTableUnitList = { resolutionTableUnitList },
                ResolutionTableHighList = { resolutionTableHighList },
                ResolutionTableLowList = { resolutionTableLowList },
                ResolutionTableRfonlyList = { resolutionTableRfonlyList }
            };

            return rfCalibrationTableMsnt;
        }
        
        
        /// <summary>
        /// 複数のVTを取り扱う
        /// </summary>
        /// <returns></returns>
        public static VoltageTableSetListMSNT InitializeVoltageTableListMSNT()
        {
            // The set list is created with its parameterless constructor, and the loop only
            // touches entries the list already holds.
            var tableList = new VoltageTableSetListMSNT();
            
            // Each existing entry has its VoltageTable replaced in place. No entries are added or
            // removed, so the number of sets returned is whatever the new list holds.
            foreach (var item in tableList.VoltageTableList)
            {
                // A separate call per entry gives each set its own table graph, so editing one
                // set's voltages leaves the other sets unchanged.
                item.VoltageTable = InitializeVoltageTableSQMSNT();
            }
            
            return tableList;
        }

        /// <summary>
        /// SQ用のVTを生成
        /// 閾値等を決定するため
        /// </summary>
        /// <returns></returns>
        public static VoltageTableMSNT InitializeVoltageTableSQMSNT()
        {
            // Builds a VoltageTableMSNT that holds an MSMode_VoltageTableMSNT, which in turn holds
            // an MS_VoltageTableMSNT. The innermost table carries two scan-speed/m/z voltage
            // tables, eight constant-or-m/z entries and the positive calibration table.
            VoltageTableMSNT voltageTableSq;

            voltageTableSq = new VoltageTableMSNT
            {
                TableVersion = Version.Invalid,
                DateTimeFw = new DateTimeFW(),
                VoltageControlMode = VoltageControlMode.Q1Ms,
            };

            // Exactly one ElmIon window, from 250 to 550.
            voltageTableSq.ElmIon.Add(new ElmIonMSNT()
            {
                ElmStartMz = 250,
                ElmEndMz = 550,
            });
            
            // This wrapper stays empty until msTable is finished, and only then is it attached.
            MSMode_VoltageTableMSNT msModerVoltageTable = new MSMode_VoltageTableMSNT();

            // The declared count 2 matches the two tables added later, v1 for PrerodBias and v2
            // for MainrodBias. Adding or removing one requires changing this value.
            MS_VoltageTableMSNT msTable = new MS_VoltageTableMSNT
            {
                /// 閾値はElmより少なくすること
                ArraySizeMzAndSpeedScan = 2,
            };

            /// dependマス単位ごとにツッコミ
            var v1 = new VoltageTable_Depended_MzAndScanSpeedMSNT
            {
                MSNTVoltageID = MSNTVoltageID.PrerodBias,
                ArraySize = 7,
                ScanSpeedupersList = {50, 150, 1000, 5000, 10000, 15000, 30000}
            };
            
            // v1 covers seven scan speeds, without the 500 and 2500 used by the calibration table,
            // and needs one m/z table per speed in the same order. This first entry belongs to
            // speed 50, and every entry uses the same six-point m/z grid.
            v1.VoltageTableDependedMzList.Add(new VoltageTable_Depended_Mz
            {
                ArraySize = 6,
                Mz10MuList = {6900, 13100 ,21900 ,41400 ,50200 ,61400 },
                VoltageVList =
                {
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                }
            });
            // Speed 150, at the PrerodBias default at all six m/z points.
            v1.VoltageTableDependedMzList.Add(new VoltageTable_Depended_Mz
            {
                ArraySize = 6,
                Mz10MuList = {6900, 13100 ,21900 ,41400 ,50200 ,61400 },
                VoltageVList =
                {
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                }
            });
            // Speed 1000, still at the default everywhere.
            v1.VoltageTableDependedMzList.Add(new VoltageTable_Depended_Mz
            {
                ArraySize = 6,
                Mz10MuList = {6900, 13100 ,21900 ,41400 ,50200 ,61400 },
                VoltageVList =
                {
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                }
            });
            // Speed 5000, at the default. This is the last speed before the bias starts to drop.
            v1.VoltageTableDependedMzList.Add(new VoltageTable_Depended_Mz
            {
                ArraySize = 6,
                Mz10MuList = {6900, 13100 ,21900 ,41400 ,50200 ,61400 },
                VoltageVList =
                {
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue },
                }
            });
            // Speed 10000, 2 V below the default at every point. The cast to float happens before
            // the subtraction, so the arithmetic is done in float.
            v1.VoltageTableDependedMzList.Add(new VoltageTable_Depended_Mz
            {
                ArraySize = 6,
                Mz10MuList = {6900, 13100 ,21900 ,41400 ,50200 ,61400 },
                VoltageVList =
                {
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 2},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 2 },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 2 },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 2 },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 2 },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 2 },
                }
            });
            // Speed 15000, 3.5 V below the default. This gives the pattern default for the four
            // slowest speeds, minus 2 at 10000, and minus 3.5 at the two fastest.
            v1.VoltageTableDependedMzList.Add(new VoltageTable_Depended_Mz
            {
                ArraySize = 6,
                Mz10MuList = {6900, 13100 ,21900 ,41400 ,50200 ,61400 },
                VoltageVList =
                {
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 3.5f},
                }
            });
            // Speed 30000, also 3.5 V below the default. v1 now holds seven m/z tables, matching
            // its ArraySize of 7.
            v1.VoltageTableDependedMzList.Add(new VoltageTable_Depended_Mz
            {
                ArraySize = 6,
                Mz10MuList = {6900, 13100 ,21900 ,41400 ,50200 ,61400 },
                VoltageVList =
                {
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.PrerodBias_V.DefaultValue - 3.5f},
                }
            });
            // First scan-speed table added, which counts toward ArraySizeMzAndSpeedScan.
            msTable.VoltageMzAndSpeedScanList.Add(v1);

            
            /// dependマス単位ごとにツッコミ
            var v2 = new VoltageTable_Depended_MzAndScanSpeedMSNT
            {
                MSNTVoltageID = MSNTVoltageID.MainrodBias,
                ArraySize = 7,
                ScanSpeedupersList = { 50, 150, 1000, 5000, 10000, 15000, 30000 }
            };

            // v2 repeats v1's layout and offset schedule for MainrodBias: the same seven speeds
            // and the same six m/z points. This entry belongs to speed 50.
            v2.VoltageTableDependedMzList.Add(new VoltageTable_Depended_Mz
            {
                ArraySize = 6,
                Mz10MuList = {6900, 13100 ,21900 ,41400 ,50200 ,61400 },
                VoltageVList =
                {
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                }
            });
            // Speed 150, at the MainrodBias default.
            v2.VoltageTableDependedMzList.Add(new VoltageTable_Depended_Mz
            {
                ArraySize = 6,
                Mz10MuList = {6900, 13100 ,21900 ,41400 ,50200 ,61400 },
                VoltageVList =
                {
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                }
            });
            // Speed 1000, at the default.
            v2.VoltageTableDependedMzList.Add(new VoltageTable_Depended_Mz
            {
                ArraySize = 6,
                Mz10MuList = {6900, 13100 ,21900 ,41400 ,50200 ,61400 },
                VoltageVList =
                {
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                }
            });
            // Speed 5000, at the default.
            v2.VoltageTableDependedMzList.Add(new VoltageTable_Depended_Mz
            {
                ArraySize = 6,
                Mz10MuList = {6900, 13100 ,21900 ,41400 ,50200 ,61400 },
                VoltageVList =
                {
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue },
                }
            });
            // Speed 10000, 2 V below the MainrodBias default, computed in float after the cast.
            v2.VoltageTableDependedMzList.Add(new VoltageTable_Depended_Mz
            {
                ArraySize = 6,
                Mz10MuList = {6900, 13100 ,21900 ,41400 ,50200 ,61400 },
                VoltageVList =
                {
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 2},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 2 },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 2 },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 2 },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 2 },
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 2 },
                }
            });
            // Speed 15000, 3.5 V below the default.
            v2.VoltageTableDependedMzList.Add(new VoltageTable_Depended_Mz
            {
                ArraySize = 6,
                Mz10MuList = {6900, 13100 ,21900 ,41400 ,50200 ,61400 },
                VoltageVList =
                {
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 3.5f},
                }
            });
            // Speed 30000, 3.5 V below the default. v2 now holds seven entries, matching its
            // ArraySize.
            v2.VoltageTableDependedMzList.Add(new VoltageTable_Depended_Mz
            {
                ArraySize = 6,
                Mz10MuList = {6900, 13100 ,21900 ,41400 ,50200 ,61400 },
                VoltageVList =
                {
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 3.5f},
                    new UnionType_32bit{ FloatType = (float)ParameterRanges.MainrodBias_V.DefaultValue - 3.5f},
                }
            });
            // Second and last scan-speed table, bringing the list to the count of 2 declared
            // earlier.
            msTable.VoltageMzAndSpeedScanList.Add(v2);
            
            /// Const or depend Table
            msTable.ArraySizeConstOrDependentMz = 8;
            // First of the eight entries counted by ArraySizeConstOrDependentMz. Const entries
            // still carry a non-null m/z table with ArraySize 0 and no points.
            msTable.VoltageMzScanOrConstList.Add(new MzScanOrConstVoltageMSNT
            {
                Id = MSNTVoltageID.ConversionDynode,
                ScanOrConstUse = MzScanOrConst.Const,
                ConstVoltageV = (float)ParameterRanges.ConversionDynode_kV.DefaultValue,
                VoltageDependedMz = new VoltageTable_Depended_Mz{ArraySize = 0},
            });
            // The default is stored in ConstVoltageV with only a float cast, so it keeps whatever
            // unit ParameterRanges uses and no scaling is done here.
            msTable.VoltageMzScanOrConstList.Add(new MzScanOrConstVoltageMSNT
            {
                Id = MSNTVoltageID.DetectorHv,
                ScanOrConstUse = MzScanOrConst.Const,
                ConstVoltageV = (float)ParameterRanges.DetectorHVAbsolute_kV.DefaultValue,
                VoltageDependedMz = new VoltageTable_Depended_Mz{ArraySize = 0},
            });
            // Constant entry built from the filament eV default.
            msTable.VoltageMzScanOrConstList.Add(new MzScanOrConstVoltageMSNT
            {
                Id = MSNTVoltageID.FilEv,
                ScanOrConstUse = MzScanOrConst.Const,
                ConstVoltageV = (float)ParameterRanges.FilamentVoltage_eV.DefaultValue,
                VoltageDependedMz = new VoltageTable_Depended_Mz{ArraySize = 0},
            });
            // The filament current default is placed in the voltage field as is, with the same
            // cast and no conversion.
            msTable.VoltageMzScanOrConstList.Add(new MzScanOrConstVoltageMSNT
            {
                Id = MSNTVoltageID.FilEm,
                ScanOrConstUse = MzScanOrConst.Const,
                ConstVoltageV = (float)ParameterRanges.FilamentCurrent_uA.DefaultValue,
                VoltageDependedMz = new VoltageTable_Depended_Mz{ArraySize = 0},
            });

            // Lens1 to Lens3 are plain constant entries at their defaults, with empty m/z tables.
            msTable.VoltageMzScanOrConstList.Add(new MzScanOrConstVoltageMSNT
            {
                Id = MSNTVoltageID.Lens1Bias,
                ScanOrConstUse = MzScanOrConst.Const,
                ConstVoltageV = (float)ParameterRanges.Lens1Voltage_V.DefaultValue,
                VoltageDependedMz = new VoltageTable_Depended_Mz{ArraySize = 0},
            });
            // Second lens entry.
            msTable.VoltageMzScanOrConstList.Add(new MzScanOrConstVoltageMSNT
            {
                Id = MSNTVoltageID.Lens2Bias,
                ScanOrConstUse = MzScanOrConst.Const,
                ConstVoltageV = (float)ParameterRanges.Lens2Voltage_V.DefaultValue,
                VoltageDependedMz = new VoltageTable_Depended_Mz{ArraySize = 0},
            });
            // Third lens entry. This is the seventh entry in the list.
            msTable.VoltageMzScanOrConstList.Add(new MzScanOrConstVoltageMSNT
            {
                Id = MSNTVoltageID.Lens3Bias,
                ScanOrConstUse = MzScanOrConst.Const,
                ConstVoltageV = (float)ParameterRanges.Lens3Voltage_V.DefaultValue,
                VoltageDependedMz = new VoltageTable_Depended_Mz { ArraySize = 0 },
            });
            // Lens4 is marked Const but also carries a full eight-point m/z table, with each point
            // equal to the constant default. Its grid includes 10000, 16900 and 26400 and leaves
            // out 13100, unlike the six-point grid used by v1 and v2.
            var l4 = new MzScanOrConstVoltageMSNT
            {
                Id = MSNTVoltageID.Lens4Bias,
                ScanOrConstUse = MzScanOrConst.Const,
                ConstVoltageV = (float)ParameterRanges.Lens4Voltage_V.DefaultValue,
                VoltageDependedMz = new VoltageTable_Depended_Mz
                {
                    ArraySize = 8,
                    Mz10MuList = { 6900, 10000, 16900, 21900, 26400, 41400, 50200, 61400 },
                    VoltageVList =
                    {
                        new UnionType_32bit{ FloatType = (float)ParameterRanges.Lens4Voltage_V.DefaultValue },
                        new UnionType_32bit{ FloatType = (float)ParameterRanges.Lens4Voltage_V.DefaultValue },
                        new UnionType_32bit{ FloatType = (float)ParameterRanges.Lens4Voltage_V.DefaultValue },
                        new UnionType_32bit{ FloatType = (float)ParameterRanges.Lens4Voltage_V.DefaultValue },
                        new UnionType_32bit{ FloatType = (float)ParameterRanges.Lens4Voltage_V.DefaultValue },
                        new UnionType_32bit{ FloatType = (float)ParameterRanges.Lens4Voltage_V.DefaultValue },
                        new UnionType_32bit{ FloatType = (float)ParameterRanges.Lens4Voltage_V.DefaultValue },
                        new UnionType_32bit{ FloatType = (float)ParameterRanges.Lens4Voltage_V.DefaultValue },
                    }
                }

            };
            // Eighth entry, completing the count of 8 set earlier.
            msTable.VoltageMzScanOrConstList.Add(l4);

            // The positive calibration table is attached regardless of polarity, and a new one is
            // built on each call.
            msTable.CalibrationTable = InitializeCalibrationTablePositiveMSNT();

            // Attaches the finished MS table to the mode wrapper.
            msModerVoltageTable.MsVoltageTable = msTable;

            // Completes the nesting so the returned table reaches msTable through
            // MsModeVoltageTable.
            voltageTableSq.MsModeVoltageTable = msModerVoltageTable;
            

            // Returns a fully populated table in which every declared count matches its list
            // length.
            return voltageTableSq;
        }
    }
}
