/*
 * Business layer for AUTOPROP1 records, keyed by AP1_CODE. It passes reads and writes to a
 * data-access object and, when Caches.EnableCache is on, keeps the HttpRuntime cache in step with
 * writes. Each write goes to the data layer first. Only after that does it drop the count, max,
 * list, model or exists entries, using helpers from RemoveCaches. For single-record calls this
 * happens only when the write reported success. Reads build a key from basicKey, a kind tag and
 * the arguments, and return a cached hit if one exists. On a miss they return the data layer's
 * result directly. The table-and-field paged GetList skips both the factory and the cache.
 */
using System.Collections.Generic;
using System.Web;
using SQLServerDAL;
namespace BLL
{
    /// <summary>
    /// AUTOPROP1
    /// </summary>
    public class AUTOPROP1 : RemoveCaches
    {
        /// <summary>
        /// Data-access implementation chosen by DALFactory, one per business object. Every member
        /// uses it except the table-and-field paged GetList.
        /// </summary>
        private readonly IDAL.IAUTOPROP1 dal = DALFactory.DataAccess.CreateAUTOPROP1();
        /// <summary>
        /// RemoveCaches receives "AUTOPROP1_"; basicKey and the Remove*Cache helpers used below
        /// come from that base class.
        /// </summary>
        public AUTOPROP1()
            : base("AUTOPROP1_")
        { }
        #region  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.AUTOPROP1 model)
        {
            // A null result is taken as a failed insert, so the caches are left alone. Otherwise
            // the count, max and list entries are dropped, because a new row can change all three.
            string result = dal.Add(model);
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }
        public void Add(List<Model.AUTOPROP1> l)
        {
            // Every item is sent whatever earlier results were, and the caches are cleared once
            // after the loop even if some or all inserts failed. A null list throws
            // NullReferenceException before any insert.
            foreach (Model.AUTOPROP1 model in l)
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
        public bool Update(Model.AUTOPROP1 model)
        {
            // Only a successful update clears anything: the model entry for this AP1_CODE plus the
            // list and count entries. The max entry is kept.
            bool result = dal.Update(model);
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.AP1_CODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }
        public void Update(List<Model.AUTOPROP1> l)
        {
            // The model entry is dropped only for items whose update succeeded. The list and count
            // entries are dropped once at the end whenever caching is on.
            foreach (Model.AUTOPROP1 model in l)
            {
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.AP1_CODE);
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
        public bool Delete(string AP1_CODE)
        {
            // Deletion also drops the exists and model entries for the code, because both would
            // otherwise still describe the removed row.
            bool result = dal.Delete(AP1_CODE);
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(AP1_CODE);
                RemoveModelCache(AP1_CODE);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }
        public void Delete(List<string> l)
        {
            // Each code is deleted in turn, and only successful deletions lose their exists and
            // model entries. The shared list, max and count entries are cleared once after the
            // loop.
            foreach (string item in l)
            {
                bool result = dal.Delete(item);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(item);
                    RemoveModelCache(item);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

        public bool Exists(string AP1_CODE)
        {
            // With caching off, the lookup goes straight to the data layer. With it on,
            // AP1_CODE.ToString() makes a null code throw NullReferenceException before any
            // lookup.
            if (Caches.EnableCache == false)
                return dal.Exists(AP1_CODE);
            string key = basicKey + "Exists_" + AP1_CODE.ToString();
            // A hit must hold a boxed bool, or the unboxing cast throws InvalidCastException. On a
            // miss the data layer's answer is returned as it stands.
            if (HttpRuntime.Cache[key] != null)
                return (bool)HttpRuntime.Cache[key];
            bool value = dal.Exists(AP1_CODE);
            return value;
        }

        public Model.AUTOPROP1 GetModel(string AP1_CODE)
        {
            if (Caches.EnableCache == false)
                return dal.GetModel(AP1_CODE);
            string key = basicKey + "Model_" + AP1_CODE.ToString();
            if (HttpRuntime.Cache[key] != null)
                return (Model.AUTOPROP1)HttpRuntime.Cache[key];
            Model.AUTOPROP1 model = dal.GetModel(AP1_CODE);
            return model;
        }
        public List<Model.AUTOPROP1> GetAllList()
        {
            // The as cast yields null when the data layer returns a list that is not a
            // List<Model.AUTOPROP1>.
            if (Caches.EnableCache == false)
                return dal.GetList() as List<Model.AUTOPROP1>;
            string key = basicKey + "List_All";
            if (HttpRuntime.Cache[key] != null)
                return (List<Model.AUTOPROP1>)HttpRuntime.Cache[key];

            List<Model.AUTOPROP1> l = dal.GetList() as List<Model.AUTOPROP1>;
            return l;
        }

        public List<Model.AUTOPROP1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (Caches.EnableCache == false)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP1>;
            // Every argument is part of the key, so each page, sort and condition has its own
            // entry. For example, fldSort "AP1_CODE", sort true, an empty condition, pageSize 10
            // and pageIndex 2 give basicKey + "List_AP1_CODE_True__10_2".
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                // A hit holds a Model.PageData, which carries the page count and total row count
                // for the out parameters along with the rows.
                Model.PageData data = (Model.PageData)HttpRuntime.Cache[key];
                pageCount = data.PageCount;
                count = data.Count;
                return data.Data as List<Model.AUTOPROP1>;
            }

            List<Model.AUTOPROP1> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP1>;
            return l;
        }
        public List<Model.AUTOPROP1> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // Builds a SQLServerDAL.AUTOPROP1 directly, bypassing DALFactory and the cache. The
            // caller's table and field names reach the data layer with every call.
            return new SQLServerDAL.AUTOPROP1().GetList(pageSize, pageIndex, TableName, FieldName, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP1>;
        }
        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
