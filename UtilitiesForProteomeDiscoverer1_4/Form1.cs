/*
 * Main window with two buttons, each opening a modal editor: one for modifications read from a
 * Unimod XML file, one for glycans read from the glycan database directory. The constructor points
 * the picture boxes at image paths from SupportingFilesManager.
 */
using System;
using System.Windows.Forms;
using LantaRa.ModificationsUI;

namespace LantaRa.UtilitiesForProteomeDiscoverer1_4
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // Zoom mode scales the loaded image to fit the 396 by 150 box.
            modificationsPictureBox.ImageLocation = SupportingFilesManager.GetModificationsFileParameterZoomedImage();
            glycansPictureBox.ImageLocation = SupportingFilesManager.GetGlycansFileParameterZoomedImage();
        }

        private void editModificationsButton_Click(object sender, EventArgs e)
        {
            Unimod.unimod_t unimod = default(Unimod.unimod_t);
            // The XML is reread on every click, so each dialog starts from the file's current
            // contents.
            Unimod.unimod_t.LoadFromFile(SupportingFilesManager.GetUnimodXML(), ref unimod);
            ByonicModificationSelection bms = new ByonicModificationSelection(IOUtils.ConcatenateTextAndModifications("", unimod.modifications), false, true);
            bms.ShowDialog();
        }

        private void editGlycansButton_Click(object sender, EventArgs e)
        {
            ByonicGlycanSelection bgs = new ByonicGlycanSelection(IOUtils.ConcatenateTextAndConfig("", SupportingFilesManager.GetGlycanDBDirectory()), false, true);
            bgs.ShowDialog();
        }
    }
}
