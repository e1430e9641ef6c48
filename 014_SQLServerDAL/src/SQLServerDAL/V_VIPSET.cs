/*
 * Maps Model.V_VIPSET records to and from SQL Server stored procedures. Add and Update copy each
 * model property into a positional SqlParameter array, turning null strings and DateTime.MinValue
 * dates into DBNull. They then run a named procedure on SqlHelper.LocalSqlServer and judge success
 * from the out value it returns. The read methods run a procedure or the SqlHelper.PageList
 * helper, and every returned row passes through the private GetModel, so any column added to the
 * model needs a matching line there. The two balance updates go through DBHelper instead, one of
 * them inside a caller's SqlTransaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DBUtility;
using System.Text;
using IDAL;
using Model;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:V_VIPSET
	/// </summary>
	public class V_VIPSET:IV_VIPSET
	{
		/// <summary>
		/// The class has no fields, so calls share no state and each method builds its own
		/// parameter array.
		/// </summary>
		public V_VIPSET()
		{}
        #region  BasicMethod


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.V_VIPSET model)
        {

            // Values below are assigned by array index, not by parameter name, so this order and
            // the index assignments must change together. Add sends 38 parameters, indexes 0 to
            // 37. It leaves out XFJE, XFSL, QYJF, JFJE and DQJF, which Update sends, so inserting
            // one here shifts every later index.
            SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,20),
					new SqlParameter("@MC", SqlDbType.VarChar,50),
					new SqlParameter("@ZJF", SqlDbType.VarChar,20),
					new SqlParameter("@GKDM", SqlDbType.VarChar,20),
					new SqlParameter("@XLDM", SqlDbType.VarChar,6),
					new SqlParameter("@KLDM", SqlDbType.VarChar,6),
					new SqlParameter("@LBDM", SqlDbType.VarChar,6),
					new SqlParameter("@QDDM", SqlDbType.VarChar,6),
					new SqlParameter("@QYDM", SqlDbType.VarChar,6),
					new SqlParameter("@CKDM", SqlDbType.VarChar,6),
					new SqlParameter("@BZ", SqlDbType.VarChar,100),
					new SqlParameter("@QYBJ", SqlDbType.Char,1),
					new SqlParameter("@TYBJ", SqlDbType.Char,1),
					new SqlParameter("@QYRQ", SqlDbType.DateTime),
					new SqlParameter("@JDRQ", SqlDbType.DateTime),
					new SqlParameter("@XGRQ", SqlDbType.DateTime),
					new SqlParameter("@TYRQ", SqlDbType.DateTime),
					new SqlParameter("@ZK", SqlDbType.Decimal),
					new SqlParameter("@TZBJ", SqlDbType.VarChar,6),
					new SqlParameter("@TZJE", SqlDbType.Decimal),
					new SqlParameter("@BYZD1", SqlDbType.Char,1),
					new SqlParameter("@BYZD2", SqlDbType.Char,1),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,150),
					new SqlParameter("@BYZD7", SqlDbType.VarChar,150),
					new SqlParameter("@BYZD8", SqlDbType.Int),
					new SqlParameter("@BYZD9", SqlDbType.Int),
					new SqlParameter("@BYZD10", SqlDbType.Int),
					new SqlParameter("@BYZD11", SqlDbType.Float),
					new SqlParameter("@BYZD12", SqlDbType.Float),
					new SqlParameter("@BYZD13", SqlDbType.Float),
					new SqlParameter("@BYZD14", SqlDbType.DateTime),
					new SqlParameter("@BYZD15", SqlDbType.DateTime),
					new SqlParameter("@ZK2", SqlDbType.Decimal),
					new SqlParameter("@ZK_LIMIT", SqlDbType.Decimal),
					new SqlParameter("@VERSION", SqlDbType.VarChar,10)            };
            // DM is assigned as given, and it is also the value Add hands back on success.
            parameters[0].Value = model.DM;
            // A SqlParameter whose Value is null is not sent as SQL NULL, so each optional string
            // is switched to DBNull.Value explicitly.
            if (model.MC != null)
                parameters[1].Value = model.MC;
            else
                parameters[1].Value = System.DBNull.Value;
            if (model.ZJF != null)
                parameters[2].Value = model.ZJF;
            else
                parameters[2].Value = System.DBNull.Value;
            if (model.GKDM != null)
                parameters[3].Value = model.GKDM;
            else
                parameters[3].Value = System.DBNull.Value;
            if (model.XLDM != null)
                parameters[4].Value = model.XLDM;
            else
                parameters[4].Value = System.DBNull.Value;
            if (model.KLDM != null)
                parameters[5].Value = model.KLDM;
            else
                parameters[5].Value = System.DBNull.Value;
            if (model.LBDM != null)
                parameters[6].Value = model.LBDM;
            else
                parameters[6].Value = System.DBNull.Value;
            if (model.QDDM != null)
                parameters[7].Value = model.QDDM;
            else
                parameters[7].Value = System.DBNull.Value;
            if (model.QYDM != null)
                parameters[8].Value = model.QYDM;
            else
                parameters[8].Value = System.DBNull.Value;
            if (model.CKDM != null)
                parameters[9].Value = model.CKDM;
            else
                parameters[9].Value = System.DBNull.Value;
            if (model.BZ != null)
                parameters[10].Value = model.BZ;
            else
                parameters[10].Value = System.DBNull.Value;
            if (model.QYBJ != null)
                parameters[11].Value = model.QYBJ;
            else
                parameters[11].Value = System.DBNull.Value;
            if (model.TYBJ != null)
                parameters[12].Value = model.TYBJ;
            else
                parameters[12].Value = System.DBNull.Value;
            // A DateTime cannot be null, so DateTime.MinValue stands for "not set" and is sent as
            // NULL; SQL Server's datetime type could not hold that year anyway.
            if (model.QYRQ != DateTime.MinValue)
                parameters[13].Value = model.QYRQ;
            else
                parameters[13].Value = System.DBNull.Value;
            if (model.JDRQ != DateTime.MinValue)
                parameters[14].Value = model.JDRQ;
            else
                parameters[14].Value = System.DBNull.Value;
            if (model.XGRQ != DateTime.MinValue)
                parameters[15].Value = model.XGRQ;
            else
                parameters[15].Value = System.DBNull.Value;
            if (model.TYRQ != DateTime.MinValue)
                parameters[16].Value = model.TYRQ;
            else
                parameters[16].Value = System.DBNull.Value;
            // ZK is a value type and is sent as is, so an unset 0 is stored as 0 rather than NULL.
            parameters[17].Value = model.ZK;
            if (model.TZBJ != null)
                parameters[18].Value = model.TZBJ;
            else
                parameters[18].Value = System.DBNull.Value;
            // TZJE, like ZK, is always sent, even when it is zero.
            parameters[19].Value = model.TZJE;
            if (model.BYZD1 != null)
                parameters[20].Value = model.BYZD1;
            else
                parameters[20].Value = System.DBNull.Value;
            if (model.BYZD2 != null)
                parameters[21].Value = model.BYZD2;
            else
                parameters[21].Value = System.DBNull.Value;
            if (model.BYZD3 != null)
                parameters[22].Value = model.BYZD3;
            else
                parameters[22].Value = System.DBNull.Value;
            if (model.BYZD4 != null)
                parameters[23].Value = model.BYZD4;
            else
                parameters[23].Value = System.DBNull.Value;
            if (model.BYZD5 != null)
                parameters[24].Value = model.BYZD5;
            else
                parameters[24].Value = System.DBNull.Value;
            if (model.BYZD6 != null)
                parameters[25].Value = model.BYZD6;
            else
                parameters[25].Value = System.DBNull.Value;
            if (model.BYZD7 != null)
                parameters[26].Value = model.BYZD7;
            else
                parameters[26].Value = System.DBNull.Value;
            // BYZD8 through BYZD13 have no null check, so their default 0 is stored as 0.
            parameters[27].Value = model.BYZD8;
            parameters[28].Value = model.BYZD9;
            parameters[29].Value = model.BYZD10;
            parameters[30].Value = model.BYZD11;
            parameters[31].Value = model.BYZD12;
            parameters[32].Value = model.BYZD13;
            // BYZD14 and BYZD15 follow the same MinValue-to-NULL rule as the dates above.
            if (model.BYZD14 != DateTime.MinValue)
                parameters[33].Value = model.BYZD14;
            else
                parameters[33].Value = System.DBNull.Value;
            if (model.BYZD15 != DateTime.MinValue)
                parameters[34].Value = model.BYZD15;
            else
                parameters[34].Value = System.DBNull.Value;
            // ZK2 and ZK_LIMIT are always sent, with no NULL substitution.
            parameters[35].Value = model.ZK2;
            parameters[36].Value = model.ZK_LIMIT;
            if (model.VERSION != null)
                parameters[37].Value = model.VERSION;
            else
                parameters[37].Value = System.DBNull.Value;
            // result is filled through RunProcedure's out argument and is the only outcome Add
            // checks.
            int result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_VIPSET_ADD", parameters, out result);
            // Success returns the caller's own DM rather than a value read back from the database.
            // A result of 0 or less gives null, so callers test for null rather than catching an
            // exception.
            if (result > 0)
                return model.DM;

            return null;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.V_VIPSET model)
        {
            // This array has 43 entries. It holds Add's 38 plus XFJE and XFSL at 18 and 19, and
            // QYJF, JFJE and DQJF at 22 to 24. Every index from TZBJ onward is therefore higher
            // than in Add: TZBJ is 18 in Add and 20 here, and VERSION is 37 in Add and 42 here. A
            // line copied between the two methods must have its index adjusted.
            SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,20),
					new SqlParameter("@MC", SqlDbType.VarChar,50),
					new SqlParameter("@ZJF", SqlDbType.VarChar,20),
					new SqlParameter("@GKDM", SqlDbType.VarChar,20),
					new SqlParameter("@XLDM", SqlDbType.VarChar,6),
					new SqlParameter("@KLDM", SqlDbType.VarChar,6),
					new SqlParameter("@LBDM", SqlDbType.VarChar,6),
					new SqlParameter("@QDDM", SqlDbType.VarChar,6),
					new SqlParameter("@QYDM", SqlDbType.VarChar,6),
					new SqlParameter("@CKDM", SqlDbType.VarChar,6),
					new SqlParameter("@BZ", SqlDbType.VarChar,100),
					new SqlParameter("@QYBJ", SqlDbType.Char,1),
					new SqlParameter("@TYBJ", SqlDbType.Char,1),
					new SqlParameter("@QYRQ", SqlDbType.DateTime),
					new SqlParameter("@JDRQ", SqlDbType.DateTime),
					new SqlParameter("@XGRQ", SqlDbType.DateTime),
					new SqlParameter("@TYRQ", SqlDbType.DateTime),
					new SqlParameter("@ZK", SqlDbType.Decimal),
					new SqlParameter("@XFJE", SqlDbType.Decimal),
					new SqlParameter("@XFSL", SqlDbType.Int),
					new SqlParameter("@TZBJ", SqlDbType.VarChar,6),
					new SqlParameter("@TZJE", SqlDbType.Decimal),
					new SqlParameter("@QYJF", SqlDbType.Int),
					new SqlParameter("@JFJE", SqlDbType.Decimal),
					new SqlParameter("@DQJF", SqlDbType.Int),
					new SqlParameter("@BYZD1", SqlDbType.Char,1),
					new SqlParameter("@BYZD2", SqlDbType.Char,1),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,150),
					new SqlParameter("@BYZD7", SqlDbType.VarChar,150),
					new SqlParameter("@BYZD8", SqlDbType.Int),
					new SqlParameter("@BYZD9", SqlDbType.Int),
					new SqlParameter("@BYZD10", SqlDbType.Int),
					new SqlParameter("@BYZD11", SqlDbType.Float),
					new SqlParameter("@BYZD12", SqlDbType.Float),
					new SqlParameter("@BYZD13", SqlDbType.Float),
					new SqlParameter("@BYZD14", SqlDbType.DateTime),
					new SqlParameter("@BYZD15", SqlDbType.DateTime),
					new SqlParameter("@ZK2", SqlDbType.Decimal),
					new SqlParameter("@ZK_LIMIT", SqlDbType.Decimal),
					new SqlParameter("@VERSION", SqlDbType.VarChar,10)};
            // DM is again the first parameter and carries the key of the record being updated.
            parameters[0].Value = model.DM;
            if (model.MC != null)
                parameters[1].Value = model.MC;
            else
                parameters[1].Value = System.DBNull.Value;
            if (model.ZJF != null)
                parameters[2].Value = model.ZJF;
            else
                parameters[2].Value = System.DBNull.Value;
            if (model.GKDM != null)
                parameters[3].Value = model.GKDM;
            else
                parameters[3].Value = System.DBNull.Value;
            if (model.XLDM != null)
                parameters[4].Value = model.XLDM;
            else
                parameters[4].Value = System.DBNull.Value;
            if (model.KLDM != null)
                parameters[5].Value = model.KLDM;
            else
                parameters[5].Value = System.DBNull.Value;
            if (model.LBDM != null)
                parameters[6].Value = model.LBDM;
            else
                parameters[6].Value = System.DBNull.Value;
            if (model.QDDM != null)
                parameters[7].Value = model.QDDM;
            else
                parameters[7].Value = System.DBNull.Value;
            if (model.QYDM != null)
                parameters[8].Value = model.QYDM;
            else
                parameters[8].Value = System.DBNull.Value;
            if (model.CKDM != null)
                parameters[9].Value = model.CKDM;
            else
                parameters[9].Value = System.DBNull.Value;
            if (model.BZ != null)
                parameters[10].Value = model.BZ;
            else
                parameters[10].Value = System.DBNull.Value;
            if (model.QYBJ != null)
                parameters[11].Value = model.QYBJ;
            else
                parameters[11].Value = System.DBNull.Value;
            if (model.TYBJ != null)
                parameters[12].Value = model.TYBJ;
            else
                parameters[12].Value = System.DBNull.Value;
            // The same DateTime.MinValue rule as in Add applies to the four dates here.
            if (model.QYRQ != DateTime.MinValue)
                parameters[13].Value = model.QYRQ;
            else
                parameters[13].Value = System.DBNull.Value;
            if (model.JDRQ != DateTime.MinValue)
                parameters[14].Value = model.JDRQ;
            else
                parameters[14].Value = System.DBNull.Value;
            if (model.XGRQ != DateTime.MinValue)
                parameters[15].Value = model.XGRQ;
            else
                parameters[15].Value = System.DBNull.Value;
            if (model.TYRQ != DateTime.MinValue)
                parameters[16].Value = model.TYRQ;
            else
                parameters[16].Value = System.DBNull.Value;
            parameters[17].Value = model.ZK;
            // XFJE, XFSL and, further down, QYJF, JFJE and DQJF are sent only by Update. As value
            // types they are always sent, so 0 overwrites with 0.
            parameters[18].Value = model.XFJE;
            parameters[19].Value = model.XFSL;
            if (model.TZBJ != null)
                parameters[20].Value = model.TZBJ;
            else
                parameters[20].Value = System.DBNull.Value;
            parameters[21].Value = model.TZJE;
            parameters[22].Value = model.QYJF;
            parameters[23].Value = model.JFJE;
            parameters[24].Value = model.DQJF;
            if (model.BYZD1 != null)
                parameters[25].Value = model.BYZD1;
            else
                parameters[25].Value = System.DBNull.Value;
            if (model.BYZD2 != null)
                parameters[26].Value = model.BYZD2;
            else
                parameters[26].Value = System.DBNull.Value;
            if (model.BYZD3 != null)
                parameters[27].Value = model.BYZD3;
            else
                parameters[27].Value = System.DBNull.Value;
            if (model.BYZD4 != null)
                parameters[28].Value = model.BYZD4;
            else
                parameters[28].Value = System.DBNull.Value;
            if (model.BYZD5 != null)
                parameters[29].Value = model.BYZD5;
            else
                parameters[29].Value = System.DBNull.Value;
            if (model.BYZD6 != null)
                parameters[30].Value = model.BYZD6;
            else
                parameters[30].Value = System.DBNull.Value;
            if (model.BYZD7 != null)
                parameters[31].Value = model.BYZD7;
            else
                parameters[31].Value = System.DBNull.Value;
            parameters[32].Value = model.BYZD8;
            parameters[33].Value = model.BYZD9;
            parameters[34].Value = model.BYZD10;
            parameters[35].Value = model.BYZD11;
            parameters[36].Value = model.BYZD12;
            parameters[37].Value = model.BYZD13;
            // BYZD14 and BYZD15 use the MinValue rule here too, at indexes 38 and 39 instead of 33
            // and 34.
            if (model.BYZD14 != DateTime.MinValue)
                parameters[38].Value = model.BYZD14;
            else
                parameters[38].Value = System.DBNull.Value;
            if (model.BYZD15 != DateTime.MinValue)
                parameters[39].Value = model.BYZD15;
            else
                parameters[39].Value = System.DBNull.Value;
            parameters[40].Value = model.ZK2;
            parameters[41].Value = model.ZK_LIMIT;
            if (model.VERSION != null)
                parameters[42].Value = model.VERSION;
            else
                parameters[42].Value = System.DBNull.Value;
            int result;
            // Update reports true only when the out value is positive, and false for zero or
            // negative.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_VIPSET_Update", parameters, out result);
            return (result > 0);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DM)
        {

            // The key parameter uses the same VarChar(20) width as DM in Add and Update.
            SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,20)			};
            parameters[0].Value = DM;

            int result;
            // As in Update, only a positive out value counts as a successful delete.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_VIPSET_Delete", parameters, out result);
            return (result > 0);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DM)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,20)			};
            parameters[0].Value = DM;

            int result;
            // Unlike the other methods, Exists uses RunProcedure's return value and ignores the
            // out value. Only exactly 1 means present, so a return of 2 would also give false.
            int exists = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_VIPSET_Exists", parameters, out result);
            return exists == 1;
        }
        /// <summary>
        /// 按顾客代码得到一个对象实体
        /// </summary>
        public Model.V_VIPSET GetModelByGKDM(string GKDM)
        {
            // The lookup here is by the GKDM column, not by the DM key used in Delete and Exists.
            SqlParameter[] parameters = {
					new SqlParameter("@GKDM", SqlDbType.VarChar,20)			};
            parameters[0].Value = GKDM;

            // The procedure's result lands in a DataSet whose table is named "ds"; Tables[0] below
            // needs at least one result set.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_VIPSET_GetModelByGKDM", parameters, "ds");
            // Only the first row is mapped and any further rows are ignored. An empty result gives
            // null, not an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetModel(dr);
            }
            return null;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.V_VIPSET> GetList()
        {
            // The procedure takes no arguments, so an empty array is passed.
            SqlParameter[] parameters = { };
            // This returns every row the procedure yields, unpaged, mapped through the same
            // GetList(DataSet) as the paged overload.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_VIPSET_GetList", parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.V_VIPSET> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string appendCondition;
            // The table name is passed bracketed, with null as the second argument, "DM" as the
            // key column and false. pageCount and count come back through out, and appendCondition
            // is received but not used. strCondition goes to the helper as text.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[V_VIPSET]", null, pageSize, pageIndex, fldSort, sort, strCondition, "DM", false, out pageCount, out count, out appendCondition);

            // Only the current page's rows are mapped; the totals travel separately in pageCount
            // and count.
            return GetList(ds);
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private Model.V_VIPSET GetModel(DataRow r)
        {
            // Every column named below must be in the source row, because DataRow's string indexer
            // throws ArgumentException for an unknown column. So every procedure or query feeding
            // GetModel must return all of these columns, including XFJE, XFSL, QYJF, JFJE and
            // DQJF, which Add never writes.
            Model.V_VIPSET model = new Model.V_VIPSET();
            // Each value passes through the SqlHelper getter that matches the model property's
            // type: GetString, GetDateTime, GetDecimal or GetInt.
            model.DM = SqlHelper.GetString(r["DM"]);
            model.MC = SqlHelper.GetString(r["MC"]);
            model.ZJF = SqlHelper.GetString(r["ZJF"]);
            model.GKDM = SqlHelper.GetString(r["GKDM"]);
            model.XLDM = SqlHelper.GetString(r["XLDM"]);
            model.KLDM = SqlHelper.GetString(r["KLDM"]);
            model.LBDM = SqlHelper.GetString(r["LBDM"]);
            model.QDDM = SqlHelper.GetString(r["QDDM"]);
            model.QYDM = SqlHelper.GetString(r["QYDM"]);
            model.CKDM = SqlHelper.GetString(r["CKDM"]);
            model.BZ = SqlHelper.GetString(r["BZ"]);
            model.QYBJ = SqlHelper.GetString(r["QYBJ"]);
            model.TYBJ = SqlHelper.GetString(r["TYBJ"]);
            model.QYRQ = SqlHelper.GetDateTime(r["QYRQ"]);
            model.JDRQ = SqlHelper.GetDateTime(r["JDRQ"]);
            model.XGRQ = SqlHelper.GetDateTime(r["XGRQ"]);
            model.TYRQ = SqlHelper.GetDateTime(r["TYRQ"]);
            model.ZK = SqlHelper.GetDecimal(r["ZK"]);
            model.XFJE = SqlHelper.GetDecimal(r["XFJE"]);
            model.XFSL = SqlHelper.GetInt(r["XFSL"]);
            model.TZBJ = SqlHelper.GetString(r["TZBJ"]);
            model.TZJE = SqlHelper.GetDecimal(r["TZJE"]);
            model.QYJF = SqlHelper.GetInt(r["QYJF"]);
            model.JFJE = SqlHelper.GetDecimal(r["JFJE"]);
            model.DQJF = SqlHelper.GetInt(r["DQJF"]);
            model.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
            model.BYZD5 = SqlHelper.GetString(r["BYZD5"]);
            model.BYZD6 = SqlHelper.GetString(r["BYZD6"]);
            model.BYZD7 = SqlHelper.GetString(r["BYZD7"]);
            model.BYZD8 = SqlHelper.GetInt(r["BYZD8"]);
            model.BYZD9 = SqlHelper.GetInt(r["BYZD9"]);
            model.BYZD10 = SqlHelper.GetInt(r["BYZD10"]);
            model.BYZD11 = SqlHelper.GetDecimal(r["BYZD11"]);
            model.BYZD12 = SqlHelper.GetDecimal(r["BYZD12"]);
            model.BYZD13 = SqlHelper.GetDecimal(r["BYZD13"]);
            model.BYZD14 = SqlHelper.GetDateTime(r["BYZD14"]);
            model.BYZD15 = SqlHelper.GetDateTime(r["BYZD15"]);
            model.ZK2 = SqlHelper.GetDecimal(r["ZK2"]);
            model.ZK_LIMIT = SqlHelper.GetDecimal(r["ZK_LIMIT"]);
            model.VERSION = SqlHelper.GetString(r["VERSION"]);
            // A fresh model is built for each row, so models in a list share no instance.
            return model;
        }
        /// <summary>
        /// 得到一组对象实体
        /// </summary>
        private IList<Model.V_VIPSET> GetList(DataSet ds)
        {
            // Rows keep the order of the result set. An empty table yields an empty list, never
            // null.
            List<Model.V_VIPSET> ls = new List<Model.V_VIPSET>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ls.Add(GetModel(dr));
            }
            return ls;
        }

        #endregion  ExtensionMethod
        /// <summary>
        /// 会员余额更新(表VIPSET[更改余额])
        /// </summary>
        public bool VipSet_Up_ByZD13(string GKDM, decimal money, SqlTransaction tran)
        {
            // GKDM picks the member and money is passed unchanged, sign included, as a Decimal
            // parameter of size 9.
            SqlParameter[] sp = {
                                    new SqlParameter("@GKDM",SqlDbType.VarChar,20),
                                    new SqlParameter("@Money",SqlDbType.Decimal,9)
                                };
            sp[0].Value = GKDM;
            sp[1].Value = money;
            int iResult;
            // The command runs on the caller's transaction, so the change commits or rolls back
            // with the caller's other work. The caller owns tran and must commit, roll back and
            // dispose it.
            iResult = DBHelper.ExecuteNonQuery(tran, "sp_VipSet_Up_BYZD13", sp, CommandType.StoredProcedure);
            // True only when ExecuteNonQuery returns a positive count, so a GKDM that matches
            // nothing gives false.
            if (iResult > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 会员余额更新(表VIPSET[更改余额])
        /// </summary>
        public bool VipSet_Up_ByZD13(string GKDM, decimal money)
        {
            // These are the same two parameters as the transactional overload, built again because
            // an array is not shared between calls.
            SqlParameter[] sp = {
                                    new SqlParameter("@GKDM",SqlDbType.VarChar,20),
                                    new SqlParameter("@Money",SqlDbType.Decimal,9)
                                };
            sp[0].Value = GKDM;
            sp[1].Value = money;
            int iResult;
            // With no transaction argument, this update does not join any work the caller has
            // open, so it cannot be rolled back together with that work.
            iResult = DBHelper.ExecuteNonQuery("sp_VipSet_Up_BYZD13", sp, CommandType.StoredProcedure);
            if (iResult > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 会员信息查询(表VIPSET)
        /// </summary>
        public DataSet GetVipInfoByGKDM(string customerId)
        {
            // MakeInParam builds an input parameter named in lowercase, @gkdm, that carries
            // customerId.
            SqlParameter[] ptable = { 
								SqlHelper.MakeInParam("@gkdm",SqlDbType.VarChar,20,customerId)
						   };
            // The raw DataSet is returned with its table named "tblVipSet" instead of mapped
            // models, so callers read its columns by name.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_VIPSET_GetVipInfoByGKDM", ptable, "tblVipSet");
        }
    }
}
