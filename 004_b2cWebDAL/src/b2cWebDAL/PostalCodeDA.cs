/*
 * Loads the postal codes of one region into PostalCode objects and returns the helper's status
 * string, filling the list only when that status equals def.SUCCESS.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using b2cModel;
using b2cCommon;


namespace b2cWebDAL
{
    public class PostalCodeDA
    {
        public string GetPostalCode(int regionId, out List<PostalCode> pcList)
        {
            DataSet dataSet;
            // The list stays null when the query fails, so callers must check the returned status
            // before using it.
            pcList = null;
            string strSQL = "select * from PostalCode where RegionId = " + regionId;
            string strRtn = SqlManager.MySqlHelper.ExecDatasetSql(strSQL, out dataSet);

            if (strRtn.Equals(def.SUCCESS))
            {
                pcList = new List<PostalCode>(dataSet.Tables[0].Rows.Count);
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    PostalCode pc = new PostalCode();
                    pc.PostalCodeId = SiteCommon.Common.GetInt(dr["PostalCodeId"]);
                    pc.PostalCodeNo = SiteCommon.Common.GetString(dr["PostalCodeNo"]);
                    pcList.Add(pc);
                }
            }

            return strRtn;
        }
    }
}
