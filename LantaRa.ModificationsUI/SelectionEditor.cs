using System;
using System.Drawing;
using System.Windows.Forms;

namespace LantaRa.ModificationsUI
{
    /// <summary>
    /// The editor both dialogs show: the text on the left, the entries that can be added to it on the right, and
    /// OK / Cancel below.
    /// </summary>
    internal static class SelectionEditor
    {
        /// <summary>Lays the editor out on <paramref name="form"/> and returns its text box.</summary>
        internal static TextBox Build(Form form, string caption, string listCaption, string text, bool escapeForced, bool listEnabled, int x, int y)
        {
            var textBox = new TextBox { Name = "textBox", Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Both, WordWrap = false, Location = new Point(12, 30), Size = new Size(400, 360) };
            textBox.Text = IOUtils.Split(text, out string[] entries);
            var listBox = new ListBox { Name = "listBox", SelectionMode = SelectionMode.MultiExtended, Location = new Point(430, 30), Size = new Size(340, 330), Enabled = listEnabled };
            listBox.Items.AddRange(entries);
            var addButton = new Button { Name = "addButton", Text = "Add", Location = new Point(430, 365), Size = new Size(90, 25), Enabled = listEnabled };
            // Each selected entry becomes a line of its own at the end of the text.
            addButton.Click += (s, e) =>
            {
                foreach (string entry in listBox.SelectedItems)
                    textBox.AppendText((textBox.TextLength == 0 || textBox.Text.EndsWith("\n") ? "" : Environment.NewLine) + entry + Environment.NewLine);
            };
            var okButton = new Button { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(600, 405), Size = new Size(80, 25) };
            var cancelButton = new Button { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(690, 405), Size = new Size(80, 25) };
            form.Controls.AddRange(new Control[] {
                new Label { Text = "Text:", Location = new Point(12, 9), AutoSize = true },
                new Label { Text = listCaption, Location = new Point(430, 9), AutoSize = true },
                textBox, listBox, addButton, okButton, cancelButton });
            form.Text = caption;
            form.ClientSize = new Size(784, 440);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = form.MinimizeBox = false;
            form.AcceptButton = okButton;
            // Escape closes the dialog as Cancel only when forced.
            if (escapeForced)
                form.CancelButton = cancelButton;
            form.StartPosition = x >= 0 && y >= 0 ? FormStartPosition.Manual : FormStartPosition.CenterScreen;
            if (x >= 0 && y >= 0)
                form.Location = new Point(x, y);
            return textBox;
        }
    }
}
