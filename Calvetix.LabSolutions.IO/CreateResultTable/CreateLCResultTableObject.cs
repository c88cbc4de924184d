/*
 * Turns the final peak results of an LC data processing run into one flat result table and hands
 * it to CreateResultTableXML, which builds the XML document. SetResultInfoLSS walks every detector
 * and each of its non-extracted channels, gathers that channel's peak list and optional PDA peak
 * table with display names from GetDetectorNameString and GetChString, and adds up the peak count.
 * CreateResultArrayLSS then fills four parallel arrays indexed by field slot and global peak row:
 * a value array and an enable-flag array each for strings and for doubles, written in one fixed
 * column order. Get_PerformanceAvdanced and Get_USP2Formula supply the text for the last string
 * slot. When no channel yields peaks, the arrays are never built and xmlDoc stays null.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.Generic.Param.PDA;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.Properties;


namespace Calvetix.LabSolutions.IO.CreateResultTable {
    /// <summary>
    /// データ処理の最終演算結果から結果テーブルに表示する情報を取得
    /// </summary>
    class CreateLCResultTableObject {
        /// <summary>
        /// The number of field slots reserved per peak in the result arrays.
        /// </summary>
        private const int MAX_RESIST_BUFFER_COUNT = 200; //結果プロパティのバッファサイズ

        /// <summary>
        /// データ処理の最終演算結果から結果テーブルに表示する情報を取得、DocumentPropertyへの設定
        /// ret : LS1のデータを作成する場合は結果のXMLファイルの情報をLS1側へ反映
        /// </summary>
        internal static IoModuleResult SetResultInfoLSS(DataObject dataObj, out XmlDocument xmlDoc, string XMLFullPath) {
            // xmlDoc stays null on every early return and is set only by SetResultInfo.
            xmlDoc = null;
            // The XML builder is bound to dataObj before any peaks are read, but it is only used
            // at the very end by SetResultInfo. On the early returns below it is created and then
            // never called.
            CreateResultTableXML create = new CreateResultTableXML(dataObj);

            //演算結果をLab Scheduler向けのプロパティにセッティング
            List<(List<LSSPeakData>, List<PDAPeakTableData>, int, string, string)> peakInfoList = new List<(List<LSSPeakData>, List<PDAPeakTableData>, int, string, string)>();
            // nRowCount sizes the second dimension of all four result arrays, so it must match
            // exactly the number of peak rows CreateResultArrayLSS writes. That method iterates
            // the PDA table whenever one exists, so for such channels the PDA table's length and
            // peakDataList.Count have to agree.
            int nRowCount = 0;

            // The detector and channel order here fixes the row order of the finished table,
            // because CreateResultArrayLSS walks peakInfoList in exactly the order the entries are
            // added below.
            foreach (var detector in dataObj.LSSData.GetDataProcObject().Detectors) {
                // Both lists are declared once per detector but are overwritten by every
                // GetLSSPeakData call through its out parameters. A channel therefore never sees
                // the previous channel's lists.
                List<LSSPeakData> peakDataList = null;
                List<PDAPeakTableData> pdaPeakTableList = null;

                // The name is computed once per detector and shared by all of its channels. It is
                // stored as Item4 of each tuple and later written to the first field slot of every
                // peak row.
                string strDetName = GetDetectorNameString(detector);
                foreach (var ch in detector.Channels) {

                    // Extracted chromatograms are skipped, so only channels with their own peak
                    // results reach the table.
                    if (!ch.IsExtractedChrom) {

                        // The channel text is built only for channels that pass the
                        // extracted-chromatogram check. It becomes Item5 of the tuple and fills
                        // the second field slot of every peak row of that channel.
                        string strChName = GetChString(ch); //波長などの情報

                        // Either output list may come back null. A channel that returns neither
                        // list is not added and gives no rows.
                        dataObj.LSSData.LSSPeakData.GetLSSPeakData(out peakDataList, out pdaPeakTableList, (short)ch.No, (short)detector.ParameterId.DetectorNumber);

                        //抽出クロマトではない場合は追加
                        if (peakDataList != null) {
                            //解析結果のピーク情報を追加
                            peakInfoList.Add((peakDataList, pdaPeakTableList, detector.No, strDetName, strChName));
                            // The row count is taken from peakDataList whenever it is non-null,
                            // even if a PDA table was also returned.
                            nRowCount += peakDataList.Count;
                        }
                        else if(pdaPeakTableList != null) {
                            // In this branch Item1 is stored as null. CreateResultArrayLSS
                            // replaces it with the peak_data of the PDA rows, so the null list
                            // itself never reaches the row loop.
                            peakInfoList.Add((peakDataList, pdaPeakTableList, detector.No, strDetName, strChName));
                            // The count comes from the PDA table, which is also the list
                            // CreateResultArrayLSS iterates for this entry, so both agree on the
                            // number of rows.
                            nRowCount += pdaPeakTableList.Count;
                        }
                    }

                }
            }
            //トータルのピーク数が0の場合は終了
            if (peakInfoList.Count.Equals(0)) {
                // An empty peakInfoList means there is nothing to write rather than an error. The
                // only sign of this to the caller is that xmlDoc is still null.
                return IoModuleResult.S_OK;
            }

            // 結果テーブルの作成用の配列を作成
            string[,] strTableValue;
            // The Enable arrays hold one CellState value, cast to int, for each cell of the
            // matching value array. They share the same [field slot, peak row] shape as the value
            // arrays.
            int[,] strTableValueEnable;
            double[,] doubleTableValue;
            int[,] doubleTableValueEnable;

            // A failure while building the arrays is also reported as S_OK with xmlDoc null.
            if (!CreateResultArrayLSS(dataObj, peakInfoList, nRowCount, out strTableValue, out strTableValueEnable, out doubleTableValue, out doubleTableValueEnable).Succeeded()) {
                return IoModuleResult.S_OK;
            }

            // These header values travel alongside the arrays. The file name comes from dataObj
            // itself, whereas the per-row slot marked Datafile holds the detector display name.
            string fileName = dataObj.FileName;
            string systemName = dataObj.IO.SystemName();
            // The dataset type is the fixed literal "LC" for every table this class builds.
            string datasetType = "LC";
            // The timestamp is taken from the file properties tag, not from the current clock, so
            // repeated runs over the same file give the same value.
            DateTime dateTime = dataObj.FilePropTag.GeneratedDateTime;

            // nRowCount and MAX_RESIST_BUFFER_COUNT give SetResultInfo the two dimensions of the
            // arrays: the peak rows and the field slots. XMLFullPath is passed through unchanged,
            // and xmlDoc is filled only by this call.
            create.SetResultInfo(out xmlDoc, fileName, systemName, datasetType, dateTime, nRowCount, MAX_RESIST_BUFFER_COUNT,
                                    strTableValue, strTableValueEnable, doubleTableValue, doubleTableValueEnable, XMLFullPath);

            // Every return in this method gives S_OK, so the status alone does not tell whether a
            // table was produced. Only xmlDoc shows that.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// テーブルに積む値を作成する前処理として、検出器の表示名を取得する。
        /// 
        /// </summary>
        /// <param name="detector"></param>
        private static string GetDetectorNameString(LSSDataProcObject.Detector detector) {

            // A detector type not covered below gets an empty name.
            string detName = string.Empty;

            // Each branch compares the same DetectorNumber against one known kind. Only the DetA
            // to DetD branch reads channel data; the others use a resource text or a fixed
            // literal.
            if (detector.ParameterId.DetectorNumber == DetectorNumber.PDA) {
                // The PDA name is read from a resource string through Tool.RCtoSTR instead of from
                // a literal, unlike the ELSD and AD names.
                detName = Tool.RCtoSTR(Resources.IDS_GLB_PROCMETHOD_PDA);
            }
            else if (detector.ParameterId.DetectorNumber == DetectorNumber.ELSD) {

                // ELSD, AD1 and AD2 get fixed literal names. GetChString gives their channels the
                // same literal texts.
                detName = "ELSD";
            }
            else if (detector.ParameterId.DetectorNumber == DetectorNumber.DetA ||
                    detector.ParameterId.DetectorNumber == DetectorNumber.DetB ||
                    detector.ParameterId.DetectorNumber == DetectorNumber.DetC ||
                    detector.ParameterId.DetectorNumber == DetectorNumber.DetD) {

                // The DetA to DetD name comes from the first channel only. First throws if the
                // detector has no channels.
                detector.Channels.First().GetChromatogramParameterId(out var chParam); //クロマチャンネルから先頭のみ
                // Only this first channel's chromatogram parameter sets the detector name. The
                // source names of the other channels of the same detector do not affect it.
                detName = chParam.UserDefinedDataSourceName;

            }else if(detector.ParameterId.DetectorNumber == DetectorNumber.AD1) {
                detName = "AD1";
            } else if (detector.ParameterId.DetectorNumber == DetectorNumber.AD2) {
                detName = "AD2";
            }

            // An empty result is still stored in the tuple and written to the table as an empty
            // string in the first slot.
            return detName;
        }

        /// <summary>
        /// テーブルに積む値を作成する前処理として、チャンネルの情報を取得する。ここではPDAとそれ以外がある。それぞれここで表示したい文字列を作る。
        /// 
        /// </summary>
        private static string GetChString(LSSDataProcObject.Channel channel) {

            // A detector type not covered below gets an empty channel name.
            string chName = string.Empty;

            // PDA is tested through IsPDA on the channel's detector before any DetectorNumber
            // comparison. A channel that passes this test never reaches the DetA to DetD branch.
            if (channel.Detector.IsPDA) {

                // A PDA channel shows its number and wavelength label. Types 2 and 3 add an
                // "Average " or "Derivative " prefix, for example "Ch1 Average 254nm" if the label
                // reads "254nm".
                chName = $"Ch{channel.No}";
                // This channel's multi-chromatogram table entry supplies both the wavelength label
                // and the Type value that chooses the prefix.
                var label2 = channel.PDAMultiCRTableData;
                // The label is requested as wavelength only, with the nm unit appended. Its exact
                // text is produced by PDAMultiCRTableData.
                var label = label2.GetWaveLengthLabel(PDAMultiCRTableData.GetLabelType.WaveLengthOnly, PDAMultiCRTableData.GetUnitType.WithNm);
                // Any Type other than 2 or 3 leaves the label without a prefix.
                if (label2.Type == 2) {
                    label = "Average " + label;
                }
                else if (label2.Type == 3) {
                    label = "Derivative " + label;
                }
                // A space always separates the channel number from the label, even when the label
                // is empty.
                chName += " " + label;

            }
            else if (channel.Detector.ParameterId.DetectorNumber == DetectorNumber.DetA ||
                    channel.Detector.ParameterId.DetectorNumber == DetectorNumber.DetB ||
                    channel.Detector.ParameterId.DetectorNumber == DetectorNumber.DetC ||
                    channel.Detector.ParameterId.DetectorNumber == DetectorNumber.DetD) {
                
                // Here the channel's own chromatogram parameter is read. GetDetectorNameString, by
                // contrast, reads the first channel only.
                channel.GetChromatogramParameterId(out var chParam);
                // The channel number is included only when the detector has more than one channel.
                if (channel.Detector.Channels.Count() > 1) {

                    // Example: a source name "Src", ChNum 2 and additional name "Ext" give "Src
                    // Ch2 Ext". An empty additional name leaves a trailing space.
                    chName = $"{chParam.UserDefinedDataSourceName} Ch{chParam.ChNum} {chParam.AdditionalDataName}";
                }
                else {
                
                    // With a single channel the text leaves out the ChNum part, so the same values
                    // give "Src Ext".
                    chName = $"{chParam.UserDefinedDataSourceName} {chParam.AdditionalDataName}";
                }
            } else if (channel.Detector.ParameterId.DetectorNumber == DetectorNumber.AD1) {
                // The AD and ELSD strings do not depend on the channel number. Several channels of
                // one such detector therefore share the same channel text.
                chName = "AD1";
            }
            else if (channel.Detector.ParameterId.DetectorNumber == DetectorNumber.AD2) {
                chName = "AD2";
            }
            else if (channel.Detector.ParameterId.DetectorNumber == DetectorNumber.ELSD) {

                chName = "ELSD";
            }

            return chName;
        }
        /// <summary>
        /// 引数取得の結果から結果テーブルの配列を作成
        /// totalRowCountはtotalのピーク数（すべてのチャンネルからのピーク数が一つの結果表に表示される）
        /// LSSの場合で返り値は常にIoModuleResult.S_OK
        /// </summary>
        private static IoModuleResult CreateResultArrayLSS(DataObject dataObj,
            List<(List<LSSPeakData>, List<PDAPeakTableData>, int, string, string)> peakInfoList,
            int totalRowCount,
            out string[,] strTableValue,
            out int[,] strTableValueEnable,
            out double[,] doubleTableValue,
            out int[,] doubleTableValueEnable) {
            // The tables are indexed [field slot, peak row]. The first index is the column
            // position a field is written to, and the second runs over every peak of every channel
            // in one shared table. Each array has 200 field slots per peak. Every block below
            // advances nRowNum, so the fields written per peak must never exceed 200.
            strTableValue = new string[MAX_RESIST_BUFFER_COUNT, totalRowCount];
            // Every array starts with default cells, null for strings and 0 for numbers. Any slot
            // a block does not write keeps that default in both its value and its flag.
            strTableValueEnable = new int[MAX_RESIST_BUFFER_COUNT, totalRowCount];
            // Each array holds 200 times totalRowCount cells. For example, 12 peaks in total give
            // 2400 doubles in doubleTableValue.
            doubleTableValue = new double[MAX_RESIST_BUFFER_COUNT, totalRowCount];
            doubleTableValueEnable = new int[MAX_RESIST_BUFFER_COUNT, totalRowCount];

            // nTotalRows is the column index into the second dimension. It advances once per peak
            // and keeps counting across all entries of peakInfoList.
            int nTotalRows = 0;

            // Each entry describes one channel's peaks. Item3 holds the detector number used to
            // fetch that channel's detector.
            foreach (var detectors in peakInfoList) {

                // The detector is looked up again by number for each entry. Channels of the same
                // detector therefore fetch and clone its tables once per channel.
                var detector = dataObj.LSSData.GetDataProcObject().GetDetector(detectors.Item3);

                // Clones are used so the lookups below read a snapshot and never touch the
                // detector's own tables.
                var compoundTable = detector.CompoundTable.Clone();
                var groupingTable = detector.GroupingTableParam.Clone();
                var compoundResults = detector.CompoundResults.Clone();

                // Both flags are derived from detector settings alone. They stay the same for
                // every peak of this entry.
                bool testDisabled = false;
                bool relativeRetDisabled = false;
                // When none of the bits in the 0x83FF mask are set in CalcMethod, the
                // column-performance cells below are disabled for every peak of this detector.
                if ((detector.ColPerformParam.CalcMethod & 0x83FF) == 0x0) {
                    testDisabled = true;
                }
                // Set only when RelativeRtFlag is 1 and RelativeRtRefrtFlag is 0. It is read only
                // by the R.Ref ID# slot.
                if (detector.ColPerformParam.RelativeRtFlag == 1 && detector.ColPerformParam.RelativeRtRefrtFlag == 0) {

                    relativeRetDisabled = true;

                }

                // Item1 is null when GetLSSPeakData returned only a PDA table. The rebuild below
                // replaces it in that case.
                var peakInfo = detectors.Item1;
                // When a PDA peak table exists, the peak list is rebuilt from its peak_data. This
                // keeps peakInfo[i] and pdaPeakInfo[i] on the same index; the loop below relies on
                // that pairing.
                if (detectors.Item2 != null) {
                    // Select with ToList builds a new list, so the list referenced by the tuple's
                    // Item1 is not modified.
                    peakInfo = detectors.Item2.Select(rec => rec.peak_data).ToList();
                }
                // pdaPeakInfo is null for channels without PDA data. Every PDA-based block below
                // then writes a disabled 0.
                var pdaPeakInfo = detectors.Item2;


                // An empty peak list writes no rows for this entry and leaves nTotalRows
                // unchanged.
                for (int i = 0; i < peakInfo.Count; i++) {

                    // nRowNum is the field slot, not a row. The order of the blocks below fixes
                    // the column layout passed to SetResultInfo, so every peak has to write the
                    // same number of slots in the same order. Each slot is filled in only one of
                    // the string or double arrays. The other array keeps its default (null or 0)
                    // for that slot, including its enable flag.
                    int nRowNum = 0;
                    var peakData = peakInfo[i];
                    PDAPeakTableData pdaPeakTableData = null;
                    if (pdaPeakInfo != null) {
                        // This uses the same index i as peakInfo. When the peak list was rebuilt
                        // from this table, the two always refer to the same peak.
                        pdaPeakTableData = pdaPeakInfo[i];
                    }
                    // id_no links the peak to both the compound results and the compound table.
                    // The same value is looked up again in several slots below.
                    int nIDNo = peakData.id_no;

                    // An id_no of 0 or less means the peak is unidentified, and both lookups give
                    // null. If several rows share an id_no, the first one wins.
                    var resultTableRow = (nIDNo > 0 && compoundResults != null &&
                                compoundResults.Rows.Any(rec => rec.id_no == nIDNo)) ? compoundResults.Rows.First(rec => rec.id_no == nIDNo) : null;
                    
                    // identifiedCompInfo supplies the unit, name, standard data and the Std Conc.
                    // inputs, and its presence decides the Conc.Method text. Null here disables or
                    // blanks those slots.
                    var identifiedCompInfo = (nIDNo > 0 && compoundTable != null &&
                                                compoundTable.Rows.Any(rec => rec.id_no == nIDNo)) ? compoundTable.Rows.First(rec => rec.id_no == nIDNo) : null;

                    //ファイル名
                    strTableValue[nRowNum, nTotalRows] = detectors.Item4; //Datafile
                    // The first slot is filled with the detector display name from
                    // GetDetectorNameString.
                    strTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //チャンネル
                    strTableValue[nRowNum, nTotalRows] = detectors.Item5; //Channel
                    // The channel display text from GetChString goes here, which makes rows from
                    // different channels of the same detector distinguishable.
                    strTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //ピーク 小さい行から 0,1,2,...と数値を与える
                    doubleTableValue[nRowNum, nTotalRows] = 0;//Peak
                    // This slot is always 0 and disabled. The numbered peak position goes into the
                    // next slot.
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    nRowNum++;

                    // Peaks are numbered from 1 within each channel, so the numbering restarts for
                    // every entry. The third peak of the second channel gets 3, not its global row
                    // index.
                    doubleTableValue[nRowNum, nTotalRows] = i + 1;
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //ID#
                    if (peakData.id_no > 0) { //Identified
                        doubleTableValue[nRowNum, nTotalRows] = nIDNo;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        // An unidentified peak leaves the value at its default 0 and only marks
                        // the cell disabled.
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Ret.Time
                    doubleTableValue[nRowNum, nTotalRows] = peakData.rt / 60000.0;//Retention Time
                    // rt is divided by 60000, which turns milliseconds into minutes. For example,
                    // 150000 gives 2.5.
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //R. Ret.Time
                    if (detector.ColPerformParam.RelativeRtFlag == 0 ||
                        (peakData.colchk_err_flag[0] & 0x80) != 0) {
                        doubleTableValue[nRowNum, nTotalRows] = 0;//RelativeRT
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    else {

                        // Relative RT reads entry 0 of colchk_err_flag. The column tests below
                        // instead index that array by test number.
                        doubleTableValue[nRowNum, nTotalRows] = peakData.relative_rt;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    nRowNum++;


                    //Conc.
                    doubleTableValue[nRowNum, nTotalRows] = peakData.conc;
                    // Concentration is written and enabled for every peak, identified or not.
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Unit
                    if (identifiedCompInfo != null) {

                        // An identified compound's own unit takes priority. An empty unit falls
                        // back to the detector's quantitation unit name, and unidentified peaks
                        // get an empty string.
                        if (!string.IsNullOrEmpty(identifiedCompInfo.unit)) {
                            strTableValue[nRowNum, nTotalRows] = identifiedCompInfo.unit;
                        }
                        else {

                            strTableValue[nRowNum, nTotalRows] = detector.QuantitationParam.UnitName;
                        }
                    }
                    else {
                        strTableValue[nRowNum, nTotalRows] = string.Empty;
                    }

                    // The Unit cell is enabled even when its text is empty.
                    strTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Area
                    doubleTableValue[nRowNum, nTotalRows] = peakData.area;
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Height
                    doubleTableValue[nRowNum, nTotalRows] = peakData.height;
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Start Time
                    doubleTableValue[nRowNum, nTotalRows] = peakData.t1 / 1000.0 / 60.0; //min
                    // t1 and t2 use the same milliseconds-to-minutes step as rt. For example, t1 =
                    // 90000 gives 1.5.
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //End Time
                    doubleTableValue[nRowNum, nTotalRows] = peakData.t2 / 1000.0 / 60.0; //min
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Start H
                    doubleTableValue[nRowNum, nTotalRows] = peakData.h1;//StartH
                    // The start and end heights are written unscaled.
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //End H
                    doubleTableValue[nRowNum, nTotalRows] = peakData.h2;//EndH
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //AREA(cut)
                    doubleTableValue[nRowNum, nTotalRows] = peakData.area;
                    // The cut area and cut height slots repeat the plain area and height values of
                    // the same peak.
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //HEIGHT(cut)
                    doubleTableValue[nRowNum, nTotalRows] = peakData.height;
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Area Ratio
                    doubleTableValue[nRowNum, nTotalRows] = peakData.area_ratio;
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Height Ratio
                    doubleTableValue[nRowNum, nTotalRows] = peakData.height_ratio;
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Area %
                    doubleTableValue[nRowNum, nTotalRows] = peakData.area_pct;
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Height %
                    doubleTableValue[nRowNum, nTotalRows] = peakData.height_pct;
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Name
                    if (identifiedCompInfo != null) { //Identified
                        // The compound name is written unchanged, so a null name stays null in the
                        // table.
                        strTableValue[nRowNum, nTotalRows] = identifiedCompInfo.name;
                    }
                    else {
                        strTableValue[nRowNum, nTotalRows] = string.Empty;
                    }
                    strTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Mark
                    Calvetix.LabSolutions.IO.Generic.Param.LSS.LSSPeakData.ConvertPeakFlagToMark(peakData.flag, out string mark);
                    // ConvertPeakFlagToMark turns the bits of peakData.flag into mark text. The
                    // result is written whatever its content.
                    strTableValue[nRowNum, nTotalRows] = mark;
                    strTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Grp#
                    if (groupingTable != null && groupingTable.Rows.Any(rec => rec.group_no == peakData.gr_no)) {
                        // A group number is shown only when the grouping table holds a row with
                        // that number. A gr_no missing from the table gives a disabled cell with
                        // the default 0.
                        doubleTableValue[nRowNum, nTotalRows] = peakData.gr_no;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Grp Name
                    if (groupingTable != null && groupingTable.Rows.Any(rec => rec.group_no == peakData.gr_no)) {
                        // The first matching group row supplies the name. The condition is the
                        // same one that decides the Grp# slot.
                        strTableValue[nRowNum, nTotalRows] = groupingTable.Rows.First(rec => rec.group_no == peakData.gr_no).name;
                    }
                    else {
                        strTableValue[nRowNum, nTotalRows] = string.Empty;
                    }
                    strTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //TheorPlate(USP)
                    List<short> userTestNoArray = new List<short>() { (short)CalculationListNoLSS.USP, (short)CalculationListNoLSS.USP2, (short)CalculationListNoLSS.USER1, (short)CalculationListNoLSS.USER2, (short)CalculationListNoLSS.USER3, (short)CalculationListNoLSS.USER4, (short)CalculationListNoLSS.USER5,
                                                                    (short)CalculationListNoLSS.USER6, (short)CalculationListNoLSS.USER7, (short)CalculationListNoLSS.USER8, (short)CalculationListNoLSS.RSASS};

                    // The list is rebuilt for every peak, but its contents never change. Its 11
                    // entries make each of the four loops below write 11 slots, 44 in all, in list
                    // order.
                    foreach (var item in userTestNoArray) {
                        // Each test's own error flag entry is checked. Bit 0x02 or a disabled
                        // column test writes 0 as a disabled cell.
                        if ((peakData.colchk_err_flag[item] & 0x02) != 0 || testDisabled) {
                            doubleTableValue[nRowNum, nTotalRows] = 0;
                            doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                        }
                        else {
                            // number_theo_plate is indexed by the test number taken from
                            // CalculationListNoLSS. This array and colchk_err_flag must therefore
                            // have an entry for every value in the list.
                            doubleTableValue[nRowNum, nTotalRows] = peakData.number_theo_plate[item];
                            doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                        }
                        nRowNum++;
                    }

                    //HETP(USP)
                    foreach (var item in userTestNoArray) {
                        // HETP and HETP per 1 m both test bit 0x04, so they are enabled or
                        // disabled together.
                        if ((peakData.colchk_err_flag[item] & 0x04) != 0 || testDisabled) {
                            doubleTableValue[nRowNum, nTotalRows] = 0;
                            doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                        }
                        else {
                            // HETP reads height_theo_plate for the same test index that the error
                            // flag is checked against.
                            doubleTableValue[nRowNum, nTotalRows] = peakData.height_theo_plate[item];
                            doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                        }
                        nRowNum++;
                    }

                    //HETP 1m(USP)
                    foreach (var item in userTestNoArray) {
                        if ((peakData.colchk_err_flag[item] & 0x04) != 0 || testDisabled) {
                            doubleTableValue[nRowNum, nTotalRows] = 0;//HETP 1m(USP)
                            doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                        }
                        else {
                            // This is 1,000,000 divided by the HETP value. Example: an HETP of 10
                            // gives 100000. The disable check above is the only guard before the
                            // division.
                            doubleTableValue[nRowNum, nTotalRows] = 1000000.0 / peakData.height_theo_plate[item];
                            doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                        }
                        nRowNum++;
                    }

                    //Resolution(USP)
                    foreach (var item in userTestNoArray) {
                        // Resolution checks only bit 0x10 and does not consider testDisabled,
                        // unlike the other column-performance blocks.
                        if ((peakData.colchk_err_flag[item] & 0x10) != 0) {
                            doubleTableValue[nRowNum, nTotalRows] = 0;
                            doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                        }
                        else {

                            // The resolution value uses the same per-test index as the other
                            // loops.
                            doubleTableValue[nRowNum, nTotalRows] = peakData.resolution[item];
                            doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                        }
                        nRowNum++;
                    }

                    //Capacity Fact.(USP)
                    if ((peakData.colchk_err_flag[(int)CalculationListNoLSS.USP] & 0x01) != 0 || testDisabled) {
                        // From here on the single-value tests read only the USP entry of
                        // colchk_err_flag, each with its own bit. User tailing is the exception
                        // and reads the RSASS entry.
                        doubleTableValue[nRowNum, nTotalRows] = 0;//Capacity Fact.(USP)
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    else {

                        doubleTableValue[nRowNum, nTotalRows] = peakData.k_prime;//Capacity Fact.(USP)
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    nRowNum++;

                    //Sep.Factor(USP)
                    if ((peakData.colchk_err_flag[(int)CalculationListNoLSS.USP] & 0x20) != 0 || testDisabled) {
                        doubleTableValue[nRowNum, nTotalRows] = 0;//Sep.Factor(USP)
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = peakData.separation_factor;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    nRowNum++;

                    //Tailing Factor(USP)
                    if ((peakData.colchk_err_flag[(int)CalculationListNoLSS.USP] & 0x08) != 0 || testDisabled) {
                        doubleTableValue[nRowNum, nTotalRows] = 0;//Tailing Factor(USP)
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = peakData.tailing_factor;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    nRowNum++;

                    //10% Tailing(USP)
                    if ((peakData.colchk_err_flag[(int)CalculationListNoLSS.USP] & 0x40) != 0 || testDisabled) {
                        doubleTableValue[nRowNum, nTotalRows] = 0;//10% Tailing(USP)
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = peakData.tailing_factor10;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    nRowNum++;

                    //User tailing(USP)
                    if ((peakData.colchk_err_flag[(int)CalculationListNoLSS.RSASS] & 0x08) != 0 || testDisabled) {
                        // User tailing checks bit 0x08 of the RSASS entry. The Tailing Factor slot
                        // checks the same bit on the USP entry.
                        doubleTableValue[nRowNum, nTotalRows] = 0;//User tailing(USP)
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = peakData.tailing_factor_user;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    nRowNum++;

                    //Max λ1
                    for (int n = 0; n <= 2; n++) {
                        // Three slots are always written, whether or not the peak has that many
                        // maxima, and LamdaMaxCnts decides how many are enabled. With a count of
                        // 2, the first two hold wavelengths and the third is a disabled 0.
                        if (pdaPeakTableData != null && pdaPeakTableData.PdaLamdaInfo.LamdaMaxCnts > n) {
                            // Wavelengths are stored in hundredths of a nanometre. Example: 25400
                            // gives 254.0 nm.
                            doubleTableValue[nRowNum, nTotalRows] = pdaPeakTableData.PdaLamdaInfo.LamdaMaxDataList[n].Wavelength / 100.0; //nm
                            doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                        }
                        else {
                            doubleTableValue[nRowNum, nTotalRows] = 0.0;
                            doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                        }
                        nRowNum++;
                    }


                    //Min λ1
                    for (int n = 0; n <= 2; n++) {
                        if (pdaPeakTableData != null && pdaPeakTableData.PdaLamdaInfo.LamdaMinCnts > n) {
                            // Minima follow the same three-slot rule using LamdaMinCnts, with the
                            // same scaling from hundredths to nm.
                            doubleTableValue[nRowNum, nTotalRows] = pdaPeakTableData.PdaLamdaInfo.LamdaMinDataList[n].Wavelength / 100.0;//nm
                            doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                        }
                        else {
                            doubleTableValue[nRowNum, nTotalRows] = 0.0;
                            doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                        }


                        nRowNum++;
                    }

                    //USP Peak Width
                    doubleTableValue[nRowNum, nTotalRows] = (peakData.tUSP_e - peakData.tUSP_s) / 1000.0 / 60.0;//USP Peak Width
                    // Each width is an end time minus a start time in milliseconds, converted to
                    // minutes. For example, t50_s = 60000 and t50_e = 66000 give 0.1.
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //5% Peak Width(USP)
                    doubleTableValue[nRowNum, nTotalRows] = (peakData.t5_e - peakData.t5_s) / 1000.0 / 60.0;//5% Peak Width(USP)
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //10% Peak Width(USP)
                    doubleTableValue[nRowNum, nTotalRows] = (peakData.t10_e - peakData.t10_s) / 1000.0 / 60.0;//10% Peak Width(USP)
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //50% Peak Width(USP)
                    doubleTableValue[nRowNum, nTotalRows] = (peakData.t50_e - peakData.t50_s) / 1000.0 / 60.0;//50% Peak Width(USP)
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Half Width(BackSide,USP)
                    doubleTableValue[nRowNum, nTotalRows] = (peakData.rt - peakData.t5_s) / 1000.0 / 60.0;//Half Width(BackSide,USP)
                    // The back-side widths are the apex rt minus a start time. This first one uses
                    // t5_s: rt = 120000 and t5_s = 114000 give 0.1 minutes.
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //10% Half Width(Back,USP)
                    doubleTableValue[nRowNum, nTotalRows] = (peakData.rt - peakData.t10_s) / 1000.0 / 60.0; //10% Half Width(Back,USP)
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //50% Half Width(Back,USP)
                    doubleTableValue[nRowNum, nTotalRows] = (peakData.rt - peakData.t50_s) / 1000.0 / 60.0;//50% Half Width(Back,USP)
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //User specified resolution width(back, USP)
                    doubleTableValue[nRowNum, nTotalRows] = (peakData.rt - peakData.tUserResolution_s) / 1000.0 / 60.0; //User specified resolution width
                    // The user resolution width subtracts tUserResolution_s from rt in the same
                    // way. It is always enabled, even for non-PDA peaks.
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Min purity  
                    if (pdaPeakTableData != null && pdaPeakTableData.min_purity_index != 3000000 && pdaPeakTableData.min_purity_index != 2000000) {
                        // min_purity_index is disabled when it equals 3000000 or 2000000, and also
                        // when the peak has no PDA row. Any other value, including 0, is shown.
                        doubleTableValue[nRowNum, nTotalRows] = pdaPeakTableData.min_purity_index;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;


                    //Purity Angle
                    if (pdaPeakTableData != null && pdaPeakTableData.purity_index != 3 && pdaPeakTableData.purity_index != 2) {
                        // Each purity slot from here on writes a disabled 0 when its value is 3 or
                        // 2. Every other value, 0 and 1 included, is written enabled.
                        doubleTableValue[nRowNum, nTotalRows] = pdaPeakTableData.purity_index;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Purity Threshold
                    if (pdaPeakTableData != null && pdaPeakTableData.sim_pt_threshold != 3 && pdaPeakTableData.sim_pt_threshold != 2) {
                        doubleTableValue[nRowNum, nTotalRows] = pdaPeakTableData.sim_pt_threshold;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //3pt Purity(Apex)
                    if (pdaPeakTableData != null && pdaPeakTableData._3pt_purity_index != 3 && pdaPeakTableData._3pt_purity_index != 2) {
                        // The 3pt groups come in Apex, Leading and Tailing order. Each group has
                        // purity, angle and threshold slots, nine in total.
                        doubleTableValue[nRowNum, nTotalRows] = pdaPeakTableData._3pt_purity_index;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //3pt Angle(Apex)
                    if (pdaPeakTableData != null && pdaPeakTableData._3pt_sim != 3 && pdaPeakTableData._3pt_sim != 2) {
                        doubleTableValue[nRowNum, nTotalRows] = pdaPeakTableData._3pt_sim;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //3pt Threshold(Apex)
                    if (pdaPeakTableData != null && pdaPeakTableData._3pt_threshold != 3 && pdaPeakTableData._3pt_threshold != 2) {
                        doubleTableValue[nRowNum, nTotalRows] = pdaPeakTableData._3pt_threshold;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //3pt Purity(Leading)
                    if (pdaPeakTableData != null && pdaPeakTableData.upslope_purity_index != 3 && pdaPeakTableData.upslope_purity_index != 2) {
                        doubleTableValue[nRowNum, nTotalRows] = pdaPeakTableData.upslope_purity_index;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //3pt Angle(Leading)
                    if (pdaPeakTableData != null && pdaPeakTableData.upslope_sim != 3 && pdaPeakTableData.upslope_sim != 2) {
                        doubleTableValue[nRowNum, nTotalRows] = pdaPeakTableData.upslope_sim;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //3pt Threshold(Leading)
                    if (pdaPeakTableData != null && pdaPeakTableData.upslope_theshold != 3 && pdaPeakTableData.upslope_theshold != 2) {
                        doubleTableValue[nRowNum, nTotalRows] = pdaPeakTableData.upslope_theshold;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //3pt Purity(Tailing)
                    if (pdaPeakTableData != null && pdaPeakTableData.downslope_purity_index != 3 && pdaPeakTableData.downslope_purity_index != 2) {
                        doubleTableValue[nRowNum, nTotalRows] = pdaPeakTableData.downslope_purity_index;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //3pt Angle(Tailing)
                    if (pdaPeakTableData != null && pdaPeakTableData.downslope_sim != 3 && pdaPeakTableData.downslope_sim != 2) {
                        doubleTableValue[nRowNum, nTotalRows] = pdaPeakTableData.downslope_sim; 
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //3pt Threshold(Tailing)
                    if (pdaPeakTableData != null && pdaPeakTableData.downslope_theshold != 3 && pdaPeakTableData.downslope_theshold != 2) {
                        doubleTableValue[nRowNum, nTotalRows] = pdaPeakTableData.downslope_theshold; 
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Norm.Conc.
                    if ((peakData.conc_calc_flag & 0x2) != 0) {
                        // Bit 0x2 of the peak's conc_calc_flag enables the normalized
                        // concentration, and bit 0x1 enables Conc.% below. Both bits are read from
                        // the peak, not from the compound results row.
                        doubleTableValue[nRowNum, nTotalRows] = peakData.norm_conc;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;//Norm.Conc.
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Conc.%
                    if ((peakData.conc_calc_flag & 0x1) != 0) {
                        doubleTableValue[nRowNum, nTotalRows] = peakData.conc_pct; 
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;


                    //RF
                    if (nIDNo > 0 && compoundResults != null && compoundResults.Rows.Any(rec => rec.id_no == nIDNo) &&
                            (compoundResults.Rows.First(rec => rec.id_no == nIDNo).conc_calc_flag & 0x1) != 0) {
                        // The RF test reads bit 0x1 from the compound results row, not from the
                        // peak. The value comes from that same first row with the matching id_no.
                        doubleTableValue[nRowNum, nTotalRows] = compoundResults.Rows.First(rec => rec.id_no == nIDNo).dCurrentRF; //RF
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Purity
                    doubleTableValue[nRowNum, nTotalRows] = peakData.sim_index;
                    // Purity reads sim_index from the peak itself. It does not depend on PDA data
                    // and is always enabled.
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Std Conc.
                    double stdConc = 1.0;
                    // Unidentified peaks keep the default 1.0. So do identified peaks outside
                    // amount mode whose IsAmount entry is 0 or whose is_grno is 0.
                    if (identifiedCompInfo != null) {
                        // IsAmountMode equal to 1 uses the compound's own concentration and
                        // factor. Any other value uses the sample's IsAmount entries instead.
                        if (dataObj.SampleInfo.IsAmountMode == 1) {
                            // In amount mode the value is the first concentration times factor_k.
                            // Example: 2.0 * 0.5 gives 1.0.
                            stdConc = identifiedCompInfo.conc[0] * identifiedCompInfo.factor_k;

                        } else {

                            // is_grno is counted from 1, so it must lie between 1 and the length
                            // of IsAmount for this index to be valid.
                            int nIndex = compoundTable.Rows.First(rec => rec.id_no == nIDNo).is_grno - 1; //0~3
                            // Example: is_grno 2 gives nIndex 1, which reads IsAmount[1]. is_grno
                            // 0 gives -1 and keeps 1.0.
                            if (nIndex >= 0 && dataObj.SampleInfo.IsAmount[nIndex] != 0) {
                                stdConc = dataObj.SampleInfo.IsAmount[nIndex];
                            }
                        }
                    }
                    // Std Conc. is enabled for every peak, including those that keep the 1.0
                    // default.
                    doubleTableValue[nRowNum, nTotalRows] = stdConc;
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Dilution Factor
                    doubleTableValue[nRowNum, nTotalRows] = dataObj.SampleInfo.DilutionFactor;
                    // Dilution factor, sample amount, level, tray, vial and injection volume come
                    // from the sample. They repeat unchanged on every peak row.
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Sample Volume
                    doubleTableValue[nRowNum, nTotalRows] = dataObj.SampleInfo.SampleAmount;
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Level
                    doubleTableValue[nRowNum, nTotalRows] = dataObj.SampleInfo.Level;
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Tray Name
                    strTableValue[nRowNum, nTotalRows] = dataObj.SampleInfo.TrayName;
                    strTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Vial No.
                    doubleTableValue[nRowNum, nTotalRows] = int.TryParse(dataObj.SampleInfo.VialNumber, out int nVialNo) ? nVialNo : 0;
                    // VialNumber is stored as text. A value that int.TryParse cannot read as an
                    // integer is written as 0, and the cell stays enabled.
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Injection Volume
                    doubleTableValue[nRowNum, nTotalRows] = dataObj.SampleInfo.InjectionVolume;
                    doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Std ID#
                    if (identifiedCompInfo != null && identifiedCompInfo.nStd_id > 0) {
                        // nStd_id is read again through a fresh lookup of the first matching
                        // compound row, which is the same row identifiedCompInfo already points
                        // to.
                        doubleTableValue[nRowNum, nTotalRows] = compoundTable.Rows.First(rec => rec.id_no == nIDNo).nStd_id; 
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Std Peakコエ
                    if (identifiedCompInfo != null) {
                        // peak_coeff and factor_k below come from the same first compound row and
                        // are enabled whenever the peak is identified.
                        doubleTableValue[nRowNum, nTotalRows] = compoundTable.Rows.First(rec => rec.id_no == nIDNo).peak_coeff; 
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Std Factor
                    if (identifiedCompInfo != null) {
                        doubleTableValue[nRowNum, nTotalRows] = compoundTable.Rows.First(rec => rec.id_no == nIDNo).factor_k;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //R.Ref ID#
                    if (relativeRetDisabled && detector.ColPerformParam.RelativeRtPeakID > 0) {
                        // RelativeRtPeakID is a detector setting, so the same value repeats on
                        // every peak of that detector.
                        doubleTableValue[nRowNum, nTotalRows] = detector.ColPerformParam.RelativeRtPeakID;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Conc.Method
                    if (identifiedCompInfo != null) {
                        // First throws if an identified compound has no matching result row, so
                        // compoundTable and compoundResults must stay in step.
                        var row = compoundResults.Rows.First(rec => rec.id_no == nIDNo);
                        string concMethod;
                        // Tool_GetJudgementString builds the text from the result row's flag,
                        // error code and concentration, together with this peak's quantitation and
                        // detection limits. The leading 0 is passed unchanged.
                        Tool.Tool_GetJudgementString(out concMethod, 0, row.conc_calc_flag, row.qu_error, row.conc, peakData.quant_limit, peakData.detect_limit);
                        strTableValue[nRowNum, nTotalRows] = concMethod;
                    }
                    else {
                        strTableValue[nRowNum, nTotalRows] = string.Empty;
                    }
                    strTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    nRowNum++;

                    //Std Area
                    if (identifiedCompInfo != null && identifiedCompInfo.nStd_id > 0 && compoundResults.Rows.Any(rec => rec.id_no == identifiedCompInfo.nStd_id)) {
                        // Std Area and Std Height look up the result row whose id_no equals the
                        // standard's id, not this compound's own row.
                        doubleTableValue[nRowNum, nTotalRows] = compoundResults.Rows.First(rec => rec.id_no == identifiedCompInfo.nStd_id).area;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Std Height
                    if (identifiedCompInfo != null && identifiedCompInfo.nStd_id > 0 && compoundResults.Rows.Any(rec => rec.id_no == identifiedCompInfo.nStd_id)) {
                        doubleTableValue[nRowNum, nTotalRows] = compoundResults.Rows.First(rec => rec.id_no == identifiedCompInfo.nStd_id).height;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //%Dev
                    if (resultTableRow != null && (resultTableRow.conc_calc_flag & 0x10) != 0) {
                        // %Dev, Accuracy and Deviation test bits 0x10, 0x4 and 0x40 of the result
                        // row's conc_calc_flag. Peaks without a result row get a disabled 0.
                        doubleTableValue[nRowNum, nTotalRows] = resultTableRow.dPerDev; //%Dev
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Accuracy
                    if (resultTableRow != null && (resultTableRow.conc_calc_flag & 0x4) != 0) {
                        doubleTableValue[nRowNum, nTotalRows] = resultTableRow.dAccuracy; //Accuracy
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Deviation
                    if (resultTableRow != null && (resultTableRow.conc_calc_flag & 0x40) != 0) {
                        doubleTableValue[nRowNum, nTotalRows] = resultTableRow.dDeviation; //Deviation
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //S/N
                    if ((peakData.conc_calc_flag & 0x4) != 0) {
                        // S/N, Noise, Detect Limit and Quant Limit test bits 0x4, 0x8, 0x10 and
                        // 0x20 of the peak's own conc_calc_flag, which is separate from the result
                        // row's flag tested above.
                        doubleTableValue[nRowNum, nTotalRows] = peakData.sn_ratio; //S/N
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Noise
                    if ((peakData.conc_calc_flag & 0x8) != 0) {
                        doubleTableValue[nRowNum, nTotalRows] = peakData.noise; //Noise
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Detect Limit
                    if ((peakData.conc_calc_flag & 0x10) != 0) {
                        doubleTableValue[nRowNum, nTotalRows] = peakData.detect_limit; //Detect Limit
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Quant Limit
                    if ((peakData.conc_calc_flag & 0x20) != 0) {
                        doubleTableValue[nRowNum, nTotalRows] = peakData.quant_limit; //Quant Limit
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = 0;
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    nRowNum++;

                    //Valley Ratio
                    if ((peakData.colchk_err_flag[(int)CalculationListNoLSS.USP] & 0x100) != 0 || testDisabled) {
                        // Valley Ratio and Valley Height Ratio share bit 0x100 of the USP entry,
                        // so they are enabled or disabled together.
                        doubleTableValue[nRowNum, nTotalRows] = 0; //Valley Ratio
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = peakData.dPeakValley; // Valley Ratio
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    nRowNum++;

                    //Valley Height Ratio
                    if ((peakData.colchk_err_flag[(int)CalculationListNoLSS.USP] & 0x100) != 0 || testDisabled) {
                        doubleTableValue[nRowNum, nTotalRows] = 0; //Valley Height Ratio
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Disable;
                    }
                    else {
                        doubleTableValue[nRowNum, nTotalRows] = peakData.dHeightValley;// Valley Height Ratio
                        doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    }
                    nRowNum++;


                    //Custom1～10(Beta)
                    for (int n = 0; n <= 9; n++) {
                        if (resultTableRow != null) {
                            // custom_param is read at indexes 0 to 9. Without a result row each
                            // slot is 0 but is still marked enabled, unlike most other missing
                            // values.
                            doubleTableValue[nRowNum, nTotalRows] = resultTableRow.custom_param[n];
                            doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                        }
                        else {
                            doubleTableValue[nRowNum, nTotalRows] = 0; //Custom1～10(Beta)
                            doubleTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;

                        }
                        nRowNum++;
                    }

                    //高度計算
                    strTableValue[nRowNum, nTotalRows] = Get_PerformanceAvdanced(detector.ColPerformParam);
                    // The last slot holds the same detector-wide text on every peak of that
                    // detector.
                    strTableValueEnable[nRowNum, nTotalRows] = (int)CellState.Enable;
                    // After this slot nRowNum is 138 for every peak, so field slots 138 to 199
                    // keep their defaults.
                    nRowNum++;

                    // nTotalRows keeps counting across all detectors and channels. It must end
                    // equal to totalRowCount, which is the sum collected in SetResultInfoLSS.
                    nTotalRows++;
                }
            }

            // This method always returns S_OK, so the failure check in the caller never fires from
            // here.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 高度な計算式を取得
        /// </summary>
        /// <param name="colPerfomParam"></param>
        /// <returns></returns>
        private static string Get_PerformanceAvdanced(ColPerfomParam colPerfomParam) {
            // Only bit 0x200 matters here. That bit is inside the 0x83FF mask in
            // CreateResultArrayLSS, so a detector with it set never has testDisabled true.
            string strUSP2 = string.Empty;

            // The text is produced only when bit 0x200 of CalcMethod is set. Otherwise the result
            // is an empty string.
            if ((colPerfomParam.CalcMethod & 0x200) != 0) {
                // Mode 1 leaves out the "Rs:" prefix. Example: factor 1 gives "USP2:2/1.70".
                string Uspfomula = Get_USP2Formula(colPerfomParam.USP2ResolutionFactor, 1); //Masterの単純区分判別

                // An unknown factor gives an empty formula, and then no "USP2:" label is added
                // either.
                if (!string.IsNullOrEmpty(Uspfomula)) {
                    // The label is added only together with a non-empty formula. The result is
                    // therefore either empty or starts with "USP2:".
                    strUSP2 += "USP2:";
                    strUSP2 += Uspfomula;
                }
            }

            return strUSP2;
        }
        /// <summary>
        /// USP2の計算式取得
        /// </summary>
        /// <param name="usp2_RsFactor"></param>
        /// <param name="nMode">0:式のみ、１：Rs:を含んだ説明文</param>
        /// <returns></returns>
        private static string Get_USP2Formula(int usp2_RsFactor, int nMode) {
            // Each known factor maps to a fixed text. The factor itself is never used in
            // arithmetic.
            string formula = string.Empty;

            // Only mode 0 starts with "Rs:". Example: mode 0 with factor 2 gives "Rs:1.18".
            if (nMode == 0) {
                formula = "Rs:";
            }

            //計算式だけで判別
            switch (usp2_RsFactor) {
                // Factor 1 appends "2/1.70". With mode 0 the whole result reads "Rs:2/1.70".
                case 1: //2/w0.5
                    formula += "2/1.70";
                    break;
                // Factor 2 appends "1.18", which gives "Rs:1.18" in mode 0 and "1.18" in mode 1.
                case 2://1.18/w0.05
                    formula += "1.18";
                    break;
                default:
                    // The default case clears the whole string, including any "Rs:" already added
                    // in mode 0.
                    formula = "";
                    break;
            }

            // Get_PerformanceAvdanced passes mode 1, so on that path no "Rs:" prefix appears.
            return formula;
        }

    }
}
