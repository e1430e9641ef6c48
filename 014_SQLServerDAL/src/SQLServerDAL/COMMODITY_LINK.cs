/*
 * Stores and reads links between a product and its related products, mostly through stored
 * procedures on SqlHelper.LocalSqlServer plus one inline parameterised query. The model-based
 * methods work on single link rows, keyed either by the int ID or by the ProductID and PLikeID
 * pair, and map rows through the private GetModel(DataRow) and GetList(DataSet). The
 * recommendation and picture helpers instead return the raw first DataTable. One paged variant
 * reports its total through a SQL output parameter. No state is kept between calls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using IDAL;
using DBUtility;
using System.Data.SqlClient;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:商品相关
    /// </summary>
    public class COMMODITY_LINK:ICOMMODITY_LINK
    {
        public COMMODITY_LINK()
        { }
     
        public int Add(string ProductID,string PLikeList)
        {
            int rows;
            SqlParameter[] parameters ={
                                      new SqlParameter("@ProductID",SqlDbType.VarChar,20),
                                      new SqlParameter("@PLikeIDList",SqlDbType.VarChar,500)
          };
            parameters[0].Value = ProductID;
            parameters[1].Value = PLikeList;
            DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_LINK_ADD", parameters, out rows);
            if(rows>0)
            return rows;
            return 0;
        }

        /// <summary>
        /// Passes all five model fields directly with no DBNull mapping, so a null field is sent
        /// with no value. ProductID is sized 50 here, against 20 in Add.
        /// </summary>
        public bool Update(Model.COMMODITY_LINK model)
        {
            int rows;
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@ProductID", SqlDbType.VarChar,50),
					new SqlParameter("@PLikeID", SqlDbType.VarChar,50),
					new SqlParameter("@IsDel", SqlDbType.Char,1),
					new SqlParameter("@AddTime", SqlDbType.DateTime)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.ProductID;
            parameters[2].Value = model.PLikeID;
            parameters[3].Value = model.IsDel;
            parameters[4].Value = model.AddTime;

            DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_LINK_Update", parameters, out rows);

            return rows > 0;
        }

        /// <summary>
        /// Deletes by numeric ID; DeleteProduct deletes by the ProductID and PLikeID pair instead.
        /// </summary>
        public bool Delete(int ID)
        {
            int rows;
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
            parameters[0].Value = ID;

            DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_LINKDeleteByID", parameters, out rows);

            return rows > 0;
        }

        /// <summary>
        /// Returns the procedure's int return value as the result and ignores the rows out value.
        /// </summary>
        public int GetMaxId()
        {
            int rows;
            SqlParameter[] parameters ={
                                       
                                   };
            return DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_LINK_GetMaxId", parameters, out rows);

        }

        public bool Exists(int ID)
        {
            int rows;
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
            parameters[0].Value = ID;
            // As in the other Exists, only a return value of exactly 1 counts as true.
            return DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_LINK_Exists", parameters, out rows) == 1;
        }
      
        /// <summary>
        /// Returns null when no row comes back; otherwise only the first row is mapped.
        /// </summary>
        public Model.COMMODITY_LINK GetModel(int ID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
            parameters[0].Value = ID;

            DataSet ds = DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_LINK_GetModelBYID", parameters, "ds");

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

        public IList<Model.COMMODITY_LINK> GetList()
        {
            SqlParameter[] parameters = {
                                     };
            DataSet ds = DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_LINK_GetList", parameters, "ds");
            return GetList(ds);
        }

      /// <summary>
        /// 取得商品前几个相关推荐
      /// </summary>
        public DataTable GetTopList(string ProductId, string Top)
        {
            // Top is sent as a VarChar, so the caller passes the count as text, for example "5".
            // The first table is returned without mapping.
            SqlParameter[] parameters = {
                                     new SqlParameter("@ProductID",SqlDbType.VarChar,20),
                                     new SqlParameter("@Top",SqlDbType.VarChar,20)
                                     };
            parameters[0].Value = ProductId;
            parameters[1].Value = Top;
            DataSet ds = DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_LINK_ListTop", parameters, "ds");
            return ds.Tables[0];
        }

        /// <summary>
        /// Same PageList pattern as the model-based read, over [COMMODITY_LINK] keyed on ID; ret is
        /// discarded.
        /// </summary>
        public IList<Model.COMMODITY_LINK> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string ret;
            DataSet ds = DBUtility.SqlHelper.PageList(SqlHelper.LocalSqlServer, "[COMMODITY_LINK]", null, pageSize, pageIndex, fldSort, sort, strCondition, "ID", false, out pageCount, out count, out ret);
       
            return GetList(ds);
        }

        /// <summary>
        /// Reads the five link columns by name, so the feeding query must return ID, ProductID,
        /// PLikeID, IsDel and AddTime. ID goes through SqlHelper.GetInt and AddTime through
        /// GetDateTime.
        /// </summary>
        private Model.COMMODITY_LINK GetModel(DataRow r)
        {
            Model.COMMODITY_LINK model = new Model.COMMODITY_LINK();
            
            model.ID = SqlHelper.GetInt(r["ID"]);
            model.ProductID = SqlHelper.GetString(r["ProductID"]);
            model.PLikeID = SqlHelper.GetString(r["PLikeID"]);
            model.IsDel = SqlHelper.GetString(r["IsDel"]);
            model.AddTime = SqlHelper.GetDateTime(r["AddTime"]);
            return model;
        }

        private IList<Model.COMMODITY_LINK> GetList(DataSet ds)
        {
            IList<Model.COMMODITY_LINK> Retlst = new List<Model.COMMODITY_LINK>();
          
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Retlst.Add(GetModel(dr));
            }
            return Retlst;
        }
        public DataSet GetList(int pageSize, int pageIndex, string where, string strProductid, out int recordCount)
        {

            SqlParameter[] parameters = {
					DBUtility.SqlHelper.MakeInParam("@startIndex", SqlDbType.Int, 4,pageIndex),
					DBUtility.SqlHelper.MakeInParam("@pageSize", SqlDbType.Int, 4,pageSize),
					DBUtility.SqlHelper.MakeInParam("@where",  SqlDbType.VarChar,200,where),
                    DBUtility.SqlHelper.MakeInParam("@productid",  SqlDbType.VarChar,200,strProductid), 
					DBUtility.SqlHelper.MakeInParam("@recordCount", SqlDbType.Int, (object)4)};
            // This parameter has to be switched to output before the call; otherwise its Value
            // would not carry the procedure's count afterwards.
            parameters[4].Direction = ParameterDirection.Output;
            DataSet ds = DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_LINK_GetSPList", parameters, "SPLINKTable");
            // Convert.ToInt32 gives 0 for a null Value but throws InvalidCastException if the
            // output comes back as DBNull.
            recordCount = Convert.ToInt32(parameters[4].Value);
            return ds;

        }

        /// <summary>
        /// Looks up a single link by its product pair. Returns null when none is found; otherwise
        /// only the first row is mapped.
        /// </summary>
        public Model.COMMODITY_LINK GetModel(string ProductID,string PLikeID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@ProductID", SqlDbType.VarChar,50),
					new SqlParameter("@PLikeID", SqlDbType.VarChar,50)};
            parameters[0].Value = ProductID;
            parameters[1].Value = PLikeID;

            DataSet ds = DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_COMMODITY_LINK_GetModel", parameters, "ds");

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
        /// Deletes by product pair. The bracket-quoted procedure name resolves to the same name in
        /// SQL Server.
        /// </summary>
        public bool DeleteProduct(string ProductID, string PLikeID)
        {
            int rows;
            SqlParameter[] parameters = {
					new SqlParameter("@ProductID", SqlDbType.VarChar,50),
                    new SqlParameter("@PLikeID", SqlDbType.VarChar,50)
                                        };
            parameters[0].Value = ProductID;
            parameters[1].Value = PLikeID;

            DBUtility.SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "[sp_COMMODITY_LINK_Delete]", parameters, out rows);

            return rows > 0;
        }
        /// <summary>
        /// 取得相关商品图片列表
        /// </summary>
        public DataTable GetCommLinkPicList(string ProductId)
        {
            SqlParameter[] parameters ={
                                          new SqlParameter("@PRODUCTID",SqlDbType.VarChar,20)
                                      };
            parameters[0].Value = ProductId;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_GetCommLinePic", parameters, "ds");
            return ds.Tables[0];
        }

        public DataTable GetRelation(string ProductID)
        {
            SqlParameter[] parameters = {
                                     new SqlParameter("@ProductID",SqlDbType.VarChar,50)
                                        };
            parameters[0].Value = ProductID;
            // The query keeps its input parameterised. It returns the code, the name and one
            // picture path for products that COMMODITY_LINK.plikeID links from @ProductID, keeping
            // only codes marked ISUP=1 in ProductUpDown. Because the IN filters are used instead
            // of joins, several link or ProductUpDown rows do not repeat a product. The picture
            // subquery uses TOP 1 with no ORDER BY, so any one matching path may appear, and a
            // product with no picture gets NULL.
            string sqlText = "select SPDM,SPMC,(select top 1  CP_PICPATH  from COMMODITY_PIC where CP_Code=SPDM) as CP_PICPATH from SHANGPIN where SPDM in( select    distinct SPDM  from ProductUpDown where ISUP=1 and spdm in(select plikeID from COMMODITY_LINK where ProductID=@ProductID))";
            return SqlHelper.Query(SqlHelper.LocalSqlServer, sqlText, parameters).Tables[0];
        }
    }
}
