/*
 * Business-layer wrapper for Model.WEBEDITORAD records keyed by int SX_ID. The basic methods
 * forward to the factory-made IWEBEDITORAD. The two GetList overloads that take a table name build
 * a SQLServerDAL.WEBEDITORAD directly, so they use that class whatever the factory returns.
 */
using System.Collections.Generic;
using System.Data;
using Model;
using IDAL;
using DALFactory;
namespace BLL
{
    public class WEBEDITORAD
    {
        /// <summary>
        /// One data-access object is shared by all basic methods of an instance.
        /// </summary>
        private readonly IWEBEDITORAD dal = DataAccess.CreateWEBEDITORAD();
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.WEBEDITORAD model)
        {
            // The int from the data layer is passed back unchanged.
            return dal.Add(model);
        }

        /// <summary>
        /// 增加多条数据
        /// </summary>
        public void Add(List<Model.WEBEDITORAD> l)
        {
            // Records are added in list order, and each int result is dropped.
            foreach (Model.WEBEDITORAD model in l)
            {
                dal.Add(model);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.WEBEDITORAD model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 更新多条数据
        /// </summary>
        public void Update(List<Model.WEBEDITORAD> l)
        {
            foreach (Model.WEBEDITORAD model in l)
            {
                // Each bool result is dropped, so this overload reports no per-record outcome.
                dal.Update(model);
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int SX_ID)
        {

            return dal.Delete(SX_ID);
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        public void Delete(List<int> l)
        {
            // Ids are deleted one call at a time; an empty list makes no calls.
            foreach (int SX_ID in l)
            {
                dal.Delete(SX_ID);
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int SX_ID)
        {
            return dal.Exists(SX_ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.WEBEDITORAD GetModel(int SX_ID)
        {
            return dal.GetModel(SX_ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.WEBEDITORAD> GetAllList()
        {
            return dal.GetList() as List<Model.WEBEDITORAD>;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.WEBEDITORAD> GetList(string tablename)
        {
            // A new SQLServerDAL.WEBEDITORAD is made on each call instead of using dal; the
            // as-cast gives null when the result is not a List<Model.WEBEDITORAD>.
            return new SQLServerDAL.WEBEDITORAD().GetList(tablename) as List<Model.WEBEDITORAD>;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.WEBEDITORAD> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.WEBEDITORAD>;
        }
        #endregion  BasicMethod
        
        /// <summary>
        /// 获得分页查询结果集
        /// </summary>
        public DataTable GetList(string tablename, string fieldname, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // This overload returns a DataTable rather than models, because tablename and
            // fieldname choose the source; pageCount and count are filled by that call.
            return new SQLServerDAL.WEBEDITORAD().GetList(tablename, fieldname, pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count);
        }
    }
}
