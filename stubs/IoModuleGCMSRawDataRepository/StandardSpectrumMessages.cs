// STAND-IN, not product code: the GC/MS standard-spectrum messages (namespace Mass.StandardSpectrum) of the
// vendor GC/MS assembly, which cannot be had. Their schema appears nowhere in this project (020_Mass holds other
// messages of namespace Mass): the one here is this stand-in's own, every field on a free number. Only the members
// that 034's MassDataProc/LabSolutionsGCMSStandardSpectrumIO.cs uses (the version-100 "Standard Spectrum Info2"
// stream after its 20-byte header). Real protobuf messages, hand-written as those of GcmsMessages.cs.
using Google.Protobuf;
using Google.Protobuf.Collections;
using Calvetix.GCMS;

namespace Mass.StandardSpectrum
{
    /// <summary>The standard spectra of a method, by compound table number.</summary>
    public sealed class GCMSStandardSpectrumTable : GcmsMessage<GCMSStandardSpectrumTable>
    {
        private static readonly MapField<int, GCMSStandardSpectrum>.Codec MapCodec = new MapField<int, GCMSStandardSpectrum>.Codec(
            FieldCodec.ForInt32(8), FieldCodec.ForMessage(18, GCMSStandardSpectrum.Parser), 10);
        public MapField<int, GCMSStandardSpectrum> StandardSpectrumForCompound { get; } = new MapField<int, GCMSStandardSpectrum>();  // 1

        public override void WriteTo(CodedOutputStream output) => StandardSpectrumForCompound.WriteTo(output, MapCodec);

        public override void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if (tag == 10) StandardSpectrumForCompound.AddEntriesFrom(input, MapCodec); else input.SkipLastField();
            }
        }
    }

    /// <summary>A standard spectrum: its peaks.</summary>
    public sealed class GCMSStandardSpectrum : GcmsMessage<GCMSStandardSpectrum>
    {
        private static readonly FieldCodec<GCMSStandardSpectrumData> PeakCodec = Codec<GCMSStandardSpectrumData>(1);
        public RepeatedField<GCMSStandardSpectrumData> Data { get; } = new RepeatedField<GCMSStandardSpectrumData>();  // 1

        public override void WriteTo(CodedOutputStream output) => Data.WriteTo(output, PeakCodec);

        public override void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if (tag == 10) Data.AddEntriesFrom(input, PeakCodec); else input.SkipLastField();
            }
        }
    }

    /// <summary>A peak: unit mass and intensity.</summary>
    public sealed class GCMSStandardSpectrumData : GcmsMessage<GCMSStandardSpectrumData>
    {
        public int Mz { get; set; }                                                  // 1
        public int Intensity { get; set; }                                           // 2

        public override void WriteTo(CodedOutputStream output)
        {
            Write(output, 1, Mz);
            Write(output, 2, Intensity);
        }

        public override void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (WireFormat.GetTagFieldNumber(tag))
                {
                    case 1: Mz = input.ReadInt32(); break;
                    case 2: Intensity = input.ReadInt32(); break;
                    default: input.SkipLastField(); break;
                }
            }
        }
    }
}
