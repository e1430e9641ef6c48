using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using Xunit;

// 各测试类共用一个数据库，并读写全局的设置表(积分分摊、升级条件)：不并行运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// 订单与资金：像调用方一样通过业务层提交、审核、修改、合并、发货订单，收款、退货、对账、日结分摊，调整单、会员升级、优惠券、VIP 账户、会员登录与报表
/// </summary>
public class OrdersAndMoneyTests : IClassFixture<ShopDatabaseFixture>
{
    #region 准备数据

    private static int seq;

    /// <summary>
    /// 本次运行内不重复的编号(不超过20位)
    /// </summary>
    private static string Code(string prefix)
    {
        return prefix + DateTime.Now.ToString("mmssfff") + Interlocked.Increment(ref seq);
    }

    private static void Sql(string sql)
    {
        DBUtility.SqlHelper.ExecuteSql(DBUtility.SqlHelper.LocalSqlServer, sql);
    }

    private static object Scalar(string sql)
    {
        return DBUtility.SqlHelper.GetSingle(DBUtility.SqlHelper.LocalSqlServer, sql, null);
    }

    /// <summary>
    /// 会员：VIP 资料与账户余额
    /// </summary>
    private static string Customer(decimal balance)
    {
        string c = Code("OMC");
        Sql("insert into V_CUSTOMER(DM,GKMC,EMAIL) values('" + c + "','顾客','" + c + "@lanlenex.com')");
        Sql("insert into V_VIPSET(DM,GKDM,JFJE,BYZD13,DQJF) values('" + c + "','" + c + "',1,0,100)");
        Sql("insert into V_VIP_ACCOUNT(DM,DQJE_1) values('" + c + "'," + balance + ")");
        return c;
    }

    /// <summary>
    /// 商品：标准售价100，库存行由业务层新增(数量从0起)
    /// </summary>
    private static string Product()
    {
        string p = Code("OMP");
        Sql("insert into SHANGPIN(SPDM,SPMC,BZSJ) values('" + p + "','衬衫',100)");
        new BLL.SPKCB().Add(new Model.SPKCB { CKDM = "CK", KWDM = "KW", SPDM = p, GG1DM = "C1", GG2DM = "S1" });
        return p;
    }

    private static decimal Stock(string product, string column)
    {
        return Convert.ToDecimal(Scalar("select " + column + " from SPKCB where SPDM='" + product + "'"));
    }

    /// <summary>
    /// 提交一张订单：2件商品(实价90)、运费10、一条支付宝支付明细
    /// </summary>
    private static string Order(string customer, string product)
    {
        Model.ORDERDOC order = new Model.ORDERDOC();
        order.ORDER_CUSTOMERCODE = customer;
        order.ORDER_DTCODE = "001";
        order.ORDER_TRANCOST = 10;
        order.ORDER_QTY = 2;
        order.ORDER_AMT = 180;
        order.ORDER_AAMT = 190;
        order.ORDER_TAMT = 190;
        order.ORDER_CREATEDATE = DateTime.Now;
        Model.BUYPOCKETDETAIL line = new Model.BUYPOCKETDETAIL();
        line.BPD_COMMCODE = product;
        line.BPD_COMMCOLOR = "C1";
        line.BPD_COMMSIZE = "S1";
        line.BPD_QTY = 2;
        line.BPD_SPRICE = 100;
        line.BPD_DISC = 0.9m;
        line.BPD_APRICE = 90;
        line.BPD_SAMT = 200;
        line.BPD_AAMT = 180;
        Model.PAYDETAIL pay = new Model.PAYDETAIL();
        pay.PD_PAYTYPE = "01";
        pay.PD_PAYAMT = 190;
        pay.PD_PAYDATE = DateTime.Now;
        pay.PD_DEALID = Code("D");
        pay.PD_DEALDATE = DateTime.Now;
        return new BLL.ORDERDOC().Order_Insert(order, new List<Model.BUYPOCKETDETAIL> { line }, new List<Model.PAYDETAIL> { pay }, 1);
    }

