using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层DALEI
    /// </summary>
    public interface IDALEI
    {
        #region  成员方法
        /// <summary>
        /// Ôö¼ÓÒ»ÌõÊý¾Ý
        /// </summary>
        string Add(Model.DALEI model);
        /// <summary>
        /// ¸üÐÂÒ»ÌõÊý¾Ý
        /// </summary>
        bool Update(Model.DALEI model);
        /// <summary>
        /// É¾³ýÒ»ÌõÊý¾Ý
        /// </summary>
        bool Delete(string DLDM);
        /// <summary>
        /// ÊÇ·ñ´æÔÚÒ»ÌõÊý¾Ý
        /// </summary>
        bool Exists(string DLDM);
        /// <summary>
        /// »ñµÃÒ»¸öÊµÌåÀà
        /// </summary>
        Model.DALEI GetModel(string DLDM);
        /// <summary>
        /// »ñµÃÊý¾ÝÁÐ±í
        /// </summary>
        IList<Model.DALEI> GetList();
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        IList<Model.DALEI> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
