namespace Calvetix.MIVILIA
{
    public sealed partial class ReplicationServerToClientRawData
    {
        /// <summary>
        /// A new message already holds an empty centroid display object (as SYLEDOR's does), so the
        /// wrapper can set and reset spectra in it.
        /// </summary>
        partial void OnConstruction()
        {
            CentroidSpectrumDisplayData = new CentroidSpectrumDisplayData();
        }
    }
}
