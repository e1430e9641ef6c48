/*
 * Business layer for system users. Reads check the ASP.NET runtime cache under a basicKey-based
 * key before calling the factory dal, and writes clear the affected cache groups once the dal
 * reports success. Add, CheckLogin and UpdateUserPassword all pass passwords through
 * FormsAuthentication.HashPasswordForStoringInConfigFile with "MD5", so a stored value and a login
 * attempt only match while all three keep the same conversion. The permission, group and manager
 * queries after the Method region go straight to the data layer without caching.
 */
using System;
using System.Collections.Generic;
using System.Web.Security;
using Model;
using IDAL;
using DALFactory;
using System.Data;

namespace BLL
{
    /// <summary>
    /// 系统用户信息表
    ///</summary>
    public class USERS : RemoveCaches
    {
        private readonly IUSERS dal = DataAccess.CreateUSERS();
        public USERS() : base("USERS_")
        { }
        #region  Method
        ///<summary>
        ///增加一条数据
        ///</summary>
        public string Add(Model.USERS model)
        {
            // The model's password is overwritten in place, so the caller's object holds the
            // converted value after Add returns.
            string pwd = FormsAuthentication.HashPasswordForStoringInConfigFile(model.USERS_PASSWORD, "MD5").ToString();
            model.USERS_PASSWORD = pwd;
            string result = dal.Add(model);
            if (Caches.EnableCache && result != null)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
            return result;
        }

        /// <summary>
        /// 批量增加数据，需提前在ID上赋值
        /// </summary>
        public void Add(List<Model.USERS> l)
        {
            foreach (Model.USERS model in l)
            {
                // Every model in the list has its password replaced before its row is added, so
                // callers must pass models whose passwords have not been converted yet.
                model.USERS_PASSWORD = FormsAuthentication.HashPasswordForStoringInConfigFile(model.USERS_PASSWORD, "MD5").ToString();
                dal.Add(model);
            }
            if (Caches.EnableCache)
            {
                RemoveCountCache();
                RemoveMaxCache();
                RemoveListCache();
            }
        }

        ///<summary>
        ///更新一条数据
        ///</summary>
        public bool Update(Model.USERS model)
        {
            // No password conversion happens here: the model's password field reaches the data
            // layer unchanged, unlike Add and UpdateUserPassword.
            bool result = dal.Update(model);
            if (Caches.EnableCache && result)
            {
                RemoveModelCache(model.USERS_CODE);
                RemoveListCache();
                RemoveCountCache();
            }
            return result;
        }

        /// <summary>
        /// 批量更新数据，需提前在ID上赋值
        /// </summary>
        public void Update(List<Model.USERS> l)
        {
            foreach (Model.USERS model in l)
            {
                bool result = dal.Update(model);
                // Only successfully updated users lose their cached model; list and count are
                // cleared once after the loop regardless.
                if (Caches.EnableCache && result)
                    RemoveModelCache(model.USERS_CODE);
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveCountCache();
            }
        }

