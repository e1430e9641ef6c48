/*
 * Gives DPCategory a second, argument-based set of department operations that bypass the model. A
 * listing runs as a literal EXEC statement through SqlHelper.Query. The insert, update and delete
 * methods build their parameters with MakeInParam and turn the helper's int result into a bool.
 */
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using IDAL;
namespace SQLServerDAL
{
    public partial class DPCategory : IDPCategory
    {
	 

        #region  BasicMethod

        /// <summary>
        /// 获得部门数据列表
        /// </summary>
        public DataSet GetAllDpCategory()
        {
            // The procedure is run as command text with a literal 0 as its argument. No
            // SqlParameter objects are involved, and the raw DataSet is returned rather than
            // models.
            return SqlHelper.Query(SqlHelper.LocalSqlServer, "exec SP_DpCategory_GetAll 0");
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool InsertDpCategory(int DP_FCODE, string DP_NAME, string DP_NOTE, string BYZD1)
        {
            // Only four values are sent here; path, level, order and the delete flag are not
            // supplied, unlike Add. DP_NOTE is declared as VarChar 200 and BYZD1 as VarChar 10,
            // narrower than the 255 and 100 used by Add and Update.
            SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@DP_FCODE", SqlDbType.Int,4,DP_FCODE),
					SqlHelper.MakeInParam("@DP_NAME", SqlDbType.VarChar,100,DP_NAME),
					SqlHelper.MakeInParam("@DP_NOTE", SqlDbType.VarChar,200,DP_NOTE),
					SqlHelper.MakeInParam("@BYZD1", SqlDbType.VarChar,10,BYZD1)};

            // Success means RunProcedureExecuteNonQuery returned a value above 0.
            int result = SqlHelper.RunProcedureExecuteNonQuery(SqlHelper.LocalSqlServer, "SP_DpCategory_INSERT", parameters);
            if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool UpDateDpCategory(int DP_ID, int DP_FCODE, string DP_NAME, string DP_NOTE, string BYZD1)
        {
            // Same shape as the insert, plus DP_ID to pick the row.
            SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@DP_ID", SqlDbType.Int,4,DP_ID),
					SqlHelper.MakeInParam("@DP_FCODE", SqlDbType.Int,4,DP_FCODE),
					SqlHelper.MakeInParam("@DP_NAME", SqlDbType.VarChar,100,DP_NAME),
					SqlHelper.MakeInParam("@DP_NOTE", SqlDbType.VarChar,200,DP_NOTE),
					SqlHelper.MakeInParam("@BYZD1", SqlDbType.VarChar,10,BYZD1)};

            // Unlike InsertDpCategory, success here is read from RunProcedureExecuteScalar rather
            // than the NonQuery helper; any result above 0 gives true.
            int result = SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "SP_DpCategory_UPDATE", parameters);
            if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteDpCategory(int DP_ID)
        {

            SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@DP_ID", SqlDbType.Int,4,DP_ID)};
            // Same rule as the update: the scalar helper's result must exceed 0 for the delete to
            // report true.
            int result = SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "SP_DpCategory_DELETE", parameters);
            if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion  BasicMethod
    }
}
