using System.Collections.Generic;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// Note: IListStreamAccessor は Source_ImsLib には存在しない。
    //  実際には ProfileMasses , MassValues , ProfileIntensities , IntensityValues が相当する。
    //  主にベンチマークテストの目的で RawDataRepository 内に IIndexedCollection , StreamAccessor として作成する。
    /// </summary>
    public interface IIndexedCollection<T> : ICollection<T>
    {
        /// <summary>
        /// Returns the element at a zero-based position so the search helpers can probe by index
        /// without enumerating the collection.
        /// </summary>
        T Get(int index);
    }
}
