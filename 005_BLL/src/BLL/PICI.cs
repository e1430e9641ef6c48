/*
 * Business layer for PICI records, keyed by PCH_ID, that passes each call straight to a
 * data-access object with no caching and no checks of its own. Most members use the factory-made
 * dal. The two- and three-string lookups instead build a new SQLServerDAL.PICI on every call.
 * Batch methods ignore per-item results and return nothing.
 */
using System.Collections.Generic;
namespace BLL
{
    /// <summary>
    /// PICI
    /// </summary>
    public class PICI
    {
        /// <summary>
        /// Data-access implementation chosen by DALFactory and used by the basic members.
        /// </summary>
        private readonly IDAL.IPICI dal = DALFactory.DataAccess.CreatePICI();
        public PICI()
        { }
        #region  BasicMethod



        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.PICI model)
        {
            return dal.Add(model);
        }
        public void Add(List<Model.PICI> l)
        {
            // Items are written in order, and a failed insert does not stop the rest. A null list
            // throws NullReferenceException.
            foreach (Model.PICI model in l)
            {
                dal.Add(model);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.PICI model)
        {
            return dal.Update(model);
        }
        public void Update(List<Model.PICI> l)
        {
            // Each update's bool result is dropped, so callers cannot tell which items changed.
            foreach (Model.PICI model in l)
            {
                dal.Update(model);
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string PCH_ID)
        {
            return dal.Delete(PCH_ID);
        }
        public void Delete(List<string> l)
        {
            foreach (string item in l)
            {
                // Deletes run one by one and their results are not collected.
                dal.Delete(item);
            }
        }

        public bool Exists(string PCH_ID)
        {
            return dal.Exists(PCH_ID);
        }

        public Model.PICI GetModel(string PCH_ID)
        {
            return dal.GetModel(PCH_ID);
        }

        public List<Model.PICI> GetAllList()
        {
            // The as cast gives null if the data layer's list is not a List<Model.PICI>.
            return dal.GetList() as List<Model.PICI>;
        }

        public List<Model.PICI> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.PICI>;
        }

        public Model.PICI GetModel(string userCode,string sortField)
        {
            // Creates a fresh SQLServerDAL.PICI for this call, bypassing DALFactory, so this
            // lookup and the two below always use that implementation.
            return new SQLServerDAL.PICI().GetModel(userCode, sortField);
        }
        public List<Model.PICI> GetList(string userCode, string sortField)
        {
            return new SQLServerDAL.PICI().GetList(userCode, sortField);
        }
        public List<Model.PICI> GetList( string start, string end, string sortField  )
        {
            return new SQLServerDAL.PICI().GetList( start,  end,  sortField );
        }
        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
