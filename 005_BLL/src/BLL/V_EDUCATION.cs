/*
 * Thin wrapper over the V_EDUCATION data layer, keyed by the string DM. Each call is forwarded to
 * a DAL object that the factory creates once per instance, with no caching and no checks. The list
 * overloads call the single-record method for each item and discard each result.
 */
using System.Collections.Generic;
namespace BLL
{
    /// <summary>
    /// V_EDUCATION
    /// </summary>
    public class V_EDUCATION
    {
        private readonly IDAL.IV_EDUCATION dal = DALFactory.DataAccess.CreateV_EDUCATION();     

        public V_EDUCATION()
        { }



        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.V_EDUCATION model)
        {
			return dal.Add(model);
        }


        public void Add(List<Model.V_EDUCATION> l)
        {
            // An exception from the DAL stops the loop, and items before it have already been
            // passed on.
            foreach (Model.V_EDUCATION o in l)
                dal.Add(o);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.V_EDUCATION model)
        {
			return dal.Update(model);
        }

        public void Update(List<Model.V_EDUCATION> l)
        {
            foreach (Model.V_EDUCATION o in l)
                dal.Update(o);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DM)
        {
			return dal.Delete(DM);
        }

        public void Delete(List<string> l)
        {
            // Each key is deleted separately, and a failed delete is not reported to the caller.
            foreach (string o in l)
                dal.Delete(o);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DM)
        {
            return dal.Exists(DM);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.V_EDUCATION GetModel(string DM)
        {			
			return dal.GetModel(DM);
        }

        public List<Model.V_EDUCATION> GetAllList()
        {
            // The `as` cast gives null, not an exception, if the DAL returns a collection of
            // another type.
            return dal.GetList() as List<Model.V_EDUCATION>;
        }

        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public List<Model.V_EDUCATION> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            // Sorting and paging go straight to the DAL, and pageCount and Counts come back
            // through its out parameters.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.V_EDUCATION>;
        }
    }
}
