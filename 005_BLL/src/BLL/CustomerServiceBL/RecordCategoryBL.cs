/*
 * Checks a record-category entry before handing it to the SQL Server data class, and trims the
 * phone number before a paged category lookup. Each method returns a status string, either from
 * its own checks or from the data class.
 */
using System.Collections.Generic;
namespace BLL
{
    /// <summary>
    /// 来电类型
    /// </summary>
    public class RecordCategoryBL
    {
        /// <summary>
        /// Both methods delegate to this one data-access instance.
        /// </summary>
        SQLServerDAL.CustomerServiceDA.RecordCategoryDA _mRecordCategoryDAInter = new SQLServerDAL.CustomerServiceDA.RecordCategoryDA();
        /// <summary>
        /// 填写商品所属类型
        /// </summary>
        /// <param name="recordCategory"></param>
        /// <returns></returns>
        public string Add(Model.RECORDCATEGORY recordCategory)
        {
            // The name is checked before RDID, so an empty name is reported first. A name made
            // only of spaces also fails.
            if (recordCategory.CategoryName.Trim() == "")
            {
                return "商品分类名称不能为空";
            }

            if (recordCategory.RDID ==0)
            {

                return "请先添加来电记录";
            }
            return _mRecordCategoryDAInter.Add(recordCategory);
        }



        /// <summary>
        /// 获取顾客关注商品的类型
        /// </summary>
        /// <param name="pageIndex">用于分页的参数，当前页</param>
        /// <param name="pageSize">用于分页的参数，每一页的多少条记录</param>
        /// <param name="callPhone">电话号码</param>
        /// <param name="recordCategoryList">类型信息</param>
        /// <param name="recordCount">记录总数</param>
        /// <returns>处理信息</returns>
        public string GetCustomerAttentionCategoryList(int pageIndex, int pageSize, string callPhone, out List<Model.RECORDCATEGORY> recordCategoryList, out int recordCount)
        {
            // The out parameters are assigned first so that the early return below still leaves
            // them defined: a null list and a count of 0.
            recordCategoryList = null;
            recordCount = 0;

            // A null or blank phone returns the code "100002" without querying.
            if (callPhone == null || callPhone.Trim() == "") return "100002";
            callPhone = callPhone.Trim();
            return _mRecordCategoryDAInter.GetCustomerAttentionCategoryList(pageIndex, pageSize, callPhone, out recordCategoryList, out recordCount);
        }
    }
}
