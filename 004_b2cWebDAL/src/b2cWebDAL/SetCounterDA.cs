/*
 * Fetches a length for a given set id from the @SetLength output parameter of the SetCounterGet
 * stored procedure.
 */
using System;
using System.Data.SqlClient;
using static b2cWebDAL.SqlManager;
using b2cCommon;
using SiteCommon;

namespace b2cWebDAL
{
    public class SetCounterDA
    {
        public int GetLength(int setId)
        {
            SqlParameter sp = new SqlParameter("@SetLength", System.Data.SqlDbType.Int);
            sp.Direction = System.Data.ParameterDirection.Output;
            SqlParameter[] paras ={ sp,
                                   new SqlParameter("@SetId",setId)
                                 };
            int result = 0;
            string resultFlag = MySqlHelper.ExecNonSP("SetCounterGet", paras, out result);
            int length = 0;
            if (resultFlag.Equals(def.SUCCESS))
            {
                // The output value is read only after a successful call. On any other flag the
                // method returns 0, which looks the same as a stored length of 0.
                length = Common.GetInt(sp.Value);
            }
            return length;
        }
    }
}
