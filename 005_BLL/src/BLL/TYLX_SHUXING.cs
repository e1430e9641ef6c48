/*
 * Business-layer front for category-attribute rows that forwards most calls to an
 * IDAL.ITYLX_SHUXING from the DataAccess factory. Deletion is keyed by the pair LXID and SXID,
 * while Exists and GetModel take a single ID. Batch overloads make one data-layer call per item
 * and discard the results. The two DataTable queries at the end skip the factory field and create
 * a fresh SQLServerDAL.TYLX_SHUXING on each call.
 */
using System.Collections.Generic;
using System.Data;
using System.Web;
using DBUtility;
using System.Data.SqlClient;
using Model;
using DALFactory;
using IDAL;
using CacheDependencyFactory;
using System.Web.Caching;
using SQLServerDAL;


namespace BLL
{
    //TYLX_SXDY
    /// <summary>
    /// 分类属性定义表
    /// </summary>
    public class TYLX_SHUXING
    {
        /// <summary>
        /// Shared by every member except GetTYLXPropertyData and GetSXList, which use their own
        /// concrete data object.
        /// </summary>
        private readonly IDAL.ITYLX_SHUXING dal = DataAccess.CreateTYLX_SHUXING();

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public TYLX_SHUXING()
        {}
        #endregion
        
        #region 增加
        
        /// <summary>
        /// 增加一条记录
        /// </summary>
        public int Add(Model.TYLX_SHUXING model)
        {
            return dal.Add(model);
        }


        /// <summary>
        /// 向数据表里批量增加记录
        /// </summary>
        /// <param name="l"></param>
        public void Add(List<Model.TYLX_SHUXING> l)
        {
            foreach (Model.TYLX_SHUXING model in l)
            {
                dal.Add(model);
            }
        }
        #endregion
        
        #region 更改
        
        /// <summary>
        /// 更改一行记录1
        /// </summary>
        public bool Update(Model.TYLX_SHUXING model)
        {
          return dal.Update(model);
        }

        /// <summary>
        /// 更新一个List数据表里批量批量更新
        /// </summary>
        /// <param name="l"></param>
        public void Update(List<Model.TYLX_SHUXING> l)
        {
            foreach (Model.TYLX_SHUXING model in l)
            {
                dal.Update(model);
            }
        }
        #endregion
        
        #region 删除
        
        /// <summary>
        /// 根据主键id删除表里的一条数据记录
        /// </summary>
        /// <param name="LXID"></param>
        /// <param name="SXID"></param>
        public bool Delete(int LXID, int SXID)
        {
            return dal.Delete(LXID, SXID);
        }

        /// <summary>
        /// 删除一个List列表的记录
        /// </summary>
        /// <param name="l"></param>
        public void Delete(List<Model.TYLX_SHUXING> l)
        {
            foreach (Model.TYLX_SHUXING model in l)
            {
                // Only the LXID and SXID of each model are used; its other fields do not affect
                // which row is deleted.
                dal.Delete(model.LXID, model.SXID);
            }
        }
        #endregion
        
        #region 获取单条数据
        
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ID)
        {
            return dal.Exists(ID);
        }

        /// <summary>
        /// 根据表中的所有行的内容构造实体(强类型得到实体)
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public Model.TYLX_SHUXING GetModel(int ID)
        {
            return dal.GetModel(ID);
        }
        #endregion
        
        #region 获取List
        /// <summary>
        /// 获取全部记录
        /// </summary>
        /// <returns></returns>
        public List<Model.TYLX_SHUXING> GetAllList()
        {
            // The as cast gives null rather than an exception if the data layer returns another
            // collection type.
            return dal.GetList() as List<Model.TYLX_SHUXING>;
        }

        /// <summary>
        /// 分页获取记录总数(最好每页20条)
        /// </summary>
        /// <param name="strCondition"></param>
        /// <returns></returns>
        public List<Model.TYLX_SHUXING> GetList(int pageSize, int pageIndex, string fldSort,bool Sort,string strCondition, out int pageCount, out int Counts)
        {
            // The data layer sets pageCount and Counts, and they pass straight back through the
            // out parameters.
            return dal.GetList(pageSize, pageIndex, fldSort,Sort, strCondition, out pageCount, out Counts) as List<Model.TYLX_SHUXING>;
        }
        #endregion

        /// <summary>
        /// 根据类型编码取得对应属性
        /// </summary>
        public DataTable GetTYLXPropertyData(int LXID)
        {
            // A new concrete data object is made on each call, separate from the dal field, and
            // the query is called on the SQL Server class directly rather than through the
            // interface.
            SQLServerDAL.TYLX_SHUXING tlxda = new SQLServerDAL.TYLX_SHUXING();
            return tlxda.GetTYLXPropertyData(LXID);
        }

        /// <summary>
        /// 查询属性列表
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable GetSXList(string sql)
        {
            SQLServerDAL.TYLX_SHUXING tlxda = new SQLServerDAL.TYLX_SHUXING();
            // The sql text is handed on unchanged, so the caller builds the whole query and
            // decides its content.
            return tlxda.GetSXList(sql);
        }
    }
}
