using System.Runtime.CompilerServices;

// The tests reach internal types of the library (ZipStorage, the storage stand-in).
[assembly: InternalsVisibleTo("TestIoModule")]
[assembly: InternalsVisibleTo("Calvetix.LabSolutions.IO.Tests")]
