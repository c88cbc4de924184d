// BUILD BRIDGE, not product code. The library is one assembly built slice by slice; the compiled
// slices reach these declarations of code not in the build yet. Each declaration here goes when the
// real one comes into the build (a duplicate then fails the build). They only throw.
using System;
using Calvetix.LabSolutions.IO.Generic;

// real: Processing/ (slice S6); a file in the build imports the namespace
namespace Calvetix.LabSolutions.IO.Processing
{
}
