using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

/// <summary>
/// 商品、库存与促销：类别树、上下架单审核与库存、购物车库存判断、促销有效期、运费
/// </summary>
public class GoodsAndStockTests : IClassFixture<ShopDatabaseFixture>
{
    /// <summary>
    /// Eight hex characters of a new Guid keep codes apart across tests sharing one database.
    /// </summary>
    private static string NewCode(string prefix)
    {
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    /// <summary>
    /// Sums SL over the item's rows for one colour and size in warehouse C1, location K1.
    /// </summary>
    private static decimal Stock(string spdm, string gg1, string gg2)
    {
        DataTable t = new BLL.SPKCB().GetProductStockByProductIdAndCKKWDM(spdm, "C1", "K1").Tables[0];
        return t.Rows.Cast<DataRow>().Where(r => (string)r["GG1DM"] == gg1 && (string)r["GG2DM"] == gg2).Select(r => Convert.ToDecimal(r["SL"])).Sum();
    }

    /// <summary>
    /// Stock is always colour 01, size M. Add and then Update with the same model, so SL and SL3
    /// end up as given whether or not Add stores them.
    /// </summary>
    private static void PutStock(string spdm, decimal sl, decimal sl3)
    {
        Model.SPKCB stock = new Model.SPKCB { CKDM = "C1", KWDM = "K1", SPDM = spdm, GG1DM = "01", GG2DM = "M", SL = sl, SL3 = sl3 };
        new BLL.SPKCB().Add(stock);
        new BLL.SPKCB().Update(stock);
    }

    [Fact]
    public void CategoryTree()
    {
        BLL.SHANGPIN bll = new BLL.SHANGPIN();
        string name = NewCode("类");
        Assert.True(bll.AddSPCOMMODITY_TYPE(0, name, "", "1"));
        // The new root is found by its unique name, because level 0 also holds other categories.
        int root = bll.GetSPCOMMODITY_TYPEList(0).Tables[0].Rows.Cast<DataRow>().Where(r => (string)r["CT_NAME"] == name).Select(r => (int)r["CT_CODE"]).Single();
        Assert.True(bll.AddSPCOMMODITY_TYPE(root, "上衣", "", "1"));
        // The new root has only this child, so Rows[0] is it.
        int child = (int)bll.GetSPCOMMODITY_TYPEList(root).Tables[0].Rows[0]["CT_CODE"];

        Assert.Equal(name + " > 上衣", bll.GetTypePath(child));
        Assert.True(bll.CheckSPColumnISLeaf(child.ToString()));
        Assert.False(bll.CheckSPColumnISLeaf(root.ToString()));
        // A category with a child cannot be deleted, so the child has to go first.
        Assert.False(bll.DeleteSPCOMMODITY_TYPE(root));
        Assert.True(bll.DeleteSPCOMMODITY_TYPE(child));
        Assert.True(bll.DeleteSPCOMMODITY_TYPE(root));
    }

    [Fact]
    public void UpShelfAuditAddsStockOnce()
    {
        BLL.CMDUP bll = new BLL.CMDUP();
        string spdm = NewCode("GS");
        // Lines are comma-separated, each as code|colour|size|qty|warehouse|location. This note
        // adds 5 of colour 01 and 3 of colour 02.
        int id = bll.P_CMDUP_Save(0, "", "1", "u1", DateTime.Now, "", "", DateTime.Now, spdm + "|01|M|5|C1|K1," + spdm + "|02|M|3|C1|K1");
        Assert.True(id > 0);

        Assert.True(bll.P_CMDUP_Audit(id.ToString(), "boss"));
        Assert.Equal(5m, Stock(spdm, "01", "M"));
        Assert.Equal(3m, Stock(spdm, "02", "M"));
        // A repeat audit is refused and stock stays 5, not 10.
        Assert.False(bll.P_CMDUP_Audit(id.ToString(), "boss"));
        Assert.Equal(5m, Stock(spdm, "01", "M"));
    }

    [Fact]
    public void DownShelfAuditNeedsStock()
    {
        string spdm = NewCode("GS");
        PutStock(spdm, 4, 0);
        BLL.CMDDOWN bll = new BLL.CMDDOWN();

        int shortId = bll.P_CMDDOWN_Save(0, "", "1", "u1", DateTime.Now, "", "", DateTime.Now, spdm + "|01|M|6|C1|K1");
        // Taking 6 of 4 is refused, and the stock is left untouched.
        Assert.False(bll.P_CMDDOWN_Audit(shortId.ToString(), "boss"));
        Assert.Equal(4m, Stock(spdm, "01", "M"));

        int id = bll.P_CMDDOWN_Save(0, "", "1", "u1", DateTime.Now, "", "", DateTime.Now, spdm + "|01|M|3|C1|K1");
        // 4 - 3 = 1.
        Assert.True(bll.P_CMDDOWN_Audit(id.ToString(), "boss"));
        Assert.Equal(1m, Stock(spdm, "01", "M"));
    }

    [Fact]
    public void CartStockJudge()
    {
        string spdm = NewCode("GS"), user = NewCode("U");
        // SL 5 and SL3 3. The cart passes with 2 and fails once its lines total 3, so here the
        // limit is 2, which is 5 - 3.
        PutStock(spdm, 5, 3);
        new SQLServerDAL.BUYPOCKETDETAIL().Add(new Model.BUYPOCKETDETAIL { BPD_USERCODE = user, BPD_COMMCODE = spdm, BPD_COMMCOLOR = "01", BPD_COMMSIZE = "M", BPD_QTY = 2, BPD_BUYDATE = DateTime.Now });
        string result;

        new BLL.SPKCB().OrderCart_SPKCJUDGE(user, "C1", "K1", out result);
        Assert.Equal("", result);

        new SQLServerDAL.BUYPOCKETDETAIL().Add(new Model.BUYPOCKETDETAIL { BPD_USERCODE = user, BPD_COMMCODE = spdm, BPD_COMMCOLOR = "01", BPD_COMMSIZE = "M", BPD_QTY = 1, BPD_BUYDATE = DateTime.Now });
        new BLL.SPKCB().OrderCart_SPKCJUDGE(user, "C1", "K1", out result);
        // Short items come back as code/colour/size; an empty string means everything is in stock.
        Assert.Equal(spdm + "/01/M", result);
    }

    [Fact]
    public void PromotionOnlyWithinItsDatesAndApproved()
    {
        string spdm = NewCode("GS"), now = NewCode("P"), past = NewCode("P");
        // "now" runs from yesterday to tomorrow; "past" ended two days ago.
        new BLL.CXFAD8().Add(new Model.CXFAD8 { DJBH = now, HDMC = "夏季", TJ = "1", SP = "1", RQ = DateTime.Today, RQ_S = DateTime.Today.AddDays(-1), RQ_E = DateTime.Today.AddDays(1) });
        new BLL.CXFAD8().Add(new Model.CXFAD8 { DJBH = past, HDMC = "春季", TJ = "1", SP = "1", RQ = DateTime.Today, RQ_S = DateTime.Today.AddDays(-30), RQ_E = DateTime.Today.AddDays(-2) });
        new BLL.CXFAD8MX1().Add(new Model.CXFAD8MX1 { DJBH = past, SPDM = spdm, ZK = 0.8m });
        BLL.CXFAD8MX1 lines = new BLL.CXFAD8MX1();
        // Only the expired promotion lists the item, so it must not count.
        Assert.False(lines.IsExistPromotion(spdm));

        lines.Add(new Model.CXFAD8MX1 { DJBH = now, SPDM = spdm, ZK = 0.9m });
        Assert.True(lines.IsExistPromotion(spdm));

        // "UNSP" withdraws approval: one row is changed, and the still-current promotion stops
        // counting.
        Assert.Equal(1, new BLL.CXFAD8().UpdateCXFADStatus(now, "UNSP"));
        Assert.False(lines.IsExistPromotion(spdm));
    }

    [Fact]
    public void FreightByCityArea()
    {
        string traner = NewCode("T");
        BLL.TRANERCOST cost = new BLL.TRANERCOST();
        Assert.True(cost.TranCost_Insert(traner, "0", 1, 8, 1, 4));
        Assert.True(cost.TranCost_Insert(traner, "1", 1, 10, 1, 5));
        Assert.True(new BLL.COSTCITY().TranCost_InsertMore(new List<Model.COSTCITY> { new Model.COSTCITY { CC_TRANERCODE = traner, CC_DETAILCODE = "1", CC_CITYCODE = "c9901", CC_FIELD1 = "p99" } }));

        // City c9901 is mapped to detail "1" and is charged 20. Any other city falls back to
        // detail "0" and is charged 16.
        Assert.Equal(20m, cost.GetTranCost(traner, "c9901", 2.5m));
        Assert.Equal(16m, cost.GetTranCost(traner, "c9902", 2.5m));
    }

    [Fact]
    public void ProductsOfCategory()
    {
        BLL.SHANGPIN bll = new BLL.SHANGPIN();
        string name = NewCode("类"), a = NewCode("GS"), b = NewCode("GS");
        bll.Add(new Model.SHANGPIN { SPDM = a, SPMC = "衬衫" });
        bll.Add(new Model.SHANGPIN { SPDM = b, SPMC = "长裤" });
        bll.AddSPCOMMODITY_TYPE(0, name, "", "1");
        int code = bll.GetSPCOMMODITY_TYPEList(0).Tables[0].Rows.Cast<DataRow>().Where(r => (string)r["CT_NAME"] == name).Select(r => (int)r["CT_CODE"]).Single();

        Assert.Equal(2, bll.GetSPCOMMODITY_TYPE_SHANGPIN_Update(code, a + "," + b));
        // Each update replaces the category's product list rather than adding to it, so only b
        // remains.
        Assert.Equal(1, bll.GetSPCOMMODITY_TYPE_SHANGPIN_Update(code, b));
        Assert.Equal(new[] { b }, bll.GetSPCOMMODITY_TYPE_SHANGPINList(code).Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["SPDM"]).ToArray());
    }

