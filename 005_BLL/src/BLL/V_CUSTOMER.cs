/*
 * Business-layer front for customer registration rows and member functions. Plain row access goes
 * through an IV_CUSTOMER from the DataAccess factory. Login, search, profile, security-question,
 * member-centre and score queries instead each create a new SQLServerDAL.V_CUSTOMER and call it
 * directly. Most methods return the data layer's result unchanged, and batch overloads loop with
 * one call per item and drop the results. GetXinYu is the only method with logic of its own: it
 * asks GetTypeZjf for a score total and maps that total to a rank label using doubling thresholds.
 */
using System.Collections.Generic;
using System.Data;
using System.Web;
using DBUtility;
using System.Data.SqlClient;
using Model;
using DALFactory;
using IDAL;
using SQLServerDAL;

namespace BLL
{
    //V_Customer
    /// <summary>
    /// 用户注册表
    /// </summary>
    public class V_CUSTOMER
    {
        /// <summary>
        /// Used by the row methods and by EmailExists, Exists, GetActivationCode, GetUserCodeByMail
        /// and FindPassword; the other member methods bypass it.
        /// </summary>
        private readonly IV_CUSTOMER dal = DataAccess.CreateV_CUSTOMER();

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public V_CUSTOMER()
        { }
        #endregion

        #region 增加

        /// <summary>
        /// 增加一条记录
        /// </summary>
        public string Add(Model.V_CUSTOMER model)
        {
            return dal.Add(model);
        }


        /// <summary>
        /// 向数据表里批量增加记录
        /// </summary>
        /// <param name="l"></param>
        public void Add(List<Model.V_CUSTOMER> l)
        {
            // Makes one data-layer Add per model and discards the returned strings; use the
            // single-row Add when the result is needed.
            foreach (Model.V_CUSTOMER model in l)
            {
                dal.Add(model);
            }
        }
        #endregion

        #region 更改

        /// <summary>
        /// 更改一行记录1
        /// </summary>
        public bool Update(Model.V_CUSTOMER model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 更新一个List数据表里批量批量更新
        /// </summary>
        /// <param name="l"></param>
        public void Update(List<Model.V_CUSTOMER> l)
        {
            foreach (Model.V_CUSTOMER model in l)
            {
                dal.Update(model);
            }
        }
        #endregion

        #region 删除

        /// <summary>
        /// 根据主键id删除表里的一条数据记录
        /// </summary>
        /// <param name="DM"></param>
        public bool Delete(string DM)
        {
            return dal.Delete(DM);
        }

        /// <summary>
        /// 删除一个List<string>列表的记录
        /// </summary>
        /// <param name="l"></param>
        public void Delete(List<string> l)
        {
            foreach (var DM in l)
            {
                dal.Delete(DM);
            }
        }
        #endregion

        #region 获取单条数据

        /// <summary>
        /// 判断邮箱
        /// </summary>
        public string EmailExists(string DM, string pwd)
        {
            // Returns the data layer's string as it is; the data layer decides what it means, and
            // nothing checks it here.
            return dal.EmailExists(DM, pwd);
        }
        /// <summary>
        /// 判断昵称和手机
        /// </summary>
        public string Exists(string DM, string pwd)
        {
            return dal.Exists(DM, pwd);
        }
        
        /// <summary>
        /// 登录会员
        /// </summary>
        public string CustomerExists(string nickname, string pwd)
        {
            // The login lookup runs on a fresh concrete data object rather than the factory dal,
            // passing nickname and pwd unchanged.
            SQLServerDAL.V_CUSTOMER vcdal = new SQLServerDAL.V_CUSTOMER();
            return vcdal.CustomerExists(nickname, pwd);
        }

        /// <summary>
        /// 根据表中的所有行的内容构造实体(强类型得到实体)
        /// </summary>
        /// <param name="DM"></param>
        /// <returns></returns>
        public Model.V_CUSTOMER GetModel(string DM)
        {
            return dal.GetModel(DM);
        }

        #endregion

        #region 获取List

        /// <summary>
        /// 获取全部记录
        /// </summary>
        /// <returns></returns>
        public List<Model.V_CUSTOMER> GetAllList()
        {
            return dal.GetList() as List<Model.V_CUSTOMER>;
        }

        /// <summary>
        /// 分页获取记录总数(最好每页20条)
        /// </summary>
        /// <param name="strCondition"></param>
        /// <returns></returns>
        public List<Model.V_CUSTOMER> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.V_CUSTOMER>;
        }

        /// <summary>
        /// 根据条件搜索客户列表
        /// </summary>
        public DataSet GetList2(string tablename, string fields, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            SQLServerDAL.V_CUSTOMER vcdal = new SQLServerDAL.V_CUSTOMER();
            // tablename and fields are passed through with the paging arguments, so the caller
            // chooses both the source and the columns. pageCount and count come back from the data
            // layer.
            return vcdal.GetList2(tablename, fields, pageSize, pageIndex, fldSort, sort, strCondition, out pageCount, out count);
        }

        /// <summary>
        /// 根据POPWIN搜索方法返回相关的会员基础信息
        /// </summary>
        public DataTable GetListByPopWinSearch(string sqlstr)
        {
            SQLServerDAL.V_CUSTOMER custdal = new SQLServerDAL.V_CUSTOMER();
            // sqlstr is forwarded unchanged, so the caller builds the whole search text.
            return custdal.GetListByPopWinSearch(sqlstr);
        } 
        #endregion

