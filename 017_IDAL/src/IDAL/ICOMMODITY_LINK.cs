using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层COMMODITY_LINK
    /// </summary>
    public interface ICOMMODITY_LINK
    {
        #region  成员方法
        int Add(string ProductID,string PLikeList);
        bool Update(Model.COMMODITY_LINK model);
        bool Delete(int ID);
        int GetMaxId();
        bool Exists(int ID);
        Model.COMMODITY_LINK GetModel(int ID);
        IList<Model.COMMODITY_LINK> GetList();
        /// <summary>
        /// 取得商品前几个相关推荐
        /// </summary>
        DataTable GetTopList(string ProductId, string Top);
        IList<Model.COMMODITY_LINK> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataSet GetList(int pageSize, int pageIndex, string where, string strProductid, out int recordCount);
        Model.COMMODITY_LINK GetModel(string ProductID,string PLikeID);
        bool DeleteProduct(string ProductID, string PLikeID);
        /// <summary>
        /// 取得相关商品图片列表
        /// </summary>
        DataTable GetCommLinkPicList(string ProductId);
        DataTable GetRelation(string ProductID);
        #endregion  成员方法
    }
}
