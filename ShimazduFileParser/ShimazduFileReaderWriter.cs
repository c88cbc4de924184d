/*
 * Reads LabSolutions data through the IO library's IoModuleObject and writes spectrum text.
 * readWriteHeaderInfo loads a file and builds a SortedList of spectra with
 * readSpectrumInfoFromFile, grouped by segment and event (or by retention time for QTOF).
 * writeSpectrumInfoToFile then turns that list into one header line per spectrum.
 * readSelectedSpectrumInfoFromFile instead follows a comma-separated scan list and writes each
 * listed scan's header line and peaks through prepareMSSpectrumMzIntensityData. For QTOF input,
 * both paths first call getQtofInformation to build a scan-number map of precursor mass, intensity
 * and charge. Each entry point opens and closes its own IoModuleObject, and the instance holds
 * only constants.
 */
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections;


namespace ShimazduFileParser
{
    class ShimazduFileReaderWriter
    {

        /// <summary>
        /// TAB separates columns in peak and subtraction rows; SPLIT joins sub-fields inside one
        /// column, as in "1, 2, 3".
        /// </summary>
        private const String TAB = "\t";
        private const String SPACE = " ";
        private const String SEMICOLON = ";";
        private const String SPLIT = ", ";
        /// <summary>
        /// Scales raw QTOF precursor masses for output: 500250000000 times this gives about 500.25,
        /// as a double that can carry trailing digits. Non-QTOF masses are divided by 10000.0
        /// instead.
        /// </summary>
        private readonly double QTOF_PRECURSOR_MASS_MULTIPLIER = 0.000000001;

        public ShimazduFileReaderWriter()
        {
            
        }

        /// <summary>
        /// Loads inputFileName, takes the first data object and writes its header lines to the file
        /// outputFileLocation. The data object is closed before the module that produced it. If the
        /// data object is null, writeSpectrumInfoToFile creates no output file.
        /// </summary>
        public void readWriteHeaderInfo(String inputFileName, String outputFileLocation, bool isQtofFile)
        {
            IoModuleObject ioModuleObj = new IoModuleObject();
            IoModuleResult ioModuleResuers = ioModuleObj.IO.LoadData(inputFileName);


            DataObject dataObj = ioModuleObj.DataCollection.GetAt(0);
            writeSpectrumInfoToFile(dataObj, outputFileLocation, isQtofFile);



            if (dataObj != null)
            {
                dataObj.IO.Close();
                dataObj = null;
            }
            if (ioModuleObj != null)
            {
                ioModuleObj.IO.Close();
                ioModuleObj = null;
            }

        }





        private void DisplayMassEventInfo(List<MassEventInfo> eventList)
        {
            if (eventList == null || eventList.Count == 0)
            {
                return;
            }
        }




