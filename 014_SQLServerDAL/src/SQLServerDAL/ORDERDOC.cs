using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:ORDERDOC(订单)
    /// </summary>
    public class ORDERDOC : IORDERDOC
    {
        public ORDERDOC()
        { }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.ORDERDOC model)
        {
            int rowsAffected;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERDOC_ADD", GetParameters(model), out rowsAffected);
            return (rowsAffected > 0 ? model.ORDER_ID : null);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.ORDERDOC model)
        {
            int rowsAffected;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERDOC_Update", GetParameters(model), out rowsAffected);
            return rowsAffected > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string ORDER_ID)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@ORDER_ID", SqlDbType.VarChar,20)};
            parameters[0].Value = ORDER_ID;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERDOC_Delete", parameters, out rowsAffected);
            return rowsAffected > 0;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ORDER_ID)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@ORDER_ID", SqlDbType.VarChar,20)};
            parameters[0].Value = ORDER_ID;

            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERDOC_Exists", parameters, out rowsAffected) == 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.ORDERDOC GetModel(string ORDER_ID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@ORDER_ID", SqlDbType.VarChar,20)};
            parameters[0].Value = ORDER_ID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERDOC_GetModel", parameters, "ds");
            if (ds.Tables[0].Rows.Count > 0)
                return GetModel(ds.Tables[0].Rows[0]);
            else
                return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.ORDERDOC> GetList()
        {
            SqlParameter[] parameters = { };

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERDOC_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 由实体生成存储过程参数
        /// </summary>
        private SqlParameter[] GetParameters(Model.ORDERDOC model)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@BYZD18", SqlDbType.VarChar,200),
					new SqlParameter("@BYZD21", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_ID", SqlDbType.VarChar,20),
					new SqlParameter("@ORDER_AID", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_CUSTOMERCODE", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_OFCODE", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_DTCODE", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_TRANERCODE", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_TRANBILLCODE", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_TRANCOST", SqlDbType.Decimal),
					new SqlParameter("@ORDER_COSTNATURE", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_GETER", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_GETERPHONE1", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_GETERPHONE2", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_GETADDRESS", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_GETPOSTCODE", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_QTY", SqlDbType.Decimal),
					new SqlParameter("@ORDER_DISC", SqlDbType.Decimal),
					new SqlParameter("@ORDER_AMT", SqlDbType.Decimal),
					new SqlParameter("@ORDER_OFFERAMT", SqlDbType.Decimal),
					new SqlParameter("@ORDER_AAMT", SqlDbType.Decimal),
					new SqlParameter("@ORDER_TAMT", SqlDbType.Decimal),
					new SqlParameter("@ORDER_CREATER", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@ORDER_STATETYPECODE", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_CHECK", SqlDbType.Int),
					new SqlParameter("@ORDER_CHECKER", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@ORDER_ACHECK", SqlDbType.Int),
					new SqlParameter("@ORDER_ACHECKER", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_ACHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@ORDER_DELETE", SqlDbType.Int),
					new SqlParameter("@ORDER_DELETER", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_DELETEDATE", SqlDbType.DateTime),
					new SqlParameter("@ORDER_FIELD1", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_FIELD2", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_ITGBUY", SqlDbType.Int),
					new SqlParameter("@ORDER_ITG", SqlDbType.Decimal),
					new SqlParameter("@ORDER_NINV", SqlDbType.Int),
					new SqlParameter("@ORDER_INVTITLE", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_OFFERTYPE", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_OFFERID", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_LOCK", SqlDbType.Int),
					new SqlParameter("@ORDER_LOCKER", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_LOCKDATE", SqlDbType.DateTime),
					new SqlParameter("@ORDER_UPLOCKER", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_UPLOCKDATE", SqlDbType.DateTime),
					new SqlParameter("@ORDER_PROVINCE", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_CITY", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_AREA", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_PRINT", SqlDbType.Int),
					new SqlParameter("@ORDER_PRINTER", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_PRINTDATE", SqlDbType.DateTime),
					new SqlParameter("@ORDER_PRINTCOUNT", SqlDbType.Int),
					new SqlParameter("@ORDER_SEND", SqlDbType.Int),
					new SqlParameter("@ORDER_SENDER", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_SENDDATE", SqlDbType.DateTime),
					new SqlParameter("@ORDER_CLEAR", SqlDbType.Int),
					new SqlParameter("@ORDER_CLEARAMT", SqlDbType.Decimal),
					new SqlParameter("@ORDER_WEIGHT", SqlDbType.Decimal),
					new SqlParameter("@ORDER_TPRINT", SqlDbType.Int),
					new SqlParameter("@ORDER_TPRINTER", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_TPRINTDATE", SqlDbType.DateTime),
					new SqlParameter("@ORDER_TPRINTCOUNT", SqlDbType.Int),
					new SqlParameter("@ORDER_HAVEPAYED", SqlDbType.Int),
					new SqlParameter("@ORDER_APAY", SqlDbType.Int),
					new SqlParameter("@ORDER_SECDEAL", SqlDbType.Int),
					new SqlParameter("@ORDER_PAYAMT", SqlDbType.Decimal),
					new SqlParameter("@ORDER_IsPromotion", SqlDbType.Int),
					new SqlParameter("@ORDER_BYZD8", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_BYZD3", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_BYZD19", SqlDbType.VarChar,200),
					new SqlParameter("@ORDER_BYZD26", SqlDbType.Decimal)};
            if (model.BYZD18 != null)
                parameters[0].Value = model.BYZD18;
            else
                parameters[0].Value = DBNull.Value;
            if (model.BYZD21 != null)
                parameters[1].Value = model.BYZD21;
            else
                parameters[1].Value = DBNull.Value;
            if (model.ORDER_ID != null)
                parameters[2].Value = model.ORDER_ID;
            else
                parameters[2].Value = DBNull.Value;
            if (model.ORDER_AID != null)
                parameters[3].Value = model.ORDER_AID;
            else
                parameters[3].Value = DBNull.Value;
            if (model.ORDER_CUSTOMERCODE != null)
                parameters[4].Value = model.ORDER_CUSTOMERCODE;
            else
                parameters[4].Value = DBNull.Value;
            if (model.ORDER_OFCODE != null)
                parameters[5].Value = model.ORDER_OFCODE;
            else
                parameters[5].Value = DBNull.Value;
            if (model.ORDER_DTCODE != null)
                parameters[6].Value = model.ORDER_DTCODE;
            else
                parameters[6].Value = DBNull.Value;
            if (model.ORDER_TRANERCODE != null)
                parameters[7].Value = model.ORDER_TRANERCODE;
            else
                parameters[7].Value = DBNull.Value;
            if (model.ORDER_TRANBILLCODE != null)
                parameters[8].Value = model.ORDER_TRANBILLCODE;
            else
                parameters[8].Value = DBNull.Value;
            parameters[9].Value = model.ORDER_TRANCOST;
            if (model.ORDER_COSTNATURE != null)
                parameters[10].Value = model.ORDER_COSTNATURE;
            else
                parameters[10].Value = DBNull.Value;
            if (model.ORDER_GETER != null)
                parameters[11].Value = model.ORDER_GETER;
            else
                parameters[11].Value = DBNull.Value;
            if (model.ORDER_GETERPHONE1 != null)
                parameters[12].Value = model.ORDER_GETERPHONE1;
            else
                parameters[12].Value = DBNull.Value;
            if (model.ORDER_GETERPHONE2 != null)
                parameters[13].Value = model.ORDER_GETERPHONE2;
            else
                parameters[13].Value = DBNull.Value;
            if (model.ORDER_GETADDRESS != null)
                parameters[14].Value = model.ORDER_GETADDRESS;
            else
                parameters[14].Value = DBNull.Value;
            if (model.ORDER_GETPOSTCODE != null)
                parameters[15].Value = model.ORDER_GETPOSTCODE;
            else
                parameters[15].Value = DBNull.Value;
            parameters[16].Value = model.ORDER_QTY;
            parameters[17].Value = model.ORDER_DISC;
            parameters[18].Value = model.ORDER_AMT;
            parameters[19].Value = model.ORDER_OFFERAMT;
            parameters[20].Value = model.ORDER_AAMT;
            parameters[21].Value = model.ORDER_TAMT;
            if (model.ORDER_CREATER != null)
                parameters[22].Value = model.ORDER_CREATER;
            else
                parameters[22].Value = DBNull.Value;
            if (model.ORDER_CREATEDATE != DateTime.MinValue)
                parameters[23].Value = model.ORDER_CREATEDATE;
            else
                parameters[23].Value = DBNull.Value;
            if (model.ORDER_STATETYPECODE != null)
                parameters[24].Value = model.ORDER_STATETYPECODE;
            else
                parameters[24].Value = DBNull.Value;
            if (model.ORDER_NOTE != null)
                parameters[25].Value = model.ORDER_NOTE;
            else
                parameters[25].Value = DBNull.Value;
            parameters[26].Value = model.ORDER_CHECK;
            if (model.ORDER_CHECKER != null)
                parameters[27].Value = model.ORDER_CHECKER;
            else
                parameters[27].Value = DBNull.Value;
            if (model.ORDER_CHECKDATE != DateTime.MinValue)
                parameters[28].Value = model.ORDER_CHECKDATE;
            else
                parameters[28].Value = DBNull.Value;
            parameters[29].Value = model.ORDER_ACHECK;
            if (model.ORDER_ACHECKER != null)
                parameters[30].Value = model.ORDER_ACHECKER;
            else
                parameters[30].Value = DBNull.Value;
            if (model.ORDER_ACHECKDATE != DateTime.MinValue)
                parameters[31].Value = model.ORDER_ACHECKDATE;
            else
                parameters[31].Value = DBNull.Value;
            parameters[32].Value = model.ORDER_DELETE;
            if (model.ORDER_DELETER != null)
                parameters[33].Value = model.ORDER_DELETER;
            else
                parameters[33].Value = DBNull.Value;
            if (model.ORDER_DELETEDATE != DateTime.MinValue)
                parameters[34].Value = model.ORDER_DELETEDATE;
            else
                parameters[34].Value = DBNull.Value;
            if (model.ORDER_FIELD1 != null)
                parameters[35].Value = model.ORDER_FIELD1;
            else
                parameters[35].Value = DBNull.Value;
            if (model.ORDER_FIELD2 != null)
                parameters[36].Value = model.ORDER_FIELD2;
            else
                parameters[36].Value = DBNull.Value;
            parameters[37].Value = model.ORDER_ITGBUY;
            parameters[38].Value = model.ORDER_ITG;
            parameters[39].Value = model.ORDER_NINV;
            if (model.ORDER_INVTITLE != null)
                parameters[40].Value = model.ORDER_INVTITLE;
            else
                parameters[40].Value = DBNull.Value;
            if (model.ORDER_OFFERTYPE != null)
                parameters[41].Value = model.ORDER_OFFERTYPE;
            else
                parameters[41].Value = DBNull.Value;
            if (model.ORDER_OFFERID != null)
                parameters[42].Value = model.ORDER_OFFERID;
            else
                parameters[42].Value = DBNull.Value;
            parameters[43].Value = model.ORDER_LOCK;
            if (model.ORDER_LOCKER != null)
                parameters[44].Value = model.ORDER_LOCKER;
            else
                parameters[44].Value = DBNull.Value;
            if (model.ORDER_LOCKDATE != DateTime.MinValue)
                parameters[45].Value = model.ORDER_LOCKDATE;
            else
                parameters[45].Value = DBNull.Value;
            if (model.ORDER_UPLOCKER != null)
                parameters[46].Value = model.ORDER_UPLOCKER;
            else
                parameters[46].Value = DBNull.Value;
            if (model.ORDER_UPLOCKDATE != DateTime.MinValue)
                parameters[47].Value = model.ORDER_UPLOCKDATE;
            else
                parameters[47].Value = DBNull.Value;
            if (model.ORDER_PROVINCE != null)
                parameters[48].Value = model.ORDER_PROVINCE;
            else
                parameters[48].Value = DBNull.Value;
            if (model.ORDER_CITY != null)
                parameters[49].Value = model.ORDER_CITY;
            else
                parameters[49].Value = DBNull.Value;
            if (model.ORDER_AREA != null)
                parameters[50].Value = model.ORDER_AREA;
            else
                parameters[50].Value = DBNull.Value;
            parameters[51].Value = model.ORDER_PRINT;
            if (model.ORDER_PRINTER != null)
                parameters[52].Value = model.ORDER_PRINTER;
            else
                parameters[52].Value = DBNull.Value;
            if (model.ORDER_PRINTDATE != DateTime.MinValue)
                parameters[53].Value = model.ORDER_PRINTDATE;
            else
                parameters[53].Value = DBNull.Value;
            parameters[54].Value = model.ORDER_PRINTCOUNT;
            parameters[55].Value = model.ORDER_SEND;
            if (model.ORDER_SENDER != null)
                parameters[56].Value = model.ORDER_SENDER;
            else
                parameters[56].Value = DBNull.Value;
            if (model.ORDER_SENDDATE != DateTime.MinValue)
                parameters[57].Value = model.ORDER_SENDDATE;
            else
                parameters[57].Value = DBNull.Value;
            parameters[58].Value = model.ORDER_CLEAR;
            parameters[59].Value = model.ORDER_CLEARAMT;
            parameters[60].Value = model.ORDER_WEIGHT;
            parameters[61].Value = model.ORDER_TPRINT;
            if (model.ORDER_TPRINTER != null)
                parameters[62].Value = model.ORDER_TPRINTER;
            else
                parameters[62].Value = DBNull.Value;
            if (model.ORDER_TPRINTDATE != DateTime.MinValue)
                parameters[63].Value = model.ORDER_TPRINTDATE;
            else
                parameters[63].Value = DBNull.Value;
            parameters[64].Value = model.ORDER_TPRINTCOUNT;
            parameters[65].Value = model.ORDER_HAVEPAYED;
            parameters[66].Value = model.ORDER_APAY;
            parameters[67].Value = model.ORDER_SECDEAL;
            parameters[68].Value = model.ORDER_PAYAMT;
            parameters[69].Value = model.ORDER_IsPromotion;
            if (model.ORDER_BYZD8 != null)
                parameters[70].Value = model.ORDER_BYZD8;
            else
                parameters[70].Value = DBNull.Value;
            if (model.ORDER_BYZD3 != null)
                parameters[71].Value = model.ORDER_BYZD3;
            else
                parameters[71].Value = DBNull.Value;
            if (model.ORDER_BYZD19 != null)
                parameters[72].Value = model.ORDER_BYZD19;
            else
                parameters[72].Value = DBNull.Value;
            parameters[73].Value = model.ORDER_BYZD26;

            return parameters;
        }

        /// <summary>
        /// 由一行数据得到一个对象实体
        /// </summary>
        private Model.ORDERDOC GetModel(DataRow r)
        {
            Model.ORDERDOC model = new Model.ORDERDOC();
            model.BYZD18 = SqlHelper.GetString(r["BYZD18"]);
            model.BYZD21 = SqlHelper.GetString(r["BYZD21"]);
            model.ORDER_ID = SqlHelper.GetString(r["ORDER_ID"]);
            model.ORDER_AID = SqlHelper.GetString(r["ORDER_AID"]);
            model.ORDER_CUSTOMERCODE = SqlHelper.GetString(r["ORDER_CUSTOMERCODE"]);
            model.ORDER_OFCODE = SqlHelper.GetString(r["ORDER_OFCODE"]);
            model.ORDER_DTCODE = SqlHelper.GetString(r["ORDER_DTCODE"]);
            model.ORDER_TRANERCODE = SqlHelper.GetString(r["ORDER_TRANERCODE"]);
            model.ORDER_TRANBILLCODE = SqlHelper.GetString(r["ORDER_TRANBILLCODE"]);
            model.ORDER_TRANCOST = SqlHelper.GetDecimal(r["ORDER_TRANCOST"]);
            model.ORDER_COSTNATURE = SqlHelper.GetString(r["ORDER_COSTNATURE"]);
            model.ORDER_GETER = SqlHelper.GetString(r["ORDER_GETER"]);
            model.ORDER_GETERPHONE1 = SqlHelper.GetString(r["ORDER_GETERPHONE1"]);
            model.ORDER_GETERPHONE2 = SqlHelper.GetString(r["ORDER_GETERPHONE2"]);
            model.ORDER_GETADDRESS = SqlHelper.GetString(r["ORDER_GETADDRESS"]);
            model.ORDER_GETPOSTCODE = SqlHelper.GetString(r["ORDER_GETPOSTCODE"]);
            model.ORDER_QTY = SqlHelper.GetDecimal(r["ORDER_QTY"]);
            model.ORDER_DISC = SqlHelper.GetDecimal(r["ORDER_DISC"]);
            model.ORDER_AMT = SqlHelper.GetDecimal(r["ORDER_AMT"]);
            model.ORDER_OFFERAMT = SqlHelper.GetDecimal(r["ORDER_OFFERAMT"]);
            model.ORDER_AAMT = SqlHelper.GetDecimal(r["ORDER_AAMT"]);
            model.ORDER_TAMT = SqlHelper.GetDecimal(r["ORDER_TAMT"]);
            model.ORDER_CREATER = SqlHelper.GetString(r["ORDER_CREATER"]);
            model.ORDER_CREATEDATE = SqlHelper.GetDateTime(r["ORDER_CREATEDATE"]);
            model.ORDER_STATETYPECODE = SqlHelper.GetString(r["ORDER_STATETYPECODE"]);
            model.ORDER_NOTE = SqlHelper.GetString(r["ORDER_NOTE"]);
            model.ORDER_CHECK = SqlHelper.GetInt(r["ORDER_CHECK"]);
            model.ORDER_CHECKER = SqlHelper.GetString(r["ORDER_CHECKER"]);
            model.ORDER_CHECKDATE = SqlHelper.GetDateTime(r["ORDER_CHECKDATE"]);
            model.ORDER_ACHECK = SqlHelper.GetInt(r["ORDER_ACHECK"]);
            model.ORDER_ACHECKER = SqlHelper.GetString(r["ORDER_ACHECKER"]);
            model.ORDER_ACHECKDATE = SqlHelper.GetDateTime(r["ORDER_ACHECKDATE"]);
            model.ORDER_DELETE = SqlHelper.GetInt(r["ORDER_DELETE"]);
            model.ORDER_DELETER = SqlHelper.GetString(r["ORDER_DELETER"]);
            model.ORDER_DELETEDATE = SqlHelper.GetDateTime(r["ORDER_DELETEDATE"]);
            model.ORDER_FIELD1 = SqlHelper.GetString(r["ORDER_FIELD1"]);
            model.ORDER_FIELD2 = SqlHelper.GetString(r["ORDER_FIELD2"]);
            model.ORDER_ITGBUY = SqlHelper.GetInt(r["ORDER_ITGBUY"]);
            model.ORDER_ITG = SqlHelper.GetDecimal(r["ORDER_ITG"]);
            model.ORDER_NINV = SqlHelper.GetInt(r["ORDER_NINV"]);
            model.ORDER_INVTITLE = SqlHelper.GetString(r["ORDER_INVTITLE"]);
            model.ORDER_OFFERTYPE = SqlHelper.GetString(r["ORDER_OFFERTYPE"]);
            model.ORDER_OFFERID = SqlHelper.GetString(r["ORDER_OFFERID"]);
            model.ORDER_LOCK = SqlHelper.GetInt(r["ORDER_LOCK"]);
            model.ORDER_LOCKER = SqlHelper.GetString(r["ORDER_LOCKER"]);
            model.ORDER_LOCKDATE = SqlHelper.GetDateTime(r["ORDER_LOCKDATE"]);
            model.ORDER_UPLOCKER = SqlHelper.GetString(r["ORDER_UPLOCKER"]);
            model.ORDER_UPLOCKDATE = SqlHelper.GetDateTime(r["ORDER_UPLOCKDATE"]);
            model.ORDER_PROVINCE = SqlHelper.GetString(r["ORDER_PROVINCE"]);
            model.ORDER_CITY = SqlHelper.GetString(r["ORDER_CITY"]);
            model.ORDER_AREA = SqlHelper.GetString(r["ORDER_AREA"]);
            model.ORDER_PRINT = SqlHelper.GetInt(r["ORDER_PRINT"]);
            model.ORDER_PRINTER = SqlHelper.GetString(r["ORDER_PRINTER"]);
            model.ORDER_PRINTDATE = SqlHelper.GetDateTime(r["ORDER_PRINTDATE"]);
            model.ORDER_PRINTCOUNT = SqlHelper.GetInt(r["ORDER_PRINTCOUNT"]);
            model.ORDER_SEND = SqlHelper.GetInt(r["ORDER_SEND"]);
            model.ORDER_SENDER = SqlHelper.GetString(r["ORDER_SENDER"]);
            model.ORDER_SENDDATE = SqlHelper.GetDateTime(r["ORDER_SENDDATE"]);
            model.ORDER_CLEAR = SqlHelper.GetInt(r["ORDER_CLEAR"]);
            model.ORDER_CLEARAMT = SqlHelper.GetDecimal(r["ORDER_CLEARAMT"]);
            model.ORDER_WEIGHT = SqlHelper.GetDecimal(r["ORDER_WEIGHT"]);
            model.ORDER_TPRINT = SqlHelper.GetInt(r["ORDER_TPRINT"]);
            model.ORDER_TPRINTER = SqlHelper.GetString(r["ORDER_TPRINTER"]);
            model.ORDER_TPRINTDATE = SqlHelper.GetDateTime(r["ORDER_TPRINTDATE"]);
            model.ORDER_TPRINTCOUNT = SqlHelper.GetInt(r["ORDER_TPRINTCOUNT"]);
            model.ORDER_HAVEPAYED = SqlHelper.GetInt(r["ORDER_HAVEPAYED"]);
            model.ORDER_APAY = SqlHelper.GetInt(r["ORDER_APAY"]);
            model.ORDER_SECDEAL = SqlHelper.GetInt(r["ORDER_SECDEAL"]);
            model.ORDER_PAYAMT = SqlHelper.GetDecimal(r["ORDER_PAYAMT"]);
            model.ORDER_IsPromotion = SqlHelper.GetInt(r["ORDER_IsPromotion"]);
            model.ORDER_BYZD8 = SqlHelper.GetString(r["ORDER_BYZD8"]);
            model.ORDER_BYZD3 = SqlHelper.GetString(r["ORDER_BYZD3"]);
            model.ORDER_BYZD19 = SqlHelper.GetString(r["ORDER_BYZD19"]);
            model.ORDER_BYZD26 = SqlHelper.GetDecimal(r["ORDER_BYZD26"]);
            return model;
        }

        /// <summary>
        /// 由数据集得到对象实体列表
        /// </summary>
        private List<Model.ORDERDOC> GetList(DataSet ds)
        {
            List<Model.ORDERDOC> list = new List<Model.ORDERDOC>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }

        #endregion  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strSql;
            return SqlHelper.PageList(SqlHelper.LocalSqlServer, "[ORDERDOC]", null, pageSize, pageIndex, fldSort, sort, strCondition, "ORDER_ID", false, out pageCount, out count, out strSql);
        }

        /// <summary>
        /// 联合查询分页获取数据
        /// </summary>
        public DataSet GetList2(string tabName, string fldName, bool disk, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strSql;
            return SqlHelper.PageList(SqlHelper.LocalSqlServer, tabName, fldName, pageSize, pageIndex, fldSort, sort, strCondition, "ORDER_ID", disk, out pageCount, out count, out strSql);
        }

        /// <summary>
        /// 按批次号获取订单列表
        /// </summary>
        public List<Model.ORDERDOC> GetList(string pch)
        {
            SqlParameter[] parameters = { SqlHelper.MakeInParam("@pch", SqlDbType.VarChar, 20, pch) };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_ORDERDOC_GetListByPCH", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 按条件获取订单
        /// </summary>
        public DataSet GetOrder(string where)
        {
            return GetByWhere("SP_ORDERDOC_GetOrder", where);
        }

        /// <summary>
        /// 按条件获取会员订单
        /// </summary>
        public DataSet GetCustomerOrders(string where)
        {
            return GetByWhere("SP_ORDERDOC_GetCustomerOrders", where);
        }

        /// <summary>
        /// 销售统计(按款式)
        /// </summary>
        public DataSet GetOrderStatistics(string where)
        {
            return GetByWhere("SP_ORDERDOC_GetOrderStatistics", where);
        }

        /// <summary>
        /// 退货统计
        /// </summary>
        public DataSet GetReturnOrderStatistics(string where)
        {
            return GetByWhere("SP_ORDERDOC_GetReturnOrderStatistics", where);
        }

        private DataSet GetByWhere(string procName, string where)
        {
            SqlParameter[] parameters = { SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 8000, where) };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, procName, parameters, "tbl");
        }

        /// <summary>
        /// 待发货订单(分页)
        /// </summary>
        public DataSet GetToShippedOrder(int startIndex, int pageSize, string where, out int recordCount)
        {
            return GetMain("SP_ORDERDOC_GetToShippedOrder", startIndex, pageSize, where, out recordCount);
        }

        /// <summary>
        /// 已发货订单(分页)
        /// </summary>
        public DataSet GetDeliverOrder(int startIndex, int pageSize, string where, out int recordCount)
        {
            return GetMain("SP_ORDERDOC_GetDeliverOrder", startIndex, pageSize, where, out recordCount);
        }

        /// <summary>
        /// 平台销售统计(分页)
        /// </summary>
        public DataSet GetPlatformSales(int startIndex, int pageSize, string where, out int recordCount)
        {
            return GetMain("SP_ORDERDOC_GetPlatformSales", startIndex, pageSize, where, out recordCount);
        }

        private DataSet GetMain(string procName, int startIndex, int pageSize, string where, out int recordCount)
        {
            SqlParameter[] param ={
                                SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
                                SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
                                SqlHelper.MakeInParam("@where",SqlDbType.VarChar,8000,where),
                                SqlHelper.MakeOutParam("@recordCount",SqlDbType.Int,4)
                          };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, procName, param, "tblMain");
            recordCount = Convert.ToInt32(param[3].Value);
            return ds;
        }

        /// <summary>
        /// 订单列表(分页、排序)
        /// </summary>
        public DataSet P_GetOrderList_OrderBy(int startIndex, int pageSize, string where, string orderby)
        {
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
                                SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
                                SqlHelper.MakeInParam("@where",SqlDbType.VarChar,8000,where),
                                SqlHelper.MakeInParam("@orderby",SqlDbType.VarChar,200,orderby)
                          };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_GetOrderList_OrderBy", parameters, "tbl");
        }

        /// <summary>
        /// 会员统计
        /// </summary>
        public DataSet P_GetMemberStatisticsList(string startIndex, string pageSize, string Filter)
        {
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@startIndex",SqlDbType.VarChar,20,startIndex),
                                SqlHelper.MakeInParam("@pageSize",SqlDbType.VarChar,20,pageSize),
                                SqlHelper.MakeInParam("@Filter",SqlDbType.VarChar,8000,Filter)
                          };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_GetMemberStatisticsList", parameters, "tbl");
        }

        /// <summary>
        /// 订单销售统计
        /// </summary>
        public DataSet OC_Order_SaleStat()
        {
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "OC_Order_SaleStat", "tbl");
        }

        /// <summary>
        /// 获取订单信息
        /// </summary>
        public DataSet GetOrderInfoByOrderId(string orderId)
        {
            SqlParameter[] parameters = { SqlHelper.MakeInParam("@orderId", SqlDbType.VarChar, 20, orderId) };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ORDERDOC_GetOrderInfoByOrderId", parameters, "tbl");
        }

        /// <summary>
        /// 获取未发货单据
        /// </summary>
        public DataSet GetUnSendOrder(string order, int check, int acheck)
        {
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@order",SqlDbType.VarChar,20,order),
                                SqlHelper.MakeInParam("@check",SqlDbType.Int,4,check),
                                SqlHelper.MakeInParam("@acheck",SqlDbType.Int,4,acheck)
                          };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ORDERDOC_GetUnSendOrder", parameters, "tbl");
        }

        /// <summary>
        /// 执行查询语句
        /// </summary>
        public DataSet GetDataSet(string strSql)
        {
            return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql);
        }

        #endregion  ExtensionMethod

        #region  打印

        /// <summary>
        /// 物流商的待打印订单
        /// </summary>
        public DataSet GetOrderToPrint(string tranerId)
        {
            SqlParameter[] parameters = { SqlHelper.MakeInParam("@tranerId", SqlDbType.VarChar, 20, tranerId) };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ORDERDOC_GetOrderToPrint", parameters, "tbl");
        }

        /// <summary>
        /// 物流商的某张待打印订单
        /// </summary>
        public DataSet GetOrderToPrint(string tranerId, string orderId)
        {
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@tranerId",SqlDbType.VarChar,20,tranerId),
                                SqlHelper.MakeInParam("@orderId",SqlDbType.VarChar,20,orderId)
                          };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ORDERDOC_GetOrderToPrintByOrderId", parameters, "tbl");
        }

        /// <summary>
        /// 按物流商和快递单模板获取待打印订单
        /// </summary>
        public DataSet GetOrderToPrintByTranerIdAndTemplateId(string tranerCode, string templateId)
        {
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@tranerCode",SqlDbType.VarChar,20,tranerCode),
                                SqlHelper.MakeInParam("@templateId",SqlDbType.VarChar,20,templateId)
                          };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ORDERDOC_GetOrderToPrintByTranerIdAndTemplateId", parameters, "tbl");
        }

        /// <summary>
        /// 按物流商和快递单模板获取某张待打印订单
        /// </summary>
        public DataSet GetOrderToPrintByTranerIdAndTemplateId(string tranerCode, string templateId, string orderId)
        {
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@tranerCode",SqlDbType.VarChar,20,tranerCode),
                                SqlHelper.MakeInParam("@templateId",SqlDbType.VarChar,20,templateId),
                                SqlHelper.MakeInParam("@orderId",SqlDbType.VarChar,20,orderId)
                          };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ORDERDOC_GetOrderToPrintByTranerIdAndTemplateIdAndOrderId", parameters, "tbl");
        }

        /// <summary>
        /// 发货单打印
        /// </summary>
        public DataSet GetOrderToPrintDeliverBill(string orderId)
        {
            SqlParameter[] parameters = { SqlHelper.MakeInParam("@orderId", SqlDbType.VarChar, 20, orderId) };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_ORDERDOC_GetOrderToPrintDeliverBill", parameters, "tbl");
        }

        #endregion  打印

        #region  订单处理

        /// <summary>
        /// 生成新订单号(GETDM)
        /// </summary>
        public string GetNewOrderID()
        {
            return new FUNCTIONS().GetDM("400101");
        }

        /// <summary>
        /// 在一个事务中执行一组SQL语句(发货、结算等)
        /// </summary>
        public bool Deliver(string[] sqlCommandArray)
        {
            return SqlHelper.ExecuteNonQuery(SqlHelper.LocalSqlServer, sqlCommandArray);
        }

        /// <summary>
        /// 提交订单:订单主表、购物袋明细转订单明细、支付明细,清空购物袋
        /// </summary>
        public string Order_Insert(Model.ORDERDOC orderoc, List<Model.BUYPOCKETDETAIL> buyList, List<Model.PAYDETAIL> PayList, decimal baseBS)
        {
            return Order_Insert(orderoc, buyList, PayList, baseBS, orderoc.ORDER_OFCODE);
        }

        /// <summary>
        /// 提交订单,xtype为订单来源
        /// </summary>
        public string Order_Insert(Model.ORDERDOC orderoc, List<Model.BUYPOCKETDETAIL> buyList, List<Model.PAYDETAIL> PayList, decimal baseBS, string xtype)
        {
            string orderId = GetNewOrderID();
            orderoc.ORDER_ID = orderId;
            orderoc.ORDER_OFCODE = xtype;
            using (SqlConnection conn = new SqlConnection(SqlHelper.LocalSqlServer))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    new FUNCTIONS().ADDLSH("400101", tran);
                    Add(orderoc, tran);
                    SQLServerDAL.ORDERDETAIL detailDal = new SQLServerDAL.ORDERDETAIL();
                    for (int i = 0; i < buyList.Count; i++)
                    {
                        Model.BUYPOCKETDETAIL b = buyList[i];
                        Model.ORDERDETAIL d = new Model.ORDERDETAIL();
                        d.OD_ID = orderId;
                        d.OD_DETAILID = (i + 1).ToString();
                        d.OD_CMDCODE = b.BPD_COMMCODE;
                        d.OD_COLORCODE = b.BPD_COMMCOLOR;
                        d.OD_SIZECODE = b.BPD_COMMSIZE;
                        d.OD_QTY = b.BPD_QTY;
                        d.OD_SPRICE = b.BPD_SPRICE;
                        d.OD_DISC = b.BPD_DISC;
                        d.OD_APRICE = b.BPD_APRICE;
                        d.OD_SAMT = b.BPD_SAMT;
                        d.OD_AAMT = b.BPD_AAMT;
                        d.OD_NOTE = b.BPD_NOTE;
                        d.OD_FIELD1 = b.BPD_FIELD1;
                        d.OD_FIELD2 = b.BPD_FIELD2;
                        d.OD_SPPRICE = b.BPD_SPPRICE;
                        d.OD_ITGBUY = b.BPD_ITGBUY;
                        d.OD_ITGPRICE = b.BPD_ITGPRICE;
                        d.OD_ITG = b.BPD_ITG;
                        d.OD_ADDITG = b.BPD_AAMT * baseBS;
                        d.OD_WEIGHT = b.BPD_WEIGHT;
                        detailDal.Add(d, tran);
                    }
                    SQLServerDAL.PAYDETAIL payDal = new SQLServerDAL.PAYDETAIL();
                    for (int i = 0; i < PayList.Count; i++)
                    {
                        PayList[i].PD_ID = orderId;
                        PayList[i].PD_DETAILID = (i + 1).ToString();
                        payDal.Add(PayList[i], tran);
                    }
                    new SQLServerDAL.BUYPOCKETDETAIL().DeleteByUserCode(orderoc.ORDER_CUSTOMERCODE, tran);
                    tran.Commit();
                    return orderId;
                }
                catch
                {
                    tran.Rollback();
                    return null;
                }
            }
        }

        /// <summary>
        /// 后台提交订单,ComeFrom为订单来源
        /// </summary>
        public string Order_Insert_HouTai(Model.ORDERDOC orderoc, List<Model.BUYPOCKETDETAIL> buyList, List<Model.PAYDETAIL> PayList, int ComeFrom)
        {
            return Order_Insert(orderoc, buyList, PayList, 0, ComeFrom.ToString());
        }

        /// <summary>
        /// 在事务中增加一条订单
        /// </summary>
        private bool Add(Model.ORDERDOC model, SqlTransaction tran)
        {
            return DBHelper.ExecuteNonQuery(tran, "sp_ORDERDOC_ADD", GetParameters(model), CommandType.StoredProcedure) > 0;
        }

        /// <summary>
        /// 订单审核(出库)
        /// </summary>
        public bool P_Order_Audit(int p, string ckdm, string kwdm, string orderid, string admin)
        {
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@p",SqlDbType.Int,4,p),
                                SqlHelper.MakeInParam("@ckdm",SqlDbType.VarChar,20,ckdm),
                                SqlHelper.MakeInParam("@kwdm",SqlDbType.VarChar,20,kwdm),
                                SqlHelper.MakeInParam("@orderid",SqlDbType.VarChar,20,orderid),
                                SqlHelper.MakeInParam("@admin",SqlDbType.VarChar,20,admin)
                          };
            return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "P_Order_Audit", parameters) > 0;
        }

        /// <summary>
        /// 客服审核:生成收款单及其支付明细,更新订单审核状态
        /// </summary>
        /// <returns>成功返回"000000",否则返回错误信息</returns>
        public string P_Order_CAudit(string orderid, List<Model.PAYDOCPAYDETAIL> pdpd, Model.PAYDOC pd, int orderacheck)
        {
            using (SqlConnection conn = new SqlConnection(SqlHelper.LocalSqlServer))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    new SQLServerDAL.PAYDOC().Add(pd, tran);
                    SQLServerDAL.PAYDOCPAYDETAIL pdpdDal = new SQLServerDAL.PAYDOCPAYDETAIL();
                    foreach (Model.PAYDOCPAYDETAIL item in pdpd)
                    {
                        pdpdDal.Add(item, tran);
                    }
                    SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@orderid",SqlDbType.VarChar,20,orderid),
                                SqlHelper.MakeInParam("@orderacheck",SqlDbType.Int,4,orderacheck),
                                SqlHelper.MakeInParam("@checker",SqlDbType.VarChar,20,pd.PD_CHECKER)
                          };
                    DBHelper.ExecuteNonQuery(tran, "P_Order_CAudit", parameters, CommandType.StoredProcedure);
                    tran.Commit();
                    return "000000";
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// 更新订单支付状态
        /// </summary>
        public bool ORDER_Update_PayStatus(string orderid, string paytype, string paymoney, string pd_dealid)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@orderid",SqlDbType.VarChar,20,orderid),
                                SqlHelper.MakeInParam("@paytype",SqlDbType.VarChar,20,paytype),
                                SqlHelper.MakeInParam("@paymoney",SqlDbType.VarChar,20,paymoney),
                                SqlHelper.MakeInParam("@pd_dealid",SqlDbType.VarChar,50,pd_dealid)
                          };
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "ORDER_Update_PayStatus", parameters, out rowsAffected);
            return rowsAffected > 0;
        }

        /// <summary>
        /// 订单一键审核
        /// </summary>
        public string CheckOrder(string orderid, int ischeck, out int rows)
        {
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@orderid",SqlDbType.VarChar,8000,orderid),
                                SqlHelper.MakeInParam("@ischeck",SqlDbType.Int,4,ischeck)
                          };
            return SqlManager.MySqlHelper.ExecNonSP("P_Order_Check", parameters, out rows);
        }

        /// <summary>
        /// 订单审核(限额内)
        /// </summary>
        public string CheckOrder(string orderid, string usercode, decimal limit, out int rows)
        {
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@orderid",SqlDbType.VarChar,8000,orderid),
                                SqlHelper.MakeInParam("@usercode",SqlDbType.VarChar,20,usercode),
                                SqlHelper.MakeInParam("@limit",SqlDbType.Decimal,9,limit)
                          };
            return SqlManager.MySqlHelper.ExecNonSP("P_Order_CheckByLimit", parameters, out rows);
        }

        /// <summary>
        /// 订单一键删除
        /// </summary>
        public string DeleteOrder(string orderid, int isdelete, string deleter, DateTime deletedate, out int rows)
        {
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@orderid",SqlDbType.VarChar,8000,orderid),
                                SqlHelper.MakeInParam("@isdelete",SqlDbType.Int,4,isdelete),
                                SqlHelper.MakeInParam("@deleter",SqlDbType.VarChar,20,deleter),
                                SqlHelper.MakeInParam("@deletedate",SqlDbType.DateTime,deletedate)
                          };
            return SqlManager.MySqlHelper.ExecNonSP("P_Order_Delete", parameters, out rows);
        }

        /// <summary>
        /// 订单删除(限额内)
        /// </summary>
        public string DeleteOrder(string orderid, string usercode, decimal limit, out int rows)
        {
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@orderid",SqlDbType.VarChar,8000,orderid),
                                SqlHelper.MakeInParam("@usercode",SqlDbType.VarChar,20,usercode),
                                SqlHelper.MakeInParam("@limit",SqlDbType.Decimal,9,limit)
                          };
            return SqlManager.MySqlHelper.ExecNonSP("P_Order_DeleteByLimit", parameters, out rows);
        }

        /// <summary>
        /// 根据条件获取订单
        /// </summary>
        public string GetOrderByWhere(string where, out DataSet ds)
        {
            SqlParameter[] parameters = { SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 8000, where) };
            return SqlManager.MySqlHelper.ExecDatasetSP("SP_ORDERDOC_GetOrder", parameters, out ds);
        }

        /// <summary>
        /// 获取订单的一键处理类型
        /// </summary>
        public string GetYiJianType(string order, out string value)
        {
            SqlParameter[] parameters = { SqlHelper.MakeInParam("@order", SqlDbType.VarChar, 20, order) };
            return SqlManager.MySqlHelper.ExecScalarSP("P_Order_GetYiJianType", parameters, out value);
        }

        /// <summary>
        /// 合并订单
        /// </summary>
        public int MergeOrders(string mainId, string orderId)
        {
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@mainId",SqlDbType.VarChar,20,mainId),
                                SqlHelper.MakeInParam("@orderId",SqlDbType.VarChar,8000,orderId)
                          };
            return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "P_Order_Merge", parameters);
        }

        #endregion  订单处理

        #region  发货锁定

        /// <summary>
        /// 锁定订单(发货中)
        /// </summary>
        public bool SendLock(string orderlist, string op, DateTime time, out string ret)
        {
            return Lock("P_Order_SendLock", orderlist, op, time, out ret);
        }

        /// <summary>
        /// 解除订单锁定
        /// </summary>
        public bool SendUnLock(string orderlist, string op, DateTime time, out string ret)
        {
            return Lock("P_Order_SendUnLock", orderlist, op, time, out ret);
        }

        /// <summary>
        /// 检查订单是否被他人锁定
        /// </summary>
        public void checklock(string orderlist, string op, out string ret)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@orderlist",SqlDbType.VarChar,8000,orderlist),
                                SqlHelper.MakeInParam("@op",SqlDbType.VarChar,20,op),
                                SqlHelper.MakeOutParam("@ret",SqlDbType.VarChar,256)
                          };
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_Order_CheckLock", parameters, out rowsAffected);
            ret = SqlHelper.GetString(parameters[2].Value);
        }

        private bool Lock(string procName, string orderlist, string op, DateTime time, out string ret)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
                                SqlHelper.MakeInParam("@orderlist",SqlDbType.VarChar,8000,orderlist),
                                SqlHelper.MakeInParam("@op",SqlDbType.VarChar,20,op),
                                SqlHelper.MakeInParam("@time",SqlDbType.DateTime,time),
                                SqlHelper.MakeOutParam("@ret",SqlDbType.VarChar,256)
                          };
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, procName, parameters, out rowsAffected);
            ret = SqlHelper.GetString(parameters[3].Value);
            return rowsAffected > 0;
        }

        #endregion  发货锁定
    }
}
