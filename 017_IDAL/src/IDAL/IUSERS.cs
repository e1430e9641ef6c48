using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层USERS
    /// </summary>
    public interface IUSERS
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.USERS model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.USERS model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string USERS_CODE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string USERS_CODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.USERS GetModel(string USERS_CODE);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.USERS> GetList(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.USERS> GetList(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 获取分页数据
        /// </summary>
        IList<Model.USERS> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 检查用户登录是否成功 sp
        /// </summary>
        /// <param name="USERS_CODE"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        DataRow CheckLogin(string USERS_CODE, string pwd);
        /// <summary>
        /// 取得用户权限 sp
        /// </summary>
        /// <param name="usercode"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        DataSet GetModuleList(string usercode,string flag);
        /// <summary>
        /// 取得菜单的操作 sp
        /// </summary>
        /// <returns></returns>
        DataSet P_System_Functions_Operate_List();
        /// <summary>
        /// 添加用户组功能点
        /// </summary>
        /// <param name="ugcode"></param>
        /// <param name="funccode"></param>
        /// <param name="operatecode"></param>
        /// <param name="tmp"></param>
        /// <returns></returns>
        bool P_UserGroup_Function_Operate_Update(string ugcode, string funccode, string operatecode, int tmp);
        /// <summary>
        /// sp
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="newPassword"></param>
        /// <returns></returns>
        bool UpdateUserPassword(string userId, string newPassword);
        /// <summary>
        /// 取得同组成员
        /// </summary>
        /// <param name="ugcode"></param>
        /// <returns></returns>
        DataSet P_User_GetGroupUserByCode(string ugcode);
        /// <summary>
        /// 领班在职员工信息
        /// </summary>
        /// <param name="admin"></param>
        /// <param name="iStop"></param>
        /// <returns></returns>
        DataSet getSameGroupManager(string admin, int iStop);
        #endregion  成员方法
    }
}
