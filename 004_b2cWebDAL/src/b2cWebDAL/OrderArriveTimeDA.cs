/*
 * Reads delivery arrival-time entries from the OrderArriveTime table with inline SQL, mapping each
 * row through OrderArriveTime.Load. One method looks up a single entry by ArriveTimeId and reports
 * the outcome as a string flag. The other returns the whole table as a list and shows failure only
 * by returning null.
 */
using System;
using System.Collections.Generic;
using b2cCommon;
using static b2cWebDAL.SqlManager;
using System.Data;
using b2cModel;

namespace b2cWebDAL
{
    public class OrderArriveTimeDA
    {
        #region 根据timeId获取送货日期
        /// <summary>
        /// 根据timeId获取送货日期
        /// </summary>
        /// <param name="timeId">送货日期编号</param>
        /// <param name="time">送货日期</param>
        /// <returns>执行状态</returns>
        public String GetTimeById(int timeId, out OrderArriveTime time)
        {
            time = null;
            string sql = "select * from OrderArriveTime where ArriveTimeId = " + timeId;
            DataSet ds = null;
            string resultFlag = MySqlHelper.ExecDatasetSql(sql, out ds);
            if (resultFlag.Equals(def.SUCCESS))
            {
                // Only the first row is loaded.
                if (ds.Tables[0].Rows.Count > 0)
                {                    
                    DataRow dr = ds.Tables[0].Rows[0];
                    time = new OrderArriveTime();
                    time.Load(dr);
                }
                else
                {
                    // A successful query that finds no row is turned into a fixed message string.
                    // A missing id therefore yields a non-success flag, and time stays null.
                    resultFlag = "数据不存在或已被删除"; 
                }
            }
            return resultFlag;
        }
        #endregion

        #region 获取送货时间list
        /// <summary>
        /// 获取送货时间list
        /// </summary>        
        /// <returns>送货时间list</returns>
        public List<OrderArriveTime> GetArriveTimeList()
        {
            DataSet ds = null;
            List<OrderArriveTime> arriveTimeList = null;

            // There is no ORDER BY, so entries come back in whatever order the database returns
            // them.
            string sql = "select * from OrderArriveTime";
            string resultFlag = MySqlHelper.ExecDatasetSql(sql, out ds);

            if (resultFlag.Equals(def.SUCCESS))
            {
                // Null when the query fails, and empty when the table has no rows.
                arriveTimeList = new List<OrderArriveTime>(ds.Tables[0].Rows.Count);

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    OrderArriveTime info = new OrderArriveTime();
                    info.Load(dr);
                    arriveTimeList.Add(info);
                }
            }

            return arriveTimeList;
        }
        #endregion

       
    }
}
