/*
 * Loads the Unimod modification set once when the form is built, then lets the user edit two text
 * boxes, one for modifications and one for glycans, through selection dialogs. Each dialog starts
 * from the box's current text combined by IOUtils with either the loaded modification list or the
 * glycan database directory. The dialog's text replaces the box contents only when the dialog
 * closes with OK.
 */
using System;
using System.Windows.Forms;
using LantaRa.ModificationsUI;
using Unimod;

namespace LantaRa.ModificationsUIForm
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Filled through ref by LoadFromFile in the constructor, which C# allows for a readonly
        /// field only inside a constructor.
        /// </summary>
        readonly unimod_t _unimod;

        public Form1()
        {
            InitializeComponent();

            unimod_t.LoadFromFile(SupportingFilesManager.GetUnimodXML(), ref _unimod);
        }

        /// <summary>
        /// Appends one line per modification to modTextBox: its title and " : ", then for each
        /// specificity its position unless it is Anywhere, and its site only when that site is a
        /// single character, each specificity ended by ";".
        /// </summary>
        void HackOutput()
        {


            foreach (mod_t mod in _unimod.modifications)
            {
                modTextBox.Text += mod.title;
                modTextBox.Text += " : ";
                foreach (specificity_t specificity in mod.specificity)
                {
                    if (specificity.position != position_t.Anywhere)
                        modTextBox.Text += specificity.position;

                    if (specificity.site.Length == 1)
                        modTextBox.Text += " " + specificity.site;

                    modTextBox.Text += ";";
                }
                modTextBox.Text += "\r\n";
            }
        }

        private void editModificationsButton_Click(object sender, EventArgs e)
        {
            var toEditTextFromForm = IOUtils.ConcatenateTextAndModifications(modTextBox.Text, _unimod.modifications);

            var Byonic_Form = new ByonicModificationSelection(toEditTextFromForm, false, false, -1, -1);
            // Any result other than OK leaves the box text unchanged.
            if (Byonic_Form.ShowDialog() == DialogResult.OK)
            {
                modTextBox.Text = Byonic_Form.GetText();
            }
        }

        private void editGlycansButton_Click(object sender, EventArgs e)
        {
            var toEditTextFromForm = IOUtils.ConcatenateTextAndConfig(glycanTextBox.Text, SupportingFilesManager.GetGlycanDBDirectory());

            var Byonic_Form = new ByonicGlycanSelection(toEditTextFromForm, false, false, -1, -1);
            // Same rule as for modifications: only OK copies the dialog text back.
            if (Byonic_Form.ShowDialog() == DialogResult.OK)
            {
                glycanTextBox.Text = Byonic_Form.GetText();
            }
        }
    }
}
