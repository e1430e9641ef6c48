/*
 * Reads and writes RECORDQA rows, mapping them to and from Model.RECORDQA through stored
 * procedures run by SqlHelper.RunProcedure on SqlHelper.LocalSqlServer. Add reads the new row's ID
 * from an output parameter, while Update, Delete and GetModel identify rows by the ID they are
 * given. Reads are turned into models by the private GetModel(DataRow) and GetList(DataSet)
 * helpers. GetMaxId and Exists use RunProcedure's return value directly, and the other writes
 * judge success from its out count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
using System.Collections.Generic;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:RECORDQA
	/// </summary>
	public class RECORDQA : IRECORDQA
	{
		#region  BasicMethod

		#region  ExtensionMethod

		#region ADO.NET 2.0
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(Model.RECORDQA model)
        {
            int result;
            // The code below fills these by index. @ID is first but gets no value because it
            // carries the generated key back out.
            SqlParameter[] sp =
            {
                new SqlParameter("@ID",SqlDbType.Int),
				new SqlParameter("@RECORDID",SqlDbType.Int),
				new SqlParameter("@QuestionID",SqlDbType.Int),
				new SqlParameter("@APPLY",SqlDbType.VarChar,2000),
				new SqlParameter("@BYZD1",SqlDbType.Int),
				new SqlParameter("@BYZD2",SqlDbType.Int),
				new SqlParameter("@BYZD3",SqlDbType.VarChar,50),
				new SqlParameter("@BYZD4",SqlDbType.VarChar,1)};
			
            // The procedure sets this value. It is read only after RunProcedure has finished.
            sp[0].Direction = ParameterDirection.Output;

            sp[1].Value = model.RECORDID;
            sp[2].Value = model.QuestionID;
            // Only BYZD3 and BYZD4 get DBNull substitution. APPLY and the int fields are sent
            // exactly as given.
            sp[3].Value = model.APPLY;
            sp[4].Value = model.BYZD1;
            sp[5].Value = model.BYZD2;
            if (model.BYZD3 != null)
                sp[6].Value = model.BYZD3;
            else
                sp[6].Value = DBNull.Value;
            if (model.BYZD4 != null)
                sp[7].Value = model.BYZD4;
            else
                sp[7].Value = DBNull.Value;

            // The call must run before sp[0].Value is read below, since the output value only
            // exists afterwards.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RECORDQA_ADD", sp, out result);
            // Success returns the generated ID, for example 57, and failure returns 0. Callers can
            // use 0 as the failure signal only if real IDs are never 0.
            if (result > 0)
                return (int)sp[0].Value;
            else
                return 0;
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(Model.RECORDQA model)
        {
            int result;
            // Has nine parameters, including @ISDEL, which Add does not send. From sp[4] on, each
            // index is one higher than in Add.
            SqlParameter[] sp =
            {
                new SqlParameter("@ID",SqlDbType.Int),
				new SqlParameter("@RECORDID",SqlDbType.Int),
				new SqlParameter("@QuestionID",SqlDbType.Int),
				new SqlParameter("@APPLY",SqlDbType.VarChar,2000),
				new SqlParameter("@ISDEL",SqlDbType.Int),
				new SqlParameter("@BYZD1",SqlDbType.Int),
				new SqlParameter("@BYZD2",SqlDbType.Int),
				new SqlParameter("@BYZD3",SqlDbType.VarChar,50),
				new SqlParameter("@BYZD4",SqlDbType.VarChar,1)};

            // Here @ID is an input that picks the row to update.
            sp[0].Value = model.ID;
            sp[1].Value = model.RECORDID;
            sp[2].Value = model.QuestionID;
            sp[3].Value = model.APPLY;
            sp[4].Value = model.ISDEL;
            sp[5].Value = model.BYZD1;
            sp[6].Value = model.BYZD2;
            if (model.BYZD3 != null)
                sp[7].Value = model.BYZD3;
            else
                sp[7].Value = DBNull.Value;
            if (model.BYZD4 != null)
                sp[8].Value = model.BYZD4;
            else
                sp[8].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RECORDQA_Update", sp, out result);
            // True only for a positive count, so updating an ID that matches no row gives false.
            return result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {

            int result;
            SqlParameter[] sp =
            {
                new SqlParameter("@ID",SqlDbType.Int)
            };
            sp[0].Value = ID;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RECORDQA_Delete", sp, out result);
            // False when no row was removed, for example for an unknown ID.
            return result > 0;
        }

        
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            int result;
            SqlParameter[] sp = new SqlParameter[0];
            // Returns RunProcedure's own return value and ignores the out count, so the result
            // depends entirely on what that call reports for this procedure.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RECORDQA_GetMaxId", sp, out result);
        }

        public bool Exists(int ID)
        {
            int result;
            SqlParameter[] sp =
           {
                new SqlParameter("@ID",SqlDbType.Int)
            };
            sp[0].Value = ID;
            // True only when RunProcedure returns exactly 1. Any other value, including larger
            // counts, gives false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RECORDQA_Exists", sp, out result) == 1;
        }



        /// <summary>
        /// 得到一个对象实体 -
        /// </summary>
        public Model.RECORDQA GetModel(int ID)
        {
            SqlParameter[] sp =
            {
                 new SqlParameter("@ID",SqlDbType.Int)
			};
            sp[0].Value = ID;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RECORDQA_GetModel", sp, "ds");
			// Only the first row is mapped. No rows gives null.
			if(ds.Tables[0].Rows.Count > 0)
			{
				DataRow r = ds.Tables[0].Rows[0];
				return this.GetModel(r);
			}
			else
			{
				return null;
			}
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.RECORDQA> GetList()
        {
            // The list procedure takes no parameters.
            SqlParameter[] sp = new SqlParameter[0];
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RECORDQA_GetList", sp, "ds");
            return this.GetList(ds);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public IList<Model.RECORDQA> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strlist;
            // Pages [RECORDQA] with ID as the key column. pageCount and count come back from
            // PageList, and strlist is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[RECORDQA]", null, pageSize, pageIndex, fldSort, sort, strCondition,"ID", false, out pageCount, out count, out strlist);
            return this.GetList(ds);
        }

        #region ==========私有方法区  HARD CODE==========


        /// <summary>
        /// Reads ISDEL along with the other columns, so every result set passed here must include
        /// that column or the indexer throws.
        /// </summary>
        private Model.RECORDQA GetModel(DataRow r)
		{
            Model.RECORDQA model = new Model.RECORDQA();
			model.ID=SqlHelper.GetInt(r["ID"]);
			model.RECORDID=SqlHelper.GetInt(r["RECORDID"]);
			model.QuestionID=SqlHelper.GetInt(r["QuestionID"]);
			model.APPLY=SqlHelper.GetString(r["APPLY"]);
			model.ISDEL=SqlHelper.GetInt(r["ISDEL"]);
			model.BYZD1=SqlHelper.GetInt(r["BYZD1"]);
			model.BYZD2=SqlHelper.GetInt(r["BYZD2"]);
			model.BYZD3=SqlHelper.GetString(r["BYZD3"]);
			model.BYZD4=SqlHelper.GetString(r["BYZD4"]);
			return model;
		}

        private IList<Model.RECORDQA> GetList(DataSet ds)
		{
            IList<Model.RECORDQA> list = new List<Model.RECORDQA>();
            // Maps rows in order. An empty table gives an empty list.
            foreach (DataRow row in ds.Tables[0].Rows)
			{
				list.Add(this.GetModel(row));
           }
			return list;
		}
		#endregion

		#endregion
		#endregion
		#endregion
	}
}
