/*
 * Reads and writes product records in the shangpin table and related category, specification,
 * comment and listing data on SqlHelper.LocalSqlServer. Add, Update and Delete fill positional
 * SqlParameter arrays, mapping null strings and DateTime.MinValue to DBNull.Value. They run stored
 * procedures and judge success by the integer the helper returns through an out argument.
 * Single-record and list reads share the private GetModel(DataRow) and GetList(DataSet) helpers,
 * and text queries quote the key with SqlValue. The class has no fields, so no call depends on
 * another having run first. Some signatures differ from the SHANGPIN class above:
 * AddSPCOMMODITY_TYPE, UpDateSPCOMMODITY_TYPE and ProductList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:SHANGPIN
	/// </summary>
	public class SHANGPINme:IDAL.ISHANGPIN
	{
		#region  BasicMethod



		#endregion  BasicMethod
		#region  ExtensionMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.SHANGPIN model)
		{
			// proid stays null unless the procedure reports success. The method therefore returns
			// null on a failed insert and the key on success.
			string proid=null;
			int cmdresult;
			// The same thirty-entry positional layout as SHANGPIN.Add. Each sqlparams[i]
			// assignment below must follow this order, so a new field means renumbering every
			// later index.
			SqlParameter[] sqlparams =
				{
					new SqlParameter("@SPDM", SqlDbType.VarChar,20),
					new SqlParameter("@SPMC", SqlDbType.VarChar,50),
					new SqlParameter("@ZJF", SqlDbType.VarChar,20),
					new SqlParameter("@DWMC", SqlDbType.VarChar,20),
					new SqlParameter("@FJSX1", SqlDbType.VarChar,6),
					new SqlParameter("@FJSX2", SqlDbType.VarChar,6),
					new SqlParameter("@FJSX3", SqlDbType.VarChar,6),
					new SqlParameter("@FJSX4", SqlDbType.VarChar,6),
					new SqlParameter("@FJSX5", SqlDbType.VarChar,6),
					new SqlParameter("@FJSX6", SqlDbType.VarChar,6),
					new SqlParameter("@PIC", SqlDbType.VarChar,50),
					new SqlParameter("@BZDW", SqlDbType.VarChar,20),
					new SqlParameter("@SPTM", SqlDbType.VarChar,20),
					new SqlParameter("@BZHU", SqlDbType.VarChar,250),
					new SqlParameter("@TZSY", SqlDbType.Char,1),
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
					new SqlParameter("@BYZD11", SqlDbType.Decimal),
					new SqlParameter("@BYZD12", SqlDbType.Decimal),
					new SqlParameter("@BYZD13", SqlDbType.Decimal),
					new SqlParameter("@BYZD14", SqlDbType.DateTime),
					new SqlParameter("@BYZD15", SqlDbType.DateTime)};
			// SPDM is the key and is assigned as it is. The strings after it map null to
			// DBNull.Value.
			sqlparams[0].Value = model.SPDM;
			// Only null becomes DBNull.Value. An empty string is sent as an empty value.
			if (model.SPMC != null)
				sqlparams[1].Value = model.SPMC;
			else
				sqlparams[1].Value = DBNull.Value;
			if (model.ZJF != null)
				sqlparams[2].Value = model.ZJF;
			else
				sqlparams[2].Value = DBNull.Value;
			if (model.DWMC != null)
				sqlparams[3].Value = model.DWMC;
			else
				sqlparams[3].Value = DBNull.Value;
			if (model.FJSX1 != null)
				sqlparams[4].Value = model.FJSX1;
			else
				sqlparams[4].Value = DBNull.Value;
			if (model.FJSX2 != null)
				sqlparams[5].Value = model.FJSX2;
			else
				sqlparams[5].Value = DBNull.Value;
			if (model.FJSX3 != null)
				sqlparams[6].Value = model.FJSX3;
			else
				sqlparams[6].Value = DBNull.Value;
			if (model.FJSX4 != null)
				sqlparams[7].Value = model.FJSX4;
			else
				sqlparams[7].Value = DBNull.Value;
			if (model.FJSX5 != null)
				sqlparams[8].Value = model.FJSX5;
			else
				sqlparams[8].Value = DBNull.Value;
			if (model.FJSX6 != null)
				sqlparams[9].Value = model.FJSX6;
			else
				sqlparams[9].Value = DBNull.Value;
			if (model.PIC != null)
				sqlparams[10].Value = model.PIC;
			else
				sqlparams[10].Value = DBNull.Value;
			if (model.BZDW != null)
				sqlparams[11].Value = model.BZDW;
			else
				sqlparams[11].Value = DBNull.Value;
			if (model.SPTM != null)
				sqlparams[12].Value = model.SPTM;
			else
				sqlparams[12].Value = DBNull.Value;
			if (model.BZHU != null)
				sqlparams[13].Value = model.BZHU;
			else
				sqlparams[13].Value = DBNull.Value;
			if (model.TZSY != null)
				sqlparams[14].Value = model.TZSY;
			else
				sqlparams[14].Value = DBNull.Value;
			if (model.BYZD1 != null)
				sqlparams[15].Value = model.BYZD1;
			else
				sqlparams[15].Value = DBNull.Value;
			if (model.BYZD2 != null)
				sqlparams[16].Value = model.BYZD2;
			else
				sqlparams[16].Value = DBNull.Value;
			if (model.BYZD3 != null)
				sqlparams[17].Value = model.BYZD3;
			else
				sqlparams[17].Value = DBNull.Value;
			if (model.BYZD4 != null)
				sqlparams[18].Value = model.BYZD4;
			else
				sqlparams[18].Value = DBNull.Value;
			if (model.BYZD5 != null)
				sqlparams[19].Value = model.BYZD5;
			else
				sqlparams[19].Value = DBNull.Value;
			if (model.BYZD6 != null)
				sqlparams[20].Value = model.BYZD6;
			else
				sqlparams[20].Value = DBNull.Value;
			if (model.BYZD7 != null)
				sqlparams[21].Value = model.BYZD7;
			else
				sqlparams[21].Value = DBNull.Value;
			// BYZD8–BYZD13 are copied directly with no null branch, so zero is sent as zero.
			sqlparams[22].Value = model.BYZD8;
			sqlparams[23].Value = model.BYZD9;
			sqlparams[24].Value = model.BYZD10;
			sqlparams[25].Value = model.BYZD11;
			sqlparams[26].Value = model.BYZD12;
			sqlparams[27].Value = model.BYZD13;
			// DateTime.MinValue is the "no date" marker and is sent as NULL. Unchanged, it would
			// fall outside the range SqlDbType.DateTime accepts.
			if (model.BYZD14 != DateTime.MinValue)
				sqlparams[28].Value = model.BYZD14;
			else
				sqlparams[28].Value = DBNull.Value;
			if (model.BYZD15 != DateTime.MinValue)
				sqlparams[29].Value = model.BYZD15;
			else
				sqlparams[29].Value = DBNull.Value;
			// cmdresult is declared without a value. The out argument makes the helper assign it
			// before the check below reads it.
			DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SHANGPIN_ADD", sqlparams, out cmdresult);
			// For example, cmdresult 1 returns model.SPDM, and cmdresult 0 leaves proid null.
			if(cmdresult > 0 )
				proid=model.SPDM;
			return proid;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.SHANGPIN model)
		{
			int cmdresult;
			// Forty-one parameters: Add's thirty plus BZJJ, JJ1, JJ2, BZSJ and SJ1–SJ4 at 10–17,
			// BZSL at 20, and KCSL and CBJE at 24–25. These inserts shift the later indexes away
			// from Add's numbering.
			SqlParameter[] sqlparams =
				{
					new SqlParameter("@SPDM", SqlDbType.VarChar,20),
					new SqlParameter("@SPMC", SqlDbType.VarChar,50),
					new SqlParameter("@ZJF", SqlDbType.VarChar,20),
					new SqlParameter("@DWMC", SqlDbType.VarChar,20),
					new SqlParameter("@FJSX1", SqlDbType.VarChar,6),
					new SqlParameter("@FJSX2", SqlDbType.VarChar,6),
					new SqlParameter("@FJSX3", SqlDbType.VarChar,6),
					new SqlParameter("@FJSX4", SqlDbType.VarChar,6),
					new SqlParameter("@FJSX5", SqlDbType.VarChar,6),
					new SqlParameter("@FJSX6", SqlDbType.VarChar,6),
					new SqlParameter("@BZJJ", SqlDbType.Decimal),
					new SqlParameter("@JJ1", SqlDbType.Decimal),
					new SqlParameter("@JJ2", SqlDbType.Decimal),
					new SqlParameter("@BZSJ", SqlDbType.Decimal),
					new SqlParameter("@SJ1", SqlDbType.Decimal),
					new SqlParameter("@SJ2", SqlDbType.Decimal),
					new SqlParameter("@SJ3", SqlDbType.Decimal),
					new SqlParameter("@SJ4", SqlDbType.Decimal),
					new SqlParameter("@PIC", SqlDbType.VarChar,50),
					new SqlParameter("@BZDW", SqlDbType.VarChar,20),
					new SqlParameter("@BZSL", SqlDbType.Int),
					new SqlParameter("@SPTM", SqlDbType.VarChar,20),
					new SqlParameter("@BZHU", SqlDbType.VarChar,250),
					new SqlParameter("@TZSY", SqlDbType.Char,1),
					new SqlParameter("@KCSL", SqlDbType.Decimal),
					new SqlParameter("@CBJE", SqlDbType.Decimal),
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
					new SqlParameter("@BYZD11", SqlDbType.Decimal),
					new SqlParameter("@BYZD12", SqlDbType.Decimal),
					new SqlParameter("@BYZD13", SqlDbType.Decimal),
					new SqlParameter("@BYZD14", SqlDbType.DateTime),
					new SqlParameter("@BYZD15", SqlDbType.DateTime)};
			// SPDM picks the record the procedure works on and is sent without null mapping.
			sqlparams[0].Value = model.SPDM;
			if (model.SPMC != null)
				sqlparams[1].Value = model.SPMC;
			else
				sqlparams[1].Value = DBNull.Value;
			if (model.ZJF != null)
				sqlparams[2].Value = model.ZJF;
			else
				sqlparams[2].Value = DBNull.Value;
			if (model.DWMC != null)
				sqlparams[3].Value = model.DWMC;
			else
				sqlparams[3].Value = DBNull.Value;
			if (model.FJSX1 != null)
				sqlparams[4].Value = model.FJSX1;
			else
				sqlparams[4].Value = DBNull.Value;
			if (model.FJSX2 != null)
				sqlparams[5].Value = model.FJSX2;
			else
				sqlparams[5].Value = DBNull.Value;
			if (model.FJSX3 != null)
				sqlparams[6].Value = model.FJSX3;
			else
				sqlparams[6].Value = DBNull.Value;
			if (model.FJSX4 != null)
				sqlparams[7].Value = model.FJSX4;
			else
				sqlparams[7].Value = DBNull.Value;
			if (model.FJSX5 != null)
				sqlparams[8].Value = model.FJSX5;
			else
				sqlparams[8].Value = DBNull.Value;
			if (model.FJSX6 != null)
				sqlparams[9].Value = model.FJSX6;
			else
				sqlparams[9].Value = DBNull.Value;
			// The decimal values are sent directly, so an update always passes the model's current
			// values for them. Load them first when building a model by hand.
			sqlparams[10].Value = model.BZJJ;
			sqlparams[11].Value = model.JJ1;
			sqlparams[12].Value = model.JJ2;
			sqlparams[13].Value = model.BZSJ;
			sqlparams[14].Value = model.SJ1;
			sqlparams[15].Value = model.SJ2;
			sqlparams[16].Value = model.SJ3;
			sqlparams[17].Value = model.SJ4;
			if (model.PIC != null)
				sqlparams[18].Value = model.PIC;
			else
				sqlparams[18].Value = DBNull.Value;
			if (model.BZDW != null)
				sqlparams[19].Value = model.BZDW;
			else
				sqlparams[19].Value = DBNull.Value;
			// BZSL at index 20 is why PIC and BZDW moved to 18–19 here.
			sqlparams[20].Value = model.BZSL;
			if (model.SPTM != null)
				sqlparams[21].Value = model.SPTM;
			else
				sqlparams[21].Value = DBNull.Value;
			if (model.BZHU != null)
				sqlparams[22].Value = model.BZHU;
			else
				sqlparams[22].Value = DBNull.Value;
			if (model.TZSY != null)
				sqlparams[23].Value = model.TZSY;
			else
				sqlparams[23].Value = DBNull.Value;
			// KCSL and CBJE are copied directly as well.
			sqlparams[24].Value = model.KCSL;
			sqlparams[25].Value = model.CBJE;
			if (model.BYZD1 != null)
				sqlparams[26].Value = model.BYZD1;
			else
				sqlparams[26].Value = DBNull.Value;
			if (model.BYZD2 != null)
				sqlparams[27].Value = model.BYZD2;
			else
				sqlparams[27].Value = DBNull.Value;
			if (model.BYZD3 != null)
				sqlparams[28].Value = model.BYZD3;
			else
				sqlparams[28].Value = DBNull.Value;
			if (model.BYZD4 != null)
				sqlparams[29].Value = model.BYZD4;
			else
				sqlparams[29].Value = DBNull.Value;
			if (model.BYZD5 != null)
				sqlparams[30].Value = model.BYZD5;
			else
				sqlparams[30].Value = DBNull.Value;
			if (model.BYZD6 != null)
				sqlparams[31].Value = model.BYZD6;
			else
				sqlparams[31].Value = DBNull.Value;
			if (model.BYZD7 != null)
				sqlparams[32].Value = model.BYZD7;
			else
				sqlparams[32].Value = DBNull.Value;
			sqlparams[33].Value = model.BYZD8;
			sqlparams[34].Value = model.BYZD9;
			sqlparams[35].Value = model.BYZD10;
			sqlparams[36].Value = model.BYZD11;
			sqlparams[37].Value = model.BYZD12;
			sqlparams[38].Value = model.BYZD13;
			// The same MinValue-to-NULL rule as in Add, here at indexes 39 and 40.
			if (model.BYZD14 != DateTime.MinValue)
				sqlparams[39].Value = model.BYZD14;
			else
				sqlparams[39].Value = DBNull.Value;
			if (model.BYZD15 != DateTime.MinValue)
				sqlparams[40].Value = model.BYZD15;
			else
				sqlparams[40].Value = DBNull.Value;
			// The out value alone decides the result: above zero gives true, and zero or less
			// gives false.
			DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_SHANGPIN_Update", sqlparams,out cmdresult);
			if (cmdresult > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string SPDM)
		{
			int cmdresult;
			SqlParameter[] sqlparams =
					{
						new SqlParameter("@SPDM", SqlDbType.VarChar,20)			};
			sqlparams[0].Value = SPDM;
			 // Only the key is sent. The bool follows the same cmdresult > 0 rule as Update.
			 DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SHANGPIN_Delete", sqlparams, out cmdresult);
			if (cmdresult > 0)
				return true;
			else
				return false;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string SPDM)
		{
			int cmdresult;
			SqlParameter[] sqlparams =
					{
						new SqlParameter("@SPDM", SqlDbType.VarChar,20)			};
			sqlparams[0].Value = SPDM;
			// Here the helper's return value is kept and cmdresult is not read. Only a return
			// value of exactly 1 counts as existing.
			int result = DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SHANGPIN_Exists", sqlparams, out cmdresult);
			if (result == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.SHANGPIN GetModel(string SPDM)
		{
			//SQL
			string strSql = "select * from shangpin where spdm='"+SqlValue(SPDM)+"' ";
			// The key sits inside a '...' literal after SqlValue doubles its quotes; for example,
			// a'b is written as spdm='a''b'. A null key becomes an empty literal through
			// concatenation.
			DataSet ds1 = SqlHelper.Query(SqlHelper.LocalSqlServer,strSql);
			// Only the first row is mapped. No rows gives null rather than an empty model.
			if (ds1.Tables[0].Rows.Count > 0)
			{
				DataRow r = ds1.Tables[0].Rows[0];
				return GetModel(r);
			}
			else
			{
				return null;
			}
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.SHANGPIN> GetList()
		{
			SqlParameter[] sqlparams ={};
			// The procedure takes no arguments, so an empty array is passed. The result table is
			// named "ds".
			DataSet ds = DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_SHANGPIN_GetList", sqlparams, "ds");
			return GetList(ds);
		}
		
		
		
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.SHANGPIN> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,out int pageCount,out int count)
		{
			string strAllCount;
			// Pages over [SHANGPIN] with a null field list, SPDM as the key and false for the Disk
			// flag. pageCount and count come from the helper, and the last out value in
			// strAllCount is discarded.
			DataSet ds = DBUtility.SqlHelper.PageList(SqlHelper.LocalSqlServer, "[SHANGPIN]", null, pageSize, pageIndex, fldSort, sort, strCondition,
																		"SPDM",false, out pageCount, out count, out strAllCount);
			return GetList(ds);
		}

		#endregion

		#region 辅助方法

		/// <summary>
		/// 一行填充一个实体
		/// </summary>
		private Model.SHANGPIN GetModel(DataRow r)
		{
			// Maps every column by name. The DataRow indexer throws for a column the table lacks,
			// so the row must carry all of them, as select * from shangpin does.
			Model.SHANGPIN _model=new Model.SHANGPIN();
			_model.SPDM=SqlHelper.GetString(r["SPDM"]);
			_model.SPMC=SqlHelper.GetString(r["SPMC"]);
			_model.ZJF=SqlHelper.GetString(r["ZJF"]);
			_model.DWMC=SqlHelper.GetString(r["DWMC"]);
			_model.FJSX1=SqlHelper.GetString(r["FJSX1"]);
			_model.FJSX2=SqlHelper.GetString(r["FJSX2"]);
			_model.FJSX3=SqlHelper.GetString(r["FJSX3"]);
			_model.FJSX4=SqlHelper.GetString(r["FJSX4"]);
			_model.FJSX5=SqlHelper.GetString(r["FJSX5"]);
			_model.FJSX6=SqlHelper.GetString(r["FJSX6"]);
			// The price columns are read here although Add does not send them, so a freshly
			// inserted record loads the values the database gave them.
			_model.BZJJ=SqlHelper.GetDecimal(r["BZJJ"]);
			_model.JJ1=SqlHelper.GetDecimal(r["JJ1"]);
			_model.JJ2=SqlHelper.GetDecimal(r["JJ2"]);
			_model.BZSJ=SqlHelper.GetDecimal(r["BZSJ"]);
			_model.SJ1=SqlHelper.GetDecimal(r["SJ1"]);
			_model.SJ2=SqlHelper.GetDecimal(r["SJ2"]);
			_model.SJ3=SqlHelper.GetDecimal(r["SJ3"]);
			_model.SJ4=SqlHelper.GetDecimal(r["SJ4"]);
			_model.PIC=SqlHelper.GetString(r["PIC"]);
			_model.BZDW=SqlHelper.GetString(r["BZDW"]);
			_model.BZSL=SqlHelper.GetInt(r["BZSL"]);
			_model.SPTM=SqlHelper.GetString(r["SPTM"]);
			_model.BZHU=SqlHelper.GetString(r["BZHU"]);
			_model.TZSY=SqlHelper.GetString(r["TZSY"]);
			_model.KCSL=SqlHelper.GetDecimal(r["KCSL"]);
			_model.CBJE=SqlHelper.GetDecimal(r["CBJE"]);
			_model.BYZD1=SqlHelper.GetString(r["BYZD1"]);
			_model.BYZD2=SqlHelper.GetString(r["BYZD2"]);
			_model.BYZD3=SqlHelper.GetString(r["BYZD3"]);
			_model.BYZD4=SqlHelper.GetString(r["BYZD4"]);
			_model.BYZD5=SqlHelper.GetString(r["BYZD5"]);
			_model.BYZD6=SqlHelper.GetString(r["BYZD6"]);
			_model.BYZD7=SqlHelper.GetString(r["BYZD7"]);
			_model.BYZD8=SqlHelper.GetInt(r["BYZD8"]);
			_model.BYZD9=SqlHelper.GetInt(r["BYZD9"]);
			_model.BYZD10=SqlHelper.GetInt(r["BYZD10"]);
			_model.BYZD11=SqlHelper.GetDecimal(r["BYZD11"]);
			_model.BYZD12=SqlHelper.GetDecimal(r["BYZD12"]);
			_model.BYZD13=SqlHelper.GetDecimal(r["BYZD13"]);
			// Add and Update store NULL for MinValue. A NULL date only comes back as MinValue if
			// GetDateTime maps DBNull to it.
			_model.BYZD14=SqlHelper.GetDateTime(r["BYZD14"]);
			_model.BYZD15=SqlHelper.GetDateTime(r["BYZD15"]);
			return _model;
		}
		/// <summary>
		///填充列表
		/// </summary>
		private IList<Model.SHANGPIN> GetList(DataSet ds)
		{
			List<Model.SHANGPIN> list = new List<Model.SHANGPIN>();
			// Rows keep the DataSet's order. An empty first table gives an empty list, while a
			// DataSet without tables throws at Tables[0].
			foreach (DataRow r in ds.Tables[0].Rows)
				list.Add(GetModel(r));
			return list;
		}

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SqlValue(string value)
		{
			// Doubles every single quote, so it's becomes it''s. Null is returned as null, and no
			// other character is changed.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 商品目录的辅助类，返回列表
		/// </summary>
		/// <param name="tabName">【查询的表名】</param>
		/// <param name="fldName">【输出的列名】</param>
		/// <param name="ID">【ID型存储列名】</param>
		/// <param name="pageSize">【 每页的大小 】</param>
		/// <param name="pageIndex">【 当前页码 】</param>
		/// <param name="fldSort">【排序列】</param>
		/// <param name="sort">【 排序 false | true】</param>
		/// <param name="strCondition">【 筛选条件 】</param>
		/// <param name="pageCount">【输出的总页码】</param>
		/// <param name="count">【输出的总数】</param>
		public DataSet GetListMULU(string tabName, string fldName, string ID, bool Disk, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strAllCount;
			// Forwards the caller's table, field list, key column and Disk flag to PageList and
			// returns the raw DataSet. The final out value is not used.
			DataSet ds = DBUtility.SqlHelper.PageList(SqlHelper.LocalSqlServer, tabName, fldName, pageSize, pageIndex, fldSort, sort, strCondition,
																		ID, Disk, out pageCount, out count, out strAllCount);
			return ds;
		}
		/// <summary>
		/// 取得商品的附加属性集合
		/// </summary>
		/// <param name="SPDM">【商品代码】</param>
		public DataSet GetFJSXVALUE(string SPDM)
		{
			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@SPDM", SqlDbType.VarChar, 20, SPDM)
				};
			// SPDM goes as VarChar(20), so a longer value is cut to 20 characters. The result
			// table is named "ds".
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_Shangpin_GetFJSXVALUE", pramater, "ds");
		}

		/// <summary>
		/// 取出商品的 可选的 1级规格选择列表
		/// </summary>
		/// <param name="SPDM">商品代码</param>
		/// <returns>返回列：ggdm+ggmc</returns>
		public DataSet GetSPGG1(string SPDM)
		{
			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@SPDM", SqlDbType.VarChar, 20, SPDM)
				};
			// Left join from spgg1 to guige1 on ggdm. Every spgg1 row for the product appears, and
			// an unmatched code returns NULL in both columns because both come from guige1.
			return SqlHelper.Query(SqlHelper.LocalSqlServer, "select guige1.ggdm,guige1.ggmc from spgg1 left join guige1 on spgg1.ggdm=guige1.ggdm where spgg1.spdm='" + SqlValue(SPDM) + "' ");
		}
		/// <summary>
		/// 取出商品的 可选的 2级规格选择列表
		/// </summary>
		/// <param name="SPDM">商品代码</param>
		/// <returns>返回列：ggdm+ggmc</returns>
		public DataSet GetSPGG2(string SPDM)
		{
			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@SPDM", SqlDbType.VarChar, 20, SPDM)
				};
			// The same query shape over spgg2 and guige2.
			return SqlHelper.Query(SqlHelper.LocalSqlServer, "select guige2.ggdm,guige2.ggmc from spgg2 left join guige2 on spgg2.ggdm=guige2.ggdm where spgg2.spdm='" + SqlValue(SPDM) + "' ");
		}


		/// <summary>
		/// 取出商品的评论列表
		/// </summary>
		/// <param name="SPDM">商品代码</param>
		public DataSet GetSPCOMMENT(string SPDM)
		{
			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@SPDM", SqlDbType.VarChar, 20, SPDM) 
				};

			// Returns the product's comment data unpaged. GetSPCOMMENTList below pages over the
			// evaluation rows.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"P_SHANGPIN_Comment", pramater, "ds");
		}

		public DataSet GetSPCOMMENTList(int pageSize, int pageIndex, string SPDM, out int pageCount, out int count)
		{
			string strAllCount="";

			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@SPDM", SqlDbType.VarChar, 20, SPDM) 
				};

			// Pages over COMMODITY_EVAL left-joined to V_CUSTOMER and EVAL_LEVEL, with the product
			// filter passed as an " and " fragment on A.CE_CODE. Rows are ordered by CE_TIME with
			// sort false and keyed on CE_ID.
			return SqlHelper.PageList(SqlHelper.LocalSqlServer, "COMMODITY_EVAL A LEFT JOIN V_CUSTOMER B ON A.CE_USER=B.DM LEFT JOIN EVAL_LEVEL C ON A.CE_LEVEL=C.EL_CODE",
				"B.DM,B.GKMC,C.EL_NAME,A.CE_TIME,CE_EVAL", pageSize, pageIndex, "CE_TIME", false, " and A.CE_CODE='"+ SqlValue(SPDM) + "' ",
				"CE_ID", false, out pageCount, out count, out strAllCount);
		}



		/// <summary>
		/// 返回List
		/// </summary>
		public DataSet GetSPCOMMODITY_TYPEList()
		{
			// Runs the procedure as text with a literal 0 as its first argument.
			return SqlHelper.Query(SqlHelper.LocalSqlServer, "exec P_COMMODITY_TYPE_LIST_BYFCODE 0");

		}
		public DataSet GetSPCOMMODITY_TYPEList2()
		{
			// Same as above against P_COMMODITY_TYPE_LIST_BYFCODE2.
			return SqlHelper.Query(SqlHelper.LocalSqlServer, "exec P_COMMODITY_TYPE_LIST_BYFCODE2 0");

		}


		/// <summary>
		/// 返回List
		/// </summary>
		public DataSet GetSPCOMMODITY_TYPEList(int CT_CODE)
		{
			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@CT_CODE", SqlDbType.Int, 4, CT_CODE) 
				};

			// The same procedure as GetSPCOMMODITY_TYPEList(), with CT_CODE bound by name as Int.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_COMMODITY_TYPE_LIST_BYFCODE",pramater, "ds");
		}
		/// <summary>
		/// 增加商品类型
		/// </summary>
		public bool AddSPCOMMODITY_TYPE(int CT_FCODE, string CT_NAME,string CT_NOTE)
		{
			// Sends three values and no CT_FIELD1. CT_NAME and CT_NOTE are cut to 100 and 200
			// characters.
			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@CT_FCODE", SqlDbType.Int, 4, CT_FCODE),
					SqlHelper.MakeInParam("@CT_NAME", SqlDbType.VarChar, 100, CT_NAME),
					SqlHelper.MakeInParam("@CT_NOTE", SqlDbType.VarChar, 200, CT_NOTE)
				};

			// Success is read from RunProcedureExecuteNonQuery's integer result, where the update
			// and delete below use the scalar. Above zero gives true.
			return SqlHelper.RunProcedureExecuteNonQuery(SqlHelper.LocalSqlServer, "P_COMMODITY_TYPE_INSERT", pramater)>0;
		}
		/// <summary>
		/// 修改商品类型
		/// </summary>
		public bool UpDateSPCOMMODITY_TYPE(int CT_CODE, int CT_FCODE, string CT_NAME, string CT_NOTE)
		{
			// Four values; the sizes match AddSPCOMMODITY_TYPE, with CT_CODE choosing the
			// category.
			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@CT_CODE", SqlDbType.Int, 4, CT_CODE 
),
					SqlHelper.MakeInParam("@CT_FCODE", SqlDbType.Int, 4, CT_FCODE),
					SqlHelper.MakeInParam("@CT_NAME", SqlDbType.VarChar, 100, CT_NAME),
					SqlHelper.MakeInParam("@CT_NOTE", SqlDbType.VarChar, 200, CT_NOTE)
				};

			// A scalar above zero gives true.
			return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "P_COMMODITY_TYPE_UPDATE", pramater) > 0;
		}

		/// <summary>
		/// 删除商品类型
		/// </summary>
		public bool DeleteSPCOMMODITY_TYPE(int CT_CODE)
		{
			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@CT_CODE", SqlDbType.Int, 4, CT_CODE)
				};

			// Only the category code is sent, and a scalar above zero gives true.
			return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "P_COMMODITY_TYPE_DELETE", pramater) > 0;
		}

		public DataSet GetListBySql(string sqlstr)
		{
			// The caller's SQL text runs unchanged. Building and quoting it is left to the caller.
			DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer, sqlstr);
			return ds;
		}
		  
		public DataSet GetSPListSearch(string sqlstr)
		{
			// Behaves like GetListBySql: the text goes straight to Query.
			return SqlHelper.Query(SqlHelper.LocalSqlServer,sqlstr);
		}

		//得到商品类别树中的 某个类别下的商品列表
		public DataSet GetSPCOMMODITY_TYPE_SHANGPINList(int CT_CODE)
		{
			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@CT_CODE", SqlDbType.Int, 4, CT_CODE) 
				};

			// Returns the products linked to category CT_CODE, in a table named "ds".
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GetSPCOMMODITY_TYPE_SHANGPINList", pramater, "ds");
		}
		//更新商品类别树中的 某个类别下的商品列表
		public int GetSPCOMMODITY_TYPE_SHANGPIN_Update(int CT_CODE,string spstr)
		{
			// The category code is sent under @tmp. spstr travels as one VarChar(8000) value, so a
			// longer list is cut.
			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@tmp", SqlDbType.Int, 4, CT_CODE),
					SqlHelper.MakeInParam("@shangpinstr", SqlDbType.VarChar, 8000,spstr)
				};

			// The scalar result is returned as an int without reducing it to a bool.
			return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "GetSPCOMMODITY_TYPE_SHANGPIN_Update", pramater);
			
		}

		/// <summary>
		/// 产品详情显示
		/// </summary>
		/// <param name="productCode">产品编号</param>
		public DataSet GetProductInfoByCode(string productCode)
		{
			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@spdm", SqlDbType.VarChar, 20, productCode) 
				};

			// The result table is named "tblProduct", not "ds".
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"SP_SHANGPIN_GetProductInfo",pramater,"tblProduct");
		}

		public bool CheckSPColumnISLeaf(string c_code)
		{
			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@CT_CODE", SqlDbType.VarChar, 20, c_code) 
				};

			// The category code goes as VarChar(20) here. A scalar above zero means true.
			return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer,"SP_CHECKCOLUMNISLEAF",pramater)>0;
		}

		public DataSet GetDefaultProductList(string top, string condition)
		{
			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@Top", SqlDbType.VarChar, 10, top),
					SqlHelper.MakeInParam("@Condition", SqlDbType.VarChar, 200, condition)
				};

			// Top can be up to 10 characters and Condition up to 200; both go to the procedure as
			// they are.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_GetDefaultProductList",pramater,"ds");
		}
                
		public DataSet GetProductInfo(string productid)
		{
			SqlParameter[] param = {
									   SqlHelper.MakeInParam("@ProductID",SqlDbType.VarChar,20,productid)
								   };

			// The product id is sent as VarChar(20), and the result table is named "ds".
			return
				SqlHelper.RunProcedure(
					SqlHelper.LocalSqlServer,
					"Sp_GetProductInfo",
					param,
					"ds");

		}

		public DataSet ProductList(string startIndex, string pageSize, string Filter,
			string orderstr)
		{
			// Paging is done by the procedure, not by PageList. Start row and page size arrive as
			// strings (VarChar 10 and 20), the filter can be up to 4000 characters and the order
			// text up to 200. The result table is named "tblOrder".
			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@QueryStr", SqlDbType.VarChar, 4000, Filter),
					SqlHelper.MakeInParam("@Queryorder",SqlDbType.VarChar,200,orderstr),
					SqlHelper.MakeInParam("@BeginRow", SqlDbType.VarChar, 10, startIndex),
					SqlHelper.MakeInParam("@PageSize", SqlDbType.VarChar, 20, pageSize) 
				};

			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_Product_GetAll", pramater, "tblOrder");
		}

		/// <summary>
		/// 获得类型路径
		/// </summary>
		/// <param name="ct_code">类别代码</param>
		public string GetTypePath(int ct_code)
		{
			string path;

			SqlParameter[] pramater = 
				{
					SqlHelper.MakeInParam("@CT_CODE", SqlDbType.Int, 4, ct_code) 
				};

			// The reader is disposed when the using block ends, so Path is copied to path inside
			// it.
			using (SqlDataReader reader = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_GetTypeNamePosition", pramater))
			{
			// Only the first row is read. With no row, the fixed text in the else branch is
			// returned.
			if (reader.Read())
			{
				// A DBNull Path becomes "" through ToString().
				path = reader["Path"].ToString();
			}
			else
			{
				path = "无此类别";
			}
			}
			return path;
		}
        //参数：已查看的商品列表、时间列表
		public DataTable Get_UserViewList(string productlist,string timelist)
		{
			// The viewed-product list can be up to 500 characters and the time list up to 1000.
			// Longer strings are cut to those sizes.
			SqlParameter[] pramater ={ 
                                        SqlHelper.MakeInParam("@ProductList", SqlDbType.VarChar,500,  productlist), 
                                        SqlHelper.MakeInParam("@TimeList", SqlDbType.VarChar, 1000, timelist)

                                     };
            DataSet ds = DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_getUserView", pramater, "ds");

            // Returns the first table, or null when the procedure gave no result set.
            if(ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            return null;
		}
        /// <summary>
        /// 按关键词取出商品列表
        /// </summary>
        /// <param name="key">关键词</param>
        public DataSet GetKeyPIDList(string key)
        {
            SqlParameter[] pramater = 										
                {
                    SqlHelper.MakeInParam("@Key", SqlDbType.VarChar,200,key)
                };
            // The keyword is sent as VarChar(200), and the list comes back in a table named "ds".
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_keysearchpidlist", pramater, "ds");
        }
        /// <summary>
        /// 取出商品数据表里面的数据，并返回记录总数
        /// </summary>
        /// <param name="startIndex">取数据开始索引</param>
        /// <param name="pageSize">每页取出条数</param>
        /// <param name="where">where条件</param>
        /// <param name="recordCount">输出要取出数据的总记录数</param>
        public DataSet GetShangPinList(int startIndex, int pageSize, string where, out int recordCount)
        {
            // @where is VarChar(200) here, so a longer condition is cut to 200 characters. The
            // fourth entry has no value because it becomes the output count.
            SqlParameter[] param = new SqlParameter[]{
                SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
				SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
				SqlHelper.MakeInParam("@where", SqlDbType.VarChar,200,@where),
                        SqlHelper.MakeInParam("@recordCount",SqlDbType.Int,4)
			};
            // The output parameter is addressed by the fixed index 3, so it has to stay fourth in
            // the array.
            param[3].Direction = ParameterDirection.Output;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_SHANGPIN_GetShangPinList", param, "tblShangPin");
            // Read after RunProcedure returns, once the procedure has filled the output value, and
            // converted to int.
            recordCount = Convert.ToInt32(param[3].Value);
            return ds;
        }




        /// <summary>新上下架产品</summary>
        public DataSet GetProductUpDown(DateTime f, DateTime e)
        {
            // The two DateTime bounds use the MakeInParam overload without a size.
            SqlParameter[] param ={	SqlHelper.MakeInParam("@TIMEFROM",SqlDbType.DateTime,f),
				SqlHelper.MakeInParam("@TIMEEND",SqlDbType.DateTime,e)
			};
            return
                SqlHelper.RunProcedure(
                    SqlHelper.LocalSqlServer,
                    "SP_PRODUCT_UPDOWNlOG",
                    param,
                    "ds");
        }

        /// <summary>
        /// 获取商品颜色与图片
        /// </summary>
        /// <param name="spdm">商品代码</param>
        /// <param name="color">颜色</param>
        public DataSet GetProductColorImg(string spdm ,string color)
        {
            // Product code and color are each limited to 20 characters, and the result table is
            // named "ds".
            SqlParameter[] pramater = 
                {
					SqlHelper.MakeInParam("@SPDM", SqlDbType.VarChar, 20, spdm),
                    SqlHelper.MakeInParam("@COLOR", SqlDbType.VarChar,20, color)
				};
                return
                    SqlHelper.RunProcedure(
                        SqlHelper.LocalSqlServer,
                        "SP_PRODUCT_COLOR_IMG",
                        pramater,
                        "ds");
        }


		#endregion  ExtensionMethod

	}
}
