/*
 * Reads promotional activity data from the database and maps rows into ActivityInfo and GoodsInfo
 * objects for callers. Two methods run inline SQL through MySqlHelper.ExecDatasetSql, and three
 * run stored procedures through ExecDatasetSP, taking the procedure names from ActivitySP. Most
 * methods return the helper's string result flag and hand data back through an out parameter,
 * which is filled only when the flag equals def.SUCCESS. GetFavourInfoByActivityAndGoods instead
 * returns the entity itself. No state is kept between calls, so the methods can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using b2cCommon;
using static b2cWebDAL.SqlManager;
using System.Data;
using b2cModel;
using b2cWebDAL.Procedure;
using SiteCommon;

namespace b2cWebDAL
{
    public class ActivityInfoDA
    {
        public String GetActivityList(out List<ActivityInfo> activityList)
        {
            DataSet ds = null;
            activityList = null;
            // Keeps activities that have started and whose EndTime is at most one day before now.
            // For example, with the clock at 10:00, an activity that ended at 12:00 the day before
            // still passes, because DATEADD moves the cutoff to 10:00 the day before. The newest
            // ActivityId comes first.
            string strSql = "select * from ActivityInfo where StartTime <= GETDATE() and EndTime >= DATEADD(d, -1, GETDATE()) order by ActivityId DESC";
            string resultFlag = MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (resultFlag.Equals(def.SUCCESS))
            {
                // The list is built only on success, so a failed query leaves activityList null,
                // while a query with no rows yields an empty list. The capacity is preset to the
                // row count.
                activityList = new List<ActivityInfo>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ActivityInfo info = new ActivityInfo();
                    // All column mapping is left to ActivityInfo.Load.
                    info.Load(dr);
                    activityList.Add(info);
                }
            }
            return resultFlag;
        }

        #region 根据商品编号 获取用户可享受的优惠信息
        /// <summary>
        /// 根据商品编号 获取用户可享受的优惠信息
        /// </summary>
        /// <param name="goodsId">商品编号</param>
        /// <param name="userId">用户编号，若未登录之前 则为0</param>
        /// <returns>优惠活动实体</returns>
        public ActivityInfo GetFavourInfoByActivityAndGoods(int goodsId, int userId,int activityId)
        {
            ActivityInfo info = null;
            SqlParameter[] sp ={ new SqlParameter("@GoodsId",goodsId),
                                new SqlParameter("@UserId",userId),
                                new SqlParameter("@ActivityId",activityId)};
            DataSet ds = null;

            string resultFlag = MySqlHelper.ExecDatasetSP(ActivitySP.ActivityFavourInfoGetByActivityAndGoods, sp, out ds);
            if (resultFlag == def.SUCCESS)
            {
                // Only the first row is used. A failed call and an empty result both return null,
                // so the caller cannot tell them apart.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    info = new ActivityInfo();
                    DataRow dr = ds.Tables[0].Rows[0];
                    info.Load(dr);
                }
            }
            return info;
        }
        #endregion

        #region 根据商品编号 获取用户可享受的优惠信息
        /// <summary>
        /// 根据商品编号 获取用户可享受的优惠信息
        /// </summary>
        /// <param name="goodsId">商品编号</param>
        /// <param name="userId">用户编号，若未登录之前 则为0</param>
        /// <param name="activityList">返回的优惠信息集合</param>
        /// <returns>执行结果</returns>
        public String GetFavourInfoByGoods(int goodsId, int userId, out List<ActivityInfo> activityList)
        {
            activityList = null;
            SqlParameter[] sp ={ new SqlParameter("@GoodsId",goodsId),
                                new SqlParameter("@UserId",userId)};
            DataSet ds = null;

            string resultFlag = MySqlHelper.ExecDatasetSP(ActivitySP.ActivityFavourInfoGetByGoods, sp, out ds);            
            if (resultFlag.Equals(def.SUCCESS))
            {
                // Null when the procedure call fails, and empty when no activity applies to the
                // goods.
                activityList = new List<ActivityInfo>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {                    
                    ActivityInfo info = new ActivityInfo();
                    // Only these six columns are copied, and the other ActivityInfo members keep
                    // their defaults. This differs from the methods that use Load.
                    info.ActivityId = Common.GetInt(dr["ActivityId"]);
                    info.ActivityName= Common.GetString(dr["ActivityName"]);
                    info.UserRankId= Common.GetInt(dr["UserRankId"]);
                    info.RangeId = Common.GetInt(dr["RangeId"]);
                    info.FavourTypeId = Common.GetInt(dr["FavourTypeId"]);
                    info.FavourData= Common.GetString(dr["FavourData"]);

                    activityList.Add(info);
                }
            }
            return resultFlag;
        }
        #endregion

        public String GetGiftList(int activityId, out List<GoodsInfo> giftList)
        {
            giftList = null;

            SqlParameter[] sp ={ new SqlParameter("@ActivityId", activityId)};

            DataSet ds = null;
            string resultFlag;

            resultFlag = MySqlHelper.ExecDatasetSP(ActivitySP.ActivityFavourGiftListGet,sp, out ds);            
            if (resultFlag == def.SUCCESS)
            {
                // Null on failure and empty when the activity has no gifts. Each gift carries only
                // the five fields set below.
                giftList = new List<GoodsInfo>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {                    
                    GoodsInfo info = new GoodsInfo();
                    info.GoodsId = Common.GetInt(dr["GoodsId"]);
                    info.GoodsNo = Common.GetString(dr["GoodsNo"]);
                    info.GoodsName = Common.GetString(dr["GoodsName"]);
                    info.GoodsNameExt = Common.GetString(dr["GoodsNameExt"]);
                    // The stored picture value passes through Function.GetFullPicture, so callers
                    // get the form that helper produces rather than the raw column text.
                    info.Picture1 = Function.GetFullPicture(Common.GetString(dr["Picture1"]));
                    giftList.Add(info);
                }
            }
            return resultFlag;
        }
        public String GetActivityById(int activityId, out ActivityInfo activity)
        {
            activity = null;
            DataSet ds = null;
            // Uses the same date window as GetActivityList, so an id for an expired or not yet
            // started activity finds no row.
            string sql = "select * from ActivityInfo where ActivityId = "+ activityId + " and StartTime <= GETDATE() and EndTime >= DATEADD(d, -1, GETDATE())";
            string resultFlag = MySqlHelper.ExecDatasetSql(sql, out ds);
            if (resultFlag.Equals(def.SUCCESS))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {                    
                    DataRow dr = ds.Tables[0].Rows[0];
                    activity = new ActivityInfo();
                    activity.Load(dr);
                }
                else
                {
                    // A success with no matching row is replaced by a fixed message string. The
                    // caller then sees a non-success flag, and activity stays null.
                    resultFlag = "数据不存在或已被删除"; 
                }
            }
            return resultFlag;
        }



    }
}
