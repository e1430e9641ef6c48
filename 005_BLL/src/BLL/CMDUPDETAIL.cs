/*
 * Passes each call straight to a SQL Server data object for CMDUPDETAIL rows, with no caching and
 * no checks of its own. Single-row methods return the data layer's result. List methods call the
 * single-row data-layer method once per item and discard each result. The reader and DataSet
 * methods hand back raw ADO.NET objects.
 */
namespace BLL
{
    /// <summary>
    /// CMDUPDETAIL
    /// </summary>
    public class CMDUPDETAIL
    {
        /// <summary>
        /// Built directly rather than through DALFactory, so this class is tied to the SQL Server
        /// data layer and one instance serves all its methods.
        /// </summary>
        private readonly SQLServerDAL.CMDUPDETAIL dal = new SQLServerDAL.CMDUPDETAIL();

        public CMDUPDETAIL()
        { }
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.CMDUPDETAIL model)
        {
            return dal.Add(model);
        }
        public void Add(System.Collections.Generic.List<Model.CMDUPDETAIL> l)
        {
            // Each row goes in through its own dal.Add call; an exception partway stops the loop
            // and rows already passed are not undone here, and a null list throws at the foreach.
            foreach (Model.CMDUPDETAIL obj in l)
                this.dal.Add(obj);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CMDUPDETAIL model)
        {
            return dal.Update(model);
        }

        public void Update(System.Collections.Generic.List<Model.CMDUPDETAIL> l)
        {
            foreach (Model.CMDUPDETAIL obj in l)
                this.dal.Update(obj);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string CUD_ID)
        {
            return dal.Delete(CUD_ID);
        }
        public void Delete(System.Collections.Generic.List<string> l)
        {
            foreach (string key in l)
                this.dal.Delete(key);
        }
        /// <summary>
        /// 得到是否存在
        /// </summary>
        public bool Exists(string CUD_ID, string CUD_CMDCODE)
        {
            return dal.Exists(CUD_ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CMDUPDETAIL GetModel(string CUD_ID)
        {
            return dal.GetModel(CUD_ID);
        }
        /// <summary>
        /// 得到一个对象实体(用资料卡编码获取相关详细定单)
        /// </summary>
        public System.Data.SqlClient.SqlDataReader GetModelList(string CUD_ID)
        {
            // The returned SqlDataReader is handed to the caller, who must close or dispose it.
            return dal.GetModelList(CUD_ID);
        }

        public System.Data.DataSet GetCMDUPDETAIL(string CUD_ID)
        {
            return dal.GetCMDUPDETAIL(CUD_ID);
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.List<Model.CMDUPDETAIL> GetAllList()
        {
            // The 'as' cast gives null instead of throwing if the data layer returns another list
            // type.
            return dal.GetList() as System.Collections.Generic.List<Model.CMDUPDETAIL>;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.List<Model.CMDUPDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            // Paging totals come back through the out parameters straight from the data layer.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as System.Collections.Generic.List<Model.CMDUPDETAIL>;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Data.DataSet GetCMDUPDETAILWithoutColorSize(string CUD_ID)
        {
            return dal.GetCMDUPDETAILWithoutColorSize(CUD_ID);
        }

        #endregion  BasicMethod
    }
}
