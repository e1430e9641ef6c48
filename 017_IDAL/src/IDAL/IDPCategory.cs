using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层DPCategory
    /// </summary>
    public interface IDPCategory
    {
        #region  成员方法
        int Add(Model.DPCategory model);
        bool Update(Model.DPCategory model);
        bool Delete(int DP_ID);
        int GetMaxId();
        bool Exists(int DP_ID);
        Model.DPCategory GetModel(int DP_ID);
        IList<Model.DPCategory> GetList();
        IList<Model.DPCategory> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获得部门数据列表
        /// </summary>
        DataSet GetAllDpCategory();
        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool InsertDpCategory(int DP_FCODE, string DP_NAME, string DP_NOTE, string BYZD1);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool UpDateDpCategory(int DP_ID, int DP_FCODE, string DP_NAME, string DP_NOTE, string BYZD1);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool DeleteDpCategory(int DP_ID);
        #endregion  成员方法
    }
}
