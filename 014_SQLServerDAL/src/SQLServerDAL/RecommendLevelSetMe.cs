/*
 * Looks up one RecommendLevelSet row with parameterised inline SQL instead of a stored procedure
 * and maps it into a Model.RecommendLevelSet.
 */
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:RecommendLevelSet
    /// </summary>
    public class RecommendLevelSetMe
    {
        #region 对应RecommendLevelSetBLL和 RecommendLevelSetDAL文件添加
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.RecommendLevelSet GetModel(int RecommendId)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from [RecommendLevelSet] ");
            // The argument named RecommendId is matched against the RecommendManLevel column, not
            // the RecommendId column. It is bound as a parameter, so its value never enters the
            // SQL text.
            strSql.Append(" where [RecommendManLevel]=@RecommendManLevel");
            SqlParameter[] parameters = {
					new SqlParameter("@RecommendManLevel", SqlDbType.Int)			};
            parameters[0].Value = RecommendId;

            DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString(), parameters);
            // If several rows share that level, only the first one returned is mapped, and the
            // query does not fix which one that is. No match gives null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow r = ds.Tables[0].Rows[0];
                return GetModel(r);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// The query selects every column with select *, so each column named below must exist in
        /// the table, or the DataRow indexer throws.
        /// </summary>
        private Model.RecommendLevelSet GetModel(DataRow r)
        {
            Model.RecommendLevelSet model = new Model.RecommendLevelSet();
            model.RecommendId = SqlHelper.GetString(r["RecommendId"]);
            model.RecommendManLevel = SqlHelper.GetInt(r["RecommendManLevel"]);
            model.RecommendInergalSeparate = SqlHelper.GetDecimal(r["RecommendInergalSeparate"]);
            model.RecommendCostSeparate = SqlHelper.GetDecimal(r["RecommendCostSeparate"]);
            model.Attribute1 = SqlHelper.GetString(r["Attribute1"]);
            model.Attribute2 = SqlHelper.GetString(r["Attribute2"]);
            model.Attribute3 = SqlHelper.GetString(r["Attribute3"]);
            model.Attribute4 = SqlHelper.GetString(r["Attribute4"]);
            model.Attribute5 = SqlHelper.GetInt(r["Attribute5"]);
            model.Attribute6 = SqlHelper.GetInt(r["Attribute6"]);
            model.Attribute7 = SqlHelper.GetDecimal(r["Attribute7"]);
            model.Attribute8 = SqlHelper.GetDecimal(r["Attribute8"]);
            return model;
        }
        #endregion
    }
}
