using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层DANWEI
    /// </summary>
    public interface IDANWEI
    {
        #region  成员方法
        /// <summary>
        /// Ôö¼ÓÒ»ÌõÊý¾Ý
        /// </summary>
        string Add(Model.DANWEI model);
        /// <summary>
        /// ¸üÐÂÒ»ÌõÊý¾Ý
        /// </summary>
        bool Update(Model.DANWEI model);
        /// <summary>
        /// É¾³ýÒ»ÌõÊý¾Ý
        /// </summary>
        bool Delete(string DWDM);
        /// <summary>
        /// ÊÇ·ñ´æÔÚÒ»ÌõÊý¾Ý
        /// </summary>
        bool Exists(string DWDM);
        /// <summary>
        /// »ñµÃÒ»¸öÊµÌåÀà
        /// </summary>
        Model.DANWEI GetModel(string DWDM);
        /// <summary>
        /// »ñµÃÊý¾ÝÁÐ±í
        /// </summary>
        IList<Model.DANWEI> GetList();
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        IList<Model.DANWEI> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