    private static Model.ORDERDOC Read(string orderId)
    {
        return new SQLServerDAL.ORDERDOC().GetModel(orderId);
    }

    #endregion

    [Fact]
    public void DocumentNumberAdvancesOnlyWithAddlsh()
    {
        BLL.FUNCTIONS functions = new BLL.FUNCTIONS();
        string func = Code("F");
        string first = functions.GetDM(func);
        Assert.Equal(first, functions.GetDM(func));
        functions.ADDLSH(func);
        Assert.Equal(long.Parse(first) + 1, long.Parse(functions.GetDM(func)));
    }

    [Fact]
    public void OrderInsertWritesLinesPaymentsAndEmptiesBasket()
    {
        string customer = Customer(0), product = Product();
        Sql("insert into BUYPOCKETDETAIL(BPD_USERCODE,BPD_COMMCODE,BPD_QTY) values('" + customer + "','" + product + "',2)");
        string orderId = Order(customer, product);
        Assert.False(string.IsNullOrEmpty(orderId));
        Assert.Equal("衬衫", new BLL.ORDERDETAIL().GetOrderDetailById(orderId, "1").Tables[0].Rows[0]["SPMC"]);
        Assert.Equal(1, new BLL.PAYDETAIL().GetNotGetPayDetailsCountByOrderId(orderId));
        Assert.Equal(0, new SQLServerDAL.BUYPOCKETDETAIL().GetDataByUser(customer).Tables[0].Rows.Count);
    }

    [Fact]
    public void OrderAuditIsRefusedWhenAlreadyAudited()
    {
        string orderId = Order(Customer(0), Product());
        BLL.ORDERDOC orders = new BLL.ORDERDOC();
        Assert.True(orders.P_Order_Audit(1, "CK", "KW", orderId, "admin"));
        Assert.False(orders.P_Order_Audit(1, "CK", "KW", orderId, "admin"));
        Assert.Equal(1, Read(orderId).ORDER_CHECK);
    }

    [Fact]
    public void ServiceAuditWritesReceiptAndIsRefusedTwice()
    {
        string customer = Customer(0);
        string orderId = Order(customer, Product());
        Func<string> audit = () =>
        {
            Model.PAYDOC doc = new Model.PAYDOC();
            doc.PD_ID = Code("OMR");
            doc.PD_CUSTOMERCODE = customer;
            doc.PD_AID = orderId;
            doc.PD_CHECKER = "kefu";
            doc.PD_DATE = doc.PD_CREATEDATE = doc.PD_CHECKDATE = DateTime.Now;
            Model.PAYDOCPAYDETAIL line = new Model.PAYDOCPAYDETAIL();
            line.PDPD_ID = doc.PD_ID;
            line.PDPD_PAYDETAILID = "1";
            line.PDPD_PAYTYPE = "01";
            line.PDPD_PAYAMT = 190;
            line.PDPD_PAYDATE = line.PDPD_DEALDATE = DateTime.Now;
            return new BLL.ORDERDOC().P_Order_CAudit(orderId, new List<Model.PAYDOCPAYDETAIL> { line }, doc, 1);
        };
        Assert.Equal("000000", audit());
        Assert.NotEqual("000000", audit());
        Assert.Equal(1, Read(orderId).ORDER_ACHECK);
    }

