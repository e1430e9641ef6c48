/*
 * Business-layer wrapper around SQLServerDAL.COMMODITY_CT with no caching and no checks of its
 * own. Most methods pass their arguments straight to the shared dal field and return its result.
 * The list overloads of Add, Update and Delete loop over the items and discard each per-item
 * result, so a caller cannot tell which item failed. The two stored-procedure lookups create a
 * fresh DAL instance on every call instead of using the field.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
namespace BLL
{
    /// <summary>
    /// 业务逻辑类COMMODITY_CT 的摘要说明。
    /// </summary>	
    public class COMMODITY_CT
    {
        /// <summary>
        /// Created once per BLL instance and reused by every call made through it; this is the
        /// concrete SQL Server class, not an interface obtained from a factory.
        /// </summary>
        private readonly SQLServerDAL.COMMODITY_CT dal = new SQLServerDAL.COMMODITY_CT();
        /// <summary>
        /// 构造方法
        /// </summary>
        public COMMODITY_CT()
        { 
        
        }

		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.COMMODITY_CT model)
		{
            return dal.Add(model);
        }
        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.COMMODITY_CT> l)
        {
            // Items are written one at a time in list order. An empty list does nothing, and an
            // exception thrown by one Add stops the loop, so the remaining items are never
            // attempted.
            foreach (var m in l)
                dal.Add(m);

        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.COMMODITY_CT model)
		{
            return dal.Update(model);
        }
        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.COMMODITY_CT> l)
        {
            foreach (var m in l)
                dal.Update(m);

        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string CCT_CMODCODE)
		{
            return dal.Delete(CCT_CMODCODE);
        }
        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string s in l)
                dal.Delete(s);

        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string CCT_CMODCODE)
		{
            return dal.Exists(CCT_CMODCODE);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.COMMODITY_CT GetModel(string CCT_CMODCODE)
		{
            return dal.GetModel(CCT_CMODCODE);
        }
        #region  ExtensionMethod
        public int GetCount()
        {
            // Passes count(*) as the selected expression and null for the other two arguments, so
            // the first table is expected to hold one row with one cell.
            DataSet ds = dal.GetDataSet("count(*)", (string)null, (string)null);
           // Reads cell [0][0] of the first table and converts it to an int; a stored value of 42
           // returns 42.
           return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }
        public DataSet GetList(string strWhat, string strWhere, string strOrderby)
        {
            return dal.GetList(strWhat, strWhere, strOrderby);
        }
        /// <summary>
        /// 按返回条数和查询条件给出符合条件的列表，带排序
        /// </summary>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">页码，1为第一页</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">true为升序</param>
        /// <param name="strCondition">自定义条件表达式</param>
        /// <param name="pageCount">返回总页数</param>
        /// <param name="count">返回总行数</param>
        /// <returns></returns>
        public List<Model.COMMODITY_CT> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            // The DAL result is cast with as, so a result that is not a List<Model.COMMODITY_CT>
            // reaches the caller as null. pageCount and Counts are still filled by the DAL.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.COMMODITY_CT>;
        }
		/// <summary>
		/// 得到所有数据列表
		/// </summary>
		public List<Model.COMMODITY_CT> GetAllList()
		{
            return new List<Model.COMMODITY_CT>();
		}

       
        #endregion  ExtensionMethod
		#endregion  成员方法

        #region"扩展方法"
        /// <summary>
        /// 返回此店铺下类目编号及套餐编号列表(店铺类目+套餐)。
        /// (存储过程实现)]
        /// </summary>
        /// <param name="spdm">商品代码</param>
        /// <returns></returns>
        public DataSet GetList(string spdm)
        {
            return  dal.GetList(spdm);
        }
        /// <summary>
        /// 返回此店铺下的包饰
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int SP_COMMODITY_CT_GetByCOMDTYPECODE(string id)
        {
            // Unlike the CRUD methods above, this builds a new DAL object for each call rather
            // than reusing dal.
            return new SQLServerDAL.COMMODITY_CT().SP_COMMODITY_CT_GetByCOMDTYPECODE(id);
        }
        /// <summary>
        /// 根据类目代码获取搭配商品
        /// </summary>
        /// <param name="id">类目代码</param>
        /// <returns></returns>
        public int SP_COMMODITY_CT_GetByCMODCODE(string id)
        {
            return new SQLServerDAL.COMMODITY_CT().SP_COMMODITY_CT_GetByCMODCODE(id);
        }
        #endregion"扩展方法"
    }
}
