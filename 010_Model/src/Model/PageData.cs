using System;

namespace Model
{
    /// <summary>
    /// 分页数据:一页的数据及总行数、总页数(用于缓存)
    /// </summary>
    [Serializable]
    public class PageData
    {
        #region Model
        private object _data;
        private int _count;
        private int _pagecount;
        public PageData(object data, long count, int pageCount)
        {
            _data = data;
            _count = (int)count;
            _pagecount = pageCount;
        }
        /// <summary>
        /// 当前页数据
        /// </summary>
        public object Data
        {
            get { return _data; }
        }
        /// <summary>
        /// 总行数
        /// </summary>
        public int Count
        {
            get { return _count; }
        }
        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount
        {
            get { return _pagecount; }
        }
        #endregion Model
    }
}
