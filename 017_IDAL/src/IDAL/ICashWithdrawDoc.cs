using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CashWithdrawDoc
    /// </summary>
    public interface ICashWithdrawDoc
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.CashWithdrawDoc model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CashWithdrawDoc model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string Doc_ID );
        bool Exists(string Doc_ID);
        Model.CashWithdrawDoc GetModel(string Doc_ID);
        IList<Model.CashWithdrawDoc> GetList();
        /// <summary>
        /// 分页获取CashWithdrawDoc数据列表
        /// </summary>
        IList<Model.CashWithdrawDoc> GetList(int pageSize, int pageIndex, string fldSort,bool sort,string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获取一个新的编号
        /// </summary>
        string GetNewID();
        DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount);
        DataSet GetMainById(string id);
        #endregion  成员方法
    }
}
