/*
 * Business-layer class for RECORDQUESTION records keyed by an int ID, forwarding each call to a
 * data-access object created by DALFactory with no caching or extra logic.
 */
using System.Collections.Generic;
using DALFactory;
using IDAL;

namespace BLL
{
    /// <summary>
	/// RECORDQUESTION
	///</summary>
	public class RECORDQUESTION
    {
        /// <summary>
        /// One data-access object per instance; every method here delegates to it.
        /// </summary>
        private readonly IRECORDQUESTION dal = DALFactory.DataAccess.CreateRECORDQUESTION();
        public RECORDQUESTION()
		{}
		#region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.RECORDQUESTION model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// Items are added one by one in list order; per-item results are discarded and a null list
        /// throws.
        /// </summary>
        public void Add(List<Model.RECORDQUESTION> l)
        {
            foreach (var item in l)
            {
                dal.Add(item);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.RECORDQUESTION model)
        {
            return dal.Update(model);
        }
        public void Update(List<Model.RECORDQUESTION> l)
        {
            foreach (var item in l)
            {
                dal.Update(item);
            }
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {

            return dal.Delete(ID);
        }

        /// <summary>
        /// Deletes run in list order and ignore whether each ID existed.
        /// </summary>
        public void Delete(List<int> l)
        {
            foreach (var item in l)
            {
                dal.Delete(item);
            }
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ID)
        {
            return dal.Exists(ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.RECORDQUESTION GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.RECORDQUESTION> GetAllList()
        {
            return dal.GetList() as List<Model.RECORDQUESTION>;
        }
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        public List<Model.RECORDQUESTION> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            // pageCount and Counts are taken straight from the data layer's out values.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.RECORDQUESTION>;
        }
        #endregion

    }
}
