/*
 * Reads the UserVocation lookup table into UserVocation models, either as a list sorted by
 * VocationId or as one row by id. Failures show up only as null, and the helper's status text is
 * dropped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using b2cCommon;
using b2cModel;

namespace b2cWebDAL
{
    public class UserVocationDA
    {
        //查询用户工作职业列表
        public List<UserVocation> GetVocationList()
        {
            DataSet ds = null;
            List<UserVocation> aList = null;
            string sql = "select * from UserVocation order by VocationId ASC";
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                // The list is created only after a successful query, so an empty table gives an
                // empty list while a failed query gives null.
                aList = new List<UserVocation>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    UserVocation vocation = new UserVocation();
                    vocation.Load(dr);
                    aList.Add(vocation);
                }
            }
            return aList;
        }



        //查询用户工作职业按ID
        public UserVocation GetVocationById(int vocationId)
        {
            UserVocation vocation = null;
            DataSet ds = null;
            string sql = "select * from UserVocation where VocationId = " + vocationId;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                // A VocationId with no row returns null, the same as a failed query, so callers
                // cannot tell a missing id from a database error.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    vocation = new UserVocation();
                    vocation.Load(dr);
                }
            }
            return vocation;
        }
    }
}
