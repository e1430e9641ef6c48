/*
 * Adds an optional cache layer in front of the CollocationArticle data-access object, keyed by
 * ArticleID. Writes go to dal and, if Caches.EnableCache is on and the write reports success (or,
 * for the list forms, after the loop), call the inherited removal helpers. Reads look up
 * HttpRuntime.Cache under keys built from basicKey and return a hit, otherwise dal's result. Two
 * extra methods, for a new article id and a DataSet page, go straight to
 * SQLServerDAL.CollocationArticle and bypass both the factory and the cache.
 */
using System.Data;
using System.Collections.Generic;
using IDAL;
using DALFactory;
using System.Web;
using System.Web.Caching;
using CacheDependencyFactory;
 
namespace BLL
{
	/// <summary>
	/// CollocationArticle
	/// </summary>
	public class CollocationArticle:RemoveCaches
	{
        /// <summary>
        /// Factory-built and held for the life of the instance; used by all methods in the
        /// BasicMethod and ExtensionMethod regions.
        /// </summary>
        private readonly ICollocationArticle dal = DataAccess.CreateCollocationArticle();
		/// <summary>
		/// The prefix handed to the base class keeps these keys apart from those of other entity
		/// classes sharing the same runtime cache.
		/// </summary>
		public CollocationArticle():base("CollocationArticle_")  
		{}
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary> 
        public string Add(Model.CollocationArticle model)
        {
            string strResult = dal.Add(model);
            // Success means a non-null id string from dal.Add; a null skips cache removal and is
            // returned to the caller unchanged.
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
        public void Add(List<Model.CollocationArticle> l)
        {
            foreach (Model.CollocationArticle model in l)
            {
                // The returned id is discarded, so a batch caller cannot learn the new ids or
                // which rows failed.
                dal.Add(model); 
            }
            //读取缓存开关，移除相关缓存，防止缓存污染
            if (Caches.EnableCache)
            {
                // Cleared once per batch whenever caching is on, whatever the individual adds
                // returned.
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CollocationArticle model)
        {
            // Uses model.ArticleID to find the single-model entry, so the model must carry the id
            // of the row being updated.
            bool result = dal.Update(model);
            if (Caches.EnableCache && result)
            {
                //移除单体缓存
                RemoveModelCache(model.ArticleID);
                //移除相关缓存
                RemoveListCache();
                // Update leaves the max entry in place; only Add and Delete clear it.
                RemoveCountCache();
            }
            return result;
        }
        /// <summary>
        /// 批量更新数据(手机2011-03-29新增)
        /// </summary>
        public void Update(List<Model.CollocationArticle> l)
        {
            foreach (Model.CollocationArticle model in l)
            {
                bool result = dal.Update(model);
                // Per-row clearing only for rows dal says it updated; list and count entries are
                // cleared once after the loop.
                if (Caches.EnableCache && result)
                {
                    //移除单体缓存
                    RemoveModelCache(model.ArticleID);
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
		public bool Delete(string ArticleID)
		{
			// Delete clears the Exists, model, list, max and count entries, but only when dal
			// returns true.
			bool result= dal.Delete(ArticleID);
            //读取缓存开关，移除相关缓存
            if (Caches.EnableCache && result)
            {
                //移除某对象主键缓存
                RemoveExistsCache(ArticleID);
                //移除单体缓存
                RemoveModelCache(ArticleID);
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
                // A false result for one id leaves that id's Exists and model entries in place,
                // and the loop continues with the next id.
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
                // Runs once after the loop when caching is on, even if every delete failed.
                RemoveMaxCache();
                RemoveCountCache();
            }
        }
        #endregion  BasicMethod

		#region  ExtensionMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ArticleID)
		{
            //判断是否启用缓存
            if (!Caches.EnableCache)
                return dal.Exists(ArticleID);
            // ArticleID.ToString() throws on a null id, but only with caching on. Id "42" gives
            // basicKey + "Exists_42".
            string key = basicKey + "Exists_" + ArticleID.ToString();
            //从缓存取数据
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (bool)System.Web.HttpRuntime.Cache[key];
            //数据库取数据
            bool result = dal.Exists(ArticleID);
            // A miss returns the database answer without writing it to the cache in this method.
            return result;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CollocationArticle GetModel(string ArticleID)
		{
            //判断是否启用缓存
            if (!Caches.EnableCache)
                return dal.GetModel(ArticleID);
            // A cached entry is cast straight to Model.CollocationArticle; an entry of another
            // type under this key would throw InvalidCastException.
            string key = basicKey + "Model_" + ArticleID.ToString();
            //从缓存取数据
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (Model.CollocationArticle)System.Web.HttpRuntime.Cache[key];
            //数据库取数据
            Model.CollocationArticle result = dal.GetModel(ArticleID);
            return result;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.CollocationArticle> GetAllList()
        {
            // Built before the switch check, unlike Exists and GetModel, but only used when
            // caching is on.
            string key = basicKey + "List_All";
            //判断是否启用缓存
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.CollocationArticle>;
            //从缓存取数据
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (List<Model.CollocationArticle>)System.Web.HttpRuntime.Cache[key];
            //数据库取数据
            List<Model.CollocationArticle> result = dal.GetList() as List<Model.CollocationArticle>;
            // Null if dal.GetList returns a list type other than List<Model.CollocationArticle>,
            // because of the "as" cast.
            return result;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.CollocationArticle> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            // The key joins sort field, direction, condition, page size and page index with
            // underscores, so page 1 and page 2 of the same query are cached separately.
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            //判断是否启用缓存
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CollocationArticle>;
            //从缓存取数据
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // Restores both out values from the cached PageData so the method meets C#'s rule
                // that out parameters are set on every return path.
                Model.PageData pdata = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pdata.PageCount;
                count = pdata.Count;
                return (List<Model.CollocationArticle>)pdata.Data;
            }
            //数据库取数据   
            List<Model.CollocationArticle> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.CollocationArticle>;

            // On a miss, pageCount and count hold dal's values and the page is not stored.
            return result;
		}
		#endregion  ExtensionMethod

        /// <summary>
        /// Asks SQLServerDAL for the next article id; no cache is read or cleared.
        /// </summary>
        public string GetNewArticleId()
        {
            return new SQLServerDAL.CollocationArticle().GetNewArticleId();
        }

        /// <summary>
        /// Returns a DataSet page starting at startIndex instead of a page number, with the total
        /// in recordCount; the where text reaches the data layer unchanged.
        /// </summary>
        public DataSet GetCollocationArticle(int startIndex, int pageSize, string where, out int recordCount)
        {
            return new SQLServerDAL.CollocationArticle().GetCollocationArticle(startIndex, pageSize, where, out recordCount);
        }
	}
}
