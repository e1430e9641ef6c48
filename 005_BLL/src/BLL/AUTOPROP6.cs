/*
 * Wraps the AUTOPROP6 data-access object with an optional read-through check of the ASP.NET
 * runtime cache. Writes go to the data layer first. Only when Caches.EnableCache is on and the
 * write reports success are the related cache groups cleared through the inherited RemoveCaches
 * helpers. Reads build a key from basicKey, a kind tag and the arguments. A hit is cast back to
 * its type, and a miss is answered by the data layer and returned without being stored by this
 * class. With caching off, every call goes straight to the data layer.
 */
using System.Collections.Generic;
using Model;
namespace BLL
{
    /// <summary>
    /// 业务逻辑类AUTOPROP6 的摘要说明。
    /// </summary>
    public class AUTOPROP6 : RemoveCaches
    {
        /// <summary>
        /// Obtained from DALFactory once per instance, so each AUTOPROP6 object holds its own
        /// data-access object.
        /// </summary>
        private readonly IDAL.IAUTOPROP6 dal = DALFactory.DataAccess.CreateAUTOPROP6();
        /// <summary>
        /// Passes "AUTOPROP6_" to the RemoveCaches base; every cache key read below begins with the
        /// inherited basicKey.
        /// </summary>
        public AUTOPROP6()
            : base("AUTOPROP6_")
        {

        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.AUTOPROP6 model)
        {
            // A null return is treated as a failed insert, so the caches are left untouched in
            // that case.
            string  re = dal.Add(model);
            if (Caches.EnableCache && re != null)
            {
                // Count, max and list results change when a row is added, so those groups are
                // cleared. Per-code model and exists entries are not cleared.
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
        public void Add(List<Model.AUTOPROP6> l)
        {
            // Each insert result is ignored. After the loop the three groups are cleared whenever
            // caching is on, even for an empty list or when no row was added.
            foreach (Model.AUTOPROP6 model in l)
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
        public bool Update(Model.AUTOPROP6 model)
        {
            bool re = dal.Update(model);
            if (Caches.EnableCache && re)
            {
                // Clears the entity for this AP6_CODE plus the list and count groups. An update
                // touches neither the max group nor the exists entry.
                RemoveModelCache(model.AP6_CODE);
                RemoveListCache();
                RemoveCountCache();

            }
            return re;
        }
        /// <summary>
        /// 批量更新一组数据
        /// </summary>
        /// <param name="l"></param>
        public void Update(List<Model.AUTOPROP6> l)
        {
            foreach (Model.AUTOPROP6 model in l)
            {
                    // The model entry is cleared only for rows the data layer reports as updated.
                    // List and count are cleared once after the loop, whatever the results.
                    bool re = dal.Update(model);
                    if (Caches.EnableCache && re)
                        RemoveModelCache(model.AP6_CODE);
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
        public bool Delete(string AP6_CODE)
        {
            bool re = dal.Delete(AP6_CODE);
            if (Caches.EnableCache && re)
            {
                // A successful delete clears all five groups, including the exists and model
                // entries for this code.
                RemoveExistsCache(AP6_CODE);
                RemoveModelCache(AP6_CODE);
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
            foreach (string AP6_CODE in l)
            {
                // Rows whose delete fails keep their exists and model entries. The shared list,
                // max and count groups are cleared once after the loop regardless.
                bool re = dal.Delete(AP6_CODE);
                if (Caches.EnableCache && re)
                {
                    RemoveExistsCache(AP6_CODE);
                    RemoveModelCache(AP6_CODE);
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
        public bool Exists(string AP6_CODE)
        {
            if (!Caches.EnableCache)
                return dal.Exists(AP6_CODE);
            // For code "A1" the key is basicKey + "Exists_A1". When caching is on, a null code
            // throws NullReferenceException at ToString.
            string key = basicKey + "Exists_" + AP6_CODE.ToString();
            object obj = System.Web.HttpRuntime.Cache[key];
            if (obj != null)
                return (bool)obj;
            else
            {
                // On a miss the answer comes from the data layer and is not added to the cache
                // here.
                bool cacheobj = dal.Exists(AP6_CODE);
                return cacheobj;
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.AUTOPROP6 GetModel(string AP6_CODE)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(AP6_CODE);
            string key = basicKey + "Model_" + AP6_CODE.ToString();
            object obj = System.Web.HttpRuntime.Cache[key];
            if (obj != null)
                return (Model.AUTOPROP6)obj;
            else
            {
                Model.AUTOPROP6 cacheobj = dal.GetModel(AP6_CODE);
                return cacheobj;
            }
        }
        /// <summary>
        /// 获得数据表
        /// </summary>
        public List<Model.AUTOPROP6> GetAllList()
        {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.AUTOPROP6>;
            // One key holds the whole table. The 'as' cast yields null if the data layer returns a
            // list of another type.
            string key = basicKey + "List_All";
            object obj = System.Web.HttpRuntime.Cache[key];
            if (obj != null)
                return (List<Model.AUTOPROP6>)obj;
            else
            {
                List<Model.AUTOPROP6> cacheobj = dal.GetList() as List<Model.AUTOPROP6>;
                return cacheobj;
            }
        }
        /// <summary>
        /// 获得数据分页列表
        /// </summary>
        public List<Model.AUTOPROP6> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP6>;
            // With fldSort "AP6_CODE", sort true, strCondition "", pageSize 20 and pageIndex 1,
            // the key is basicKey + "List_AP6_CODE_True__20_1".
            string key = basicKey + "List_" + fldSort + "_" + sort + "_" + strCondition + "_" + pageSize + "_" + pageIndex;
            object obj = System.Web.HttpRuntime.Cache[key];
            if (obj != null)
            {
                // A cached page must be a Model.PageData, which carries the totals used to fill
                // both out parameters without a query.
                Model.PageData p = (Model.PageData)obj;
                pageCount = p.PageCount;
                count = p.Count;
                return (List<Model.AUTOPROP6>)p.Data;
            }

            else
            {
                List<Model.AUTOPROP6> cacheobj = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP6>;
                return cacheobj;
            }
        }
       /// <summary>
        /// 根据类型和属性值获取某种类别属性和值
        /// </summary>
        public List<Model.AUTOPROP6> GetList(int pageSize, int pageIndex,string TableName,string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
           // Builds a SQLServerDAL.AUTOPROP6 directly instead of using the factory field, and
           // never reads or clears the cache.
           return new SQLServerDAL.AUTOPROP6().GetList(pageSize, pageIndex,TableName,FieldName, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP6>;
        }
        #endregion  BasicMethod
    }
}
