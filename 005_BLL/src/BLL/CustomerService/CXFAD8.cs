using System;
using System.Data;
using System.Collections.Generic;
using IDAL;
using DBUtility;//Please add references
namespace BLL
{
	/// <summary>
	/// 促销方案主表业务逻辑类CXFAD8 的摘要说明。
	/// </summary>
	public class CXFAD8
	{
		/// <summary>
		/// The data access object comes from DALFactory, so the implementation that runs is chosen
		/// there. Each CXFAD8 instance holds its own.
		/// </summary>
		private readonly IDAL.ICXFAD8 dal = DALFactory.DataAccess.CreateCXFAD8();
        public CXFAD8() { }

        #region 扩展方法
        /// <summary>
        /// 增加一条新的数据
        /// </summary>
        public string Add(Model.CXFAD8 model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// Models are passed to dal one at a time and each returned number is dropped. An empty
        /// list does nothing and a null list throws at the foreach. If one call throws, the models
        /// before it have already been added.
        /// </summary>
        public void Add(List<Model.CXFAD8> list)
        {
            foreach (Model.CXFAD8 model in list)
            {
                dal.Add(model);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CXFAD8 model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// Each bool result is ignored, so a model that updated nothing goes unreported.
        /// </summary>
        public void Update(List<Model.CXFAD8> list)
        {
            foreach (Model.CXFAD8 model in list)
            {
                dal.Update(model);
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DJBH)
        {
            return dal.Delete(DJBH);
        }
        /// <summary>
        /// Each id is deleted in its own call and the result is ignored. A duplicate id just
        /// repeats the call.
        /// </summary>
        public void Delete(List<string> list)
        {
            foreach (string id in list)
            {
                dal.Delete(id);
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DJBH)
        {
            return dal.Exists(DJBH);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CXFAD8 GetModel(string DJBH)
        {
            return dal.GetModel(DJBH);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.CXFAD8> GetAllList()
        {
            // The as cast gives null instead of throwing when dal returns anything other than a
            // List<Model.CXFAD8>, so callers must allow for null.
            return dal.GetList() as List<Model.CXFAD8>;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Model.CXFAD8> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            // dal assigns pageCount and Counts before the cast runs, so they are filled even when
            // the cast gives null.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.CXFAD8>;
        }

        /// <summary>
        /// 查询商品数据带可用库存
        /// </summary>
        /// <param name="type">0：全部商品，1：行销品牌商品</param>
        /// <param name="stop">是否停用</param>
        /// <param name="up">是否管控</param>
        /// <param name="pinpai">行销品牌编号</param>
        /// <param name="gift">是否赠品</param>
        public DataTable GetProductByParams(int type, int stop, int up, string pinpai, string gift)
        {
            return dal.GetProductByParams(type, stop, up, pinpai, gift);
        }

        /// <summary>
        /// 更新促销方案信息
        /// </summary>
        /// <param name="djbh">促销单据编号</param>
        /// <param name="spdms">商品代码</param>
        /// <param name="gifts">赠品代码</param>
        /// <param name="yhfw">优惠范围</param>
        /// <param name="type">类型 1：行销品牌商品，0：商品</param>
        /// <param name="pinpai">行销品牌编号</param>
        /// <param name="yhfs">优惠方式</param>
        /// <param name="zk">折扣</param>
        /// <param name="je">金额</param>
        /// <param name="sl">数量</param>
        public int UpdateCXFAD8(string djbh, string spdms, string gifts, int yhfw, int type, string pinpai, int yhfs, decimal zk, decimal je, int sl)
        {
            return dal.UpdateCXFAD8(djbh, spdms, gifts, yhfw, type, pinpai, yhfs, zk, je, sl);
        }

        /// <summary>
        /// 根据参数查询审核或未审核的促销方案，已Top=200条
        /// </summary>
        /// <param name="table">表名，两张，一张审核，一张未审核</param>
        /// <param name="djbh">单据编号</param>
        /// <param name="sdate">日期从，默认</param>
        /// <param name="edate">日期至，默认</param>
        /// <param name="status">状态 0：未审核，1：已审核</param>
        public DataSet GetListByCondition(string table, string djbh, System.DateTime sdate, System.DateTime edate, int status)
        {
            return dal.GetListByCondition(table, djbh, sdate, edate, status);
        }

        /// <summary>
        /// 更新促销方案状态
        /// </summary>
        public int UpdateCXFADStatus(string djbh, string operate)
        {
            return dal.UpdateCXFADStatus(djbh, operate);
        }


        /// <summary>
        /// 根据条件模糊查询商品代码与名称过滤重复记录
        /// </summary>
        /// <param name="spdm">商品代码</param>
        /// <param name="spmc">商品名称</param>
        public DataSet GetShangpinByCondition(string spdm, string spmc)
        {
            return dal.GetShangpinByCondition(spdm, spmc);
        }
        #endregion
    }
}
