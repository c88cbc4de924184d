using System;
using System.Collections.Specialized;
using System.Runtime.Caching;

namespace Calvetix.MIVILIA.DataRepository
{
    /// <summary>
    /// Publishs the MemoryCache objects.
    /// </summary>
    public static class MemoryCacheHelper
    {
        /// <summary>
        /// Creates an instance of the MemoryCache class.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="cacheMemoryLimitMegabytes"></param>
        /// <param name="pollingInterval"></param>
        /// <returns></returns>
        public static MemoryCache CreateMemoryCache(string name, string cacheMemoryLimitMegabytes, string pollingInterval)
        {
            // These keys and values are the MemoryCache configuration names. The megabyte limit
            // and the interval are passed as strings, with the interval in hh:mm:ss form.
            var collection = new NameValueCollection(2) {
                { "cacheMemoryLimitMegabytes", cacheMemoryLimitMegabytes },
                { "pollingInterval", pollingInterval }
            };
            return new MemoryCache(name, collection);
        }

        /// <summary>
        /// Creates an instance of the Sliding CacheItemPolicy class.
        /// </summary>
        /// <param name="expirySeconds"></param>
        /// <returns></returns>
        public static CacheItemPolicy CreateSlidingCacheItemPolicy(int expirySeconds)
        {
            // Sliding expiration restarts on each access, so an entry lives until it has gone
            // expirySeconds without being read.
            return new CacheItemPolicy()
            {
                SlidingExpiration = new TimeSpan(0, 0, expirySeconds)
            };
        }
    }
}