        /// <summary>
        /// Walks groups in comparer order and, within each group, spectra in the order their scans
        /// were read, writing one semicolon-separated line per spectrum. No peaks are written here,
        /// and Centroid is printed as true whatever the data holds.
        /// </summary>
        private void writeSpectrumInfoToFile(DataObject dataObj, String outputFileLocation, bool isQtofFile)
        {

            SortedList<SegmentEventInfo, List<MsSpectrumInfo>> msSpectrumOriginalList = readSpectrumInfoFromFile(dataObj, isQtofFile);

            if (dataObj != null)
            {
                string outFileName = dataObj.FileName.Substring(dataObj.FileName.LastIndexOf("\\") + 1);
                TextWriter tw = new StreamWriter(outputFileLocation);
                // Counts every spectrum visited, including ones reported on the console, so for
                // QTOF the NewScanNo column is the 1-based position in sorted output: the third
                // spectrum visited prints 3.
                int eventNoCounter = 0;

                foreach (KeyValuePair<SegmentEventInfo, List<MsSpectrumInfo>> entry in msSpectrumOriginalList)
                {


                    SegmentEventInfo segmentEventInfo = entry.Key;
                    int outerSegmentNo = segmentEventInfo.segmentNo;
                    int outerEventNo = segmentEventInfo.eventNo;

                    List<MsSpectrumInfo> massSpectrumList = entry.Value;


                    foreach (MsSpectrumInfo singleMsSpectrum in massSpectrumList)
                    {
                        eventNoCounter++;

                        // A spectrum gets a line unless both its segment and its event differ from
                        // the group key; in that case the mismatch goes to the console instead.
                        if (outerSegmentNo != singleMsSpectrum.segmentNo && outerEventNo != singleMsSpectrum.eventNo)
                        {
                            Console.WriteLine("WRONG    outerSegmentNo " + outerSegmentNo + " outerEventNo " + outerEventNo + " eventNo " + singleMsSpectrum.eventNo);
                        }
                        else
                        {
                            tw.Write("Segment: " + singleMsSpectrum.segmentNo + "; ");
                            tw.Write("Event: " + singleMsSpectrum.eventNo + "; ");
                            // QTOF scans are recognised by their ScanType text, because
                            // getScanType maps QtflMs and QtflMsMs to these strings. They print
                            // NewEvent 0, while other scans repeat their event number.
                            if (singleMsSpectrum.precursorScan.Equals(getScanType(AcqModes.QtflMs)) || singleMsSpectrum.precursorScan.Equals(getScanType(AcqModes.QtflMsMs)))
                            {
                                tw.Write("NewEvent: 0; ");
                            }
                            else
                            {
                                tw.Write("NewEvent: " + singleMsSpectrum.eventNo + "; ");
                            }
                            // Example: a retention time of 123456 prints as 2.0576. The format
                            // keeps at most four decimals and drops trailing zeros, so 90000
                            // prints as 1.5.
                            tw.Write("Retention Time: " + String.Format("{0:0.####}", singleMsSpectrum.retentionTime / 60000.0) + "; ");
                            if (isQtofFile)
                            {
                                tw.Write("Precursor Ion: " + singleMsSpectrum.qtofPrecursorMass * QTOF_PRECURSOR_MASS_MULTIPLIER + "; ");
                                tw.Write("Precursor Intensity: " + singleMsSpectrum.precursorIntensity + "; ");
                                tw.Write("Charge State: " + singleMsSpectrum.chargeState + "; ");
                            }
                            else
                            {
                                // Example: a stored value of 5002500 prints as 500.25; MS1 spectra
                                // store 0 and print 0.
                                tw.Write("Precursor Ion: " + (singleMsSpectrum.precursorMass / 10000.0) + "; ");
                                tw.Write("Precursor Intensity: " + singleMsSpectrum.precursorIntensity + "; ");
                                tw.Write("Charge State: 0; ");
                            }
                            tw.Write("ScanNo: " + singleMsSpectrum.scanNo + "; ");

                            if (isQtofFile)
                            {
                                tw.Write("NewScanNo: " + eventNoCounter + "; ");
                            }
                            else
                            {
                                tw.Write("NewScanNo: " + singleMsSpectrum.scanNo + "; ");
                            }
                            tw.Write("MSLevel: " + singleMsSpectrum.mSLevel + "; ");
                            tw.Write("Centroid: true; ");
                            tw.Write("Polarity: " + singleMsSpectrum.polarity + "; ");
                            tw.Write("Inst: ; ");
                            tw.Write("ScanType: " + singleMsSpectrum.precursorScan + "; ");
                            tw.WriteLine();

                        }



                    }
                }
                if (tw != null)
                {
                    tw.Flush();
                    tw.Close();
                    tw = null;
                }
                if (msSpectrumOriginalList != null)
                {
                    msSpectrumOriginalList.Clear();
                    msSpectrumOriginalList = null;
                }
            }
        }


