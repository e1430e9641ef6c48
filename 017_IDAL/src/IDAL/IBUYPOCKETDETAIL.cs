using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层BUYPOCKETDETAIL
    /// </summary>
    public interface IBUYPOCKETDETAIL
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.BUYPOCKETDETAIL model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        string Update(string uplist);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        string Delete(int id);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string BPD_USERCODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.BUYPOCKETDETAIL GetModel(string BPD_USERCODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.BUYPOCKETDETAIL GetModel(int BPD_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.BUYPOCKETDETAIL> GetList(string BPD_USERCODE);
        IList<Model.BUYPOCKETDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        bool DeleteByUserCode(string usercode, System.Data.SqlClient.SqlTransaction tran);
        int GetHasGiftSL(string bpdid);
        string GetSLByUser(string sql);
        string GetSLByUser(string spdm, string color, string size, string user);
        DataSet GetDataByUser(string user);
        void CheckPromotionValid(string usercode);
        DataSet GetPocketSL(string UserCode);
        #endregion  成员方法
    }
}