    [Fact]
    public void PromotionProductsAndGifts()
    {
        string spdm = NewCode("GS"), gift = NewCode("GS"), djbh = NewCode("P");
        BLL.CXFAD8 bll = new BLL.CXFAD8();
        bll.Add(new Model.CXFAD8 { DJBH = djbh, HDMC = "买赠", TJ = "1", SP = "1", RQ = DateTime.Today, RQ_S = DateTime.Today, RQ_E = DateTime.Today });

        Assert.True(bll.UpdateCXFAD8(djbh, spdm, gift, 1, 0, "", 2, 0.9m, 0, 1) > 0);
        Assert.True(new BLL.CXFAD8MX1().IsExistPromotion(spdm));
        // Only the gift code comes back as a gift line; spdm is listed as a promoted product.
        Assert.Equal(new[] { gift }, new BLL.CXFAD8MX2().GetGift(djbh).Select(g => g.SPDM).ToArray());
    }

    [Fact]
    public void StyleSalesReport()
    {
        string spdm = NewCode("GS"), order = NewCode("O");
        new BLL.ORDERDOC().Add(new Model.ORDERDOC { ORDER_ID = order, ORDER_OFCODE = "W1", ORDER_CREATEDATE = DateTime.Now, ORDER_DELETE = 0 });
        new BLL.ORDERDETAIL().Add(new Model.ORDERDETAIL { OD_ID = order, OD_DETAILID = "1", OD_CMDCODE = spdm, OD_COLORCODE = "01", OD_SIZECODE = "M", OD_QTY = 1, OD_AAMT = 90 });
        new BLL.ORDERDETAIL().Add(new Model.ORDERDETAIL { OD_ID = order, OD_DETAILID = "2", OD_CMDCODE = spdm, OD_COLORCODE = "02", OD_SIZECODE = "M", OD_QTY = 2, OD_AAMT = 180 });

        DataTable t = new BLL.ReportBL.KSXSStatistics().GetKSXS(DateTime.Today.ToString("yyyy-MM-dd"), "", "W1", "全部", spdm).Tables[0];
        // Both colours of the style merge into one row: quantity 1 + 2 = 3, amount 90 + 180 = 270.
        Assert.Equal(3m, Convert.ToDecimal(t.Rows.Cast<DataRow>().Single()["QTY"]));
        Assert.Equal(270m, Convert.ToDecimal(t.Rows[0]["AAMT"]));
    }

    [Fact]
    public void WaybillTemplateField()
    {
        string traner = NewCode("T");
        BLL.SubStance bll = new BLL.SubStance();
        bll.SaveSubStance(traner, "1", "收件人", "10", "20", "100", "18", "张三");
        bll.SaveSubStance(traner, "1", "收件人", "12", "20", "100", "18", "张三");

        Model.SubStance field = bll.GetModel(traner);
        // A second save of the same carrier and field replaces the first, so Top is 12, not 10.
        Assert.Equal(12m, field.Top);
        Assert.Equal("张三", field.Text);
    }
}