        /// <summary>
        /// Reads scans from 1 upward until the library returns no spectrum or a spectrum with event
        /// number 0. Accepted scans are grouped under SegmentEventInfo keys ordered by
        /// SegmentEventComparer. Scans rejected by isValidFile are skipped but still advance the
        /// counter. A null dataObj yields an empty list.
        /// </summary>
        private SortedList<SegmentEventInfo, List<MsSpectrumInfo>> readSpectrumInfoFromFile(DataObject dataObj, bool isQtofFile)
        {

            // The comparer ignores retention time for non-QTOF data and ignores segment and event
            // for QTOF data, so this flag decides which scans share a list.
            SegmentEventComparer segmentEventComparer = new SegmentEventComparer(isQtofFile);
            SortedList<SegmentEventInfo, List<MsSpectrumInfo>> msSpectrumInfoMap = new SortedList<SegmentEventInfo, List<MsSpectrumInfo>>(segmentEventComparer);

            uint i = 1;




            if (dataObj != null)
            {

                // Precursor values per scan number, loaded once before the loop so each QTOF MS/MS
                // scan needs only a lookup.
                SortedList<uint, MsSpectrumInfo> qtofMs = null;
                if (isQtofFile)
                {
                    qtofMs = getQtofInformation(dataObj);
                }
                MsSpectrumInfo qtfMsMapValue = null;

                while (true)
                {
                    MassSpectrumObject massSpec;

                    // There is no upper bound on i; the loop relies on a null spectrum or event 0
                    // to stop.
                    IoModuleResult ioResult = dataObj.MS.Spectrum.GetMSSpectrumByScan(out massSpec, i);
                    if (massSpec == null)
                    {
                        break;
                    }



                    int retentionTime = massSpec.RetentionTime;
                    int massStep = massSpec.MassStep;
                    Polarities polarity = massSpec.Polarity;
                    int outerSegmentNo = massSpec.SegmentNo;
                    int outerEventNo = massSpec.EventNo;


                    // Event 0 ends the loop at this scan, so scans after it are not read.
                    if (outerEventNo == 0)
                    {
                        break;
                    }

                    // A fresh key object is built for each scan; ContainsKey finds an existing
                    // group through the comparer, not by reference.
                    SegmentEventInfo segmentEventInfo = new SegmentEventInfo();
                    segmentEventInfo.segmentNo = outerSegmentNo;
                    segmentEventInfo.eventNo = outerEventNo;
                    segmentEventInfo.retentionTime = retentionTime;


                    List<MsSpectrumInfo> msSpectrumInfoList = null;

                    if (msSpectrumInfoMap.ContainsKey(segmentEventInfo))
                        msSpectrumInfoList = msSpectrumInfoMap[segmentEventInfo];
                    else
                    {
                        msSpectrumInfoList = new List<MsSpectrumInfo>();
                    }


                    MsSpectrumInfo singleMsSpectrum = new MsSpectrumInfo();
                    singleMsSpectrum.scanNo = i;
                    singleMsSpectrum.retentionTime = retentionTime;

                    // The check comes after the lookup but before anything is added, so a rejected
                    // scan leaves the map unchanged. i must still be incremented here, or the loop
                    // would fetch the same scan again and again.
                    if (!isValidFile(massSpec, isQtofFile))
                    {
                        i++;
                        continue;
                    }



                    // A QTOF MS/MS scan missing from the precursor map keeps mass, intensity and
                    // charge at 0.
                    if (isQtofFile && massSpec.AnalysisMode == AcqModes.QtflMsMs)
                    {
                        singleMsSpectrum.mSLevel = 2;
                        if (qtofMs != null && qtofMs.ContainsKey(i))
                        {
                            qtfMsMapValue = qtofMs[i];
                            singleMsSpectrum.qtofPrecursorMass = qtfMsMapValue.qtofPrecursorMass;
                            singleMsSpectrum.precursorIntensity = qtfMsMapValue.precursorIntensity;
                            singleMsSpectrum.chargeState = qtfMsMapValue.chargeState;
                        }
                    }
                    else if (massSpec.AnalysisMode == AcqModes.PsPn_Scan || massSpec.AnalysisMode == AcqModes.LCMSMS
                        || massSpec.AnalysisMode == AcqModes.PsNl_Scan)
                    {
                        // Precursor, neutral-loss and product-ion scans are MS2 and take their
                        // precursor m/z from AcqModeMz. Every other mode reaching here, including
                        // QtflMs, is MS1 with precursor 0.
                        singleMsSpectrum.mSLevel = 2;
                        singleMsSpectrum.precursorMass = massSpec.AcqModeMz;
                    }
                    else
                    {
                        singleMsSpectrum.mSLevel = 1;
                        singleMsSpectrum.precursorMass = 0;
                    }


                    // Stores the display text, not the mode, which is why writeSpectrumInfoToFile
                    // compares strings.
                    singleMsSpectrum.precursorScan = getScanType(massSpec.AnalysisMode);
                    singleMsSpectrum.polarity = polarity;
                    singleMsSpectrum.segmentNo = outerSegmentNo;
                    singleMsSpectrum.eventNo = outerEventNo;


                    msSpectrumInfoList.Add(singleMsSpectrum);




                    // Remove then Add keeps the same list but stores this scan's key object, so
                    // the stored key's retentionTime is that of the latest scan added to the
                    // group.
                    if (msSpectrumInfoMap.ContainsKey(segmentEventInfo))
                        msSpectrumInfoMap.Remove(segmentEventInfo);

                    msSpectrumInfoMap.Add(segmentEventInfo, msSpectrumInfoList);
                    i++;



                }
                if (qtofMs != null)
                {
                    qtofMs.Clear();
                    qtofMs = null;
                }
            }

            return msSpectrumInfoMap;
        }



