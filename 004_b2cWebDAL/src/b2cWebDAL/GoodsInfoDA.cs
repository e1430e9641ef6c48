using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using b2cModel;
using b2cWebDAL.Procedure;
using SiteCommon;
using b2cCommon;

namespace b2cWebDAL
{
    /// <summary>
    /// 商品数据访问类
    /// </summary>
    public class GoodsInfoDA
    {
        /// <summary>
        /// 商品列表的表
        /// </summary>
        private const string GoodsTables = "GoodsInfo G left join GoodsInfoUpdate GU on G.GoodsId = GU.GoodsId";

        /// <summary>
        /// 商品列表的字段
        /// </summary>
        private const string GoodsColumns = "G.GoodsId, G.GoodsNo, G.GoodsName, G.GoodsNameExt, G.TypeId, G.ShopPrice, G.MarketPrice, G.PromotePrice, G.PromoteFlag,"
            + " G.PromoteStartDate, G.PromoteEndDate, G.VipDiscountFlag, G.PresentIntegral, G.Picture1, G.Picture2, G.Picture3, G.OriginalPicture, GU.CommentCount";

        /// <summary>
        /// 可销售商品的条件(已发布、未删除、非礼品)
        /// </summary>
        private const string OnSaleCondition = "G.PublishFlag = 1 and G.DeleteFlag = 0 and G.GiftFlag = 0";

        #region 商品列表

        /// <summary>
        /// 得到推荐类商品列表(新品、热卖、精品、推荐)
        /// </summary>
        /// <param name="typeId">商品类型ID,0为全部</param>
        /// <param name="numeric">记录数</param>
        /// <param name="flagColumn">推荐标志字段(GoodsRecommendType)</param>
        /// <param name="goodsList">商品列表</param>
        /// <returns>返回错误信息</returns>
        public string GetRecommendGoodsList(int typeId, int numeric, string flagColumn, out List<GoodsInfo> goodsList)
        {
            string strSql = "select top " + numeric + " " + GoodsColumns + " from " + GoodsTables + " where " + OnSaleCondition
                + " and G." + flagColumn + " = 1" + (typeId != 0 ? " and G.TypeId = " + typeId : "") + " order by G.PublishTime DESC, G.GoodsId DESC";
            return GetGoodsList(strSql, out goodsList);
        }

        /// <summary>
        /// 得到促销商品列表
        /// </summary>
        /// <param name="typeId">商品类型ID,0为全部</param>
        /// <param name="numeric">记录数</param>
        /// <param name="goodsList">商品列表</param>
        /// <returns>返回错误信息</returns>
        public string GetPromotionGoodsList(int typeId, int numeric, out List<GoodsInfo> goodsList)
        {
            string strSql = "select top " + numeric + " " + GoodsColumns + " from " + GoodsTables + " where " + OnSaleCondition
                + " and G.PromoteFlag = 1 and G.PromoteStartDate <= GETDATE() and G.PromoteEndDate >= DATEADD(d, -1, GETDATE())"
                + (typeId != 0 ? " and G.TypeId = " + typeId : "") + " order by G.PromoteStartDate DESC, G.GoodsId DESC";
            return GetGoodsList(strSql, out goodsList);
        }

        /// <summary>
        /// 得到评论最多的商品列表
        /// </summary>
        /// <param name="numeric">记录数</param>
        /// <param name="goodsList">商品列表</param>
        /// <returns>返回错误信息</returns>
        public string GetHotCommentsGoodsList(int numeric, out List<GoodsInfo> goodsList)
        {
            string strSql = "select top " + numeric + " " + GoodsColumns + " from " + GoodsTables + " where " + OnSaleCondition
                + " and GU.CommentCount > 0 order by GU.CommentCount DESC, G.GoodsId DESC";
            return GetGoodsList(strSql, out goodsList);
        }

        /// <summary>
        /// 得到同一货号的商品(颜色)列表
        /// </summary>
        /// <param name="goodsNo">商品货号</param>
        /// <param name="colorList">商品列表</param>
        /// <returns>返回错误信息</returns>
        public string GetGoodsColorList(string goodsNo, out List<GoodsInfo> colorList)
        {
            string strSql = "select " + GoodsColumns + " from " + GoodsTables + " where " + OnSaleCondition
                + " and G.GoodsNo = '" + Common.SqlReplace(goodsNo) + "' order by G.GoodsId ASC";
            return GetGoodsList(strSql, out colorList);
        }

        /// <summary>
        /// 根据商品ID列表得到商品列表
        /// </summary>
        /// <param name="goodsIdList">商品ID列表(逗号分隔)</param>
        /// <param name="goodsList">商品列表</param>
        /// <returns>返回错误信息</returns>
        public string GetGoodsListByGoodsIdList(string goodsIdList, out List<GoodsInfo> goodsList)
        {
            SqlParameter[] parameters = { new SqlParameter("@GoodsIdList", goodsIdList) };
            return GetGoodsListBySP(GoodsSP.GoodsInfoGetByIdList, parameters, out goodsList);
        }

