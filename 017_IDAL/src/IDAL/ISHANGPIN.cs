using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层SHANGPIN
    /// </summary>
    public interface ISHANGPIN
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.SHANGPIN model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.SHANGPIN model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string SPDM);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string SPDM);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.SHANGPIN GetModel(string SPDM);
        /// <summary>
        /// 获得数据列表(所有记录)
        /// </summary>
        IList<Model.SHANGPIN> GetList();
        /// <summary>
        /// 获得数据列表(分页)
        /// </summary>
        IList<Model.SHANGPIN> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount,out int count);
        DataSet GetListMULU(string tabName, string fldName, string ID, bool Disk, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataSet GetFJSXVALUE(string SPDM);
        DataSet GetSPGG1(string SPDM);
        DataSet GetSPGG2(string SPDM);
        /// <summary>
        /// 根据商品代码得到该产品扩展内容的DataSet
        /// </summary>
        /// <param name="SPDM"></param>
        /// <returns></returns>
        DataSet GetSPCOMMENT(string SPDM);
        DataSet GetSPCOMMENTList(int pageSize, int pageIndex, string SPDM,out int pageCount,out int count);
        /// <summary>
        /// 公司专用子目录一级目录的dataset
        /// </summary>
        /// <returns></returns>
        DataSet GetSPCOMMODITY_TYPEList();
        /// <summary>
        /// 公司专用子目录二级目录的dataset
        /// </summary>
        /// <returns></returns>
        DataSet GetSPCOMMODITY_TYPEList2();
        /// <summary>
        /// 查询父目录的子目录的分类dateset
        /// </summary>
        /// <param name="CT_CODE"></param>
        /// <returns></returns>
        DataSet GetSPCOMMODITY_TYPEList(int CT_CODE);
        /// <summary>
        /// 删除产品分类表的数据
        /// </summary>
        /// <returns></returns>
        bool DeleteSPCOMMODITY_TYPE(int CT_CODE);
        /// <summary>
        /// 使用sql语句生成dataset赋值
        /// </summary>
        /// <param name="sqlstr"></param>
        /// <returns></returns>
        DataSet GetListBySql(string sqlstr);
        /// <summary>
        /// 商品列表搜索
        /// </summary>
        /// <param name="sqlstr">条件</param>
        /// <returns></returns>
        DataSet GetSPListSearch(string sqlstr);
        /// <summary>
        /// 根据类型代码取得商品列表过程
        /// </summary>
        /// <param name="CT_CODE"></param>
        /// <returns></returns>
        DataSet GetSPCOMMODITY_TYPE_SHANGPINList(int CT_CODE);
        /// <summary>
        /// 根据类型代码取得该类型下的商品更新过程
        /// </summary>
        /// <param name="spstr"></param>
        /// <returns></returns>
        int GetSPCOMMODITY_TYPE_SHANGPIN_Update(int CT_CODE,string spstr);
        /// <summary>
        /// GetProductInfoByCode 根据shangpin_CODE 得到产品信息
        /// </summary>
        /// <param name="productCode">PRODUCT_CODE</param>
        DataSet GetProductInfoByCode(string productCode);
        DataSet GetDefaultProductList(string top,string condition);
        /// <summary>
        /// 根据产品ID取属性信息
        /// </summary>
        /// <param name="productid"></param>
        /// <returns></returns>
        DataSet GetProductInfo(string productid);
        /// <summary>
        /// 取类型代码位置
        /// </summary>
        /// <param name="ct_code">类型代码</param>
        /// <returns></returns>
        string GetTypePath(int ct_code);
        /// <param name="productlist">产品列表</param>
        /// <param name="timelist">产品历史浏览列表</param>
        DataTable Get_UserViewList(string productlist,string timelist);
        DataSet GetKeyPIDList(string key);
        /// <summary>
        ///获取商品列表
        /// </summary>
        DataSet GetShangPinList(int startIndex, int pageSize, string where, out int recordCount);
        DataSet GetProductUpDown(DateTime f, DateTime e);
        DataSet GetProductColorImg(string spdm, string color);
        #endregion  成员方法
    }
}
