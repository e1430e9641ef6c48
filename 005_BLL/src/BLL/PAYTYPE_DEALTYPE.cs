/*
 * Wraps the PAYTYPE_DEALTYPE data class for callers: each method hands its arguments straight to
 * one SQLServerDAL.PAYTYPE_DEALTYPE object created with the instance and returns that object's
 * result unchanged. The list overloads repeat the single Add, Update or Delete call for each
 * element and return nothing, so callers cannot see which items succeeded.
 * P_DealType_GetPayTypeByCode is the one lookup beyond the basic operations, and it returns a raw
 * DataSet.
 */
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Caching; 
using SQLServerDAL;
using CacheDependencyFactory;

namespace BLL
{ 
	/// <summary>
	/// 业务逻辑类PAYTYPE_DEALTYPE 的摘要说明。
	/// </summary>
	public class PAYTYPE_DEALTYPE
	{
		/// <summary>
		/// Created with new rather than through DataAccess, so this class is bound to the SQL
		/// Server data class instead of an interface chosen by a factory.
		/// </summary>
		private readonly SQLServerDAL.PAYTYPE_DEALTYPE dal = new SQLServerDAL.PAYTYPE_DEALTYPE();
		public PAYTYPE_DEALTYPE()
		{}
		#region  BasicMethod

		/// <summary>
		/// /// 增加一条数据
		/// </summary>
		public string Add(Model.PAYTYPE_DEALTYPE model)
		{
			string strReturn = dal.Add(model);
			return strReturn;
		}

		public void Add(List<Model.PAYTYPE_DEALTYPE> l)
		{
			foreach(Model.PAYTYPE_DEALTYPE model in l){
				dal.Add(model);
			}
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.PAYTYPE_DEALTYPE model)
		{
			bool b = dal.Update(model);
			return b;
		}

		public void Update(List<Model.PAYTYPE_DEALTYPE> l)
		{
			foreach(Model.PAYTYPE_DEALTYPE model in l){
				dal.Update(model);
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string PD_PAYTYPECODE)
		{
			
			return dal.Delete(PD_PAYTYPECODE);
		}

		public void Delete(List<string> l)
		{
			foreach(string ii in l){
				dal.Delete(ii);
			}
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string PD_PAYTYPECODE)
		{
			return dal.Exists(PD_PAYTYPECODE);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.PAYTYPE_DEALTYPE GetModel(string PD_PAYTYPECODE)
		{
			return dal.GetModel(PD_PAYTYPECODE);
		}

		/// <summary>
		/// 得到数据列表
		/// </summary>
		public List<Model.PAYTYPE_DEALTYPE> GetAllList()
		{
			// The as cast gives null, not an exception, when the data layer returns an object that
			// is not a List<Model.PAYTYPE_DEALTYPE>.
			return dal.GetList() as List<Model.PAYTYPE_DEALTYPE>;
		}

		public List<Model.PAYTYPE_DEALTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
			return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.PAYTYPE_DEALTYPE>;
		}

		#endregion  BasicMethod
		public DataSet P_DealType_GetPayTypeByCode(string ugcode)
		{
			return dal.P_DealType_GetPayTypeByCode(ugcode);
		    
		}
	} 
}
