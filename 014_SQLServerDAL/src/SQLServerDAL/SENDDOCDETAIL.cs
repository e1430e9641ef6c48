/*
 * Reads and writes SENDDOCDETAIL records through stored procedures run by SqlHelper on the
 * LocalSqlServer connection, converting between Model.SENDDOCDETAIL and database rows. Add and
 * Update each send the same 27 named parameters, but the two arrays list them in different orders,
 * so each method's index assignments fit only its own array. Write success is judged from the
 * count the helper returns through its out argument. Reads load a DataSet, and its first table is
 * mapped row by row through the private GetList(DataSet) and GetModel(DataRow). GetInvoiceDetails
 * returns its DataSet unmapped.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using DBUtility;//Please add references
using System.Collections;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:SENDDOCDETAIL
    /// </summary>
    public class SENDDOCDETAIL : IDAL.ISENDDOCDETAIL
    {
        public SENDDOCDETAIL()
        { }
        #region  BasicMethod

        #region 自动添加的SQL操作 string Add(Model.SENDDOCDETAIL model)
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.SENDDOCDETAIL model)
        {
            int n;
            // Each parameters[i] line below must match this array's order. For example, index 9 is
            // the TinyInt @SDD_ORDERDETAILID and index 26 is @SDD_OFFER, whereas in Update index
            // 26 is @SDD_OFFERNO.
            SqlParameter[] parameters = {
					new SqlParameter("@SDD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_CMDCODE", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_COLORCODE", SqlDbType.VarChar,6),
					new SqlParameter("@SDD_SIZECODE", SqlDbType.VarChar,6),
					new SqlParameter("@SDD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@SDD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_ORDERID", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_ORDERDETAILID", SqlDbType.TinyInt),
					new SqlParameter("@SDD_ITGPRICE", SqlDbType.Decimal),
					new SqlParameter("@SDD_ITG", SqlDbType.Decimal),
					new SqlParameter("@SDD_ADDITG", SqlDbType.Decimal),
					new SqlParameter("@SDD_WEIGHT", SqlDbType.Decimal),
					new SqlParameter("@SDD_OFFERTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_OFFERID", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_OFFERNO", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_QTY", SqlDbType.Decimal),
					new SqlParameter("@SDD_SPRICE", SqlDbType.Decimal),
					new SqlParameter("@SDD_DISC", SqlDbType.Decimal),
					new SqlParameter("@SDD_APRICE", SqlDbType.Decimal),
					new SqlParameter("@SDD_SAMT", SqlDbType.Decimal),
					new SqlParameter("@SDD_AAMT", SqlDbType.Decimal),
					new SqlParameter("@SDD_SPPRICE", SqlDbType.SmallInt),
					new SqlParameter("@SDD_GIFT", SqlDbType.SmallInt),
					new SqlParameter("@SDD_ITGBUY", SqlDbType.SmallInt),
					new SqlParameter("@SDD_OFFER", SqlDbType.SmallInt)};
            // The keys and the colour and size codes are sent as they are, with no DBNull
            // substitute. The VarChar sizes declared above, 20 for the IDs and 6 for the colour
            // and size codes, describe each parameter.
            parameters[0].Value = model.SDD_ID;
            parameters[1].Value = model.SDD_DETAILID;
            parameters[2].Value = model.SDD_CMDCODE;
            parameters[3].Value = model.SDD_COLORCODE;
            parameters[4].Value = model.SDD_SIZECODE;
            // ADO.NET does not send a parameter whose Value is null, so optional strings are
            // swapped for DBNull.Value to pass SQL NULL. The same pattern is used for FIELD1,
            // FIELD2 and the three OFFER strings.
            if (model.SDD_NOTE != null)
                parameters[5].Value = model.SDD_NOTE;
            else
                parameters[5].Value = DBNull.Value;
            if (model.SDD_FIELD1 != null)
                parameters[6].Value = model.SDD_FIELD1;
            else
                parameters[6].Value = DBNull.Value;
            if (model.SDD_FIELD2 != null)
                parameters[7].Value = model.SDD_FIELD2;
            else
                parameters[7].Value = DBNull.Value;
            // The order ID is not null-checked, unlike the note and field strings.
            parameters[8].Value = model.SDD_ORDERID;
            // The order detail ID goes into a TinyInt parameter, and GetModel reads it back with
            // GetByte.
            parameters[9].Value = model.SDD_ORDERDETAILID;
            // The points and weight values go into Decimal parameters declared without precision
            // or scale.
            parameters[10].Value = model.SDD_ITGPRICE;
            parameters[11].Value = model.SDD_ITG;
            parameters[12].Value = model.SDD_ADDITG;
            parameters[13].Value = model.SDD_WEIGHT;
            if (model.SDD_OFFERTYPE != null)
                parameters[14].Value = model.SDD_OFFERTYPE;
            else
                parameters[14].Value = DBNull.Value;
            if (model.SDD_OFFERID != null)
                parameters[15].Value = model.SDD_OFFERID;
            else
                parameters[15].Value = DBNull.Value;
            if (model.SDD_OFFERNO != null)
                parameters[16].Value = model.SDD_OFFERNO;
            else
                parameters[16].Value = DBNull.Value;
            // The quantity, price, discount and amount values likewise go into unsized Decimal
            // parameters.
            parameters[17].Value = model.SDD_QTY;
            parameters[18].Value = model.SDD_SPRICE;
            parameters[19].Value = model.SDD_DISC;
            parameters[20].Value = model.SDD_APRICE;
            parameters[21].Value = model.SDD_SAMT;
            parameters[22].Value = model.SDD_AAMT;
            // The four flag-like values go into SmallInt parameters, and GetModel reads them back
            // with GetInt.
            parameters[23].Value = model.SDD_SPPRICE;
            parameters[24].Value = model.SDD_GIFT;
            parameters[25].Value = model.SDD_ITGBUY;
            parameters[26].Value = model.SDD_OFFER;

            // The helper reports a count through n, and only a value above zero is treated as
            // success.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SENDDOCDETAIL_ADD", parameters, out n);
            if (n > 0)
            {
                // Returns the SDD_ID the caller supplied, not a value generated by the database;
                // null signals failure.
                return model.SDD_ID;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 自动添加的SQL操作 bool Update(Model.SENDDOCDETAIL model)
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.SENDDOCDETAIL model)
        {
            int n;
            // These are the same names and types as in Add, but the order differs: the quantity
            // and amount group comes fifth and the OFFER strings come last. Index assignments must
            // not be copied between the two methods without checking this order.
            SqlParameter[] parameters = {
					new SqlParameter("@SDD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_CMDCODE", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_COLORCODE", SqlDbType.VarChar,6),
					new SqlParameter("@SDD_SIZECODE", SqlDbType.VarChar,6),
					new SqlParameter("@SDD_QTY", SqlDbType.Decimal),
					new SqlParameter("@SDD_SPRICE", SqlDbType.Decimal),
					new SqlParameter("@SDD_DISC", SqlDbType.Decimal),
					new SqlParameter("@SDD_APRICE", SqlDbType.Decimal),
					new SqlParameter("@SDD_SAMT", SqlDbType.Decimal),
					new SqlParameter("@SDD_AAMT", SqlDbType.Decimal),
					new SqlParameter("@SDD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@SDD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_ORDERID", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_ORDERDETAILID", SqlDbType.TinyInt),
					new SqlParameter("@SDD_SPPRICE", SqlDbType.SmallInt),
					new SqlParameter("@SDD_GIFT", SqlDbType.SmallInt),
					new SqlParameter("@SDD_ITGBUY", SqlDbType.SmallInt),
					new SqlParameter("@SDD_ITGPRICE", SqlDbType.Decimal),
					new SqlParameter("@SDD_ITG", SqlDbType.Decimal),
					new SqlParameter("@SDD_ADDITG", SqlDbType.Decimal),
					new SqlParameter("@SDD_WEIGHT", SqlDbType.Decimal),
					new SqlParameter("@SDD_OFFER", SqlDbType.SmallInt),
					new SqlParameter("@SDD_OFFERTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_OFFERID", SqlDbType.VarChar,20),
					new SqlParameter("@SDD_OFFERNO", SqlDbType.VarChar,20)};
            // Indexes 0 to 4 happen to match Add's order; the positions diverge from index 5
            // onward.
            parameters[0].Value = model.SDD_ID;
            parameters[1].Value = model.SDD_DETAILID;
            parameters[2].Value = model.SDD_CMDCODE;
            parameters[3].Value = model.SDD_COLORCODE;
            parameters[4].Value = model.SDD_SIZECODE;
            parameters[5].Value = model.SDD_QTY;
            parameters[6].Value = model.SDD_SPRICE;
            parameters[7].Value = model.SDD_DISC;
            parameters[8].Value = model.SDD_APRICE;
            parameters[9].Value = model.SDD_SAMT;
            parameters[10].Value = model.SDD_AAMT;
            // The optional strings are converted to DBNull exactly as in Add, but at indexes 11 to
            // 13 here instead of 5 to 7.
            if (model.SDD_NOTE != null)
                parameters[11].Value = model.SDD_NOTE;
            else
                parameters[11].Value = DBNull.Value;
            if (model.SDD_FIELD1 != null)
                parameters[12].Value = model.SDD_FIELD1;
            else
                parameters[12].Value = DBNull.Value;
            if (model.SDD_FIELD2 != null)
                parameters[13].Value = model.SDD_FIELD2;
            else
                parameters[13].Value = DBNull.Value;
            // Indexes 14 to 18 carry the order keys and the SmallInt flags, which sit at 8, 9 and
            // 23 to 25 in Add.
            parameters[14].Value = model.SDD_ORDERID;
            parameters[15].Value = model.SDD_ORDERDETAILID;
            parameters[16].Value = model.SDD_SPPRICE;
            parameters[17].Value = model.SDD_GIFT;
            parameters[18].Value = model.SDD_ITGBUY;
            // Indexes 19 to 22 carry the points and weight decimals, which sit at 10 to 13 in Add.
            parameters[19].Value = model.SDD_ITGPRICE;
            parameters[20].Value = model.SDD_ITG;
            parameters[21].Value = model.SDD_ADDITG;
            parameters[22].Value = model.SDD_WEIGHT;
            // @SDD_OFFER sits at index 23 here, ahead of the three nullable OFFER strings that
            // close the array.
            parameters[23].Value = model.SDD_OFFER;
            if (model.SDD_OFFERTYPE != null)
                parameters[24].Value = model.SDD_OFFERTYPE;
            else
                parameters[24].Value = DBNull.Value;
            if (model.SDD_OFFERID != null)
                parameters[25].Value = model.SDD_OFFERID;
            else
                parameters[25].Value = DBNull.Value;
            if (model.SDD_OFFERNO != null)
                parameters[26].Value = model.SDD_OFFERNO;
            else
                parameters[26].Value = DBNull.Value;

            // Returns true only on a positive count, so an update that matches no row returns
            // false.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SENDDOCDETAIL_Update", parameters, out n);
            return n > 0;
        }
        #endregion

        #region 自动添加的SQL操作 bool Delete(string SDD_ID)
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string SDD_ID)
        {
            int n;
            SqlParameter[] parameters = {
					new SqlParameter("@SDD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = SDD_ID;

            // Deleting by SDD_ID returns false when the helper reports no positive count.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SENDDOCDETAIL_Delete", parameters, out n);
            return n > 0;
        }

        #endregion

        #region 自动添加的SQL操作 bool Exists(string SDD_ID)
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string SDD_ID)
        {
            int n;
            SqlParameter[] parameters = {
					new SqlParameter("@SDD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = SDD_ID;

            // The helper's return value, not n, decides the result, and only exactly 1 counts as
            // existing.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SENDDOCDETAIL_Exists", parameters, out n) == 1;
        }
        #endregion

        #region 自动添加的SQL操作 Model.SENDDOCDETAIL GetModel(string SDD_ID)
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.SENDDOCDETAIL GetModel(string SDD_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@SDD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = SDD_ID;

            // Only the first row of the first table is mapped, and an empty result returns null.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SENDDOCDETAIL_GetModel", parameters, "ds");
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetModel(dr);
            }
            return null;
        }
        #endregion

        #region 自动添加的SQL操作 IList<Model.SENDDOCDETAIL> GetList()
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.SENDDOCDETAIL> GetList()
        {
            SqlParameter[] parameters ={};
            // The list procedure takes no arguments, so an empty parameter array is passed.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SENDDOCDETAIL_GetList", parameters, "ds");
            return GetList(ds);
        }
        #endregion

        #region 自动添加的SQL操作 IList<Model.SENDDOCDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        /// <summary>
        /// 分页查询数据
        /// </summary>
        public IList<Model.SENDDOCDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string where;
            // Pages over [SENDDOCDETAIL] keyed on SDD_ID with a null field list. pageCount and
            // count are filled by the helper, and its where output is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[SENDDOCDETAIL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "SDD_ID", false, out pageCount, out count, out where);
            return GetList(ds);
        }
        #endregion

        #region 自动添加的SQL操作GetInvoiceDetails

        public DataSet GetInvoiceDetails(string where)
        {
            SqlParameter[] parameters =
            {
                SqlHelper.MakeInParam("@where", SqlDbType.VarChar,20, where)
                
            };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_SENDDOC_GetInvoiceDetails", parameters, "tblInvoiceDetails");
        }

        #endregion

        #region 自动添加的SQL操作 Model.SENDDOCDETAIL GetModel(DataRow r)
        /// <summary>
        /// The row's table must contain every SDD_ column read below, or the DataRow indexer
        /// throws. Unlike AUTOPROP1, no column here is optional.
        /// </summary>
        private Model.SENDDOCDETAIL GetModel(DataRow r)
        {
            Model.SENDDOCDETAIL model = new Model.SENDDOCDETAIL();

            // String columns are read through GetString.
            model.SDD_ID = SqlHelper.GetString(r["SDD_ID"]);
            model.SDD_DETAILID = SqlHelper.GetString(r["SDD_DETAILID"]);
            model.SDD_CMDCODE = SqlHelper.GetString(r["SDD_CMDCODE"]);
            model.SDD_COLORCODE = SqlHelper.GetString(r["SDD_COLORCODE"]);
            model.SDD_SIZECODE = SqlHelper.GetString(r["SDD_SIZECODE"]);
            // The Decimal columns are read through GetDecimal.
            model.SDD_QTY = SqlHelper.GetDecimal(r["SDD_QTY"]);
            model.SDD_SPRICE = SqlHelper.GetDecimal(r["SDD_SPRICE"]);
            model.SDD_DISC = SqlHelper.GetDecimal(r["SDD_DISC"]);
            model.SDD_APRICE = SqlHelper.GetDecimal(r["SDD_APRICE"]);
            model.SDD_SAMT = SqlHelper.GetDecimal(r["SDD_SAMT"]);
            model.SDD_AAMT = SqlHelper.GetDecimal(r["SDD_AAMT"]);
            model.SDD_NOTE = SqlHelper.GetString(r["SDD_NOTE"]);
            model.SDD_FIELD1 = SqlHelper.GetString(r["SDD_FIELD1"]);
            model.SDD_FIELD2 = SqlHelper.GetString(r["SDD_FIELD2"]);
            model.SDD_ORDERID = SqlHelper.GetString(r["SDD_ORDERID"]);
            // The TinyInt order detail ID is read through GetByte, and the SmallInt flags below
            // are read through GetInt.
            model.SDD_ORDERDETAILID = SqlHelper.GetByte(r["SDD_ORDERDETAILID"]);
            model.SDD_SPPRICE = SqlHelper.GetInt(r["SDD_SPPRICE"]);
            model.SDD_GIFT = SqlHelper.GetInt(r["SDD_GIFT"]);
            model.SDD_ITGBUY = SqlHelper.GetInt(r["SDD_ITGBUY"]);
            model.SDD_ITGPRICE = SqlHelper.GetDecimal(r["SDD_ITGPRICE"]);
            model.SDD_ITG = SqlHelper.GetDecimal(r["SDD_ITG"]);
            model.SDD_ADDITG = SqlHelper.GetDecimal(r["SDD_ADDITG"]);
            model.SDD_WEIGHT = SqlHelper.GetDecimal(r["SDD_WEIGHT"]);
            model.SDD_OFFER = SqlHelper.GetInt(r["SDD_OFFER"]);
            model.SDD_OFFERTYPE = SqlHelper.GetString(r["SDD_OFFERTYPE"]);
            model.SDD_OFFERID = SqlHelper.GetString(r["SDD_OFFERID"]);
            model.SDD_OFFERNO = SqlHelper.GetString(r["SDD_OFFERNO"]);

            return model;
        }
        #endregion

        #region 自动添加的SQL操作 IList<Model.SENDDOCDETAIL> GetList(DataSet ds)
        /// <summary>
        /// Maps the rows of the first table in order, and an empty table yields an empty list.
        /// </summary>
        private IList<Model.SENDDOCDETAIL> GetList(DataSet ds)
        {
            IList<Model.SENDDOCDETAIL> list = new List<Model.SENDDOCDETAIL>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }
        #endregion

        #endregion  BasicMethod
    }
}
