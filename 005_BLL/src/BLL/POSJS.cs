/*
 * Cache-aware business layer for POSJS records. Writes go to the factory-created data object and
 * then, when Caches.EnableCache is on, drop affected entries from System.Web.HttpRuntime.Cache
 * through helpers inherited from RemoveCaches. Reads build a key from the inherited basicKey, a
 * kind tag and the arguments, and return a cached value when one is present. On a miss they return
 * the data-layer result directly.
 */
using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// 业务逻辑类POSJS 的摘要说明。
    /// </summary>
    public class POSJS : RemoveCaches
    {
        private readonly IDAL.IPOSJS dal = DALFactory.DataAccess.CreatePOSJS();
        public POSJS()
            : base("POSJS_")
        { }

        #region  BasicMethod

        /// <summary>
        /// A non-null return counts as success. A new row can change counts, the maximum and any
        /// list, so those groups are cleared; model and exists entries are left alone.
        /// </summary>
        public string Add(Model.POSJS model)
        {
            string ret = dal.Add(model);

            if (Caches.EnableCache && ret  != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }

            return ret;
        }

        /// <summary>
        /// The three groups are cleared once after the loop, whatever the per-item results, even
        /// for an empty list.
        /// </summary>
        public void Add(List<Model.POSJS> l)
        {
            foreach (Model.POSJS model in l)
                dal.Add(model);
            
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }

        /// <summary>
        /// Only a true result invalidates anything: the record's model entry plus the list and
        /// count entries. Max and exists entries stay.
        /// </summary>
        public bool Update(Model.POSJS model)
        {
            bool ret = dal.Update(model);

            if (Caches.EnableCache && ret == true)
            {
                RemoveModelCache(model.JSDM);
                RemoveListCache();
                RemoveCountCache();
            }

            return ret;
        }

        /// <summary>
        /// Model entries are removed only for items whose update returned true, while list and
        /// count entries are cleared once at the end regardless.
        /// </summary>
        public void Update(List<Model.POSJS> l)
        {
            foreach (Model.POSJS model in l)
            {
                var ret = dal.Update(model);
                if (Caches.EnableCache && ret == true)
                        RemoveModelCache(model.JSDM);
            }
            
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }

        /// <summary>
        /// Delete is the only single-item write that clears all five groups: exists, model, list,
        /// max and count.
        /// </summary>
        public bool Delete(string JSDM)
        {
            bool ret = dal.Delete(JSDM);
            if (Caches.EnableCache && ret == true)
            {
                RemoveExistsCache(JSDM);
                RemoveModelCache(JSDM);

                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }

            return ret;
        }

        public void Delete(List<string> l)
        {
            foreach (string model in l)
            {
                var ret = dal.Delete(model);

                if (Caches.EnableCache && ret == true)
                {
                    RemoveExistsCache(model);
                    RemoveModelCache(model);
                }
            }
            
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

        public bool Exists(string JSDM)
        {
            if (!Caches.EnableCache)
                return dal.Exists(JSDM);

            // With caching on, JSDM must be non-null because ToString is called on it.
            string key = basicKey + "Exists_" + JSDM.ToString();

            // A hit returns the cached bool; a miss asks the data layer and returns its answer
            // without storing it.
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (bool)System.Web.HttpRuntime.Cache[key];

            bool ret = dal.Exists(JSDM);
            return ret;
        }

        public Model.POSJS GetModel(string JSDM)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(JSDM);

            string key = basicKey + "Model_" + JSDM.ToString();

            if (System.Web.HttpRuntime.Cache[key] != null)
                return (Model.POSJS)System.Web.HttpRuntime.Cache[key];

            Model.POSJS model = dal.GetModel(JSDM);
            return model;
        }

        public List<Model.POSJS> GetAllList()
        {
            string key = basicKey + "List_All";

            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.POSJS>;
            
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (List<Model.POSJS>)System.Web.HttpRuntime.Cache[key];

            var l = dal.GetList() as List<Model.POSJS>;
            return l;
        }

        public List<Model.POSJS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // For example, fldSort "JSDM", sort true, an empty condition, page size 20 and index 1
            // give basicKey + "List_JSDM_True__20_1". Changing any part makes a different key.
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.POSJS>;

            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // A hit must hold a Model.PageData; its PageCount and Count fill the out
                // parameters without a query.
                Model.PageData pd = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pd.PageCount;
                count = pd.Count;
                return pd.Data as List<Model.POSJS>;
            }

            var retList = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.POSJS>;
            return retList;
        }
        #endregion
    }
}
