/*
 * Groups scan numbers into background blocks, each with a weight and a spectrum type. A setting is
 * just a list of such blocks, and the two-argument block constructor fixes the weight at 1.0.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.SYLEDOR
{
    public class BackgroundSetting
    {
        public List<BackgroundBlock> Blocks { get; } = new List<BackgroundBlock>( );
    }

    public class BackgroundBlock
    {
        /// <summary>
        /// The sequence is stored as given, so a lazy query passed in runs again each time it is
        /// enumerated.
        /// </summary>
        public IEnumerable<uint> ScanNos { get; private set; }
        public double Weight { get; private set; }
        public SpectrumType Type { get; private set; }

        public BackgroundBlock( IEnumerable<uint> scanNos, double weight, SpectrumType type )
        {
            this.ScanNos = scanNos;
            this.Weight = weight;
            this.Type = type;
        }
        public BackgroundBlock( IEnumerable<uint> scanNos, SpectrumType type )
        {
            this.ScanNos = scanNos;
            this.Weight = 1.0;
            this.Type = type;
        }
    }

}
