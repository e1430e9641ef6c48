/*
 * Business layer for product picture rows with no caching: every method hands its arguments to a
 * SQLServerDAL.COMMODITY_PIC created with the instance and returns what comes back. The batch Add,
 * Update and Delete loop over their lists one row at a time and discard per-row results, so
 * callers cannot tell which rows failed. GetCount and GetAllList are built on the generic
 * GetDataSet and GetList calls with null filters.
 */
namespace BLL
{
    /// <summary>
    /// 商品图片表
    /// </summary>
    public class COMMODITY_PIC
    {
        /// <summary>
        /// Created directly rather than through DALFactory, so this class always uses the SQL
        /// Server implementation.
        /// </summary>
        private readonly SQLServerDAL.COMMODITY_PIC dal = new SQLServerDAL.COMMODITY_PIC();
        public COMMODITY_PIC() { }

        #region  方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.COMMODITY_PIC model)
        {
            int reruslt = dal.Add(model);
            return reruslt;
        }
        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(System.Collections.Generic.List<Model.COMMODITY_PIC> l)
        {
            // A null list throws from foreach; an empty one does nothing.
            foreach (Model.COMMODITY_PIC model in l) dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.COMMODITY_PIC model)
        {
            bool reruslt = dal.Update(model);
            return reruslt;
        }
        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(System.Collections.Generic.List<Model.COMMODITY_PIC> l)
        {
            foreach (Model.COMMODITY_PIC model in l)
            {
                // The result is discarded, and a failed update does not stop the loop.
                bool reruslt = dal.Update(model);
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int CP_ID)
        {

            bool reruslt = dal.Delete(CP_ID);
            return reruslt;
        }
        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(System.Collections.Generic.List<int> l)
        {
            foreach (int CP_ID in l)
            {
                bool reruslt = dal.Delete(CP_ID);
            }
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int CP_ID)
        {
            bool reruslt = dal.Exists(CP_ID);
            return reruslt;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.COMMODITY_PIC GetModel(int CP_ID)
        {
            Model.COMMODITY_PIC reruslt = dal.GetModel(CP_ID);
            return reruslt;
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetCount()
        {
            // Asks the data layer for a count(*) projection with no condition or ordering. The
            // scalar is read from the first column of the first row of the first table, so a
            // result with no rows would throw on Rows[0].
            System.Data.DataSet ds = dal.GetDataSet("count(*)", null, null);
            return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.List<Model.COMMODITY_PIC> GetList(string strWhat, string strWhere, string strOrderby)
        {
            // The as cast yields null if the data layer returns another collection type.
            return dal.GetList(strWhat, strWhere, strOrderby) as System.Collections.Generic.List<Model.COMMODITY_PIC>;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public System.Collections.Generic.List<Model.COMMODITY_PIC> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as System.Collections.Generic.List<Model.COMMODITY_PIC>;
        }
        public System.Data.DataSet GetPicList(int pageSize, int pageIndex, string tabname, string fldname, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            // Unlike GetList, this returns a raw DataSet and also takes a table name and field
            // list, both passed through unchanged.
            return dal.GetPicList(pageSize, pageIndex, tabname, fldname, fldSort, Sort, strCondition, out pageCount, out Counts);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.List<Model.COMMODITY_PIC> GetAllList()
        {
            // Reuses the three-argument GetList with every argument null, so what an unfiltered
            // read returns is decided by the data layer.
            return GetList(null, null, null);
        }

        /// <summary>
        /// 检查图片是否已经存在
        /// </summary>
        /// <param name="spdm">序号</param>
        /// <returns></returns>
        public bool CheckDefaultExists(string spdm)
        {
            return dal.CheckDefaultExists(spdm);
        }


        /// <summary>
        /// 检查图片是否已经存在
        /// </summary>
        /// <param name="spdm">序号</param>
        /// <returns></returns>
        public bool CheckDefaultExists(string spdm, string colorCode)
        {
            // Differs from the one-argument overload only by also passing a colour code; the
            // answer comes wholly from the data layer.
            return dal.CheckDefaultExists(spdm, colorCode);
        }


        /// <summary>
        /// 检查图片是否已经存在
        /// </summary>
        /// <param name="spdm">序号</param>
        /// <returns></returns>
        public bool CheckColorPicExists(string spdm, string ggdm)
        {
            // Checks by spdm and ggdm rather than a colour code, again forwarding to the data
            // layer.
            return dal.CheckColorPicExists(spdm, ggdm);
        }
        #endregion  成员方法

    }
}
