using System;
using LantaRa.ModificationsUI;
using System.Text;

namespace LantaRa.GlycansUICommandLine
{
    class Program
    {
        /// <summary>
        /// Windows Forms dialogs need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Get the text from stdin when requested by the first arg
            StringBuilder textToMod = new StringBuilder();
            bool noStdIn = true;

            if (args.Length > 0 && args[0] == "--read_stdin")
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    // Each line gets a newline, so the echoed text always ends with one, even if
                    // the input did not.
                    textToMod.Append(line + Environment.NewLine);
                }
                // This is cleared whenever the flag is given, even if standard input was empty.
                noStdIn = false;
            }

            int xcoord = -1;
            int ycoord = -1;
            bool uiPosGiven = false;
            // Optional second parameter, e.g. --ui_pos=400,200
            if (args.Length > 1 && args[1].StartsWith("--ui_pos="))
            {
                // This is set even when the value is malformed, so the folder position still
                // shifts while xcoord and ycoord stay -1.
                uiPosGiven = true;
                var posArg = args[1].Split('=');
                if (posArg.Length == 2)
                {
                    // coords = [400, 200]
                    var coords = posArg[1].Split(',');
                    if (coords.Length == 2)
                    {
                        // xcoord = 400
                        xcoord = int.Parse(coords[0]);
                        // ycoord = 200
                        ycoord = int.Parse(coords[1]);
                    }
                }
            }

            // The glycan DB directory follows the optional position parameter
            var GlycanDBDirectory = SupportingFilesManager.GetGlycanDBDirectory();
            if (uiPosGiven)
            {
              // The position flag shifts the arguments, so the database folder comes from the third
              // argument here and from the second argument otherwise.
              if (args.Length > 2) GlycanDBDirectory = args[2];
            }

            else if (args.Length > 1) GlycanDBDirectory = args[1];

               
            // Create the Glycans UI
            var glycansUI = new ByonicGlycanSelection(IOUtils.ConcatenateTextAndConfig(textToMod.ToString(), GlycanDBDirectory), false, noStdIn, xcoord, ycoord);

            // Display the UI and peptide entry box.
            if (glycansUI.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Print out the modifications.
                Console.Write(glycansUI.GetText());
            }else
            {
                // Print the text in since no changes were made..
                Console.Write(textToMod);
            }
        }
    }
}
