/*
 * Builds an IAnalysis from a path that names a .unt file directly, a directory holding exactly one
 * .unt file, or a .u2 file whose .unt sibling is used instead. Every other path raises
 * ArgumentException.
 */
using System;
using System.IO;

namespace BellaVia.CxT.Lc.Factory
{
    public class CXtLCFactory
    {
        public static IAnalysis CreateAnalysis(string path)
        {
            IAnalysis ic = null;
            if (Directory.Exists(path))
            {
                string[] UntFiles = Directory.GetFiles(path, s_UntSearchPattern);

                if (UntFiles.Length == 0)
                {
                    throw new ArgumentException(string.Format("the directory {0} does not contain a .unt file", path));
                }

                // Several matches are rejected rather than picking one arbitrarily.
                if (1 < UntFiles.Length)
                {
                    throw new ArgumentException(string.Format("the directory {0} contains more than one .unt file", path));
                }

                ic = new BellaVia.CxT.Lc.UntU2.Analysis(UntFiles[0]);
            }
            else if (File.Exists(path))
            {
                // Lowercasing lets extensions such as ".UNT" or ".U2" match too.
                string ext = Path.GetExtension(path).ToLower();
                if (s_Unt == ext)
                {
                    ic = new BellaVia.CxT.Lc.UntU2.Analysis(path);
                }
                else
                {
                    if (s_U2 == ext)
                    {
                        // For example, data/run.u2 becomes data/run.unt; whether that file exists
                        // is not checked here.
                        ic = new BellaVia.CxT.Lc.UntU2.Analysis(Path.ChangeExtension(path, s_Unt));
                    }
                    else
                    {
                        throw new ArgumentException(string.Format("{0} is not a .unt or .u2 file", path));
                    }
                }
            }
            else
            {
                throw new ArgumentException(string.Format("{0} is not a valid file or directory", path));
            }

            // Never null here, since every branch that does not assign ic throws.
            return ic;
        }

        private static string s_Unt = ".unt";
        private static string s_UntSearchPattern = "*." + "unt";
        private static string s_U2 = ".u2";
    }

}
