/*
 * Forwards V_CUSTOMER_AUTO reads and writes to the factory-built data-access object without any
 * caching. It also offers an update-statement builder that shifts BYZD8 by an amount for one
 * VC_CODE, and a margin lookup that goes straight to SQLServerDAL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using IDAL;
using DALFactory;
 
namespace BLL
{
	/// <summary>
	/// V_CUSTOMER_AUTO
	/// </summary>
	public class V_CUSTOMER_AUTO
	{
		/// <summary>
		/// The only state; all single and batch methods forward to it.
		/// </summary>
		private readonly IV_CUSTOMER_AUTO dal=DataAccess.CreateV_CUSTOMER_AUTO();
		public V_CUSTOMER_AUTO()
		{}
		#region  BasicMethod

		/// <summary>
        /// 增加一条数据（enbal 自动增加）
		/// </summary>
        public string Add(Model.V_CUSTOMER_AUTO model)
		{
            // Returns dal's string directly; no null check or cache step follows, unlike the
            // cached classes.
            return dal.Add(model);
		}
        /// <summary>
        /// 批量增加数据(手机2011-03-29新增)
        /// </summary>
        public void Add(List<Model.V_CUSTOMER_AUTO> l)
        {
            foreach (Model.V_CUSTOMER_AUTO model in l)
            {
                // Results are dropped, and an exception stops the loop with earlier rows already
                // added.
                dal.Add(model); 
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(Model.V_CUSTOMER_AUTO model)
		{
			return dal.Update(model);
		}
        /// <summary>
        /// 批量更新数据(手机2011-03-29新增)
        /// </summary>
        public void Update(List<Model.V_CUSTOMER_AUTO> l)
        {
            foreach (Model.V_CUSTOMER_AUTO model in l)
            {
                // Batch update ignores each bool, so a caller cannot tell which rows changed.
                dal.Update(model); 
            }
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string VC_CODE)
		{
			
			// The VC_CODE is handed to dal as given; no validation happens here.
			return dal.Delete(VC_CODE);
		}
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string value in l)
            {
                // Each code is deleted in list order; a throw stops the loop and leaves earlier
                // deletes done.
                dal.Delete(value); 
            }
        }


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string VC_CODE)
		{
			// Always a fresh dal query, since this class has no cache.
			return dal.Exists(VC_CODE);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.V_CUSTOMER_AUTO GetModel(string VC_CODE)
		{
			
			return dal.GetModel(VC_CODE);
		}
        /// <summary>
        /// 根据客户昵称获得其信息
        /// </summary>
        /// <param name="nickname">客户昵称</param>
        /// <param name="isnew">是否新客户</param>
        public Model.V_CUSTOMER_AUTO GetModel(string nickname, int isnew)
        {
            // Overload picked by the extra int argument, selecting the record by nickname together
            // with isnew.
            return dal.GetModel(nickname, isnew);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.V_CUSTOMER_AUTO> GetAllList()
        {
            // The "as" cast returns null if dal.GetList's list is not a
            // List<Model.V_CUSTOMER_AUTO>.
            return dal.GetList() as List<Model.V_CUSTOMER_AUTO>;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.V_CUSTOMER_AUTO> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            // Paging totals come back through the out parameters straight from dal.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.V_CUSTOMER_AUTO>;
		}

		/// <summary>
		/// 根据条件获得数据列表
		/// </summary>
        public IList<Model.V_CUSTOMER_AUTO> GetList(string where)
		{
            // The where text goes to dal unchanged, and dal's IList is returned without any cast.
            return dal.GetList(where);
		}

        /// <summary>
        /// Builds the statement text without running it. Example: amount 12.5 and code "ab'c" give
        /// update V_CUSTOMER_AUTO set BYZD8=BYZD8+12.5 where VC_CODE='ab''c'| .
        /// </summary>
        public string BuildUpdateVipCustomerSqlString(decimal amount, string userCode)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("update V_CUSTOMER_AUTO set BYZD8=BYZD8+");
            sb.Append(amount);
            sb.Append(" where VC_CODE='");
            // Doubling each single quote keeps a quote in the code inside the SQL string literal;
            // a null code appends nothing, giving VC_CODE=''.
            sb.Append(userCode == null ? null : userCode.Replace("'", "''"));
            // Closes the literal and appends a '|' character after it.
            sb.Append("'|");
            return sb.ToString(); 
        }

        /// <summary>
        /// 获取客户保证金信息
        /// </summary>
        /// <param name="customerId">客户Id</param>
        /// <returns>数据集</returns>
        public DataSet GetMarginByCustomerId(string customerId)
        {
            // Creates SQLServerDAL.V_CUSTOMER_AUTO directly rather than using the factory-built
            // dal.
            return new SQLServerDAL.V_CUSTOMER_AUTO().GetMarginByCustomerId(customerId);
        }
		#endregion  BasicMethod

    }
}