        /// <summary>
        /// 修改会员资料
        /// </summary>
        public bool V_Customer_auto_Up(string usercode)
        {
            // Like CustomerExists, GetList2 and the other methods that declare a local data
            // object, this creates its own SQLServerDAL.V_CUSTOMER on each call instead of using
            // dal, so no data object is shared between calls.
            SQLServerDAL.V_CUSTOMER vcdal = new SQLServerDAL.V_CUSTOMER();
            return vcdal.V_Customer_auto_Up(usercode);
        }

        public bool V_CUSTOMER_AUTO_Reg(string usercode, string pronvice, string city, string area, string address)
        {
            SQLServerDAL.V_CUSTOMER vcdal = new SQLServerDAL.V_CUSTOMER();
            // The five strings go to the data layer in this order, so callers must keep usercode,
            // pronvice, city, area and address aligned.
            return vcdal.V_CUSTOMER_AUTO_Reg(usercode, pronvice, city, area, address);
        }
        /// <summary>
        /// 验证密保
        /// </summary>
        public bool V_Customer_auto_UpQuestion(string usercode, string question, string answer)
        {
            SQLServerDAL.V_CUSTOMER vcdal = new SQLServerDAL.V_CUSTOMER();
            return vcdal.V_Customer_auto_UpQuestion(usercode, question, answer);
        }
        /// <summary>
        /// 会员中心方法
        /// </summary>
        public DataSet UserCenterIndexInfo(string usercode)
        {
            SQLServerDAL.V_CUSTOMER vcdal = new SQLServerDAL.V_CUSTOMER();
            return vcdal.UserCenterIndexInfo(usercode);
        }
        /// <summary>
        /// 取得会员信息
        /// </summary>
        public DataSet GetCustomerInfo(string customerId)
        {
            SQLServerDAL.V_CUSTOMER vcdal = new SQLServerDAL.V_CUSTOMER();
            return vcdal.GetCustomerInfo(customerId);
        }

        /// <summary>
        /// 取得会员列表信息
        /// </summary>
        public DataSet GetCustomerInfoList(int startIndex, int pageSize, string where, out int recordCount)
        {
            SQLServerDAL.V_CUSTOMER vcdal = new SQLServerDAL.V_CUSTOMER();
            // Paging here is by startIndex rather than page number, and the data layer fills
            // recordCount.
            return vcdal.GetCustomerInfoList(startIndex, pageSize, where, out recordCount);

        }

        /// <summary>
        /// 取得会员的激活码 检测更新个人信息提交页面login登录验证
        /// </summary>
        /// <param name="email">
        /// 会员USERNAME
        /// </param>
        /// <returns></returns>
        public int GetActivationCode(string email)
        {
            return dal.GetActivationCode(email);
        }

        /// <summary>
        /// find by name
        /// </summary>
        public string GetUserCodeByMail(string email)
        {
            return dal.GetUserCodeByMail(email);
        }

        /// <summary>
        /// 找回密码
        /// </summary>
        public string FindPassword(string userName, string question, string answer)
        {
            return dal.FindPassword(userName, question, answer);
        }

        /// <summary>
        /// 根据条件得到会员的email，发送给会员email
        /// </summary>
        public List<Model.V_CUSTOMER> GetEmailUserList(string where)
        {
            SQLServerDAL.V_CUSTOMER vcdal = new SQLServerDAL.V_CUSTOMER();
            // where is passed through unchanged and selects which members are returned.
            return vcdal.GetEmailUserList(where);
        }

        /// <summary>
        /// 获取获取团队总积分
        /// </summary>  
        /// <returns></returns>
        public bool GetTypeZjf(int type,string usercode, out decimal jf)
        {
            SQLServerDAL.V_CUSTOMER vcdal = new SQLServerDAL.V_CUSTOMER();
            // The bool reports whether a total was obtained, and jf holds that total, which
            // GetXinYu then ranks.
            return vcdal.GetTypeZjf(type,usercode, out jf);
        }


        /// <summary>
        /// 根据树形展开的积分计算信誉等级
        /// </summary>
        public string GetXinYu(int type,string usercode)
        {
            // Starts empty, so a failed lookup or a total outside every band yields an empty
            // string.
            string xinyu = "";
            decimal jf = 0;
            // Only a successful lookup is ranked; when GetTypeZjf returns false, the jf value is
            // ignored.
            if (GetTypeZjf(type,usercode, out jf))
            {
                // The bands double from 200 up to 51200 and do not overlap, so at most one branch
                // assigns. For example, jf = 500 fails the first two tests, satisfies 400 <= 500 <
                // 800 and returns the third label. Any total below 200, including a negative one,
                // gets the first label. A total of 51200 or more matches no band and leaves the
                // empty string.
                if (jf < 200)
                {
                    xinyu = "见习市场员";
                }
                if (jf >= 200 && jf < 400)
                {
                    xinyu = "初级市场员";
                }
                if (jf >= 400 && jf < 800)
                {
                    xinyu = "中级市场员";
                }
                if (jf >= 800 && jf < 1600)
                {
                    xinyu = "高级市场员";
                }
                if (jf >= 1600 && jf < 3200)
                {
                    xinyu = "见习市场主管";
                }
                if (jf >= 3200 && jf < 6400)
                {
                    xinyu = "市场主管";
                }
                if (jf >= 6400 && jf < 12800)
                {
                    xinyu = "见习市场经理";
                }
                if (jf >= 12800 && jf < 25600)
                {
                    xinyu = "市场经理";
                }
                if (jf >= 25600 && jf < 51200)
                {
                    xinyu = "市场总监";
                }
                return xinyu;
            }
            else
            {
                return "";
            }
        }
    }
}
