namespace Calvetix.MIVILIA
{
    public sealed partial class Chromatogram
    {
        /// <summary>Empties both lists.</summary>
        public void Clear()
        {
            RetentionTimes.Clear();
            Intensities.Clear();
        }

        /// <summary>Appends the points of another chromatogram.</summary>
        public void AddChromatogram(Chromatogram chrom)
        {
            RetentionTimes.AddRange(chrom.RetentionTimes);
            Intensities.AddRange(chrom.Intensities);
        }
    }

    public sealed partial class ChromatogramDisplayParameterInColumn
    {
        /// <summary>True when both columns extract the same chromatogram.</summary>
        public bool EqualsContent(ChromatogramDisplayParameterInColumn refParam)
        {
            return ChromatogramType == refParam.ChromatogramType && Mz00001Unit == refParam.Mz00001Unit;
        }
    }
}
