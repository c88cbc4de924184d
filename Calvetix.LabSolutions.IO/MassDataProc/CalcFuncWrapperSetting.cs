/*
 * Points the Windows DLL search directory at an architecture-specific subfolder beside the entry
 * assembly, then restores the earlier directory. Set and Reset share the saved previous path, so
 * Reset undoes only the most recent Set.
 */
using System;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using static Calvetix.LabSolutions.IO.Generic.Kernel32Stand;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal static class CalcFuncWrapperSetting
    {
        private static string _searchPath;
        private static string _prevPath;

        internal static void Set()
        {
            System.Text.StringBuilder prev = new System.Text.StringBuilder(1024);
            GetDllDirectory(prev.Capacity, prev);

            // An empty buffer means no directory was set. Storing null makes Reset pass null,
            // which restores the default search order.
            _prevPath = prev.Length == 0 ? null : prev.ToString();

            if (_searchPath == null)
            {
                // This path is built once and cached. For example, a 64-bit process whose entry
                // assembly sits in folder App gets App\x64.
                _searchPath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

                if (8 == IntPtr.Size)
                {
                   // x64
                   _searchPath += @"\x64";
                }
                else if (4 == IntPtr.Size)
                {
                   // x86
                   _searchPath += @"\x86";
                }
            }

            SetDllDirectory(_searchPath);
        }

        internal static void Reset()
        {
            SetDllDirectory(_prevPath);

            _prevPath = null;
        }
    }
}
