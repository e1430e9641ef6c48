/*
 * Business-layer wrapper over the BADETAIL data-access object. Writes go straight to dal. When
 * Caches.EnableCache is on, each write then drops the related HttpRuntime.Cache entries through
 * the RemoveCaches helpers. Reads check the cache first under keys built from basicKey, and on a
 * miss they return whatever dal gives without storing it. A separate group of methods builds an
 * in-memory DataSet of detail rows. Three detail queries call SQLServerDAL.BADETAIL directly
 * instead of the factory-made dal.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Maticsoft.Common;
using SQLServerDAL;

namespace BLL
{
    /// <summary>
    /// BADETAIL
    /// </summary>
	public partial class BADETAIL:RemoveCaches
	{
		/// <summary>
		/// Created through DALFactory, so the concrete data-access class is chosen there; every
		/// CRUD and list method below routes through this one instance.
		/// </summary>
		private readonly IDAL.IBADETAIL dal=DALFactory.DataAccess.CreateBADETAIL();
        /// <summary>
        /// The "BADETAIL_" prefix is handed to RemoveCaches, so the cache keys and removals for
        /// this entity are kept apart from those of other entities.
        /// </summary>
        public BADETAIL() : base("BADETAIL_") { }
		#region  BasicMethod

		#region  ExtensionMethod
        #endregion

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.BADETAIL model)
		{
            // Cache entries are cleared only when dal returns a non-null result. Count, max and
            // list entries are dropped because a new row can change all three, while the per-id
            // model and exists entries are left in place.
            string ret = dal.Add(model);
            if (Maticsoft.Common.Caches.EnableCache && ret != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return ret;
		}

		/// <summary>
		/// 增加一组数据
		/// </summary>
		public void Add(List<Model.BADETAIL> l)
		{
			// Each row is inserted separately and its result is ignored. The three cache groups
			// are cleared once after the loop, even if some inserts failed or the list was empty.
			foreach (Model.BADETAIL model in l)
			{
				dal.Add(model);
			}
            if (Maticsoft.Common.Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.BADETAIL model)
		{
			// A successful update clears the cached model for this BAD_ID plus the list and count
			// entries. Exists and max entries are left alone.
			bool ret=dal.Update(model);
            if (Maticsoft.Common.Caches.EnableCache && ret)
            {
                RemoveModelCache(model.BAD_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return ret;
		}
		/// <summary>
		/// 更新一组数据
		/// </summary>
		public void Update(List<Model.BADETAIL> l)
		{
			bool ret;
			foreach (Model.BADETAIL model in l)
			{
				// Only items whose update succeeded lose their model entry. List and count entries
				// are cleared once after the loop, however many items succeeded.
				ret=dal.Update(model);
				if (Maticsoft.Common.Caches.EnableCache && ret)
					RemoveModelCache(model.BAD_ID);
			}
			if (Maticsoft.Common.Caches.EnableCache)
			{
				RemoveListCache();
				RemoveCountCache();
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string BAD_ID)
		{
			// This is the only single-row write that clears all five cache groups, because
			// removing a row can change existence, the model, lists, max and count.
			bool ret=dal.Delete(BAD_ID);
            if (Maticsoft.Common.Caches.EnableCache && ret)
            {
                RemoveExistsCache(BAD_ID);
                RemoveModelCache(BAD_ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return ret;
		}
		/// <summary>
		/// 删除一组数据
		/// </summary>
		public void Delete(List<string> l)
		{
			bool ret;
			foreach (string BAD_ID in l)
			{
				// Per-id exists and model entries are removed only for successful deletes. The
				// shared list, max and count entries are cleared once at the end.
				ret=dal.Delete(BAD_ID);
				if(Maticsoft.Common.Caches.EnableCache && ret)
				{
					RemoveExistsCache(BAD_ID);
					RemoveModelCache(BAD_ID);
				}
			}
			if (Maticsoft.Common.Caches.EnableCache)
			{
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string BAD_ID)
		{
            if (!Caches.EnableCache)
                return dal.Exists(BAD_ID);

            // Key example: BAD_ID "A01" gives basicKey + "Exists_A01". A cached false is a boxed
            // bool and therefore not null, so it is returned from the cache just like true.
            string cacheKey = basicKey + "Exists_" + BAD_ID.ToString();
            if (HttpRuntime.Cache[cacheKey] != null)
                return (bool)HttpRuntime.Cache[cacheKey];

            // On a miss the dal answer is returned directly and is not written to the cache here.
            bool model = dal.Exists(BAD_ID);

			return model;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.BADETAIL GetModel(string BAD_ID)
		{
            if (!Caches.EnableCache)
                return dal.GetModel(BAD_ID);

            // Same key scheme as Exists, with "Model_" in place of "Exists_". A null BAD_ID throws
            // at ToString before any lookup.
            string cacheKey = basicKey + "Model_" + BAD_ID.ToString();
            if (HttpRuntime.Cache[cacheKey] != null)
                return (Model.BADETAIL)HttpRuntime.Cache[cacheKey];

            Model.BADETAIL model = dal.GetModel(BAD_ID);

			return model;
		}

        public List<Model.BADETAIL> GetAllList()
        {
            // Here the EnableCache test sits inside the cache check, so with caching off the
            // lookup is skipped and dal is queried.
            string cacheKey = basicKey + "List_All";

            if (Caches.EnableCache && HttpRuntime.Cache[cacheKey] != null)
            {
                return (List<Model.BADETAIL>)HttpRuntime.Cache[cacheKey];
            }

            object objModel = dal.GetList();

            // The as cast yields null rather than throwing if dal.GetList returns some other type.
            return objModel as List<Model.BADETAIL>;
        }

        public List<Model.BADETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
            // Every query parameter is part of the key. For example, fldSort "BAD_ID", sort true,
            // an empty condition, pageSize 10 and pageIndex 2 give basicKey +
            // "List_BAD_ID_True__10_2"; changing any one of them gives a different entry.
            string cacheKey = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();

            if (!Maticsoft.Common.Caches.EnableCache)
            {
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.BADETAIL>;
            }

            if (HttpRuntime.Cache[cacheKey] != null)
            {
                // A cached page is a Model.PageData, so both out values are restored from it along
                // with the rows.
                Model.PageData pd = (Model.PageData)HttpRuntime.Cache[cacheKey];
                pageCount = pd.PageCount;
                count = pd.Count;
                return (List<Model.BADETAIL>)pd.Data;
            }

            // On a miss, pageCount and count come straight from dal through the out parameters.
            List<Model.BADETAIL> m = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.BADETAIL>;

            return m;

		}

        //创建用来存储临时数据的数据集
        public DataSet CreateTempDataTable()
        {
            // The table has six columns: four strings for the detail code, customer code, GKMC and
            // byzd5, then a decimal amount and a string note. AddDataRowToDataTable writes to
            // these names and expects this table at index 0.
            DataTable dt = new DataTable();
            DataColumn dtcod = new DataColumn();
            dtcod.DataType = System.Type.GetType("System.String");
            dtcod.ColumnName = "BAD_DETAILCODE";
            dt.Columns.Add(dtcod);
            dtcod = new DataColumn();
            dtcod.DataType = System.Type.GetType("System.String");
            dtcod.ColumnName = "BAD_CUSTOMERCODE";
            dt.Columns.Add(dtcod);
            dtcod = new DataColumn();
            dtcod.DataType = System.Type.GetType("System.String");
            dtcod.ColumnName = "GKMC";
            dt.Columns.Add(dtcod);
            dtcod = new DataColumn();
            dtcod.DataType = System.Type.GetType("System.String");
            dtcod.ColumnName = "byzd5";
            dt.Columns.Add(dtcod);
            dtcod = new DataColumn();
            dtcod.DataType = System.Type.GetType("System.Decimal");
            dtcod.ColumnName = "BAD_AMT";
            dt.Columns.Add(dtcod);
            dtcod = new DataColumn();
            dtcod.DataType = System.Type.GetType("System.String");
            dtcod.ColumnName = "BAD_NOTE";
            dt.Columns.Add(dtcod);

            DataSet dst = new DataSet();
            dst.Tables.Add(dt);

            return dst;
        }

        //添加数据到临时的数据集
        public DataSet AddDataRowToDataTable(DataSet dst, string detailCode, string customerCode, string customerName, string nickName)
        {
            // The dataset must already hold the table from CreateTempDataTable at index 0. The
            // same DataSet instance is filled and returned.
            DataRow dr = dst.Tables[0].NewRow();
            dr["BAD_DETAILCODE"] = detailCode;
            dr["BAD_CUSTOMERCODE"] = customerCode;
            dr["GKMC"] = customerName;
            // "BYZD5" still finds the "byzd5" column because DataColumnCollection name lookup
            // falls back to a case-insensitive match.
            dr["BYZD5"] = nickName;
            // The amount starts at 0 and the note at an empty string; the int 0 is stored in the
            // decimal column.
            dr["BAD_AMT"] = 0;
            dr["BAD_NOTE"] = "";
            dst.Tables[0].Rows.Add(dr);
            return dst;
        }

        public DataSet GetDetailsById(string id)
        {
            // These three queries create SQLServerDAL.BADETAIL directly rather than using dal, and
            // they neither read nor clear any cache entry.
            SQLServerDAL.BADETAIL badetail = new SQLServerDAL.BADETAIL();
            return (badetail.GetDetailsById(id));
        }

        public DataSet GetDetails(string id)
        {
            SQLServerDAL.BADETAIL badetail = new SQLServerDAL.BADETAIL();
            return badetail.GetDetails(id);
        }

        public DataSet GetDetailsByIdAndCustomerId(string id, string customerId)
        {
            SQLServerDAL.BADETAIL badetail = new SQLServerDAL.BADETAIL();
            return badetail.GetDetailsByIdAndCustomerId(id, customerId);
        }
		#endregion  BasicMethod
	}
}
