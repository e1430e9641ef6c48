/*
 * Wraps the EVAL_LEVEL data access object, obtained from DALFactory, with reads and writes that
 * use the ASP.NET runtime cache when Caches.EnableCache is on. Writes go to dal first. Single
 * writes clear stale entries through the RemoveCaches helpers only when dal reports success, and
 * batch writes clear the shared entries once after their loop. Reads build a key from basicKey, a
 * kind tag and the arguments, return the cached value when one is present, and otherwise return
 * what dal gives. With caching off every call goes straight to dal.
 */
namespace BLL 
{
	public class EVAL_LEVEL : RemoveCaches
	{
		/// <summary>
		/// The concrete store behind IDAL.IEVAL_LEVEL is picked by DALFactory, so this class only
		/// ever sees the interface.
		/// </summary>
		private readonly IDAL.IEVAL_LEVEL dal = DALFactory.DataAccess.CreateEVAL_LEVEL();

        public EVAL_LEVEL(): base("EVAL_LEVEL_")
        {
        }

        #region Add

        public string Add(Model.EVAL_LEVEL model)
        {
            // A null return from dal.Add counts as failure and leaves every cache untouched;
            // otherwise the count, max and list caches are dropped because a new row can change
            // all three.
            string ret = dal.Add(model);
            if (Caches.EnableCache && ret != null)
            {
                this.RemoveCountCache();
                this.RemoveMaxCache();
                this.RemoveListCache();
            }
            return ret;
        }

        public void Add(System.Collections.Generic.List<Model.EVAL_LEVEL> l)
        {
            // Each item is inserted on its own and dal.Add results are ignored, so a failed item
            // neither stops the loop nor prevents the cache clearing below.
            foreach (Model.EVAL_LEVEL model in l)
            {
                dal.Add(model);
            }

            // Cleared once after the loop instead of per item, and cleared even when nothing was
            // actually added.
            if (Caches.EnableCache)
            {
                this.RemoveCountCache();
                this.RemoveMaxCache();
                this.RemoveListCache();
            }
        }
        #endregion

        #region Update
        public bool Update(Model.EVAL_LEVEL model)
        {
            // On success the cached model for this EL_CODE and the list and count caches are
            // dropped; the max cache is kept.
            bool ret = dal.Update(model);
            if (Caches.EnableCache && ret)
            {
                this.RemoveModelCache(model.EL_CODE);
                this.RemoveListCache();
                this.RemoveCountCache();
            }
            return ret;
        }

        public void Update(System.Collections.Generic.List<Model.EVAL_LEVEL> l)
        {
            foreach (Model.EVAL_LEVEL model in l)
            {
                // The Model entry is removed only for rows dal reports as updated, while list and
                // count are cleared once after the loop whatever the outcomes.
                bool ret = dal.Update(model);
                if (Caches.EnableCache && ret)
                    this.RemoveModelCache(model.EL_CODE);
            }
            if (Caches.EnableCache)
            {
                this.RemoveListCache();
                this.RemoveCountCache();
            }
        }
        #endregion

        #region Delete
        public bool Delete(string EL_CODE)
        {
            // A successful delete clears every cache kind tied to the code: its Exists and Model
            // entries plus the list, max and count caches.
            bool ret = dal.Delete(EL_CODE);
            if (Caches.EnableCache && ret)
            {
                this.RemoveExistsCache(EL_CODE);
                this.RemoveModelCache(EL_CODE);
                this.RemoveListCache();
                this.RemoveMaxCache();
                this.RemoveCountCache();
            }
            return ret;
        }

        public void Delete(System.Collections.Generic.List<string> l)
        {
            foreach (string EL_CODE in l)
            {
                // Per-code entries go only for rows actually deleted; the shared caches below are
                // cleared once even if no delete succeeded.
                bool ret = dal.Delete(EL_CODE);
                if (Caches.EnableCache && ret)
                {
                    this.RemoveExistsCache(EL_CODE);
                    this.RemoveModelCache(EL_CODE);
                }
            }
            if (Caches.EnableCache)
            {
                this.RemoveListCache();
                this.RemoveMaxCache();
                this.RemoveCountCache();
            }
        }
        #endregion

        #region Exists
        public bool Exists(string EL_CODE)
        {
            if (!Caches.EnableCache)
                return dal.Exists(EL_CODE);
            // For EL_CODE "A1" the key is basicKey + "Exists_A1"; a cached false is a boxed bool
            // and so non-null, which still counts as a hit.
            string cacheKey = this.basicKey + "Exists_" + EL_CODE.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                return (bool)System.Web.HttpRuntime.Cache[cacheKey];

            bool ret = dal.Exists(EL_CODE);
            return ret;
        }
        #endregion

        #region GetModel
        public Model.EVAL_LEVEL GetModel(string EL_CODE)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(EL_CODE);
            // For EL_CODE "A1" the key is basicKey + "Model_A1", the same per-code entry that
            // Update and Delete remove.
            string cacheKey = this.basicKey + "Model_" + EL_CODE.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                return (Model.EVAL_LEVEL)System.Web.HttpRuntime.Cache[cacheKey];

            Model.EVAL_LEVEL model = dal.GetModel(EL_CODE);

            return model;
        }
        #endregion

        #region GetList
        public System.Collections.Generic.List<Model.EVAL_LEVEL> GetAllList()
        {
            // The as cast yields null if dal.GetList returns something that is not a
            // List<Model.EVAL_LEVEL>.
            if (!Caches.EnableCache)
                return dal.GetList() as System.Collections.Generic.List<Model.EVAL_LEVEL>;
            string cacheKey = this.basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
                return (System.Collections.Generic.List<Model.EVAL_LEVEL>)System.Web.HttpRuntime.Cache[cacheKey];

            System.Collections.Generic.List<Model.EVAL_LEVEL> list = dal.GetList() as System.Collections.Generic.List<Model.EVAL_LEVEL>;

            return list;
        }

        //分页获取数据列表
        public System.Collections.Generic.List<Model.EVAL_LEVEL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as System.Collections.Generic.List<Model.EVAL_LEVEL>;
            // Every argument is part of the key: fldSort "EL_CODE", sort true, empty condition,
            // size 10, page 2 give basicKey + "List_EL_CODE_True__10_2".
            string cacheKey = this.basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[cacheKey] != null)
            {
                // Paged entries are stored as PageData, so both out counts are restored from the
                // cached page instead of a fresh query.
                Model.PageData cache = (Model.PageData)System.Web.HttpRuntime.Cache[cacheKey];
                pageCount = cache.PageCount;
                count = cache.Count;
                return (System.Collections.Generic.List<Model.EVAL_LEVEL>)cache.Data;
            }

            System.Collections.Generic.List<Model.EVAL_LEVEL> list = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as System.Collections.Generic.List<Model.EVAL_LEVEL>;
          

            return list;
        }
        #endregion

    }
}
