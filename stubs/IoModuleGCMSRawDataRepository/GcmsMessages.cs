// STAND-IN, not product code: the GC/MS method and configuration messages (namespace Calvetix.GCMS) of the
// vendor GC/MS assembly, which cannot be had and whose schema is nowhere in this project. Only the members that
// 034 (MassParameters/LabSolutionsGCMSParametersObject.cs, GummInformation/LabSolutionsGCMSGumObject.cs) calls.
// Every member fails as the absent assembly does: it throws FileNotFoundException naming it.
using System.IO;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace Calvetix.GCMS
{
    internal static class Absent
    {
        internal const string FileName = "IoModuleGCMSRawDataRepository.dll";

        internal static FileNotFoundException Error()
            => new FileNotFoundException("The vendor GC/MS assembly is not available", FileName);
    }

    public sealed class GCMSParameters
    {
        public GCMSParameters() => throw Absent.Error();
        public void MergeFrom(Stream input) => throw Absent.Error();
        public int Version => throw Absent.Error();
        public int AcqMode => throw Absent.Error();
        public RepeatedField<SegmentParam> SegmentPrm => throw Absent.Error();
    }

    public sealed class SegmentParam
    {
        public int StartTime => throw Absent.Error();
        public int EndTime => throw Absent.Error();
        public RepeatedField<EscanParam> EscanPrm => throw Absent.Error();
    }

    public sealed class EscanParam
    {
        public int Period => throw Absent.Error();
        public string CompName => throw Absent.Error();
        public uint LowerLimitMass => throw Absent.Error();
        public uint UpperLimitMass => throw Absent.Error();
        public uint TargetMass => throw Absent.Error();
        public int CollisionEnergy => throw Absent.Error();
        public int Q1Resolution => throw Absent.Error();
        public int Q3Resolution => throw Absent.Error();
        public RepeatedField<SimChParam> SimChPrm => throw Absent.Error();
    }

    public sealed class SimChParam
    {
        public uint SimMass => throw Absent.Error();
        public uint MrmPrecursorMass => throw Absent.Error();
        public int CollisionEnergy => throw Absent.Error();
    }

    public sealed class MethodStream
    {
        public MethodStream() => throw Absent.Error();
        public void MergeFrom(Stream input) => throw Absent.Error();
        public ByteString Ms => throw Absent.Error();
    }
}

namespace Calvetix.GCMS.Config
{
    public sealed class DetectorMS
    {
        public DetectorMS() => throw Absent.Error();
        public void MergeFrom(Stream input) => throw Absent.Error();
        public int IonSource => throw Absent.Error();
    }
}
