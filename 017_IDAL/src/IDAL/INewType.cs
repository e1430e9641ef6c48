using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层NewType
    /// </summary>
    public interface INewType
    {
        #region  成员方法
        int Add(Model.NewType model);
        bool Update(Model.NewType model);
        bool Delete(int NT_ID);
        int GetMaxId();
        bool Exists(int NT_ID);
        Model.NewType GetModel(int NT_ID);
        IList<Model.NewType> GetList();
        IList<Model.NewType> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
