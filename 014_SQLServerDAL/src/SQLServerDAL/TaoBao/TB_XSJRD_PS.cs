/*
 * Maps rows of TB_XSJRD_PS to Model.TaoBao.TB_XSJRD_PS objects and back, one named stored
 * procedure per operation, all run through SqlHelper on the LocalSqlServer connection. Add and
 * Update fill a 22-entry SqlParameter array, sending null strings and DateTime.MinValue dates as
 * DBNull. They report success from the count SqlHelper hands back through its out argument. Reads
 * load a DataSet whose first table goes through the private GetList(DataSet) and
 * GetModel(DataRow), so every read shares one column mapping. Nothing is kept between calls.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using DBUtility; //Please add references
using IDAL.TaoBao;
namespace SQLServerDAL.TaoBao
{
	/// <summary>
	/// 数据访问类:TB_XSJRD_PS
	/// </summary>
	public class TB_XSJRD_PS:ITB_XSJRD_PS
	{
		/// <summary>
		/// The class has no fields, so this constructor sets nothing up.
		/// </summary>
		public TB_XSJRD_PS()
		{}
		#region  ITB_XSJRD_PS成员


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_XSJRD_PS model)
		{
			int count;

			// In Add, PID and TN_ID sit at the end (indices 20 and 21), whereas Update puts them
			// at 1 and 2; when editing, check each index against the parameter name in that method
			// rather than copying lines across.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@tid", SqlDbType.VarChar,50),
					new SqlParameter("@buyer_nick", SqlDbType.VarChar,50),
					new SqlParameter("@delivery_start", SqlDbType.DateTime),
					new SqlParameter("@delivery_end", SqlDbType.DateTime),
					new SqlParameter("@out_sid", SqlDbType.VarChar,50),
					new SqlParameter("@receiver_name", SqlDbType.VarChar,50),
					new SqlParameter("@status", SqlDbType.VarChar,255),
					new SqlParameter("@type", SqlDbType.VarChar,50),
					new SqlParameter("@freight_payer", SqlDbType.VarChar,50),
					new SqlParameter("@seller_confirm", SqlDbType.VarChar,50),
					new SqlParameter("@company_name", SqlDbType.VarChar,255),
					new SqlParameter("@created", SqlDbType.DateTime),
					new SqlParameter("@modified", SqlDbType.DateTime),
					new SqlParameter("@telephone", SqlDbType.VarChar,50),
					new SqlParameter("@mobile", SqlDbType.VarChar,50),
					new SqlParameter("@postcode", SqlDbType.VarChar,50),
					new SqlParameter("@info", SqlDbType.VarChar,255),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int)};
			// @MID is output-only; the procedure fills in the new key and the model's MID is not
			// sent.
			parameters[0].Direction = ParameterDirection.Output;
			// PID and TN_ID are ints and always sent as they stand, so 0 goes to the database as
			// 0, not NULL.
			parameters[20].Value = model.PID;
			parameters[21].Value = model.TN_ID;
			
			// Null strings become DBNull.Value so the column receives SQL NULL; the same rule is
			// repeated for every string field below.
			if (model.tid != null)
				parameters[1].Value = model.tid;
			else
				parameters[1].Value = DBNull.Value;
			
			if (model.buyer_nick != null)
				parameters[2].Value = model.buyer_nick;
			else
				parameters[2].Value = DBNull.Value;
			
			// DateTime.MinValue, the default of an unset DateTime, stands for no date and is sent
			// as NULL; a model whose delivery_start was never assigned therefore stores NULL. This
			// also keeps year 1 out of SqlDbType.DateTime, whose range starts in 1753.
			if (model.delivery_start != DateTime.MinValue)
				parameters[3].Value = model.delivery_start;
			else
				parameters[3].Value = DBNull.Value;
			
			if (model.delivery_end != DateTime.MinValue)
				parameters[4].Value = model.delivery_end;
			else
				parameters[4].Value = DBNull.Value;
			
			if (model.out_sid != null)
				parameters[5].Value = model.out_sid;
			else
				parameters[5].Value = DBNull.Value;
			
			if (model.receiver_name != null)
				parameters[6].Value = model.receiver_name;
			else
				parameters[6].Value = DBNull.Value;
			
			if (model.status != null)
				parameters[7].Value = model.status;
			else
				parameters[7].Value = DBNull.Value;
			
			if (model.type != null)
				parameters[8].Value = model.type;
			else
				parameters[8].Value = DBNull.Value;
			
			if (model.freight_payer != null)
				parameters[9].Value = model.freight_payer;
			else
				parameters[9].Value = DBNull.Value;
			
			if (model.seller_confirm != null)
				parameters[10].Value = model.seller_confirm;
			else
				parameters[10].Value = DBNull.Value;
			
			if (model.company_name != null)
				parameters[11].Value = model.company_name;
			else
				parameters[11].Value = DBNull.Value;
			
			// created and modified follow the same MinValue-to-NULL rule as the delivery dates.
			if (model.created != DateTime.MinValue)
				parameters[12].Value = model.created;
			else
				parameters[12].Value = DBNull.Value;
			
			if (model.modified != DateTime.MinValue)
				parameters[13].Value = model.modified;
			else
				parameters[13].Value = DBNull.Value;
			
			if (model.telephone != null)
				parameters[14].Value = model.telephone;
			else
				parameters[14].Value = DBNull.Value;
			
			if (model.mobile != null)
				parameters[15].Value = model.mobile;
			else
				parameters[15].Value = DBNull.Value;
			
			if (model.postcode != null)
				parameters[16].Value = model.postcode;
			else
				parameters[16].Value = DBNull.Value;
			
			if (model.info != null)
				parameters[17].Value = model.info;
			else
				parameters[17].Value = DBNull.Value;
			
			if (model.field1 != null)
				parameters[18].Value = model.field1;
			else
				parameters[18].Value = DBNull.Value;
			
			if (model.field2 != null)
				parameters[19].Value = model.field2;
			else
				parameters[19].Value = DBNull.Value;

			// The helper's return value is not looked at; only the out count decides the result.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_PS_ADD",parameters,out count);
			// A positive count returns the key the procedure wrote to @MID, e.g. count 1 with @MID
			// 204 returns 204; any other count returns 0.
			if(count > 0)
   			return (int)parameters[0].Value;
			else
				return 0;        
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_XSJRD_PS model)
		{
			int count;

			// Here PID and TN_ID follow MID at 1 and 2, shifting every string and date parameter
			// two places later than in Add, e.g. tid is index 3 here but 1 there.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@tid", SqlDbType.VarChar,50),
					new SqlParameter("@buyer_nick", SqlDbType.VarChar,50),
					new SqlParameter("@delivery_start", SqlDbType.DateTime),
					new SqlParameter("@delivery_end", SqlDbType.DateTime),
					new SqlParameter("@out_sid", SqlDbType.VarChar,50),
					new SqlParameter("@receiver_name", SqlDbType.VarChar,50),
					new SqlParameter("@status", SqlDbType.VarChar,255),
					new SqlParameter("@type", SqlDbType.VarChar,50),
					new SqlParameter("@freight_payer", SqlDbType.VarChar,50),
					new SqlParameter("@seller_confirm", SqlDbType.VarChar,50),
					new SqlParameter("@company_name", SqlDbType.VarChar,255),
					new SqlParameter("@created", SqlDbType.DateTime),
					new SqlParameter("@modified", SqlDbType.DateTime),
					new SqlParameter("@telephone", SqlDbType.VarChar,50),
					new SqlParameter("@mobile", SqlDbType.VarChar,50),
					new SqlParameter("@postcode", SqlDbType.VarChar,50),
					new SqlParameter("@info", SqlDbType.VarChar,255),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			
			// @MID is an input in Update and picks the row to change, so the model must carry a
			// key obtained earlier, for example from GetModel or Add.
			parameters[0].Value = model.MID;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			if (model.tid != null)
				parameters[3].Value = model.tid;
			else
				parameters[3].Value = DBNull.Value;
			
			if (model.buyer_nick != null)
				parameters[4].Value = model.buyer_nick;
			else
				parameters[4].Value = DBNull.Value;
			
			// Same MinValue-to-NULL rule as Add, so an Update with an unset date sends NULL for
			// that column rather than leaving the parameter out.
			if (model.delivery_start != DateTime.MinValue)
				parameters[5].Value = model.delivery_start;
			else
				parameters[5].Value = DBNull.Value;
			
			if (model.delivery_end != DateTime.MinValue)
				parameters[6].Value = model.delivery_end;
			else
				parameters[6].Value = DBNull.Value;
			
			if (model.out_sid != null)
				parameters[7].Value = model.out_sid;
			else
				parameters[7].Value = DBNull.Value;
			
			if (model.receiver_name != null)
				parameters[8].Value = model.receiver_name;
			else
				parameters[8].Value = DBNull.Value;
			
			if (model.status != null)
				parameters[9].Value = model.status;
			else
				parameters[9].Value = DBNull.Value;
			
			if (model.type != null)
				parameters[10].Value = model.type;
			else
				parameters[10].Value = DBNull.Value;
			
			if (model.freight_payer != null)
				parameters[11].Value = model.freight_payer;
			else
				parameters[11].Value = DBNull.Value;
			
			if (model.seller_confirm != null)
				parameters[12].Value = model.seller_confirm;
			else
				parameters[12].Value = DBNull.Value;
			
			if (model.company_name != null)
				parameters[13].Value = model.company_name;
			else
				parameters[13].Value = DBNull.Value;
			
			if (model.created != DateTime.MinValue)
				parameters[14].Value = model.created;
			else
				parameters[14].Value = DBNull.Value;
			
			if (model.modified != DateTime.MinValue)
				parameters[15].Value = model.modified;
			else
				parameters[15].Value = DBNull.Value;
			
			if (model.telephone != null)
				parameters[16].Value = model.telephone;
			else
				parameters[16].Value = DBNull.Value;
			
			if (model.mobile != null)
				parameters[17].Value = model.mobile;
			else
				parameters[17].Value = DBNull.Value;
			
			if (model.postcode != null)
				parameters[18].Value = model.postcode;
			else
				parameters[18].Value = DBNull.Value;
			
			if (model.info != null)
				parameters[19].Value = model.info;
			else
				parameters[19].Value = DBNull.Value;
			
			if (model.field1 != null)
				parameters[20].Value = model.field1;
			else
				parameters[20].Value = DBNull.Value;
			
			if (model.field2 != null)
				parameters[21].Value = model.field2;
			else
				parameters[21].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_PS_Update",parameters,out count);
			// True only for a positive count; zero or a negative count gives false.
			return count > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MID)
		{
			
			int count;		
			
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			// Deletes by key alone; the result is true only when the count is positive.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_PS_Delete",parameters,out count);
			return count > 0;	
		}
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
		{
			int count;
			SqlParameter[] parameters = {};
			// The helper's own int return is handed back as the maximum id; the out count is not
			// used.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_PS_GetMaxId",parameters,out count);
		}
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int MID)
		{
			int count;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;
			int result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_PS_Exists",parameters,out count);
			// Exactly 1 means the record exists; any other result, 0 included, gives false.
			return (result ==1 ? true : false);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_XSJRD_PS GetModel(int MID)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_PS_GetModel",parameters,"ds");
			// No rows gives null, so callers must check for it; if several rows come back, only
			// the first is mapped.
			if(ds.Tables[0].Rows.Count > 0)
			{
				DataRow row=ds.Tables[0].Rows[0];
				return GetModel(row);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.TaoBao.TB_XSJRD_PS> GetList()
		{
			SqlParameter[] parameters = {	};

			// No parameters are sent, and every row in the procedure's first table becomes a list
			// entry.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_PS_GetList",parameters,"ds");
			return GetList(ds);
		}

        /// <summary>
		/// 获得数据列表
		/// </summary>
        public IList<Model.TaoBao.TB_XSJRD_PS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string tbName = "[TB_XSJRD_PS]";
            string fldName = null;
            string keyName = "MID";
            string strError;
            // Paging is done by SqlHelper.PageList on [TB_XSJRD_PS] with MID as key; fldName is
            // null and the flag false as passed, and pageCount and count are filled by PageList
            // and returned to the caller unchanged.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, tbName, fldName, pageSize, pageIndex, fldSort, sort, strCondition, keyName, false, out pageCount, out count, out strError);
            return GetList(ds);
        }
        
        
		/// <summary>
		/// Columns are read by name, so their order here need not match the table, but a missing
		/// column makes the DataRow indexer throw ArgumentException. Conversion of each cell is
		/// left to SqlHelper.GetInt, GetString and GetDateTime.
		/// </summary>
		private Model.TaoBao.TB_XSJRD_PS GetModel(DataRow r)
		{
			Model.TaoBao.TB_XSJRD_PS model=new Model.TaoBao.TB_XSJRD_PS();
			model.MID= SqlHelper.GetInt(r["MID"]);			 		
			model.PID= SqlHelper.GetInt(r["PID"]);			 		
			model.TN_ID= SqlHelper.GetInt(r["TN_ID"]);			 		
			model.tid= SqlHelper.GetString(r["tid"]);			 		
			model.buyer_nick= SqlHelper.GetString(r["buyer_nick"]);			 		
			model.delivery_start= SqlHelper.GetDateTime(r["delivery_start"]);			 		
			model.delivery_end= SqlHelper.GetDateTime(r["delivery_end"]);			 		
			model.out_sid= SqlHelper.GetString(r["out_sid"]);			 		
			model.receiver_name= SqlHelper.GetString(r["receiver_name"]);			 		
			model.status= SqlHelper.GetString(r["status"]);			 		
			model.type= SqlHelper.GetString(r["type"]);			 		
			model.freight_payer= SqlHelper.GetString(r["freight_payer"]);			 		
			model.seller_confirm= SqlHelper.GetString(r["seller_confirm"]);			 		
			model.company_name= SqlHelper.GetString(r["company_name"]);			 		
			model.created= SqlHelper.GetDateTime(r["created"]);			 		
			model.modified= SqlHelper.GetDateTime(r["modified"]);			 		
			model.telephone= SqlHelper.GetString(r["telephone"]);			 		
			model.mobile= SqlHelper.GetString(r["mobile"]);			 		
			model.postcode= SqlHelper.GetString(r["postcode"]);			 		
			model.info= SqlHelper.GetString(r["info"]);			 		
			model.field1= SqlHelper.GetString(r["field1"]);			 		
			model.field2= SqlHelper.GetString(r["field2"]);			 		
			return model;
		}

		/// <summary>
		/// Reads only the first table; zero rows give an empty list, never null.
		/// </summary>
		private IList<Model.TaoBao.TB_XSJRD_PS> GetList(DataSet ds)
		{
			List<Model.TaoBao.TB_XSJRD_PS> result = new List<Model.TaoBao.TB_XSJRD_PS>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				result.Add(GetModel(r));
			}
			return result;
		}
		#endregion  ITB_XSJRD_PS成员
	}
}
