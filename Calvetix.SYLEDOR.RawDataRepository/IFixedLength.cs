/*
 * Contract for types that report a fixed size through Size.
 */
namespace Calvetix.SYLEDOR.RawDataRepository
{
    interface IFixedLength
    {
        int Size { get; }
    }
}
