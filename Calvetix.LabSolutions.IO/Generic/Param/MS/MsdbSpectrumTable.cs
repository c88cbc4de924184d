/*
 * Holds one spectrum library record: compound identity, acquisition, chromatography and MS
 * conditions, precursor data, a peak list and an image. Properties can be read publicly but set
 * only from inside the assembly. The constructor leaves every string empty and every list and
 * array allocated. GetMSSpectrum converts the peak list into a MassSpectrumObject with scaled
 * integer masses and a base peak. Clone returns a copy whose lists, peaks, CAS number and image do
 * not share storage with the original.
 */
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.GummInformation;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS
{
    /// <summary>
    /// Spectrum Library Table mapping
    /// </summary>
    public class MsdbSpectrumTable
    {
        #region Properties

        public uint SpID { get; internal set; }
        public string CompName { get; internal set; }
        public string Synonym { get; internal set; }
        public double TheoryMW { get; internal set; }
        public string CompForm { get; internal set; }
        public MsdbStructForms UsedStructForm { get; internal set; }
        public string StructFilePath { get; internal set; }
        public string StructSMILES { get; internal set; }
        public string StructInChi { get; internal set; }
        public MsdbCasNo CasNo { get; internal set; }
        public string NISTNo { get; internal set; }
        public string IUPACNo { get; internal set; }
        public string Contributor { get; internal set; }
        public CompClassType CompClass { get; internal set; }
        public string URL { get; internal set; }
        public string CompComment { get; internal set; }
        public string Instrument { get; internal set; }
        public string Manufacturer { get; internal set; }

        public string DataFilePath { get; internal set; }
        public string AcqUserName { get; internal set; }
        public System.DateTime AcqDateTime { get; internal set; }
        public string SampleInfo { get; internal set; }
        public string AnlComment { get; internal set; }

        public string ColumnType { get; internal set; }
        public string TrapColumn { get; internal set; }
        public string ColumnTemp { get; internal set; }
        public string Flow { get; internal set; }
        public string Eluent { get; internal set; }
        public string MobilePhase { get; internal set; }
        public string Gradient { get; internal set; }

        public int RT { get; internal set; }
        public double LogPow { get; internal set; }
        public double RetIndex { get; internal set; }
        public string ChromComment { get; internal set; }

        public string MSType { get; internal set; }
        public string DetectMode { get; internal set; }
        public string Ionization { get; internal set; }
        public string PrecursorIsolation { get; internal set; }
        public int StartMz { get; internal set; }
        public int EndMz { get; internal set; }
        public string ScanVelocity { get; internal set; }
        public string DissociationType { get; internal set; }
        public string CollEnergy { get; internal set; }
        public string CollGas { get; internal set; }
        public string CollGasPressure { get; internal set; }
        public Polarities Polarity { get; internal set; }
        /// <summary>
        /// Detection Volume/Number of Scans : MS
        /// DetVol
        /// </summary>
        public string DetVol { get; internal set; }

        public double LMCO { get; internal set; }
        public string Solvent { get; internal set; }
        public string MSComment { get; internal set; }
        public string MultiCollEnergy { get; internal set; }

        public MlbBtAdductLists AdductType { get; internal set; }
        public string PrecursorType { get; internal set; }
        public List<int> PrecursorMassList { get; internal set; }
        public List<uint> PrecursorSpIDList { get; internal set; }
        public double BPMass { get; internal set; }
        public List<MsdbMsPeak> MSPeakList { get; internal set; }
        public double SpectrumHash { get; internal set; }
        public List<uint> IdentPkIDList { get; internal set; }
        public ushort MSStage { get; internal set; }
        public short ChargeState { get; internal set; }
        public uint IntegSpID { get; internal set; }
        public string Label { get; internal set; }
        public double SpAdductMass { get; internal set; }
        public string SpecComment { get; internal set; }
        public byte[] ImageArray { get; internal set; }

        #endregion

        /// <summary>
        /// Gives every string property an empty string, every list an empty list, CasNo a new
        /// instance and ImageArray an empty array, so a fresh record has no nulls there. Numeric,
        /// enum and date properties such as RT, Polarity and AcqDateTime keep their type defaults,
        /// for example DateTime.MinValue.
        /// </summary>
        public MsdbSpectrumTable()
        {
            this.PrecursorMassList = new List<int>();
            this.PrecursorSpIDList = new List<uint>();
            this.MSPeakList = new List<MsdbMsPeak>();
            this.IdentPkIDList = new List<uint>();

            this.CompName = "";
            this.Synonym = "";
            this.CompForm = "";
            this.StructFilePath = "";
            this.StructSMILES = "";
            this.StructInChi = "";
            this.CasNo = new MsdbCasNo();
            this.NISTNo = "";
            this.IUPACNo = "";
            this.Contributor = "";
            this.URL = "";
            this.CompComment = "";

            this.Instrument = "";
            this.Manufacturer = "";
            this.DataFilePath = "";
            this.AcqUserName = "";
            this.SampleInfo = "";
            this.AnlComment = "";

            this.ColumnType = "";
            this.TrapColumn = "";
            this.ColumnTemp = "";
            this.Flow = "";
            this.Eluent = "";
            this.MobilePhase = "";
            this.Gradient = "";
            this.ChromComment = "";

            this.MSType = "";
            this.DetectMode = "";
            this.Ionization = "";
            this.PrecursorIsolation = "";
            this.ScanVelocity = "";
            this.DissociationType = "";
            this.CollEnergy = "";
            this.CollGas = "";
            this.CollGasPressure = "";
            this.DetVol = "";
            this.Solvent = "";
            this.MSComment = "";

            this.PrecursorType = "";

            this.Label = "";
            this.SpecComment = "";

            this.ImageArray = new byte[] { };
        }

        /// <summary>
        /// Get MS Spectrum
        /// </summary>
        public void GetMSSpectrum(out MassSpectrumObject massSpectrum)
        {
            // A new spectrum is built on each call, and the record itself is not changed.
            massSpectrum = new MassSpectrumObject();
            // RT is copied across unchanged as the retention time.
            massSpectrum.RetentionTime = this.RT;
            foreach (var peak in this.MSPeakList)
            {
                MassSpecMzObject massSpecMz = new MassSpecMzObject();
                // The mass is scaled by 10000 and truncated toward zero to an int. For example, a
                // peak at 123.45678 becomes 1234567.8 and is stored as 1234567.
                massSpecMz.Mass = (int)(peak.Mass * 10000d);
                massSpecMz.Intensity = peak.AbsIntensity;
                massSpectrum.CentroidList.Add(massSpecMz);

                // The comparison is strict, so among peaks of equal top intensity the first in the
                // list is kept. BPMass receives the scaled integer mass, and the record's own
                // BPMass property is not used.
                if (massSpecMz.Intensity > massSpectrum.BPInt)
                {
                    massSpectrum.BPInt = massSpecMz.Intensity;
                    massSpectrum.BPMass = massSpecMz.Mass;
                }
            }
        }


        public MsdbSpectrumTable Clone()
        {
            // MemberwiseClone copies every property value at once. Strings and value types need
            // nothing more, and the steps below replace the reference-typed members that would
            // otherwise stay shared.
            MsdbSpectrumTable spectrumTable = (MsdbSpectrumTable)this.MemberwiseClone();

            // CasNo is cloned without a null check, so it must be non-null, as the constructor
            // leaves it.
            spectrumTable.CasNo = this.CasNo.Clone();

            // A null list stays null in the copy, because the shallow copy already holds null for
            // it.
            if (this.PrecursorMassList != null)
            {
                spectrumTable.PrecursorMassList = new List<int>(this.PrecursorMassList);
            }
            if (this.PrecursorSpIDList != null)
            {
                spectrumTable.PrecursorSpIDList = new List<uint>(this.PrecursorSpIDList);
            }
            if (this.IdentPkIDList != null)
            {
                spectrumTable.IdentPkIDList = new List<uint>(this.IdentPkIDList);
            }

            // Peaks are cloned one by one, so editing a peak in the copy leaves the original's
            // peak untouched.
            if (this.MSPeakList != null)
            {
                spectrumTable.MSPeakList = new List<MsdbMsPeak>();
                foreach (MsdbMsPeak msPeak in this.MSPeakList)
                {
                    spectrumTable.MSPeakList.Add(msPeak.Clone());
                }
            }

            // The image bytes go into a new array of the same length; an empty array gives another
            // empty array.
            if (this.ImageArray != null)
            {
                spectrumTable.ImageArray = new byte[this.ImageArray.Length];
                this.ImageArray.CopyTo(spectrumTable.ImageArray, 0);
            }

            return spectrumTable;
        }
    }
}
