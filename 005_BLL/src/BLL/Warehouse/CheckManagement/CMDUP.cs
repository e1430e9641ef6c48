/*
 * Business layer for price up/down documents that passes each call to a SQLServerDAL.CMDUP
 * instance, which it creates directly instead of through the DAL factory. The list versions of
 * Add, Update and Delete loop over single calls and drop each result, so callers learn of no
 * failure. Saving, deleting and auditing a document go through P_CMDUP_Save and P_CMDUP_Audit;
 * paged statistics and the operator and auditor lists take a table name that picks the audited or
 * the unaudited table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL;
using DBUtility;//Please add references

using SQLServerDAL;
namespace BLL
{
	/// <summary>
	/// 商品升降标管理单表业务逻辑类CMDUP 的摘要说明。
	/// </summary>
	public class CMDUP
	{

        /// <summary>
        /// Concrete data class, so this type is tied to the SQL Server data layer.
        /// </summary>
        private readonly SQLServerDAL.CMDUP dal = new SQLServerDAL.CMDUP();

        public CMDUP() { }

        #region 扩展方法
        /// <summary>
        /// 增加一条新的数据
        /// </summary>
        public string Add(Model.CMDUP model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// Rows are added one at a time in list order; an exception stops the loop partway, leaving
        /// the earlier rows saved.
        /// </summary>
        public void Add(List<Model.CMDUP> list)
        {
            foreach (Model.CMDUP model in list)
            {
                dal.Add(model);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CMDUP model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// Each update result is discarded.
        /// </summary>
        public void Update(List<Model.CMDUP> list)
        {
            foreach (Model.CMDUP model in list)
            {
                dal.Update(model);
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string CU_ID)
        {
            return dal.Delete(CU_ID);
        }
        /// <summary>
        /// Each id is deleted on its own; results are discarded.
        /// </summary>
        public void Delete(List<string> list)
        {
            foreach (string id in list)
            {
                dal.Delete(id);
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string CU_ID)
        {
            return dal.Exists(CU_ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CMDUP GetModel(string CU_ID)
        {
            return dal.GetModel(CU_ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.CMDUP> GetAllList()
        {
            // Cast with 'as', so a non-List result from the data layer comes back as null.
            return dal.GetList() as List<Model.CMDUP>;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.CMDUP> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.CMDUP>;
        }

        /// <summary>
        /// 获取商品升降标明细操作人
        /// </summary>
        /// <param name="tableName">表名：用来区分未审核和已审核表</param>
        public DataSet GetAllProductUpOperator(string tableName)
        {
            return dal.GetAllProductUpOperator(tableName);
        }

        /// <summary>
        /// 获取商品升降标明细审核人
        /// </summary>
        /// <param name="tableName">表名：用来区分未审核和已审核表</param>
        public DataSet GetAllAuditor(string tableName)
        {
            return dal.GetAllAuditor(tableName);
        }

        /// <summary>
        /// 分页查询商品升降表
        /// </summary>
        /// <param name="startIndex">起始位置</param>
        /// <param name="pageSize">记录数</param>
        /// <param name="where">查询条件</param>
        /// <param name="recordCount">返回的记录总数</param>
        public DataSet GettProductUpStatistics(int startIndex, int pageSize, string where, out int recordCount)
        {
            // The WHERE text is passed through unchanged; recordCount holds the total matching
            // rows.
            return dal.GettProductUpStatistics(startIndex, pageSize, @where, out recordCount);
        }


        /// <summary>
        /// 保存或删除商品升降信息
        /// </summary>
        /// <param name="tmp">大于0：表示保存并返回影响行数，等于0：保存并返回新的商品升降号，小于0：删除商品升降信息</param>
        /// <param name="cuid">单据编号</param>
        /// <param name="CU_UPTYPE">1:升价格，2：降价格</param>
        /// <param name="CU_UPDATE">升降日期</param>
        /// <param name="CU_NOTE">备注</param>
        /// <param name="shangpinstr">明细</param>
        public int P_CMDUP_Save(int tmp, string cuid, string CU_UPTYPE, string CU_UPER, DateTime CU_UPDATE, string CU_NOTE, string CU_CHECKER, DateTime CU_CHECKDATE, string shangpinstr)
        {
            // How the int return is read depends on the sign of tmp, so callers have to read it
            // together with the tmp they passed.
            return dal.P_CMDUP_Save(tmp, cuid, CU_UPTYPE, CU_UPER, CU_UPDATE, CU_NOTE, CU_CHECKER, CU_CHECKDATE, shangpinstr);
        }

        /// <summary>
        /// 审核商品升降信息
        /// </summary>
        /// <param name="cuid">单据编号</param>
        /// <param name="admin">审核人</param>
        public bool P_CMDUP_Audit(string cuid, string admin)
        {
            // The bool from the data layer is returned unchanged.
            return dal.P_CMDUP_Audit(cuid, admin);
        }
        #endregion
    }
}