        /// <summary>
        /// 得到浏览此商品的用户还浏览过的商品
        /// </summary>
        /// <param name="goodsId">商品ID</param>
        /// <param name="goodsList">商品列表</param>
        /// <returns>返回错误信息</returns>
        public string GetVisitOtherGoods(int goodsId, out List<GoodsInfo> goodsList)
        {
            SqlParameter[] parameters = { new SqlParameter("@GoodsId", goodsId) };
            return GetGoodsListBySP(GoodsSP.UserVisitOtherGoodsByAGoods, parameters, out goodsList);
        }

        /// <summary>
        /// 得到购买此商品的用户还购买过的商品
        /// </summary>
        /// <param name="goodsId">商品ID</param>
        /// <param name="goodsList">商品列表</param>
        /// <returns>返回错误信息</returns>
        public string GetOrderOtherGoods(int goodsId, out List<GoodsInfo> goodsList)
        {
            SqlParameter[] parameters = { new SqlParameter("@GoodsId", goodsId) };
            return GetGoodsListBySP(GoodsSP.UserOrderOtherGoodsByAGoods, parameters, out goodsList);
        }

        /// <summary>
        /// 商品分页查询
        /// </summary>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="condition">查询条件</param>
        /// <param name="orderBy">排序(如 PublishTime DESC)</param>
        /// <param name="recordCount">总记录数</param>
        /// <param name="goodsList">商品列表</param>
        /// <returns>返回错误信息</returns>
        public string GetPagingGoodsList(int pageSize, int pageIndex, GoodsCondition condition, string orderBy, out int recordCount, out List<GoodsInfo> goodsList)
        {
            DataTable dt;
            goodsList = null;

            string where = OnSaleCondition;
            if (condition.Keyword != "")
            {
                string keyword = Common.SqlReplace(condition.Keyword);
                where += " and (G.GoodsName like '%" + keyword + "%' or G.GoodsNameExt like '%" + keyword + "%' or G.GoodsNo like '%" + keyword + "%')";
            }
            if (condition.GoodsTypeId != 0)
            {
                where += " and G.TypeId = " + condition.GoodsTypeId;
            }
            if (condition.CategoryId != 0)
            {
                where += " and G.CategoryId in (select CategoryId from dbo.GetAllChildCategory(" + condition.CategoryId + ", 1))";
            }
            if (!string.IsNullOrEmpty(condition.GoodsName))
            {
                where += " and G.GoodsName like '%" + Common.SqlReplace(condition.GoodsName) + "%'";
            }
            if (condition.MaxPrice != 0)
            {
                where += " and G.ShopPrice <= " + condition.MaxPrice.ToString(CultureInfo.InvariantCulture);
            }
            if (condition.MinPrice != 0)
            {
                where += " and G.ShopPrice >= " + condition.MinPrice.ToString(CultureInfo.InvariantCulture);
            }
            if (condition.NewlyDays != 0)
            {
                where += " and G.PublishTime >= DATEADD(d, -" + condition.NewlyDays + ", GETDATE())";
            }

            string ret = SqlManager.MySqlHelper.GetPagingRecordNoIndex(pageIndex, pageSize, GoodsTables, GoodsColumns, where, "G.GoodsId", "G." + orderBy + ", G.GoodsId DESC", out recordCount, out dt);
            if (ret.Equals(def.SUCCESS))
            {
                goodsList = LoadGoodsList(dt);
            }
            return ret;
        }

        #endregion

        #region 单个商品

        /// <summary>
        /// 得到商品信息
        /// </summary>
        /// <param name="goodsId">商品ID</param>
        /// <param name="goods">商品实体</param>
        /// <returns>返回错误信息</returns>
        public string GetGoodsInfoById(int goodsId, out GoodsInfo goods)
        {
            goods = null;
            List<GoodsInfo> goodsList;
            string strSql = "select " + GoodsColumns + " from " + GoodsTables + " where G.GoodsId = " + goodsId + " and G.DeleteFlag = 0";
            string ret = GetGoodsList(strSql, out goodsList);
            if (ret.Equals(def.SUCCESS))
            {
                if (goodsList.Count > 0)
                {
                    goods = goodsList[0];
                }
                else
                {
                    ret = "数据不存在或已被删除";
                }
            }
            return ret;
        }

