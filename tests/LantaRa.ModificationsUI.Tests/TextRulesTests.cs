/*
 * Checks the text that the dialogs split into an editable part and a list. IOUtils joins plain
 * text with Unimod modifications or with the glycan .txt files of a folder, and constructing a
 * selection dialog from that joined text splits it again into its text box and list. The Unimod
 * XML loader is checked on a small file, an empty file and a missing file. Each test gets its own
 * temporary folder, created in SetUp and deleted in TearDown.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Unimod;

namespace LantaRa.ModificationsUI.Tests
{
    /// <summary>The rules of the text the dialogs edit, and the Unimod loader.</summary>
    [TestFixture]
    public class TextRulesTests
    {
        static readonly string NL = Environment.NewLine;
        string dir;

        [SetUp]
        public void SetUp() => Directory.CreateDirectory(dir = Path.Combine(Path.GetTempPath(), "lantara-" + Guid.NewGuid().ToString("N")));

        [TearDown]
        public void TearDown() => Directory.Delete(dir, true);

        /// <summary>What a dialog made from <paramref name="text"/> shows: its text box and its list.</summary>
        static (string text, string[] entries) Shown(string text)
        {
            // The dialog is built but never shown, then disposed after both parts are read. It is
            // a glycan dialog, yet the tests give it modification text as well.
            using (var d = new ByonicGlycanSelection(text, false, true))
                return (d.GetText(), ((ListBox)d.Controls.Find("listBox", true).Single()).Items.Cast<string>().ToArray());
        }

        [Test]
        public void Modifications_AreListedOnePerLine_AndTheTextComesBackUnchanged()
        {
            var mods = new[]
            {
                new mod_t { title = "Acetyl", specificity = new[] {
                    new specificity_t { site = "K", position = position_t.Anywhere },
                    new specificity_t { site = "N-term", position = position_t.ProteinNterm } } },
                new mod_t { title = "Oxidation", specificity = new[] { new specificity_t { site = "M", position = position_t.Anywhere } } },
            };
            // Each modification becomes one list entry: the title, then each site followed by a
            // semicolon. Anywhere sites show only the site; other positions are prefixed with the
            // enum name, so the Acetyl N-term site becomes "ProteinNterm N-term;".
            var shown = Shown(IOUtils.ConcatenateTextAndModifications("PEPTIDE" + NL, mods));
            Assert.AreEqual("PEPTIDE" + NL, shown.text);
            CollectionAssert.AreEqual(new[] { "Acetyl : K; ProteinNterm N-term;", "Oxidation : M;" }, shown.entries);

            // Empty text with no modifications splits into empty text and an empty list.
            shown = Shown(IOUtils.ConcatenateTextAndModifications("", new mod_t[0]));
            Assert.AreEqual("", shown.text);
            CollectionAssert.IsEmpty(shown.entries);

            // A text that was not concatenated is edited as it is.
            Assert.AreEqual(("plain", new string[0]), Shown("plain"));
        }

        [Test]
        public void GlycanConfig_ReadsTheTxtFilesInNameOrder_SkippingBlankLines_AndAMissingFolderOffersNone()
        {
            File.WriteAllLines(Path.Combine(dir, "b.txt"), new[] { "HexNAc(4)Hex(5)", "" });
            // a.txt is read before b.txt despite being written second; lines are trimmed and blank
            // lines dropped, and notes.md is ignored for its extension.
            File.WriteAllLines(Path.Combine(dir, "a.txt"), new[] { "  HexNAc(2)Hex(3) ", "", "HexNAc(2)Hex(5)" });
            File.WriteAllLines(Path.Combine(dir, "notes.md"), new[] { "not a glycan" });
            var shown = Shown(IOUtils.ConcatenateTextAndConfig("Man5", dir));
            Assert.AreEqual("Man5", shown.text);
            CollectionAssert.AreEqual(new[] { "HexNAc(2)Hex(3)", "HexNAc(2)Hex(5)", "HexNAc(4)Hex(5)" }, shown.entries);

            // A missing folder adds no entries and leaves the text as given.
            Assert.AreEqual(("Man5", new string[0]), Shown(IOUtils.ConcatenateTextAndConfig("Man5", Path.Combine(dir, "missing"))));
        }

        [Test]
        public void Unimod_LoadsTitlesSitesAndPositions_AndAnEmptyOrMissingFileGivesNoModifications()
        {
            string path = Path.Combine(dir, "unimod.xml");
            // The positions "Protein C-term", "Any C-term" and "Any N-term" must map to
            // ProteinCterm, AnyCterm and AnyNterm. The delta element is present but nothing reads
            // it back.
            File.WriteAllText(path,
                "<umod:unimod xmlns:umod=\"http://www.unimod.org/xmlns/schema/unimod_2\"><umod:modifications>" +
                "<umod:mod title=\"Amidated\"><umod:specificity site=\"C-term\" position=\"Protein C-term\"/>" +
                "<umod:specificity site=\"C-term\" position=\"Any C-term\"/><umod:delta mono_mass=\"-0.984016\"/></umod:mod>" +
                "<umod:mod title=\"Gln->pyro-Glu\"><umod:specificity site=\"Q\" position=\"Any N-term\"/></umod:mod>" +
                "</umod:modifications></umod:unimod>");
            var unimod = default(unimod_t);
            unimod_t.LoadFromFile(path, ref unimod);
            CollectionAssert.AreEqual(new[] { "Amidated", "Gln->pyro-Glu" }, unimod.modifications.Select(m => m.title));
            CollectionAssert.AreEqual(new[] { position_t.ProteinCterm, position_t.AnyCterm }, unimod.modifications[0].specificity.Select(s => s.position));
            Assert.AreEqual("Q", unimod.modifications[1].specificity.Single().site);
            Assert.AreEqual(position_t.AnyNterm, unimod.modifications[1].specificity.Single().position);

            // An empty file gives an empty list rather than an exception.
            File.WriteAllText(path, "");
            unimod_t.LoadFromFile(path, ref unimod);
            CollectionAssert.IsEmpty(unimod.modifications);

            // Resetting to default first means the empty list afterwards must come from the load
            // of the missing file itself.
            unimod = default(unimod_t);
            unimod_t.LoadFromFile(Path.Combine(dir, "missing.xml"), ref unimod);
            CollectionAssert.IsEmpty(unimod.modifications);
        }
    }
}
