/*
 * Holds PDA deconvolution settings and their table, plus per-event PDA program settings with a
 * device-dependent list of XML tags that must not be used. Each settings class has Clone and a
 * Compare that returns true when anything differs; the table compares its entries in list order
 * through each entry's own Compare. PDAEventProgParam builds lookups from detector to invalid tags
 * in its constructor, keyed by device alone or by device and acquisition mode. SetXmlTag picks the
 * tags for a chromatogram mode, and CheckValidItem tests a tag against the current device and
 * mode. EventProgramData is an immutable record of one program event whose fields may each be
 * absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic.Param.PDA
{
    using Calvetix.LabSolutions.IO.UVLibrary;

    /// <summary>
    /// PDA Deconvolution
    /// </summary>
    public class PDADeconvolutionParam
    {
        /// <summary>
        /// Use flag
        /// false:not Edit、true:Edit
        /// </summary>
        public short UseFlag { get; set; }
        /// <summary>
        /// Automatically set display Wavelength
        /// </summary>
        public short AutoWave { get; set; }
        /// <summary>
        /// Time to start performing PDA Deconvolution
        /// </summary>
        public int StartTime { get; set; }
        /// <summary>
        /// Time to end performing PDA Deconvolution
        /// </summary>
        public int EndTime { get; set; }
        /// <summary>
        /// Wavelength range start value
        /// </summary>
        public int StartWaveLength { get; set; }
        /// <summary>
        /// Wavelength range end value
        /// </summary>
        public int EndWaveLength { get; set; }
        /// <summary>
        /// Original chromatogram display flag
        /// false:non Display、true:Display
        /// </summary>
        public short DispOriginal { get; set; }
        /// <summary>
        /// Waveform display mode
        /// </summary>
        public short DispMode { get; set; }
        /// <summary>
        /// Custom waveform display channel
        /// </summary>
        public ushort DispCustom { get; set; }
        /// <summary>
        /// Does NMF perform Unmixing？
        /// </summary>
        public short AddNmf { get; set; }
        /// <summary>
        /// NMF Threshold
        /// </summary>
        public short AddNmfThreshold { get; set; }

        /// <summary>
        /// PDADeconvolutionParam class constructor
        /// </summary>
        public PDADeconvolutionParam()
        {
            // Only these three start at 1; every other property keeps its default of 0.
            AutoWave = 1;
            DispOriginal = 1;
            DispCustom = 1;
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>Clone object</returns>
        public PDADeconvolutionParam Clone()
        {
            // Every property is a value type, so this shallow copy shares no state with the
            // original and can be edited freely.
            return (PDADeconvolutionParam)MemberwiseClone();
        }

        /// <summary>
        /// Compare objects
        /// </summary>
        /// <param name="trgParam">Comparison target object</param>
        /// <returns>Comparison result(True:Different、False:Same)</returns>
        public bool Compare(PDADeconvolutionParam trgParam)
        {
            // The result is the reverse of an equality test: true means at least one of the eleven
            // properties differs. trgParam must not be null, or reading its properties throws
            // NullReferenceException.
            if ((UseFlag != trgParam.UseFlag) ||
                (AutoWave != trgParam.AutoWave) ||
                (StartTime != trgParam.StartTime) ||
                (EndTime != trgParam.EndTime) ||
                (StartWaveLength != trgParam.StartWaveLength) ||
                (EndWaveLength != trgParam.EndWaveLength) ||
                (DispOriginal != trgParam.DispOriginal) ||
                (DispMode != trgParam.DispMode) ||
                (DispCustom != trgParam.DispCustom) ||
                (AddNmf != trgParam.AddNmf) ||
                (AddNmfThreshold != trgParam.AddNmfThreshold))
            {
                // Any single mismatch is enough, so the evaluation of the || chain stops at the
                // first differing property.
                return true;
            }
            // Reached only when all eleven properties match.
            return false;
        }
    }

    /// <summary>
    /// PDA Deconvolution Table
    /// </summary>
    public class PDADeconvolutionTable
    {
        /// <summary>
        /// PDA Deconvolution maximum number of settings
        /// </summary>
        public short MaxId { get; set; }
        /// <summary>
        /// PDA Deconvolution Parameter list
        /// </summary>
        public List<PDADeconvolutionParam> Params { get; set; } = new List<PDADeconvolutionParam>() { };

        /// <summary>
        /// PDADeconvolutionTable class constructor
        /// </summary>
        public PDADeconvolutionTable()
        {
            // This replaces the list made by the property initializer, so a new table always
            // starts with its own empty list.
            Params = new List<PDADeconvolutionParam>();
            // The list was just created empty, so MaxId starts at 0. Later changes to Params do
            // not update MaxId.
            MaxId = (short)Params.Count;
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>Clone object</returns>
        public PDADeconvolutionTable Clone()
        {
            // MemberwiseClone copies the Params reference, not the list. The clone and the
            // original share one list and the same PDADeconvolutionParam objects, so adding to or
            // editing one shows in the other.
            return (PDADeconvolutionTable)MemberwiseClone();
        }

        /// <summary>
        /// Compare objects
        /// </summary>
        /// <param name="trgParam">Comparison target object</param>
        /// <returns>Comparison result(True:Different、False:Same)</returns>
        public bool Compare(PDADeconvolutionTable trgParam)
        {
            // A differing MaxId counts as a difference even when the two Params lists match
            // exactly.
            if (MaxId != trgParam.MaxId)
            {
                return true;
            }
            // Checking the counts first keeps the indexed loop below within range for
            // trgParam.Params.
            if (Params.Count != trgParam.Params.Count)
            {
                return true;
            }
            // Entries are matched by position, so the same settings in a different order count as
            // different. For example, [A, B] against [B, A] returns true at index 0.
            for (int index = 0; index < Params.Count; index++)
            {
                // The entry's own Compare does the field-by-field check and also returns true on
                // any difference.
                if (Params[index].Compare(trgParam.Params[index]))
                {
                    return true;
                }
            }
            // Reached only when MaxId, the count and every entry in order are the same. Two empty
            // tables with equal MaxId compare as the same.
            return false;
        }
    }

    /// <summary>
    /// PDAEventIntervalTable Description
    /// </summary>
    public class PDAEventProgParam : PDAParamData
    {
        /// <summary>
        /// These strings are the XML tag names checked by CheckValidItem and chosen by SetXmlTag.
        /// The same thirteen tags make up each non-empty invalid list below.
        /// </summary>
        internal const string EP_TPLD_TIME = "TPLD Time";
        internal const string EP_TP_CHANNEL = "2DCH_TP_Channel";
        internal const string EP_MODE = "2DCH_Mode#";
        internal const string EP_WAVELENGTH = @"2DCH_Wavelength#";
        internal const string EP_PAXPLOT_BEGIN_WAVELENGTH = "2DCH_PaxPlot_Begin_Wavelength#";
        internal const string EP_BEGIN_WAVELENGTH = "2DCH_Begin_Wavelength#";
        internal const string EP_PAXPLOT_END_WAVELENGTH = "2DCH_PaxPlot_End_Wavelength#";
        internal const string EP_END_WAVELENGTH = "2DCH_End_Wavelength#";
        internal const string EP_BANDWIDTH = "2DCH_Bandwidth#";
        internal const string EP_MAXPLOT_BANDWIDTH = "2DCH_MaxPlot_Bandwidth#";
        internal const string EP_POLARITY = "2DCH_Polarity#";
        internal const string EP_REF = "2DCH_Ref#";
        internal const string EP_ZEROADJUST = "2DCH_ZeroAdjust#";
        /// <summary>
        /// These four tags are set by SetXmlTag for the current chromatogram mode. A null tag means
        /// that item is not used in that mode.
        /// </summary>
        internal String WaveLengthTag { get; set; }
        internal String BeginWaveTag { get; set; }
        internal String EndWaveTag { get; set; }
        internal String BandWidthTag { get; set; }

        /// <summary>
        /// Event program data list
        /// </summary>
        public List<EventProgramData> EventProgramDataList { get; }

        /// <summary>
        /// Builds the invalid-tag tables. Detectors are either looked up by device alone (the 3D
        /// dictionary) or by device and acquisition mode (the 2D dictionary).
        /// </summary>
        internal PDAEventProgParam()
        {
            // Starts with no events. Callers fill this list through the get-only property.
            EventProgramDataList = new List<EventProgramData>();
            ParamDictionary = new Dictionary<PDAParamData.ParameterKey, PDAParamData.ParameterValue>();

            // Maps a detector straight to its invalid tags, whatever the acquisition mode.
            InvalidItem_Device_Dictionary_3D = new Dictionary<LC_DeviceID_Detector, List<String>>();
            // Maps a detector to a further lookup keyed by acquisition mode. Despite its name, it
            // holds both the MODE_2D and MODE_3D lists.
            InvalidItem_Device_Dictionary_2D = new Dictionary<LC_DeviceID_Detector, Dictionary<PDA_ACQUISITIONMODE, List<String>>>();

            InvalidItemList_Device_SPDM10Avp = new List<string>();
            InvalidItemList_Device_SPDM20A = new List<string>();
            InvalidItemList_Device_SPDM30A_3D = new List<string>();
            // This list and the LC2030/2040 2D list below are never filled here. In 2D acquisition
            // those devices therefore reject no tag.
            InvalidItemList_Device_SPDM30A_2D = new List<string>();
            InvalidItemList_Device_LC2030_2040PDADetector_3D = new List<string>();
            InvalidItemList_Device_LC2030_2040PDADetector_2D = new List<string>();

            // SPDM10Avp rejects all thirteen event tags.
            InvalidItemList_Device_SPDM10Avp.Add(PDAEventProgParam.EP_TPLD_TIME);
            InvalidItemList_Device_SPDM10Avp.Add(PDAEventProgParam.EP_TP_CHANNEL);
            InvalidItemList_Device_SPDM10Avp.Add(PDAEventProgParam.EP_MODE);
            InvalidItemList_Device_SPDM10Avp.Add(PDAEventProgParam.EP_WAVELENGTH);
            InvalidItemList_Device_SPDM10Avp.Add(PDAEventProgParam.EP_PAXPLOT_BEGIN_WAVELENGTH);
            InvalidItemList_Device_SPDM10Avp.Add(PDAEventProgParam.EP_BEGIN_WAVELENGTH);
            InvalidItemList_Device_SPDM10Avp.Add(PDAEventProgParam.EP_PAXPLOT_END_WAVELENGTH);
            InvalidItemList_Device_SPDM10Avp.Add(PDAEventProgParam.EP_END_WAVELENGTH);
            InvalidItemList_Device_SPDM10Avp.Add(PDAEventProgParam.EP_BANDWIDTH);
            InvalidItemList_Device_SPDM10Avp.Add(PDAEventProgParam.EP_MAXPLOT_BANDWIDTH);
            InvalidItemList_Device_SPDM10Avp.Add(PDAEventProgParam.EP_POLARITY);
            InvalidItemList_Device_SPDM10Avp.Add(PDAEventProgParam.EP_REF);
            InvalidItemList_Device_SPDM10Avp.Add(PDAEventProgParam.EP_ZEROADJUST);
            
            // SPDM20A rejects the same thirteen tags.
            InvalidItemList_Device_SPDM20A.Add(PDAEventProgParam.EP_TPLD_TIME);
            InvalidItemList_Device_SPDM20A.Add(PDAEventProgParam.EP_TP_CHANNEL);
            InvalidItemList_Device_SPDM20A.Add(PDAEventProgParam.EP_MODE);
            InvalidItemList_Device_SPDM20A.Add(PDAEventProgParam.EP_WAVELENGTH);
            InvalidItemList_Device_SPDM20A.Add(PDAEventProgParam.EP_PAXPLOT_BEGIN_WAVELENGTH);
            InvalidItemList_Device_SPDM20A.Add(PDAEventProgParam.EP_BEGIN_WAVELENGTH);
            InvalidItemList_Device_SPDM20A.Add(PDAEventProgParam.EP_PAXPLOT_END_WAVELENGTH);
            InvalidItemList_Device_SPDM20A.Add(PDAEventProgParam.EP_END_WAVELENGTH);
            InvalidItemList_Device_SPDM20A.Add(PDAEventProgParam.EP_BANDWIDTH);
            InvalidItemList_Device_SPDM20A.Add(PDAEventProgParam.EP_MAXPLOT_BANDWIDTH);
            InvalidItemList_Device_SPDM20A.Add(PDAEventProgParam.EP_POLARITY);
            InvalidItemList_Device_SPDM20A.Add(PDAEventProgParam.EP_REF);
            InvalidItemList_Device_SPDM20A.Add(PDAEventProgParam.EP_ZEROADJUST);

            // SPDM30A rejects the thirteen tags only in 3D acquisition.
            InvalidItemList_Device_SPDM30A_3D.Add(PDAEventProgParam.EP_TPLD_TIME);
            InvalidItemList_Device_SPDM30A_3D.Add(PDAEventProgParam.EP_TP_CHANNEL);
            InvalidItemList_Device_SPDM30A_3D.Add(PDAEventProgParam.EP_MODE);
            InvalidItemList_Device_SPDM30A_3D.Add(PDAEventProgParam.EP_WAVELENGTH);
            InvalidItemList_Device_SPDM30A_3D.Add(PDAEventProgParam.EP_PAXPLOT_BEGIN_WAVELENGTH);
            InvalidItemList_Device_SPDM30A_3D.Add(PDAEventProgParam.EP_BEGIN_WAVELENGTH);
            InvalidItemList_Device_SPDM30A_3D.Add(PDAEventProgParam.EP_PAXPLOT_END_WAVELENGTH);
            InvalidItemList_Device_SPDM30A_3D.Add(PDAEventProgParam.EP_END_WAVELENGTH);
            InvalidItemList_Device_SPDM30A_3D.Add(PDAEventProgParam.EP_BANDWIDTH);
            InvalidItemList_Device_SPDM30A_3D.Add(PDAEventProgParam.EP_MAXPLOT_BANDWIDTH);
            InvalidItemList_Device_SPDM30A_3D.Add(PDAEventProgParam.EP_POLARITY);
            InvalidItemList_Device_SPDM30A_3D.Add(PDAEventProgParam.EP_REF);
            InvalidItemList_Device_SPDM30A_3D.Add(PDAEventProgParam.EP_ZEROADJUST);

            // The LC2030/2040 detector also rejects the thirteen tags only in 3D acquisition.
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAEventProgParam.EP_TPLD_TIME);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAEventProgParam.EP_TP_CHANNEL);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAEventProgParam.EP_MODE);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAEventProgParam.EP_WAVELENGTH);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAEventProgParam.EP_PAXPLOT_BEGIN_WAVELENGTH);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAEventProgParam.EP_BEGIN_WAVELENGTH);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAEventProgParam.EP_PAXPLOT_END_WAVELENGTH);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAEventProgParam.EP_END_WAVELENGTH);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAEventProgParam.EP_BANDWIDTH);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAEventProgParam.EP_MAXPLOT_BANDWIDTH);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAEventProgParam.EP_POLARITY);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAEventProgParam.EP_REF);
            InvalidItemList_Device_LC2030_2040PDADetector_3D.Add(PDAEventProgParam.EP_ZEROADJUST);

            // The dictionaries store these same list objects, not copies. Later changes to a list
            // show up in lookups through the dictionary.
            InvalidItem_Device_Dictionary_3D.Add(LC_DeviceID_Detector.SPDM10Avp, InvalidItemList_Device_SPDM10Avp);
            InvalidItem_Device_Dictionary_3D.Add(LC_DeviceID_Detector.SPDM20A, InvalidItemList_Device_SPDM20A);
            // SPDM30A needs a per-mode lookup because its valid tags depend on the acquisition
            // mode: the 2D list is empty and the 3D list is full.
            Dictionary<PDA_ACQUISITIONMODE, List<String>> acquisitionModeDictionary_SPDM30A = new Dictionary<PDA_ACQUISITIONMODE, List<string>>();
            acquisitionModeDictionary_SPDM30A.Add(PDA_ACQUISITIONMODE.MODE_2D, InvalidItemList_Device_SPDM30A_2D);
            acquisitionModeDictionary_SPDM30A.Add(PDA_ACQUISITIONMODE.MODE_3D, InvalidItemList_Device_SPDM30A_3D);
            InvalidItem_Device_Dictionary_2D.Add(LC_DeviceID_Detector.SPDM30A, acquisitionModeDictionary_SPDM30A);
            Dictionary<PDA_ACQUISITIONMODE, List<String>> acquisitionModeDictionary_LC2030_2040PDADetector = new Dictionary<PDA_ACQUISITIONMODE, List<string>>();
            acquisitionModeDictionary_LC2030_2040PDADetector.Add(PDA_ACQUISITIONMODE.MODE_2D, InvalidItemList_Device_LC2030_2040PDADetector_2D);
            acquisitionModeDictionary_LC2030_2040PDADetector.Add(PDA_ACQUISITIONMODE.MODE_3D, InvalidItemList_Device_LC2030_2040PDADetector_3D);
            // The LC2030_PDA key points to the lists named for the LC2030/2040 detector. No device
            // is added to both dictionaries, which CheckValidItem's else-if relies on.
            InvalidItem_Device_Dictionary_2D.Add(LC_DeviceID_Detector.LC2030_PDA, acquisitionModeDictionary_LC2030_2040PDADetector);
        }

        /// <summary>
        /// Picks the tags that apply to a chromatogram mode. If ChromMode is null or any other
        /// value, no case matches and the four tags keep their previous values.
        /// </summary>
        internal void SetXmlTag(PDA_CHROMMODE? ChromMode)
        {
            switch (ChromMode)
            {
                // Absorbance uses one wavelength and a bandwidth, with no begin or end range.
                case PDA_CHROMMODE.ABSORBANCE:
                    this.WaveLengthTag = EP_WAVELENGTH;
                    this.BeginWaveTag = null;
                    this.EndWaveTag = null;
                    this.BandWidthTag = EP_BANDWIDTH;
                    break;

                // Max plot uses a begin/end wavelength range and its own bandwidth tag, but no
                // single wavelength.
                case PDA_CHROMMODE.MAXPLOT:
                    this.WaveLengthTag = null;
                    this.BeginWaveTag = EP_PAXPLOT_BEGIN_WAVELENGTH;
                    this.EndWaveTag = EP_PAXPLOT_END_WAVELENGTH;
                    this.BandWidthTag = EP_MAXPLOT_BANDWIDTH;
                    break;

                // Average uses only a begin/end range. Neither a single wavelength nor a bandwidth
                // applies.
                case PDA_CHROMMODE.AVERAGE:
                    this.WaveLengthTag = null;
                    this.BeginWaveTag = EP_BEGIN_WAVELENGTH;
                    this.EndWaveTag = EP_END_WAVELENGTH;
                    this.BandWidthTag = null;
                    break;
            }

        }
        /// <summary>
        /// Returns false only when xmlTag appears in the invalid list for the current DeviceID and,
        /// for mode-keyed devices, the current DetaAcquisitionMode. Example: DeviceID SPDM20A with
        /// EP_BANDWIDTH returns false, while SPDM30A in MODE_2D returns true for every tag.
        /// </summary>
        internal bool CheckValidItem(String xmlTag)
        {
                // The device-only table is checked first. The mode-keyed table is consulted only
                // for devices missing here.
                if (InvalidItem_Device_Dictionary_3D.ContainsKey(this.DeviceID))
                {
                    if (InvalidItem_Device_Dictionary_3D[this.DeviceID].Contains(xmlTag))
                    {
                        return false;
                    }
                }
                else if (InvalidItem_Device_Dictionary_2D.ContainsKey(this.DeviceID))
                {
                    // Indexing needs no key check, because the constructor filled both modes for
                    // each device in this table.
                    Dictionary<PDA_ACQUISITIONMODE, List<string>> acquisitionModeDictionary = InvalidItem_Device_Dictionary_2D[this.DeviceID];
                    // An acquisition mode other than MODE_2D or MODE_3D matches neither branch,
                    // and the tag is treated as valid.
                    if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_2D)
                    {
                        if (acquisitionModeDictionary[PDA_ACQUISITIONMODE.MODE_2D].Contains(xmlTag))
                        {
                            return false;
                        }
                    }
                    else if (this.DetaAcquisitionMode == PDA_ACQUISITIONMODE.MODE_3D)
                    {
                        if (acquisitionModeDictionary[PDA_ACQUISITIONMODE.MODE_3D].Contains(xmlTag))
                        {
                            return false;
                        }
                    }
                }
            // Devices in neither table, and tags in no matching list, are valid. Since no list
            // holds null, a null tag from SetXmlTag also returns true.
            return true;
        }
        
        /// <summary>
        /// Event program data
        /// </summary>
        public struct EventProgramData
        {
            /// <summary>
            /// Time[min]
            /// </summary>
            public Nullable<float> Time { get; }
            /// <summary>
            /// Display CH[0-7]
            /// </summary>
            public Nullable<Int16> Channel { get; }
            /// <summary>
            /// Mode selection
            /// </summary>
            public Nullable<PDA_CHROMMODE> ChromMode { get; }
            /// <summary>
            /// Wavelength
            /// </summary>
            public Nullable<int> WaveLength { get; }
            /// <summary>
            /// Start Wavelength
            /// </summary>
            public Nullable<int> StartWaveLength { get; }
            /// <summary>
            /// End Wavelength
            /// </summary>
            public Nullable<int> EndWaveLength { get; }
            /// <summary>
            /// Bandwidth
            /// </summary>
            public Nullable<Int16> BandWidth { get; }
            /// <summary>
            /// Polarity
            /// </summary>
            public Nullable<PDA_POLARITY> Polarity { get; }
            /// <summary>
            /// Ref using/not using
            /// </summary>
            public Nullable<bool> RefCorrect { get; }
            /// <summary>
            /// Zero Adjust using/not using
            /// </summary>
            public Nullable<bool> ZeroCorrect { get; }

            /// <summary>
            /// Stores each argument unchanged. Any of them may be null to mark that item as absent,
            /// and the properties are get-only, so an instance cannot change after construction.
            /// </summary>
            public EventProgramData(float? time, short? channel, PDA_CHROMMODE? chromMode, int? waveLength, int? startWaveLength,
                                    int? endWaveLength, short? bandWidth, PDA_POLARITY? polarity, bool? refCorrect, bool? zeroCorrect)
            {
                Time = time;
                Channel = channel;
                ChromMode = chromMode;
                WaveLength = waveLength;
                StartWaveLength = startWaveLength;
                EndWaveLength = endWaveLength;
                BandWidth = bandWidth;
                Polarity = polarity;
                RefCorrect = refCorrect;
                ZeroCorrect = zeroCorrect;
            }
        }
    }
}
