/*
 * Maps brand-show records between the Model.BRANDSHOW object and SQL Server on the
 * SqlHelper.LocalSqlServer connection. Inserts, updates, deletes, existence checks and lookups run
 * as stored procedures, and paged reads go through SqlHelper.PageList. Writes build a 16-entry
 * SqlParameter array whose positions match the model fields one to one. Reads take the first table
 * of the returned DataSet and turn each row into a model through the private GetModel(DataRow),
 * with the private GetList(DataSet) looping over the rows. The class holds no state, so its
 * methods can be called in any order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Model;
using IDAL;
using DBUtility;
using System.Data.SqlClient;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:BRANDSHOW
    /// </summary>
    public class BRANDSHOW:IBRANDSHOW
    {
        public BRANDSHOW()
        { }

        /// <summary>
        /// Inserts one record through sp_BRANDSHOW_ADD. The row count the procedure reports goes
        /// into a local and is not passed back, so the method gives callers no result.
        /// </summary>
        public void Add(Model.BRANDSHOW model)
        {
            // The assignments below fill this array by index, from 0 for BS_CODE through 15 for
            // BS_FIELD2, so inserting or moving a parameter means renumbering every index after
            // it. The declared sizes also cap each value, because ADO.NET sends at most Size
            // characters for a VarChar parameter: a 7-character code such as ABCDEFG would reach
            // the procedure as ABCDEF.
            SqlParameter[] parameters = {
					new SqlParameter("@BS_CODE", SqlDbType.VarChar,6),
					new SqlParameter("@BS_NAME", SqlDbType.VarChar,200),
					new SqlParameter("@BS_DESC1", SqlDbType.VarChar,500),
					new SqlParameter("@BS_DESC2", SqlDbType.VarChar,500),
					new SqlParameter("@BS_DESC3", SqlDbType.VarChar,500),
					new SqlParameter("@BS_DESC4", SqlDbType.VarChar,500),
					new SqlParameter("@BS_FILE1", SqlDbType.VarChar,200),
					new SqlParameter("@BS_FILE2", SqlDbType.VarChar,200),
					new SqlParameter("@BS_FILE3", SqlDbType.VarChar,200),
					new SqlParameter("@BS_FILE4", SqlDbType.VarChar,200),
					new SqlParameter("@BS_HTML1", SqlDbType.Text),
					new SqlParameter("@BS_HTML2", SqlDbType.Text),
					new SqlParameter("@BS_HTML3", SqlDbType.Text),
					new SqlParameter("@BS_HTML4", SqlDbType.Text),
					new SqlParameter("@BS_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@BS_FIELD2", SqlDbType.VarChar,20)};
            // BS_CODE is assigned as it is, without the null-to-DBNull step used for the other
            // fifteen fields.
            parameters[0].Value = model.BS_CODE;
            // When a parameter's Value is a C# null, ADO.NET sends no value for it at all, while
            // DBNull.Value sends an explicit SQL NULL. Each optional field below follows the same
            // pattern.
            if(model.BS_NAME != null)
                parameters[1].Value = model.BS_NAME;
            else
                parameters[1].Value = DBNull.Value;
            if(model.BS_DESC1 != null)
                parameters[2].Value = model.BS_DESC1;
            else
                parameters[2].Value = DBNull.Value;
            if(model.BS_DESC2 != null)
                parameters[3].Value = model.BS_DESC2;
            else
                parameters[3].Value = DBNull.Value;
            if(model.BS_DESC3 != null)
                parameters[4].Value = model.BS_DESC3;
            else
                parameters[4].Value = DBNull.Value;
            if(model.BS_DESC4 != null)
                parameters[5].Value = model.BS_DESC4;
            else
                parameters[5].Value = DBNull.Value;
            if(model.BS_FILE1 != null)
                parameters[6].Value = model.BS_FILE1;
            else
                parameters[6].Value = DBNull.Value;
            if(model.BS_FILE2 != null)
                parameters[7].Value = model.BS_FILE2;
            else
                parameters[7].Value = DBNull.Value;
            if(model.BS_FILE3 != null)
                parameters[8].Value = model.BS_FILE3;
            else
                parameters[8].Value = DBNull.Value;
            if(model.BS_FILE4 != null)
                parameters[9].Value = model.BS_FILE4;
            else
                parameters[9].Value = DBNull.Value;
            if(model.BS_HTML1 != null)
                parameters[10].Value = model.BS_HTML1;
            else
                parameters[10].Value = DBNull.Value;
            if(model.BS_HTML2 != null)
                parameters[11].Value = model.BS_HTML2;
            else
                parameters[11].Value = DBNull.Value;
            if(model.BS_HTML3 != null)
                parameters[12].Value = model.BS_HTML3;
            else
                parameters[12].Value = DBNull.Value;
            if(model.BS_HTML4 != null)
                parameters[13].Value = model.BS_HTML4;
            else
                parameters[13].Value = DBNull.Value;
            if(model.BS_FIELD1 != null)
                parameters[14].Value = model.BS_FIELD1;
            else
                parameters[14].Value = DBNull.Value;
            if(model.BS_FIELD2 != null)
                parameters[15].Value = model.BS_FIELD2;
            else
                parameters[15].Value = DBNull.Value;
            int rows = 0;
            DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_BRANDSHOW_ADD", parameters, out rows);
           }

        /// <summary>
        /// Uses the same 16 parameters, positions and null handling as Add, but calls
        /// sp_BRANDSHOW_Update and reports success from the row count.
        /// </summary>
        public bool Update(Model.BRANDSHOW model)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@BS_CODE", SqlDbType.VarChar,6),
					new SqlParameter("@BS_NAME", SqlDbType.VarChar,200),
					new SqlParameter("@BS_DESC1", SqlDbType.VarChar,500),
					new SqlParameter("@BS_DESC2", SqlDbType.VarChar,500),
					new SqlParameter("@BS_DESC3", SqlDbType.VarChar,500),
					new SqlParameter("@BS_DESC4", SqlDbType.VarChar,500),
					new SqlParameter("@BS_FILE1", SqlDbType.VarChar,200),
					new SqlParameter("@BS_FILE2", SqlDbType.VarChar,200),
					new SqlParameter("@BS_FILE3", SqlDbType.VarChar,200),
					new SqlParameter("@BS_FILE4", SqlDbType.VarChar,200),
					new SqlParameter("@BS_HTML1", SqlDbType.Text),
					new SqlParameter("@BS_HTML2", SqlDbType.Text),
					new SqlParameter("@BS_HTML3", SqlDbType.Text),
					new SqlParameter("@BS_HTML4", SqlDbType.Text),
					new SqlParameter("@BS_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@BS_FIELD2", SqlDbType.VarChar,20)};
            parameters[0].Value = model.BS_CODE;
            if(model.BS_NAME != null)
                parameters[1].Value = model.BS_NAME;
            else
                parameters[1].Value = DBNull.Value;
            if(model.BS_DESC1 != null)
                parameters[2].Value = model.BS_DESC1;
            else
                parameters[2].Value = DBNull.Value;
            if(model.BS_DESC2 != null)
                parameters[3].Value = model.BS_DESC2;
            else
                parameters[3].Value = DBNull.Value;
            if(model.BS_DESC3 != null)
                parameters[4].Value = model.BS_DESC3;
            else
                parameters[4].Value = DBNull.Value;
            if(model.BS_DESC4 != null)
                parameters[5].Value = model.BS_DESC4;
            else
                parameters[5].Value = DBNull.Value;
            if(model.BS_FILE1 != null)
                parameters[6].Value = model.BS_FILE1;
            else
                parameters[6].Value = DBNull.Value;
            if(model.BS_FILE2 != null)
                parameters[7].Value = model.BS_FILE2;
            else
                parameters[7].Value = DBNull.Value;
            if(model.BS_FILE3 != null)
                parameters[8].Value = model.BS_FILE3;
            else
                parameters[8].Value = DBNull.Value;
            if(model.BS_FILE4 != null)
                parameters[9].Value = model.BS_FILE4;
            else
                parameters[9].Value = DBNull.Value;
            if(model.BS_HTML1 != null)
                parameters[10].Value = model.BS_HTML1;
            else
                parameters[10].Value = DBNull.Value;
            if(model.BS_HTML2 != null)
                parameters[11].Value = model.BS_HTML2;
            else
                parameters[11].Value = DBNull.Value;
            if(model.BS_HTML3 != null)
                parameters[12].Value = model.BS_HTML3;
            else
                parameters[12].Value = DBNull.Value;
            if(model.BS_HTML4 != null)
                parameters[13].Value = model.BS_HTML4;
            else
                parameters[13].Value = DBNull.Value;
            if(model.BS_FIELD1 != null)
                parameters[14].Value = model.BS_FIELD1;
            else
                parameters[14].Value = DBNull.Value;
            if(model.BS_FIELD2 != null)
                parameters[15].Value = model.BS_FIELD2;
            else
                parameters[15].Value = DBNull.Value;
            int rows = 0;
            DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_BRANDSHOW_Update", parameters, out rows);
            // True only for a positive count; 0 or a negative count gives false.
            return rows > 0;
        }

        /// <summary>
        /// Deletes by code alone, with the same VarChar size of 6 as in Add.
        /// </summary>
        public bool Delete(string BS_CODE)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@BS_CODE", SqlDbType.VarChar,6)			};
            parameters[0].Value = BS_CODE;
            int rows = 0;
            DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_BRANDSHOW_Delete", parameters, out rows);
            return rows > 0;
        }

        public bool Exists(string BS_CODE)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@BS_CODE", SqlDbType.VarChar,6)			};
            parameters[0].Value = BS_CODE;
            int rows = 0;
            // The answer comes from the int returned by RunProcedure, not from the rows out value.
            // Only exactly 1 yields true, so 0, 2 or -1 all yield false.
            return DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_BRANDSHOW_Exists", parameters, out rows) == 1;
        }
        /// <summary>
        /// Looks up one record by code and returns null when the first result table is empty. If
        /// the procedure returns several rows, only the first is mapped.
        /// </summary>
        public Model.BRANDSHOW GetModel(string BS_CODE)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@BS_CODE", SqlDbType.VarChar,6)			};
            parameters[0].Value = BS_CODE;

            DataSet ds= DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_BRANDSHOW_GetModel", parameters, "ds");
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
        /// Reads every record with an empty parameter array. An empty first table gives an empty
        /// list, not null.
        /// </summary>
        public IList<Model.BRANDSHOW> GetList()
        {
            SqlParameter[] parameters = {
                                     };
            DataSet ds = DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_BRANDSHOW_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// Paged read over the [BRANDSHOW] table through SqlHelper.PageList, keyed on BS_CODE.
        /// pageSize, pageIndex, the sort field, the direction flag and strCondition are passed
        /// through unchanged. The page and record totals come back through the out parameters, and
        /// PageList's own string result in ret is discarded.
        /// </summary>
        public IList<Model.BRANDSHOW> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string ret;
            DataSet ds = DBUtility.SqlHelper.PageList(SqlHelper.LocalSqlServer, "[BRANDSHOW]", null, pageSize, pageIndex, fldSort, sort, strCondition, "BS_CODE", false, out pageCount, out count, out ret);
            
            return GetList(ds);
        }

        /// <summary>
        /// Builds a model from one row by column name, so any result set that feeds it must contain
        /// all 16 BS_ columns; a missing column makes the DataRow indexer throw ArgumentException.
        /// How each value, including DBNull, is converted is left to SqlHelper.GetString.
        /// </summary>
        private Model.BRANDSHOW GetModel(DataRow r)
        {
Model.BRANDSHOW model=new Model.BRANDSHOW();
     model.BS_CODE= SqlHelper.GetString(r["BS_CODE"]);
     model.BS_NAME= SqlHelper.GetString(r["BS_NAME"]);
     model.BS_DESC1= SqlHelper.GetString(r["BS_DESC1"]);
     model.BS_DESC2= SqlHelper.GetString(r["BS_DESC2"]);
     model.BS_DESC3= SqlHelper.GetString(r["BS_DESC3"]);
     model.BS_DESC4= SqlHelper.GetString(r["BS_DESC4"]);
     model.BS_FILE1= SqlHelper.GetString(r["BS_FILE1"]);
     model.BS_FILE2= SqlHelper.GetString(r["BS_FILE2"]);
     model.BS_FILE3= SqlHelper.GetString(r["BS_FILE3"]);
     model.BS_FILE4= SqlHelper.GetString(r["BS_FILE4"]);
     model.BS_HTML1= SqlHelper.GetString(r["BS_HTML1"]);
     model.BS_HTML2= SqlHelper.GetString(r["BS_HTML2"]);
     model.BS_HTML3= SqlHelper.GetString(r["BS_HTML3"]);
     model.BS_HTML4= SqlHelper.GetString(r["BS_HTML4"]);
     model.BS_FIELD1= SqlHelper.GetString(r["BS_FIELD1"]);
     model.BS_FIELD2= SqlHelper.GetString(r["BS_FIELD2"]);
            return model;
        }

        /// <summary>
        /// Both public GetList overloads use this. Only the first table of the DataSet is read, and
        /// the rows keep the order in which the query returned them.
        /// </summary>
        private IList<Model.BRANDSHOW> GetList(DataSet ds)
        {
            IList<Model.BRANDSHOW> Retlst = new List<Model.BRANDSHOW>();
            
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Retlst.Add(GetModel(dr));
            }
            return Retlst;
        }
     }
}
