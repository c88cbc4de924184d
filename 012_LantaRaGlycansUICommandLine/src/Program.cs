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

            int height = -1;
            int width = -1;
            bool size = false;
            // Optional second parameter, e.g. --ui_pos=400,200
            if (args.Length > 1 && args[1].StartsWith("--ui_pos="))
            {
                // This is set even when the value is malformed, so the folder position still
                // shifts while height and width stay -1.
                size = true;
                var sizeStr = args[1].Split('=');
                if (sizeStr.Length == 2)
                {
                    // sizeStrs = [400, 200]
                    var sizeStrs = sizeStr[1].Split(',');
                    if (sizeStrs.Length == 2)
                    {
                        // height = 400
                        height = int.Parse(sizeStrs[0]);
                        // width = 200
                        width = int.Parse(sizeStrs[1]);
                    }
                }
            }

            // The glycan DB directory follows the optional size parameter
            var GlycanDBDirectory = SupportingFilesManager.GetGlycanDBDirectory();
            if (size)
            {
              // The size flag shifts positions, so the database folder comes from the third
              // argument here and from the second argument otherwise.
              if (args.Length > 2) GlycanDBDirectory = args[2];
            }

            else if (args.Length > 1) GlycanDBDirectory = args[1];

               
            // Create the Glycans UI
            var glycansUI = new ByonicGlycanSelection(IOUtils.ConcatenateTextAndConfig(textToMod.ToString(), GlycanDBDirectory), false, noStdIn, height, width);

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
