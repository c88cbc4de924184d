// BUILD BRIDGE, not product code. The library is one assembly built slice by slice; the compiled
// slices reach these declarations of code not in the build yet. Each declaration here goes when the
// real one comes into the build (a duplicate then fails the build). They only throw.
using System;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    // real: MassDataProc/LabSolutionsGCMSStandardSpectrumIO.cs, left out of the build because the
    // protobuf messages it reads (Mass.StandardSpectrum.GCMSStandardSpectrum*) are not in 020_Mass yet.
    // MassDataProcObject creates it for LabSolutions GC/MS data.
    internal class LabSolutionsGCMSStandardSpectrumIO : IMassStandardSpectrumIO
    {
        public IoModuleResult Load(LssStgObject fromStorageObject, ref CompoundTableObject targetCompTblObj)
            => throw new NotSupportedException("GC/MS standard spectra need Mass.StandardSpectrum (020_Mass)");

        public IoModuleResult Save(LssStgObject toStorageObject, CompoundTableObject targetCompTblObj)
            => throw new NotSupportedException("GC/MS standard spectra need Mass.StandardSpectrum (020_Mass)");
    }
}

// real: Processing/ (slice S6); a file in the build imports the namespace
namespace Calvetix.LabSolutions.IO.Processing
{
}
