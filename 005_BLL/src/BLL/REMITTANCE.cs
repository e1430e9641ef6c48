/*
 * Passes REMITTANCE operations straight to the data-access object, with no caching and no checks
 * of its own. Most calls go through the dal created by DALFactory. The three CheckRepeat overloads
 * instead build a new SQLServerDAL.REMITTANCE on each call. The batch methods discard the per-item
 * results, so a caller cannot tell which rows failed.
 */
using System.Collections.Generic;
using System.Data;
namespace BLL {
	/// <summary>
	/// 业务逻辑类 REMITTANCE 的摘要说明。
	/// </summary>
	public class REMITTANCE {
		private readonly IDAL.IREMITTANCE dal=DALFactory.DataAccess.CreateREMITTANCE();
		public REMITTANCE() { }
		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.REMITTANCE model){
			return dal.Add(model);
		}

		/// <summary>
		/// 获取最大id
		/// </summary>
		public int getMaxId() {
			// Returns the value dal.GetMaxId reports, unchanged.
			return dal.GetMaxId();
		}
        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.REMITTANCE> l){
			// Each item is added on its own; nothing groups the calls, so a failure part-way
			// leaves the earlier rows in place.
			foreach(Model.REMITTANCE model in l){
				dal.Add(model);
			}
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.REMITTANCE model){
			return dal.Update(model);
		}

		/// <summary>
		/// 更新一批数据
		/// </summary>
		public void Update(List<Model.REMITTANCE> l){
			foreach(Model.REMITTANCE model in l){
				dal.Update(model);
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int R_ID){
			return dal.Delete(R_ID);
		}
		/// <summary>
		/// 删除一批数据
		/// </summary>
		public void Delete(List<int> l){
			foreach(int R_ID in l){
				dal.Delete(R_ID);
			}
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int R_ID){
			return dal.Exists(R_ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.REMITTANCE GetModel(int R_ID){
			return dal.GetModel(R_ID);
		}

		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public List<Model.REMITTANCE> GetAllList(){
			// The as cast yields null if dal.GetList returns another list type; GetList below
			// behaves the same way.
			return dal.GetList() as List<Model.REMITTANCE>;
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public List<Model.REMITTANCE> GetList(int pageSize,int pageIndex,string fldSort,bool Sort,string strCondition,out int pageCount,out int Counts){
			return dal.GetList(pageSize,pageIndex,fldSort,Sort,strCondition,out pageCount,out Counts) as List<Model.REMITTANCE>;
		}
	   /// <summary>
	   /// 打款审核，列表页
	   /// </summary>
            public DataSet GetRemittance_List(int startIndex, int pageSize, string where, out int rowCount) {
                // The DataSet and rowCount come from dal unchanged, and startIndex and where are
                // passed through as given.
                return dal.GetRemittance_List(startIndex, pageSize, where,out rowCount);
            }

            /// <summary>
            /// Each overload creates a fresh SQLServerDAL.REMITTANCE rather than using the factory
            /// field. These checks therefore run against the SQL Server implementation, whatever
            /// DALFactory returns.
            /// </summary>
            public bool CheckRepeat(string dealNo, string payType)
            {
                return new SQLServerDAL.REMITTANCE().CheckRepeat(dealNo, payType);
            }
            public bool CheckRepeat(string remittanceId, string dealNo,bool isAdd, string payType)
            {
                return new SQLServerDAL.REMITTANCE().CheckRepeat(remittanceId,dealNo,isAdd, payType);
            }
            /// <summary>
            /// type is an out parameter that the data layer fills alongside the bool result.
            /// </summary>
            public bool CheckRepeat(string dealNo, out string type,string payType)
            {
                return new SQLServerDAL.REMITTANCE().CheckRepeat(dealNo, out type, payType);
            }
		#endregion  成员方法
	}
}
