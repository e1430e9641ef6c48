/*
 * Reads and writes RETURNNOTE rows by running stored procedures through SqlHelper on the
 * SqlHelper.LocalSqlServer connection, converting between database rows and Model.RETURNNOTE
 * objects. Each public method builds its own SqlParameter array, runs one procedure and turns the
 * outcome into an id, a bool, a model or a list. No state is kept between calls, so they can be
 * made in any order. Every DataSet read back goes through the private GetList(DataSet), which
 * calls the private GetModel(DataRow) once per row of the first table. GetOrderNoteById alone
 * returns its DataSet unconverted.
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
    /// 数据访问类:RETURNNOTE
    /// </summary>
    public class RETURNNOTE
    {
        public RETURNNOTE()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.RETURNNOTE model)
        {
            // The position of each parameter in this array fixes the indexes used below: @RN_NO is
            // index 0 and the three optional text fields are 5 to 7.
            SqlParameter[] parameters = {					
					new SqlParameter("@RN_NO", SqlDbType.Int),
					new SqlParameter("@RN_RETURNID", SqlDbType.VarChar,20),
					new SqlParameter("@RN_USERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@RN_TIME", SqlDbType.DateTime),
					new SqlParameter("@RN_NOTETYPE", SqlDbType.VarChar,20),
					new SqlParameter("@RN_NOTE", SqlDbType.Text),
					new SqlParameter("@RN_FIELD1", SqlDbType.VarChar,20),
                    new SqlParameter("@RN_FIELD2", SqlDbType.VarChar,20)
                                        };
            // The procedure fills @RN_NO rather than receiving it, so the model's own RN_NO is not
            // sent and the new key is read back after the call.
            parameters[0].Direction = ParameterDirection.Output;

            // These four values are assigned as they are, without the null-to-DBNull branch that
            // the three optional fields below get.
            parameters[1].Value = model.RN_RETURNID;
            parameters[2].Value = model.RN_USERCODE;
            parameters[3].Value = model.RN_TIME;
            parameters[4].Value = model.RN_NOTETYPE;
            if (model.RN_NOTE != null)
                parameters[5].Value = model.RN_NOTE;
            else
                parameters[5].Value = DBNull.Value;
            if (model.RN_FIELD1 != null)
                parameters[6].Value = model.RN_FIELD1;
            else
                parameters[6].Value = DBNull.Value;
            if (model.RN_FIELD2 != null)
                parameters[7].Value = model.RN_FIELD2;
            else
                parameters[7].Value = DBNull.Value;
            int result;
            // The out result is the only outcome checked here; the return value of RunProcedure is
            // discarded.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNNOTE_ADD", parameters, out result);
            // Only a positive out count leads to reading the output key; otherwise 0 is returned
            // in place of a key.
            if (result > 0)
            {
                return (int)parameters[0].Value;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.RETURNNOTE model)
        {

            SqlParameter[] parameters = {					
					new SqlParameter("@RN_NO", SqlDbType.Int),
					new SqlParameter("@RN_RETURNID", SqlDbType.VarChar,20),
					new SqlParameter("@RN_USERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@RN_TIME", SqlDbType.DateTime),
					new SqlParameter("@RN_NOTETYPE", SqlDbType.VarChar,20),
					new SqlParameter("@RN_NOTE", SqlDbType.Text),
					new SqlParameter("@RN_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@RN_FIELD2", SqlDbType.VarChar,20)};
            // Unlike Add, @RN_NO is an input here, taken from model.RN_NO and sent with the other
            // seven values to sp_RETURNNOTE_Update.
            parameters[0].Value = model.RN_NO;
            parameters[1].Value = model.RN_RETURNID;
            parameters[2].Value = model.RN_USERCODE;
            parameters[3].Value = model.RN_TIME;
            parameters[4].Value = model.RN_NOTETYPE;
            if (model.RN_NOTE != null)
                parameters[5].Value = model.RN_NOTE;
            else
                parameters[5].Value = DBNull.Value;
            if (model.RN_FIELD1 != null)
                parameters[6].Value = model.RN_FIELD1;
            else
                parameters[6].Value = DBNull.Value;
            if (model.RN_FIELD2 != null)
                parameters[7].Value = model.RN_FIELD2;
            else
                parameters[7].Value = DBNull.Value;

            int result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNNOTE_Update", parameters, out result);
            return result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int RN_NO)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@RN_NO", SqlDbType.Int)			};
            parameters[0].Value = RN_NO;
            int result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNNOTE_Delete", parameters, out result);
            return result > 0;
        }

        /// <summary>
        /// 获取当前表主键最大值
        /// </summary>
        public int GetMaxId()
        {
            int result;
            SqlParameter[] parameters = new SqlParameter[0];
            // Returns RunProcedure's own return value; the out result is unused, and with no
            // parameters the number depends wholly on sp_RETURNNOTE_GetMaxId.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNNOTE_GetMaxId", parameters, out result);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int RN_NO)
        {
            int result;
            SqlParameter[] parameters = { new SqlParameter("@RN_NO", SqlDbType.Int) };
            parameters[0].Value = RN_NO;

            // The record counts as present only when RunProcedure returns exactly 1; any other
            // value, such as 0 or 2, gives false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNNOTE_Exists", parameters, out result) == 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.RETURNNOTE GetModel(int RN_NO)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@RN_NO", SqlDbType.Int)			};
            parameters[0].Value = RN_NO;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNNOTE_GetModel", parameters, "ds");
            // Only the first row of the first table is mapped; when there are no rows the method
            // returns null rather than an empty model.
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
        public IList<Model.RETURNNOTE> GetList()
        {
            SqlParameter[] parameters = new SqlParameter[0];

            // The private GetList(DataSet) overload builds one model per row, so the list is
            // empty, not null, when the procedure returns no rows.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNNOTE_GetList", parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.RETURNNOTE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strFieldShow;
            // SqlHelper.PageList does the paging over [RETURNNOTE] with RN_NO given as the key
            // column; pageCount and count go straight back to the caller, while strFieldShow is
            // dropped.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[RETURNNOTE]", null, pageSize, pageIndex, fldSort, sort, strCondition, "RN_NO", false, out pageCount, out count, out strFieldShow);
            return GetList(ds);
        }


        /// <summary>
        /// 私有使用 数据行转模型对象
        /// </summary>
        private Model.RETURNNOTE GetModel(DataRow r)
        {
            Model.RETURNNOTE model = new Model.RETURNNOTE();
            // Columns are read by name, so a DataSet lacking any of these eight columns makes the
            // DataRow indexer throw ArgumentException; the SqlHelper Get* helpers convert each
            // value.
            model.RN_NO = SqlHelper.GetInt(r["RN_NO"]);
            model.RN_RETURNID = SqlHelper.GetString(r["RN_RETURNID"]);
            model.RN_USERCODE = SqlHelper.GetString(r["RN_USERCODE"]);
            model.RN_TIME = SqlHelper.GetDateTime(r["RN_TIME"]);
            model.RN_NOTETYPE = SqlHelper.GetString(r["RN_NOTETYPE"]);
            model.RN_NOTE = SqlHelper.GetString(r["RN_NOTE"]);
            model.RN_FIELD1 = SqlHelper.GetString(r["RN_FIELD1"]);
            model.RN_FIELD2 = SqlHelper.GetString(r["RN_FIELD2"]);			

            return model;
        }

        /// <summary>
        /// 私有使用 数据集转模型对象集
        /// </summary>
        private IList<Model.RETURNNOTE> GetList(DataSet ds)
        {
            List<Model.RETURNNOTE> list = new List<Model.RETURNNOTE>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        public DataSet GetOrderNoteById(string where)
        {
            SqlParameter[] parameters = 
            { 
                SqlHelper.MakeInParam("@where", SqlDbType.VarChar,20,where)            
            };
            // The result stays a raw DataSet, with its table named tblReturnNote, and is not
            // turned into models.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_RETURNNOTE_GetRETURNNoteById", parameters, "tblReturnNote");
        }
       
        #endregion  ExtensionMethod
    }
}
