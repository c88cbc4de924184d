/*
 * Indexes spectra by FilesId and then by ScanNumber for direct lookup; a scan number repeated
 * within one file makes ToDictionary throw ArgumentException.
 */
using System.Collections.Generic;
using System.Linq;
using FeatureFinder.Domain;

namespace FeatureFinder.Util
{
    public static class SpectraUtil
    {
        /// <summary>
        /// Spectra by FilesId, then by ScanNumber.
        /// </summary>
        public static Dictionary<int, Dictionary<int, Spectra>> CreateSpectraDictionary(IEnumerable<Spectra> spectra)
        {
            return spectra.GroupBy(x => x.FilesId)
                          .ToDictionary(g => g.Key, g => g.ToDictionary(x => x.ScanNumber));
        }
    }
}
