/*
 * Maps TB_LEIMU rows to and from Model.TaoBao.TB_LEIMU objects by calling named stored procedures
 * through SqlHelper on the SqlHelper.LocalSqlServer connection. Add and Update build the same
 * twelve positional parameters, send null strings as DBNull, and judge success by the count that
 * RunProcedure reports through its out argument. The read methods fill a DataSet and pass its
 * first table to the private GetModel(DataRow) and GetList(DataSet) helpers. Because of this, the
 * column names read there must match what each procedure and SqlHelper.PageList return.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using DBUtility;
using IDAL.TaoBao;
namespace SQLServerDAL.TaoBao
{
    /// <summary>
    /// 数据访问类:TB_LEIMU
    /// </summary>
    public class TB_LEIMU:ITB_LEIMU
    {
        public TB_LEIMU()
        { }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.TaoBao.TB_LEIMU model)
        {
            // Later code fills these parameters by array index, so the order here must not change:
            // index 0 is @MID and index 11 is @field2. Inserting a parameter would shift every
            // index below it.
            SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@LAYER", SqlDbType.Int),
					new SqlParameter("@ARRANGE", SqlDbType.VarChar,255),
					new SqlParameter("@LMDM", SqlDbType.VarChar,50),
					new SqlParameter("@LMMC", SqlDbType.VarChar,100),
					new SqlParameter("@TB_ID", SqlDbType.Int),
					new SqlParameter("@ISLEAF", SqlDbType.Int),
					new SqlParameter("@PARENTID", SqlDbType.Int),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
            // @MID is only an output here, so model.MID is ignored and the procedure supplies the
            // new key.
            parameters[0].Direction = ParameterDirection.Output;
            // The int properties are copied as they are, with no null check, so a default 0 is
            // sent as 0 rather than as DBNull.
            parameters[1].Value = model.PID;
            parameters[2].Value = model.TN_ID;
            parameters[3].Value = model.LAYER;
            // A null string is sent as DBNull.Value so the column is stored as SQL NULL.
            if (model.ARRANGE != null)
                parameters[4].Value = model.ARRANGE;
            else
                parameters[4].Value = DBNull.Value;
            if (model.LMDM != null)
                parameters[5].Value = model.LMDM;
            else
                parameters[5].Value = DBNull.Value;
            if (model.LMMC != null)
                parameters[6].Value = model.LMMC;
            else
                parameters[6].Value = DBNull.Value;
            parameters[7].Value = model.TB_ID;
            parameters[8].Value = model.ISLEAF;
            parameters[9].Value = model.PARENTID;
            if (model.field1 != null)
                parameters[10].Value = model.field1;
            else
                parameters[10].Value = DBNull.Value;
            if (model.field2 != null)
                parameters[11].Value = model.field2;
            else
                parameters[11].Value = DBNull.Value;

            int Result;
            // Result receives the count that RunProcedure reports through its out argument, and
            // Add decides success from it.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_LEIMU_ADD", parameters, out Result);
            // The output @MID is read only when Result is positive. For example, if Result is 1
            // and the procedure sets @MID to 57, Add returns 57. If Result is 0 or less, Add
            // returns 0 and the output value is never cast.
            if (Result > 0)
                return (int)parameters[0].Value;
            else
                return 0;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.TaoBao.TB_LEIMU model)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@LAYER", SqlDbType.Int),
					new SqlParameter("@ARRANGE", SqlDbType.VarChar,255),
					new SqlParameter("@LMDM", SqlDbType.VarChar,50),
					new SqlParameter("@LMMC", SqlDbType.VarChar,100),
					new SqlParameter("@TB_ID", SqlDbType.Int),
					new SqlParameter("@ISLEAF", SqlDbType.Int),
					new SqlParameter("@PARENTID", SqlDbType.Int),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
            // Unlike Add, @MID is an input here and selects the row to change, so model.MID must
            // hold an existing key.
            parameters[0].Value = model.MID;
            parameters[1].Value = model.PID;
            parameters[2].Value = model.TN_ID;
            parameters[3].Value = model.LAYER;
            if (model.ARRANGE != null)
                parameters[4].Value = model.ARRANGE;
            else
                parameters[4].Value = DBNull.Value;
            if (model.LMDM != null)
                parameters[5].Value = model.LMDM;
            else
                parameters[5].Value = DBNull.Value;
            if (model.LMMC != null)
                parameters[6].Value = model.LMMC;
            else
                parameters[6].Value = DBNull.Value;
            parameters[7].Value = model.TB_ID;
            parameters[8].Value = model.ISLEAF;
            parameters[9].Value = model.PARENTID;
            if (model.field1 != null)
                parameters[10].Value = model.field1;
            else
                parameters[10].Value = DBNull.Value;
            if (model.field2 != null)
                parameters[11].Value = model.field2;
            else
                parameters[11].Value = DBNull.Value;

            int Result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_LEIMU_Update", parameters, out Result);
            // Success means the reported count is above zero. Update returns false when no row
            // matches MID.
            return Result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int MID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
            parameters[0].Value = MID;

            int Result;
            // Returns true only when the count that RunProcedure reports for the delete is above
            // zero.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_LEIMU_Delete", parameters, out Result);
            return Result > 0;
        }
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            int Result;
            SqlParameter[] parameters = new SqlParameter[] { };
            // The result is the int returned by RunProcedure itself, not the out Result value. The
            // empty array passes no parameters.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_LEIMU_GetMaxId", parameters, out Result);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int MID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
            parameters[0].Value = MID;

            int Result;
            // The return value of RunProcedure overwrites the out value in Result, so only that
            // return value decides the answer. The method returns true only when it equals exactly
            // 1.
            Result = Convert.ToInt32(SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_LEIMU_Exists", parameters, out Result));
            return Result == 1;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.TaoBao.TB_LEIMU GetModel(int MID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
            parameters[0].Value = MID;


            // An empty result table gives null rather than an exception. When several rows come
            // back, only the first is mapped.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_LEIMU_GetModel", parameters, "ds");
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
        public IList<Model.TaoBao.TB_LEIMU> GetList()
        {
            SqlParameter[] parameters = new SqlParameter[] { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_LEIMU_GetList", parameters, "ds");
            // Delegates row mapping to the private GetList(DataSet). An empty table gives an empty
            // list, not null.
            return GetList(ds);
        }


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.TaoBao.TB_LEIMU> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // The bracketed table name, a null fldName and the MID key column are handed to
            // SqlHelper.PageList. The caller controls the page size, page index, sort field, sort
            // direction and filter, and PageList fills pageCount and count through the out
            // arguments.
            string tblName = "[TB_LEIMU]";
            string fldName = null;
            string strColumnName = "MID";
            string strSql;

            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, tblName, fldName, pageSize, pageIndex, fldSort, sort, strCondition, strColumnName, false, out pageCount, out count, out strSql);
            return GetList(ds);
        }
        #region 辅助方法

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private Model.TaoBao.TB_LEIMU GetModel(DataRow r)
        {
            // Reads every column by name through SqlHelper.GetInt and SqlHelper.GetString. If any
            // named column is missing from the row, the indexer throws.
            Model.TaoBao.TB_LEIMU model = new Model.TaoBao.TB_LEIMU();
            model.MID = SqlHelper.GetInt(r["MID"]);
            model.PID = SqlHelper.GetInt(r["PID"]);
            model.TN_ID = SqlHelper.GetInt(r["TN_ID"]);
            model.LAYER = SqlHelper.GetInt(r["LAYER"]);
            model.ARRANGE = SqlHelper.GetString(r["ARRANGE"]);
            model.LMDM = SqlHelper.GetString(r["LMDM"]);
            model.LMMC = SqlHelper.GetString(r["LMMC"]);
            model.TB_ID = SqlHelper.GetInt(r["TB_ID"]);
            model.ISLEAF = SqlHelper.GetInt(r["ISLEAF"]);
            model.PARENTID = SqlHelper.GetInt(r["PARENTID"]);
            model.field1 = SqlHelper.GetString(r["field1"]);
            model.field2 = SqlHelper.GetString(r["field2"]);
            return model;
        }

        /// <summary>
        /// Maps only Tables[0] and keeps the row order of the DataSet. Rows in any further tables
        /// are ignored.
        /// </summary>
        private IList<Model.TaoBao.TB_LEIMU> GetList(DataSet ds)
        {
            List<Model.TaoBao.TB_LEIMU> lst = new List<Model.TaoBao.TB_LEIMU>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                lst.Add(GetModel(r));
            }
            return lst;
        }

        #endregion
    }
}
