using System.Web.Caching;

namespace ICacheDependency
{
    /// <summary>
    /// 缓存依赖项接口
    /// </summary>
    public interface ISymelinCacheDependency
    {
        /// <summary>
        /// 获取AggregateCacheDependency
        /// </summary>
        AggregateCacheDependency GetDependency();
    }
}
