/*
 * Reads the teaching data kept in a file's LHSGumObject storage and answers plate-count and
 * per-tray layout queries. On first use, LoadTeachingInfo reads LHS_ConfigStream as UTF-16 XML and
 * takes the instrument count. For each instrument it decodes a base64, gzip-compressed UTF-8 XML
 * document into a PlateInfoData and appends it to _plateInfoData. That list is cached, and a load
 * failure sets it back to null so the next query retries. Trays are numbered from 1 across every
 * teaching of every loaded document in list order. A tray's layout is built from stage, plate and
 * direction records looked up by GUID.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Xml;
using System.IO.Compression;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// Class for getting information of GUM
    /// </summary>
    public class TeachingInfoObject
    {
        private FileObject _fileObj = null;
        /// <summary>
        /// One entry per instrument whose teaching XML parsed, in instrument order; null until a
        /// load succeeds, and reset to null after a failed one.
        /// </summary>
        public List<PlateInfoData> _plateInfoData = null; 
        private PlateLayoutInfo _plateLayoutInfo = null;

        private bool IsLoading { get { if (_plateInfoData == null) return false; else return true; } }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="fileObj"></param>
        public TeachingInfoObject(FileObject fileObj)
        {
            _fileObj = fileObj;
        }

        /// <summary>
        /// Get Plate count
        /// </summary>
        /// <returns>Plate count</returns>
        public int GetPlateCount()
        {
            // Sums the plates of every teaching's stage across all loaded documents; for example,
            // teachings with 4 and 6 plates give 10, and a failed load gives 0.
            int count = 0;

            if (Tool.Succeeded(LoadTeachingInfo()))
            {
                if (_plateInfoData != null)
                {
                    foreach (PlateInfoData data in _plateInfoData)
                    {
                        foreach (PlateInfoData.Teaching teaching in data.Teachings)
                        {
                            count += teaching.Stage.Plates.Count;
                        }
                    }
                }
            }
            

            return count;
        }

        /// <summary>
        /// Get plate layout information
        /// </summary>
        /// <returns>result</returns>
        public IoModuleResult GetPlateLayoutInfo(int tray, out PlateLayoutInfo plateLayoutInfo)
        {
            // Cleared first so the caller gets null both on a failed load and on an out-of-range
            // tray, where the result is still S_OK.
            plateLayoutInfo = null;
            IoModuleResult ret = LoadTeachingInfo();
            if (Tool.Succeeded(ret))
            {
                if(_plateInfoData != null)
                {
                    ret = GetPlateLayoutInfo(tray);
                    if (Tool.Succeeded(ret))
                    {
                        if (_plateLayoutInfo != null)
                        {
                            // Hands out a Clone() of the cached layout rather than the field
                            // itself, which the next call replaces.
                            plateLayoutInfo = _plateLayoutInfo.Clone();
                        }
                    }
                }
            }

            return ret;
        }
        private IoModuleResult GetPlateLayoutInfo(int tray)
        {
            _plateLayoutInfo = null;

            if (!IsLoading)
            {
                return IoModuleResult.E_FAIL;
            }

            // Trays are 1-based, and tray 0, a negative tray or one past the total plate count is
            // not an error: it just yields no layout. GetPlateCount does not reload here because
            // the list is already cached.
            if (0 >= tray || GetPlateCount() < tray)
            {
                return IoModuleResult.S_OK;
            }

            _plateLayoutInfo = new PlateLayoutInfo();
            IoModuleResult retVal = IoModuleResult.S_OK;

            // count holds the 1-based tray number of the first plate in the current teaching.
            // Example with teachings of 4 and 6 plates and tray 7: the first covers trays 1 to 4
            // and is skipped, and count becomes 5. The second covers 5 to 10 and matches, and the
            // plate index is 7 - 5 = 2, its third plate.
            int count = 1;
            // リストをループしてStartRackからトレイの位置を割り出す
            foreach (PlateInfoData plateInfoData in _plateInfoData)
            {
                foreach (PlateInfoData.Teaching teaching in plateInfoData.Teachings)
                {
                    if (count <= tray && tray < count + teaching.Stage.Plates.Count)
                    {
                        // 現在のレコードがtrayの位置を含んでいる

                        // --- stage
                        PlateInfoData.Stage stage = GetStage(plateInfoData, teaching.Stage.ID);
                        if (stage != null)
                        {
                            PlateInfoData.Direction stageDirection = GetDirection(plateInfoData, stage.Ordering);
                            // Stage values are filled even if the plate lookup below fails, in
                            // which case the plate part keeps its defaults; passing count records
                            // the tray number at which this stage starts.
                            SetPlateLayoutInfo_Stage(stage, stageDirection, count);

                            // --- plate
                            int index = tray - count;
                            if (0 <= index && index < teaching.Stage.Plates.Count)
                            {
                                // The plate ID from the teaching is resolved against the same
                                // document's Plate records, and that plate's Ordering against its
                                // Direction records.
                                string plateID = teaching.Stage.Plates[index].ID; // XMLからのプレートのID
                                PlateInfoData.Plate plate = GetPlate(plateInfoData, plateID);
                                if (plate != null)
                                {
                                    _plateLayoutInfo.Plate.Columns = plate.Columns;
                                    _plateLayoutInfo.Plate.Rows = plate.Rows;

                                    PlateInfoData.Direction plateDirection = GetDirection(plateInfoData, plate.Ordering);
                                    if (plateDirection != null)
                                    {
                                        _plateLayoutInfo.Plate.Start = plateDirection.Start;
                                        _plateLayoutInfo.Plate.Horizontal = plateDirection.Horizontal;
                                        _plateLayoutInfo.Plate.Vertical = plateDirection.Vertical;
                                    }
                                }
                            }
                        }

                        // ループを抜ける
                        count += teaching.Stage.Plates.Count;
                        // Leaves only the teaching loop; later documents are still walked, but
                        // because count has moved past tray, none of them can match again.
                        break;
                    }

                    count += teaching.Stage.Plates.Count;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Fills the stage grid from the PlateCount entries in file order. With a horizontal
        /// primary axis each entry is appended as a column value, so counts 3, 3, 2 give Columns
        /// [3, 3, 2]. Otherwise the counts are transposed: an entry of k plates adds one to columns
        /// 0 to k-1, growing the list as needed, so counts 2, 3 give [2, 2, 1]. In both cases Rows
        /// is set to the number of Columns entries.
        /// </summary>
        private void SetPlateLayoutInfo_Stage(PlateInfoData.Stage stage, PlateInfoData.Direction stageDirection, int startRack)
        {
            if (stage == null || stageDirection == null)
            {
                return;
            }
                
            // 最初にカウンタの分だけリストの要素数がないといけない（カウントを足す必要がある
            if (stageDirection.Primary == (int)PlateInfoData.Direction.PrimaryAxis.Horizontal)
            {
                foreach (PlateInfoData.Stage.PlateCount plateCount in stage.PlateCounts)
                {
                    _plateLayoutInfo.Stage.Columns.Add(plateCount.Count);
                }
                _plateLayoutInfo.Stage.Rows = _plateLayoutInfo.Stage.Columns.Count;
            }
            else
            {
                for (int row = 0; row < stage.PlateCounts.Count; row++)
                {
                    for (int column = 0; column < stage.PlateCounts[row].Count; column++)
                    {
                        if (column >= _plateLayoutInfo.Stage.Columns.Count)
                        {
                            _plateLayoutInfo.Stage.Columns.Add(0);
                        }

                        int val = _plateLayoutInfo.Stage.Columns[column];
                        val++;
                        _plateLayoutInfo.Stage.Columns[column] = val;
                    }
                }

                _plateLayoutInfo.Stage.Rows = _plateLayoutInfo.Stage.Columns.Count;
            }

            _plateLayoutInfo.Stage.StartRack = startRack;
            _plateLayoutInfo.Stage.Start = stageDirection.Start;
            _plateLayoutInfo.Stage.Horizontal = stageDirection.Horizontal;
            _plateLayoutInfo.Stage.Vertical = stageDirection.Vertical;

        }

        /// <summary>
        /// Compares parsed GUIDs rather than strings, so case, hyphen or brace differences still
        /// match. An unparseable search ID returns null, items with unparseable IDs are skipped,
        /// and the first match wins.
        /// </summary>
        private PlateInfoData.Stage GetStage(PlateInfoData plateInfoData, string id)
        {
            PlateInfoData.Stage ret = null;
            if (!Guid.TryParse(id, out Guid guidForSearch)) return ret;
            
            foreach (PlateInfoData.Stage stage in plateInfoData.Stages)
            {
                if (!Guid.TryParse(stage.ID, out Guid guidInItem)) continue;
                if (!guidInItem.Equals(guidForSearch)) continue;
                
                ret = stage;
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Same GUID matching as GetStage, over the document's Plate records.
        /// </summary>
        private PlateInfoData.Plate GetPlate(PlateInfoData plateInfoData, string id)
        {
            PlateInfoData.Plate ret = null;
            if (!Guid.TryParse(id, out Guid guidForSearch)) return ret;
            
            foreach (PlateInfoData.Plate plate in plateInfoData.Plates)
            {
                if (!Guid.TryParse(plate.ID, out Guid guidInItem)) continue;
                if (!guidInItem.Equals(guidForSearch)) continue;
                
                ret = plate;
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Same GUID matching as GetStage, over the Direction records read from the Ordering
        /// container.
        /// </summary>
        private PlateInfoData.Direction GetDirection(PlateInfoData plateInfoData, string id)
        {
            PlateInfoData.Direction ret = null;
            if (!Guid.TryParse(id, out Guid guidForSearch)) return ret;
            
            foreach (PlateInfoData.Direction direction in plateInfoData.Directions)
            {
                if (!Guid.TryParse(direction.ID, out Guid guidInItem)) continue;
                if (!guidInItem.Equals(guidForSearch)) continue;
                
                ret = direction;
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// GUMから分析時のレイアウト情報を読み込む
        /// </summary>
        /// <returns></returns>
        private IoModuleResult LoadTeachingInfo()
        {
            // Loaded data, even an empty list, is reused, and nothing is re-read from the file.
            if (IsLoading)
            {
                return IoModuleResult.S_OK;
            }

            _plateInfoData = null;

            LHSGumObject lhsGumObj = (LHSGumObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.GummInformation.LHSGumObject");
            if (lhsGumObj == null)
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            _plateInfoData = new List<PlateInfoData>();

            byte[] bytes = lhsGumObj.ReadStreamData("LHS_ConfigStream");

            try
            {
            if (bytes != null)
            {
                string str = Encoding.Unicode.GetString(bytes);

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(str);

                XmlNodeList unitNumNodes = xmlDocument.SelectNodes("//UPD[@ID='NumberOfInstruments']/Val");

                // Without a NumberOfInstruments value the file is treated as unsupported; a
                // non-numeric value throws and is caught below with the same result.
                if (unitNumNodes.Count > 0)
                {
                    var unitNum = Convert.ToInt32(unitNumNodes[0].InnerXml);

                    // Instruments are numbered from 1, matching TeachingInfo#1, TeachingInfo#2 and
                    // so on. A count of 0 or less loads nothing and still succeeds, giving a plate
                    // count of 0.
                    for (int i = 1; i <= unitNum; i++)
                    {
                        string nodePath = $"//UPD[@ID='TeachingInfo#{i}']/Val";
                        XmlNodeList nodes = xmlDocument.SelectNodes(nodePath);
                        // An instrument without a TeachingInfo node is skipped without marking a
                        // failure.
                        if (nodes.Count > 0)
                        {
                            string innerString = nodes[0].InnerText;
                            
                            if(!ParseFromBase64String(innerString))
                            {
                                // The loop goes on after a failed instrument, but the failure
                                // causes the whole load to be discarded below.
                                ret = IoModuleResult.E_UNSUPPORTEDFILE;
                            }
                        }
                    }
                }
                else
                {
                    ret = IoModuleResult.E_UNSUPPORTEDFILE;
                }
            }
            else
            {
                ret = IoModuleResult.E_UNSUPPORTEDFILE;
            }
            }
            catch (Exception)
            {
                ret = IoModuleResult.E_UNSUPPORTEDFILE;
            }

            // Partial results are dropped, so callers see either the full loaded list or none.
            if (Tool.Failed(ret))
            {
                _plateInfoData = null;
            }

            return ret;
        }

        private bool ParseFromBase64String(string base64String)
        {
            // Invalid base64 throws a FormatException here, which ParseFromBytes never sees; it
            // reaches the catch in LoadTeachingInfo and ends as E_UNSUPPORTEDFILE.
            return ParseFromBytes(Convert.FromBase64String(base64String));
        }

        private bool ParseFromBytes(byte[] dataBytes)
        {

            bool success = false;
            try
            {
                // The whole gzip payload is decompressed into memory and decoded as UTF-8; corrupt
                // data throws and is reported as false.
                using (GZipStream source = new GZipStream(new MemoryStream(dataBytes), CompressionMode.Decompress))
                {
                    using (MemoryStream output = new MemoryStream())
                    {
                        source.CopyTo(output);
                        success = Parse(Encoding.UTF8.GetString(output.ToArray()));
                    }
                }
            }
            catch (Exception)
            {
            }

            return success;
        }

        private bool Parse(string xmlString)
        {
            bool ret = false;

            PlateInfoData plateInfoData = null;
            // Null or empty text counts as a failure, and a PlateInfoData parse error is swallowed
            // and also gives false.
            if (xmlString != null && xmlString != "")
            {
                try
                {
                    plateInfoData = PlateInfoData.Parse(xmlString);
                }
                catch (Exception)
                {
                }
            }


            if(plateInfoData != null)
            {
                _plateInfoData.Add(plateInfoData);
                ret = true;
            }

            return ret;
        }
    }
}
