using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// GetValueOrDefault of newer frameworks' CollectionExtensions, which net48 lacks; the processing API calls it.
    /// </summary>
    internal static class ReadOnlyDictionaryExtensions
    {
        internal static TValue GetValueOrDefault<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default)
        {
            return dictionary.TryGetValue(key, out TValue value) ? value : defaultValue;
        }
    }
}