        ///<summary>
        ///删除一条数据
        ///</summary>
        public bool Delete(string USERS_CODE)
        {
            // Deletion is keyed by the single user code, so that code alone clears both the Exists
            // and Model entries.
            bool result = dal.Delete(USERS_CODE);
            if (Caches.EnableCache && result)
            {
                RemoveExistsCache(USERS_CODE);
                RemoveModelCache(USERS_CODE);
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
            return result;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void Delete(System.Collections.Generic.List<string> l)
        {

            foreach (string USERS_CODE in l)
            {
                // Per-user entries go only for successful deletes; the shared list, max and count
                // groups are cleared once after the loop.
                bool result = dal.Delete(USERS_CODE);
                if (Caches.EnableCache && result)
                {
                    RemoveExistsCache(USERS_CODE);
                    RemoveModelCache(USERS_CODE);
                }
            }
            if (Caches.EnableCache)
            {
                RemoveListCache();
                RemoveMaxCache();
                RemoveCountCache();
            }
        }

        ///<summary>
        ///系统用户信息表是否存在该记录
        ///</summary>
        public bool Exists(string USERS_CODE)
        {
            if (!Caches.EnableCache)
                return dal.Exists(USERS_CODE);

            // For code "U01" the key is basicKey + "Exists_U01", and a cached false is served like
            // true until removal or the 20-minute sliding window lapses.
            string key = basicKey + "Exists_" + USERS_CODE.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (bool)System.Web.HttpRuntime.Cache[key];

            bool result = dal.Exists(USERS_CODE);
            System.Web.Caching.AggregateCacheDependency depand = CacheDependencyFactory.DependencyFacade.GetUSERSCacheDependency();
            Caches.TryAddCache(key, result, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20), System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }

        ///<summary>
        ///得到一个对象实体
        ///</summary>
        public Model.USERS GetModel(string USERS_CODE)
        {
            if (!Caches.EnableCache)
                return dal.GetModel(USERS_CODE);

            string key = basicKey + "Model_" + USERS_CODE.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (Model.USERS)System.Web.HttpRuntime.Cache[key];

            Model.USERS result = dal.GetModel(USERS_CODE);
            return result;
        }

        /// <summary>
        /// 获得数据总行数
        /// </summary>
        public int GetCount()
        {
            if (!Caches.EnableCache)
            {
                // The total is the first cell of the first row returned for a "count(*)" select
                // with no condition or ordering.
                System.Data.DataSet ds = dal.GetDataSet("count(*)", null, null);
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
            else
            {
                // Cached under the fixed "Counts_All" key with no expiration, so it stays until
                // removed, evicted or invalidated by the dependency.
                string key = basicKey + "Counts_All";
                if (System.Web.HttpRuntime.Cache[key] != null)
                    return (int)System.Web.HttpRuntime.Cache[key];

                System.Data.DataSet ds = dal.GetDataSet("count(*)", null, null);
                int result = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                System.Web.Caching.AggregateCacheDependency depand = CacheDependencyFactory.DependencyFacade.GetUSERSCacheDependency();
                Caches.TryAddCache(key, result, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
                return result;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.USERS> GetList(string strWhat, string strWhere, string strOrderby)
        {
            if (!Caches.EnableCache)
                return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.USERS>;

            // The three parts are joined without separators; GetAllList passes three nulls, which
            // concatenate as empty strings and give the key basicKey + "List_".
            string key = basicKey + "List_" + strWhat + strWhere + strOrderby;
            if (System.Web.HttpRuntime.Cache[key] != null)
                return (List<Model.USERS>)System.Web.HttpRuntime.Cache[key];

            List<Model.USERS> result = dal.GetList(strWhat, strWhere, strOrderby) as List<Model.USERS>;
            System.Web.Caching.AggregateCacheDependency depand = CacheDependencyFactory.DependencyFacade.GetUSERSCacheDependency();
            Caches.TryAddCache(key, result, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.USERS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            if (!Caches.EnableCache)
                return dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.USERS>;

            // Each paging argument is part of the key, so the same condition with a different page
            // size or index gets its own entry.
            string key = basicKey + "List_" + fldSort + "_" + sort.ToString() + "_" + strCondition + "_" + pageSize.ToString() + "_" + pageIndex.ToString();
            if (System.Web.HttpRuntime.Cache[key] != null)
            {
                // On a hit the cached PageData restores both out parameters so the totals match a
                // fresh query.
                Model.PageData obj = (Model.PageData)System.Web.HttpRuntime.Cache[key];
                pageCount = obj.PageCount;
                count = obj.Count;
                return (List<Model.USERS>)obj.Data;
            }

            List<Model.USERS> result = dal.GetList(pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count) as List<Model.USERS>;
            Model.PageData pd = new PageData(result, count, pageCount);
            System.Web.Caching.AggregateCacheDependency depand = CacheDependencyFactory.DependencyFacade.GetUSERSCacheDependency();
            // Pages with index 3 or lower are stored at High priority and outlast deeper pages
            // under memory pressure.
            if (pageIndex <= 3)
                Caches.TryAddCache(key, pd, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            else
                Caches.TryAddCache(key, pd, depand, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return result;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.USERS> GetAllList()
        {
            // Delegates with three nulls, so the full user list shares the three-argument GetList
            // cache entry.
            return GetList(null, null, null);
        }
        #endregion  Method
        public System.Data.DataRow CheckLogin(string USERS_CODE, string pwd)
        {
            // The submitted password is converted exactly as in Add before being passed with the
            // code to the data layer, and the result comes back as a DataRow instead of a model.
            string newPwd = FormsAuthentication.HashPasswordForStoringInConfigFile(pwd, "MD5").ToString();
            System.Data.DataRow result = dal.CheckLogin(USERS_CODE, newPwd);
            return result;
        }
        /// <summary>
        /// 获得权限列表
        /// </summary>
        public System.Data.DataSet GetModuleList(string usercode, string flag)
        {
            // This and the following permission and group queries are not cached, so each call
            // reaches the data layer.
            return dal.GetModuleList(usercode, flag);

        }
        /// <summary>
        /// 获取系统功能模块操作列表
        /// </summary>
        public System.Data.DataSet P_System_Functions_Operate_List()
        {
            return dal.P_System_Functions_Operate_List();

        }
        /// <summary>
        ///  用户组功能操作权限更新
        /// </summary>
        public bool P_UserGroup_Function_Operate_Update(string ugcode, string funccode, string operatecode, int tmp)
        {
            return dal.P_UserGroup_Function_Operate_Update(ugcode, funccode, operatecode, tmp);

        }
        /// <summary>
        /// 通过用户组编号查询某用户组下所有用户
        /// </summary>
        public System.Data.DataSet P_User_GetGroupUserByCode(string ugcode)
        {
            return dal.P_User_GetGroupUserByCode(ugcode);

        }
        public bool UpdateUserPassword(string userId, string newPassword)
        {
            // Uses SQLServerDAL.USERS directly instead of the factory dal, converting the new
            // password the same way as Add and CheckLogin.
            SQLServerDAL.USERS sqldal = new SQLServerDAL.USERS();
            bool result = sqldal.UpdateUserPassword(userId, FormsAuthentication.HashPasswordForStoringInConfigFile(newPassword, "MD5"));
            return result;
        }
        /// <summary>
        /// 查询管理员(不包含当前管理员)
        /// </summary>
        public System.Data.DataSet getSameGroupManager(string admin, int iStop)
        {
            // Also bypasses the factory and the cache and returns the raw DataSet from the SQL
            // Server layer.
            SQLServerDAL.USERS sqldal = new SQLServerDAL.USERS();
            DataSet ds = sqldal.getSameGroupManager(admin,iStop);
            return ds;
        }
    }
}
