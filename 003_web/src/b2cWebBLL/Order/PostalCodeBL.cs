using System.Collections.Generic;
using b2cWebDAL;
using b2cModel;

namespace b2cWebBLL
{
    /// <summary>
    /// 配送区域业务类
    /// </summary>
    public class PostalCodeBL
    {
        PostalCodeDA mCodeDA = new PostalCodeDA();

        /// <summary>
        /// 根据区县ID或街道ID查询邮政编码集合
        /// </summary>
        /// <param name="regionId">区县ID或街道ID</param>
        /// <param name="pcList"></param>
        /// <returns></returns>
        public string GetPostalCode(int regionId, out List<PostalCode> pcList)
        {
            // regionId may be a district id or a street id; both go to the same lookup.
            return mCodeDA.GetPostalCode(regionId, out pcList);
        }
    }
}