        /// <summary>
        /// 得到商品价格信息
        /// </summary>
        /// <param name="goodsId">商品ID</param>
        /// <param name="goods">商品实体,商品不存在时为null</param>
        /// <returns>返回错误信息</returns>
        public string GetGoodsPriceInfo(int goodsId, out GoodsInfo goods)
        {
            goods = null;
            DataSet ds;
            string strSql = "select GoodsId, GoodsNo, GoodsName, GoodsNameExt, ShopPrice, MarketPrice, PromotePrice, PromoteFlag, PromoteStartDate, PromoteEndDate,"
                + " VipDiscountFlag, PresentIntegral from GoodsInfo where GoodsId = " + goodsId;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(def.SUCCESS) && ds.Tables[0].Rows.Count > 0)
            {
                goods = new GoodsInfo();
                goods.Load(ds.Tables[0].Rows[0]);
            }
            return ret;
        }

        /// <summary>
        /// 是否是不可销售的商品(已删除、未发布或缺货)
        /// </summary>
        /// <param name="goodsId">商品ID</param>
        /// <returns>不可销售返回true</returns>
        public bool IsNonGoods(int goodsId)
        {
            DataSet ds;
            string strSql = "select 1 from GoodsInfo where GoodsId = " + goodsId + " and PublishFlag = 1 and DeleteFlag = 0 and GoodsNumber > 0";
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            return !ret.Equals(def.SUCCESS) || ds.Tables[0].Rows.Count == 0;
        }

        #endregion

        #region 统计

        /// <summary>
        /// 更新浏览次数
        /// </summary>
        public string UpdateVisitCount(int goodsId, int step)
        {
            return UpdateStat(goodsId, 1, step);
        }

        /// <summary>
        /// 更新销售量
        /// </summary>
        public string UpdateSellCount(int goodsId, int step)
        {
            return UpdateStat(goodsId, 2, step);
        }

        /// <summary>
        /// 更新评论次数
        /// </summary>
        public string UpdateCommentCount(int goodsId, int step)
        {
            return UpdateStat(goodsId, 3, step);
        }

        /// <summary>
        /// 更新留言次数
        /// </summary>
        public string UpdateMessageCount(int goodsId, int step)
        {
            return UpdateStat(goodsId, 4, step);
        }

        /// <summary>
        /// 记录用户浏览过的商品
        /// </summary>
        /// <param name="userId">用户ID,未登录为0</param>
        /// <param name="goodsId">商品ID</param>
        /// <returns>返回错误信息</returns>
        public string AddUserVisitGoods(int userId, int goodsId)
        {
            SqlParameter[] parameters =
                {
                    new SqlParameter("@UserId", userId),
                    new SqlParameter("@GoodsId", goodsId)
                };
            int recordCount;
            return SqlManager.MySqlHelper.ExecNonSP(GoodsSP.UserVisitGoodsAdd, parameters, out recordCount);
        }

        /// <summary>
        /// 更新商品统计
        /// </summary>
        /// <param name="goodsId">商品ID</param>
        /// <param name="statType">统计类型(1:浏览 2:销售 3:评论 4:留言)</param>
        /// <param name="step">增减数</param>
        /// <returns>返回错误信息</returns>
        private string UpdateStat(int goodsId, int statType, int step)
        {
            SqlParameter[] parameters =
                {
                    new SqlParameter("@GoodsId", goodsId),
                    new SqlParameter("@StatType", statType),
                    new SqlParameter("@Step", step)
                };
            int recordCount;
            return SqlManager.MySqlHelper.ExecNonSP(GoodsSP.GoodsInfoStatUpdate, parameters, out recordCount);
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 执行SQL得到商品列表
        /// </summary>
        private string GetGoodsList(string strSql, out List<GoodsInfo> goodsList)
        {
            DataSet ds;
            goodsList = null;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                goodsList = LoadGoodsList(ds.Tables[0]);
            }
            return ret;
        }

        /// <summary>
        /// 执行存储过程得到商品列表
        /// </summary>
        private string GetGoodsListBySP(string spName, SqlParameter[] parameters, out List<GoodsInfo> goodsList)
        {
            DataSet ds;
            goodsList = null;
            string ret = SqlManager.MySqlHelper.ExecDatasetSP(spName, parameters, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                goodsList = LoadGoodsList(ds.Tables[0]);
            }
            return ret;
        }

        /// <summary>
        /// 从数据表加载商品列表(图片为完整路径)
        /// </summary>
        private List<GoodsInfo> LoadGoodsList(DataTable dt)
        {
            List<GoodsInfo> goodsList = new List<GoodsInfo>(dt.Rows.Count);
            foreach (DataRow dr in dt.Rows)
            {
                GoodsInfo goods = new GoodsInfo();
                goods.Load(dr);
                goods.Picture1 = Function.GetFullPicture(goods.Picture1);
                goods.Picture2 = Function.GetFullPicture(goods.Picture2);
                goods.Picture3 = Function.GetFullPicture(goods.Picture3);
                goods.OriginalPicture = Function.GetFullPicture(goods.OriginalPicture);
                goodsList.Add(goods);
            }
            return goodsList;
        }

        #endregion
    }
}