        /// <summary>
        /// Loads lcdFileLocation and reads the scan list file line by line. Each listed spectrum's
        /// header line and its centroid or profile peaks go into text files under the directory
        /// outputFileLocation. A new writer is opened whenever the fourth column differs from the
        /// previous line's. Processing stops at the first scan the library cannot return.
        /// </summary>
        public void readSelectedSpectrumInfoFromFile(String lcdFileLocation, String inputSelectedScanFileName, String outputFileLocation, bool isQtofFile, bool isToReadCentroidedData)
        {

            IoModuleObject ioModuleObj = new IoModuleObject();
            IoModuleResult ioModuleResuers = ioModuleObj.IO.LoadData(lcdFileLocation);

            DataObject dataObj = ioModuleObj.DataCollection.GetAt(0);

            uint spectrumIndexCounter = 1;

            if (dataObj != null)
            {
                SortedList<uint, MsSpectrumInfo> qtofMs = null;

                if (isQtofFile)
                {
                    qtofMs = getQtofInformation(dataObj);
                }

                FileStream file = new FileStream(inputSelectedScanFileName, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(file, Encoding.UTF8);

                // Drops the directory and the last extension, so sample.lcd becomes sample. The
                // name must contain a dot; otherwise LastIndexOf returns -1 and Substring throws.
                String outFileName = Path.GetFileName(dataObj.FileName);

                int outLen1 = outFileName.Length;
                int outLen11 = outFileName.LastIndexOf(".");
                outFileName = outFileName.Substring(0, outLen11);






                TextWriter tw = null;
                String desSelected;

                int segmentNo = 0;


                int eventNo = 0;
                int newEventNo = 0;
                uint newScanNo = 0;
                // Starts at -1 so the first data line opens a writer. If that line's fourth column
                // is itself -1, tw stays null, and prepareMSSpectrumMzIntensityData needs a
                // non-null writer.
                int oldEvenNoFlag = -1;
                MsSpectrumInfo qtfMsMapValue = null;


                while ((desSelected = sr.ReadLine()) != null)
                {

                    // Any line containing "Segment" anywhere, case-sensitively, is treated as a
                    // header and skipped.
                    if (desSelected.IndexOf("Segment") >= 0)
                    {
                        continue;
                    }
                    // Each data line needs at least five integer columns: segment, event, scan
                    // number, new event and new scan number, as in "1,2,150,2,3". Missing columns
                    // or non-numeric text throw and end the run.
                    string[] desSelectedToken = desSelected.Split(',');
                    segmentNo = Int32.Parse(desSelectedToken[0]);
                    eventNo = Int32.Parse(desSelectedToken[1]);
                    spectrumIndexCounter = (uint)Int32.Parse(desSelectedToken[2]);
                    newEventNo = Int32.Parse(desSelectedToken[3]);
                    newScanNo = UInt32.Parse(desSelectedToken[4]);

                    MassSpectrumObject outMassSqec;

                    IoModuleResult ioResult = dataObj.MS.Spectrum.GetMSSpectrumByScan(out outMassSqec, spectrumIndexCounter);

                    if (outMassSqec == null)
                    {
                        // A scan the library cannot return ends the whole run rather than skipping
                        // the line, so later list entries are not processed.
                        break;
                    }

                    if (oldEvenNoFlag != newEventNo)
                    {
                        Console.WriteLine(oldEvenNoFlag + "  " + newEventNo);
                        oldEvenNoFlag = newEventNo;

                        if (tw != null)
                        {
                            tw.Flush();
                            tw.Close();
                            tw = null;
                        }

                        if (isQtofFile)
                        {
                            tw = new StreamWriter(Path.Combine(outputFileLocation, outFileName + ".txt"));
                        }
                        else
                        {
                            tw = new StreamWriter(Path.Combine(outputFileLocation, outFileName + "_Segment" + segmentNo + "_Event" + newScanNo + ".txt"));
                        }

                    }

                    int retentionTime = outMassSqec.RetentionTime;
                    int massStep = outMassSqec.MassStep;
                    int acqModeMz = outMassSqec.AcqModeMz;
                    Polarities polarity = outMassSqec.Polarity;

                    MsSpectrumInfo singleMsSpectrum = new MsSpectrumInfo();
                    singleMsSpectrum.scanNo = spectrumIndexCounter;

                    // QTOF spectra take precursor values from the precursor map, left at 0 for
                    // scans not found there. Other spectra use AcqModeMz and the spectrum's own
                    // charge state, with intensity left at 0.
                    if (isQtofFile)
                    {
                        singleMsSpectrum.newScanNo = spectrumIndexCounter;
                        if (qtofMs != null && qtofMs.ContainsKey(spectrumIndexCounter))
                        {
                            qtfMsMapValue = qtofMs[spectrumIndexCounter];
                            singleMsSpectrum.qtofPrecursorMass = qtfMsMapValue.qtofPrecursorMass;
                            singleMsSpectrum.precursorIntensity = qtfMsMapValue.precursorIntensity;
                            singleMsSpectrum.chargeState = qtfMsMapValue.chargeState;
                        }
                    }
                    else
                    {
                        singleMsSpectrum.newScanNo = newScanNo;
                        singleMsSpectrum.precursorMass = acqModeMz;
                        singleMsSpectrum.chargeState = outMassSqec.PrecursorChargeState;
                    }
                    singleMsSpectrum.analysisMode = outMassSqec.AnalysisMode;
                    singleMsSpectrum.retentionTime = retentionTime;
                    // These two values are overwritten two lines below by the list's first two
                    // columns, so the printed Segment and Event come from the scan list file.
                    singleMsSpectrum.segmentNo = outMassSqec.SegmentNo;
                    singleMsSpectrum.eventNo = outMassSqec.EventNo;
                    singleMsSpectrum.polarity = polarity;
                    singleMsSpectrum.segmentNo = segmentNo;
                    singleMsSpectrum.eventNo = eventNo;



                    // Selects which peak list the output contains; the Centroid column printed
                    // later records this choice.
                    if (isToReadCentroidedData)
                    {
                        singleMsSpectrum.massSpecMzObject = outMassSqec.CentroidList;
                    }
                    else
                    {
                        singleMsSpectrum.massSpecMzObject = outMassSqec.ProfileList;
                    }

                    prepareMSSpectrumMzIntensityData(singleMsSpectrum, isToReadCentroidedData, tw, isQtofFile);



                }
                if (file != null)
                {
                    file.Close();
                    file = null;
                }
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }
                // Closes the writer of the last group; earlier writers were closed when the fourth
                // column changed.
                if (tw != null)
                {
                    tw.Flush();
                    tw.Close();
                    tw = null;
                }
                if (qtofMs != null)
                {
                    qtofMs.Clear();
                    qtofMs = null;
                }
            }
            // ClearMemory runs before Close, and the module is closed last, after the data object
            // it produced.
            if (dataObj != null)
            {
                dataObj.IO.ClearMemory();
                dataObj.IO.Close();
                dataObj = null;
            }
            if (ioModuleObj != null)
            {
                ioModuleObj.IO.Close();
                ioModuleObj = null;
            }

        }


