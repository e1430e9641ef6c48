/*
 * Reads and writes COMMODITY_AUTO records in SQL Server. Add, Update, Delete, Exists, GetModel and
 * the parameterless GetList go through named stored procedures, and the paged GetList goes through
 * SqlHelper.PageList. Writes build a SqlParameter array whose order and types must match the
 * procedure, turn "unset" model values into DBNull, and read success from the out result of
 * SqlHelper.RunProcedure. Reads take the first table of the returned DataSet and map each row with
 * the private GetModel(DataRow), which GetList(DataSet) calls once per row. The class has no
 * fields, so calls share no state and may come in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using IDAL;
using System.Collections.Generic;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:COMMODITY_AUTO
	/// </summary>
	public class COMMODITY_AUTO
	{
		public COMMODITY_AUTO()
		{}
		
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.COMMODITY_AUTO model)
		{
			int result;
			// Each array index is tied to the assignments below by position, so inserting or
			// removing a parameter shifts every later index and must be mirrored there. Insert
			// sends 25 parameters, fewer than Update: the click, evaluation, flag and CA_AGAIN
			// columns are not sent, so their values after insert are left to
			// sp_COMMODITY_AUTO_ADD. Sizes such as VarChar 20 cap the text sent for each string,
			// so a longer value is cut to that length on input.
			SqlParameter[] parameters = {
					new SqlParameter("@CA_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@CA_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@CA_NOTE", SqlDbType.Text),
					new SqlParameter("@CA_WEIGHT", SqlDbType.Decimal),
					new SqlParameter("@CA_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CA_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@CA_AUTOPROP1", SqlDbType.VarChar,20),
					new SqlParameter("@CA_AUTOPROP2", SqlDbType.VarChar,20),
					new SqlParameter("@CA_AUTOPROP3", SqlDbType.VarChar,20),
					new SqlParameter("@CA_AUTOPROP4", SqlDbType.VarChar,20),
					new SqlParameter("@CA_AUTOPROP5", SqlDbType.VarChar,20),
					new SqlParameter("@CA_AUTOPROP6", SqlDbType.VarChar,20),
					new SqlParameter("@CA_PREPUP", SqlDbType.Int),
					new SqlParameter("@CA_UPDATE", SqlDbType.DateTime),
					new SqlParameter("@CA_DOWNDATE", SqlDbType.DateTime),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,500),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,500),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,500),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,500),
					new SqlParameter("@BYZD7", SqlDbType.VarChar,500),
					new SqlParameter("@BYZD8", SqlDbType.Int),
					new SqlParameter("@BYZD9", SqlDbType.Int),
					new SqlParameter("@BYZD10", SqlDbType.DateTime),
					new SqlParameter("@BYZD11", SqlDbType.DateTime),
					new SqlParameter("@BYZD12", SqlDbType.Decimal)
                                        };
			// The key and name are assigned with no null check, unlike the optional text fields
			// below, so a null here is not converted to DBNull.
			parameters[0].Value = model.CA_CODE;
			parameters[1].Value = model.CA_NAME;
			// Each optional string follows the same pattern: null becomes DBNull.Value so the
			// column is stored as SQL NULL rather than the parameter being left without a value.
			if (model.CA_NOTE != null)
				parameters[2].Value = model.CA_NOTE;
			else
				parameters[2].Value = DBNull.Value;
			// Numeric fields are sent unchanged, so 0 is stored as 0 and never as NULL.
			parameters[3].Value = model.CA_WEIGHT;
			if (model.CA_FIELD1 != null)
				parameters[4].Value = model.CA_FIELD1;
			else
				parameters[4].Value = DBNull.Value;
			if (model.CA_FIELD2 != null)
				parameters[5].Value = model.CA_FIELD2;
			else
				parameters[5].Value = DBNull.Value;
			if (model.CA_AUTOPROP1 != null)
				parameters[6].Value = model.CA_AUTOPROP1;
			else
				parameters[6].Value = DBNull.Value;
			if (model.CA_AUTOPROP2 != null)
				parameters[7].Value = model.CA_AUTOPROP2;
			else
				parameters[7].Value = DBNull.Value;
			if (model.CA_AUTOPROP3 != null)
				parameters[8].Value = model.CA_AUTOPROP3;
			else
				parameters[8].Value = DBNull.Value;
			if (model.CA_AUTOPROP4 != null)
				parameters[9].Value = model.CA_AUTOPROP4;
			else
				parameters[9].Value = DBNull.Value;
			if (model.CA_AUTOPROP5 != null)
				parameters[10].Value = model.CA_AUTOPROP5;
			else
				parameters[10].Value = DBNull.Value;
			if (model.CA_AUTOPROP6 != null)
				parameters[11].Value = model.CA_AUTOPROP6;
			else
				parameters[11].Value = DBNull.Value;
			parameters[12].Value = model.CA_PREPUP;
			// DateTime.MinValue acts as the "no date" marker. For example, a model whose CA_UPDATE
			// was never set holds MinValue, sends DBNull here and stores NULL. A real date is
			// passed through unchanged.
			if (model.CA_UPDATE != DateTime.MinValue)
				parameters[13].Value = model.CA_UPDATE;
			else
				parameters[13].Value = DBNull.Value;
			if (model.CA_DOWNDATE != DateTime.MinValue)
				parameters[14].Value = model.CA_DOWNDATE;
			else
				parameters[14].Value = DBNull.Value;
			if (model.BYZD3 != null)
				parameters[15].Value = model.BYZD3;
			else
				parameters[15].Value = DBNull.Value;
			if (model.BYZD4 != null)
				parameters[16].Value = model.BYZD4;
			else
				parameters[16].Value = DBNull.Value;
			if (model.BYZD5 != null)
				parameters[17].Value = model.BYZD5;
			else
				parameters[17].Value = DBNull.Value;
			if (model.BYZD6 != null)
				parameters[18].Value = model.BYZD6;
			else
				parameters[18].Value = DBNull.Value;
			if (model.BYZD7 != null)
				parameters[19].Value = model.BYZD7;
			else
				parameters[19].Value = DBNull.Value;
			parameters[20].Value = model.BYZD8;
			parameters[21].Value = model.BYZD9;
			if (model.BYZD10 != DateTime.MinValue)
				parameters[22].Value = model.BYZD10;
			else
				parameters[22].Value = DBNull.Value;
			if (model.BYZD11 != DateTime.MinValue)
				parameters[23].Value = model.BYZD11;
			else
				parameters[23].Value = DBNull.Value;
			parameters[24].Value = model.BYZD12;

			// The out result is the only success signal used. Anything above 0 counts as success,
			// and 0 or a negative value counts as failure.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_AUTO_ADD", parameters, out result);
			// On success the caller's own CA_CODE is handed back, because no key is generated
			// here. On failure the method returns null.
			if (result > 0) 
			return model.CA_CODE;
			else return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.COMMODITY_AUTO model)
		{
			int result;
			// Update sends 35 parameters and, unlike Add, includes the counters and flags
			// (CA_CLICKCOUNT through CA_GIFT) and CA_AGAIN. The positional coupling between this
			// array and the assignments applies here too.
			SqlParameter[] parameters = {
					new SqlParameter("@CA_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@CA_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@CA_NOTE", SqlDbType.Text),
					new SqlParameter("@CA_CLICKCOUNT", SqlDbType.Int),
					new SqlParameter("@CA_EVALCOUNT", SqlDbType.Int),
					new SqlParameter("@CA_HAVEEVAL", SqlDbType.Int),
					new SqlParameter("@CA_UP", SqlDbType.Int),
					new SqlParameter("@CA_RETURN", SqlDbType.Int),
					new SqlParameter("@CA_NEW", SqlDbType.Int),
					new SqlParameter("@CA_RCMD", SqlDbType.Int),
					new SqlParameter("@CA_OFFER", SqlDbType.Int),
					new SqlParameter("@CA_GIFT", SqlDbType.Int),
					new SqlParameter("@CA_WEIGHT", SqlDbType.Decimal),
					new SqlParameter("@CA_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CA_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@CA_AUTOPROP1", SqlDbType.VarChar,20),
					new SqlParameter("@CA_AUTOPROP2", SqlDbType.VarChar,20),
					new SqlParameter("@CA_AUTOPROP3", SqlDbType.VarChar,20),
					new SqlParameter("@CA_AUTOPROP4", SqlDbType.VarChar,20),
					new SqlParameter("@CA_AUTOPROP5", SqlDbType.VarChar,20),
					new SqlParameter("@CA_AUTOPROP6", SqlDbType.VarChar,20),
					new SqlParameter("@CA_PREPUP", SqlDbType.Int),
					new SqlParameter("@CA_AGAIN", SqlDbType.Int),
					new SqlParameter("@CA_UPDATE", SqlDbType.DateTime),
					new SqlParameter("@CA_DOWNDATE", SqlDbType.DateTime),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,500),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,500),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,500),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,500),
					new SqlParameter("@BYZD7", SqlDbType.VarChar,500),
					new SqlParameter("@BYZD8", SqlDbType.Int),
					new SqlParameter("@BYZD9", SqlDbType.Int),
					new SqlParameter("@BYZD10", SqlDbType.DateTime),
					new SqlParameter("@BYZD11", SqlDbType.DateTime),
					new SqlParameter("@BYZD12", SqlDbType.Decimal)
                                        };
			parameters[0].Value = model.CA_CODE;
			parameters[1].Value = model.CA_NAME;
			if (model.CA_NOTE != null)
				parameters[2].Value = model.CA_NOTE;
			else
				parameters[2].Value = DBNull.Value;
			// The counters and flags are written exactly as the model holds them. A model that was
			// not first loaded with GetModel therefore overwrites the stored values with whatever
			// those properties contain.
			parameters[3].Value = model.CA_CLICKCOUNT;
			parameters[4].Value = model.CA_EVALCOUNT;
			parameters[5].Value = model.CA_HAVEEVAL;
			parameters[6].Value = model.CA_UP;
			parameters[7].Value = model.CA_RETURN;
			parameters[8].Value = model.CA_NEW;
			parameters[9].Value = model.CA_RCMD;
			parameters[10].Value = model.CA_OFFER;
			parameters[11].Value = model.CA_GIFT;
			parameters[12].Value = model.CA_WEIGHT;
			if (model.CA_FIELD1 != null)
				parameters[13].Value = model.CA_FIELD1;
			else
				parameters[13].Value = DBNull.Value;
			if (model.CA_FIELD2 != null)
				parameters[14].Value = model.CA_FIELD2;
			else
				parameters[14].Value = DBNull.Value;
			if (model.CA_AUTOPROP1 != null)
				parameters[15].Value = model.CA_AUTOPROP1;
			else
				parameters[15].Value = DBNull.Value;
			if (model.CA_AUTOPROP2 != null)
				parameters[16].Value = model.CA_AUTOPROP2;
			else
				parameters[16].Value = DBNull.Value;
			if (model.CA_AUTOPROP3 != null)
				parameters[17].Value = model.CA_AUTOPROP3;
			else
				parameters[17].Value = DBNull.Value;
			if (model.CA_AUTOPROP4 != null)
				parameters[18].Value = model.CA_AUTOPROP4;
			else
				parameters[18].Value = DBNull.Value;
			if (model.CA_AUTOPROP5 != null)
				parameters[19].Value = model.CA_AUTOPROP5;
			else
				parameters[19].Value = DBNull.Value;
			if (model.CA_AUTOPROP6 != null)
				parameters[20].Value = model.CA_AUTOPROP6;
			else
				parameters[20].Value = DBNull.Value;
			parameters[21].Value = model.CA_PREPUP;
			parameters[22].Value = model.CA_AGAIN;
			// The same MinValue-to-DBNull rule as in Add applies to both date columns here and to
			// BYZD10 and BYZD11 below.
			if (model.CA_UPDATE != DateTime.MinValue)
				parameters[23].Value = model.CA_UPDATE;
			else
				parameters[23].Value = DBNull.Value;
			if (model.CA_DOWNDATE != DateTime.MinValue)
				parameters[24].Value = model.CA_DOWNDATE;
			else
				parameters[24].Value = DBNull.Value;
			if (model.BYZD3 != null)
				parameters[25].Value = model.BYZD3;
			else
				parameters[25].Value = DBNull.Value;
			if (model.BYZD4 != null)
				parameters[26].Value = model.BYZD4;
			else
				parameters[26].Value = DBNull.Value;
			if (model.BYZD5 != null)
				parameters[27].Value = model.BYZD5;
			else
				parameters[27].Value = DBNull.Value;
			if (model.BYZD6 != null)
				parameters[28].Value = model.BYZD6;
			else
				parameters[28].Value = DBNull.Value;
			if (model.BYZD7 != null)
				parameters[29].Value = model.BYZD7;
			else
				parameters[29].Value = DBNull.Value;
			parameters[30].Value = model.BYZD8;
			parameters[31].Value = model.BYZD9;
			if (model.BYZD10 != DateTime.MinValue)
				parameters[32].Value = model.BYZD10;
			else
				parameters[32].Value = DBNull.Value;
			if (model.BYZD11 != DateTime.MinValue)
				parameters[33].Value = model.BYZD11;
			else
				parameters[33].Value = DBNull.Value;
			parameters[34].Value = model.BYZD12;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_AUTO_Update", parameters, out result);
			// True only when the procedure reports a positive result. A CA_CODE that matches no
			// row is expected to come back as false.
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string CA_CODE)
		{
		    int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CA_CODE", SqlDbType.VarChar,20)
                                        };
			parameters[0].Value = CA_CODE;

			// Success is judged from the out result in the same way as Update.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_AUTO_Delete", parameters, out result);
			return result > 0;
		}
		 
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string CA_CODE)
		{
		    int result;
		    SqlParameter[] parameters = {
					new SqlParameter("@CA_CODE", SqlDbType.VarChar,20)			};
		    parameters[0].Value = CA_CODE;
						
			// Unlike Add, Update and Delete, this check uses the return value of RunProcedure and
			// ignores the out result. The record counts as existing only when that value is
			// exactly 1.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_AUTO_Exists", parameters, out result) == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.COMMODITY_AUTO GetModel(string CA_CODE)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@CA_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = CA_CODE;

			// The DataSet is named "ds", and only its first table is read.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_AUTO_GetModel", parameters, "ds");
			// Only the first row is mapped, and any extra rows are ignored. An empty table gives
			// null instead of an empty model, so callers must check for null.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow dr = ds.Tables[0].Rows[0];
				return GetModel(dr);
			}
			else
			{
				return null;
			}
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
		public IList<Model.COMMODITY_AUTO> GetList()
		{
		    // The procedure takes no parameters, but an empty array is passed in place of null.
		    SqlParameter[] parameters = new SqlParameter[]
		                                    {
		                                        };
		    DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_AUTO_GetList", parameters, "ds");
		    return GetList(ds);
		}

        /// <summary>
        /// 获得指定页的数据列表
        /// </summary>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">页码（0开始）</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">是否倒序</param>
        /// <param name="strCondition">查询条件，不需要加where</param>
        /// <param name="pageCount">输出总页数，-1为出错</param>
        /// <param name="count">输出总记录数，-1为出错</param>
        /// <returns>当前页的数据列表</returns>
        public IList<Model.COMMODITY_AUTO> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string errorMsg;
            // PageList receives the bracketed table name, null in the second argument, the
            // caller's paging and sort settings, "CA_CODE" as the key column and false. The error
            // message it produces is discarded, so callers learn of a failure only through the
            // pageCount and count outputs.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[COMMODITY_AUTO]", null,
                pageSize, pageIndex, fldSort, sort, strCondition, "CA_CODE", false,
                out pageCount, out count, out errorMsg);
            // The page's rows go through the same row mapper, so the paged query must return every
            // column that GetModel(DataRow) reads.
            return GetList(ds);
        }
		#endregion  BasicMethod


		#region  ExtensionMethod

        /// <summary>
        /// Maps one row to a new model by column name, so every named column must be present. A
        /// missing column makes the DataRow indexer throw instead of leaving a default. Conversion
        /// of each value, including DBNull, is left to SqlHelper.GetString, GetInt, GetDecimal and
        /// GetDateTime.
        /// </summary>
        private Model.COMMODITY_AUTO GetModel(DataRow r)
        {
            Model.COMMODITY_AUTO model = new Model.COMMODITY_AUTO();
            model.CA_CODE = SqlHelper.GetString(r["CA_CODE"]);
            model.CA_NAME = SqlHelper.GetString(r["CA_NAME"]);
            model.CA_NOTE = SqlHelper.GetString(r["CA_NOTE"]);
            model.CA_CLICKCOUNT = SqlHelper.GetInt(r["CA_CLICKCOUNT"]);
            model.CA_EVALCOUNT = SqlHelper.GetInt(r["CA_EVALCOUNT"]);
            model.CA_HAVEEVAL = SqlHelper.GetInt(r["CA_HAVEEVAL"]);
            model.CA_UP = SqlHelper.GetInt(r["CA_UP"]);
            model.CA_RETURN = SqlHelper.GetInt(r["CA_RETURN"]);
            model.CA_NEW = SqlHelper.GetInt(r["CA_NEW"]);
            model.CA_RCMD = SqlHelper.GetInt(r["CA_RCMD"]);
            model.CA_OFFER = SqlHelper.GetInt(r["CA_OFFER"]);
            model.CA_GIFT = SqlHelper.GetInt(r["CA_GIFT"]);
            model.CA_WEIGHT = SqlHelper.GetDecimal(r["CA_WEIGHT"]);
            model.CA_FIELD1 = SqlHelper.GetString(r["CA_FIELD1"]);
            model.CA_FIELD2 = SqlHelper.GetString(r["CA_FIELD2"]);
            model.CA_AUTOPROP1 = SqlHelper.GetString(r["CA_AUTOPROP1"]);
            model.CA_AUTOPROP2 = SqlHelper.GetString(r["CA_AUTOPROP2"]);
            model.CA_AUTOPROP3 = SqlHelper.GetString(r["CA_AUTOPROP3"]);
            model.CA_AUTOPROP4 = SqlHelper.GetString(r["CA_AUTOPROP4"]);
            model.CA_AUTOPROP5 = SqlHelper.GetString(r["CA_AUTOPROP5"]);
            model.CA_AUTOPROP6 = SqlHelper.GetString(r["CA_AUTOPROP6"]);
            model.CA_PREPUP = SqlHelper.GetInt(r["CA_PREPUP"]);
            // CA_AGAIN and the counters above are read here even though Add never writes them, so
            // a row only read back after insert shows the values the database assigned.
            model.CA_AGAIN = SqlHelper.GetInt(r["CA_AGAIN"]);
            // Dates come back through SqlHelper.GetDateTime. A model read here and passed back to
            // Update carries these values into the MinValue check there.
            model.CA_UPDATE = SqlHelper.GetDateTime(r["CA_UPDATE"]);
            model.CA_DOWNDATE = SqlHelper.GetDateTime(r["CA_DOWNDATE"]);

            model.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
            model.BYZD5 = SqlHelper.GetString(r["BYZD5"]);
            model.BYZD6 = SqlHelper.GetString(r["BYZD6"]);
            model.BYZD7 = SqlHelper.GetString(r["BYZD7"]);
            model.BYZD8 = SqlHelper.GetInt(r["BYZD8"]);
            model.BYZD9 = SqlHelper.GetInt(r["BYZD9"]);
            model.BYZD10 = SqlHelper.GetDateTime(r["BYZD10"]);
            model.BYZD11 = SqlHelper.GetDateTime(r["BYZD11"]);
            model.BYZD12 = SqlHelper.GetDecimal(r["BYZD12"]);
            return model;
        }

        /// <summary>
        /// Builds a new list in the row order of the first table. An empty table gives an empty
        /// list, never null.
        /// </summary>
        private IList<Model.COMMODITY_AUTO> GetList(DataSet ds)
        {
            List<Model.COMMODITY_AUTO> list = new List<Model.COMMODITY_AUTO>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }

		#endregion  ExtensionMethod
	}
}
