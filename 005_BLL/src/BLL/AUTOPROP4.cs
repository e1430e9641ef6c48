/*
 * Wraps the AUTOPROP4 data-access object with an optional layer over the ASP.NET HttpRuntime
 * cache. Writes (Add, Update, Delete and their list forms) go to dal first. Only when
 * Caches.EnableCache is on do they then call the removal helpers inherited from RemoveCaches.
 * Reads build a key from basicKey plus a kind tag and their arguments, return the cached value on
 * a hit, and otherwise return what dal gives. With the switch off, every call goes straight to dal
 * and the cache is neither read nor cleared.
 */
using System.Collections.Generic;
using IDAL;
using DALFactory;
using System.Web;
using System.Web.Caching;
using CacheDependencyFactory;
 
namespace BLL
{
	/// <summary>
	/// AUTOPROP4
	/// </summary>
	public class AUTOPROP4:RemoveCaches
	{
        /// <summary>
        /// Built once per instance by the DataAccess factory; every method except the nine-argument
        /// GetList goes through it.
        /// </summary>
        private readonly IAUTOPROP4 dal = DataAccess.CreateAUTOPROP4();
		/// <summary>
		/// Hands the key prefix to RemoveCaches; basicKey, used to build every key below, is
		/// inherited from that base class.
		/// </summary>
		public AUTOPROP4():base("AUTOPROP4_")  
		{}
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary> 
        public string Add(Model.AUTOPROP4 model)
        {
            string strResult = dal.Add(model);
            // A null string from dal.Add counts as failure and skips removal; any non-null string,
            // even an empty one, triggers it.
            if (Caches.EnableCache && strResult!=null)
            {
                //移除相关缓存
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return strResult;
        }
        /// <summary>
        /// 批量增加数据(手机2011-03-29新增)
        /// </summary>
        public void Add(List<Model.AUTOPROP4> l)
        {
            // The result of each dal.Add is ignored. If one call throws, rows added before it stay
            // written and the removal below does not run.
            foreach (Model.AUTOPROP4 model in l)
            {
                dal.Add(model); 
            }
            //读取缓存开关，移除相关缓存，防止缓存污染
            if (Caches.EnableCache)
            {
                // Runs once after the loop, even for an empty list or when nothing was added, so a
                // batch of 100 rows costs three removals rather than 300.
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.AUTOPROP4 model)
        {
            // A successful update clears the entry for this code plus the list and count entries;
            // unlike Add and Delete, the max entry is left alone.
            bool result = dal.Update(model);
            if (Caches.EnableCache && result)
            {
                //移除单体缓存
                RemoveModelCache(model.AP4_CODE);
                //移除相关缓存
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }
        /// <summary>
        /// 批量更新数据(手机2011-03-29新增)
        /// </summary>
        public void Update(List<Model.AUTOPROP4> l)
        {
            foreach (Model.AUTOPROP4 model in l)
            {
                bool result = dal.Update(model);
                // Cleared only for rows dal reports as updated, so a row that returns false keeps
                // its cached model.
                if (Caches.EnableCache && result)
                {
                    //移除单体缓存
                    RemoveModelCache(model.AP4_CODE);
                }
            }
            //读取缓存开关，移除相关缓存，防止缓存污染
            if (Caches.EnableCache)
            {
                //移除相关缓存
                RemoveListCache();
                RemoveCountCache();
            }
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string AP4_CODE)
		{
			// Only a true result clears anything; deletion is the one path that also drops the
			// Exists entry for the code, along with every other kind of entry.
			bool result= dal.Delete(AP4_CODE);
            //读取缓存开关，移除相关缓存
            if (Caches.EnableCache && result)
            {
                //移除某对象主键缓存
                RemoveExistsCache(AP4_CODE);
                //移除单体缓存
                RemoveModelCache(AP4_CODE);
                //移除相关缓存
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
		}
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string value in l)
            {
                // Per-code entries are dropped only for codes dal actually deleted; the shared
                // list, max and count entries are cleared once after the loop.
                bool result = dal.Delete(value);
                //读取缓存开关，移除相关缓存
                if (Caches.EnableCache && result)
                {
                    //移除某对象主键缓存
                    RemoveExistsCache(value);
                    //移除单体缓存
                    RemoveModelCache(value);
                }
            }
            //读取缓存开关，移除相关缓存
            if (Caches.EnableCache)
            {
                //移除相关缓存
                RemoveListCache();
                // Reached whenever caching is on, even if no delete succeeded or the list was
                // empty.
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
        #endregion  BasicMethod

		#region  ExtensionMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string AP4_CODE)
		{
            //判断是否启用缓存
            if (!Caches.EnableCache)
                return dal.Exists(AP4_CODE);
            // Built only with caching on, so a null AP4_CODE throws here on ToString, while with
            // caching off it reaches dal unchanged. Example: code "A01" gives basicKey +
            // "Exists_A01".
            string key = basicKey + "Exists_" + AP4_CODE.ToString();
            //从缓存取数据
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (bool)System.Web.HttpRuntime.Cache[key];
            //数据库取数据
            bool result = dal.Exists(AP4_CODE);
            // On a miss, the dal answer is returned as is; this method does not write it to the
            // cache.
            return result;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.AUTOPROP4 GetModel(string AP4_CODE)
		{
            //判断是否启用缓存
            if (!Caches.EnableCache)
                return dal.GetModel(AP4_CODE);
            // Same scheme as Exists but tagged "Model_", so code "A01" maps to basicKey +
            // "Model_A01", the entry Update and Delete clear by code.
            string key = basicKey + "Model_" + AP4_CODE.ToString();
            //从缓存取数据
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (Model.AUTOPROP4)System.Web.HttpRuntime.Cache[key];
            //数据库取数据
            Model.AUTOPROP4 result = dal.GetModel(AP4_CODE);
            return result;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.AUTOPROP4> GetAllList()
        {
            // One fixed key covers the whole table, so any cached full list is shared by all
            // callers.
            string key = basicKey + "List_All";
            //判断是否启用缓存
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.AUTOPROP4>;
            //从缓存取数据
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (List<Model.AUTOPROP4>)System.Web.HttpRuntime.Cache[key];
            //数据库取数据
            List<Model.AUTOPROP4> result = dal.GetList() as List<Model.AUTOPROP4>;
            // The "as" cast yields null if dal.GetList returns some other IList type, so callers
            // must allow for null.
            return result;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.AUTOPROP4> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            // Every argument becomes part of the key. For example, sort "ID", true, condition
            // "x=1", size 20, page 2 gives basicKey + "List_ID_True_x=1_20_2". Differently written
            // but equal conditions get separate entries.
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            //判断是否启用缓存
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP4>;
            //从缓存取数据
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // A hit holds a Model.PageData, and both out values are restored from it so the
                // caller gets the totals of the original query.
                Model.PageData pdata = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pdata.PageCount;
                count = pdata.Count;
                return (List<Model.AUTOPROP4>)pdata.Data;
            }
            //数据库取数据   
            List<Model.AUTOPROP4> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP4>;

            // On a miss, pageCount and count have already been filled by dal; nothing is written
            // to the cache here.
            return result;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.AUTOPROP4> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            // Creates a SQLServerDAL.AUTOPROP4 directly instead of using the factory-built dal,
            // and uses no cache; the table and field names pass through untouched.
            return new SQLServerDAL.AUTOPROP4().GetList(pageSize, pageIndex, TableName, FieldName, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP4>;
		}

		#endregion  ExtensionMethod
	}
}
