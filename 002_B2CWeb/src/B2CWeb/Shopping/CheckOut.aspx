<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CheckOut.aspx.cs" Inherits="b2cWeb.Shopping_CheckOut" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="b2cWebBLL" %>
<%@ Import Namespace="b2cModel" %>
<script runat="server">
    //国家、省、市、区下拉框的选项：编号,'名称',…
    List<string>[] areas;
    string Areas(int level)
    {
        if (areas == null)
        {
            areas = new[] { new List<string>(), new List<string>(), new List<string>(), new List<string>() };
            foreach (Country c in new CountryBL().GetCountryList())
            {
                areas[0].Add(c.CountryId + ",'" + c.CountryName + "'");
                foreach (Province p in new ProvinceBL().GetProvinceList(c.CountryId))
                {
                    areas[1].Add(p.ProvinceId + ",'" + p.ProvinceName + "'");
                    foreach (City t in new CityBL().GetCityList(p.ProvinceId))
                    {
                        areas[2].Add(t.CityId + ",'" + t.CityName + "'");
                        foreach (Region r in new RegionBL().GetRegionByCity(t.CityId)) areas[3].Add(r.RegionId + ",'" + r.RegionName + "'");
                    }
                }
            }
        }
        return string.Join(",", areas[level]);
    }
