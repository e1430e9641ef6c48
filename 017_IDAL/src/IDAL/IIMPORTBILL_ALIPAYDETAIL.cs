using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层IMPORTBILL_ALIPAYDETAIL
    /// </summary>
    public interface IIMPORTBILL_ALIPAYDETAIL
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.IMPORTBILL_ALIPAYDETAIL model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.IMPORTBILL_ALIPAYDETAIL model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string IBAD_ID);
        ///<summary>
        ///是否存在该记录
        /// </summary>
        bool Exists(string IBAD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.IMPORTBILL_ALIPAYDETAIL GetModel(string IBAD_ID);
        /// <summary>
        /// 得到一个List列表
        /// </summary>
        IList<Model.IMPORTBILL_ALIPAYDETAIL> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.IMPORTBILL_ALIPAYDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataSet GetDealLogDetail(string dealLogId, string payType);
        DataSet GetByDealID(string dealId);
        /// <summary>
        /// 获取对账详细记录
        /// </summary>
        DataSet GetDealLogDetail(string dealLogId, string payType, int startIndex, int pageSize, out int recordCount);
        #endregion  成员方法
    }
}
