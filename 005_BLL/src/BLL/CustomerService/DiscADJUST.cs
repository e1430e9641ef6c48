/*
 * Reads the level-change rules and every member, builds upgrade detail rows in a temporary
 * DataSet, and saves them as one adjustment document. Each rule is checked against the member's
 * stored points (DQJF) and against points summed for the current month or week. Rows are saved
 * through a list of SQL statements that are joined with '|' and then split, so every value is
 * escaped before it is put in the text. The basic CRUD methods go through the IDISCADJUST data
 * layer and, when Caches.EnableCache is on, clear the cache keys that the change could make stale.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Collections.Generic;
using System.Web;
using IDAL;
using DBUtility;//Please add references

namespace BLL
{
    /// <summary>
    /// 会员手动升级业务逻辑类DISCADJUST 的摘要说明。
    /// </summary>
    public class DISCADJUST : RemoveCaches
    {
        /// <summary>
        /// Data-access object used by the basic CRUD and cached reads; the document-level methods
        /// further down create SQLServerDAL.DISCADJUST directly instead.
        /// </summary>
        private readonly IDISCADJUST dal = DALFactory.DataAccess.CreateDISCADJUST();
        /// <summary>
        /// The prefix handed to RemoveCaches is the start of every cache key this class builds
        /// through basicKey.
        /// </summary>
        public DISCADJUST() : base("DISCADJUST_") {}

        #region  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 增加一条新的数据
        /// </summary>
        public string Add(Model.DISCADJUST model)
        {
            // A null id means the insert did not happen, so the caches are cleared only when an id
            // comes back.
            string id = dal.Add(model);
            if (Caches.EnableCache && id != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }

            return id;
        }

        /// <summary>
        /// Results of the single inserts are not checked, so the caches are cleared once after the
        /// loop even if every insert failed.
        /// </summary>
        public void Add(List<Model.DISCADJUST> list)
        {
            foreach (Model.DISCADJUST model in list)
            {
                dal.Add(model);
            }
            // A new record changes the row count, the maximum and every cached list, but no cached
            // single model, so the model and exists keys are left alone.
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
        public bool Update(Model.DISCADJUST model)
        {
            // On success only this record's model entry and the list and count caches are cleared;
            // the exists and max entries are kept, since an update leaves the set of ids
            // unchanged.
            bool result = dal.Update(model);
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.DA_ID);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// Model entries are cleared per record as each update succeeds, while the shared list and
        /// count caches are cleared once after the loop.
        /// </summary>
        public void Update(List<Model.DISCADJUST> list)
        {
            foreach (Model.DISCADJUST model in list)
            {
                bool result = dal.Update(model);
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.DA_ID);
            }
            // Runs whether or not any single update succeeded.
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DA_ID)
        {
            // A delete touches every cache kind: this id's exists and model entries plus the list,
            // max and count caches.
            bool result = dal.Delete(DA_ID);
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(DA_ID);
                RemoveModelCache(DA_ID);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }
        /// <summary>
        /// Per-id entries are cleared only for deletes that succeeded; the shared caches are
        /// cleared once at the end.
        /// </summary>
        public void Delete(List<string> list)
        {
            foreach (string id in list)
            {
                bool result = dal.Delete(id);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(id);
                    RemoveModelCache(id);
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
        public bool Exists(string DA_ID)
        {
            // With caching off, every read goes straight to the data layer.
            if (!Caches.EnableCache)
                return dal.Exists(DA_ID);

            // The key for DA_ID "A1" is basicKey + "Exists_A1", the same text that
            // RemoveExistsCache receives for that id.
            var key = basicKey + "Exists_" + DA_ID.ToString();
            if (HttpRuntime.Cache[key] != null)
                return (bool)HttpRuntime.Cache[key];

            bool result = dal.Exists(DA_ID);
            return result;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.DISCADJUST GetModel(string DA_ID)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(DA_ID);

            var key = basicKey + "Model_" + DA_ID.ToString();
            // A cached entry is returned as it is; otherwise the data layer is queried and its
            // result is returned.
            if (HttpRuntime.Cache[key] != null)
                return (Model.DISCADJUST)HttpRuntime.Cache[key];

            var model = dal.GetModel(DA_ID);
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.DISCADJUST> GetAllList()
        {
            // GetList's result is cast with 'as', so if the data layer returns another collection
            // type the caller gets null.
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.DISCADJUST>;

            var key = basicKey + "List_All";
            if (HttpRuntime.Cache[key] != null)
                return (List<Model.DISCADJUST>)HttpRuntime.Cache[key];

            var result = dal.GetList() as List<Model.DISCADJUST>;
            return result;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.DISCADJUST> GetList(int pageSize, int pageIndex, string fldSort, bool sort,
            string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.DISCADJUST>;

            // The key joins every paging input; sorting "DA_ID" ascending with an empty condition,
            // 20 rows per page, page 1, gives basicKey + "List_DA_ID_True__20_1".
            var key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (HttpRuntime.Cache[key] != null)
            {
                // A cached page is a PageData entry holding both out values and the rows, so the
                // out parameters are filled from it without a query.
                var obj = (Model.PageData)HttpRuntime.Cache[key];
                pageCount = obj.PageCount;
                count = obj.Count;
                return (List<Model.DISCADJUST>)(object)obj.Data;
            }

            var result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.DISCADJUST>;
            return result;
        }

        /// <summary>
        /// 员工手动升级审批
        /// </summary>
        public bool UserArrangeLeave(string user)
        {
            // Receives the new document number from InsertNew; it is not used after that call.
            string id = "";
            //获取临时表数据
            DataSet ds = new BLL.DISCADJUSTDETAIL().CreateTempDataTable();
            // Null comes back only when there are no rules, and that case counts as a failure.
            ds = SetValueOfDataTable(ds, user);
            if (ds == null) return false;
            // InsertNew runs only when at least one member qualified, so no empty document header
            // is ever written.
            if (ds.Tables[0].Rows.Count > 0 && new BLL.DISCADJUST().InsertNew(ds, user, out id))
            {
                return true;
            }
            // Reached when there were no rows (true, nothing to approve) or when InsertNew failed
            // (false).
            return ds.Tables[0].Rows.Count == 0;
        }

        /// <summary>
        /// 根据手动升级类型 判断会员积分数 与升级积分数区间  插入临时表中 on 2013-07-12
        /// </summary>
        private DataSet SetValueOfDataTable(DataSet dst, string user)
        {
            // 读取 手动升级规则调整
            List<Model.LEVELCHANGECOND> list = new BLL.LEVELCHANGECOND().GetAllList();
            // Every rule below is checked against this one member list.
            DataSet gk = new SQLServerDAL.LEVELCHANGECOND().GetAllUser();                     //所有会员
            int m = 0;
            // Without rules there is nothing to compare, so the caller gets null instead of an
            // empty table.
            if (list.Count <= 0) return null;
            for (int k = 0; k < list.Count; k++)
            {
                String sql = "";
                // LCC_ADDTIME "0" sums IntegralWasteBook over the current calendar month (DateDiff
                // in months equal to 0); "1" sums over the current week (DateDiff in weeks equal
                // to 0).
                if (list[k].LCC_ADDTIME == "0")     //累计
                {
                    if (list[k].LCC_TYPE == "0")        //消费
                    {
                        // Each result row is one intergalextendattribute1 value with its summed
                        // intergalrange in zvalue; GetIntervalJF_ByUserDM searches these rows by
                        // member code.
                        sql = "select intergalextendattribute1, sum(intergalrange) as zvalue   from IntegralWasteBook " +
                              "where  DateDiff(mm, intergaldatetime, GetDate()) = 0 group by intergalextendattribute1 ";
                    }
                    else if (list[k].LCC_TYPE == "1")         //积分
                    {

                    }
                }
                else if (list[k].LCC_ADDTIME == "1")     //增量
                {
                    if (list[k].LCC_TYPE == "0")        //消费
                    {
                        // For "1" rules both LCC_TYPE values build the same weekly sum query.
                        sql ="select intergalextendattribute1, sum(intergalrange) as zvalue   from IntegralWasteBook " +
                        " where  DateDiff(wk, intergaldatetime, GetDate()) = 0 group by intergalextendattribute1 ";
                    }
                    else if (list[k].LCC_TYPE == "1")         //积分
                    {
                        sql = "select intergalextendattribute1, sum(intergalrange) as zvalue   from IntegralWasteBook" +
                        " where  DateDiff(wk, intergaldatetime, GetDate()) = 0 group by intergalextendattribute1 ";
                    }
                }
                //计算本月积分
                DataSet ds = new SQLServerDAL.LEVELCHANGECOND().GetJFByType(sql);
               
                // Every member is checked against the current rule, so one member can get up to
                // two rows per rule and more across several rules.
                for (int i = 0; i < gk.Tables[0].Rows.Count; i++)
                {
                    string GKDM = gk.Tables[0].Rows[i]["GKDM"].ToString();
                    string GKMC = gk.Tables[0].Rows[i]["GKMC"].ToString();
                    string CardDM = gk.Tables[0].Rows[i]["CardDM"].ToString();
                    string DQJF = gk.Tables[0].Rows[i]["DQJF"].ToString();
                    // Members with no card level or no stored points are skipped for both checks.
                    if (CardDM == "" || DQJF == "") continue;

                        //手动积分
                        string time = list[k].LCC_ADDTIME;
                        string type = list[k].LCC_TYPE;
                        decimal jsjf = Convert.ToDecimal(DQJF);
                        // The range is half-open: with LCC_BEGIN 1000 and LCC_END 5000, 1000
                        // points qualify and 5000 do not.
                        if (jsjf >= Convert.ToDecimal(list[k].LCC_BEGIN) && jsjf < Convert.ToDecimal(list[k].LCC_END))
                        {
                            DataRow dr = dst.Tables[0].NewRow();
                            // m runs across all rules and members, so detail codes stay
                            // consecutive in the temporary table.
                            dr["DAD_DETAILCODE"] = ++m;
                            dr["DAD_CUSTOMERCODE"] = GKDM;
                            dr["GKMC"] = GKMC;
                            dr["OriginalLevel"] = CardDM;
                            Model.V_CARSET model = new BLL.V_CARSET().GetModel(CardDM);
                            dr["OriginalDiscount"] = model.ZK;
                            dr["RegulateLevel"] = list[k].LCC_LEVEL;
                            // When the target level is already the member's level, the row is
                            // dropped and its number given back; the continue also skips this
                            // member's incremental check for this rule.
                            if (dr["RegulateLevel"].ToString() == dr["OriginalLevel"].ToString())
                            {
                                m--;
                                continue;
                            }
                            model = new BLL.V_CARSET().GetModel(list[k].LCC_LEVEL);
                            dr["RegulateDiscount"] = model.ZK;
                            dr["DAD_NOTE"] = "手动累计批处理";
                            dst.Tables[0].Rows.Add(dr);
                        }

                    //会员卡升级类型判断

                        decimal currentjf = GetIntervalJF_ByUserDM(GKDM, ds);
                        // The period sum is checked against its own half-open range [LCC_GEGINADD,
                        // LCC_ENDADD); a member with no entries in the period counts as 0 points.
                        if (currentjf >= Convert.ToDecimal(list[k].LCC_GEGINADD) && currentjf < Convert.ToDecimal(list[k].LCC_ENDADD))
                        {
                            DataRow dr = dst.Tables[0].NewRow();
                            dr["DAD_DETAILCODE"] = ++m;
                            dr["DAD_CUSTOMERCODE"] = GKDM;
                            dr["GKMC"] = GKMC;
                            dr["OriginalLevel"] = CardDM;
                            Model.V_CARSET model = new BLL.V_CARSET().GetModel(CardDM);
                            dr["OriginalDiscount"] = model.ZK;
                            dr["RegulateLevel"] = list[k].LCC_LEVEL;
                            if (dr["RegulateLevel"].ToString() == dr["OriginalLevel"].ToString()) { m--; continue; }
                            model = new BLL.V_CARSET().GetModel(list[k].LCC_LEVEL);
                            dr["RegulateDiscount"] = model.ZK;
                            dr["DAD_NOTE"] = "手动增量批处理";
                            dst.Tables[0].Rows.Add(dr);
                        }
                    
                }
            }
            return dst;
        }

        /// <summary>
        /// 获得会员的区间积分
        /// </summary>
        /// <param name="DM">会员代码</param>
        /// <param name="ds">会员当前积分 本月</param>
        private decimal GetIntervalJF_ByUserDM(string DM, DataSet ds)
        {
            // Linear search over the summed rows; the first row whose member code matches gives
            // the result.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (ds.Tables[0].Rows[i]["intergalextendattribute1"].ToString() == DM)
                    return Convert.ToDecimal(ds.Tables[0].Rows[i]["zvalue"]);
            }
            // Members with no points entries in the period get 0 here.
            return 0;
        }


        #endregion  ExtensionMethod

        #endregion  BasicMethod

        /// <summary>
        /// 分页查询主表信息
        /// </summary>
        /// <param name="startIndex">开始下标</param>
        /// <param name="pageSize">一页显示行数</param>
        /// <param name="where">查询条件</param>
        /// <param name="recordCount">记录总数(out)</param>
        /// <returns>数据集</returns>
        public DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount)
        {
            // Paged header query with the WHERE text and start index passed through unchanged;
            // recordCount holds the total of matching rows.
            return new SQLServerDAL.DISCADJUST().GetMain(startIndex, pageSize, where, out recordCount);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes and turns '|' into a concatenation of CHAR(124), so a value
            // can't split the '|'-joined statement list; inside quotes "a|b" becomes
            // 'a'+CHAR(124)+'b', which SQL Server reads as a|b.
            return value == null ? null : value.Replace("'", "''").Replace("|", "'+CHAR(124)+'");
        }

        /// <summary>
        /// 将数值转换为SQL数值文本
        /// </summary>
        private static string SqlDecimal(object value)
        {
            // Null and DBNull become the bare literal NULL, so the column is stored empty instead
            // of as 0.
            if (value == null || value == DBNull.Value)
                return "NULL";
            // Invariant culture keeps '.' as the decimal separator whatever the server's locale,
            // so 0.85 is written as 0.85 and not 0,85.
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="dst">含有单据数据的数据集</param>
        /// <param name="userCode">制单人代码</param>
        /// <param name="id">单据编号(out)</param>
        /// <returns>执行结果 true：成功 false:失败</returns>
        public bool InsertNew(DataSet dst, string userCode, out string id)
        {
            // Without a new document number nothing is written and id is set to "".
            string ID = GetNewId();
            if (ID == null || ID == "")
            {
                id = "";
                return false;
            }
            // Called only once a non-empty number was obtained, before any statement is built.
            Common.ADDLSH("300400101");
            StringBuilder strBuilder = new StringBuilder();
            //头
            strBuilder.Append("insert into DISCADJUST(DA_ID,DA_CREATER,DA_CREATEDATE) values('");
            strBuilder.Append(ID);
            strBuilder.Append("','");
            strBuilder.Append(EscapeSql(userCode));
            strBuilder.Append("','");
            // DateTime.Now is turned into text with the current culture's format and put inside
            // quotes; SQL Server has to be able to parse that text as a date.
            strBuilder.Append(DateTime.Now);
            strBuilder.Append("')|");
            // Each row of the first table becomes one detail insert under the same header id.
            for (int i = 0; i < dst.Tables[0].Rows.Count; i++)
            {
                //身体 
                strBuilder.Append("insert into DISCADJUSTDETAIL(DAD_ID,DAD_DETAILCODE,DAD_CUSTOMERCODE,DAD_CUSTOMERLEVEL,DAD_CUSTOMERDISC,DAD_ALEVEL,DAD_ADISC,DAD_NOTE)");
                strBuilder.Append(" VALUES('");
                strBuilder.Append(ID);
                strBuilder.Append("','");

                // Detail codes are renumbered from 1 by row position; the DAD_DETAILCODE column of
                // the DataSet is not used here.
                strBuilder.Append(Convert.ToString(i + 1));
                strBuilder.Append("','");
                strBuilder.Append(EscapeSql(dst.Tables[0].Rows[i]["DAD_CUSTOMERCODE"].ToString()));
                strBuilder.Append("','");
                strBuilder.Append(EscapeSql(dst.Tables[0].Rows[i]["OriginalLevel"].ToString()));
                strBuilder.Append("',");
                strBuilder.Append(SqlDecimal(dst.Tables[0].Rows[i]["OriginalDiscount"]));
                strBuilder.Append(",'");
                strBuilder.Append(EscapeSql(dst.Tables[0].Rows[i]["RegulateLevel"].ToString()));
                strBuilder.Append("',");
                strBuilder.Append(SqlDecimal(dst.Tables[0].Rows[i]["RegulateDiscount"]));
                strBuilder.Append(",'");
                strBuilder.Append(EscapeSql(dst.Tables[0].Rows[i]["DAD_NOTE"].ToString()));
                strBuilder.Append("')|");
            }
            // Every statement ends with '|', so the trailing one is trimmed before splitting;
            // otherwise Split would leave an empty last statement.
            string[] strs = strBuilder.ToString().TrimEnd("|".ToCharArray()).Split("|".ToCharArray());
            id = ID;
            // The array is handed to ORDERDOC.Deliver, whose bool result is the result of this
            // method.
            return new SQLServerDAL.ORDERDOC().Deliver(strs);
        }

        /// <summary>
        /// 得到最新的单据id
        /// </summary>
        /// <returns>最新的单据id</returns>
        public string GetNewId()
        {
            // The number comes from the data layer; InsertNew treats null or "" as "no number
            // available".
            return new SQLServerDAL.DISCADJUST().GetNewID();
        }

        /// <summary>
        /// 得到要修改的单据
        /// </summary>
        /// <param name="id">单据编号</param>
        /// <returns>包含单据数据的数据集</returns>
        public DataSet GetMainById(string id)
        {
            return new SQLServerDAL.DISCADJUST().GetMainById(id);
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        /// <param name="code">单据编号</param>
        /// <param name="dst">含有单据数据的数据集</param>
         /// <param name="note">备注</param>
        /// <returns>执行结果 true：成功 false:失败</returns>
        public bool Save(string code, DataSet dst, string note)
        {
            // Saving replaces the whole detail set: update the header note, delete all detail rows
            // of the document, then insert the DataSet's rows again.
            StringBuilder strBuilder = new StringBuilder();
            //头
            strBuilder.Append("update DISCADJUST set DA_NOTE='");
            strBuilder.Append(EscapeSql(note));
            strBuilder.Append("' where DA_ID='");
            strBuilder.Append(EscapeSql(code));
            strBuilder.Append("'|");
            // The delete has to come before the inserts in the list, or the new rows would be
            // removed along with the old ones.
            strBuilder.Append("delete from DISCADJUSTDETAIL where DAD_ID='");
            strBuilder.Append(EscapeSql(code));
            strBuilder.Append("'|");
            // Rows are renumbered from 1 just as in InsertNew, so detail codes stay consecutive
            // after rows are removed.
            for (int i = 0; i < dst.Tables[0].Rows.Count; i++)
            {
                strBuilder.Append("insert into DISCADJUSTDETAIL(DAD_ID,DAD_DETAILCODE,DAD_CUSTOMERCODE,DAD_CUSTOMERLEVEL,DAD_CUSTOMERDISC,DAD_ALEVEL,DAD_ADISC,DAD_NOTE) VALUES('");
                strBuilder.Append(EscapeSql(code));
                strBuilder.Append("','");
                //身体 
                strBuilder.Append(Convert.ToString(i + 1));
                strBuilder.Append("','");
                strBuilder.Append(EscapeSql(dst.Tables[0].Rows[i]["DAD_CUSTOMERCODE"].ToString()));
                strBuilder.Append("','");
                strBuilder.Append(EscapeSql(dst.Tables[0].Rows[i]["OriginalLevel"].ToString()));
                strBuilder.Append("',");
                strBuilder.Append(SqlDecimal(dst.Tables[0].Rows[i]["OriginalDiscount"]));
                strBuilder.Append(",'");
                strBuilder.Append(EscapeSql(dst.Tables[0].Rows[i]["RegulateLevel"].ToString()));
                strBuilder.Append("',");
                strBuilder.Append(SqlDecimal(dst.Tables[0].Rows[i]["RegulateDiscount"]));
                strBuilder.Append(",'");
                strBuilder.Append(EscapeSql(dst.Tables[0].Rows[i]["DAD_NOTE"].ToString()));
                strBuilder.Append("')|");
            }
            // Same trim-and-split step as InsertNew, giving one statement per array element.
            string[] strs = strBuilder.ToString().TrimEnd("|".ToCharArray()).Split("|".ToCharArray());
            return new SQLServerDAL.ORDERDOC().Deliver(strs);
        }
    }
}
