using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

/// <summary>
/// 本组两个测试类共用一个商城数据库(依次运行，全部结束后才关闭)
/// </summary>
[CollectionDefinition("UsersServiceNews")]
public class UsersServiceNewsCollection : ICollectionFixture<ShopDatabaseFixture>
{
}

/// <summary>
/// 后台用户与权限、客服来电、新闻、广告、系统日志、商品评论与留言：像调用方一样经业务层完成各项工作
/// </summary>
[Collection("UsersServiceNews")]
public class UsersServiceNewsTests
{
    private static readonly BLL.USERS Users = new BLL.USERS();

    /// <summary>建用户组与组员，给该组授予各功能的 OP1 操作</summary>
    private static void Group(string group, string user, string password, params string[] funcs)
    {
        new BLL.USERGROUP().Add(new Model.USERGROUP { UG_CODE = group, UG_NAME = "客服组" + group });
        Users.Add(new Model.USERS { USERS_CODE = user, USERS_NAME = "客服" + user, USERS_PASSWORD = password });
        new BLL.USER_USERGROUP().Add(new Model.USER_USERGROUP { UUG_USERCODE = user, UUG_UGCODE = group });
        foreach (string func in funcs)
            Assert.True(Users.P_UserGroup_Function_Operate_Update(group, func, "OP1", 1));
    }

