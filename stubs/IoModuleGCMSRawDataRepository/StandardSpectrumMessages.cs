// STAND-IN, not product code: the GC/MS standard-spectrum messages (namespace Mass.StandardSpectrum) of the
// vendor GC/MS assembly, which cannot be had and whose schema is nowhere in this project (020_Mass holds other
// messages of namespace Mass). Only the members that 034's MassDataProc/LabSolutionsGCMSStandardSpectrumIO.cs
// calls; each fails as the absent assembly does (FileNotFoundException, which that reader passes on).
using System.IO;
using Google.Protobuf.Collections;
using Calvetix.GCMS;

namespace Mass.StandardSpectrum
{
    public sealed class GCMSStandardSpectrumTable
    {
        public GCMSStandardSpectrumTable() => throw Absent.Error();
        public void MergeFrom(Stream input) => throw Absent.Error();
        public byte[] ToByteArray() => throw Absent.Error();
        public MapField<int, GCMSStandardSpectrum> StandardSpectrumForCompound => throw Absent.Error();
    }

    public sealed class GCMSStandardSpectrum
    {
        public GCMSStandardSpectrum() => throw Absent.Error();
        public RepeatedField<GCMSStandardSpectrumData> Data => throw Absent.Error();
    }

    public sealed class GCMSStandardSpectrumData
    {
        public GCMSStandardSpectrumData() => throw Absent.Error();
        public int Mz { get => throw Absent.Error(); set => throw Absent.Error(); }
        public int Intensity { get => throw Absent.Error(); set => throw Absent.Error(); }
    }
}
