using Model;
namespace IDAL
{
	/// <summary>
	/// Contract for the SQL Server data access class. In that class Add returns the tranercode or
	/// null, and Update, Delete and Exists answer with a bool. The GetModel lookups return null
	/// when no row is found, and the GetList overloads return an empty list rather than null. Code
	/// arguments are bound as VarChar with size 20, so longer values are truncated to 20 characters
	/// when sent.
	/// </summary>
	public interface ITRANERCOST
	{
        /// <summary>
        /// 记录明细一条一条添加并且不包含MastID值
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
		string Add(Model.TRANERCOST model);
        /// <summary>
        /// 修改物流情况表
        /// </summary>
        /// <param name="model">对象</param>
        /// <returns>true or false</returns>
		bool Update(Model.TRANERCOST model);
        /// <summary>
        /// 删除物流对象的成本、公里数
        /// </summary>
        /// <param name="TC_TRANERCODE"></param>
        /// <param name="TC_DETAILCODE"></param>
        /// <returns></returns>
		bool Delete(string TC_TRANERCODE,string TC_DETAILCODE);

        /// <summary>
        /// 是否存在该记录的物流编码
        /// </summary>
        /// <param name="TC_TRANERCODE">主键值</param>
        /// <returns>true or false</returns>
        bool Exists(string TC_TRANERCODE);
		
		/// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="TC_TRANERCODE">主键值</param>
        /// <returns>物流的对象</returns>
		Model.TRANERCOST GetModel(string TC_TRANERCODE);
        /// <summary>
        /// 根据编码和子对象ID查询单条记录
        /// </summary>
        /// <param name="TC_TRANERCODE"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        Model.TRANERCOST GetModel(string TC_TRANERCODE, string id);
		/// <summary>
        /// 得到一个对象实体并且包含主键和地域编码
        /// </summary>
        /// <param name="TC_TRANERCODE">物流编码</param>
        /// <param name="CC_CITYCODE">城市编码</param>
        /// <returns>对象</returns>
		Model.TRANERCOST GetModelForCity(string TC_TRANERCODE, string CC_CITYCODE);

        /// <summary>
        /// 获得所有记录
        /// </summary>
        /// <returns></returns>
        System.Collections.Generic.IList<TRANERCOST> GetList();
        /// <summary>
        /// 通过本地物流商的编码查询
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        System.Collections.Generic.IList<TRANERCOST> GetList(string code);
        /// <summary>
        /// 重载方法(实体类中的TC_TRANERCODE被加载)
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="fldSort"></param>
        /// <param name="sort"></param>
        /// <param name="strCondition"></param>
        /// <param name="pageCount"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        System.Collections.Generic.IList<TRANERCOST> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);

        
    
		
	}
}
