/*
 * Provides the business-layer operations for SHANGPIN products, keyed by the string SPDM, along
 * with category, comment, search and listing queries, and a second class RETURNNOTE for return
 * notes. The SHANGPIN CRUD methods follow a cache-aside pattern while Caches.EnableCache is on.
 * Reads look up System.Web.HttpRuntime.Cache under keys built from basicKey, fall back to the
 * factory dal, and store results with the SHANGPIN cache dependency; successful writes clear
 * related entries through RemoveCaches. Most remaining methods create a new SQLServerDAL.SHANGPIN
 * per call and return its DataSet, DataTable or scalar uncached. RETURNNOTE forwards every call to
 * a concrete SQLServerDAL.RETURNNOTE without caching.
 */
using System.Collections.Generic;
using System.Data;
namespace BLL {
    /// <summary>
    /// 业务逻辑类 SHANGPIN 。（属于业务逻辑层）
    /// </summary>
    public class SHANGPIN : RemoveCaches {
        /// <summary>
        /// This factory-created dal serves the cached CRUD methods and GetListMULU; the other query
        /// methods build their own SQLServerDAL.SHANGPIN.
        /// </summary>
        private readonly IDAL.ISHANGPIN dal = DALFactory.DataAccess.CreateSHANGPIN();
        public SHANGPIN()
        : base("SHANGPIN_") { }

        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.SHANGPIN model) {
            string result = dal.Add(model);
            // dal.Add returns a string here, and only a non-null result counts as success for
            // invalidation. New rows clear count, max and list entries but no Model or Exists
            // entry.
            if (Caches.EnableCache && result != null) {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.SHANGPIN> l) {
            foreach (Model.SHANGPIN model in l) {
                dal.Add(model);
            }
            // Clears the shared entries once after the loop, whatever each insert returned and
            // even for an empty list.
            if (Caches.EnableCache) {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.SHANGPIN model) {
            bool result = dal.Update(model);
            // A successful update clears only this SPDM's Model entry and the list and count
            // entries; Max and Exists entries are kept.
            if (Caches.EnableCache && result) {
                RemoveModelCache(model.SPDM);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.SHANGPIN> l) {
            foreach (Model.SHANGPIN model in l) {
                bool result = dal.Update(model);
                // Model entries are cleared per row whose update succeeded. The list and count
                // entries below are cleared once whenever caching is on.
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.SPDM);
            }
            if (Caches.EnableCache) {
                RemoveListCache();
                RemoveCountCache();
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string SPDM) {
            bool result = dal.Delete(SPDM);
            // A successful delete clears the Exists and Model entries for this SPDM and every
            // list, max and count entry.
            if (Caches.EnableCache && result) {
                RemoveExistsCache(SPDM);
                RemoveModelCache(SPDM);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(List<string> l) {
            foreach (string SPDM in l) {
                bool result = dal.Delete(SPDM);
                if (Caches.EnableCache && result) {
                    RemoveExistsCache(SPDM);
                    RemoveModelCache(SPDM);
                }
            }
            // Shared entries are cleared once after the loop even if no delete succeeded; per-code
            // entries were cleared only for successful deletes.
            if (Caches.EnableCache) {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string SPDM) {
            if (!Caches.EnableCache)
                return dal.Exists(SPDM);
            // With caching on, a null SPDM throws NullReferenceException at ToString(); with
            // caching off, the null goes straight to dal.Exists. A cached false is non-null, so
            // negative results are also served from cache until 20 idle minutes pass or the
            // dependency fires.
            string key = basicKey + "Exists_" + SPDM.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (bool)System.Web.HttpRuntime.Cache[key];
            bool result = dal.Exists(SPDM);
            System.Web.Caching.AggregateCacheDependency dependencies = CacheDependencyFactory.DependencyFacade.GetSHANGPINCacheDependency();
            Caches.TryAddCache(key, result, dependencies, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.SHANGPIN GetModel(string SPDM) {
            if (!Caches.EnableCache)
                return dal.GetModel(SPDM);
            // Uses the same key scheme as Exists with the tag "Model_". A null model counts as a
            // miss on the next lookup and is fetched from dal again.
            string key = basicKey + "Model_" + SPDM.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (Model.SHANGPIN)System.Web.HttpRuntime.Cache[key];
            Model.SHANGPIN model = dal.GetModel(SPDM);
            System.Web.Caching.AggregateCacheDependency dependencies = CacheDependencyFactory.DependencyFacade.GetSHANGPINCacheDependency();
            Caches.TryAddCache(key, model, dependencies, System.Web.Caching.Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return model;
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public List<Model.SHANGPIN> GetAllList() {
            if (!Caches.EnableCache)
                return dal.GetList() as List<Model.SHANGPIN>;
            string key = basicKey + "List_All";
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (List<Model.SHANGPIN>)System.Web.HttpRuntime.Cache[key];
            // The as cast yields null if dal.GetList returns another list type. This list has no
            // time-based expiry and stays until the dependency fires, RemoveListCache runs, or the
            // cache evicts it.
            List<Model.SHANGPIN> l = dal.GetList() as List<Model.SHANGPIN>;
            System.Web.Caching.AggregateCacheDependency dependencies = CacheDependencyFactory.DependencyFacade.GetSHANGPINCacheDependency();
            Caches.TryAddCache(key, l, dependencies, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return l;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.SHANGPIN> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count) {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.SHANGPIN>;
            // Every argument goes into the key. For example, fldSort "SPDM", sort false, condition
            // "1=1", pageSize 20 and pageIndex 1 give basicKey + "List_SPDM_False_1=1_20_1". The
            // cached PageData carries pageCount and count back out on a hit.
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null) {
                Model.PageData pageData = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = pageData.PageCount;
                count = pageData.Count;
                return (List<Model.SHANGPIN>)pageData.Data;
            }
            List<Model.SHANGPIN> l = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.SHANGPIN>;
            Model.PageData c = new Model.PageData(l, count, pageCount);
            System.Web.Caching.AggregateCacheDependency dependencies = CacheDependencyFactory.DependencyFacade.GetSHANGPINCacheDependency();
            // Pages with index 3 or lower are stored with High priority and outlast
            // Normal-priority later pages when the cache trims.
            if (pageIndex <= 3)
                Caches.TryAddCache(key, c, dependencies, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            else
                Caches.TryAddCache(key, c, dependencies, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return l;
        }

        /// <summary>
        /// 获得商品附件属性
        /// </summary>
        public DataSet GetFJSXVALUE(string SPDM) {
            // From here on most methods create a new SQLServerDAL.SHANGPIN per call and return its
            // result unchanged, with no caching and no cache invalidation.
            return new SQLServerDAL.SHANGPIN().GetFJSXVALUE(SPDM);
        }

        /// <summary>
        /// 获得商品规格
        /// </summary>
        public DataSet GetSPGG1(string SPDM) {
            return new SQLServerDAL.SHANGPIN().GetSPGG1(SPDM);
        }
        public DataSet GetSPGG2(string SPDM) {
            return new SQLServerDAL.SHANGPIN().GetSPGG2(SPDM);
        }

        /// <summary>
        /// 获得商品评论信息
        /// </summary>
        public DataSet GetSPCOMMENT(string SPDM) {
            return new SQLServerDAL.SHANGPIN().GetSPCOMMENT(SPDM);
        }
        public DataSet GetSPCOMMENTList(int pageSize, int pageIndex, string SPDM, out int pageCount, out int count) {
            // pageCount and count are filled by the data layer; unlike GetList, these comment
            // pages are not cached.
            return new SQLServerDAL.SHANGPIN().GetSPCOMMENTList(pageSize, pageIndex, SPDM, out pageCount, out count);
        }

        public DataSet GetSPCOMMODITY_TYPEList() {
            return new SQLServerDAL.SHANGPIN().GetSPCOMMODITY_TYPEList();
        }
        public DataSet GetSPCOMMODITY_TYPEList2() {
            return new SQLServerDAL.SHANGPIN().GetSPCOMMODITY_TYPEList2();
        }
        /// <summary>
        /// This overload passes CT_CODE through to the data layer, where the parameterless overload
        /// above sends no code.
        /// </summary>
        public DataSet GetSPCOMMODITY_TYPEList(int CT_CODE) {
            return new SQLServerDAL.SHANGPIN().GetSPCOMMODITY_TYPEList(CT_CODE);
        }
        public DataSet GetSPCOMMODITY_TYPEList_Order() {
            return new SQLServerDAL.SHANGPIN().GetSPCOMMODITY_TYPEList_Order();
        }
        public DataSet GetSPCOMMODITY_TYPEList_Order(int CT_CODE) {
            return new SQLServerDAL.SHANGPIN().GetSPCOMMODITY_TYPEList_Order(CT_CODE);
        }
        /// <summary>
        /// Category changes go straight to the data layer and clear none of the SHANGPIN cache
        /// entries. Cached product lists and models therefore stay as they were after these calls.
        /// </summary>
        public bool AddSPCOMMODITY_TYPE(int CT_FCODE, string CT_NAME, string CT_NOTE, string CT_FIELD1) {
            return new SQLServerDAL.SHANGPIN().AddSPCOMMODITY_TYPE(CT_FCODE, CT_NAME, CT_NOTE, CT_FIELD1);
        }
        public bool UpDateSPCOMMODITY_TYPE(int CT_CODE, int CT_FCODE, string CT_NAME, string CT_NOTE, string CT_FIELD1) {
            return new SQLServerDAL.SHANGPIN().UpDateSPCOMMODITY_TYPE(CT_CODE, CT_FCODE, CT_NAME, CT_NOTE, CT_FIELD1);
        }
        public bool DeleteSPCOMMODITY_TYPE(int CT_CODE) {
            return new SQLServerDAL.SHANGPIN().DeleteSPCOMMODITY_TYPE(CT_CODE);
        }
        /// <summary>
        /// The SQL string goes unchanged to SQLServerDAL.SHANGPIN.GetListBySql. The local dal
        /// shadows the class field inside this method.
        /// </summary>
        public DataSet GetListBySql(string sqlstr) {
            SQLServerDAL.SHANGPIN dal = new SQLServerDAL.SHANGPIN();
            return dal.GetListBySql(sqlstr);
        }

        /// <summary>
        /// Like GetListBySql, this uses a local SQLServerDAL.SHANGPIN that shadows the field and
        /// passes sqlstr through as given.
        /// </summary>
        public DataSet GetSPListSearch(string sqlstr) {
            SQLServerDAL.SHANGPIN dal = new SQLServerDAL.SHANGPIN();
            return dal.GetSPListSearch(sqlstr);
        }

        /// <summary>
        /// 编辑分类
        /// </summary>
        public DataSet GetSPCOMMODITY_TYPE_SHANGPINList(int CT_CODE) {
            return new SQLServerDAL.SHANGPIN().GetSPCOMMODITY_TYPE_SHANGPINList(CT_CODE);
        }
        /// <summary>
        /// Returns the int from the data layer, and spstr is passed as given. Cached SHANGPIN
        /// entries are not cleared here either.
        /// </summary>
        public int GetSPCOMMODITY_TYPE_SHANGPIN_Update(int CT_CODE, string spstr) {
            return new SQLServerDAL.SHANGPIN().GetSPCOMMODITY_TYPE_SHANGPIN_Update(CT_CODE, spstr);
        }
        /// <summary>
        /// c_code is a string here, while the other category methods take an int CT_CODE.
        /// </summary>
        public bool CheckSPColumnISLeaf(string c_code) {
            return new SQLServerDAL.SHANGPIN().CheckSPColumnISLeaf(c_code);
        }

        /// <summary>
        /// 获得商品目录
        /// </summary>
        public DataSet GetListMULU(string tabName, string fldName, string ID, bool Disk, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count) {
            // Unlike its neighbours, this goes through the factory dal, yet it is still uncached.
            // The table, field, key and paging arguments pass through, and dal sets pageCount and
            // count.
            return dal.GetListMULU(tabName, fldName, ID, Disk, pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count);
        }

        /// <summary>
        /// top and condition are strings passed unchanged to the data layer.
        /// </summary>
        public DataSet GetDefaultProductList(string top, string condition) {
            return new SQLServerDAL.SHANGPIN().GetDefaultProductList(top, condition);
        }
        public DataSet GetProductInfo(string productid) {
            return new SQLServerDAL.SHANGPIN().GetProductInfo(productid);
        }
        /// <summary>
        /// ProductList and ProductShow take the same arguments. Both return a DataTable, with
        /// pageCount and count set by the data layer, and neither is cached.
        /// </summary>
        public DataTable ProductList(string tablename, string fieldName, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count) {
            return new SQLServerDAL.SHANGPIN().ProductList(tablename, fieldName, pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count);
        }
        public DataTable ProductShow(string tablename, string fieldName, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count) {
            return new SQLServerDAL.SHANGPIN().ProductShow(tablename, fieldName, pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count);
        }
        /// <summary>
        /// GetTypePath and GetTypeAndCodePath both take an int category code and return a string
        /// that the data layer builds.
        /// </summary>
        public string GetTypePath(int ct_code) {
            return new SQLServerDAL.SHANGPIN().GetTypePath(ct_code);
        }
        public string GetTypeAndCodePath(int ct_code) {
            return new SQLServerDAL.SHANGPIN().GetTypeAndCodePath(ct_code);
        }
        /// <summary>
        /// productlist and timelist are passed as plain strings; any pairing between them is done
        /// by the data layer.
        /// </summary>
        public DataTable Get_UserViewList(string productlist, string timelist) {
            return new SQLServerDAL.SHANGPIN().Get_UserViewList(productlist, timelist);
        }

        public DataSet GetKeyPIDList(string key) {
            return new SQLServerDAL.SHANGPIN().GetKeyPIDList(key);
        }
        /// <summary>
        /// f and e are passed to the data layer as DateTime values, without any check on their
        /// order here.
        /// </summary>
        public DataSet GetProductUpDown(System.DateTime f, System.DateTime e) {
            return new SQLServerDAL.SHANGPIN().GetProductUpDown(f, e);
        }
        public DataSet GetProductColorImg(string spdm, string color) {

            return new SQLServerDAL.SHANGPIN().GetProductColorImg(spdm, color);
        }
        /// <summary>
        /// 根据商品编码查询商品相关信息（如货号，库存等）
        /// </summary>
        /// <param name="productCode">商品编码</param>
        /// <returns></returns>
        public DataSet GetProductInfoByCode(string productCode) {
            return new SQLServerDAL.SHANGPIN().GetProductInfoByCode(productCode);
        }

        /// <summary>
        /// 分页取得产品的信息
        /// </summary>
        /// <param name="startIndex">起始页数</param>
        /// <param name="pageSize">每页显示数</param>
        /// <param name="where">查询条件</param>
        /// <param name="recordCount">返回总数</param>
        /// <returns></returns>
        public DataSet GetShangPinList(int startIndex, int pageSize, string where,out int recordCount) {
            // startIndex is passed as given, and recordCount comes back from the data layer.
            return new SQLServerDAL.SHANGPIN().GetShangPinList(startIndex, pageSize, where, out recordCount);

        }

        /// <summary>
        /// 获取指定产品的其他关联产品
        /// </summary>
        /// <param name="SPDM">产品编码</param>
        /// <param name="Top">关联产品的数量</param>
        /// <returns>DataTable</returns>
        public DataTable GetOtherBySP(string SPDM,string Top) {
            // Top is a string passed unchanged, as in GetHotSale and GetBuyHero below.
            return new SQLServerDAL.SHANGPIN().GetOtherBySP(SPDM,Top);
        }

        /// <summary>
        /// 获取热销产品
        /// </summary>
        /// <param name="Top">热销产品的数量</param>
        /// <returns></returns>
        public DataSet GetHotSale(string Top) {
            return new SQLServerDAL.SHANGPIN().GetHotSale(Top);
        }

        /// <summary>
        /// 获取购买高手产品
        /// </summary>
        /// <param name="Top">购买高手产品的数量</param>
        /// <returns></returns>
        public DataSet GetBuyHero(string Top) {
            return new SQLServerDAL.SHANGPIN().GetBuyHero(Top);
        }
        #endregion  成员方法
    }

    /// <summary>
    /// Every call forwards to one SQLServerDAL.RETURNNOTE created with the instance, not through
    /// DALFactory, and nothing is cached.
    /// </summary>
    public class RETURNNOTE {
        private readonly SQLServerDAL.RETURNNOTE dal = new SQLServerDAL.RETURNNOTE();
        public RETURNNOTE() { }
        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.RETURNNOTE model) {
            return dal.Add(model);
        }

        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.RETURNNOTE> l) {
            // The batch methods discard each per-item result, so failures within a list are not
            // reported.
            foreach (Model.RETURNNOTE model in l) {
                dal.Add(model);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.RETURNNOTE model) {
            return dal.Update(model);
        }

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.RETURNNOTE> l) {
            foreach (Model.RETURNNOTE model in l) {
                dal.Update(model);
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int RN_NO) {
            return dal.Delete(RN_NO);
        }

        /// <summary>
        /// 删除一批数据
        /// </summary>
        public void Delete(List<int> l) {
            foreach (int RN_NO in l) {
                dal.Delete(RN_NO);
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int RN_NO) {
            return dal.Exists(RN_NO);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.RETURNNOTE GetModel(int RN_NO) {
            return dal.GetModel(RN_NO);
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public List<Model.RETURNNOTE> GetAllList() {
            // The as cast yields null if dal.GetList returns another list type; GetList below
            // casts the same way.
            return dal.GetList() as List<Model.RETURNNOTE>;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.RETURNNOTE> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts) {
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.RETURNNOTE>;
        }
       
        /// <summary>
      /// 获得该用户的所有退货单
        /// </summary>
        public DataSet GetOrderNoteById(string where) {
            // Creates another SQLServerDAL.RETURNNOTE instead of using the field, and passes the
            // where string unchanged.
            return new SQLServerDAL.RETURNNOTE().GetOrderNoteById(where);
        }

        #endregion  成员方法
    }
}
