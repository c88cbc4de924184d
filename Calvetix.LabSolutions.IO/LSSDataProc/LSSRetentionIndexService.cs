/*
 * Derives a retention index from a compound name. Digits directly after the last '#' are parsed as
 * the index. Otherwise, a name starting with C or c followed by a digit gives that number times
 * 100. Any other name, and any name of one character or none, yields 0.
 */
using System.Linq;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public class LSSRetentionIndexService
    {
        public static float GenerateRetentionIndexFromCompoundName(string compoundName)
        {
            float retentionIndex = 0;
            // A null name throws here, because Length is read before any check.
            if (compoundName.Length > 1)
            {
                int iLast = compoundName.LastIndexOf('#');
                // Only the digits right after the last '#' count, so "Octane#800b" gives 800. When
                // this branch applies, the C rule is never tried.
                if ((iLast > -1) && (iLast + 1 < compoundName.Length) && (compoundName[iLast + 1] >= '0') && (compoundName[iLast + 1] <= '9'))
                {
                    string numeric = new string(compoundName.Substring(iLast + 1)
                                        .TakeWhile(char.IsDigit)
                                        .ToArray());
                    if (!string.IsNullOrEmpty(numeric))
                    {
                        float.TryParse(numeric, out retentionIndex);
                    }
                }
                else
                {
                    compoundName = compoundName.ToUpper();
                    if ((compoundName[0] == 'C') && (compoundName[1] >= '0') && (compoundName[1] <= '9'))
                    {
                        var numeric = new string(compoundName.Skip(1).TakeWhile(char.IsDigit).ToArray());
                        if (!string.IsNullOrEmpty(numeric))
                        {
                            float.TryParse(numeric, out retentionIndex);
                            // For "c12-ane" the uppercased name yields 12, returned as 1200.
                            retentionIndex *= 100;
                        }
                    }
                }
            }
            return retentionIndex;
        }
    }
}
