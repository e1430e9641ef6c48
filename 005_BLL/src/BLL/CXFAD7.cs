/*
 * Passes CXFAD7 records between callers and the data layer without adding rules of its own. Each
 * data method forwards its arguments to one ICXFAD7 object built by the DataAccess factory and
 * returns that object's result unchanged. The list overloads call the single-item methods of the
 * same object in a loop. Condition searches and status updates also go to this object, so the
 * factory alone decides which query code runs.
 */
using System; 
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient; 
using IDAL;
using DBUtility;
using DALFactory;
namespace BLL
{ 
	/// <summary>
	/// 业务逻辑类CXFAD7 的摘要说明。
	/// </summary>
	public class CXFAD7
	{
		/// <summary>
		/// Created by DataAccess.CreateCXFAD7 when the instance is constructed, and shared by all
		/// methods of that instance.
		/// </summary>
		private readonly ICXFAD7 dal = DataAccess.CreateCXFAD7();
		public CXFAD7()
		{}
		#region  BasicMethod

		/// <summary>
		/// /// 增加一条数据
		/// </summary>
		public string Add(Model.CXFAD7 model)
		{
			string strReturn = dal.Add(model);
			return strReturn;
		}

		/// <summary>
		/// Applies each model in list order and discards every per-item result. The loop stops at
		/// the first exception, and items already added are not undone here.
		/// </summary>
		public void Add(List<Model.CXFAD7> l)
		{
			foreach(Model.CXFAD7 model in l){
				dal.Add(model);
			}
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CXFAD7 model)
		{
			bool b = dal.Update(model);
			return b;
		}

		public void Update(List<Model.CXFAD7> l)
		{
			foreach(Model.CXFAD7 model in l){
				dal.Update(model);
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DJBH)
		{
			
			return dal.Delete(DJBH);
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
		public bool Exists(string DJBH)
		{
			return dal.Exists(DJBH);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CXFAD7 GetModel(string DJBH)
		{
			
			return dal.GetModel(DJBH);
		}
			
		/// <summary>
		/// 得到数据列表
		/// </summary>
		public List<Model.CXFAD7> GetAllList()
		{
			return dal.GetList() as List<Model.CXFAD7>;
		}

		public List<Model.CXFAD7> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
			return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.CXFAD7>;
		}

		#endregion  BasicMethod
		public DataSet GetListByCondition(string table, string djbh, DateTime sdate, DateTime edate, int status)
		{
			return dal.GetListByCondition(table, djbh, sdate, edate, status);
		}
		public int UpdateCXFAD7Status(string djbh,string operate)
		{
			return dal.UpdateCXFAD7Status(djbh,operate);
		}

	} 
}
