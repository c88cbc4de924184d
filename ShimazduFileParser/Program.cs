/*
 * Command-line entry point that dispatches on the first argument. With -getScansHeaders it writes
 * one header line per spectrum of the input file to an output file. With -getScansData it reads a
 * scan list and writes the listed spectra with their peaks into files in an output directory.
 * args[1] to args[3] are read before the option is checked, so every option needs at least four
 * arguments.
 */
using System;
using ShimazduFileParser.Properties;
using System.Diagnostics;

namespace ShimazduFileParser
{
    class Program
    {
        /// <summary>
        /// Returns 1 when fewer than four arguments are given, when the option is not recognized or
        /// when the option has too few arguments; otherwise returns 0.
        /// </summary>
        static int Main(string[] args)
        {

            // Removes every Debug listener, including the default one, so Debug output goes
            // nowhere for the rest of the run.
            Debug.Listeners.Clear();
            int flagResult = 0;
            // At least four arguments are required here, since args[2] and args[3] are read
            // below; the first option needs six arguments and the second needs twelve.
            if (args.Length <= 3)
            {
                // Echoes args[0] when it is present, so a run with no arguments still prints this
                // message.
                Console.WriteLine("Please check for the correct options: " + (args.Length > 0 ? args[0] : "") + " analysis1");
                flagResult = 1;
            }
            else
            {

                string SCANS_HEADER = "-getScansHeaders";
                string SCANS_DATA = "-getScansData";
                // A flag argument counts as true only when it is exactly "y" or "Y"; values such
                // as "yes" or "1" give false.
                string COMPRESSION_RATE_ZERO_DATA = "y";
                string COMPRESSION_RATE_ZERO_DATA1 = "Y";

                // Option names are matched case-sensitively, so "-getscansdata" falls through to
                // the final error branch.
                string option = args[0];
                string inputFileLocation = args[1];
                string binFileLocation = args[2];
                // For -getScansHeaders this is an output file path; for -getScansData it is a
                // directory that output file names are combined with.
                string outputFileLocation = args[3];
       
                
                ShimazduFileReaderWriter calvetixReaderWriter = new ShimazduFileReaderWriter();
                if (option.Equals(SCANS_HEADER) && args.Length < 6)
                {
                    Console.WriteLine("Please check for the correct options: " + option + " needs six arguments, got " + args.Length);
                    flagResult = 1;
                }
                else if (option.Equals(SCANS_HEADER))
                {
                    Console.WriteLine("Usage: Option-1 >> " + option);
                    string isToCleanData = args[4];
                    // For this option args[5] is the QTOF flag, while for -getScansData args[5] is
                    // the centroid flag and args[11] is the QTOF flag.
                    string qtofFlag = args[5];
                    bool isQtofFile = false;
                    if (qtofFlag.Equals(COMPRESSION_RATE_ZERO_DATA) || qtofFlag.Equals(COMPRESSION_RATE_ZERO_DATA1))
                    {
                        isQtofFile = true;
                    }
                    calvetixReaderWriter.readWriteHeaderInfo(inputFileLocation, outputFileLocation, isQtofFile);
                }
                else if (option.Equals(SCANS_DATA) && args.Length < 12)
                {
                    Console.WriteLine("Please check for the correct options: " + option + " needs twelve arguments, got " + args.Length);
                    flagResult = 1;
                }
                else if (option.Equals(SCANS_DATA))
                {
                    
           
                    string centroidFlag = args[5];
                    bool isToReadCentroidedData = false;
                    if (centroidFlag.Equals(COMPRESSION_RATE_ZERO_DATA) || centroidFlag.Equals(COMPRESSION_RATE_ZERO_DATA1))
                    {
                        isToReadCentroidedData = true;
                    }

                    string option1 = args[6];
                    string numberOfSpectrum = args[7];
                    // args[7] must be an integer; otherwise Int32.Parse throws FormatException and
                    // the program ends with an unhandled exception instead of returning 1.
                    int numberOfSpectrumInt = Int32.Parse(numberOfSpectrum);

                    string dataTypes = args[8];
                    string scanListFile = args[9];
                    string filterLine = args[10];
                    string qtofFlag = args[11];
                    bool isQtofFile = false;
                    if (qtofFlag.Equals(COMPRESSION_RATE_ZERO_DATA) || qtofFlag.Equals(COMPRESSION_RATE_ZERO_DATA1))
                    {
                        isQtofFile = true;
                    }
                    int[] scansArr = new int[numberOfSpectrumInt];
                    // args[9] names the comma-separated scan list that decides which spectra are
                    // written and how they are split into files.
                    calvetixReaderWriter.readSelectedSpectrumInfoFromFile(inputFileLocation, scanListFile, outputFileLocation, isQtofFile, isToReadCentroidedData);
                }
                else
                {
                    System.Console.WriteLine(" There may be some error in command like arguments, please check.... " + args.Length);
                    flagResult = 1;
                }
           
            calvetixReaderWriter = null;
            }
            return flagResult;
        }
    }
}
