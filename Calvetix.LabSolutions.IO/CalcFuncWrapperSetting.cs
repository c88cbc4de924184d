/*
 * Points the process DLL search directory at an architecture-specific folder next to this
 * assembly, and later puts the earlier directory back. Set records the current directory before
 * replacing it, and Reset restores that record, so Reset must follow Set.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using static Calvetix.LabSolutions.IO.Generic.Kernel32Stand;

namespace Calvetix.LabSolutions.IO
{
    internal static class CalcFuncWrapperSetting
    {
        private static string _searchPath;
        private static string _prevPath;

        internal static void Set()
        {
            StringBuilder sb = new StringBuilder(1024);
            GetDllDirectory(sb.Capacity, sb);
            // An empty buffer means no DLL directory was set, so null is stored and Reset later
            // passes null back.
            if (sb.Length == 0)
            {
                _prevPath = null;
            }
            else
            {
                _prevPath = sb.ToString();
            }

            // The target path is built on the first call and reused after that.
            if (_searchPath == null)
            {
                _searchPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // The pointer size tells whether the process is 64-bit or 32-bit, giving for
                // example "<assembly folder>\x64".
                if (8 == IntPtr.Size)
                {
                    _searchPath += "\\x64";
                }
                else if (4 == IntPtr.Size)
                {
                    _searchPath += "\\x86";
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
