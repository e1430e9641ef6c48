/*
 * Gives BATYPE rows the same cache-aware business layer, keyed by BAT_CODE. Each write calls the
 * data layer and then clears cache groups through the RemoveCaches helpers, but only if caching is
 * enabled and the write succeeded. Each read first checks System.Web.HttpRuntime.Cache under
 * basicKey plus a tag. On a hit the stored object is cast back; on a miss the data layer result is
 * returned without being stored by this class.
 */
using System.Collections.Generic;
using Model;
namespace BLL
{
    /// <summary>
    /// 业务逻辑类BATYPE 的摘要说明。
    /// </summary>
    public class BATYPE : RemoveCaches
    {
        /// <summary>
        /// Data-access object from DALFactory; every method below delegates to it.
        /// </summary>
        private readonly IDAL.IBATYPE dal = DALFactory.DataAccess.CreateBATYPE();
        /// <summary>
        /// Hands "BATYPE_" to the RemoveCaches base; the read keys below start with basicKey.
        /// </summary>
        public BATYPE()
            : base("BATYPE_")
        {

        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.BATYPE model)
        {
            string re = dal.Add(model);
            // Only a non-null id from the data layer counts as success and triggers clearing.
            if (Caches.EnableCache && re != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return re;
        }
        /// <summary>
        /// 批量增加数据库纪录
        /// </summary>
        /// <param name="l">数据库实体列表</param>
        public void Add(List<Model.BATYPE> l)
        {
            // Per-row results are discarded. Count, max and list are cleared once after the loop
            // whenever caching is on, including for an empty list.
            foreach (Model.BATYPE model in l)
            {
               
                    dal.Add(model);              
            }
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.BATYPE model)
        {
            bool re = dal.Update(model);
            if (Caches.EnableCache && re)
            {
                // Only the entity for this BAT_CODE is dropped, together with the list and count
                // groups. Max and exists stay as they were.
                RemoveModelCache(model.BAT_CODE);
                RemoveListCache();
                RemoveCountCache();

            }
            return re;
        }
        /// <summary>
        /// 批量更新一组数据
        /// </summary>
        /// <param name="l"></param>
        public void Update(List<Model.BATYPE> l)
        {
            foreach (Model.BATYPE model in l)
            {
                    // For each row that updated, its model entry is cleared inside the loop. The
                    // shared groups are cleared after the loop.
                    bool re = dal.Update(model);
                    if (Caches.EnableCache && re)
                        RemoveModelCache(model.BAT_CODE);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();

            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string BAT_CODE)
        {
            bool re = dal.Delete(BAT_CODE);
            if (Caches.EnableCache && re)
            {
                // Clears every group on success, since the row, its existence flag, lists, max and
                // count can all have changed.
                RemoveExistsCache(BAT_CODE);
                RemoveModelCache(BAT_CODE);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return re;
        }
        /// <summary>
        /// 删除多条数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string BAT_CODE in l)
            {
                // A failed delete leaves that code's exists and model entries in place. The shared
                // groups are cleared after all deletes have been tried.
                bool re = dal.Delete(BAT_CODE);
                if (Caches.EnableCache && re)
                {
                    RemoveExistsCache(BAT_CODE);
                    RemoveModelCache(BAT_CODE);
                }
            }
            if (Caches.EnableCache)
            {

                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string BAT_CODE)
        {
            if (!Caches.EnableCache)
                return dal.Exists(BAT_CODE);
            // The key has the form basicKey + "Exists_" + code. A null BAT_CODE throws here when
            // caching is on.
            string key = basicKey + "Exists_" + BAT_CODE.ToString();
            object obj = System.Web.HttpRuntime.Cache[key];
            if (obj != null)
                return (bool)obj;
            else
            {
                // A miss returns the data layer answer; nothing is stored in the cache by this
                // method.
                bool cacheobj = dal.Exists(BAT_CODE);
                return cacheobj;
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.BATYPE GetModel(string BAT_CODE)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(BAT_CODE);
            // On a hit the entity is the cached object itself, cast to Model.BATYPE.
            string key = basicKey + "Model_" + BAT_CODE.ToString();
            object obj = System.Web.HttpRuntime.Cache[key];
            if (obj != null)
                return (Model.BATYPE)obj;
            else
            {
                Model.BATYPE cacheobj = dal.GetModel(BAT_CODE);
                return cacheobj;
            }
        }

        /// <summary>
        /// 获得数据表
        /// </summary>
        public List<Model.BATYPE> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.BATYPE>;
            // A single "List_All" key serves every call for the full table.
            string key = basicKey + "List_All";
            object obj = System.Web.HttpRuntime.Cache[key];
            if (obj != null)
                return (List<Model.BATYPE>)obj;
            else
            {
                List<Model.BATYPE> cacheobj = dal.GetList() as List<Model.BATYPE>;
                return cacheobj;
            }
        }
        /// <summary>
        /// 获得数据分页列表
        /// </summary>
        public List<Model.BATYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.BATYPE>;
            // Key parts are joined by underscores, so pageSize 10 and pageIndex 3 end the key with
            // "_10_3"; the bool sort appears as "True" or "False".
            string key = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
            object obj = System.Web.HttpRuntime.Cache[key];
            if (obj != null)
            {
                // Hits must hold a Model.PageData, whose PageCount and Count restore the out
                // values.
                Model.PageData p = (Model.PageData)obj;
                pageCount = p.PageCount;
                count = p.Count;
                return (List<Model.BATYPE>)p.Data;
            }

            else
            {
                List<Model.BATYPE> cacheobj = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.BATYPE>;
                return cacheobj;
            }
        }
        #endregion  BasicMethod
    }
}