    [Fact]
    public void OrderLineEditRecomputesTotals()
    {
        string product = Product();
        string orderId = Order(Customer(0), product);
        BLL.ORDERDETAIL details = new BLL.ORDERDETAIL();
        Assert.True(details.P_Order_InsertProductMX(orderId, product, "C1", "S1", 1, 0.5m));
        Assert.Equal(10 + 180 + 50, Read(orderId).ORDER_TAMT);
        Assert.True(details.P_Order_UpdateProductMX(orderId, "1", "C1", "S1", 3, 1));
        Assert.Equal(10 + 300 + 50, Read(orderId).ORDER_TAMT);
        Assert.True(details.P_Order_DeleteProductMX(orderId, "2"));
        Assert.Equal(3, Read(orderId).ORDER_QTY);
        Assert.False(details.P_Order_DeleteProductMX(orderId, "2"));
        string user = Code("OMU");
        new BLL.USERS().Add(new Model.USERS { USERS_CODE = user, USERS_NAME = "客服", USERS_PASSWORD = "pw" });
        Model.ORDERDETAIL added = new Model.ORDERDETAIL { OD_CMDCODE = product, OD_COLORCODE = "C1", OD_SIZECODE = "S1", OD_QTY = 2 };
        Assert.True(details.UpdateOrderDetailAndOrderMain(false, orderId, "", new List<Model.ORDERDETAIL> { added }, new List<Model.ORDERDETAIL>(), user, "CK", "KW", "T1"));
        Assert.Equal(2m, Stock(product, "SL3"));
        Sql("update SPKCB set SL3=SL3+3 where SPDM='" + product + "'");
        Assert.True(details.UpdateOrderDetailAndOrderMain(false, orderId, "'1',", new List<Model.ORDERDETAIL>(), new List<Model.ORDERDETAIL>(), user, "CK", "KW", "T1"));
        Assert.Equal(2m, Stock(product, "SL3"));
    }

    [Fact]
    public void PaymentLinesAddAndDelete()
    {
        string orderId = Order(Customer(0), Product());
        BLL.PAYDETAIL pays = new BLL.PAYDETAIL();
        Assert.Equal(orderId, pays.Add(orderId, "01", 50, "001", Code("D"), DateTime.Now, "6222", "补款"));
        Assert.Equal(2, pays.GetNotGetPayDetailsCountByOrderId(orderId));
        Assert.True(pays.P_Order_DeleteProductZFMX(orderId, "2"));
        Assert.Equal(1, pays.GetNotGetPayDetailsCountByOrderId(orderId));
    }

    [Fact]
    public void PayStatusMarksOrderPaid()
    {
        string orderId = Order(Customer(0), Product());
        Assert.True(new BLL.ORDERDOC().ORDER_Update_PayStatus(orderId, "01", "190", Code("D")));
        Assert.Equal(1, Read(orderId).ORDER_HAVEPAYED);
        Assert.Equal(0, new BLL.PAYDETAIL().GetNotGetPayDetailsCountByOrderId(orderId));
    }

    [Fact]
    public void DeliverShipsOrderAndTakesStock()
    {
        string customer = Customer(500), product = Product();
        string orderId = Order(customer, product);
        Assert.True(new BLL.ORDERDOC().Deliver(orderId, "fahuo"));
        Model.ORDERDOC order = Read(orderId);
        Assert.Equal(1, order.ORDER_SEND);
        Assert.Equal(1, order.ORDER_CLEAR);
        Assert.Equal(-2m, Stock(product, "SL"));
        Assert.Equal(310m, Convert.ToDecimal(Scalar("select DQJE_1 from V_VIP_ACCOUNT where DM='" + customer + "'")));
    }

    [Fact]
    public void UsableStockOccupiesWhatTheDeliveryNoteLacks()
    {
        string product = Product();
        string orderId = Order(Customer(0), product);
        string invoiceId = Code("OMS");
        Model.SENDDOCDETAIL line = new Model.SENDDOCDETAIL { SDD_ID = invoiceId, SDD_DETAILID = "1", SDD_ORDERID = orderId, SDD_CMDCODE = product, SDD_COLORCODE = "C1", SDD_SIZECODE = "S1", SDD_QTY = 1 };
        new BLL.SENDDOCDETAIL().Add(line);
        new BLL.SENDDOCDETAIL().Update(line);
        Assert.Equal(1, new BLL.SENDDOC().UpdateUsableStock(invoiceId));
        Assert.Equal(1m, Stock(product, "SL3"));
    }

