namespace Calvetix.MIVILIA
{
    /// <summary>
    /// A start/end pair.
    /// </summary>
    public class Range<T>
    {
        public T Start { get; set; }
        public T End { get; set; }
    }
}
