/*
 * Stores and reads WEBEDITORAD records in SQL Server, keyed by an integer ID, through
 * sp_WEBEDITORAD_* stored procedures and the SqlHelper paging call. Add lets the procedure assign
 * the ID and reads it back from an output parameter, while Update, Delete and Exists send the ID
 * in. Most reads map the first table of each DataSet to models through the private
 * GetModel(DataRow). The table-and-field paging overload is the exception and returns the raw
 * DataTable. The class holds no fields, so calls share no state.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Model;
namespace SQLServerDAL
{
    public class WEBEDITORAD : IDAL.IWEBEDITORAD
    {
        public WEBEDITORAD()
        { }
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.WEBEDITORAD model)
        {
            int m_Result;
            SqlParameter[] arParms = new SqlParameter[]{
					new SqlParameter("@WEBEDITORAD_ID", SqlDbType.Int),
					new SqlParameter("@WEBEDITORAD_NAME", SqlDbType.VarChar,50),
					new SqlParameter("@WEBEDITORAD_TYPE", SqlDbType.VarChar,50),
					new SqlParameter("@WEBEDITORAD_CONTENT", SqlDbType.Text)};
            // @WEBEDITORAD_ID is an output parameter and gets no Value; the model's own ID is not
            // sent.
            arParms[0].Direction = ParameterDirection.Output;
            arParms[1].Value = model.WEBEDITORAD_NAME;
            arParms[2].Value = model.WEBEDITORAD_TYPE;
            arParms[3].Value = model.WEBEDITORAD_CONTENT;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_WEBEDITORAD_ADD", arParms, out m_Result);
            {
                // The ID written back is read only when the out count is positive, and otherwise 0
                // is returned. The cast expects the output value to hold an int.
                if (m_Result > 0)
                    return (int)(arParms[0].Value);
                else
                    return 0;

            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.WEBEDITORAD model)
        {

            int m_Result;
            SqlParameter[] arParms = new SqlParameter[]{
					new SqlParameter("@WEBEDITORAD_ID", SqlDbType.Int),
					new SqlParameter("@WEBEDITORAD_NAME", SqlDbType.VarChar,50),
					new SqlParameter("@WEBEDITORAD_TYPE", SqlDbType.VarChar,50),
					new SqlParameter("@WEBEDITORAD_CONTENT", SqlDbType.Text)};
            // Here the ID is an input taken from the model, sent together with the new name, type
            // and content.
            arParms[0].Value = model.WEBEDITORAD_ID;
            arParms[1].Value = model.WEBEDITORAD_NAME;
            arParms[2].Value = model.WEBEDITORAD_TYPE;
            arParms[3].Value = model.WEBEDITORAD_CONTENT;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_WEBEDITORAD_Update", arParms, out m_Result);
            return m_Result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int WEBEDITORAD_ID)
        {

            int m_Result;
            SqlParameter[] arParms = new SqlParameter[]{
					new SqlParameter("@WEBEDITORAD_ID", SqlDbType.Int)			};
            arParms[0].Value = WEBEDITORAD_ID;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_WEBEDITORAD_Delete", arParms, out m_Result);
            // The method returns true only for a positive out count.
            return m_Result > 0;
        }
        /// <summary>
        /// 获取当前最大编码
        /// </summary>
        public int GetMaxId()
        {
            int m_Result;
            SqlParameter[] arParms = new SqlParameter[0];
            // Returns RunProcedure's own return value rather than the out count, which is
            // discarded.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_WEBEDITORAD_GetMaxId", arParms, out m_Result);
        }

        /// <summary>
        /// 是否存在记录
        /// </summary>
        public bool Exists(int WEBEDITORAD_ID)
        {

            int m_Result;
            SqlParameter[] arParms = new SqlParameter[]{
					new SqlParameter("@WEBEDITORAD_ID", SqlDbType.Int)			};
            arParms[0].Value = WEBEDITORAD_ID;
            // Existence is read from RunProcedure's return value equalling exactly 1, and the out
            // count is unused.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_WEBEDITORAD_Exists", arParms, out m_Result) == 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.WEBEDITORAD GetModel(int WEBEDITORAD_ID)
        {
            SqlParameter[] arParms = new SqlParameter[]{
					new SqlParameter("@WEBEDITORAD_ID", SqlDbType.Int)			};
            arParms[0].Value = WEBEDITORAD_ID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_WEBEDITORAD_GetModel", arParms, "ds");
            // Only the first row is mapped, and no rows gives null.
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
        public IList<Model.WEBEDITORAD> GetList()
        {
            SqlParameter[] arParms = new SqlParameter[0] ;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_WEBEDITORAD_GetAllList", arParms, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 获得指定表名的数据列表
        /// </summary>
        public IList<Model.WEBEDITORAD> GetList(string tablename)
        {
            SqlParameter[] arParms = new SqlParameter[]{
					new SqlParameter("@TableName", SqlDbType.VarChar,20)	};
            // The name goes to the procedure as a VarChar(20) parameter, so SqlParameter cuts
            // longer table names to 20 characters.
            arParms[0].Value = tablename;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_WEBEDITORAD_GetListByTableName", arParms, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.WEBEDITORAD> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strOrder;
            // Pages over the WEBEDITORAD table with a null field list, passing WEBEDITORAD_ID and
            // false; strOrder is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[WEBEDITORAD]", null, pageSize, pageIndex,
            fldSort, sort, strCondition, "WEBEDITORAD_ID", false, out pageCount, out count, out strOrder);
            return GetList(ds);
        }
        /// <summary>
        /// 获取指定标识列，指定表名和字段名的数据列表
        /// </summary>
        public DataTable GetList(string tablename, string fieldname,int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strOrder;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, tablename, fieldname, pageSize, pageIndex,
            fldSort, sort, strCondition, "WEBEDITORAD_ID", false, out pageCount, out count, out strOrder);
            // The first table is returned unmapped, so fieldname may select any columns. Skipping
            // GetModel avoids the indexer throwing when WEBEDITORAD columns are absent.
            return ds.Tables[0];
        }

        /// <summary>
        /// 由数据行得到一个对象实体
        /// </summary>
        private Model.WEBEDITORAD GetModel(DataRow r)
        {
            Model.WEBEDITORAD model = new Model.WEBEDITORAD();
            // All four columns are required, and a row lacking one makes the DataRow indexer
            // throw. The ID cell also goes through SqlHelper.GetString.
            model.WEBEDITORAD_ID = SqlHelper.GetString(r["WEBEDITORAD_ID"]);
            model.WEBEDITORAD_NAME = SqlHelper.GetString(r["WEBEDITORAD_NAME"]);
            model.WEBEDITORAD_TYPE = SqlHelper.GetString(r["WEBEDITORAD_TYPE"]);
            model.WEBEDITORAD_CONTENT = SqlHelper.GetString(r["WEBEDITORAD_CONTENT"]);

            return model;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        private IList<Model.WEBEDITORAD> GetList(DataSet ds)
        {
            List<Model.WEBEDITORAD> list = new List<Model.WEBEDITORAD>();
            // Only the first table is read, and an empty one gives an empty list.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }


        #endregion  BasicMethod

    }
}
