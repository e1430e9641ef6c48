using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层SPKCB
    /// </summary>
    public interface ISPKCB
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.SPKCB model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.SPKCB model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string CKDM);
        /// <summary>
        /// 是否存在
        /// </summary>
        bool Exists(string CKDM);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.SPKCB GetModel(string CKDM);
        /// <summary>
        /// 得到所有对象
        /// </summary>
        IList<Model.SPKCB> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.SPKCB> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        string OC_Product_StockCount(string @where, string check);
        DataTable OC_Product_StockListBywhere(int start, int pagesize, string by, string @where, int flag, string quantityWhere);
        DataTable OC_Product_Stocks_KWDM();
        string OC_Product_KEYONG_Stocks(string @where);
        void OrderCart_SPKCJUDGE(string cartid, string ckdm, string kwdm, out string result);
        DataSet GetProductStockByProductIdAndCKKWDM(string productId, string ckdm, string kwdm);
        #endregion  成员方法
    }
}
