/*
 * Reads UserInterest rows through the shared SqlManager helper, either all of them sorted by
 * InterestId or a single one by id, and builds each UserInterest object by passing its row to
 * Load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using b2cModel;
using b2cCommon;

namespace b2cWebDAL
{
    public class UserInterestDA
    {
        public List<UserInterest> GetInterestList()
        {
            DataSet dataSet;
            // Returned as null when the status is not def.SUCCESS; a successful query over an
            // empty table yields an empty list instead.
            List<UserInterest> userInterestList = null;

            string strSQL = "select * from UserInterest order by InterestId ASC";
            string strRtn = SqlManager.MySqlHelper.ExecDatasetSql(strSQL, out dataSet);

            if (strRtn.Equals(def.SUCCESS))
            {
                userInterestList = new List<UserInterest>(dataSet.Tables[0].Rows.Count);
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    UserInterest userInterest = new UserInterest();
                    userInterest.Load(dataRow);
                    userInterestList.Add(userInterest);
                }
            }
            return userInterestList;
        }

        public UserInterest GetInterestById(int interestId)
        {
            UserInterest userInterest = null;
            DataSet dataSet;
            string strSQL = "select * from UserInterest where InterestId = " + interestId;
            string strRtn = SqlManager.MySqlHelper.ExecDatasetSql(strSQL, out dataSet);

            if (strRtn.Equals(def.SUCCESS))
            {
                // An unknown id gives zero rows and so a null result, the same as a failed query;
                // only the first row is read.
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dataRow = dataSet.Tables[0].Rows[0];
                    userInterest = new UserInterest();
                    userInterest.Load(dataRow);
                }
            }
            
            return userInterest;
        }
    }
}
