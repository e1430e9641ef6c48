/*
 * Builds SQL statements that record points in IntegralWasteBook, commission in
 * BankRollDayToDayAccount, and a customer's referral chain in V_Customer_Auto, returning them as
 * string lists for the caller to run; only getFirtMoth queries the database itself. The
 * level-sharing InergalShare and CashShare first check the buyer's status under the SP_PARAM13 and
 * SP_PARAM14 flags. They then walk the buyer's '|'-separated CustomerLevel chain upward for up to
 * IntergalSetExtendAttribute6 levels, using GetModel to find each level's RecommendLevelSet and
 * adding amount × percent / 100 for each referrer who passes the checks. RegReCommendInergalShare
 * extends that chain when a customer is referred, and RegInergalShare and the five-argument
 * InergalShare write a single row for one customer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Security.Cryptography;
using DBUtility;
using DALFactory;
using Model;
namespace BLL
{
    /// <summary>
    /// 不参与会员推荐拿佣金（只参与充值）
    /// 
    /// 推荐拿佣金——注册、每月拿佣金
    /// 推荐拿积分——消费拿积分
    /// </summary>
    public class InergalManage
    {
        /// <param name="customerName">交易人</param>
        /// <param name="InergalAmount">交易金额</param>
        /// <param name="from">单据编号</param>
        /// <returns>积分分摊记录</returns>
        public List<string> InergalShare(string customerName, decimal InergalAmount, string from
            , List<Model.RecommendLevelSet> lists, Model.IntergalTypeSet IntergalTypeSetModel,
            Model.SYSPARAM sysparam, DateTime orderdate)
        {
            // One timestamp is taken up front, so the buyer's row and every referrer row carry the
            // same IntergalDateTime text.
            DateTime dtnow = DateTime.Now;
            Model.V_VIPSET vipmodel = new Model.V_VIPSET();
            V_VIPSET bll_vip = new V_VIPSET();
            // The buyer's DQJF from this lookup goes into IntergalExtendAttribute7 of the first
            // row; vipmodel is reassigned for each referrer later.
            vipmodel = bll_vip.GetModel(customerName);
            List<string> _i = new List<string>();
            // The buyer's own row is added before any status check, so it stays in the result even
            // when no referrer earns anything; IntergalType is "1", and IntergalExtendAttribute3
            // holds the enum name 购物积分.
            _i.Add("INSERT INTO IntegralWasteBook(IntergalId,IntergalType ,IntergalRange ,IntergalDateTime,IntergalExtendAttribute1,IntergalExtendAttribute3,IntergalExtendAttribute7,IntergalName) "
                    + "values ('" + Guid.NewGuid().ToString() + "','" + Convert.ToString(1) + "'," + InergalAmount + ",'" + dtnow.ToString() + "','" + SiteCommon.Common.SqlReplace(customerName) + "','" + InergalTypeEnum.购物积分 + "'," + vipmodel.DQJF.ToString() + ",'" + SiteCommon.Common.SqlReplace(from) + "' )");//消费积分

            //  实体分润(注册奖金)
            V_CUSTOMER_AUTO bll_cu = new V_CUSTOMER_AUTO();
            Model.V_CUSTOMER_AUTO model = bll_cu.GetModel(customerName);
            // boo starts true and can be cleared by either enabled status check; if it ends false
            // here, only the buyer's row is returned.
            bool boo = true;

            //检查人员状态
            if (sysparam.SP_PARAM13 == "1")
            {

                //验证当前是否含有终止会员时间
                if (model.BYZD14 != null && model.BYZD14 != DateTime.MinValue && model.BYZD14.ToString().Length > 1)
                {

                    // A positive span means orderdate is later than BYZD14; for example, BYZD14
                    // one day before orderdate gives TotalHours 24, and sharing stops.
                    TimeSpan spTime = orderdate - model.BYZD14;

                    if (spTime.TotalHours > 0)
                    {
                        boo = false;
                    }
                }



            }

            //检查人员状态
            if (sysparam.SP_PARAM14 == "1")
            {
                if (model.BYZD9.Length > 0)
                {
                    // Codes "002" to "005" stop sharing; "000", "001" and any other value leave
                    // boo as it is.
                    switch (model.BYZD9)
                    {
                        //禁止会员
                        case "002":
                            boo = false;
                            break;
                        //终止
                        case "003":
                            boo = false;
                            break;
                        case "004":
                            boo = false;
                            break;
                        //取消资料
                        case "005":
                            boo = false;
                            break;
                        default:
                            break;
                    }
                }
            }


            if (boo)
            {
                string pdm = model.CustomerLevel;
                // Sharing needs both a level list and a non-null CustomerLevel chain; otherwise
                // only the buyer's row is returned.
                if (lists != null && pdm != null)
                {
                    // Clearing boo here has no lasting effect, because every loop pass below sets
                    // it back to true before its checks.
                    if (boo) boo = false;
                    // The walk skips the last chain entry and moves from the second-to-last toward
                    // the first. With "A|B|C", i=0 picks index 1 (B), i=1 picks index 0 (A), and
                    // i=2 gives index -1 and is skipped.
                    string[] SingleCustomerArray = model.CustomerLevel.Split('|');
                    //按设定层数逐级向上找推荐人
                    if (SingleCustomerArray.Length > 1)
                    {
                        // The pass count comes from IntergalSetExtendAttribute6, not from the
                        // chain length; passes beyond the chain fall through the index checks and
                        // add nothing.
                        for (int i = 0; i < IntergalTypeSetModel.IntergalSetExtendAttribute6; i++)
                        {
                            // Resetting boo at the start of every pass means a block at one level
                            // does not carry over to the next.
                            if (!boo)
                            {
                                boo = true;
                            }
                            // Levels are 1-based: pass i uses the RecommendLevelSet whose
                            // RecommendManLevel is i+1, and GetModel returns null when none
                            // matches.
                            Model.RecommendLevelSet levelSetModel = GetModel(lists, i + 1);
                            if (i < SingleCustomerArray.Length)
                            {
                                int Len = SingleCustomerArray.Length;
                                // The index Len-2-i must be at least 0; with Len 3, only i of 0
                                // and 1 reach the body.
                                if ((Len - 1 - i - 1) > -1)
                                {
                                    String RecommendCode = SingleCustomerArray[(Len - 1 - i - 1)];//拿佣金的人
                                    // The referrer's own DQJF is recorded in
                                    // IntergalExtendAttribute7 of that referrer's row.
                                    vipmodel = bll_vip.GetModel(RecommendCode);
                                    // per stays 0 unless a status code or the no-check branch sets
                                    // it, and a 0 per adds no row at the per > 0 test.
                                    Decimal per = 0;
                                    //检查人员状态
                                    if (sysparam.SP_PARAM14 == "1")
                                    {

                                        Model.V_CUSTOMER_AUTO smodel = bll_cu.GetModel(RecommendCode);

                                        if (smodel.BYZD9.Length > 0)
                                        {
                                            // For referrers, "001" earns RecommendInergalSeparate
                                            // and "002" earns Attribute7 only at the first level
                                            // (i=0), with deeper levels blocked; "000", "003",
                                            // "004" and "005" block; any other code leaves per at
                                            // 0.
                                            switch (smodel.BYZD9)
                                            {
                                                //禁止正常
                                                case "000":
                                                    boo = false;
                                                    break;
                                                //终止
                                                case "003":
                                                    boo = false;
                                                    break;
                                                case "004":
                                                    boo = false;
                                                    break;
                                                case "005":
                                                    boo = false;
                                                    break;
                                                case "001":
                                                    per = levelSetModel.RecommendInergalSeparate;
                                                    break;
                                                case "002":
                                                    per = levelSetModel.Attribute7;
                                                    if (i > 0)
                                                    {
                                                        boo = false;
                                                    }
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With SP_PARAM14 off, no referrer status is read and
                                        // every level uses RecommendInergalSeparate.
                                        per = levelSetModel.RecommendInergalSeparate;
                                    }

                                    // With SP_PARAM16 "1", each level has a window of Attribute5
                                    // months from the buyer's CreatDateTime. An order placed after
                                    // the window, or a level with Attribute5 of 0 or less, earns
                                    // nothing; for example, Attribute5 = 12 and an order 13 months
                                    // after creation gives a positive span.
                                    if (sysparam.SP_PARAM16 == "1")
                                    {
                                        //判断时间等级
                                        if (levelSetModel.Attribute5 > 0)
                                        {

                                            DateTime dt = model.CreatDateTime.AddMonths(levelSetModel.Attribute5);

                                            TimeSpan sp = orderdate - dt;
                                            if (sp.TotalHours > 0)
                                            {
                                                boo = false;
                                            }
                                        }
                                        else
                                        {
                                            boo = false;
                                        }
                                    }

                                    if (boo)
                                    {
                                        if (per > 0)
                                        {
                                            // per is a percentage: an amount of 200 with per 5
                                            // writes 200 × 5 / 100 = 10 into IntergalRange, tagged
                                            // with the referrer's code and the same document
                                            // number from.
                                            _i.Add("INSERT INTO IntegralWasteBook(IntergalId,IntergalType ,IntergalRange ,IntergalDateTime,IntergalExtendAttribute1,IntergalExtendAttribute3,IntergalExtendAttribute7,IntergalName) "
                                 + "values ('" + Guid.NewGuid().ToString() + "','" + Convert.ToString(1) + "'," + (InergalAmount * per / 100) + ",'" + dtnow.ToString() + "','" + SiteCommon.Common.SqlReplace(RecommendCode) + "','" + InergalTypeEnum.购物积分 + "'," + vipmodel.DQJF.ToString() + ",'" + SiteCommon.Common.SqlReplace(from) + "' )");//购物积分
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // No statement has run yet; the list holds the buyer's row first, then referrer rows
            // from the nearest level outward.
            return _i;
        }
        //上个月积分
        public DataSet getFirtMoth(string CostomName)
        {
            // Sums IntergalRange over this customer's rows whose MONTH() equals that of the
            // server's GETDATE() minus one month, in a column named first; a null name becomes an
            // empty string and single quotes are doubled.
            string sql = "select   IntergalName ,first=sum(case   month(IntergalDateTime)   when  month(dateadd(m,-1,getdate()))   then   IntergalRange  else   0   end)  "
         + " from      IntegralWasteBook where IntergalName = '" + (CostomName ?? "").Replace("'", "''") + "'  group by  IntergalName   ";
            // Unlike the other methods, this one runs its query at once against
            // SqlHelper.LocalSqlServer.
            DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer, sql);
            return ds;
        }

        /// <summary>
        /// Linear scan: when several entries share a level number, the last match wins, and null
        /// comes back when no entry matches or the list is empty.
        /// </summary>
        public Model.RecommendLevelSet GetModel(List<Model.RecommendLevelSet> l, int i)
        {
            Model.RecommendLevelSet model = null;
            foreach (Model.RecommendLevelSet item in l)
            {
                if (item.RecommendManLevel == i)
                {
                    model = item;
                }
            }
            return model;
        }
        /// <summary>
        /// The numeric value is written to IntergalType and the name to IntergalExtendAttribute3 by
        /// RegInergalShare, RegReCommendInergalShare and the five-argument InergalShare.
        /// </summary>
        public enum InergalTypeEnum
        {

            注册积分 = 0,
            购物积分 = 1,
            登陆积分 = 2,
            完善资料 = 3,
            推荐积分 = 4,
            留言积分 = 5,
            评论积分 = 6
        }

        /// <summary>
        /// 交易人自己拿积分（注册、个人资料、推荐、注册页面）
        /// </summary>
        /// <param name="customerName">交易人</param>
        /// <param name="InergalAmount">交易积分</param>
        ///
        /// <returns>积分分摊记录</returns>
        ///参数1：客户的编号
        ///参数2：积分
        ///参数3：类型
        ///参数4：时间
        
        public List<string> RegInergalShare(string customerName, decimal InergalAmount, string from, InergalTypeEnum intertype, string time,
            Model.SYSPARAM sysparam, Model.IntergalTypeSet IntergalTypeSetModel)
        {
            // The result stays null, not empty, when the customer has no V_VIPSET record.
            List<string> str = null;
            //推荐人自己拿积分
            V_VIPSET bll_vip = new BLL.V_VIPSET();
            Model.V_VIPSET Account = bll_vip.GetModel(customerName);
            if (Account != null)
            {
                str = new List<string>();
                // time is inserted as given, so the caller's string decides the stored date text,
                // and DQJF records the balance as read at build time.
                str.Add("INSERT INTO IntegralWasteBook(IntergalId,IntergalType ,IntergalRange ,IntergalDateTime,IntergalExtendAttribute1,IntergalExtendAttribute3,IntergalExtendAttribute7,IntergalName) "
            + "values ('" + Guid.NewGuid().ToString() + "','" + (int)intertype + "'," + InergalAmount + ",'" + time + "','" + SiteCommon.Common.SqlReplace(customerName) + "','" + intertype.ToString() + "'," + Account.DQJF.ToString() + ",'" + SiteCommon.Common.SqlReplace(from) + "' )");

            }


            return str;
        }


        /// <summary>
        /// 推荐人拿积分 （推荐人拿）
        /// </summary>
        /// <param name="customerName">交易人</param>
        /// <param name="InergalAmount">交易积分</param>
        ///
        /// <returns>积分分摊记录</returns>
        ///参数1：客户的编号
        ///参数2：积分
        ///参数3：类型
        ///参数4：时间
        
        public List<string> RegReCommendInergalShare(string customerName, decimal InergalAmount, string from, InergalTypeEnum intertype, string time,
            Model.SYSPARAM sysparam, Model.IntergalTypeSet IntergalTypeSetModel)
        {
            // Returns null when the account or the V_CUSTOMER_AUTO record is missing, or when the
            // status check blocks.
            List<string> str = null;
            //推荐人自己拿积分
            V_VIPSET bll_vip = new BLL.V_VIPSET();
            Model.V_VIPSET Account = bll_vip.GetModel(customerName);

            if (Account != null)
            {
                //推荐人
                V_CUSTOMER_AUTO bll_cu = new V_CUSTOMER_AUTO();
                Model.V_CUSTOMER_AUTO model = bll_cu.GetModel(customerName);

                //推荐人
                if (model != null)
                {
                    bool boo = true;
                    //检查人员状态
                    if (sysparam.SP_PARAM14 == "1")
                    {
                        // This status check lets only "001" and "002" through, whereas the sharing
                        // methods block listed codes and let the rest pass.
                        if (model.BYZD9 == "001" || model.BYZD9 == "002")
                        {
                            boo = true;
                        }
                        else
                        {
                            boo = false;
                        }
                    }

                    if (boo)
                    {
                        str = new List<string>();
                        // SP_PARAM6 is compared with the number 1, not the string "1"; it decides
                        // only the points row, and the chain update below is added either way.
                        if (sysparam.SP_PARAM6 == 1)
                        {
                            str.Add("INSERT INTO IntegralWasteBook(IntergalId,IntergalType ,IntergalRange ,IntergalDateTime,IntergalExtendAttribute1,IntergalExtendAttribute3,IntergalExtendAttribute7,IntergalName) "
                    + "values ('" + Guid.NewGuid().ToString() + "','" + (int)intertype + "'," + InergalAmount + ",'" + time + "','" + SiteCommon.Common.SqlReplace(customerName) + "','" + intertype.ToString() + "'," + Account.DQJF.ToString() + ",'" + SiteCommon.Common.SqlReplace(from) + "' )");
                        }


                        //记录推荐记录
                        string zd14 = "";
                        // When SP_PARAM13 is "1" and IntergalSetEffact is set, the update also
                        // stores that date in BYZD14, which InergalShare and CashShare later
                        // compare against orderdate.
                        if (sysparam.SP_PARAM13 == "1")
                        {
                            if (IntergalTypeSetModel.IntergalSetEffact != null && IntergalTypeSetModel.IntergalSetEffact != DateTime.MinValue && IntergalTypeSetModel.IntergalSetEffact.ToString().Length > 0)
                            {
                                zd14 = ",BYZD14='" + IntergalTypeSetModel.IntergalSetEffact.ToString() + "'";
                            }
                        }

                        // The referred customer from gets the referrer's chain plus its own code:
                        // a referrer chain "A|B" gives "A|B|C" for from = C, and an empty chain
                        // gives "B|C". The row updated is the one whose VC_CODE equals from.
                        if (model.CustomerLevel.Trim() != "")
                        {
                            str.Add("Update V_Customer_Auto set CustomerLevel='" + SiteCommon.Common.SqlReplace(model.CustomerLevel) + "|" + SiteCommon.Common.SqlReplace(from) + "'" + zd14 + " where VC_CODE='" + SiteCommon.Common.SqlReplace(from) + "'");
                        }
                        else
                        {
                            str.Add("Update V_Customer_Auto set CustomerLevel='" + SiteCommon.Common.SqlReplace(customerName) + "|" + SiteCommon.Common.SqlReplace(from) + "'" + zd14 + " where VC_CODE='" + SiteCommon.Common.SqlReplace(from) + "'");
                        }

                    }
                }



            }


            return str;
        }

        /// <summary>
        /// 订单生成积分（订单生成）
        /// </summary>
        /// <param name="customerName">交易人</param>
        /// <param name="InergalAmount">交易积分</param>
        ///
        /// <returns>积分分摊记录</returns>
        ///参数1：客户的编号
        ///参数2：积分
        ///参数3：类型
        ///参数4：时间
        public List<string> InergalShare(string customerName, decimal InergalAmount, string from, InergalTypeEnum intertype, string time)
        {
            // Returns null when there is no V_VIPSET record; otherwise it returns one row whose
            // type and name come from intertype.
            List<string> str = null;
            //推荐人自己拿积分
            V_VIPSET bll_vip = new BLL.V_VIPSET();
            Model.V_VIPSET Account = bll_vip.GetModel(customerName);
            if (Account != null)
            {
                str = new List<string>();
                str.Add("INSERT INTO IntegralWasteBook(IntergalId,IntergalType ,IntergalRange ,IntergalDateTime,IntergalExtendAttribute1,IntergalExtendAttribute3,IntergalExtendAttribute7,IntergalName) "
            + "values ('" + Guid.NewGuid().ToString() + "','" + (int)intertype + "'," + InergalAmount + ",'" + time + "','" + SiteCommon.Common.SqlReplace(customerName) + "','" + intertype.ToString() + "'," + Account.DQJF.ToString() + ",'" + SiteCommon.Common.SqlReplace(from) + "' )");
            }
            return str;
        }



        /// <summary>
        /// 基本计算佣金
        /// </summary>
        /// <param name="customerName">交易人</param>
        /// <param name="InergalAmount">交易金额</param>
        /// <param name="from">单据编号</param>
        /// <returns>积分分摊记录</returns>
        public List<string> CashShare(string customerName, decimal InergalAmount, string from
            , List<Model.RecommendLevelSet> lists, Model.IntergalTypeSet IntergalTypeSetModel,
            Model.SYSPARAM sysparam, string qishu, DateTime jisuanri, DateTime orderdate)
        {
            // One timestamp is shared by every commission row built in this call.
            DateTime dtnow = DateTime.Now;

            List<string> _i = new List<string>();

            //  实体分润(佣金奖励)
            V_CUSTOMER_AUTO bll_cu = new V_CUSTOMER_AUTO();
            Model.V_CUSTOMER_AUTO model = bll_cu.GetModel(customerName);
            // A missing customer record returns an empty list; unlike the points version, no row
            // is ever written for the buyer here.
            if (model == null)
            {
                return _i;
            }
            bool boo = true;

            //检查人员状态
            if (sysparam.SP_PARAM13 == "1")
            {

                //验证当前是否含有终止会员时间
                if (model.BYZD14 != null && model.BYZD14 != DateTime.MinValue && model.BYZD14.ToString().Length > 1)
                {

                    TimeSpan spTime = orderdate - model.BYZD14;

                    if (spTime.TotalHours > 0)
                    {
                        boo = false;
                    }
                }



            }

            //检查人员状态
            if (sysparam.SP_PARAM14 == "1")
            {
                if (model.BYZD9.Length > 0)
                {
                    switch (model.BYZD9)
                    {
                        //禁止会员
                        case "002":
                            boo = false;
                            break;
                        //终止
                        case "003":
                            boo = false;
                            break;
                        case "004":
                            boo = false;
                            break;
                        //取消资料
                        case "005":
                            boo = false;
                            break;
                        default:
                            break;
                    }
                }
            }

            if (boo)
            {
                string pdm = model.CustomerLevel;
                if (lists != null && pdm != null)
                {
                    if (boo) boo = false;
                    // The same upward walk as the level-sharing InergalShare: index Len-2-i, up to
                    // IntergalSetExtendAttribute6 passes, with boo reset at the start of every
                    // pass.
                    string[] SingleCustomerArray = model.CustomerLevel.Split('|');
                    //按设定层数逐级向上找推荐人
                    if (SingleCustomerArray.Length > 1)
                    {
                        for (int i = 0; i < IntergalTypeSetModel.IntergalSetExtendAttribute6; i++)
                        {
                            if (!boo)
                            {
                                boo = true;
                            }
                            Model.RecommendLevelSet levelSetModel = GetModel(lists, i + 1);
                            if (i < SingleCustomerArray.Length)
                            {
                                int Len = SingleCustomerArray.Length;
                                if ((Len - 1 - i - 1) > -1)
                                {
                                    String RecommendCode = SingleCustomerArray[(Len - 1 - i - 1)];//拿佣金的人
                                    Decimal per = 0;

                                    //检查人员状态
                                    if (sysparam.SP_PARAM14 == "1")
                                    {

                                        Model.V_CUSTOMER_AUTO smodel = bll_cu.GetModel(RecommendCode);

                                        if (smodel.BYZD9.Length > 0)
                                        {
                                            // Commission percentages differ from points: "001"
                                            // uses RecommendCostSeparate and "002" uses Attribute8
                                            // at the first level only, while the blocking codes
                                            // are the same.
                                            switch (smodel.BYZD9)
                                            {
                                                //禁止正常
                                                case "000":
                                                    boo = false;
                                                    break;
                                                //终止
                                                case "003":
                                                    boo = false;
                                                    break;
                                                case "004":
                                                    boo = false;
                                                    break;
                                                case "005":
                                                    boo = false;
                                                    break;
                                                case "001":
                                                    per = levelSetModel.RecommendCostSeparate;
                                                    break;
                                                case "002":
                                                    per = levelSetModel.Attribute8;
                                                    if (i > 0)
                                                    {
                                                        boo = false;
                                                    }
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        per = levelSetModel.RecommendCostSeparate;
                                    }

                                    // The same Attribute5-month window from the buyer's
                                    // CreatDateTime applies when SP_PARAM16 is "1".
                                    if (sysparam.SP_PARAM16 == "1")
                                    {
                                        //判断时间等级
                                        if (levelSetModel.Attribute5 > 0)
                                        {

                                            DateTime dt = model.CreatDateTime.AddMonths(levelSetModel.Attribute5);

                                            TimeSpan sp = orderdate - dt;
                                            if (sp.TotalHours > 0)
                                            {
                                                boo = false;
                                            }
                                        }
                                        else
                                        {
                                            boo = false;
                                        }
                                    }

                                    if (boo)
                                    {
                                        // Each row is tagged with the period qishu, the referrer's
                                        // code and the document number; there is no per > 0 test
                                        // here, so a referrer whose per stayed 0 gets a row with
                                        // amount 0.
                                        _i.Add("INSERT INTO BankRollDayToDayAccount (BDDA_QISHU, BDDA_USERCODE, BDDA_BankRoll, BDDA_ShareDate, BDDA_BillID) values ('" + SiteCommon.Common.SqlReplace(qishu)
                                      + "','" + SiteCommon.Common.SqlReplace(RecommendCode) + "'," + (InergalAmount * per / 100) + ",'" + dtnow.ToString() + "','" + SiteCommon.Common.SqlReplace(from) + "' )");//佣金

                                    }
                                }
                            }
                        }
                    }
                }
            }
            return _i;
        }
    }
}
