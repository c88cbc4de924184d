/*
 * Translates a stored 16-bit sub-mode code into the eSubMode enumeration for the GCMS raw-data
 * reader.
 */
using System;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.IO.Compression;
using Google.Protobuf;

using Calvetix.LabSolutions.IO.MassRawData;
using Newtonsoft.Json;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        /// <summary>
        /// Codes 0 to 4 map in order to None, Start, End, Average and PeakTop.
        /// </summary>
        private eSubMode NumToSubMode(Int16 sub_mode)
        {
            switch (sub_mode)
            {
                case 0:
                    return eSubMode.None;
                case 1:
                    return eSubMode.Start;
                case 2:
                    return eSubMode.End;
                case 3:
                    return eSubMode.Average;
                case 4:
                    return eSubMode.PeakTop;
                // Code 6 maps to Complex; code 5 has no case of its own.
                case 6:
                    return eSubMode.Complex;
                // Any unlisted code, such as 5 or a negative value, gives None, the same result as
                // code 0.
                default:
                    return eSubMode.None;
            }
        }
    }  
}