    [Fact]
    public void ReceiptDocumentAuditClearsOrderAndIsRefusedTwice()
    {
        string customer = Customer(0);
        string orderId = Order(customer, Product());
        Model.PAYDOCDETAIL cleared = new Model.PAYDOCDETAIL();
        cleared.PDD_DOCTYPE = "001";
        cleared.PDD_DOCID = orderId;
        cleared.PDD_DOCDATE = DateTime.Now;
        cleared.PDD_TAMT = 190;
        cleared.PDD_AMT = 190;
        DataTable pays = new DataTable();
        foreach (string column in new[] { "PDPD_PAYTYPE", "PDPD_PAYAMT", "PDPD_PAYDATE", "PDPD_DEALID", "PDPD_DEALDATE", "PDPD_ACCOUNT", "PDPD_NOTE" })
            pays.Columns.Add(column);
        pays.Rows.Add("01", 190, DateTime.Now, Code("D"), DateTime.Now, "6222", "");
        BLL.PAYDOC docs = new BLL.PAYDOC();
        string payDocId;
        Assert.True(docs.InsertPayDoc(customer, "001", 190, 190, new List<Model.PAYDOCDETAIL> { cleared }, pays, out payDocId));
        Assert.Equal(5, docs.Audit(payDocId, "caiwu"));
        Assert.Equal(10, docs.Audit(payDocId, "caiwu"));
        Assert.Equal(1, Read(orderId).ORDER_CLEAR);
    }

    [Fact]
    public void ReturnAuditPutsGoodsBackAndIsRefusedTwice()
    {
        string customer = Customer(0), product = Product();
        string orderId = Order(customer, product);
        Model.RETURNDOC doc = new Model.RETURNDOC();
        doc.RD_CUSTOMERCODE = customer;
        doc.RD_DOCID = orderId;
        doc.RD_CREATEDATE = DateTime.Now;
        Model.RETURNDOCDETAIL line = new Model.RETURNDOCDETAIL();
        line.RDD_DETAILID = "1";
        line.RDD_CMDCODE = product;
        line.RDD_COLORCODE = "C1";
        line.RDD_SIZECODE = "S1";
        line.RDD_QTY = 1;
        BLL.RETURNDOCDETAIL returns = new BLL.RETURNDOCDETAIL();
        string returnId = returns.ReturnDoc_Insert(doc, new List<Model.RETURNDOCDETAIL> { line });
        Assert.False(string.IsNullOrEmpty(returnId));
        Assert.True(new BLL.RETURNDOC().IsExistNonAuditReturnDoc(orderId));
        Assert.True(returns.P_ReturnOrder_Audit("CK", "KW", "CP", returnId, "cangku", "SF001"));
        Assert.False(returns.P_ReturnOrder_Audit("CK", "KW", "CP", returnId, "cangku", "SF001"));
        Assert.False(new BLL.RETURNDOC().IsExistNonAuditReturnDoc(orderId));
        Assert.Equal(1m, Stock(product, "SL"));
    }

    [Fact]
    public void AlipayDealMatchesOrderPayment()
    {
        string orderId = Order(Customer(0), Product());
        string deal = new BLL.PAYDETAIL().GetPayDetailsByOrderId(orderId).Tables[0].Rows[0]["PD_DEALID"].ToString();
        string log = Code("OMI");
        Sql("insert into IMPORTBILL_ALIPAYDETAIL(IBAD_ID,IBAD_DETAILCODE,IBAD_DO,IBAD_CID,IBAD_IN) values('" + log + "','1',0,'" + deal + "',190)");
        BLL.IMPORTBILL_ALIPAYDETAIL bills = new BLL.IMPORTBILL_ALIPAYDETAIL();
        Assert.Equal(orderId, bills.GetDealLogDetail(log, "01").Tables[0].Rows[0]["PD_ID"]);
        bills.MatchingOrder(deal, "01", 190, log, "1");
        Assert.Equal(0, new BLL.PAYDETAIL().GetNotGetPayDetailsCountByOrderId(orderId));
        Assert.Equal(190m, Read(orderId).ORDER_CLEARAMT);
        Assert.Equal(1, Convert.ToInt32(Scalar("select IBAD_DO from IMPORTBILL_ALIPAYDETAIL where IBAD_ID='" + log + "'")));
    }