        /// <summary>
        /// Writes one header line for msSpectrum, then its peaks one per line, then an empty line.
        /// The MS level is derived from analysisMode rather than read from the object. tw must be
        /// open, and this method leaves it open.
        /// </summary>
        public void prepareMSSpectrumMzIntensityData(MsSpectrumInfo msSpectrum, bool isToReadCentroidedData, TextWriter tw, bool isQtflFile)
        {

            uint oldScanNo = 0;
            uint newScanNo = 0;

            oldScanNo = msSpectrum.scanNo;
            // NewScanNo repeats scanNo, so both columns print the same number.
            newScanNo = msSpectrum.scanNo;


            int msLevel = 1;

            // QtflMsMs counts as MS2 here, alongside the precursor, neutral-loss and product-ion
            // scan modes.
            if (msSpectrum.analysisMode == AcqModes.PsPn_Scan || msSpectrum.analysisMode == AcqModes.LCMSMS
                || msSpectrum.analysisMode == AcqModes.PsNl_Scan || msSpectrum.analysisMode == AcqModes.QtflMsMs)
                msLevel = 2;

            tw.Write("Segment: " + msSpectrum.segmentNo + "; ");
            tw.Write("Event: " + msSpectrum.eventNo + "; ");

            // Example: a QtflMs spectrum from event 3 prints NewEvent 0, while a Q3Scan spectrum
            // from event 3 prints NewEvent 3.
            if (msSpectrum.analysisMode == AcqModes.QtflMs || msSpectrum.analysisMode == AcqModes.QtflMsMs)
            {
                tw.Write("NewEvent: 0; ");
            }
            else
            {
                tw.Write("NewEvent: " + msSpectrum.eventNo + "; ");
            }

            tw.Write("Retention Time: " + String.Format("{0:0.####}", msSpectrum.retentionTime / 60000.0) + "; ");
            // For MS1 the Precursor Ion column is the literal 0, while intensity and charge still
            // print the stored values.
            if (msLevel == 2)
            {
                if (isQtflFile)
                {
                    tw.Write("Precursor Ion: " + msSpectrum.qtofPrecursorMass * QTOF_PRECURSOR_MASS_MULTIPLIER + "; ");
                    tw.Write("Precursor Intensity: " + msSpectrum.precursorIntensity + "; ");
                    tw.Write("Charge State: " + msSpectrum.chargeState + "; ");
                }
                else
                {
                    tw.Write("Precursor Ion: " + (msSpectrum.precursorMass / 10000.0) + "; ");
                    tw.Write("Precursor Intensity: " + msSpectrum.precursorIntensity + "; ");
                    tw.Write("Charge State: " + msSpectrum.chargeState + "; ");
                }
            }
            else
            {
                tw.Write("Precursor Ion: " + 0 + "; ");
                tw.Write("Precursor Intensity: " + msSpectrum.precursorIntensity + "; ");
                tw.Write("Charge State: " + msSpectrum.chargeState + "; ");
            }

            tw.Write("ScanNo: " + msSpectrum.scanNo + "; ");
            tw.Write("NewScanNo: " + newScanNo + "; ");
            tw.Write("MSLevel: " + msLevel + "; ");
            // Prints True or False, as bool.ToString() gives.
            tw.Write("Centroid: " + isToReadCentroidedData + "; ");
            tw.Write("Polarity: " + msSpectrum.polarity + "; ");
            tw.Write("Inst: ; ");
            tw.Write("ScanType: " + getScanType(msSpectrum.analysisMode) + "; ");
            tw.WriteLine();

            if (isToReadCentroidedData)
            {
                WriteMassSpecMzToFile(msSpectrum.massSpecMzObject, tw);
            }
            else
            {
                
				WriteMassSpecMzToFile(msSpectrum.massSpecMzObject, tw);
            }
            // The empty line separates this spectrum's peaks from the next header line.
            tw.WriteLine();


        }





