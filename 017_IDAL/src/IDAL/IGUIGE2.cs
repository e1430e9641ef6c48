using System;
using System.Collections.Generic;
using System.Data;

namespace IDAL
{
    /// <summary>
    /// 接口层GUIGE2
    /// </summary>
    public interface IGUIGE2
    {
        #region  成员方法
        string Add(Model.GUIGE2 model );
        bool Update(Model.GUIGE2 model);
        bool Delete(string GGDM );
        bool Exists(string GGDM );
        Model.GUIGE2 GetModel(string GGDM );
        IList<Model.GUIGE2> GetList();
        IList<Model.GUIGE2> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count);
        DataSet GetMC(string ggdm);
        #endregion  成员方法
    }
}