    [Fact]
    public void RemittanceListAndRepeatCheck()
    {
        string customer = Customer(0);
        Sql("insert into REMITTANCE(R_UserCode,R_PostMethod,R_NO,R_Amt,R_AddTime) values('" + customer + "','01','H1',88,getdate())");
        int count;
        DataSet ds = new BLL.REMITTANCE().GetRemittance_List(1, 10, " and R_UserCode='" + customer + "'", out count);
        Assert.Equal(1, count);
        Assert.Equal(88m, ds.Tables[0].Rows[0]["R_Amt"]);
        Assert.True(new BLL.REMITTANCE().CheckRepeat("H1", "01"));
        Assert.False(new BLL.REMITTANCE().CheckRepeat(Code("H"), "01"));
    }

    [Fact]
    public void DayEndListsShippedOrders()
    {
        string orderId = Order(Customer(500), Product());
        new BLL.ORDERDOC().Deliver(orderId, "fahuo");
        DataSet ds = new BLL.BalanceCyc().GetDayEndOrderList(DateTime.Now.ToString("yyyy-MM-dd"));
        Assert.Contains(ds.Tables[0].Select(), r => r["ORDER_ID"].ToString() == orderId);
    }

    [Fact]
    public void BalanceAdjustmentRecordsNewBalance()
    {
        string customer = Customer(300);
        DataSet dst = new DataSet();
        DataTable t = dst.Tables.Add();
        t.Columns.Add("BAD_CUSTOMERCODE");
        t.Columns.Add("BAD_AMT");
        t.Columns.Add("BAD_NOTE");
        t.Rows.Add(customer, 50, "补偿|退款");
        string id;
        Assert.True(new BLL.BALANCEADJUST().InsertNew(dst, "caiwu", out id, "001"));
        Assert.Equal(350m, new BLL.BADETAIL().GetDetails(id).Tables[0].Rows[0]["BAD_BALANCE"]);
        Assert.Equal("补偿|退款", new BLL.BADETAIL().GetDetails(id).Tables[0].Rows[0]["BAD_NOTE"]);
    }

    [Fact]
    public void VipAccountBalanceAndConsumption()
    {
        string customer = Customer(120);
        Assert.Equal(120m, new BLL.V_VIP_ACCOUNT().GetBalanceByCustomerId(customer).Tables[0].Rows[0]["DQJE_1"]);
        Assert.True(new BLL.V_VIPSET().VipSet_Up_ByZD13(customer, 20));
        Assert.Equal(20m, new SQLServerDAL.V_VIPSET().GetModelByGKDM(customer).BYZD13);
    }

    [Fact]
    public void CouponActivatesOnceAndOnlyWhenValid()
    {
        string batch = Code("OMQ"), expired = Code("OMQ");
        Sql("insert into CZKZCD(DJBH,YXRQ_S,YXRQ_E,JE) values('" + batch + "','2020-01-01','2099-12-31',50)");
        Sql("insert into CZKZCD(DJBH,YXRQ_S,YXRQ_E,JE) values('" + expired + "','2020-01-01','2020-12-31',50)");
        Sql("insert into CZKZCDMX(DJBH,CZKBH,STATE) values('" + batch + "','" + batch + "A','1')");
        Sql("insert into CZKZCDMX(DJBH,CZKBH,STATE) values('" + expired + "','" + expired + "A','1')");
        BLL.LIQUAN_CUSTOMER coupons = new BLL.LIQUAN_CUSTOMER();
        string customer = Customer(0);
        Assert.True(coupons.ActiveCoupon(customer, batch + "A"));
        Assert.False(coupons.ActiveCoupon(Customer(0), batch + "A"));
        Assert.False(coupons.ActiveCoupon(customer, expired + "A"));
        Assert.Equal(0, new BLL.CZKZCDMX().GetUsableCoupon(DateTime.Now, batch).Tables[0].Rows.Count);
        Assert.Equal(50m, coupons.GetUsableCouponByCustomerCode(customer, "").Tables[0].Rows[0]["Amount"]);
    }

