/*
 * Converts between retention time and retention index by linear interpolation over the
 * RetentionIndices table. CalculateRetentionIndex and CalculateRetentionTime split the work in the
 * same three ways. A value below the first entry extrapolates along the first segment. A value
 * above the last entry extrapolates along the last segment. Anything in between uses the segment
 * whose endpoints bracket it. Compare reports whether two parameter sets differ, and ShallowCopy
 * returns a copy that still shares the table list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public class LSSRetentionIndexParam
    {
        /// <summary>
        /// MemberwiseClone copies the RetentionIndices reference, not the list, so adding or
        /// removing entries through the copy changes the original as well.
        /// </summary>
        public LSSRetentionIndexParam ShallowCopy()
        {
            return (LSSRetentionIndexParam)this.MemberwiseClone();
        }

        /// <summary>
        /// Returns true when the two sets differ: false for the same instance, true on a different
        /// AlkaneDataFile (ordinal string comparison) or entry count, otherwise true if any
        /// pairwise LSSRetentionIndex.Compare returns true. A null other throws
        /// NullReferenceException at the file-name check.
        /// </summary>
        public bool Compare(LSSRetentionIndexParam other)
        {
            if (ReferenceEquals(this, other))
            {
                return false;
            }

            if (this.AlkaneDataFile != other.AlkaneDataFile)
            {
                return true;
            }

            if (this.RetentionIndices.Count != other.RetentionIndices.Count)
            {
                return true;
            }

            // The counts are equal at this point, so Zip pairs every entry with the one at the
            // same position in the other list.
            return this.RetentionIndices.Zip(other.RetentionIndices, (x, y) =>
            {
                return x.Compare(y);
            }).Any(x => x);
        }
        /// <summary>
        /// Maps a retention time to an index using the table, which must ascend in RetentionTime
        /// for the bracket search to pick the right segment; an empty table gives 0. Example with
        /// entries (100, 1000) and (200, 1100): time 150 lies in that segment and gives 1000 + 100
        /// * 50 / 100 = 1050.
        /// </summary>
        public float CalculateRetentionIndex(int retentionTime)
        {
            var submitCount = RetentionIndices.Count;
            if (submitCount <= 0)
            {
                return 0;
            }

            // t and i are the chosen segment's width in time and in index, and t0 and i0 are its
            // start point; the result is i0 + i * (time - t0) / t.
            int t = 0;    // t
            int t0 = 0;   // t0
            float i = 0;  // i
            float i0 = 0; // i0

            short loop = 0;

            if (retentionTime < RetentionIndices[0].RetentionTime)
            {
                // With one entry the line runs from (0, 0) to that entry, so the result is
                // RetentionIndex * time / RetentionTime.
                if (1 == submitCount)
                {
                    t = RetentionIndices[0].RetentionTime;
                    i = RetentionIndices[0].RetentionIndex;
                    t0 = 0;
                    i0 = 0;
                }
                else
                {
                    // Starts one segment width before the first entry and steps back by whole
                    // widths until the window holds the time; t0 and i0 move together, so the
                    // point stays on the first segment's line. Example with (100, 1000), (200,
                    // 1100) and time 50: t0 = 0, i0 = 900, giving 950.
                    t = RetentionIndices[1].RetentionTime - RetentionIndices[0].RetentionTime;
                    i = RetentionIndices[1].RetentionIndex - RetentionIndices[0].RetentionIndex;
                    t0 = RetentionIndices[0].RetentionTime - t;
                    i0 = RetentionIndices[0].RetentionIndex - i;

                    // A zero width, from equal first two times, skips the search, and the result
                    // falls to 0 below.
                    if (t != 0)
                    {
                        while (true)
                        {
                            if ((retentionTime >= t0) && (retentionTime <= (t0 + t)))
                            {
                                break;
                            }
                            t0 -= t;
                            i0 -= i;
                        }
                    }
                }
            }
            else if (retentionTime > RetentionIndices[submitCount - 1].RetentionTime)
            {
                if (1 == submitCount)
                {
                    // With a single entry, both width and start are the entry itself, so stepping
                    // keeps the slope RetentionIndex / RetentionTime of a line through the origin.
                    t = RetentionIndices[0].RetentionTime;
                    i = RetentionIndices[0].RetentionIndex;
                    t0 = RetentionIndices[0].RetentionTime;
                    i0 = RetentionIndices[0].RetentionIndex;
                }
                else
                {
                    t = RetentionIndices[submitCount - 1].RetentionTime - RetentionIndices[submitCount - 2].RetentionTime;
                    i = RetentionIndices[submitCount - 1].RetentionIndex - RetentionIndices[submitCount - 2].RetentionIndex;
                    t0 = RetentionIndices[submitCount - 1].RetentionTime;
                    i0 = RetentionIndices[submitCount - 1].RetentionIndex;
                }

                if (t != 0)
                {
                    // Steps forward by whole segment widths from the last entry. Example with
                    // (100, 1000), (200, 1100) and time 350: the window 200 to 300 misses, then
                    // 300 to 400 holds it with i0 = 1200, giving 1250.
                    while (true)
                    {
                        if ((retentionTime >= t0) && retentionTime <= (t0 + t))
                        {
                            break;
                        }
                        t0 += t;
                        i0 += i;
                    }
                }

            }
            else
            {
                loop = 0;
                // Takes the first segment whose bounds, both inclusive, hold the time. A time
                // equal to an inner entry matches the segment ending there, which yields that
                // entry's own index.
                for (; loop < submitCount - 1; loop++)
                {
                    if (retentionTime >= RetentionIndices[loop].RetentionTime && retentionTime <= RetentionIndices[loop + 1].RetentionTime)
                    {
                        break;
                    }
                }

                // With one entry this branch is reached only when the time equals its
                // RetentionTime, so the formula returns that entry's index unless the time is 0.
                if (1 == submitCount)
                {
                    t = RetentionIndices[0].RetentionTime;
                    i = RetentionIndices[0].RetentionIndex;
                    t0 = RetentionIndices[0].RetentionTime;
                    i0 = RetentionIndices[0].RetentionIndex;
                }
                else
                {
                    t = RetentionIndices[(loop + 1)].RetentionTime - RetentionIndices[loop].RetentionTime;
                    i = RetentionIndices[(loop + 1)].RetentionIndex - RetentionIndices[loop].RetentionIndex;
                    t0 = RetentionIndices[loop].RetentionTime;
                    i0 = RetentionIndices[loop].RetentionIndex;
                }
            }

            float retentionIndex = 0F; //Return value
            // Equal times at both ends of the segment would divide by zero, so that case returns
            // 0.
            if (t == 0)
            {
                retentionIndex = 0;
            }
            else
            {
                retentionIndex = i0 + i * (retentionTime - t0) / t;
            }

            // Negative results, which extrapolating back past the start can produce, are clamped
            // to 0.
            if (retentionIndex < 0)
            {
                retentionIndex = 0;
            }

            return retentionIndex;
        }

        /// <summary>
        /// Inverse of CalculateRetentionIndex: the same segment choice, but searched by
        /// RetentionIndex, so the table must also ascend in index. The time is truncated to int and
        /// then cut down to a multiple of 10. Example with (100, 1000), (200, 1100) and index 1055:
        /// 100 + 100 * 55 / 100 = 155, returned as 150.
        /// </summary>
        public int CalculateRetentionTime(float retentionIndex)
        {
            if (RetentionIndices.Count <= 0)
            {
                return 0;
            }

            int t = 0;    // t
            int t0 = 0;   // t0
            float i = 0;  // i
            float i0 = 0; // i0
            short loop = 0;

            if (retentionIndex < RetentionIndices[0].RetentionIndex)
            {
                //この場合、前2点のRTとRIを使用する。
                if (1 == RetentionIndices.Count)
                {
                    t = RetentionIndices[0].RetentionTime;
                    i = RetentionIndices[0].RetentionIndex;
                    t0 = 0;
                    i0 = 0;
                }
                else
                {// 0行目のRTが最小値の場合
                    t = RetentionIndices[1].RetentionTime - RetentionIndices[0].RetentionTime;
                    i = RetentionIndices[1].RetentionIndex - RetentionIndices[0].RetentionIndex;
                    t0 = RetentionIndices[0].RetentionTime - t;
                    i0 = RetentionIndices[0].RetentionIndex - i;
                    // Stepping here goes by the index width, so a zero index width skips the
                    // search and the result is 0.
                    if (0.0F != i)
                    {
                        while (true)
                        {
                            if ((retentionIndex >= i0) && (retentionIndex <= (i0 + i)))
                            {
                                break;
                            }
                            t0 -= t;
                            i0 -= i;
                        }
                    }
                }
            }
            else if (retentionIndex > RetentionIndices[RetentionIndices.Count - 1].RetentionIndex)
            {
                //この場合、末尾2点のRTとRIを使用する。
                if (1 == RetentionIndices.Count)
                {
                    t = RetentionIndices[0].RetentionTime;
                    i = RetentionIndices[0].RetentionIndex;
                    t0 = RetentionIndices[0].RetentionTime;
                    i0 = RetentionIndices[0].RetentionIndex;
                }
                else
                {
                    // 最大行のRTが最大値の場合
                    t = RetentionIndices[RetentionIndices.Count - 1].RetentionTime - RetentionIndices[RetentionIndices.Count - 2].RetentionTime;
                    i = RetentionIndices[RetentionIndices.Count - 1].RetentionIndex - RetentionIndices[RetentionIndices.Count - 2].RetentionIndex;
                    t0 = RetentionIndices[RetentionIndices.Count - 1].RetentionTime;
                    i0 = RetentionIndices[RetentionIndices.Count - 1].RetentionIndex;
                }
                // Example with the same table and index 1250: the window 1100 to 1200 misses, then
                // 1200 to 1300 holds it with t0 = 300, giving time 350.
                if (0.0F != i)
                {
                    while (true)
                    {
                        if ((retentionIndex >= i0) && retentionIndex <= (i0 + i))
                        {
                            break;
                        }
                        t0 += t;
                        i0 += i;
                    }
                }
            }
            else
            {
                for (loop = 0; loop < RetentionIndices.Count - 1; loop++)
                {
                    if (retentionIndex >= RetentionIndices[loop].RetentionIndex && retentionIndex <= RetentionIndices[loop + 1].RetentionIndex)
                    {
                        break;
                    }
                }

                if (1 == RetentionIndices.Count)
                {
                    t = RetentionIndices[0].RetentionTime;
                    i = RetentionIndices[0].RetentionIndex;
                    t0 = RetentionIndices[0].RetentionTime;
                    i0 = RetentionIndices[0].RetentionIndex;
                }
                else
                {
                    t = RetentionIndices[(loop + 1)].RetentionTime - RetentionIndices[loop].RetentionTime;
                    i = RetentionIndices[(loop + 1)].RetentionIndex - RetentionIndices[loop].RetentionIndex;
                    t0 = RetentionIndices[loop].RetentionTime;
                    i0 = RetentionIndices[loop].RetentionIndex;
                }
            }

            int retentionTimne = 0; //RT RIから計算したRT

            if (0.0F == i)
            {
                retentionTimne = 0;
            }
            else
            {
                // The cast truncates toward zero, and the integer division that follows truncates
                // again, so 155 and 159 both become 150.
                retentionTimne = (int)(t0 + t * (retentionIndex - i0) / i);
                retentionTimne = (retentionTimne / 10) * 10;
            }

            // Extrapolating below the first entry can give a negative time, which is clamped to 0.
            if (retentionTimne < 0)
            {
                retentionTimne = 0;
            }
            return retentionTimne;
        }
        public string AlkaneDataFile { get; set; } = "";
        /// <summary>
        /// Starts empty, so both calculations return 0 until entries are added; the lookups assume
        /// the entries ascend in both RetentionTime and RetentionIndex.
        /// </summary>
        public List<LSSRetentionIndex> RetentionIndices { get; set; } = new List<LSSRetentionIndex>();
    }
}
