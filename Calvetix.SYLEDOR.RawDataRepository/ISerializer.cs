/*
 * Contract for appending a value to a StreamAccessor and reading one back from a byte offset.
 */
namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// FileStreamに対して値を追加する. 
    /// </summary>
    public interface ISerializer<T>
    {
        void AddToStream(StreamAccessor stream, T value);
        T ReadFromStream(StreamAccessor stream, long offset);
    }
}
