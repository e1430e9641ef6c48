using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CXFAD8MX2
    /// </summary>
    public interface ICXFAD8MX2
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.CXFAD8MX2 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CXFAD8MX2 model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string DJBH, string SPDM);
        /// <summary>
        /// 获取最大保存的ID
        /// </summary>
        /// <returns></returns>
        int GetMaxId();
        /// <summary>
        /// 判断一个促销单的商品列表是否已经存在
        /// </summary>
        /// <param name="MXBH"></param>
        /// <returns></returns>
        bool Exists(int MXBH);
        /// <summary>
        /// 获得一个对象实体
        /// </summary>
        Model.CXFAD8MX2 GetModel(int MXBH);
        IList<Model.CXFAD8MX2> GetList();
        IList<Model.CXFAD8MX2> GetList(int pageSize, int pageIndex, string fldSort,bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获赠品
        /// </summary>
        /// <param name="BPD_ID">购物车ID</param>
        /// <returns></returns>
        IList<Model.CXFAD8MX2> GetGift(int BPD_ID);
        /// <summary>
        /// 根据促销单号获取赠品
        /// </summary>
        /// <param name="DJBH">促销单号</param>
        /// <returns></returns>
        IList<Model.CXFAD8MX2> GetGift(string DJBH);
        /// <summary>
        /// 根据促销单号查找赠品
        /// </summary>
        /// <param name="DJBH"></param>
        /// <returns></returns>
        DataSet GetPresentByDJBH(string DJBH);
        ///<summary>
        /// 根据促销单号查找【促销返利促销表】记录
        /// </summary>
        /// <param name="djbh">促销单号</param>
        /// <returns></returns>
        DataSet GetList(string djbh);
        #endregion  成员方法
    }
}