        /// <summary>
        /// Writes a count line, a tab-separated column header, and one row per entry starting with
        /// its 0-based index. A null list writes nothing.
        /// </summary>
        private void WriteMassSpecSubtractToFile(List<MassSpecSubtractObject> subtractList, TextWriter tw)
        {
            if (subtractList == null)
            {
                return;
            }



            tw.WriteLine("SubtractCount:" + subtractList.Count);
            tw.WriteLine("CalcFlag" + TAB + "LibrarySubtract" + TAB + "RangeInfo" + TAB + "SubMode");

            StringBuilder sb = new StringBuilder();
            for (int j = 0; j < subtractList.Count; j++)
            {
                // The builder is reused for every row, so it is cleared first.
                sb.Clear();
                sb.Append(j);
                sb.Append(TAB);

                sb.Append(subtractList[j].CalcFlag);
                sb.Append(TAB);

                // Nested objects are flattened to comma-separated text, or to an empty column when
                // null.
                sb.Append(GetMassSpecLibrarySubtract(subtractList[j].LibrarySubtract));
                sb.Append(TAB);

                sb.Append(GetMassSpecRangeInfo(subtractList[j].BackInfo));
                sb.Append(TAB);

                sb.Append(subtractList[j].SubMode);
                tw.WriteLine(sb.ToString());
            }
        }




