/*
 * Holds a calibration data group's header values (flags, maxima, per-level counts in av_times and
 * a startup time) together with a two-level map from level and repetition to a data file name. The
 * nested FileNameDictionary keeps names in SortedDictionary instances keyed by level, then by
 * repeat, so Items always enumerates in ascending level-then-repeat order. Both Equals methods
 * compare those sequences in order and rely on this. DeletePoint removes one name through
 * FileNames and decrements the matching av_times slot only when a name was removed, keeping the
 * counts in step with the map. Clone replaces the array and the dictionary with new copies, so a
 * copy can be changed without affecting the original.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// Structure for storing calibration curve data groups.
    /// </summary>
    [Serializable]
    public class LSSCalibDataFile
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public LSSCalibDataFile()
        {
            // One slot per level 1..64; DeletePoint indexes it as level - 1.
            this.av_times = new Int16[64];
            this.FileNames = new FileNameDictionary();
        }

        public short make_calib_curve { get; internal set; }

        public short level_max { get; internal set; }

        public short id_max { get; internal set; }

        public short make_calib_curve_group { get; internal set; }

        public short group_max { get; internal set; }

        public short nBuiltBy { get; internal set; }

        public Int16[] av_times { get; internal set; }

        /// <summary>
        /// The startup time is kept as the low and high 32-bit halves of a Windows FILETIME, and
        /// only this assembly can set them.
        /// </summary>
        internal UInt32 dwLowStartupDateTime { get; set; }
        internal UInt32 dwHighStartupDateTime { get; set; }

        public DateTime StartupDateTime
        {
            get
            {
                // The value is high shifted left by 32 plus low; for example high 1 and low 5 give
                // 4294967301. FromFileTimeUtc reads the result as 100-nanosecond intervals since
                // 1601-01-01 UTC.
                return DateTime.FromFileTimeUtc(((Int64)this.dwHighStartupDateTime << 32) + this.dwLowStartupDateTime);
            }
        }

        public FileNameDictionary FileNames { get; internal set; }

        /// <summary>
        /// A level and time with no stored name give an empty fullName, and then an empty name.
        /// Out-of-range arguments throw from FileNames.GetFileName. Otherwise the result is always
        /// S_OK.
        /// </summary>
        public Calvetix.LabSolutions.IO.Generic.IoModuleResult GetFileName(short level, short time, out string fullName, out string name)
        {
            fullName = this.FileNames.GetFileName(level, time) ?? string.Empty;
            name = System.IO.Path.GetFileName(fullName);

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Copy.
        /// </summary>
        /// <returns></returns>
        public LSSCalibDataFile Clone()
        {
            // MemberwiseClone copies the value-typed properties directly but would leave av_times
            // and FileNames shared with the original, which is why both are replaced below.
            var r = (LSSCalibDataFile)this.MemberwiseClone();

            // Member wise cloning.

            r.av_times = this.av_times.ToArray(); // Deep copy.

            r.FileNames = this.FileNames.Clone(); // Deep copy.

            return r;
        }

        public override bool Equals(object obj)
        {
            LSSCalibDataFile tmp = obj as LSSCalibDataFile;
            // av_times is compared element by element. File names are compared as ordered (level,
            // repeat, name) tuples, and tuple equality compares the strings with the default,
            // case-sensitive string equality.
            return tmp != null &&
                   this.make_calib_curve == tmp.make_calib_curve &&
                   this.level_max == tmp.level_max &&
                   this.id_max == tmp.id_max &&
                   this.make_calib_curve_group == tmp.make_calib_curve_group &&
                   this.group_max == tmp.group_max &&
                   this.nBuiltBy == tmp.nBuiltBy &&
                   this.av_times.SequenceEqual(tmp.av_times) &&
                   this.dwLowStartupDateTime == tmp.dwLowStartupDateTime &&
                   this.dwHighStartupDateTime == tmp.dwHighStartupDateTime &&
                   this.FileNames.Items.SequenceEqual(tmp.FileNames.Items);
        }

        public override int GetHashCode()
        {
            var hashCode = 1937305029;
            hashCode = hashCode * -1521134295 + this.make_calib_curve.GetHashCode();
            hashCode = hashCode * -1521134295 + this.level_max.GetHashCode();
            hashCode = hashCode * -1521134295 + this.id_max.GetHashCode();
            hashCode = hashCode * -1521134295 + this.make_calib_curve_group.GetHashCode();
            hashCode = hashCode * -1521134295 + this.group_max.GetHashCode();
            hashCode = hashCode * -1521134295 + this.nBuiltBy.GetHashCode();
            hashCode = hashCode * -1521134295 + System.Collections.Generic.EqualityComparer<short[]>.Default.GetHashCode(this.av_times);
            hashCode = hashCode * -1521134295 + this.dwLowStartupDateTime.GetHashCode();
            hashCode = hashCode * -1521134295 + this.dwHighStartupDateTime.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<FileNameDictionary>.Default.GetHashCode(this.FileNames);
            return hashCode;
        }

        /// <summary>
        /// Delete the specified calibration point.
        /// </summary>
        /// <param name="level">Level [1 - 64]</param>
        /// <param name="repeat">Repetition [1 - 10]</param>
        public bool DeletePoint(short level, short repeat)
        {
            // Trace.Assert reports a failed range check but does not stop execution. The av_times
            // index below is reached only after a successful delete, which needs a stored entry,
            // and SetFileName only stores entries for levels 1..64.
            System.Diagnostics.Trace.Assert(1 <= level && level <= 64);
            System.Diagnostics.Trace.Assert(1 <= repeat && repeat <= 10);

            var success = this.FileNames.DeleteFileName(level, repeat);

            if (success)
            {
                this.av_times[level - 1]--;
            }

            return success;
        }

        /// <summary>
        /// Data file name dictionary to support calibration interchange format.
        /// </summary>
        [Serializable]
        public class FileNameDictionary
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            public FileNameDictionary()
            {
            }

            private FileNameDictionary(SortedDictionary<int, SortedDictionary<int, string>> dict)
            {
                this._dict = dict ?? throw new ArgumentNullException(nameof(dict));
            }

            /// <summary>
            /// The sequence is produced lazily, outer level first. For example, entries stored as
            /// (2,1), (1,3) and (1,1) are yielded as (1,1), (1,3), (2,1). Changing the dictionary
            /// during enumeration throws, so ReplaceFileName collects its matches before writing.
            /// </summary>
            public IEnumerable<(int Level, int Repeat, string FileName)> Items
            {
                get
                {
                    foreach (var x in this._dict)
                    {
                        var level = x.Key;
                        foreach (var y in x.Value)
                        {
                            var repeat = y.Key;
                            var fileName = y.Value;

                            yield return (level, repeat, fileName);
                        }
                    }
                }
            }

            /// <summary>
            /// The outer key is the level (1..64) and the inner key is the repeat (1..10), as
            /// enforced by SetFileName and GetFileName.
            /// </summary>
            private readonly SortedDictionary<int, SortedDictionary<int, string>> _dict = new SortedDictionary<int, SortedDictionary<int, string>>();
            private static void ValidateLevel(int level)
            {
                if (level < 1 || 64 < level)
                {
                    throw new ArgumentOutOfRangeException(nameof(level), level, "Out of range");
                }
            }
            private static void ValidateRepeat(int repeat)
            {
                if (repeat < 1 || 10 < repeat)
                {
                    throw new ArgumentOutOfRangeException(nameof(repeat), repeat, "Out of range");
                }
            }
            private static void ValidateArgument(int level, int repeat)
            {
                ValidateLevel(level);
                ValidateRepeat(repeat);
            }
            /// <summary>
            /// Out-of-range arguments throw ArgumentOutOfRangeException, but a missing level or
            /// repeat returns null instead.
            /// </summary>
            public string GetFileName(int level, int repeat)
            {
                ValidateArgument(level, repeat);

                if (!this._dict.TryGetValue(level, out var levelDict)) return null;
                if (!levelDict.TryGetValue(repeat, out var fileName)) return null;

                return fileName;
            }
            /// <summary>
            /// The inner dictionary for a level is created on first use. The indexer assignment
            /// overwrites any existing name for the same level and repeat.
            /// </summary>
            public void SetFileName(int level, int repeat, string fileName)
            {
                ValidateArgument(level, repeat);

                if (!this._dict.TryGetValue(level, out var levelDict))
                {
                    levelDict = new SortedDictionary<int, string>();
                    this._dict.Add(level, levelDict);
                }

                levelDict[repeat] = fileName;
            }
            /// <summary>
            /// Removes every repeat of a level. This overload does no range check, so an
            /// out-of-range level just returns false.
            /// </summary>
            public bool DeleteFileName(int level)
            {
                return this._dict.Remove(level);
            }
            /// <summary>
            /// Removing the last repeat leaves an empty inner dictionary for that level. Items
            /// yields nothing for it, and DeleteFileName(level) still returns true for it.
            /// </summary>
            public bool DeleteFileName(int level, int repeat)
            {
                if (!this._dict.TryGetValue(level, out var levelDict)) return false;

                return levelDict.Remove(repeat);
            }
            /// <summary>
            /// string.Compare uses the current culture, and two nulls compare equal. For example,
            /// with ignoreCase true, "A.lcd" matches "a.lcd" at (1,1) and (2,3); both are replaced
            /// and the method returns true. With no match it returns false and changes nothing.
            /// </summary>
            public bool ReplaceFileName(string before, string after, bool ignoreCase)
            {
                var lri = new List<(int, int)>();

                foreach (var tuple in this.Items.ToList())
                {
                    int level = tuple.Level;
                    int repeat = tuple.Repeat;
                    string fileName = tuple.FileName;

                    if (string.Compare(fileName, before, ignoreCase) == 0)
                    {
                        lri.Add((level, repeat));
                    }
                }

                foreach (var tuple in lri)
                {
                    int level = tuple.Item1;
                    int repeat = tuple.Item2;

                    // Both keys exist because they were read from Items, so the indexer overwrites
                    // the name rather than adding an entry.
                    this._dict[level][repeat] = after;
                }

                // Did replace.
                return lri.Count > 0;
            }

            /// <summary>
            /// Copy.
            /// </summary>
            /// <returns></returns>
            public FileNameDictionary Clone()
            {
                // ToDictionary yields an unordered Dictionary, so wrapping it in a new
                // SortedDictionary restores the level ordering. Each inner map is copied with the
                // SortedDictionary copy constructor.
                return new FileNameDictionary(
                    new SortedDictionary<int, SortedDictionary<int, string>>(
                        this._dict.ToDictionary(
                            kvp => kvp.Key,
                            kvp => new SortedDictionary<int, string>(kvp.Value))));
            }

            /// <summary>
            /// An empty level contributes no items, so a dictionary holding an empty level equals
            /// one without that level.
            /// </summary>
            public override bool Equals(object obj)
            {
                FileNameDictionary tmp = obj as FileNameDictionary;
                return tmp != null && this.Items.SequenceEqual(tmp.Items);
            }
        }
    }
}