    private static List<string> Functions(string user)
    {
        return Users.GetModuleList(user, "").Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["FUNC_CODE"]).ToList();
    }

    [Fact]
    public void LoginNeedsTheRightPasswordAndAnActiveUser()
    {
        Group("CG01", "CU01", "abc123");
        DataRow user = Users.CheckLogin("CU01", "abc123");
        Assert.Equal("客服CU01", user["USERS_NAME"]);
        Assert.Equal("CG01", user["UUG_UGCODE"]);
        Assert.Null(Users.CheckLogin("CU01", "abc124"));

        // 停用的用户不能登录
        Model.USERS stopped = Users.GetModel("CU01");
        stopped.USERS_STOP = 1;
        Assert.True(Users.Update(stopped));
        Assert.Null(Users.CheckLogin("CU01", "abc123"));
    }

    [Fact]
    public void ChangedPasswordLogsIn()
    {
        Group("CG02", "CU02", "old-pass");
        Assert.True(Users.UpdateUserPassword("CU02", "new-pass"));
        Assert.NotNull(Users.CheckLogin("CU02", "new-pass"));
        Assert.Null(Users.CheckLogin("CU02", "old-pass"));
    }

    [Fact]
    public void UserMayUseOnlyTheFunctionsOfTheirGroup()
    {
        BLL.FUNCTIONS functions = new BLL.FUNCTIONS();
        functions.Add(new Model.FUNCTIONS { FUNC_CODE = "CF1", FUNC_NAME = "订单处理", FUNC_FATHERCODE = "", FUNC_LEVEL = 1 });
        functions.Add(new Model.FUNCTIONS { FUNC_CODE = "CF2", FUNC_NAME = "财务审核", FUNC_FATHERCODE = "", FUNC_LEVEL = 1 });
        new BLL.OPERATION().Add(new Model.OPERATION { OP_CODE = "OP1", OP_NAME = "查看" });
        new BLL.FUNCTION_OPERATION().Add(new Model.FUNCTION_OPERATION { FO_FUNCCODE = "CF1", FO_OPCODE = "OP1" });
        Group("CG03", "CU03", "pw", "CF1");

        Assert.Contains("CF1", Functions("CU03"));
        Assert.DoesNotContain("CF2", Functions("CU03"));
        Assert.Contains(Users.P_System_Functions_Operate_List().Tables[0].Rows.Cast<DataRow>(),
            r => (string)r["FUNC_CODE"] == "CF1" && (string)r["OP_CODE"] == "OP1");
        Assert.Contains(functions.GetAllFunctions().Tables[0].Rows.Cast<DataRow>(), r => (string)r["FUNC_CODE"] == "CF2");

        // 收回权限后不再可用
        Assert.True(Users.P_UserGroup_Function_Operate_Update("CG03", "CF1", "OP1", 0));
        Assert.DoesNotContain("CF1", Functions("CU03"));
    }

    [Fact]
    public void GroupMembersAndTheirGroups()
    {
        Group("CG04", "CU41", "pw");
        Users.Add(new Model.USERS { USERS_CODE = "CU42", USERS_NAME = "客服CU42", USERS_PASSWORD = "pw" });
        new BLL.USER_USERGROUP().Add(new Model.USER_USERGROUP { UUG_USERCODE = "CU42", UUG_UGCODE = "CG04" });

        Assert.Equal(2, Users.P_User_GetGroupUserByCode("CG04").Tables[0].Rows.Count);
        Assert.Equal("CG04", new BLL.USER_USERGROUP().GetGroupByUser("CU42").Tables[0].Rows[0]["UG_CODE"]);
        DataTable others = Users.getSameGroupManager("CU41", 0).Tables[0];
        Assert.Equal("CU42", Assert.Single(others.Rows.Cast<DataRow>())["USERS_CODE"]);

        // 把 CU42 调到另一组
        new BLL.USERGROUP().Add(new Model.USERGROUP { UG_CODE = "CG05", UG_NAME = "仓库组" });
        Assert.True(new BLL.USER_USERGROUP().UpdateUserGroup(new[] { "delete USER_USERGROUP where UUG_USERCODE='CU42'", "insert into USER_USERGROUP (UUG_USERCODE, UUG_UGCODE) values ('CU42', 'CG05')" }));
        Assert.Equal("CG05", Assert.Single(new BLL.USER_USERGROUP().GetGroupByUser("CU42").Tables[0].Rows.Cast<DataRow>())["UG_CODE"]);
        Assert.Equal(1, Users.P_User_GetGroupUserByCode("CG04").Tables[0].Rows.Count);
    }

    [Fact]
    public void PhoneCallIsRecordedFollowedUpAndListed()
    {
        int type = new BLL.RECORDTYPE().Add(new Model.RECORDTYPE { RT_Name = "咨询" });
        Model.PhoneRecord call = new Model.PhoneRecord
        {
            RD_TYPE = type, RD_NAME = "张三", Email = "zhang@example.com", CallPhone = "02150001111", CallPositionNo = "A01",
            CallOrderId = "", Tel = "", MobilePhone = "13800001111", Address = "上海", RD_OPERATE = "CU01", RD_USERCODE = "", BYZD3 = "-1"
        };
        BLL.PhoneRecordBL calls = new BLL.PhoneRecordBL();
        int id;
        Assert.Equal("000000", calls.Add(call, false, out id));
        Assert.True(id > 0);
        Assert.Equal("000000", calls.UpdateStatus(id, "2026-01-02 10:00:00"));

        List<Model.PhoneRecord> list;
        int count;
        Assert.Equal("000000", calls.GetPagingRecordList(1, 10, "02150001111", out list, out count));
        Model.PhoneRecord read = Assert.Single(list);
        Assert.Equal("咨询", read.MyRecordType.RT_Name);
        Assert.Equal(new DateTime(2026, 1, 2, 10, 0, 0), read.TD_TIME);

        Assert.Equal("000000", new BLL.RecordQuestionBL().Add(new Model.RECORDQUESTION { Title = "退货", Question = "怎么退货？", Answer = "七天内可退", CallRecordId = id }));
        List<Model.RECORDQUESTION> questions;
        Assert.Equal("000000", new BLL.RecordQuestionBL().GetQuestionList(1, 10, "02150001111", out questions, out count));
        Assert.Equal("七天内可退", Assert.Single(questions).Answer);

        Assert.Equal("000000", new BLL.RecordCategoryBL().Add(new Model.RECORDCATEGORY { RDID = id, CategoryName = "女装" }));
        List<Model.RECORDCATEGORY> categories;
        Assert.Equal("000000", new BLL.RecordCategoryBL().GetCustomerAttentionCategoryList(1, 10, "02150001111", out categories, out count));
        Assert.Equal("女装", Assert.Single(categories).CategoryName);

        Assert.Equal("000000", new BLL.RecordShangPinBL().Add(new Model.RECORDSHANGPIN { RDID = id, SPDM = "SP01", ProductName = "连衣裙", GG1 = "红", GG2 = "M" }));
        List<Model.RECORDSHANGPIN> products;
        Assert.Equal("000000", new BLL.RecordShangPinBL().GetPagingCustomerAttentionProductList(1, 10, "02150001111", out products, out count));
        Assert.Equal("红|M", Assert.Single(products).GGDes);
    }

    [Fact]
    public void PhoneCallWithoutTypeOrWithWrongMobileIsRefused()
    {
        Model.PhoneRecord call = new Model.PhoneRecord { Email = "", CallPhone = "021", CallPositionNo = "A01", Tel = "", MobilePhone = "12345", RD_NAME = "李四", RD_USERCODE = "", BYZD3 = "-1" };
        int id;
        Assert.Equal("请选择来电类型", new BLL.PhoneRecordBL().Add(call, false, out id));
        call.RD_TYPE = 1;
        Assert.Equal("手机号码错误", new BLL.PhoneRecordBL().Add(call, false, out id));
        Assert.Equal("请先添加来电记录", new BLL.RecordQuestionBL().Add(new Model.RECORDQUESTION { Question = "?" }));
    }

    [Fact]
    public void IndexAndCentreListTheNewsNotDeleted()
    {
        BLL.NEWS news = new BLL.NEWS();
        int type = new BLL.NewType().Add(new Model.NewType { NT_NAME = "公司新闻", NT_ISSTOP = "0" });
        news.Add(new Model.NEWS { NEW_TYPE = type, NEW_TITLE = "新店开张", NEW_ISINDEX = "1", NEW_ISTOP = "1", NEW_ISDEL = "0", NEW_ADDTIME = DateTime.Now });
        news.Add(new Model.NEWS { NEW_TYPE = type, NEW_TITLE = "旧闻", NEW_ISINDEX = "1", NEW_ISTOP = "0", NEW_ISDEL = "1", NEW_ADDTIME = DateTime.Now });

        List<Model.NEWS> index = news.GetList("5");
        Assert.Contains(index, n => n.NEW_TITLE == "新店开张");
        Assert.DoesNotContain(index, n => n.NEW_TITLE == "旧闻");
        DataRow first = news.GetNewsIndexData("1").Tables[0].Rows[0];
        Assert.Equal("新店开张", first["NEW_TITLE"]);
        Assert.Equal("公司新闻", first["NT_NAME"]);
    }

    [Fact]
    public void AdsAreListedByTheirBlock()
    {
        BLL.WEBEDITORAD ads = new BLL.WEBEDITORAD();
        ads.Add(new Model.WEBEDITORAD { WEBEDITORAD_NAME = "首页横幅", WEBEDITORAD_TYPE = "CIndexTop", WEBEDITORAD_CONTENT = "<img src=\"a.jpg\" />" });
        Assert.Equal("首页横幅", Assert.Single(ads.GetList("CIndexTop")).WEBEDITORAD_NAME);
        Assert.Contains(ads.GetAllList(), a => a.WEBEDITORAD_TYPE == "CIndexTop");
    }

    [Fact]
    public void ClearingTheLogKeepsTheLastMonth()
    {
        BLL.SYSLOG log = new BLL.SYSLOG();
        int old = log.Add(new Model.SYSLOG { SL_TIME = new DateTime(2001, 3, 1), SL_USERCODE = "CU01", SL_NOTE = "登录" });
        int recent = log.Add(new Model.SYSLOG { SL_TIME = new DateTime(2001, 5, 20), SL_USERCODE = "CU01", SL_NOTE = "登录" });
        Assert.True(log.ClearLogBeforeOneMonth(new DateTime(2001, 6, 1)));
        Assert.Null(log.GetModel(old));
        Assert.NotNull(log.GetModel(recent));
    }

    [Fact]
    public void CommentAndMessageOnGoodsAreListed()
    {
        BLL.UserCommonBL comments = new BLL.UserCommonBL();
        Assert.Equal("000000", comments.Add(new Model.COMMODITY_EVAL { CE_USER = "CK01", CE_CODE = "CSP01", CE_LEVEL = "5", CE_FIELD1 = "很好", CE_EVAL = "面料舒服", CE_FIELD20 = "127.0.0.1" }));
        List<Model.COMMODITY_EVAL> list;
        int count;
        Assert.Equal("000000", comments.GetUserCommentByGoodsId(1, 10, "CSP01", out count, out list));
        Assert.Equal("面料舒服", Assert.Single(list).CE_EVAL);
        Assert.False(comments.CheckUserOrderThisGoods("CK01", "CSP01"));

        BLL.UserMessageBL messages = new BLL.UserMessageBL();
        Assert.Equal("000000", messages.UserMessageAdd(new Model.UserMessage { UserId = "CK01", GoodsId = "CSP01", Title = "尺码", MessageContent = "有XL吗？", UserIP = "127.0.0.1", ShowFlag = 1, BackContent = "", AddTime = DateTime.Now, RP_Datetime = DateTime.Now, BYZD1 = "", BYZD2 = "0", BYZD4 = 1 }));
        List<Model.UserMessage> mine;
        Assert.Equal("000000", messages.GetPagingMessage(1, 10, "CK01", out count, out mine));
        Assert.Equal("有XL吗？", Assert.Single(mine).MessageContent);
    }

    [Fact]
    public void CustomerCodeIsFoundByEmail()
    {
        new BLL.V_CUSTOMER().Add(new Model.V_CUSTOMER { DM = "CK02", GKMC = "王五", EMAIL = "wang@example.com" });
        Assert.Equal("CK02", new BLL.GoodsInfoBL().getUserCodeByEmail("wang@example.com"));
        Assert.Equal("", new BLL.GoodsInfoBL().getUserCodeByEmail("nobody@example.com"));
    }
}
