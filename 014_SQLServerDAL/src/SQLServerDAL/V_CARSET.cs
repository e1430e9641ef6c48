/*
 * Maps Model.V_CARSET objects to and from the sp_V_CARSET_* stored procedures through SqlHelper on
 * SqlHelper.LocalSqlServer, in the same shape as the Area mapper. Add and Update fill long
 * positional SqlParameter arrays from the model, turning null strings and DateTime.MinValue dates
 * into DBNull.Value, while value-type fields are sent as they are. Both count success only when
 * the out result is positive. Every read returns a DataSet whose rows pass through the private
 * GetModel(DataRow), which reads more columns than Add writes. No instance state is kept, so calls
 * can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility;//Please add references
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:V_CARSET
	/// </summary>
	public class V_CARSET:IDAL.IV_CARSET
	{
		public V_CARSET()
		{}
		#region BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.V_CARSET model)
		{
			int result;
			// This array has 27 entries, and the assignments below address them by index.
			// Inserting or reordering a parameter therefore means renumbering every later index.
			// XZFW and QYBJ are absent here, though Update sends them.
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6),
					new SqlParameter("@MC", SqlDbType.VarChar,20),
					new SqlParameter("@XL", SqlDbType.VarChar,6),
					new SqlParameter("@LB", SqlDbType.VarChar,6),
					new SqlParameter("@QYJF", SqlDbType.Int),
					new SqlParameter("@JFJE", SqlDbType.Decimal),
					new SqlParameter("@ZK", SqlDbType.Float),
					new SqlParameter("@TZBJ", SqlDbType.Char,1),
					new SqlParameter("@TZJE", SqlDbType.Decimal),
					new SqlParameter("@TYBJ", SqlDbType.Char,1),
					new SqlParameter("@NOTE", SqlDbType.VarChar,50),
					new SqlParameter("@JDRQ", SqlDbType.DateTime),
					new SqlParameter("@XGRQ", SqlDbType.DateTime),
					new SqlParameter("@BYZD1", SqlDbType.Char,1),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,6),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.DateTime),
					new SqlParameter("@ZK2", SqlDbType.Decimal),
					new SqlParameter("@ZK_LIMIT", SqlDbType.Decimal),
					new SqlParameter("@XEKZ", SqlDbType.Char,1),
					new SqlParameter("@CZPL", SqlDbType.Char,1),
					new SqlParameter("@DWCZJE", SqlDbType.Decimal),
					new SqlParameter("@QLPL", SqlDbType.Char,1),
					new SqlParameter("@QYJE", SqlDbType.Decimal),
					new SqlParameter("@THYXW", SqlDbType.Char,1),
					new SqlParameter("@XEZK", SqlDbType.Decimal)};
			// DM is the key and is assigned without a null check.
			parameters[0].Value = model.DM;
			// A null string becomes DBNull.Value so the column receives SQL NULL. For example, MC
			// = null sends NULL. The same pattern repeats for every nullable string field below.
			if (model.MC != null)
				parameters[1].Value = model.MC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.XL != null)
				parameters[2].Value = model.XL;
			else
				parameters[2].Value = DBNull.Value;
			if (model.LB != null)
				parameters[3].Value = model.LB;
			else
				parameters[3].Value = DBNull.Value;
			// Value types such as QYJF, JFJE and ZK have no null marker, so an unset model field
			// is sent as its default, for example 0.
			parameters[4].Value = model.QYJF;
			parameters[5].Value = model.JFJE;
			parameters[6].Value = model.ZK;
			if (model.TZBJ != null)
				parameters[7].Value = model.TZBJ;
			else
				parameters[7].Value = DBNull.Value;
			parameters[8].Value = model.TZJE;
			if (model.TYBJ != null)
				parameters[9].Value = model.TYBJ;
			else
				parameters[9].Value = DBNull.Value;
			if (model.NOTE != null)
				parameters[10].Value = model.NOTE;
			else
				parameters[10].Value = DBNull.Value;
			// DateTime.MinValue means no date. An unset JDRQ (default(DateTime) equals MinValue)
			// sends NULL, because MinValue lies below the range SqlDbType.DateTime accepts and
			// would be rejected.
			if (model.JDRQ != DateTime.MinValue)
				parameters[11].Value = model.JDRQ;
			else
				parameters[11].Value = DBNull.Value;
			if (model.XGRQ != DateTime.MinValue)
				parameters[12].Value = model.XGRQ;
			else
				parameters[12].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[13].Value = model.BYZD1;
			else
				parameters[13].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[14].Value = model.BYZD2;
			else
				parameters[14].Value = DBNull.Value;
			// BYZD3 is an int and is always sent, as 0 when unset.
			parameters[15].Value = model.BYZD3;
			if (model.BYZD4 != null)
				parameters[16].Value = model.BYZD4;
			else
				parameters[16].Value = DBNull.Value;
			// BYZD5 follows the same MinValue-to-NULL rule as JDRQ and XGRQ.
			if (model.BYZD5 != DateTime.MinValue)
				parameters[17].Value = model.BYZD5;
			else
				parameters[17].Value = DBNull.Value;
			parameters[18].Value = model.ZK2;
			parameters[19].Value = model.ZK_LIMIT;
			if (model.XEKZ != null)
				parameters[20].Value = model.XEKZ;
			else
				parameters[20].Value = DBNull.Value;
			if (model.CZPL != null)
				parameters[21].Value = model.CZPL;
			else
				parameters[21].Value = DBNull.Value;
			parameters[22].Value = model.DWCZJE;
			if (model.QLPL != null)
				parameters[23].Value = model.QLPL;
			else
				parameters[23].Value = DBNull.Value;
			parameters[24].Value = model.QYJE;
			if (model.THYXW != null)
				parameters[25].Value = model.THYXW;
			else
				parameters[25].Value = DBNull.Value;
			parameters[26].Value = model.XEZK;

			// Result 1 returns model.DM and result 0 returns null.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CARSET_ADD", parameters, out result);
			if (result > 0)
				return model.DM;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.V_CARSET model)
		{
			int result;
			// This array has 29 entries, two more than Add (XZFW and QYBJ). Every index from 7 on
			// is therefore shifted against Add: TZBJ is 7 in Add but 8 here, and XEZK is 26 in Add
			// but 28 here.
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6),
					new SqlParameter("@MC", SqlDbType.VarChar,20),
					new SqlParameter("@XL", SqlDbType.VarChar,6),
					new SqlParameter("@LB", SqlDbType.VarChar,6),
					new SqlParameter("@QYJF", SqlDbType.Int),
					new SqlParameter("@JFJE", SqlDbType.Decimal),
					new SqlParameter("@ZK", SqlDbType.Float),
					new SqlParameter("@XZFW", SqlDbType.Char,1),
					new SqlParameter("@TZBJ", SqlDbType.Char,1),
					new SqlParameter("@TZJE", SqlDbType.Decimal),
					new SqlParameter("@QYBJ", SqlDbType.Char,1),
					new SqlParameter("@TYBJ", SqlDbType.Char,1),
					new SqlParameter("@NOTE", SqlDbType.VarChar,50),
					new SqlParameter("@JDRQ", SqlDbType.DateTime),
					new SqlParameter("@XGRQ", SqlDbType.DateTime),
					new SqlParameter("@BYZD1", SqlDbType.Char,1),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,6),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.DateTime),
					new SqlParameter("@ZK2", SqlDbType.Decimal),
					new SqlParameter("@ZK_LIMIT", SqlDbType.Decimal),
					new SqlParameter("@XEKZ", SqlDbType.Char,1),
					new SqlParameter("@CZPL", SqlDbType.Char,1),
					new SqlParameter("@DWCZJE", SqlDbType.Decimal),
					new SqlParameter("@QLPL", SqlDbType.Char,1),
					new SqlParameter("@QYJE", SqlDbType.Decimal),
					new SqlParameter("@THYXW", SqlDbType.Char,1),
					new SqlParameter("@XEZK", SqlDbType.Decimal)};
			parameters[0].Value = model.DM;
			if (model.MC != null)
				parameters[1].Value = model.MC;
			else
				parameters[1].Value = DBNull.Value;
			if (model.XL != null)
				parameters[2].Value = model.XL;
			else
				parameters[2].Value = DBNull.Value;
			if (model.LB != null)
				parameters[3].Value = model.LB;
			else
				parameters[3].Value = DBNull.Value;
			parameters[4].Value = model.QYJF;
			parameters[5].Value = model.JFJE;
			parameters[6].Value = model.ZK;
			// XZFW is assigned directly, with no DBNull fallback.
			parameters[7].Value = model.XZFW;
			if (model.TZBJ != null)
				parameters[8].Value = model.TZBJ;
			else
				parameters[8].Value = DBNull.Value;
			parameters[9].Value = model.TZJE;
			// QYBJ is assigned directly, unlike the neighbouring string fields that fall back to
			// DBNull.
			parameters[10].Value = model.QYBJ;
			if (model.TYBJ != null)
				parameters[11].Value = model.TYBJ;
			else
				parameters[11].Value = DBNull.Value;
			if (model.NOTE != null)
				parameters[12].Value = model.NOTE;
			else
				parameters[12].Value = DBNull.Value;
			// The null and MinValue rules match Add; only the positions differ.
			if (model.JDRQ != DateTime.MinValue)
				parameters[13].Value = model.JDRQ;
			else
				parameters[13].Value = DBNull.Value;
			if (model.XGRQ != DateTime.MinValue)
				parameters[14].Value = model.XGRQ;
			else
				parameters[14].Value = DBNull.Value;
			if (model.BYZD1 != null)
				parameters[15].Value = model.BYZD1;
			else
				parameters[15].Value = DBNull.Value;
			if (model.BYZD2 != null)
				parameters[16].Value = model.BYZD2;
			else
				parameters[16].Value = DBNull.Value;
			parameters[17].Value = model.BYZD3;
			if (model.BYZD4 != null)
				parameters[18].Value = model.BYZD4;
			else
				parameters[18].Value = DBNull.Value;
			if (model.BYZD5 != DateTime.MinValue)
				parameters[19].Value = model.BYZD5;
			else
				parameters[19].Value = DBNull.Value;
			parameters[20].Value = model.ZK2;
			parameters[21].Value = model.ZK_LIMIT;
			if (model.XEKZ != null)
				parameters[22].Value = model.XEKZ;
			else
				parameters[22].Value = DBNull.Value;
			if (model.CZPL != null)
				parameters[23].Value = model.CZPL;
			else
				parameters[23].Value = DBNull.Value;
			parameters[24].Value = model.DWCZJE;
			if (model.QLPL != null)
				parameters[25].Value = model.QLPL;
			else
				parameters[25].Value = DBNull.Value;
			parameters[26].Value = model.QYJE;
			if (model.THYXW != null)
				parameters[27].Value = model.THYXW;
			else
				parameters[27].Value = DBNull.Value;
			parameters[28].Value = model.XEZK;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CARSET_Update", parameters, out result);
			// Returns true only when the out result is positive.
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DM)
		{
			int result;
			// Delete and Exists key on DM as VarChar(6).
			SqlParameter[] parameters = { new SqlParameter("@DM", SqlDbType.VarChar, 6) };
			parameters[0].Value = DM;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CARSET_Delete", parameters, out result);
			return result > 0;
		}


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DM)
		{
			int result;
			SqlParameter[] parameters = { new SqlParameter("@DM", SqlDbType.VarChar, 6) };
			parameters[0].Value = DM;

			// Compares the call's return value with 1 and ignores the out result.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CARSET_Exists", parameters, out result) == 1;
		}


		public Model.V_CARSET GetModel(string DM)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;


			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CARSET_GetModel", parameters, "ds");
			// Only the first row of the first table is mapped. With no row the method returns
			// null, so callers must check the result before use.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow row = ds.Tables[0].Rows[0];
				return GetModel(row);
			}
			else
			{
				return null;
			}
		}

		public IList<Model.V_CARSET> GetList()
		{
			// The list procedure takes no parameters, so an empty array is passed and every
			// returned row is mapped.
			SqlParameter[] parameters = {};
        
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_CARSET_GetList", parameters, "ds");        
			return GetList(ds);
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
        public IList<Model.V_CARSET> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string tblName = "[V_CARSET]";
			string fldName = null;
			string strWhere = strCondition;

			string fldOrder = "DM";
			bool desc = false;
			string newSql = null;
			// The bracketed name, a null field list and the fixed ascending DM order go to
			// PageList with the caller's fldSort, sort and raw strCondition. pageCount and count
			// are filled by PageList, and newSql is dropped.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, tblName, fldName, pageSize, pageIndex,fldSort,sort, strWhere,fldOrder, desc, out pageCount, out count, out newSql);
			return GetList(ds);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// This method is the single column mapping for every read. Each cell is converted by a
		/// SqlHelper getter, and a column missing from the result set makes the DataRow indexer
		/// throw ArgumentException.
		/// </summary>
		private Model.V_CARSET GetModel(DataRow r)
		{
			Model.V_CARSET m = new Model.V_CARSET();
			m.DM = SqlHelper.GetString(r["DM"]);
			m.MC = SqlHelper.GetString(r["MC"]);
			m.XL = SqlHelper.GetString(r["XL"]);
			m.LB = SqlHelper.GetString(r["LB"]);
			m.QYJF = SqlHelper.GetInt(r["QYJF"]);
			m.JFJE = SqlHelper.GetDecimal(r["JFJE"]);
			// ZK is read back with GetDecimal, while Add and Update send it as Float.
			m.ZK = SqlHelper.GetDecimal(r["ZK"]);
			// XZFW and QYBJ are read even though Add never writes them. A model created by Add and
			// read back therefore gets whatever the database holds in those columns.
			m.XZFW = SqlHelper.GetString(r["XZFW"]);
			m.TZBJ = SqlHelper.GetString(r["TZBJ"]);
			m.TZJE = SqlHelper.GetDecimal(r["TZJE"]);
			m.QYBJ = SqlHelper.GetString(r["QYBJ"]);
			m.TYBJ = SqlHelper.GetString(r["TYBJ"]);
			m.NOTE = SqlHelper.GetString(r["NOTE"]);
			m.JDRQ = SqlHelper.GetDateTime(r["JDRQ"]);
			m.XGRQ = SqlHelper.GetDateTime(r["XGRQ"]);
			m.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
			m.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
			m.BYZD3 = SqlHelper.GetInt(r["BYZD3"]);
			m.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
			m.BYZD5 = SqlHelper.GetDateTime(r["BYZD5"]);
			m.ZK2 = SqlHelper.GetDecimal(r["ZK2"]);
			m.ZK_LIMIT = SqlHelper.GetDecimal(r["ZK_LIMIT"]);
			m.XEKZ = SqlHelper.GetString(r["XEKZ"]);
			m.CZPL = SqlHelper.GetString(r["CZPL"]);
			m.DWCZJE = SqlHelper.GetDecimal(r["DWCZJE"]);
			m.QLPL = SqlHelper.GetString(r["QLPL"]);
			m.QYJE = SqlHelper.GetDecimal(r["QYJE"]);
			m.THYXW = SqlHelper.GetString(r["THYXW"]);
			m.XEZK = SqlHelper.GetDecimal(r["XEZK"]);
			return m;
		}
		private IList<Model.V_CARSET> GetList(DataSet ds)
		{
			// An empty first table yields an empty list, and rows keep the order the DataSet holds
			// them in.
			IList<Model.V_CARSET> l = new List<Model.V_CARSET>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				l.Add(GetModel(r));
			}
			return l;
		}
		#endregion  ExtensionMethod
	}
}
