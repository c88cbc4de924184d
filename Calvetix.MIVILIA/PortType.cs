namespace Calvetix.MIVILIA
{
    /// <summary>
    /// The two spectrum display slots of CentroidSpectrumDisplayData.
    /// </summary>
    public enum PortType
    {
        GRAPH1,
        GRAPH2
    }
}
