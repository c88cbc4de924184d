/*
 * Exposes a storage's direct children as a lazily evaluated sequence of STATSTG entries, fetching
 * one per Next call until it returns non-zero. Enumeration starts only when the sequence is first
 * iterated, and the same one-element buffer is reused.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.Generic
{
    public static class IStorageExtensions
    {
        public static IEnumerable<System.Runtime.InteropServices.ComTypes.STATSTG> EnumElements(this IStorage storage)
        {
            IEnumSTATSTG enumStatStg;
            storage.EnumElements(0, System.IntPtr.Zero, 0, out enumStatStg);

            var stats = new System.Runtime.InteropServices.ComTypes.STATSTG[1];

            while (true)
            {
                uint fetched;
                if (enumStatStg.Next(1, stats, out fetched) != 0)
                {
                    break;
                }

                yield return stats[0];
            }
        }
    }
}
