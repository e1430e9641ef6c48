/*
 * Manages a user's collection of goods items. It adds items through the GoodsCollectionAdd stored
 * procedure, deletes them by collection id or goods id, pages through collected goods with their
 * goods details, and lists collected goods whose OOSFlag is 1 and whose GoodsNumber is above zero.
 * Methods return the status string from SqlManager.MySqlHelper, except CollectGoods, which returns
 * the procedure's own output text. List results come back through out parameters that stay null
 * unless the query succeeds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using b2cWebDAL.Procedure;
using System.Data.SqlClient;
using System.Data;
using b2cModel;
using SiteCommon;
using b2cCommon;

namespace b2cWebDAL
{
    public class GoodsCollectionDA
    {
        public string CollectGoods(int userId, int goodsId, int OOSFlag)
        {
            // @Ret is an output parameter, and its text becomes the method's result once the
            // procedure call succeeds.
            SqlParameter prmRet = new SqlParameter("@Ret", SqlDbType.VarChar, 256);
            prmRet.Direction = ParameterDirection.Output;
            SqlParameter[] parameters =
                {
                    new SqlParameter("@UserId", userId),
                    new SqlParameter("@GoodsId",  goodsId),
                    new SqlParameter("@OOSFlag", OOSFlag),
                    prmRet
                };
            int recordCount;

            string ret = SqlManager.MySqlHelper.ExecNonSP(GoodsSP.GoodsCollectionAdd, parameters, out recordCount);
            if (ret.Equals(def.SUCCESS))
            {
                // On success the caller gets the procedure's @Ret value, converted with
                // Common.GetString, instead of def.SUCCESS; on failure it gets the helper's
                // status.
                ret = SiteCommon.Common.GetString(prmRet.Value);
            }

            return ret;
        }

        /// <summary>
        /// Both GCId and UserId must match, so a collection id that belongs to another user deletes
        /// nothing.
        /// </summary>
        public string Delete(int userId, int gcId)
        {
            string strExecSql = "delete from GoodsCollection where GCId = " + gcId + " and UserId = " + userId;
            int recordCount = 0;
            return SqlManager.MySqlHelper.ExecNonSql(strExecSql, out recordCount);
        }
        /// <summary>
        /// Removes the user's collection rows for one goods item, whatever GCId they have.
        /// </summary>
        public string DeleteByGoodsId(int userId, int goodsId)
        {
            string strExecSql = "delete from GoodsCollection where UserId = " + userId + " and GoodsId = " + goodsId;
            int recordCount = 0;
            return SqlManager.MySqlHelper.ExecNonSql(strExecSql, out recordCount);
        }

        public string GetPagingGoodsList(int pageIndex, int pageSize, int userId, out List<GoodsCollection> collectionList, out int recordCount)
        {
            DataTable dt;
            collectionList = null;
            recordCount = 0;

            // The inner join keeps only collection rows whose goods exist in GoodsInfo, and GC.*
            // supplies the collection columns.
            string from = "GoodsInfo G inner join GoodsCollection GC on G.GoodsId = GC.GoodsId";
            string attributes = "G.GoodsNo, G.GoodsName, G.GoodsNameExt, G.ShopPrice, G.MarketPrice,"+
                                " G.Brief, G.Picture1, G.Picture2, G.Picture3, G.OriginalPicture, GC.*";
            // Sorting on GCId descending puts the highest collection id first.
            string sortColumns = "GC.GCId";
            string sortType = "DESC";
            string condition = "GC.UserId = " + userId;

            string ret = SqlManager.MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, from, attributes, condition, sortColumns, sortType, out  recordCount, out dt);
            if (ret.Equals(def.SUCCESS))
            {
                collectionList = new List<GoodsCollection>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                    GoodsCollection item = new GoodsCollection();
                    // The same joined row is loaded twice, once into the collection item and once
                    // into its nested GoodsInfo. Each of the four picture fields is then expanded
                    // to a full path.
                    item.Load(dr);
                    item.MyGoodsInfo = new GoodsInfo();
                    item.MyGoodsInfo.Load(dr);
                    item.MyGoodsInfo.Picture1 = Function.GetFullPicture(item.MyGoodsInfo.Picture1);
                    item.MyGoodsInfo.Picture2 = Function.GetFullPicture(item.MyGoodsInfo.Picture2);
                    item.MyGoodsInfo.Picture3 = Function.GetFullPicture(item.MyGoodsInfo.Picture3);
                    item.MyGoodsInfo.OriginalPicture = Function.GetFullPicture(item.MyGoodsInfo.OriginalPicture);
                    collectionList.Add(item);
                }
            }

            return ret;
        }
        public string GetGoodsByOOS(int userId, out List<GoodsInfo> goodsList)
        {
            DataSet ds;
            goodsList = null;

            // Only six goods columns are selected, so each returned GoodsInfo carries just those
            // values from the row.
            string strSql = "select G.GoodsId, G.GoodsNo, G.GoodsName, G.GoodsNameExt, "+
                            "G.ShopPrice, G.MarketPrice "+            
                            "from GoodsInfo G inner join GoodsCollection GC on G.GoodsId = GC.GoodsId "+
                            "where GC.UserId = "+userId+" and GC.OOSFlag = 1 and G.GoodsNumber > 0";
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                goodsList = new List<GoodsInfo>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    GoodsInfo item = new GoodsInfo();
                    item.Load(dr);
                    goodsList.Add(item);
                }
            }
            return ret;
        }
    }
}
