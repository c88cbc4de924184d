/*
 * Holds an ordered list of background blocks, each pairing a list of scan numbers with a weight
 * and a spectrum type.
 */
using System.Collections.Generic;

namespace Calvetix.MIVILIA
{
    public class BackgroundSetting
    {
        public List<BackgroundBlock> Blocks { get; } = new List<BackgroundBlock>();
    }

    public class BackgroundBlock
    {
        public IList<uint> ScanNos { get; }
        public double Weight { get; }
        public SpectrumType Type { get; }

        public BackgroundBlock(IList<uint> scanNos, double weight, SpectrumType type)
        {
            ScanNos = scanNos;
            Weight = weight;
            Type = type;
        }

        /// <summary>
        /// If no weight is given, it defaults to 1.0.
        /// </summary>
        public BackgroundBlock(IList<uint> scanNos, SpectrumType type) : this(scanNos, 1.0, type)
        {

        }
    }
}
