/*
 * Passes customer address operations from the business layer to data access without caching. Basic
 * CRUD and list calls use the factory-made IV_CUSTOMER_ADDRESS. The address-specific queries and
 * the Address_Del delete each build a new SQLServerDAL.V_CUSTOMER_ADDRESS and return its result as
 * it is. The results come back as a DataSet, a bool or an open SqlDataReader.
 */
using System.Data;
using System.Collections.Generic;
using IDAL;
using DALFactory;
using System.Data.SqlClient;

namespace BLL
{
	/// <summary>
	/// V_CUSTOMER_ADDRESS
	/// </summary>
	public class V_CUSTOMER_ADDRESS
	{
		/// <summary>
		/// Made once per instance by DataAccess. Only the basic methods use it, and the extended
		/// ones bypass it.
		/// </summary>
		private readonly IV_CUSTOMER_ADDRESS dal = DataAccess.CreateV_CUSTOMER_ADDRESS();
		public V_CUSTOMER_ADDRESS()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.V_CUSTOMER_ADDRESS model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 批量添加数据
		/// <summary>
		public void Add(List<Model.V_CUSTOMER_ADDRESS> l)
		{
            // Each model is added separately with results ignored. A throw partway leaves earlier
            // items already sent.
            foreach (Model.V_CUSTOMER_ADDRESS i in l)
				dal.Add(i);
		}
		/// <summary>
		/// 修改一条数据
		/// </summary>
		public bool Update(Model.V_CUSTOMER_ADDRESS model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 批量数据更新
		/// <summary>
		public void Update(List<Model.V_CUSTOMER_ADDRESS> l)
		{
            foreach (Model.V_CUSTOMER_ADDRESS i in l)
				dal.Update(i);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int id)
		{
			
			// Goes through the factory-made dal, while Address_Del below takes the same int id but
			// goes to the concrete SQL Server class.
			return dal.Delete(id);
		}
		/// <summary>
		/// 批量删除数据
		/// <summary>
		public void Delete(List<int> l)
		{
            foreach (int i in l)
				dal.Delete(i);
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			return dal.Exists(id);
		}

		
		/// <summary>
		/// 得到数据对象
		/// </summary>
		public Model.V_CUSTOMER_ADDRESS GetModel(int id)
		{
			
			return dal.GetModel(id);
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public List<Model.V_CUSTOMER_ADDRESS> GetAllList()
		{
            return dal.GetList() as List<Model.V_CUSTOMER_ADDRESS>;
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.V_CUSTOMER_ADDRESS> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
			return dal.GetList(pageSize,pageIndex,fldSort,Sort,strCondition,out pageCount,out Counts) as List<Model.V_CUSTOMER_ADDRESS>;
		}
		#endregion  基本方法
		#region  扩展方法

        /// <summary>
        /// 地址初始化加载数据
        /// </summary>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public DataSet Address_Init(string UserCode)
        {
            // A new concrete data access object per call. The user code goes through as given.
            return new SQLServerDAL.V_CUSTOMER_ADDRESS().Address_Init(UserCode);
        }

        /// <summary>
        /// 查询地址
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public SqlDataReader GetModel(Model.V_CUSTOMER_ADDRESS model)
        {
            // Overloads GetModel by argument type: an int id uses dal and returns a model, while a
            // model argument returns a SqlDataReader. The reader stays open until the caller
            // closes or disposes it, and keeps its connection in use until then.
            return new SQLServerDAL.V_CUSTOMER_ADDRESS().GetModel(model);
        }

        /// <summary>
        /// 查询用户地址
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="fldSort"></param>
        /// <param name="sort"></param>
        /// <param name="strCondition"></param>
        /// <param name="pageCount"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public DataSet UserManage_address(string tablename, string fieldName, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // Table and field names are handed to the data layer unchanged. The page count and
            // total count come back through the out parameters.
            return new SQLServerDAL.V_CUSTOMER_ADDRESS().UserManage_address(tablename, fieldName, pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count);
        }

        public DataSet GetCustomerReceiveAddressByCustomerId(string customerId)
        {
            // The customer id is passed as a string, and the DataSet comes back as the data layer
            // built it.
            return new SQLServerDAL.V_CUSTOMER_ADDRESS().GetCustomerReceiveAddressByCustomerId(customerId);
        }

        /// <summary>
        /// 删除用户地址表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Address_Del(int id)
        {
            // Returns the concrete data layer's bool as it is, with no further check here.
            return new SQLServerDAL.V_CUSTOMER_ADDRESS().Address_Del(id);
        }
		#endregion  扩展方法

    }
}
