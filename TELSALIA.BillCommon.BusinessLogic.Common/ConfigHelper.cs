/*
 * Two small static helpers. One reads an integer appSetting from the application configuration
 * file. The other is a thin wrapper over the process-wide MemoryCache.Default, where each entry
 * gets exactly one expiry rule: sliding or absolute.
 */
using System;
using System.Configuration;
using System.Runtime.Caching;

namespace TELSALIA.BillCommon.BusinessLogic.Common
{
    /// <summary>
    /// 配置读取
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>
        /// 读取整数配置，没有或不是整数时为0
        /// </summary>
        public static int GetConfigInt(string key)
        {
            int value;
            // A missing key passes null to TryParse, which fails and leaves value at 0. A
            // configured 0 therefore looks the same as an absent key.
            int.TryParse(ConfigurationManager.AppSettings[key], out value);
            return value;
        }
    }

    /// <summary>
    /// 数据缓存
    /// </summary>
    public static class DataCache
    {
        public static object GetCache(string cacheKey)
        {
            // Returns null when the key was never set or its entry has expired.
            return MemoryCache.Default.Get(cacheKey);
        }

        public static void SetCache(string cacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            CacheItemPolicy policy = new CacheItemPolicy();
            // A positive sliding window takes precedence and absoluteExpiration is ignored; pass
            // TimeSpan.Zero to use the absolute time. Only one is set because MemoryCache rejects
            // a policy that has both.
            if (slidingExpiration > TimeSpan.Zero)
            {
                policy.SlidingExpiration = slidingExpiration;
            }
            else
            {
                policy.AbsoluteExpiration = absoluteExpiration;
            }
            // Set replaces any existing entry under the same key.
            MemoryCache.Default.Set(cacheKey, objObject, policy);
        }
    }
}
