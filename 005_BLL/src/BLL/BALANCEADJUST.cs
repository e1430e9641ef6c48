/*
 * Business layer for balance adjustment documents, each made of a header row in BALANCEADJUST and
 * numbered detail rows in BADETAIL. The basic add, update and delete methods forward to the
 * factory-created data object and then drop the affected HttpRuntime cache entries. The read
 * methods answer from that cache when an entry is present. The document methods build several SQL
 * statements as one '|'-separated string, escaping values through SqlText so that a literal pipe
 * cannot split a statement, and then split the string and hand the array to ORDERDOC.Deliver. Each
 * detail's BAD_BALANCE is the customer's current balance plus the adjustment amount, read when the
 * SQL is built.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using Model;
using SQLServerDAL;
using DBUtility;

namespace BLL
{
	/// <summary>
	/// 业务逻辑类BALANCEADJUST 的摘要说明。
	///</summary>
	public class BALANCEADJUST:RemoveCaches
	{
		/// <summary>
		/// Data object from the factory, used by the basic methods and the cached reads; the
		/// extension methods below create SQLServerDAL.BALANCEADJUST directly instead.
		/// </summary>
		private readonly IDAL.IBALANCEADJUST dal=DALFactory.DataAccess.CreateBALANCEADJUST();
		public BALANCEADJUST():base("BALANCEADJUST_"){}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.BALANCEADJUST model)
		{
			// A null id is treated as a failed insert, and the caches are left as they are.
			string id= dal.Add(model);
			if(Caches.EnableCache && id!=null)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
			return id;
		}
		/// <summary>
		/// 增加一批数据
		/// </summary>
		public void Add(List<Model.BALANCEADJUST> l)
		{
			// Results of the single inserts are ignored; when caching is on, the count, max and
			// list caches are cleared once after the loop, even if every insert failed.
			foreach(Model.BALANCEADJUST model in l)
			{
				dal.Add(model);
			}
			if(Caches.EnableCache)
			{
				RemoveCountCache();
				RemoveMaxCache();
				RemoveListCache();
			}
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.BALANCEADJUST model)
		{
			// On success this drops the record's model entry plus the list and count entries;
			// unlike Add and Delete, the max cache is not touched.
			bool isSucess= dal.Update(model);
			if(Caches.EnableCache && isSucess)
			{
				RemoveModelCache(model.BA_ID);
				RemoveListCache();				
				RemoveCountCache();
			}
			return isSucess;
		}
		/// <summary>
		/// 更新一批数据
		/// </summary>
		public void Update(List<Model.BALANCEADJUST> l)
		{
			// Model entries are removed for each row that updates successfully; the list and count
			// caches are cleared once at the end.
			foreach(Model.BALANCEADJUST model in l)
			{
				bool isSucess= dal.Update(model);
				if(Caches.EnableCache && isSucess)RemoveModelCache(model.BA_ID);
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
		public bool Delete(string BA_ID)
		{
			// A successful delete clears every cache kind this class touches: the exists and model
			// entries for the id, then the list, max and count entries.
			bool isSucess= dal.Delete(BA_ID);
			if(Caches.EnableCache && isSucess)
			{
				RemoveExistsCache(BA_ID);				
				RemoveModelCache(BA_ID);				
				RemoveListCache();				
				RemoveMaxCache();
				RemoveCountCache();
			}
			return isSucess;
		}
		/// <summary>
		/// 删除一批数据
		/// </summary>
		public void Delete(List<string> l)
		{
			// Per-id entries are dropped only for ids whose delete succeeded; the shared list, max
			// and count caches are cleared once after the loop.
			foreach(string BA_ID in l)
			{
				bool isSucess= dal.Delete(BA_ID);
				if(Caches.EnableCache && isSucess)
				{
					RemoveExistsCache(BA_ID);					
					RemoveModelCache(BA_ID);				
				}
			}
			if(Caches.EnableCache)
			{
				RemoveListCache();				
				RemoveMaxCache();
				RemoveCountCache();
			}
		}
		#endregion  BasicMethod
		#region  ExtensionMethod
		
        /// <summary>
        /// Paged header query taken straight from the SQL Server class, not through dal and without
        /// caching; recordCount is filled by that call.
        /// </summary>
        public DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount)
        {
            SQLServerDAL.BALANCEADJUST bLL = new SQLServerDAL.BALANCEADJUST();
            return bLL.GetMain(startIndex, pageSize, where, out  recordCount);
        }

        public DataSet GetMainById(string id)
        {
            SQLServerDAL.BALANCEADJUST bLL = new SQLServerDAL.BALANCEADJUST();
            return bLL.GetMainById(id);
        }
		
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string BA_ID)
		{
			// With caching on, the key is basicKey + "Exists_" + id; a hit is cast to bool and a
			// miss goes to dal.Exists. BA_ID must not be null on that path, because ToString is
			// called on it.
			if(!Caches.EnableCache)			{				return dal.Exists(BA_ID);			}			string key=basicKey+"Exists_"+BA_ID.ToString();			if(HttpRuntime.Cache[key]!=null)			{				return (bool)HttpRuntime.Cache[key];			}			bool v=  dal.Exists(BA_ID);			return v;		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.BALANCEADJUST GetModel(string BA_ID)
		{
			// Same lookup pattern with key basicKey + "Model_" + id; a miss returns whatever
			// dal.GetModel yields.
			if(!Caches.EnableCache)			{				return dal.GetModel(BA_ID);			}			string key=basicKey+"Model_"+BA_ID.ToString();			if(HttpRuntime.Cache[key]!=null)			{				return (Model.BALANCEADJUST)HttpRuntime.Cache[key];			}			Model.BALANCEADJUST model=  dal.GetModel(BA_ID);			return model;		}
		/// <summary>
		/// 获得全体数据列表
		/// </summary>
		public List<Model.BALANCEADJUST> GetAllList()
		{
			// Uses the single key basicKey + "List_All"; the as cast returns null if dal returns a
			// list of another type.
			if(!Caches.EnableCache)			{				return dal.GetList() as List<Model.BALANCEADJUST>;			}			string key=basicKey+"List_All";			if(HttpRuntime.Cache[key]!=null)			{				return (List<Model.BALANCEADJUST>)HttpRuntime.Cache[key];			}			List<Model.BALANCEADJUST> li=dal.GetList() as List<Model.BALANCEADJUST>;			return li;		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.BALANCEADJUST> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count)
		{
			// The key joins sort field, sort flag, condition, size and index, e.g. "BA_ID", true,
			// "", 20, 1 give basicKey + "List_BA_ID_True__20_1". A cached PageData supplies
			// pageCount and count, so both out values are set on either path.
			if(!Caches.EnableCache)			{				return dal.GetList(pageSize,pageIndex, fldSort, sort, strCondition, out pageCount, out count)as List<Model.BALANCEADJUST>;			}			string key=basicKey+"List_"+fldSort+"_"+sort.ToString()+"_"+strCondition+"_"+pageSize+"_"+pageIndex;			if(HttpRuntime.Cache[key]!=null)			{				Model.PageData p=(Model.PageData)HttpRuntime.Cache[key];				pageCount= p.PageCount;				count= p.Count;				return (List<Model.BALANCEADJUST>)p.Data;			}			List<Model.BALANCEADJUST> li=dal.GetList(pageSize,pageIndex, fldSort, sort, strCondition, out pageCount, out count)as List<Model.BALANCEADJUST>;			return li;		}

        #region  Method
        /// <summary>
        /// 转义sql字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Null becomes an empty string. Single quotes are doubled, and a pipe becomes a
            // concatenated CHAR(124), so "a|b" inside quotes turns into 'a'+CHAR(124)+'b', which
            // SQL Server rebuilds as a|b without leaving a '|' separator in the batch.
            return value == null ? "" : value.Replace("'", "''").Replace("|", "'+CHAR(124)+'");
        }

        /// <summary>
        /// 获得一个新ID，用来建新订单
        /// </summary>
        /// <returns></returns>
        public string GetNewID()
        {
            // InsertNew and BuildInsertMainSqlString treat a null or empty result as failure.
            return new SQLServerDAL.BALANCEADJUST().GetNewID();
        }

        /// <summary>
        /// 插入一条新记录
        /// </summary>
        /// <param name="dst"></param>
        /// <returns></returns>
        public bool InsertNew(DataSet dst, string user, out string id, string type)
        {
            // Without an ID, nothing is built or executed and id comes back empty.
            string newID = GetNewID();
            if (newID == null || newID == "")
            {
                id = "";
                return false;
            }
            // Called with a fixed code before any SQL is built, so it runs even if Deliver later
            // returns false.
            Common.ADDLSH("300400102");
            StringBuilder strSql = new StringBuilder();

            #region 主表的insert语句
            strSql.Append("insert into BALANCEADJUST(");
            strSql.Append("BA_ID,BA_TYPE,BA_CREATER,BA_CREATEDATE)");
            strSql.Append(" values (");
            strSql.Append("'" + newID + "'");
            strSql.Append(",'" + SqlText(type) + "'");            
            strSql.Append(",'" + SqlText(user) +  "'");
            // DateTime.Now is written as a quoted string in the current culture's date format.
            strSql.Append(",'" + DateTime.Now + "'");
            // Every statement ends with '|', the separator used to split the batch later.
            strSql.Append(")|");
            #endregion

            #region 明细表的insert语句
            // One detail insert per row of the first table; an empty table yields a header with no
            // details.
            for (int i = 0; i < dst.Tables[0].Rows.Count; i++)
            {
                DataSet dsOfBalance = new V_VIP_ACCOUNT().GetBalanceByCustomerId(dst.Tables[0].Rows[i]["BAD_CUSTOMERCODE"].ToString());
                // DQJE_1 of the first returned row is the starting balance, and no row counts as
                // 0.00. For example, a balance of 100.00 and a BAD_AMT of -30 give a BAD_BALANCE
                // of 70.00.
                decimal OldBalance=dsOfBalance.Tables[0].Rows.Count>0?Convert.ToDecimal(dsOfBalance.Tables[0].Rows[0]["DQJE_1"]):0.00m;
                strSql.Append("insert into BADETAIL(");
                strSql.Append("BAD_ID,BAD_DETAILCODE,BAD_CUSTOMERCODE,BAD_AMT,BAD_BALANCE,BAD_NOTE)");
                strSql.Append(" values (");
                strSql.Append("'" + newID + "'");
                // Detail codes are the 1-based row positions, so three rows get '1', '2' and '3'.
                strSql.Append(",'" + Convert.ToString(i + 1) + "'");
                strSql.Append(",'" + SqlText(dst.Tables[0].Rows[i]["BAD_CUSTOMERCODE"].ToString()) + "'");
                strSql.Append("," + Convert.ToDecimal(dst.Tables[0].Rows[i]["BAD_AMT"]) + "");
                strSql.Append("," + (OldBalance + Convert.ToDecimal(dst.Tables[0].Rows[i]["BAD_AMT"])) + "");
                strSql.Append(",'" + SqlText(dst.Tables[0].Rows[i]["BAD_NOTE"].ToString()) + "'");
                strSql.Append(")|");
            }
            #endregion

            string tStrSql = strSql.ToString();
            char[] sep = { '|' };
            // TrimEnd removes the final '|' so that Split leaves no empty last element; a header
            // and two details give three statements.
            string[] sl = tStrSql.TrimEnd(sep).Split(sep);
            // id is set before Deliver runs, so it holds the new ID even when Deliver returns
            // false.
            id = newID;
            return new SQLServerDAL.ORDERDOC().Deliver(sl);
        }

        /// <summary>
        /// Builds, but does not run, an already checked adjustment for one customer: a header with
        /// BA_CHECK 1 and the creator and checker, plus one detail row coded '1'. It returns an
        /// empty string when no ID is available. Otherwise every statement ends in '|', including
        /// the last, so a caller must trim and split on that separator.
        /// </summary>
        public string BuildInsertMainSqlString(string type, string orderId, string creater, string checker,string customerId, decimal amount)
        {
            string newID = GetNewID();
            if (newID == null || newID == "")
            {
                return "";
            }
                Common.ADDLSH("300400102");
                StringBuilder strSql = new StringBuilder();

                #region 主表的insert语句
                strSql.Append("insert into BALANCEADJUST(");
                strSql.Append("BA_ID,BA_RID,BA_TYPE,BA_CREATER,BA_CREATEDATE,BA_CHECK,BA_CHECKER,BA_CHECKDATE)");
                strSql.Append(" values (");
                strSql.Append("'" + newID + "'");
                strSql.Append(",'" + SqlText(orderId) + "'");
                strSql.Append(",'" + SqlText(type) + "'");
                strSql.Append(",'" + SqlText(creater) + "'");
                strSql.Append(",'" + DateTime.Now + "'");
                strSql.Append(",1");
                strSql.Append(",'" + SqlText(checker) + "'");
                strSql.Append(",'" + DateTime.Now + "'");
                strSql.Append(")|");
                #endregion

                #region 明细表的insert语句

                    // The balance is read when the string is built, not when it is executed.
                    DataSet dsOfBalance = new V_VIP_ACCOUNT().GetBalanceByCustomerId(customerId);
                    decimal OldBalance = dsOfBalance.Tables[0].Rows.Count > 0 ? Convert.ToDecimal(dsOfBalance.Tables[0].Rows[0]["DQJE_1"]) : 0.00m;
                    strSql.Append("insert into BADETAIL(");
                    strSql.Append("BAD_ID,BAD_DETAILCODE,BAD_CUSTOMERCODE,BAD_AMT,BAD_BALANCE)");
                    strSql.Append(" values (");
                    strSql.Append("'" + newID + "'");
                    strSql.Append(",'1'");
                    strSql.Append(",'" + SqlText(customerId) + "'");
                    strSql.Append("," + amount);
                    // For example, an old balance of 50.00 and an amount of 20 give a BAD_BALANCE
                    // of 70.00.
                    strSql.Append("," + (OldBalance + amount) );
                    strSql.Append(")|");

                #endregion

            return strSql.ToString();
        }

        //保存修改
        public bool Save(string code, DataSet dst,string note)
        {
            #region 拼接要执行的sql语句
            // Replaces a document's details in a single batch: it updates the header note, deletes
            // every BADETAIL row for code, and reinserts the dataset rows.
            StringBuilder strSql = new StringBuilder();

            #region 更新主表note字段sql语句
            strSql.Append("UPDATE BALANCEADJUST SET BA_NOTE='" + SqlText(note) + "' where BA_ID='" + SqlText(code) + "'");
            strSql.Append("|");
            #endregion

            #region 删除明细表sql语句
            // The delete must precede the inserts in the batch, otherwise the newly inserted rows
            // would be removed as well.
            strSql.Append("delete from BADETAIL where BAD_ID='" + SqlText(code) + "'");
            strSql.Append("|");
            #endregion

            #region 重建明细表sql语句
            // Unlike InsertNew, the detail code comes from each row's BAD_DETAILCODE, and each
            // balance is recomputed from the customer's balance at save time; an empty table
            // leaves the document with no details.
            for (int i = 0; i < dst.Tables[0].Rows.Count; i++)
            {
                DataSet dsOfBalance = new V_VIP_ACCOUNT().GetBalanceByCustomerId(dst.Tables[0].Rows[i]["BAD_CUSTOMERCODE"].ToString());
                decimal OldBalance=dsOfBalance.Tables[0].Rows.Count>0?Convert.ToDecimal(dsOfBalance.Tables[0].Rows[0]["DQJE_1"]):0.00m;
                strSql.Append("INSERT INTO [BADETAIL]([BAD_ID],[BAD_DETAILCODE],[BAD_CUSTOMERCODE],[BAD_AMT],[BAD_BALANCE],[BAD_NOTE])");
					strSql.Append("VALUES('"+SqlText(code)+"','"+SqlText(dst.Tables[0].Rows[i]["BAD_DETAILCODE"].ToString())+"','"+SqlText(dst.Tables[0].Rows[i]["BAD_CUSTOMERCODE"].ToString())+"',"+Convert.ToDecimal(dst.Tables[0].Rows[i]["BAD_AMT"])+","+(OldBalance + Convert.ToDecimal(dst.Tables[0].Rows[i]["BAD_AMT"]))+",'"+SqlText(dst.Tables[0].Rows[i]["BAD_NOTE"].ToString())+"')");
 
                strSql.Append("|");

            }
            #endregion
            #endregion

            string tStrSql = strSql.ToString();
            char[] sep = { '|' };
            // Same trim-and-split as InsertNew; the bool from Deliver is returned unchanged.
            string[] sl = tStrSql.TrimEnd(sep).Split(sep);
            return new SQLServerDAL.ORDERDOC().Deliver(sl);
        }

        /// <summary>
        /// 根据查询条件获取余额调整单
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="where"></param>
        /// <param name="recordCount"></param>
        /// <returns></returns>
        public DataSet GetMainOfCustomer(int startIndex, int pageSize, string where, out int recordCount)
        {
            // Paged query through the SQL Server class, bypassing dal and the cache; recordCount
            // is filled by that call.
            return  new SQLServerDAL.BALANCEADJUST().GetMainOfCustomer(startIndex, pageSize, where, out  recordCount);
        }

        /// <summary>
        /// 根据表头id查询表头信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet GetById(string id)
        {
            return new SQLServerDAL.BALANCEADJUST().GetById(id);
        }
        #endregion
        #endregion  ExtensionMethod


    }
}
