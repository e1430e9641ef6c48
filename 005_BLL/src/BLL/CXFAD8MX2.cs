/*
 * Passes CXFAD8MX2 records between callers and the data layer with no caching and no extra rules.
 * The basic add, update, delete, exists and fetch calls all go through one interface instance that
 * DataAccess builds once per BLL object. The gift, present and document-number lookups instead
 * build a new SQLServerDAL.CXFAD8MX2 on each call. The batch methods loop over the single-record
 * data-layer calls in list order.
 */
using System.Data;
using System.Collections.Generic;
using IDAL;
using DALFactory;
using Model;
using SQLServerDAL;
namespace BLL
{
	/// <summary>
	/// CXFAD8MX2
	/// </summary>
	public class CXFAD8MX2
	{
		/// <summary>
		/// Created once per BLL instance by the factory, and shared by every basic method below.
		/// </summary>
		private readonly ICXFAD8MX2 dal=DataAccess.CreateCXFAD8MX2();
		public CXFAD8MX2()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.CXFAD8MX2 model)
		{
            int result = dal.Add(model);						
			return result;
		}
        /// <summary>
        /// 批量添加数据
        /// </summary>
        public void Add(List<Model.CXFAD8MX2> l)
        {
            // Items are added one at a time in list order and each returned value is dropped. A
            // null list throws NullReferenceException at the foreach.
            foreach (Model.CXFAD8MX2 model in l)
            {
                dal.Add(model);          
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CXFAD8MX2 model)
		{
            bool result = dal.Update(model);					
            return result;
		}
        /// <summary>
        /// 批量更新数据
        /// </summary>
        public void Update(List<Model.CXFAD8MX2> l)
        {
            // Updates run one by one in list order, and the caller gets no per-item outcome.
            bool result;
            foreach (Model.CXFAD8MX2 model in l)
            {
                result = dal.Update(model);
            }

        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
        public bool Delete(string MXBH,string SPDM )
		{
			
			// The row is addressed by the pair MXBH and SPDM together. The data layer's bool is
			// returned unchanged.
			bool result = dal.Delete(MXBH ,SPDM);			
			return result;
		}
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(List<int> l)
        {
        }
		 /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MXBH)
		{
            return dal.Exists(MXBH);
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CXFAD8MX2 GetModel(int MXBH)
		{
            Model.CXFAD8MX2 model = dal.GetModel(MXBH);

            return model;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.CXFAD8MX2> GetAllList()
		{
            // The as cast yields null instead of throwing if the data layer returns a list of some
            // other runtime type.
            return dal.GetList() as List<Model.CXFAD8MX2>;
        }
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public List<Model.CXFAD8MX2> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            // pageCount and Counts are filled by the data layer, not computed here. The as cast
            // gives null for any other list type.
            List<Model.CXFAD8MX2> l = dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.CXFAD8MX2>;
            return l;
		}
		#endregion  基本方法

        /// <summary>
        /// 获取搭配销售赠送的商品数量
        /// </summary>
        /// <param name="BPD_ID"></param>
        /// <returns></returns>
        public List<Model.CXFAD8MX2> GetGift(int BPD_ID)
        {
            // Uses the concrete SQL Server class rather than the factory-built dal, with a new
            // instance made on each call and not kept.
            SQLServerDAL.CXFAD8MX2 q = new SQLServerDAL.CXFAD8MX2();
            return q.GetGift(BPD_ID) as List<Model.CXFAD8MX2>;
        }
        /// <summary>
        /// 根据促销单号获取搭配销售赠送的商品数量
        /// </summary>
        /// <param name="CXDH"></param>
        /// <returns></returns>
        public List<Model.CXFAD8MX2> GetGift(string CXDH)
        {
            SQLServerDAL.CXFAD8MX2 q = new SQLServerDAL.CXFAD8MX2();
            return q.GetGift(CXDH) as List<Model.CXFAD8MX2>;
        }
        /// <summary>
        /// 根据单据编码查询促销赠品
        /// </summary>
        /// <param name="DJBH"></param>
        /// <returns></returns>
        public DataSet GetPresentByDJBH(string DJBH)
        {
            // Returns the data layer's DataSet as is, with no mapping to model objects.
            SQLServerDAL.CXFAD8MX2 q = new SQLServerDAL.CXFAD8MX2();
            return q.GetPresentByDJBH(DJBH);
        }
        /// <summary>
        /// The string-keyed overload also goes straight to the concrete class and returns a raw
        /// DataSet, unlike the model-list GetList above.
        /// </summary>
        public DataSet GetList(string djbh)
        {
            SQLServerDAL.CXFAD8MX2 q = new SQLServerDAL.CXFAD8MX2();
            return q.GetList(djbh); 
        }
	}
}
