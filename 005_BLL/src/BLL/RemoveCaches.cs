/*
 * Shared base for business classes that cache reads. Each subclass passes a key prefix, and these
 * helpers remove the cache entries that its writes make stale. Single-record keys are removed by
 * their exact name. Count and list keys vary with the query, so those two helpers pass only the
 * prefix.
 */
using System.Web.Caching;

namespace BLL
{
    public class RemoveCaches
    {
        /// <summary>
        /// Every key removed here starts with this prefix, so subclasses must build their cache
        /// keys the same way.
        /// </summary>
        protected string basicKey;

        public RemoveCaches(string basicKey)
        {
            this.basicKey = basicKey;
        }

        /// <summary>
        /// 是否启用缓存(同Caches.EnableCache)
        /// </summary>
        protected static bool EnableCache
        {
            get { return Caches.EnableCache; }
        }

        protected void RemoveMaxCache()
        {
            Caches.TryRemoveCache(basicKey + "Max");
        }

        protected void RemoveExistsCache(object Id)
        {
            Caches.TryRemoveCache(basicKey + "Exists_" + Id.ToString());
        }

        protected void RemoveModelCache(object Id)
        {
            Caches.TryRemoveCache(basicKey + "Model_" + Id.ToString());
        }

        protected void RemoveCountCache()
        {
            Caches.RemoveMultiCache(basicKey + "Counts_");
        }

        protected void RemoveListCache()
        {
            Caches.RemoveMultiCache(basicKey + "List_");
        }
    }
}