        /// <summary>
        /// Writes one line per peak with positive intensity: the mass divided by 10000.0, a tab,
        /// then the intensity. Example: Mass 5002500 with Intensity 1200 gives 500.25, a tab and
        /// 1200, while a peak with intensity 0 is dropped. A null list writes no peaks.
        /// </summary>
        private void WriteMassSpecMzToFile(List<MassSpecMzObject> specMzList, TextWriter tw)
        {
            if (specMzList == null)
            {
                return;
            }

            StringBuilder sb1 = new StringBuilder();
            for (int i = 0; i < specMzList.Count; ++i)
            {
                sb1.Clear();


                if (specMzList[i].Intensity <= 0)
                {
                    continue;
                }
                sb1.Append(specMzList[i].Mass / 10000.0);
                sb1.Append(TAB);
                sb1.Append(specMzList[i].Intensity);
                tw.WriteLine(sb1.ToString());

            }
        }


        /// <summary>
        /// Supplement String for MassSpecLibrarySubtractObject
        /// </summary>
        /// <param name="libSubtract"></param>
        /// <returns></returns>
        private string GetMassSpecLibrarySubtract(MassSpecLibrarySubtractObject libSubtract)
        {
            // A null object yields an empty string, so the caller's tab-separated column stays
            // present but empty.
            if (libSubtract == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(libSubtract.ClassFlag);
            sb.Append(SPLIT);
            sb.Append(libSubtract.CasNo);
            sb.Append(SPLIT);
            sb.Append(libSubtract.Molw);
            sb.Append(SPLIT);
            sb.Append(libSubtract.BasePeak);
            sb.Append(SPLIT);
            sb.Append(libSubtract.RtIndex);
            sb.Append(SPLIT);
            sb.Append(libSubtract.LibType);
            sb.Append(SPLIT);
            sb.Append(libSubtract.CompForm);
            sb.Append(SPLIT);
            sb.Append(libSubtract.CompName);
            return sb.ToString();
        }

        /// <summary>
        /// Supplement String for MassSpecRangeInfoObject
        /// </summary>
        /// <param name="rangeInfo"></param>
        /// <returns></returns>
        private string GetMassSpecRangeInfo(MassSpecRangeInfoObject rangeInfo)
        {
            // Fields are joined in the order top, start and end scan, then top, start and end
            // retention time; null gives an empty string.
            if (rangeInfo == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(rangeInfo.TopScan);
            sb.Append(SPLIT);
            sb.Append(rangeInfo.StartScan);
            sb.Append(SPLIT);
            sb.Append(rangeInfo.EndScan);
            sb.Append(SPLIT);
            sb.Append(rangeInfo.TopRetentionTime);
            sb.Append(SPLIT);
            sb.Append(rangeInfo.StartRetentionTime);
            sb.Append(SPLIT);
            sb.Append(rangeInfo.EndRetentionTime);
            return sb.ToString();
        }

        /// <summary>
        /// Supplement string text for List
        /// </summary>
        /// <param name="list"></param>
        private string DisplayList<T>(List<T> list)
        {
            // Example: a list of 1, 2, 3 gives "1, 2, 3", and an empty list gives an empty string.
            // The separator is added only once the builder holds text, so leading items whose
            // ToString is empty add none.
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < list.Count; i++)
            {
                if (sb.Length > 0)
                {
                    sb.Append(SPLIT);
                }

                sb.Append(list[i].ToString());
            }

            return sb.ToString();
        }



        /// <summary>
        /// Maps an acquisition mode to the ScanType text; any mode without a case here yields
        /// "Unknown".
        /// </summary>
        private String getScanType(AcqModes acqModes)
        {
            String precursorScanType = "Unknown";



            switch (acqModes)
            {

                case AcqModes.Profile:
                    precursorScanType = "Profile";
                    break;
                case AcqModes.MixScan:
                    precursorScanType = "MixScan";
                    break;
                case AcqModes.Q3Scan:
                    precursorScanType = "Q3 scan";
                    break;
                case AcqModes.Q3SIM:
                    precursorScanType = "Q3SIM";
                    break;
                case AcqModes.Q1Scan:
                    precursorScanType = "Q1 scan";
                    break;
                case AcqModes.Q1SIM:
                    precursorScanType = "Q1SIM";
                    break;
                case AcqModes.LCMSMS:
                    precursorScanType = "Product ion scan";
                    break;
                case AcqModes.PsPn_Scan:
                    precursorScanType = "Precursor scan";
                    break;
                case AcqModes.PsNl_Scan:
                    precursorScanType = "Neutral loss scan";
                    break;


                case AcqModes.QtflMs:
                    precursorScanType = "QtflMs";
                    break;
                case AcqModes.QtflMsMs:
                    precursorScanType = "QtflMsMs";
                    break;
                case AcqModes.QtflMRM:
                    precursorScanType = "QtflMRM";
                    break;

            }
            return precursorScanType;
        }


        /// <summary>
        /// Decides which scans readSpectrumInfoFromFile keeps: for QTOF only QtflMs and QtflMsMs,
        /// otherwise only Q3Scan, PsPn_Scan and PsNl_Scan. Every other mode returns false.
        /// </summary>
        public bool isValidFile(MassSpectrumObject massSpec, bool isQtofFile)
        {
            bool isValid = false;
            if (isQtofFile)
            {
                if (massSpec.AnalysisMode == AcqModes.QtflMsMs || massSpec.AnalysisMode == AcqModes.QtflMs)
                {
                    isValid = true;
                }
            }
            else
            {
                if (massSpec.AnalysisMode == AcqModes.Q3Scan || massSpec.AnalysisMode == AcqModes.PsPn_Scan
                    || massSpec.AnalysisMode == AcqModes.PsNl_Scan)
                {
                    isValid = true;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Requests the precursor list with a default DdaPrecursorFilter. The dependent scans of
        /// every survey entry are flattened into one map, keyed by each dependent's first scan
        /// number. The mass is stored unscaled; QTOF_PRECURSOR_MASS_MULTIPLIER is applied only when
        /// writing.
        /// </summary>
        public SortedList<uint, MsSpectrumInfo> getQtofInformation(DataObject dataObj)
        {
            SortedList<uint, MsSpectrumInfo> map = new SortedList<uint, MsSpectrumInfo>();
            MsSpectrumInfo msMap = null;

            PrecursorResultData precursorList = null;
            DdaPrecursorFilter filter = new DdaPrecursorFilter();
            List<PrecursorDependent> dependentList = null;


            PrecursorDependent preCurDependent = null;

            dataObj.MS.Spectrum.GetPrecoursorList(filter, out precursorList);
            for (int i = 0; i < precursorList.SurveyList.Count; i++)
            {
                dependentList = precursorList.SurveyList[i].DependentList;

                for (int j = 0; j < dependentList.Count; j++)
                {
                    msMap = new MsSpectrumInfo();
                    preCurDependent = dependentList[j];
                    msMap.qtofPrecursorMass = preCurDependent.PrecursorMass;
                    msMap.precursorIntensity = preCurDependent.PrecursorIntensity;
                    msMap.chargeState = (int)preCurDependent.Charge;
                    // Only the first entry of ScanNoList and RtList is used, so both must be
                    // non-empty. SortedList.Add throws ArgumentException if two dependents share
                    // the same first scan number.
                    msMap.scanNo = (uint)((preCurDependent.ScanNoList[0]));
                    // AcqMode.ToString() gives the enum member name, not the display text from
                    // getScanType.
                    msMap.precursorScan = preCurDependent.AcqMode.ToString();
                    msMap.retentionTime = preCurDependent.RtList[0];
                    map.Add(msMap.scanNo, msMap);
                }
            }
            precursorList = null;
            filter = null;
            dependentList = null;
            preCurDependent = null;
            return map;
        }

    }
}
