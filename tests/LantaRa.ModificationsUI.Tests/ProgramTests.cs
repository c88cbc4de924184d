/*
 * Runs the command-line programs and the two forms in-process, and closes their selection dialogs
 * by clicking buttons. Before each call that opens a modal dialog, WhenShown arms a WinForms
 * timer. Its ticks run inside the dialog's modal loop, find the dialog and run the test's action
 * on it. An exception from that action is stored in failure, the dialog is aborted so the call
 * returns, and TearDown rethrows it. RunMain loads an executable next to the tests, feeds its Main
 * a fake stdin and captures its stdout. The fixture runs on an STA thread, as WinForms dialogs
 * need.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LantaRa.ModificationsUI;
using NUnit.Framework;

namespace LantaRa.ModificationsUI.Tests
{
    /// <summary>Each program's job, run through its own code under Xvfb; the dialogs are driven through their buttons.</summary>
    [TestFixture, Apartment(ApartmentState.STA)]
    public class ProgramTests
    {
        static readonly string NL = Environment.NewLine;
        /// <summary>
        /// Set only from timer ticks, which run on the test thread's message loop, and rethrown
        /// after the test so that a failed assertion inside a dialog is not lost.
        /// </summary>
        Exception failure;

        [SetUp] public void SetUp() => failure = null;

        [TearDown]
        public void TearDown()
        {
            if (failure != null)
                throw failure;
        }

        /// <summary>Runs <paramref name="act"/> on the first visible form of type T once a modal loop shows it.</summary>
        void WhenShown<T>(Action<T> act) where T : Form
        {
            // A WinForms timer ticks through the message loop of the current thread, so it keeps
            // firing while ShowDialog blocks the test. With a 100 ms interval, it polls about ten
            // times a second until the dialog appears.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form counts, so a dialog that is created but not yet shown is
                // skipped until a later tick.
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // The timer is stopped before the action runs, so a later tick cannot run the
                // action a second time on the same dialog.
                timer.Stop();
                // Setting DialogResult to Abort closes the modal dialog, so the call that opened
                // it returns and the test can end. TearDown then throws the stored exception.
                try { act(form); }
                catch (Exception ex) { failure = ex; form.DialogResult = DialogResult.Abort; }
            };
            timer.Start();
        }

        /// <summary>
        /// Searches all nested controls. Single throws when no control, or more than one, has the
        /// name.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        static string RunMain(string exe, string type, string stdin, params string[] args)
        {
            // Main is static and non-public. Each program is loaded from its .exe in the test
            // directory.
            var main = Assembly.LoadFrom(Path.Combine(TestContext.CurrentContext.TestDirectory, exe)).GetType(type)
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            var output = new StringWriter();
            // The stdin string is read as if typed, and everything Main writes goes to the
            // StringWriter. The finally block restores both streams even when Main throws.
            Console.SetIn(new StringReader(stdin));
            Console.SetOut(output);
            try { main.Invoke(null, new object[] { args }); }
            finally { Console.SetIn(oldIn); Console.SetOut(oldOut); }
            return output.ToString();
        }

        [Test]
        public void ModificationsCommandLine_OkPrintsTheEditedText_CancelEchoesTheInput()
        {
            bool listEnabled = true;
            // Armed before RunMain, because RunMain does not return until the dialog is closed.
            WhenShown<ByonicModificationSelection>(d =>
            {
                listEnabled = Find<ListBox>(d, "listBox").Enabled;
                Find<TextBox>(d, "textBox").AppendText("Oxidation : M;");
                Find<Button>(d, "okButton").PerformClick();
            });
            string accepted = RunMain("ModificationsUICommandLine.exe", "LantaRa.ModificationsUICommandLine.Program", "PEPTIDE\n", "--read_stdin");
            // OK prints the text box as edited: the stdin line, then the appended modification,
            // with no trailing newline.
            Assert.AreEqual("PEPTIDE" + NL + "Oxidation : M;", accepted);
            // listEnabled starts true, so this only passes if the dialog really disabled its list.
            Assert.IsFalse(listEnabled, "text from stdin turns modification editing off");

            System.Drawing.Point location = default;
            WhenShown<ByonicModificationSelection>(d =>
            {
                location = d.Location;
                Find<TextBox>(d, "textBox").Text = "changed";
                Find<Button>(d, "cancelButton").PerformClick();
            });
            // Cancel ignores the edit and echoes each stdin line followed by a newline.
            // --ui_pos=10,20 is where the dialog is expected to appear.
            string cancelled = RunMain("ModificationsUICommandLine.exe", "LantaRa.ModificationsUICommandLine.Program", "PEPTIDE\nSEQ", "--read_stdin", "--ui_pos=10,20");
            Assert.AreEqual("PEPTIDE" + NL + "SEQ" + NL, cancelled);
            Assert.AreEqual(new System.Drawing.Point(10, 20), location);
        }

        [Test]
        public void GlycansCommandLine_AddsGlycansOfTheGivenFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "glycandb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "db.txt"), new[] { "HexNAc(2)Hex(3)", "HexNAc(4)Hex(5)" });
            try
            {
                WhenShown<ByonicGlycanSelection>(d =>
                {
                    var list = Find<ListBox>(d, "listBox");
                    // Index 1 is the second line of db.txt, so only HexNAc(4)Hex(5) is printed.
                    list.SetSelected(1, true);
                    Find<Button>(d, "addButton").PerformClick();
                    Find<Button>(d, "okButton").PerformClick();
                });
                // Without --read_stdin the folder is the second argument and adding glycans is on.
                string output = RunMain("GlycansUICommandLine.exe", "LantaRa.GlycansUICommandLine.Program", "", "x", dir);
                Assert.AreEqual("HexNAc(4)Hex(5)" + NL, output);

                WhenShown<ByonicGlycanSelection>(d => Find<Button>(d, "cancelButton").PerformClick());
                // With --read_stdin the folder is the third argument, and Cancel echoes the stdin
                // "Man5" with a newline.
                Assert.AreEqual("Man5" + NL, RunMain("GlycansUICommandLine.exe", "LantaRa.GlycansUICommandLine.Program", "Man5", "--read_stdin", "--ui_pos=1,1", dir));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Test]
        public void ModificationsForm_OkReplacesTheBox_CancelKeepsIt()
        {
            using (var form = new LantaRa.ModificationsUIForm.Form1())
            {
                form.Show();
                var modBox = Find<TextBox>(form, "modTextBox");
                modBox.Text = "PEPTIDE";
                string shown = null;
                int offered = 0;
                WhenShown<ByonicModificationSelection>(d =>
                {
                    shown = Find<TextBox>(d, "textBox").Text;
                    offered = Find<ListBox>(d, "listBox").Items.Count;
                    Find<TextBox>(d, "textBox").Text = "PEPTIDE" + NL + "Phospho : S; T; Y;";
                    Find<Button>(d, "okButton").PerformClick();
                });
                // PerformClick blocks in the dialog's modal loop until the callback closes it, so
                // the asserts below see the values the callback stored.
                Find<Button>(form, "editModificationsButton").PerformClick();
                Assert.AreEqual("PEPTIDE", shown);
                // Relies on unimod.xml being shipped next to the tests.
                Assert.That(offered, Is.GreaterThan(0), "the shipped unimod.xml offers modifications");
                Assert.AreEqual("PEPTIDE" + NL + "Phospho : S; T; Y;", modBox.Text);

                var glycanBox = Find<TextBox>(form, "glycanTextBox");
                glycanBox.Text = "kept";
                WhenShown<ByonicGlycanSelection>(d =>
                {
                    offered = Find<ListBox>(d, "listBox").Items.Count;
                    Find<TextBox>(d, "textBox").Text = "lost";
                    Find<Button>(d, "cancelButton").PerformClick();
                });
                Find<Button>(form, "editGlycansButton").PerformClick();
                // Cancel must leave the form's box as it was, even though the dialog's text was
                // changed to "lost".
                Assert.AreEqual("kept", glycanBox.Text);
                Assert.That(offered, Is.GreaterThan(0), "the shipped glycan database offers glycans");
            }
        }

        [Test]
        public void UtilitiesForm_OpensBothEditorsWithTheShippedFiles()
        {
            using (var form = new LantaRa.UtilitiesForProteomeDiscoverer1_4.Form1())
            {
                form.Show();
                // The form's picture boxes must point at files that exist on disk.
                Assert.IsTrue(File.Exists(Find<PictureBox>(form, "modificationsPictureBox").ImageLocation));
                Assert.IsTrue(File.Exists(Find<PictureBox>(form, "glycansPictureBox").ImageLocation));

                string added = null;
                WhenShown<ByonicModificationSelection>(d =>
                {
                    var list = Find<ListBox>(d, "listBox");
                    // If the entry is missing, IndexOf gives -1 and SetSelected throws. The
                    // exception is stored in failure and reported by TearDown.
                    list.SetSelected(list.Items.IndexOf("Carbamidomethyl : C;"), true);
                    Find<Button>(d, "addButton").PerformClick();
                    // The text is read after Add and before Cancel; Add appends the selected entry
                    // followed by a newline.
                    added = d.GetText();
                    Find<Button>(d, "cancelButton").PerformClick();
                });
                Find<Button>(form, "editModificationsButton").PerformClick();
                Assert.AreEqual("Carbamidomethyl : C;" + NL, added);

                bool glycanListEnabled = false;
                WhenShown<ByonicGlycanSelection>(d =>
                {
                    glycanListEnabled = Find<ListBox>(d, "listBox").Enabled;
                    Find<Button>(d, "okButton").PerformClick();
                });
                Find<Button>(form, "editGlycansButton").PerformClick();
                // Opened from this form, the glycan list stays enabled, unlike the stdin mode
                // above.
                Assert.IsTrue(glycanListEnabled);
            }
        }
    }
}
