/*
 * Holds one Q1 and Q3 value pair, one per /Mz row.
 */
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    internal class Sim_mz
    {
        public int Q1;
        public int Q3;
    }
}
