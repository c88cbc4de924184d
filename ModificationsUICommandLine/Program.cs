/*
 * Runs a modal modification-selection dialog as a console filter. If the first argument is
 * "--read_stdin", all of standard input becomes the starting text and mods_enabled is passed as
 * false. An optional second argument "--ui_pos=x,y" supplies coordinates. On OK the dialog's text
 * goes to standard output; otherwise the input is echoed unchanged.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LantaRa.ModificationsUI;

namespace LantaRa.ModificationsUICommandLine {
    class Program {
        [STAThread]
        static void Main(string[] args) {
            StringBuilder text = new StringBuilder();
            bool mods_enabled = true;
            bool escape_forced = false;

            if (args.Length > 0 && args[0] == "--read_stdin") {
                string line;

                while ((line = Console.ReadLine()) != null) {
                    text.Append(line + Environment.NewLine);
                }

                mods_enabled = false;
            }

            int xcoord = -1;
            int ycoord = -1;

            // The position is read only from the second argument. For example, "--ui_pos=100,200"
            // gives 100 and 200. Any other shape leaves both at -1, and Int32.Parse throws on
            // non-numeric parts.
            if (args.Length > 1 && args[1].StartsWith("--ui_pos=")) {
                string[] eq = args[1].Split('=');

                if (eq.Length == 2) {
                    string[] comma = eq[1].Split(',');

                    if (comma.Length == 2) {
                        xcoord = Int32.Parse(comma[0]);
                        ycoord = Int32.Parse(comma[1]);
                    }
                }
            }

            Unimod.unimod_t unimod = default(Unimod.unimod_t);
            Unimod.unimod_t.LoadFromFile(SupportingFilesManager.GetUnimodXML(), ref unimod);
            ByonicModificationSelection form = new ByonicModificationSelection(IOUtils.ConcatenateTextAndModifications(text.ToString(), unimod.modifications), escape_forced, mods_enabled, xcoord, ycoord);

            if (form.ShowDialog() == DialogResult.OK) {
                Console.Write(form.GetText());
            } else {
                Console.Write(text.ToString());
            }
        }
    }
}
