namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// Clustering object T using the distance measurement and its upscaling.
    /// </summary>
    internal interface ICluster<TCluster>
    {
        /// <summary>
        /// Merge another object's values/information to 'this' object.
        /// </summary>
        TCluster Merge(TCluster cluster);

        /// <summary>
        /// Calculate the distance between objects; Represents how different two objects apart;
        /// if large, two objects are varying a lot.
        /// </summary>
        double GetDistance(TCluster cluster);

        /// <summary>
        /// When two objects are close enough(in this case distance &lt; n), merge two objects.
        /// </summary>
        double Order { get; }
    }
}
