using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

/// <summary>
/// 其余业务：可赠积分的订单、商品可选规格与尺码组、商品属性串
/// </summary>
public class RemainingJobsTests : IClassFixture<ShopDatabaseFixture>
{
    private static string NewCode(string prefix, int length)
    {
        // The GUID adds 32 hex digits after the prefix, so codes are unique per run; length may
        // not exceed the prefix length plus 32. For example, "JF" with 12 gives "JF" plus 10 hex
        // digits.
        return (prefix + Guid.NewGuid().ToString("N")).Substring(0, length);
    }

    private static void Sql(string sql)
    {
        DBUtility.SqlHelper.ExecuteSql(DBUtility.SqlHelper.LocalSqlServer, sql);
    }

    private static string[] Column(DataSet ds, string column)
    {
        // Values are sorted so assertions do not depend on the order of the returned rows.
        return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString()).OrderBy(v => v).ToArray();
    }

    [Fact]
    public void OrdersEligibleForPointsUntilPointsSent()
    {
        BLL.Cylatec_OrderBL bll = new BLL.Cylatec_OrderBL();
        // The order ids extend the customer code, so they stay unique without another GUID.
        string customer = NewCode("JF", 12), sent = customer + "A", unpaid = customer + "B";
        Sql("insert into ORDERDOC(ORDER_ID,ORDER_CUSTOMERCODE,ORDER_CLEAR,ORDER_DELETE,BYZD9) values('" + sent + "','" + customer + "',1,0,'" + DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss") + "')");
        Sql("insert into ORDERDOC(ORDER_ID,ORDER_CUSTOMERCODE,ORDER_CLEAR,ORDER_DELETE,BYZD9) values('" + unpaid + "','" + customer + "',0,0,'" + DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss") + "')");

        // The cutoff three days back falls before both orders, which were dated two days back, so
        // no order can qualify yet.
        Assert.False(bll.JudgyJFfengcheng(customer, DateTime.Now.AddDays(-3)));
        Assert.True(bll.JudgyJFfengcheng(customer, DateTime.Now));
        // Of the two orders, only the one with ORDER_CLEAR=1 is listed; the unpaid one never is.
        Assert.Equal(new[] { sent }, Column(bll.GetOrderForSendJF(customer, DateTime.Now), "ORDER_ID"));

        // Once points are marked as sent, the order no longer counts, and the customer has nothing
        // left to qualify.
        Sql("update ORDERDOC set ORDER_SendJF=1 where ORDER_ID='" + sent + "'");
        Assert.False(bll.JudgyJFfengcheng(customer, DateTime.Now));
        Assert.Empty(bll.GetOrderForSendJF(customer, DateTime.Now).Tables[0].Rows);
    }

    [Fact]
    public void ProductSpecsAndSizeGroup()
    {
        string spdm = NewCode("GG", 12), color = NewCode("C", 6), size = NewCode("S", 6), group = NewCode("G", 6);
        Sql("insert into GUIGE1(GGDM,GGMC) values('" + color + "','藏青')");
        Sql("insert into GUIGE2(GGDM,GGMC) values('" + size + "','XL')");
        Sql("insert into GROUP2(GPDM,GPMC) values('" + group + "','上装尺码')");
        Sql("insert into SPGG1(SPDM,GGDM) values('" + spdm + "','" + color + "')");
        Sql("insert into SPGG2(SPDM,GGDM) values('" + spdm + "','" + size + "')");
        Sql("insert into GPGG2(GPDM,GGDM) values('" + group + "','" + size + "')");

        BLL.SHANGPIN bll = new BLL.SHANGPIN();
        Assert.Equal(new[] { "藏青" }, Column(bll.GetSPGG1(spdm), "ggmc"));
        Assert.Equal(new[] { "XL" }, Column(bll.GetSPGG2(spdm), "ggmc"));
        DataSet ds;
        Assert.Equal("000000", new BLL.GoodsInfoBL().getGroupNameAndOtherInfo(spdm, out ds));
        Assert.Equal(new[] { "上装尺码" }, Column(ds, "gpmc"));
    }

    [Fact]
    public void MemberBoughtAndReturnedGoods()
    {
        string customer = NewCode("MG", 12), spdm = customer + "P", order = customer + "O", back = customer + "R";
        Sql("insert into SHANGPIN(SPDM,SPMC) values('" + spdm + "','风衣')");
        Sql("insert into ORDERDOC(ORDER_ID,ORDER_CUSTOMERCODE,ORDER_CREATEDATE) values('" + order + "','" + customer + "',getdate())");
        Sql("insert into ORDERDETAIL(OD_ID,OD_DETAILID,OD_CMDCODE) values('" + order + "','1','" + spdm + "')");
        Sql("insert into RETURNDOC(RD_ID,RD_CUSTOMERCODE,RD_DOCID) values('" + back + "','" + customer + "','" + order + "')");
        Sql("insert into RETURNDOCDETAIL(RDD_ID,RDD_DETAILID,RDD_CMDCODE) values('" + back + "','1','" + spdm + "')");

        int count;
        List<Model.SHANGPIN> bought;
        Assert.Equal("000000", new BLL.MyGoodsListBL().GetPagingGoodsList(1, 10, customer, out count, out bought));
        Assert.Equal(1, count);
        Assert.Equal(spdm, bought.Single().SPDM);
        DataSet returned;
        Assert.Equal("000000", new BLL.GoodsInfoBL().GetUserChageGoodsListByUserId(customer, out returned));
        Assert.Equal(new[] { "风衣" }, Column(returned, "SPMC"));
    }

    [Fact]
    public void ProductAttributeString()
    {
        string spdm = NewCode("SX", 12), fabric = NewCode("F", 6), fit = NewCode("P", 6);
        // A random six-digit type id keeps this product's attribute links apart from other runs.
        int type = new Random().Next(100000, 999999);
        Sql("insert into FJSX1(SXDM,SXMC) values('" + fabric + "','纯棉')");
        Sql("insert into AUTOPROP1(AP1_CODE,AP1_NAME) values('" + fit + "','修身')");
        Sql("insert into SHANGPIN(SPDM,SPMC,FJSX1) values('" + spdm + "','衬衫','" + fabric + "')");
        Sql("insert into COMMODITY_AUTO(CA_CODE,CA_AUTOPROP1) values('" + spdm + "','" + fit + "')");
        Sql("insert into TYLX_SHANGPIN(LXID,SPDM) values(" + type + ",'" + spdm + "')");
        foreach (string attr in new[] { "面料|FJSX1", "版型|AUTOPROP1" })
        {
            Sql("insert into SHUXING(SX_MC,SX_TABLE) values('" + attr.Split('|')[0] + "','" + attr.Split('|')[1] + "')");
            // This links the type to the SHUXING row inserted just above, taken as the one with
            // the largest SX_ID.
            Sql("insert into TYLX_SHUXING(LXID,SXID) select " + type + ",max(SX_ID) from SHUXING");
        }

        Dictionary<string, string> attrs = new BLL.ProductAttributeBL().GetProductAttrDictionary(spdm);
        Assert.Equal("纯棉", attrs["面料"]);
        Assert.Equal("修身", attrs["版型"]);
        // The attribute string contains "name：value" with a full-width colon.
        Assert.Contains("版型：修身", new BLL.ProductAttributeBL().GetProductAttrStr(spdm));
    }

    [Fact]
    public void CallCentreFindsTheCustomerByTelWithAreaCodeOrByMobile()
    {
        BLL.UserInfoBL bll = new BLL.UserInfoBL();
        // An 8-digit landline is stored as "021-" plus the digits, and the mobile is "139" plus
        // the same 8 digits, making 11 digits.
        string code = NewCode("HJ", 12), tel = new Random().Next(10000000, 99999999).ToString(), mobile = "139" + tel;
        Sql("insert into V_CUSTOMER(DM,GKMC,DH,SJ) values('" + code + "','王五','021-" + tel + "','" + mobile + "')");
        Model.V_CUSTOMER user;
        // The bare number without the area code still finds the customer.
        Assert.Equal("000000", bll.GetUserByCallPhone(tel, out user));
        Assert.Equal(code, user.DM);
        Assert.Equal("000000", bll.GetUserByCallPhone(mobile, out user));
        Assert.Equal("王五", user.GKMC);
        // Nine digits match neither the phone nor the mobile, so the result is 100001.
        Assert.Equal("100001", bll.GetUserByCallPhone("1" + tel, out user));
        // A blank number gives 100002, which is distinct from "not found".
        Assert.Equal("100002", bll.GetUserByCallPhone(" ", out user));
    }
}
