using System.Data;
using System.Collections.Generic;
using IDAL;
using DALFactory;

namespace BLL
{
	/// <summary>
	/// TYLX
	/// </summary>
	public class TYLX
	{
		/// <summary>
		/// Unlike AUTOPROP5, this class has no cache, so every call goes straight to dal.
		/// </summary>
		private readonly ITYLX dal = DataAccess.CreateTYLX();
		public TYLX()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TYLX model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 批量添加数据
		/// <summary>
		public void Add(List<Model.TYLX> l)
		{
            // Each item is its own dal call; an exception stops the loop with earlier items
            // already passed to dal.
            foreach (Model.TYLX i in l)
				dal.Add(i);
		}
		/// <summary>
		/// 修改一条数据
		/// </summary>
		public bool Update(Model.TYLX model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 批量数据更新
		/// <summary>
		public void Update(List<Model.TYLX> l)
		{
            // The per-item bool is discarded, so callers cannot tell which rows updated.
            foreach (Model.TYLX i in l)
				dal.Update(i);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int LXID)
		{
			
			return dal.Delete(LXID);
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
		public bool Exists(int LXID)
		{
			return dal.Exists(LXID);
		}

		
		/// <summary>
		/// 得到数据对象
		/// </summary>
		public Model.TYLX GetModel(int LXID)
		{
			
			return dal.GetModel(LXID);
		}

		/// <summary>
		/// 获得数据列表
		/// <summary>
		public List<Model.TYLX> GetAllList()
		{
            // The as cast yields null if dal.GetList returns anything other than a
            // List<Model.TYLX>.
            return dal.GetList() as List<Model.TYLX>;
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.TYLX> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
			return dal.GetList(pageSize,pageIndex,fldSort,Sort,strCondition,out pageCount,out Counts) as List<Model.TYLX>;
		}
		#endregion  基本方法
		#region  扩展方法

        /// <summary>
        /// 获取体型类型
        /// </summary>
        /// <param name="LXID"></param>
        /// <returns></returns>
        public DataTable GetDataTable_TYLX(int LXID)
        {
            // Goes to SQLServerDAL.TYLX directly rather than through the factory-created dal.
            return new SQLServerDAL.TYLX().GetDataTable_TYLX(LXID);
        }
		#endregion  扩展方法
	}
}
