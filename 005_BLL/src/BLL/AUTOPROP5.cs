/*
 * Wraps the factory-made AUTOPROP5 data access object in a business layer that reads from and
 * clears System.Web.HttpRuntime.Cache. Writes go to dal first. Only when caching is enabled and
 * the write reports success do they clear related entries through the RemoveCaches base class.
 * Reads build a key from basicKey, an operation tag and the arguments, check the cache, and fall
 * back to dal on a miss. One extra paged query skips both the factory and the cache and calls the
 * SQL Server class directly.
 */
using System.Collections.Generic;
using IDAL;
using DALFactory;
using SQLServerDAL;

namespace BLL
{
	/// <summary>
	/// AUTOPROP5
	/// </summary>
	public class AUTOPROP5:RemoveCaches
	{
		/// <summary>
		/// Created once per instance through the DataAccess factory, and used by every method
		/// except the extended GetList overload.
		/// </summary>
		private readonly IAUTOPROP5 dal=DataAccess.CreateAUTOPROP5();
		public AUTOPROP5():base("AUTOPROP5_")
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.AUTOPROP5 model)
		{
			string result=dal.Add(model);
			// A null key from dal counts as a failed insert, so nothing is cleared. A new row can
			// change the count, the maximum and any list, so those three groups go. Model and
			// exists entries are left alone.
			if(Caches.EnableCache && result!= null)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
			return result;
		}
		
		/// <summary>
		/// 批量增加数据
		/// <summary>
		public void Add(List<Model.AUTOPROP5> l)
		{
			// Each item is inserted on its own and the returned keys are ignored. If one call
			// throws, the loop stops after the earlier inserts have already been sent.
			foreach(Model.AUTOPROP5 i in l)
			{
				dal.Add(i);
			}
			// Runs once after the loop, even for an empty list or when every insert returned null.
			if(Caches.EnableCache)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
		}