</script>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>填写核对订单 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<h2>填写核对订单</h2>
<h3>收货人信息 <a id="aEditReceiverInfo" runat="server" href="javascript:edit('tbEditReceiverInfo','tbShowReceiverInfo')">修改</a></h3>
<table id="tbShowReceiverInfo" runat="server">
<tr><td>收货人</td><td id="tdFullName" runat="server"></td></tr>
<tr><td>地址</td><td id="tdAddress" runat="server"></td></tr>
<tr><td>邮编</td><td id="tdPostalCode" runat="server"></td></tr>
<tr><td>电话</td><td id="tdTel" runat="server"></td></tr>
<tr><td>手机</td><td id="tdMobilePhone" runat="server"></td></tr>
</table>
<table id="tbEditReceiverInfo" runat="server">
<tr><td>收货人</td><td><asp:TextBox ID="txtFullName" runat="server" /></td></tr>
<tr><td>国家/省/市/区</td><td><select id="CountryId"></select><select id="ProvinceId"></select><select id="CityId"></select><select id="RegionId"></select></td></tr>
<tr><td>地址</td><td><asp:TextBox ID="txtAddress" runat="server" /></td></tr>
<tr><td>邮编</td><td><asp:TextBox ID="txtPostalCode" runat="server" /></td></tr>
<tr><td>电话</td><td><asp:TextBox ID="txtTel" runat="server" /></td></tr>
<tr><td>手机</td><td><asp:TextBox ID="txtMobilePhone" runat="server" /></td></tr>
<tr><td></td><td><input type="button" value="保存收货人信息" onclick="save(1, receiver(), true)" /></td></tr>
</table>
<h3>支付方式 <a id="aEditPayment" runat="server" href="javascript:edit('divEditPayment','divShowPayment')">修改</a></h3>
<div id="divShowPayment" runat="server"></div>
<div id="divEditPayment" runat="server"><div id="divEditPaymentPanel" runat="server"></div>
<input type="button" value="保存支付方式" onclick="var p=radio('radPayment');save(2,{PaymentId:p,PaymentName:text('labPayment'+p)})" /></div>
<h3>送货方式 <a id="aEditShipping" runat="server" href="javascript:edit('divEditShipping','divShowShipping')">修改</a></h3>
<div id="divShowShipping" runat="server"></div>
<div id="divEditShipping" runat="server"><div id="divEditShippingPanel" runat="server"></div>
<input type="button" value="保存送货方式" onclick="var s=radio('radShipping');save(3,{ShippingId:s,ShippingName:text('labShipping'+s),ArriveTimeId:arriveTime(),ArriveTimeNote:arriveTime()!=0?sel('sltArriveTime').text:''})" /></div>
<h3>发票信息 <a id="aEditInvoice" runat="server" href="javascript:edit('divEditInvoice','divShowInvoice')">修改</a></h3>
<div id="divShowInvoice" runat="server"></div>
<div id="divEditInvoice" runat="server">发票抬头 <asp:TextBox ID="txtInvoiceName" runat="server" /> 发票内容 <asp:DropDownList ID="ddlGoodsType" runat="server" />
<input type="button" value="保存发票信息" onclick="save(5,{InvoiceName:val('txtInvoiceName'),GoodsTypeId:val('ddlGoodsType'),GoodsTypeName:sel('ddlGoodsType').text})" /></div>
<h3>订单附言 <a id="aEditOrderNote" runat="server" href="javascript:edit('divEditOrderNote','divShowOrderNote')">修改</a></h3>
<div id="divShowOrderNote" runat="server"></div>
<div id="divEditOrderNote" runat="server"><asp:TextBox ID="txtOrderNote" runat="server" TextMode="MultiLine" />
<input type="button" value="保存附言" onclick="save(4,{OrderNote:val('txtOrderNote')})" /></div>
<h3>商品清单 <a href="/ShoppingCart.aspx">返回修改购物车</a></h3>
<table border="1" cellspacing="0">
<thead><tr><th>编号</th><th>商品</th><th>属性</th><th>类别</th><th>单价</th><th>数量</th><th>积分</th><th>会员折扣</th><th>小计</th></tr></thead>
<tbody id="tbOrderGoodsList" runat="server"></tbody>
<tr><td colspan="9" id="tdOrderStatInfo" runat="server"></td></tr>
</table>
<p>验证码 <input type="text" id="CheckCode" size="6" /> <img src="/CheckCode.aspx?flag=5" alt="验证码" onclick="this.src='/CheckCode.aspx?flag=5&amp;'+Math.random()" />
<input type="button" value="提交订单" onclick="submitOrder()" /></p>
<input type="hidden" id="hidRetUrl" runat="server" />
<script type="text/javascript">
    function val(id) { return document.getElementById(id).value; }
    function text(id) { var e = document.getElementById(id); return e ? e.innerHTML : ""; }
    function sel(id) { var e = document.getElementById(id); return e.options[e.selectedIndex]; }
    function radio(name) { var r = document.getElementsByName(name); for (var i = 0; i < r.length; i++) if (r[i].checked) return r[i].value; return 0; }
    function arriveTime() { return document.getElementById("sltArriveTime") && radio("radShipping") == 2 ? val("sltArriveTime") : 0; }
    function edit(editId, showId) { document.getElementById(editId).style.display = "inline"; document.getElementById(showId).style.display = "none"; }
    function receiver() {
        return { FullName: val("txtFullName"), CountryId: val("CountryId"), ProvinceId: val("ProvinceId"), CityId: val("CityId"), RegionId: val("RegionId"),
            Address: val("txtAddress"), PostalCode: val("txtPostalCode"), tel: val("txtTel"), MobilePhone: val("txtMobilePhone") };
    }
    //保存订单的一部分后刷新
    function save(type, data) {
        data.type = type;
        ajaxPost("/AjaxData/ShippingCheckOutAjax.ashx", data, function (r) { if (r == "000000") location.href = location.href; else alert(r); });
    }
    //提交订单
    function submitOrder() {
        var d = receiver();
        d.Tel = d.tel; delete d.tel; d.type = 6; d.PaymentId = radio("radPayment"); d.ShippingId = radio("radShipping"); d.ArriveTimeId = arriveTime();
        d.OrderNote = val("txtOrderNote"); d.InvoiceName = val("txtInvoiceName"); d.GoodsTypeId = val("ddlGoodsType"); d.CheckCode = val("CheckCode");
        ajaxPost("/AjaxData/ShippingCheckOutAjax.ashx", d, function (r) {
            if (r.indexOf("000000|") == 0) { alert("订单已提交，订单号：" + r.substring(7)); location.href = "/user/UserIndex.aspx#orders"; }
            else alert(r);
        });
    }
    function fill(id, list, value) {
        var s = document.getElementById(id);
        for (var i = 0; i < list.length; i += 2) s.options.add(new Option(list[i + 1], list[i]));
        if (value != 0) s.value = value;
    }
    fill("CountryId", [<%= Areas(0) %>], <%= _countryId %>);
    fill("ProvinceId", [<%= Areas(1) %>], <%= _provinceId %>);
    fill("CityId", [<%= Areas(2) %>], <%= _cityId %>);
    fill("RegionId", [<%= Areas(3) %>], <%= _regionId %>);
</script>
</form>
</body>
</html>
