/*
 * Reads UserIncome rows through MySqlHelper and loads each into a UserIncome model. Both methods
 * return null when the query fails rather than passing the error text back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using b2cModel;
using b2cCommon;
using b2cWebDAL;
using static b2cWebDAL.SqlManager;
using b2cWebDAL.Procedure;
using SiteCommon;

namespace b2cWebDAL
{
    public class UserIncomeDA
    {
        /// <summary>
        /// Returns every income row ordered by IncomeId ascending. null means the query failed,
        /// while an empty list means it succeeded but found no rows.
        /// </summary>
        public List<UserIncome> GetIncomeList()
        {
            string sql = "select * from UserIncome order by IncomeId ASC";
            DataSet ds = null;
            List<UserIncome> incomeList = null;
            string result = MySqlHelper.ExecDatasetSql(sql, out ds);
            if (!result.Equals(def.SUCCESS))
            {
                return incomeList;
            }
            incomeList = new List<UserIncome>(ds.Tables[0].Rows.Count);
            
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                UserIncome income = new UserIncome();
                income.Load(row);
                incomeList.Add(income);
            }
            return incomeList;
        }

        /// <summary>
        /// Returns the row with this IncomeId, loading only the first row if several match. Returns
        /// null both when the query fails and when no row matches.
        /// </summary>
        public UserIncome GetIncomeById(int incomeId)
        {
            UserIncome income = null;
            DataSet ds = null;
            string sql = "select * from UserIncome where IncomeId = " + incomeId;
            string result = MySqlHelper.ExecDatasetSql(sql, out ds);
            if (result.Equals(def.SUCCESS))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    income = new UserIncome();
                    income.Load(ds.Tables[0].Rows[0]);
                }
            }
            return income;
        }
    }
}
