using System.Collections.Generic;
namespace IDAL
{
    /// <summary>
    /// 接口层V_CUSTOMER(会员)
    /// </summary>
    public interface IV_CUSTOMER
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.V_CUSTOMER model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.V_CUSTOMER model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string DM);
        /// <summary>
        /// 判断昵称和手机是否已被使用,返回已使用的会员编号
        /// </summary>
        string Exists(string DM, string pwd);
        /// <summary>
        /// 判断邮箱是否已被使用,返回已使用的会员编号
        /// </summary>
        string EmailExists(string DM, string pwd);
        /// <summary>
        /// 按密保问题找回密码
        /// </summary>
        string FindPassword(string userName, string question, string answer);
        /// <summary>
        /// 取得会员的激活码
        /// </summary>
        int GetActivationCode(string email);
        /// <summary>
        /// 根据邮箱取得会员编号
        /// </summary>
        string GetUserCodeByMail(string email);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.V_CUSTOMER GetModel(string DM);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.V_CUSTOMER> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.V_CUSTOMER> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