    [Fact]
    public void CustomerLoginAndPasswordRecovery()
    {
        string customer = Customer(0);
        Sql("update V_CUSTOMER set BYZD1='n" + customer + "',BYZD2='secret',BYZD8=4321 where DM='" + customer + "'");
        Sql("insert into V_CUSTOMER_AUTO(VC_CODE,VC_PWDQUESTION,VC_PWDANSWER) values('" + customer + "','生日','0101')");
        BLL.V_CUSTOMER customers = new BLL.V_CUSTOMER();
        Assert.Equal(customer, customers.CustomerExists("n" + customer, "secret"));
        Assert.Equal("", customers.CustomerExists("n" + customer, "wrong"));
        Assert.Equal("secret", customers.FindPassword(customer + "@lanlenex.com", "生日", "0101"));
        Assert.Equal(4321, customers.GetActivationCode(customer + "@lanlenex.com"));
    }

    [Fact]
    public void MergeOrdersMovesLinesIntoMainOrder()
    {
        string customer = Customer(0), product = Product();
        string main = Order(customer, product), other = Order(customer, product);
        Assert.Equal(1, new BLL.ORDERDOC().MergeOrders(main, other));
        Assert.Equal(4, Read(main).ORDER_QTY);
        Assert.Equal(1, Read(other).ORDER_DELETE);
    }

    [Fact]
    public void SendLockKeepsOthersOut()
    {
        string orderId = Order(Customer(0), Product());
        BLL.ORDERDOC orders = new BLL.ORDERDOC();
        string ret;
        Assert.True(orders.SendLock(orderId, "wang", DateTime.Now, out ret));
        orders.checklock(orderId, "li", out ret);
        Assert.Contains(orderId, ret);
        Assert.False(orders.SendUnLock(orderId, "li", DateTime.Now, out ret));
        Assert.True(orders.SendUnLock(orderId, "wang", DateTime.Now, out ret));
    }

    [Fact]
    public void BalanceReportsSumSharedMoney()
    {
        string customer = Customer(0);
        Sql("insert into BankRollDayToDayAccount(BDDA_QISHU,BDDA_USERCODE,BDDA_BankRoll,BDDA_ShareDate,BDDA_BillID) values('1','" + customer + "',12.5,getdate(),'B1')");
        BLL.ReportBL.BalanceAccount report = new BLL.ReportBL.BalanceAccount();
        DataSet ds;
        Assert.Equal("000000", report.ShareBalanceAccount(customer, "", "", 0, 0, out ds));
        Assert.Equal(12.5m, ds.Tables[0].Rows[0]["BANKROLL"]);
        Assert.Equal("000000", report.GetBalanceAccount(customer, "", 0, "1", "1", "", "", "", "", out ds));
        Assert.Equal(1, ds.Tables[0].Rows.Count);
    }

    [Fact]
    public void PointsShareFeedsIntegralReport()
    {
        string customer = Customer(0);
        Sql("insert into V_CUSTOMER_AUTO(VC_CODE,BYZD9,CreatDateTime) values('" + customer + "','001',getdate())");
        List<string> ledger = new BLL.InergalManage().InergalShare(customer, 88, Code("OMO"), null, new Model.IntergalTypeSet(), new Model.SYSPARAM(), DateTime.Now);
        Assert.True(new SQLServerDAL.BalanceCyc().InsertListWithTran(ledger));
        DataSet ds;
        Assert.Equal("000000", new BLL.ReportBL.IntergalAccount().GetIntergalAccount(customer, 0, "", "", out ds));
        Assert.Equal(88m, ds.Tables[0].Rows[0]["IntergalRange"]);
    }

