/*
 * Thin business wrapper over the SXMX data layer. Each call is forwarded to a DAL object that the
 * factory builds once per instance, with no caching and no checks of its own. The list overloads
 * loop over the single-record calls and discard each result, so a caller cannot tell which items
 * failed.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
namespace BLL
{
    /// <summary>
    /// SXMX
    /// </summary>
    public class SXMX
    {
        private readonly IDAL.ISXMX dal = DALFactory.DataAccess.CreateSXMX();

        public SXMX()
        { }

        public int Add(Model.SXMX model)
        {
            return dal.Add(model);
        }

        public void Add(List<Model.SXMX> l)
        {
            // An exception from the DAL stops the loop, and items before it have already been
            // passed on.
            foreach (Model.SXMX o in l)
                dal.Add(o);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.SXMX model)
        {
            return dal.Update(model);
        }

        public void Update(List<Model.SXMX> l)
        {
            foreach (Model.SXMX o in l)
                dal.Update(o);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int mxID)
        {
            return dal.Delete(mxID);
        }

        public void Delete(List<int> l)
        {
            foreach (int o in l)
                dal.Delete(o);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int mxID)
        {
            return dal.Exists(mxID);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.SXMX GetModel(int mxID)
        {			
			return dal.GetModel(mxID);
        }

        public List<Model.SXMX> GetAllList()
        {
            // The `as` cast yields null rather than throwing if the DAL returns a collection of
            // another type.
            return dal.GetList() as List<Model.SXMX>;
        }

        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public List<Model.SXMX> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            // Sorting and paging are left to the DAL, and pageCount and Counts come back through
            // its out parameters.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.SXMX>;
        }

        public bool Add(string sxid, string tablename, string sxzcode)
        {
            // Goes straight to the SQL Server class rather than the factory-made dal, so this
            // overload is tied to that implementation.
            return new SQLServerDAL.SXMX().Add(sxid, tablename, sxzcode); ;
        }
    }
}