		/// <summary>
		/// 修改一条数据
		/// </summary>
		public bool Update(Model.AUTOPROP5 model)
		{
			bool result=dal.Update(model);
			// An update keeps the key, so exists and max entries stay. Only this key's model entry
			// and the list and count groups are cleared.
			if(Caches.EnableCache && result)
			{
				RemoveModelCache(model.AP5_CODE);
				RemoveListCache();
				RemoveCountCache();
			}
			return result;
		}
		/// <summary>
		/// 批量更新数据
		/// <summary>
		public void Update(List<Model.AUTOPROP5> l)
		{
			foreach(Model.AUTOPROP5 i in l)
			{
				bool result=dal.Update(i);
				// Only items that dal reports as updated lose their model entry. The list and
				// count groups are cleared once, after the whole batch.
				if(Caches.EnableCache && result)
				RemoveModelCache(i.AP5_CODE);
			}
			if(Caches.EnableCache)
			{
				RemoveListCache();
				RemoveCountCache();
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string AP5_CODE)
		{
			bool result=dal.Delete(AP5_CODE);
			// A delete clears every group tied to the row: its exists and model entries by key,
			// then list, max and count.
			if(Caches.EnableCache&&result)
			{
				RemoveExistsCache(AP5_CODE);
				RemoveModelCache(AP5_CODE);
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
			return result;
		}

		/// <summary>
		/// 批量删除数据
		/// <summary>
		public void Delete(List<string> l)
		{
			foreach(string i in l)
			{
				bool result=dal.Delete(i);
				// Per-key entries are removed only for codes that dal deleted. The shared groups
				// are cleared once afterwards, whether or not any delete succeeded.
				if(Caches.EnableCache && result)
				{
					RemoveExistsCache(i);
					RemoveModelCache(i);
				}
			}
			if(Caches.EnableCache)
			{
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string AP5_CODE)
		{
			// With caching off, the answer always comes straight from dal. With caching on, a null
			// code throws at ToString before any lookup.
			if(!Caches.EnableCache)return dal.Exists(AP5_CODE);
			// For code "A01" the key is basicKey followed by "Exists_A01".
			string cache_key=basicKey+"Exists_"+AP5_CODE.ToString();
			// A hit is unboxed as bool, so the entry under this key must hold a bool or the cast
			// throws.
			if(System.Web.HttpRuntime.Cache[cache_key]!=null)return (bool)System.Web.HttpRuntime.Cache[cache_key];
			else
			{
				bool result = dal.Exists(AP5_CODE);
				return result;
			}
		}
		/// <summary>
		/// 得到数据对象
		/// </summary>
		public Model.AUTOPROP5 GetModel(string AP5_CODE)
		{
			if(!Caches.EnableCache)return dal.GetModel(AP5_CODE);
			string cache_key=basicKey+"Model_"+AP5_CODE.ToString();
			if(System.Web.HttpRuntime.Cache[cache_key]!=null)
			return (Model.AUTOPROP5)System.Web.HttpRuntime.Cache[cache_key];
			else
			{
				Model.AUTOPROP5 result=dal.GetModel(AP5_CODE);
					
				// A null from dal falls through to the final return null, so a missing row gives
				// null on either path.
				if(result!=null)
				return result;
			}
		    return null;
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public List<Model.AUTOPROP5> GetAllList()
		{
			// The as cast yields null if dal returns a collection that is not a
			// List<Model.AUTOPROP5>.
			if(!Caches.EnableCache)return dal.GetList() as List<Model.AUTOPROP5>;
			string cache_key=basicKey+"List_All";
			if(System.Web.HttpRuntime.Cache[cache_key]!=null)
			return (List<Model.AUTOPROP5>)System.Web.HttpRuntime.Cache[cache_key];
			else
			{
				List<Model.AUTOPROP5> result=dal.GetList() as List<Model.AUTOPROP5>;
				return result;
			}
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.AUTOPROP5> GetList(int pageSize, int pageIndex,string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			if(!Caches.EnableCache)return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP5>;
			// Every argument goes into the key, so each sort, filter and page has its own entry.
			// For fldSort "AP5_CODE", sort true, strCondition "1=1", pageSize 20 and pageIndex 3,
			// the key ends in "List_AP5_CODE_True_1=1_20_3".
			string cache_key=basicKey+"List_"+fldSort+"_"+sort.ToString()+"_"+strCondition+"_"+pageSize.ToString()+"_"+pageIndex.ToString();
			if(System.Web.HttpRuntime.Cache[cache_key]!=null)
			{
				// A hit must hold a Model.PageData. Its PageCount and Count fill the out
				// parameters, and its Data is cast back to the list.
				Model.PageData P=(Model.PageData)System.Web.HttpRuntime.Cache[cache_key];
				pageCount=P.PageCount;
				count=P.Count;
				return (List<Model.AUTOPROP5>)P.Data;
			}
			else
			{
				List<Model.AUTOPROP5> result=dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP5>;
				return result;
			}
		}

		#endregion  基本方法
		#region  扩展方法

        /// <summary>
        /// 根据条件 获取产品编码列表
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="TableName"></param>
        /// <param name="FieldName"></param>
        /// <param name="fldSort"></param>
        /// <param name="sort"></param>
        /// <param name="strCondition"></param>
        /// <param name="pageCount"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public List<Model.AUTOPROP5> GetList(int pageSize, int pageIndex,string TableName,string FieldName,string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // Builds a fresh SQLServerDAL.AUTOPROP5 on each call, so this overload uses neither
            // the factory-made dal nor the cache. The table and field names go through unchanged.
            return new SQLServerDAL.AUTOPROP5().GetList(pageSize, pageIndex, TableName, FieldName, fldSort, sort, strCondition, out pageCount, out count) as List<Model.AUTOPROP5>;
        }

		#endregion  扩展方法

    }
}
