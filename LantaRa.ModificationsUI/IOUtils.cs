using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Unimod;

namespace LantaRa.ModificationsUI
{
    /// <summary>
    /// Builds the text the dialogs edit: the user's text, then a marker line, then one line per entry that the
    /// dialog offers to add (a modification, or a glycan of the database folder).
    /// </summary>
    public static class IOUtils
    {
        internal const string ListMarker = "#--- available ---";

        static readonly string Divider = Environment.NewLine + ListMarker + Environment.NewLine;

        /// <summary>Each modification as "title : [position ]site; ..." (position left out when Anywhere).</summary>
        public static string ConcatenateTextAndModifications(string text, IEnumerable<mod_t> modifications)
        {
            return text + Divider + string.Join(Environment.NewLine, modifications.Select(mod => mod.title + " : " +
                string.Join(" ", mod.specificity.Select(s => (s.position != position_t.Anywhere ? s.position + " " : "") + s.site + ";"))));
        }

        /// <summary>Each non-blank line of the *.txt files of the glycan database folder, files in name order; a missing folder offers none.</summary>
        public static string ConcatenateTextAndConfig(string text, string glycanDbDirectory)
        {
            var glycans = !Directory.Exists(glycanDbDirectory) ? new string[0] :
                Directory.GetFiles(glycanDbDirectory, "*.txt").OrderBy(f => f, StringComparer.Ordinal)
                    .SelectMany(File.ReadAllLines).Select(l => l.Trim()).Where(l => l.Length > 0);
            return text + Divider + string.Join(Environment.NewLine, glycans);
        }

        /// <summary>Splits a concatenated text back into the user's text (returned) and the entries.</summary>
        internal static string Split(string concatenated, out string[] entries)
        {
            int at = concatenated.LastIndexOf(Divider, StringComparison.Ordinal);
            entries = at < 0 ? new string[0] : concatenated.Substring(at + Divider.Length)
                .Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            return at < 0 ? concatenated : concatenated.Substring(0, at);
        }
    }
}
