using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层RETURNDOCPAYDETAIL
    /// </summary>
    public interface IRETURNDOCPAYDETAIL
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.RETURNDOCPAYDETAIL model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.RETURNDOCPAYDETAIL model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string RDPD_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string RDPD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.RETURNDOCPAYDETAIL GetModel(string RDPD_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        System.Collections.Generic.IList<Model.RETURNDOCPAYDETAIL> GetList();
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        System.Collections.Generic.IList<Model.RETURNDOCPAYDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获得某记录的最大DetailId的Model
        /// </summary>
        /// <returns></returns>
        DataSet GetMaxDetailId(string id);
        /// <summary>
        /// 记录计数
        /// </summary>
        /// <returns></returns>
        DataSet GetRecordCountByIdAndDetailId(string id, string detailId);
        /// <summary>
        /// 获得某一记录详细
        /// </summary>
        /// <returns></returns>
        DataSet GetById(string id);
        /// <summary>
        /// 获得一条非平台交易的付款详细记录
        /// </summary>
        /// <returns></returns>
        DataSet GetNotSECDealPayDetailById(string id);
        /// <summary>
        /// 获得一条平台交易的付款详细记录
        /// </summary>
        /// <returns></returns>
        DataSet GetSECDealPayDetailById(string id);
        #endregion  成员方法
    }
}