    [Fact]
    public void DayEndSharesCommissionWithReferrer()
    {
        string referrer = Customer(0), customer = Customer(500);
        Sql("insert into V_CUSTOMER_AUTO(VC_CODE,BYZD9,CreatDateTime) values('" + referrer + "','001',getdate())");
        Sql("insert into V_CUSTOMER_AUTO(VC_CODE,BYZD9,CustomerLevel,CreatDateTime) values('" + customer + "','001','" + referrer + "|" + customer + "',getdate())");
        Sql("insert into IntergalTypeSet(InergalTypeId,InergalTypeName,IntergalSetExtendAttribute6) values('" + Code("OMT") + "','现金分摊',1)");
        Sql("insert into RecommendLevelSet(RecommendId,RecommendManLevel,RecommendCostSeparate) values('" + Code("OML") + "',1,10)");
        string orderId = Order(customer, Product());
        Assert.True(new BLL.ORDERDOC().Deliver(orderId, "fahuo"));
        Model.SYSPARAM sysparam = new Model.SYSPARAM();
        sysparam.SP_PARAM14 = "1";
        string today = DateTime.Now.ToString("yyyy-MM-dd");
        Assert.Equal("", new BLL.BalanceCyc().DayEnd(today, "caiwu", sysparam));
        Assert.Equal(19m, Convert.ToDecimal(Scalar("select BDDA_BankRoll from BankRollDayToDayAccount where BDDA_USERCODE='" + referrer + "'")));
        Assert.Empty(new BLL.BalanceCyc().GetDayEndOrderList(today).Tables[0].Select("ORDER_ID='" + orderId + "'"));
        string second = Order(customer, Product());
        Assert.True(new BLL.ORDERDOC().Deliver(second, "fahuo"));
        sysparam.SP_PARAM14 = "0";
        Assert.Equal("", new BLL.BalanceCyc().DayEnd(today, "caiwu", sysparam));
        Assert.Equal(38m, Convert.ToDecimal(Scalar("select sum(BDDA_BankRoll) from BankRollDayToDayAccount where BDDA_USERCODE='" + referrer + "'")));
    }

    [Fact]
    public void MembershipUpgradeWritesDiscountAdjustment()
    {
        Sql("insert into V_CARSET(DM,MC,ZK) select 'OMK1','银卡',0.9 where not exists(select 1 from V_CARSET where DM='OMK1')");
        Sql("insert into V_CARSET(DM,MC,ZK) select 'OMK2','金卡',0.8 where not exists(select 1 from V_CARSET where DM='OMK2')");
        Sql("insert into LEVELCHANGECOND(LCC_TYPE,LCC_LEVEL,LCC_BEGIN,LCC_END,LCC_ADDTIME,LCC_GEGINADD,LCC_ENDADD) values('0','OMK2',5000,6000,'0',0,0)");
        string customer = Customer(0);
        Sql("update V_VIPSET set KLDM='OMK1',DQJF=5500 where GKDM='" + customer + "'");
        Sql("insert into V_CUSTOMER_AUTO(VC_CODE,BYZD9) values('" + customer + "','001')");
        Assert.True(new BLL.DISCADJUST().UserArrangeLeave("kefu"));
        Assert.Equal("OMK2", Scalar("select DAD_ALEVEL from DISCADJUSTDETAIL where DAD_CUSTOMERCODE='" + customer + "'"));
    }

    [Fact]
    public void DiscountAdjustmentRoundTripsItsEditTable()
    {
        string customer = Customer(0);
        BLL.DISCADJUSTDETAIL details = new BLL.DISCADJUSTDETAIL();
        DataSet dst = details.AddDataRowToDataTable(details.CreateTempDataTable(), "1", customer, "顾客", "OMK1", 0.9m, "OMK2", 0.8m);
        string id;
        Assert.True(new BLL.DISCADJUST().InsertNew(dst, "kefu", out id));
        DataRow row = details.GetDetailsById(id).Tables[0].Rows[0];
        Assert.Equal("OMK2", row["RegulateLevel"]);
        Assert.Equal(0.8m, row["RegulateDiscount"]);
    }

    [Fact]
    public void CustomerTypeChangeDocumentIsWritten()
    {
        string customer = Customer(0);
        BLL.CustomerTypeChangeDocMain docs = new BLL.CustomerTypeChangeDocMain();
        Assert.True(docs.InsertNew(customer, "OMK1", "0.9", "001", "普通", "002", "加盟", "0.7", "1000", "www.lanlenex.com"));
        int count;
        DataSet main = docs.GetMain(1, 10, " and Change_Creator='" + customer + "'", out count);
        Assert.Equal(1, count);
        Assert.Equal("002", new BLL.CustomerTypeChangeDocDetail().GetDetailsById(main.Tables[0].Rows[0]["Change_ID"].ToString()).Tables[0].Rows[0]["C_NewType"]);
    }

