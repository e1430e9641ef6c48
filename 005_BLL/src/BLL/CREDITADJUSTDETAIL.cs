/*
 * Business-layer wrapper for credit adjustment detail rows keyed by a string CAD_ID. Basic
 * operations go to a DALFactory data-access object, and when Caches.EnableCache is on, successful
 * writes clear entries through the RemoveCaches base methods. The read methods look in
 * HttpRuntime.Cache under basicKey-based keys, but on a miss they return the data-layer result
 * without adding it to the cache. CreateTempDataTable and AddDataRowToDataTable work as a pair:
 * the first builds a one-table DataSet with the detail columns, and the second appends a row to
 * that table.
 */
namespace BLL
{
	public class CREDITADJUSTDETAIL:RemoveCaches
	{
		/// <summary>
		/// Data-access object from DALFactory, set once in the constructor.
		/// </summary>
		private readonly IDAL.ICREDITADJUSTDETAIL dal;

		public CREDITADJUSTDETAIL():base("CREDITADJUSTDETAIL_")
		{
			dal = DALFactory.DataAccess.CreateCREDITADJUSTDETAIL();
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		public string Add(Model.CREDITADJUSTDETAIL model)
		{
			string result = dal.Add(model);
			// Add returns a string from the data layer, and a null result counts as failure, which
			// leaves the cache alone.
			if (Caches.EnableCache && result != null)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
			return result;
		}
		/// <summary>
		/// 增加数据
		/// </summary>
		/// <param name="l">数据列表</param>
		public void Add(System.Collections.Generic.List<Model.CREDITADJUSTDETAIL> l)
		{
			// The per-row results are ignored. The count, max and list entries are cleared once
			// after the loop whenever caching is on.
			foreach (var model in l)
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
		public bool Update(Model.CREDITADJUSTDETAIL model)
		{
			var result = dal.Update(model);
			// An update keeps the CAD_ID, so the exists and max entries are kept.
			if (Caches.EnableCache && result)
			{
				RemoveModelCache(model.CAD_ID);
				RemoveListCache();
				RemoveCountCache();
			}
			return result;
		}
		/// <summary>
		/// 更新一批数据
		/// </summary>
		public void Update(System.Collections.Generic.List<Model.CREDITADJUSTDETAIL> l)
		{
			foreach (var model in l)
			{
				var d = dal.Update(model);
				// Only rows whose update succeeded lose their model entry; list and count are
				// cleared once after the loop.
				if (Caches.EnableCache && d) RemoveModelCache(model.CAD_ID);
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
		public bool Delete(string CAD_ID)
		{
			var result = dal.Delete(CAD_ID);
			// A delete also drops the exists entry, so a cached true for this CAD_ID cannot
			// outlive the row.
			if (Caches.EnableCache && result)
			{
				RemoveExistsCache(CAD_ID);
				RemoveModelCache(CAD_ID);
				RemoveListCache();
				RemoveMaxCache();
				RemoveCountCache();
			}
			return result;
		}
		/// <summary>
		/// 删除一批数据
		/// </summary>
		public void Delete(System.Collections.Generic.List<string> l)
		{
			foreach (var row in l)
			{
				// Each successful delete drops its own exists and model entries. The shared
				// entries are cleared once after the loop.
				var result = dal.Delete(row);
				if (Caches.EnableCache && result)
				{
					RemoveExistsCache(row);
					RemoveModelCache(row);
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
		public bool Exists(string CAD_ID)
		{
			if (Caches.EnableCache)
			{
				// With caching on, a null CAD_ID throws NullReferenceException at ToString. For
				// "A1" the key is basicKey + "Exists_A1".
				string key = basicKey + "Exists_" + CAD_ID.ToString();
				if (System.Web.HttpRuntime.Cache[key] != null) return (bool) System.Web.HttpRuntime.Cache[key];
				var result = dal.Exists(CAD_ID);
				// On a miss the data-layer result is returned as is. This method adds nothing to
				// the cache, so a hit needs an entry stored under this key elsewhere.
				return result;
			}
			return dal.Exists(CAD_ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CREDITADJUSTDETAIL GetModel(string CAD_ID)
		{
			if (Caches.EnableCache)
			{
				string key = basicKey + "Model_" + CAD_ID.ToString();
				// Same lookup rule as Exists under the "Model_" key, and a miss is not stored here
				// either.
				if (System.Web.HttpRuntime.Cache[key] != null) return (Model.CREDITADJUSTDETAIL) System.Web.HttpRuntime.Cache[key];
				var result = dal.GetModel(CAD_ID);
				return result;
			}
			return dal.GetModel(CAD_ID);
		}

		/// <summary>
		/// 获得全部数据列表
		/// </summary>
		public System.Collections.Generic.List<Model.CREDITADJUSTDETAIL> GetAllList()
		{
			if (Caches.EnableCache)
			{
				string key = basicKey + "List_All";
				if (System.Web.HttpRuntime.Cache[key] != null) return (System.Collections.Generic.List<Model.CREDITADJUSTDETAIL>) System.Web.HttpRuntime.Cache[key];
				// The as cast yields null if the data layer returns a list of another type.
				var list = dal.GetList() as System.Collections.Generic.List<Model.CREDITADJUSTDETAIL>;
				return list;
			}
			return dal.GetList() as System.Collections.Generic.List<Model.CREDITADJUSTDETAIL>;
		}
		/// <summary>
		/// 获得查询分页数据列表
		/// </summary>
		public System.Collections.Generic.List<Model.CREDITADJUSTDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			if (Caches.EnableCache)
			{
				// Same key layout as other paged lists. A cached entry must be a Model.PageData so
				// the out counts can be restored.
				string[] key = new[] { basicKey, "List_", fldSort, "_", sort.ToString(), "_", strCondition, "_", pageSize.ToString(), "_", pageIndex.ToString() };
				if (System.Web.HttpRuntime.Cache[string.Concat(key)] != null)
				{
					Model.PageData obj = (Model.PageData)System.Web.HttpRuntime.Cache[string.Concat(key)];
					pageCount = obj.PageCount;
					count = obj.Count;
					return (System.Collections.Generic.List<Model.CREDITADJUSTDETAIL>)obj.Data;
				}
				// On a miss the out values come from the data layer, and the page is not cached
				// here.
				var list = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as System.Collections.Generic.List<Model.CREDITADJUSTDETAIL>;
				return list;
			}
			return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as System.Collections.Generic.List<Model.CREDITADJUSTDETAIL>;
		}
        /// <summary>
        /// ID连接获取明细数据
        /// </summary>
        public System.Data.DataSet GetDetailsById(string id)
        {
            // Direct SQL Server data-layer call with no caching.
            return new SQLServerDAL.CREDITADJUSTDETAIL().GetDetailsById(id);
        }

        /// <summary>
        /// GUID获取明细数据
        /// </summary>
        public System.Data.DataSet GetDetails(string id)
        {
            return new SQLServerDAL.CREDITADJUSTDETAIL().GetDetails(id);
        }

        /// <summary>
        /// 向DataSet中的DataTable添加数据行
        /// </summary>
        public System.Data.DataSet AddDataRowToDataTable(System.Data.DataSet dst, string detailCode,
            string customerCode, string customerName)
        {

            // The DataSet must hold, as its first table, the columns made by CreateTempDataTable.
            // Otherwise the named indexers throw. The same DataSet is changed in place and
            // returned.
            System.Data.DataRow dr = dst.Tables[0].NewRow();
            //列值自定义添加
            dr["CAD_DETAILCODE"] = detailCode;
            dr["CAD_CUSTOMERCODE"] = customerCode;
            dr["GKMC"] = customerName;
            // A new row starts with a zero amount and an empty note, so the caller fills them in
            // later.
            dr["CAD_AMT"] = 0;
            dr["CAD_NOTE"] = "";
            dst.Tables[0].Rows.Add(dr);
            return dst;
        }

        /// <summary>
        /// 创建临时DataTable
        /// </summary>
        public System.Data.DataSet CreateTempDataTable()
        {
            //创建表模式（列）
            System.Data.DataTable dt = new System.Data.DataTable();
            // Builds the column layout AddDataRowToDataTable writes to. Four columns are strings,
            // and CAD_AMT is Decimal so amounts keep exact decimal values.
            System.Data.DataColumn dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CAD_DETAILCODE";
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CAD_CUSTOMERCODE";
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "GKMC";
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Decimal");
            dc.ColumnName = "CAD_AMT";
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CAD_NOTE";
            dt.Columns.Add(dc);

            // The table is wrapped in a new DataSet, so the callers' Tables[0] is this table.
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add(dt);
            return ds;
        }
	}
}
