using System;
using System.Collections.Generic;
using System.Data;

namespace IDAL
{
    /// <summary>
    /// 接口层GROUP2
    /// </summary>
    public interface IGROUP2
    {
        #region  成员方法
        string Add(Model.GROUP2 model );
        bool Update(Model.GROUP2 model);
        bool Delete(string GPDM );
        bool Exists(string GPDM );
        Model.GROUP2 GetModel(string GPDM );
        IList<Model.GROUP2> GetList();
        IList<Model.GROUP2> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count);
        #endregion  成员方法
    }
}
