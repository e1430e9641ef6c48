/*
 * Exposes a paged product query that hands its four string arguments unchanged to a newly built
 * SQLServerDAL.SHANGPINme and returns its DataSet uncached.
 */
using System.Data;
using System.Data.SqlClient;
using IDAL;
using DALFactory;
using System.Web;
using System.Web.Caching;

namespace BLL 
{
	public class SHANGPINme : RemoveCaches    {
	  private readonly ISHANGPIN dal = DataAccess.CreateSHANGPIN();
	  #region 构造器
	  
	    public SHANGPINme()
            : base("SHANGPIN_")
        { }
      #endregion
        //获取产品列表
        public DataSet ProductList(string startIndex, string pageSize, string Filter, string orderstr)
        {
            return new SQLServerDAL.SHANGPINme().ProductList(startIndex, pageSize, Filter, orderstr);
        }
    }
}