    [Fact]
    public void MarginAdjustmentIsWritten()
    {
        string customer = Customer(0);
        DataSet dst = new DataSet();
        DataTable t = dst.Tables.Add();
        t.Columns.Add("MAD_CustomerID");
        t.Columns.Add("MAD_AMT");
        t.Columns.Add("MAD_Note");
        t.Rows.Add(customer, 1000, "加盟保证金");
        string id;
        Assert.True(new BLL.MarginAdjust().InsertNew(dst, "caiwu", out id));
        Assert.Equal(id, new BLL.MarginAdjust().GetMainById(id).Tables[0].Rows[0]["MA_ID"]);
        Assert.Equal(1000m, new BLL.MarginAdjustDetail().GetDetails(id).Tables[0].Rows[0]["MAD_AMT"]);
    }

    [Fact]
    public void PresentCouponDocumentRoundTripsItsEditTable()
    {
        string customer = Customer(0);
        BLL.PresentCouponDetail details = new BLL.PresentCouponDetail();
        DataTable table = details.CreateTempDataTable();
        DataRow row = table.NewRow();
        row["CustomerCode"] = customer;
        row["CouponCode"] = "Q" + customer;
        row["CouponAmount"] = "20";
        table.Rows.Add(row);
        string id;
        Assert.True(new BLL.PresentCouponMain().InsertNew(table, "kefu", out id));
        Assert.Equal("Q" + customer, details.GetDetailsById(id).Rows[0]["CouponCode"]);
    }

    [Fact]
    public void PromotionIssuesCouponForOrderAmount()
    {
        string batch = Code("OMQ"), customer = Customer(0), orderId = Code("OMO");
        Sql("insert into CXFAD7(DJBH,RQ_S,RQ_E,BYZD1,BYZD2,BYZD5,BYZD6) values('" + batch + "','2020-01-01','2099-12-31',1,4,90000,37)");
        Sql("insert into CZKZCD(DJBH,YXRQ_S,YXRQ_E,JE) values('" + batch + "','2020-01-01','2099-12-31',37)");
        Sql("insert into CZKZCDMX(DJBH,CZKBH,STATE) values('" + batch + "','" + batch + "A','1')");
        System.Text.StringBuilder shop = new System.Text.StringBuilder(), erp = new System.Text.StringBuilder();
        BLL.Promotion.BuildInitCouponSqlString(90000, orderId, customer, shop, erp);
        Assert.Contains(batch + "A", erp.ToString());
        Assert.True(new SQLServerDAL.ORDERDOC().Deliver(shop.ToString().TrimEnd('|').Split('|')));
        Assert.Equal(1, new BLL.LIQUAN_CUSTOMER().GetCouponCodeByOrderId(orderId).Tables[0].Rows.Count);
    }

    [Fact]
    public void IncomeTaxByBracket()
    {
        BLL.PersonalIncomeTax tax = new BLL.PersonalIncomeTax();
        tax.Add(new Model.PersonalIncomeTax { LowerLimit = 3500, UpperLimit = 5000, Rate = 0.03m, DeductibleAmount = 0, StandardDeduction = 3500 });
        tax.Add(new Model.PersonalIncomeTax { LowerLimit = 5000, UpperLimit = 8000, Rate = 0.1m, DeductibleAmount = 105, StandardDeduction = 3500 });
        tax.Add(new Model.PersonalIncomeTax { LowerLimit = 8000, UpperLimit = 12500, Rate = 0.2m, DeductibleAmount = 555, StandardDeduction = 3500 });
        Assert.Equal(0m, tax.CalculatePersonalIncomeTax(3000));
        Assert.Equal(15m, tax.CalculatePersonalIncomeTax(4000));
        Assert.Equal(145m, tax.CalculatePersonalIncomeTax(6000));
        Assert.Equal(745m, tax.CalculatePersonalIncomeTax(10000));
    }
}
