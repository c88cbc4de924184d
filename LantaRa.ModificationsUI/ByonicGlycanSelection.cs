using System.Windows.Forms;

namespace LantaRa.ModificationsUI
{
    /// <summary>Edits a text of glycans, offering the glycans of the database folder to add.</summary>
    public class ByonicGlycanSelection : Form
    {
        readonly TextBox textBox;

        /// <param name="text">The text and its glycan list, from <see cref="IOUtils.ConcatenateTextAndConfig"/>.</param>
        /// <param name="escapeForced">Escape closes the dialog as Cancel.</param>
        /// <param name="glycansEnabled">false turns off adding glycans from the list; the text stays editable.</param>
        /// <param name="x">Left of the window; -1 (or a negative y) centres it.</param>
        public ByonicGlycanSelection(string text, bool escapeForced, bool glycansEnabled, int x = -1, int y = -1)
        {
            textBox = SelectionEditor.Build(this, "Glycans", "Glycan database:", text, escapeForced, glycansEnabled, x, y);
        }

        /// <summary>The edited text, without the glycan list.</summary>
        public string GetText() => textBox.Text;
    }
}
