// The tests import both System.Runtime.InteropServices and its ComTypes; on .NET Framework the first
// also holds obsolete STATSTG / FILETIME structs, so the names are pinned to the COM ones the library uses.
global using STATSTG = System.Runtime.InteropServices.ComTypes.STATSTG;
global using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;
