namespace Maticsoft.Common
{
    /// <summary>
    /// 缓存设置(与BLL.Caches共用同一开关)
    /// </summary>
    public static class Caches
    {
        /// <summary>
        /// 是否启用缓存
        /// </summary>
        public static bool EnableCache
        {
            // Reads BLL.Caches on each access, so both switches always match.
            get { return BLL.Caches.EnableCache; }
        }
    }
}
