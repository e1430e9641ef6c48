/*
 * Passes TiChenApply operations from the business layer to data access with no caching. Basic
 * CRUD, counting and list calls use the factory-made ITiChenApply. Dataset queries, apply
 * generation, auditing and deletion by SQL string each build a new SQLServerDAL.TiChenApply and
 * pass their arguments through unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL;
using DALFactory;
using Model;

namespace BLL
{
	/// <summary>
	/// TiChenApply
	/// </summary>
	public class TiChenApply
	{
		/// <summary>
		/// Built once per instance by the DataAccess factory. The dataset and SQL-string methods
		/// below do not use it.
		/// </summary>
		private readonly ITiChenApply dal = DataAccess.CreateTiChenApply();
		public TiChenApply()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TiChenApply model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 批量添加数据
		/// <summary>
		public void Add(List<Model.TiChenApply> l)
		{
            // Each item is sent separately with its result ignored. A throw partway leaves earlier
            // items already sent.
            foreach (Model.TiChenApply i in l)
				dal.Add(i);
		}
		/// <summary>
		/// 修改一条数据
		/// </summary>
		public bool Update(Model.TiChenApply model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 批量数据更新
		/// <summary>
		public void Update(List<Model.TiChenApply> l)
		{
            foreach (Model.TiChenApply i in l)
				dal.Update(i);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int App_ID)
		{
			
			return dal.Delete(App_ID);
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
		public bool Exists(int App_ID)
		{
			return dal.Exists(App_ID);
		}

		
		/// <summary>
		/// 得到数据对象
		/// </summary>
		public Model.TiChenApply GetModel(int App_ID)
		{
			
			return dal.GetModel(App_ID);
		}
		/// <summary>
		/// 返回记录条数
		/// </summary>
		public int GetCount()
		{
			// Asks dal for a dataset with "count(*)" as the selected expression and no filter or
			// order. The count is then read from the first cell of the first row of the first
			// table.
			DataSet DS =dal.GetDataSet("count(*)",null,null);
			return Convert.ToInt32(DS.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.TiChenApply> GetList(string strWhat,string strWhere,string strOrderby)
		{
			return dal.GetList(strWhat,strWhere,strOrderby) as List<Model.TiChenApply>;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.TiChenApply> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
			return dal.GetList(pageSize,pageIndex,fldSort,Sort,strCondition,out pageCount,out Counts) as List<Model.TiChenApply>;
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public List<Model.TiChenApply> GetAllList()
		{
			// The null arguments pick the three-string overload, so the list has no filter and no
			// ordering.
			return GetList(null,null,null);
		}

		public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)
		{
			// A new concrete data access object is created on every call instead of reusing dal.
			SQLServerDAL.TiChenApply DAL=new SQLServerDAL.TiChenApply();
			return DAL.GetDataSet(strWhat,strWhere,strOrderby);
		}
		
		public DataSet GetDataSet(string strsql)
		{
			SQLServerDAL.TiChenApply DAL=new SQLServerDAL.TiChenApply();
			return DAL.GetDataSet(strsql);
		}

		public bool GenerateApply(Model.TiChenApply apply, DataSet ds)
		{
			SQLServerDAL.TiChenApply DAL=new SQLServerDAL.TiChenApply();
			return DAL.GenerateApply(apply,ds);
		}

		/// <summary>
		/// The SQL text goes to the data layer as given, and the returned int is passed back
		/// unchanged.
		/// </summary>
		public int AuditApply(string strSql)
		{
			SQLServerDAL.TiChenApply DAL=new SQLServerDAL.TiChenApply();
			return DAL.AuditApply(strSql);
		}
		#endregion  基本方法
		#region  其他方法
		public void DeleteApply(string strSql)
		{
			SQLServerDAL.TiChenApply DAL=new SQLServerDAL.TiChenApply();
			DAL.DeleteApply(strSql);
		}
		#endregion  其他方法
	}
}
