/*
 * Business layer for credit card type rows that forwards each call to the data-access object from
 * DALFactory, without caching or validation. Single writes return the data layer's result, while
 * the batch methods loop per row and drop each result.
 */
namespace BLL
{
    /// <summary>
    /// 信用卡类型
    /// </summary>
    public class CREDITTYPE
    {
        /// <summary>
        /// Chosen by the factory, so the concrete database layer can change without touching this
        /// class.
        /// </summary>
        private readonly IDAL.ICREDITTYPE dal = DALFactory.DataAccess.CreateCREDITTYPE();
        #region  方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.CREDITTYPE model)
        {
            int reruslt = dal.Add(model);
            return reruslt;
        }
        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(System.Collections.Generic.List<Model.CREDITTYPE> l)
        {
            // A null list throws from foreach; an empty one does nothing.
            foreach (Model.CREDITTYPE model in l) dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CREDITTYPE model)
        {
            bool reruslt = dal.Update(model);
            return reruslt;
        }
        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(System.Collections.Generic.List<Model.CREDITTYPE> l)
        {
            foreach (Model.CREDITTYPE model in l)
            {
                // The result is discarded, and a failed update does not stop the loop.
                bool reruslt = dal.Update(model);
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int CREDITTYPE_ID)
        {

            bool reruslt = dal.Delete(CREDITTYPE_ID);
            return reruslt;
        }
        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(System.Collections.Generic.List<int> l)
        {
            foreach (int CREDITTYPE_ID in l)
            {
                bool reruslt = dal.Delete(CREDITTYPE_ID);
            }
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int CREDITTYPE_ID)
        {
            return dal.Exists(CREDITTYPE_ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CREDITTYPE GetModel(int CREDITTYPE_ID)
        {
            return dal.GetModel(CREDITTYPE_ID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.List<Model.CREDITTYPE> GetAllList()
        {
            // The as cast yields null if the data layer returns a collection other than
            // List<Model.CREDITTYPE>.
            return dal.GetList() as System.Collections.Generic.List<Model.CREDITTYPE>;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public System.Collections.Generic.List<Model.CREDITTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            // pageCount and Counts are filled by the data layer; nothing here checks pageSize or
            // pageIndex.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as System.Collections.Generic.List<Model.CREDITTYPE>;
        }
        #endregion  成员方法
    }
}
