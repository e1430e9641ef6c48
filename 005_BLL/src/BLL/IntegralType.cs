/*
 * Forwards integral-type records, keyed by int, to a data layer obtained through
 * DALFactory.DataAccess as an IIntegralType interface, so the concrete storage class is chosen
 * outside this file. Every method here is a direct pass-through with no caching. The batch
 * overloads call the single-record data methods in a loop and discard each result.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using Maticsoft.Common;
using BLL;
using DBUtility;
namespace BLL
{
	/// <summary>
	/// 积分类型
	/// </summary>
	public class IntegralType
	{
    /// <summary>
    /// The data-access object is resolved once, when this class is instantiated, and is then reused
    /// by every call on that instance.
    /// </summary>
    private readonly IDAL.IIntegralType dal = DALFactory.DataAccess.CreateIntegralType();
        #region 增加、增加（批量）
        /// <summary>
        /// 增加数据。返回自增列
        /// </summary>
        public int Add(Model.IntegralType model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 批量Add数据
        /// </summary>
        public void Add(List<Model.IntegralType> l)
        {
            // The int key returned by each dal.Add is thrown away, so callers who need the new
            // keys must call the single-record Add for each model.
            foreach (Model.IntegralType model in l)
                dal.Add(model);
        }
        #endregion

        #region 修改、修改（批量）
        /// <summary>
        /// 修改数据
        /// </summary>
        public bool Update(Model.IntegralType model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 批量修改数据
        /// </summary>
        public void Update(List<Model.IntegralType> l)
        {
            foreach (Model.IntegralType model in l)
            {
                dal.Update(model);
            }
        }
        #endregion

        #region 删除、删除（批量）
        /// <summary>
        /// 删除数据
        /// </summary>
        public bool Delete(int IT_CODE)
        {
            return dal.Delete(IT_CODE);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(List<int> l)
        {
            // Ids are deleted in list order. A false result for a missing id is ignored, and an
            // exception stops the loop after the earlier ids have already been sent.
            foreach (int IT_CODE in l)
            {
                dal.Delete(IT_CODE);
            }
        }
        #endregion

        #region Exists
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int IT_CODE)
        {            
                return dal.Exists(IT_CODE);
            
        }
        #endregion

        #region GetModel
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.IntegralType GetModel(int IT_CODE)
        {          
                return dal.GetModel(IT_CODE);
        }
        #endregion

        #region GetList 与 GetxList
        /// <summary>
        /// 获得数据列表全部
        /// </summary>
        public List<Model.IntegralType> GetAllList()
        {
           // If the interface's GetList returns anything other than a List of this model, the as
           // cast gives null rather than an exception.
           return dal.GetList() as List<Model.IntegralType>;

        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.IntegralType> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.IntegralType>;
        }
        #endregion

        
	}
}
