// STAND-IN for the Windows kernel32.dll calls of the library (GetDllDirectory / SetDllDirectory in
// CalcFuncWrapperSetting, GetSystemTimeAsFileTime / LCMapString in UVLibrary), reached by a
// `using static` where their [DllImport] lines stood. Managed code doing the same work.
// Compiled into Calvetix.LabSolutions.IO (Calvetix.LabSolutions.IO/Calvetix.LabSolutions.IO.csproj).
using System.Text;

namespace Calvetix.LabSolutions.IO.Generic
{
    internal static class Kernel32Stand
    {
        private const uint LCMAP_HALFWIDTH = 0x00400000;

        private const string FullKana = "。「」、・ヲァィゥェォャュョッーアイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワン゛゜";
        private const string HalfKana = "｡｢｣､･ｦｧｨｩｪｫｬｭｮｯｰｱｲｳｴｵｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾅﾆﾇﾈﾉﾊﾋﾌﾍﾎﾏﾐﾑﾒﾓﾔﾕﾖﾗﾘﾙﾚﾛﾜﾝﾞﾟ";

        /// <summary>The process's extra DLL search directory (null: the default search order).</summary>
        private static string _dllDirectory;

        internal static int GetDllDirectory(int nBufferLength, StringBuilder lpPathName)
        {
            string path = _dllDirectory ?? string.Empty;
            if (path.Length + 1 > nBufferLength)
            {
                // Too small: the size needed, terminator included.
                return path.Length + 1;
            }
            lpPathName.Clear().Append(path);
            return path.Length;
        }

        internal static bool SetDllDirectory(string lpPathName)
        {
            _dllDirectory = string.IsNullOrEmpty(lpPathName) ? null : lpPathName;
            return true;
        }

        internal static void GetSystemTimeAsFileTime(out long filetime)
        {
            filetime = System.DateTime.UtcNow.ToFileTimeUtc();
        }

        /// <summary>
        /// Maps cchSrc characters of lpSrcStr into lpDestStr; returns the characters written (0 when they do
        /// not fit). LCMAP_HALFWIDTH, the one flag the callers pass, gives the half-width forms of
        /// full-width ASCII, the ideographic space and katakana (voiced ones as two characters).
        /// </summary>
        internal static int LCMapString(int Local, uint dwMapFlags, StringBuilder lpSrcStr, int cchSrc, StringBuilder lpDestStr, int cchDest)
        {
            string source = lpSrcStr.ToString();
            if (cchSrc >= 0 && cchSrc < source.Length)
            {
                source = source.Substring(0, cchSrc);
            }
            var mapped = new StringBuilder(source.Length);
            foreach (char c in source)
            {
                if ((dwMapFlags & LCMAP_HALFWIDTH) == 0)
                {
                    mapped.Append(c);
                }
                else if (c >= '\uFF01' && c <= '\uFF5E')
                {
                    mapped.Append((char)(c - 0xFEE0));
                }
                else if (c == '\u3000')
                {
                    mapped.Append(' ');
                }
                else if (FullKana.IndexOf(c) >= 0)
                {
                    mapped.Append(HalfKana[FullKana.IndexOf(c)]);
                }
                else if (c == 'ヴ')
                {
                    mapped.Append("ｳﾞ");
                }
                else if (FullKana.IndexOf((char)(c - 1)) >= 0 && "ガギグゲゴザジズゼゾダヂヅデドバビブベボ".IndexOf(c) >= 0)
                {
                    mapped.Append(HalfKana[FullKana.IndexOf((char)(c - 1))]).Append('ﾞ');
                }
                else if ("パピプペポ".IndexOf(c) >= 0)
                {
                    mapped.Append(HalfKana[FullKana.IndexOf((char)(c - 2))]).Append('ﾟ');
                }
                else
                {
                    mapped.Append(c);
                }
            }
            if (cchDest == 0)
            {
                return mapped.Length;
            }
            if (mapped.Length > cchDest)
            {
                return 0;
            }
            lpDestStr.Clear().Append(mapped);
            return mapped.Length;
        }
    }
}
