using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Calvetix.LabSolutions.IO.AcqMethodIO
{
    /// <summary>
    /// The unique-event table that AcqMethodObject.UpdateMethod writes into an acquisition method.
    /// Each row of the setting list is one event, its columns in the order of UniqueEventParameter:
    /// EventNo, Comment, StartTime, EndTime, AcqMode, Polarity, StartMz, EndMz, PrecursorMz, ProductMz,
    /// EventTime, TgtDwellTime, TgtPauseTime, TgtEventVoltage (numbers in the invariant culture).
    /// </summary>
    public class MethodEventTable
    {
        private readonly List<UniqueEventParameter> _events = new List<UniqueEventParameter>();

        /// <summary>
        /// Builds the table from the rows; a missing list, a short row or a value that does not parse
        /// gives E_INVALIDARG and leaves the table empty.
        /// </summary>
        public IoModuleResult MakeMethodEventTable(List<string[]> settingArrayList)
        {
            _events.Clear();
            if (settingArrayList == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            try
            {
                foreach (string[] row in settingArrayList)
                {
                    if (row == null || row.Length < 14)
                    {
                        throw new FormatException();
                    }
                    _events.Add(new UniqueEventParameter
                    {
                        EventNo = short.Parse(row[0], CultureInfo.InvariantCulture),
                        Comment = row[1] ?? "",
                        StartTime = int.Parse(row[2], CultureInfo.InvariantCulture),
                        EndTime = int.Parse(row[3], CultureInfo.InvariantCulture),
                        AcqMode = ushort.Parse(row[4], CultureInfo.InvariantCulture),
                        Polarity = short.Parse(row[5], CultureInfo.InvariantCulture),
                        StartMz = double.Parse(row[6], CultureInfo.InvariantCulture),
                        EndMz = double.Parse(row[7], CultureInfo.InvariantCulture),
                        PrecursorMz = double.Parse(row[8], CultureInfo.InvariantCulture),
                        ProductMz = double.Parse(row[9], CultureInfo.InvariantCulture),
                        EventTime = double.Parse(row[10], CultureInfo.InvariantCulture),
                        TgtDwellTime = double.Parse(row[11], CultureInfo.InvariantCulture),
                        TgtPauseTime = double.Parse(row[12], CultureInfo.InvariantCulture),
                        TgtEventVoltage = double.Parse(row[13], CultureInfo.InvariantCulture),
                    });
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                _events.Clear();
                return IoModuleResult.E_INVALIDARG;
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>Copies of the table's events, for the TLM parameters to take over.</summary>
        public List<UniqueEventParameter> CloneUniqueEventParameters()
        {
            return _events.ConvertAll(e => e.Clone());
        }
    }
}
