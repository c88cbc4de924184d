using System.Windows.Forms;

namespace LantaRa.ModificationsUI
{
    /// <summary>Edits a text of modifications, offering the Unimod modifications to add.</summary>
    public class ByonicModificationSelection : Form
    {
        readonly TextBox textBox;

        /// <param name="text">The text and its modification list, from <see cref="IOUtils.ConcatenateTextAndModifications"/>.</param>
        /// <param name="escapeForced">Escape closes the dialog as Cancel.</param>
        /// <param name="modsEnabled">false turns off adding modifications from the list; the text stays editable.</param>
        /// <param name="x">Left of the window; -1 (or a negative y) centres it.</param>
        public ByonicModificationSelection(string text, bool escapeForced, bool modsEnabled, int x = -1, int y = -1)
        {
            textBox = SelectionEditor.Build(this, "Modifications", "Unimod modifications:", text, escapeForced, modsEnabled, x, y);
        }

        /// <summary>The edited text, without the modification list.</summary>
        public string GetText() => textBox.Text;
    }
}
