-- 商城(ERP)数据库：后台用户、用户组与功能权限，客服来电记录，新闻，网页编辑广告，系统日志，商品评论与留言的存储过程
USE shop
GO

-- 后台用户登录：用户代码与密码(业务层已做 MD5)相符且未停用时返回该用户(附所属用户组)，否则无行
CREATE PROCEDURE P_User_Login
    @USERS_CODE varchar(20),
    @Pwd varchar(100)
AS
SELECT USERS.*, UUG_UGCODE, UG_NAME
FROM USERS
    LEFT JOIN USER_USERGROUP ON UUG_USERCODE = USERS_CODE
    LEFT JOIN USERGROUP ON UG_CODE = UUG_UGCODE
WHERE USERS_CODE = @USERS_CODE AND USERS_PASSWORD = @Pwd AND ISNULL(USERS_STOP, 0) = 0
GO

-- 用户可用的功能：其所属用户组有权限(USER_FUNCOPERATE 中未删除)且未停用的功能；
-- @Flag 为上级功能代码时只列其下一级功能，为空时列全部(代码中看不出 @Flag 的取值，取最直接的做法)
CREATE PROCEDURE P_User_Function_List
    @UserCode varchar(20),
    @Flag varchar(20)
AS
SELECT * FROM FUNCTIONS
WHERE ISNULL(FUNC_STOP, 0) = 0
    AND (ISNULL(@Flag, '') = '' OR FUNC_FATHERCODE = @Flag)
    AND FUNC_CODE IN (SELECT UFO_FUNCCODE FROM USER_FUNCOPERATE
        INNER JOIN USER_USERGROUP ON UUG_UGCODE = UFO_UGCODE
        WHERE UUG_USERCODE = @UserCode AND ISNULL(UFO_DELETE, 0) = 0)
ORDER BY FUNC_CODE
GO

-- 系统各功能及其可有的操作(未停用)
CREATE PROCEDURE P_System_Functions_Operate_List
AS
SELECT FUNC_CODE, FUNC_NAME, FUNC_URL, FUNC_FATHERCODE, FUNC_LEVEL, OP_CODE, OP_NAME
FROM FUNCTIONS
    INNER JOIN FUNCTION_OPERATION ON FO_FUNCCODE = FUNC_CODE
    INNER JOIN OPERATION ON OP_CODE = FO_OPCODE
WHERE ISNULL(FUNC_STOP, 0) = 0 AND ISNULL(OP_STOP, 0) = 0
ORDER BY FUNC_CODE, OP_CODE
GO

-- 用户组某功能某操作的权限：@P 为 0 时收回(删除该行)，否则授予(有则标为有效，无则增加)
CREATE PROCEDURE P_UserGroup_Function_Operate_Update
    @UGCODE varchar(20),
    @FUNCCODE varchar(15),
    @OPERATECODE varchar(15),
    @P int
AS
IF @P = 0
    DELETE FROM USER_FUNCOPERATE WHERE UFO_UGCODE = @UGCODE AND UFO_FUNCCODE = @FUNCCODE AND UFO_OPERATECODE = @OPERATECODE
ELSE IF EXISTS (SELECT 1 FROM USER_FUNCOPERATE WHERE UFO_UGCODE = @UGCODE AND UFO_FUNCCODE = @FUNCCODE AND UFO_OPERATECODE = @OPERATECODE)
    UPDATE USER_FUNCOPERATE SET UFO_HAVEFUNC = 1, UFO_HAVEOPERATE = 1, UFO_DELETE = 0
    WHERE UFO_UGCODE = @UGCODE AND UFO_FUNCCODE = @FUNCCODE AND UFO_OPERATECODE = @OPERATECODE
ELSE
    INSERT INTO USER_FUNCOPERATE (UFO_UGCODE, UFO_FUNCCODE, UFO_OPERATECODE, UFO_HAVEFUNC, UFO_HAVEOPERATE, UFO_DELETE)
    VALUES (@UGCODE, @FUNCCODE, @OPERATECODE, 1, 1, 0)
GO

-- 某用户组的全部用户
CREATE PROCEDURE P_User_GetGroupUserByCode
    @GroupCode varchar(20)
AS
SELECT USERS.*, UUG_UGCODE
FROM USERS INNER JOIN USER_USERGROUP ON UUG_USERCODE = USERS_CODE
WHERE UUG_UGCODE = @GroupCode
ORDER BY USERS_CODE
GO

-- 用户所属的用户组：@where 是用户代码(调用方传入的是用户代码，不是条件片段)
CREATE PROCEDURE GetGroupByUser
    @where varchar(20)
AS
SELECT USERGROUP.*, UUG_USERCODE
FROM USERGROUP INNER JOIN USER_USERGROUP ON UUG_UGCODE = UG_CODE
WHERE UUG_USERCODE = @where
ORDER BY UG_CODE
GO

-- 修改用户密码：存入调用方给出的密码(业务层已做 MD5)，@rowCount 返回修改的行数
CREATE PROCEDURE UpdateUserPassword
    @userId varchar(30),
    @newPassword varchar(200),
    @rowCount int OUTPUT
AS
UPDATE USERS SET USERS_PASSWORD = @newPassword WHERE USERS_CODE = @userId
SET @rowCount = @@ROWCOUNT
GO

-- 与 @Admin 同组的其他用户(不含 @Admin)，停用标记等于 @iStop(0 在职)
CREATE PROCEDURE sp_getSameGroupManager
    @Admin varchar(50),
    @iStop int
AS
SELECT USERS.*, UUG_UGCODE
FROM USERS INNER JOIN USER_USERGROUP ON UUG_USERCODE = USERS_CODE
WHERE USERS_CODE <> @Admin AND ISNULL(USERS_STOP, 0) = @iStop
    AND UUG_UGCODE IN (SELECT UUG_UGCODE FROM USER_USERGROUP WHERE UUG_USERCODE = @Admin)
ORDER BY USERS_CODE
GO

-- 全部功能(按上级、代码排列)
CREATE PROCEDURE SP_FUNCTIONS_GetAllFunctions
AS
SELECT * FROM FUNCTIONS ORDER BY FUNC_FATHERCODE, FUNC_CODE
GO

-- 清除 @date 一个月以前的系统日志
CREATE PROCEDURE SP_SYSLOG_ClearLogBeforeOneMonth
    @date datetime
AS
DELETE FROM SYSLOG WHERE SL_TIME < DATEADD(month, -1, @date)
GO

-- 按邮箱取会员代码：结果集与 @Ret 都是会员代码，无此邮箱时无行
CREATE PROCEDURE getUserCodeByEmail
    @Ret varchar(256) OUTPUT,
    @Email varchar(200)
AS
SELECT @Ret = DM FROM V_CUSTOMER WHERE EMAIL = @Email
SELECT DM FROM V_CUSTOMER WHERE EMAIL = @Email
GO

-- 增加来电记录，@RD_ID 返回新记录编号(处理时间 TD_TIME 由 sp_PhoneRecord_Status 填写)
CREATE PROCEDURE PhoneRecordAdd
    @RD_Type int,
    @RD_UserCode varchar(20) = NULL,
    @RD_Name varchar(16) = NULL,
    @Email varchar(255) = NULL,
    @CallPhone varchar(50) = NULL,
    @CallPositionNo varchar(50) = NULL,
    @CallOrderId varchar(50) = NULL,
    @Tel varchar(50) = NULL,
    @MobilePhone varchar(50) = NULL,
    @Address varchar(255) = NULL,
    @RD_Operate varchar(16) = NULL,
    @BYZD1 int = NULL,
    @BYZD2 int = NULL,
    @BYZD3 varchar(50) = NULL,
    @BYZD4 varchar(50) = NULL,
    @BYZD5 varchar(50) = NULL,
    @BYZD6 varchar(50) = NULL,
    @BYZD7 varchar(100) = NULL,
    @BYZD8 varchar(100) = NULL,
    @BYZD9 varchar(100) = NULL,
    @RD_ID int OUTPUT
AS
INSERT INTO PhoneRecord (RD_TYPE, RD_USERCODE, RD_NAME, Email, CallPhone, CallPositionNo, CallOrderId, Tel, MobilePhone, Address,
    RD_OPERATE, BYZD1, BYZD2, BYZD3, BYZD4, BYZD5, BYZD6, BYZD7, BYZD8, BYZD9)
VALUES (@RD_Type, @RD_UserCode, @RD_Name, @Email, @CallPhone, @CallPositionNo, @CallOrderId, @Tel, @MobilePhone, @Address,
    @RD_Operate, @BYZD1, @BYZD2, @BYZD3, @BYZD4, @BYZD5, @BYZD6, @BYZD7, @BYZD8, @BYZD9)
SET @RD_ID = SCOPE_IDENTITY()
GO

-- 来电记录已处理：记下处理时间
CREATE PROCEDURE sp_PhoneRecord_Status
    @ID int,
    @Time varchar(50)
AS
UPDATE PhoneRecord SET TD_TIME = @Time WHERE RD_ID = @ID
GO

-- 首页新闻：前 @Top 条设为首页显示且未删除的新闻，置顶的在前，再按排序号、发布时间(新的在前)
CREATE PROCEDURE sp_news_index_list
    @Top varchar(10)
AS
SELECT TOP (CAST(@Top AS int)) * FROM NEWS
WHERE NEW_ISINDEX = '1' AND ISNULL(NEW_ISDEL, '0') <> '1'
ORDER BY NEW_ISTOP DESC, NEW_ORDER, NEW_ADDTIME DESC
GO

-- 新闻中心：前 @Top 条未删除的新闻(附类别名称)，置顶的在前，再按发布时间(新的在前)
CREATE PROCEDURE SP_NEWS_CENTER_LIST
    @Top varchar(10)
AS
SELECT TOP (CAST(@Top AS int)) NEWS.*, NT_NAME
FROM NEWS LEFT JOIN NewType ON NT_ID = NEW_TYPE
WHERE ISNULL(NEW_ISDEL, '0') <> '1'
ORDER BY NEW_ISTOP DESC, NEW_ADDTIME DESC
GO

-- 全部网页编辑广告
CREATE PROCEDURE sp_WEBEDITORAD_GetAllList
AS
SELECT * FROM WEBEDITORAD ORDER BY WEBEDITORAD_ID
GO

-- 某页面块(记在 WEBEDITORAD_TYPE)的网页编辑广告
CREATE PROCEDURE sp_WEBEDITORAD_GetListByTableName
    @TableName varchar(20)
AS
SELECT * FROM WEBEDITORAD WHERE WEBEDITORAD_TYPE = @TableName ORDER BY WEBEDITORAD_ID
GO

-- 发表商品评论：新评论即显示(Show=1)，赠送积分 0，未经管理员处理(BYZD1=0)；@ReturnValue 为 000000 表示成功
CREATE PROCEDURE UserCommentAdd
    @UserId varchar(20),
    @GoodsId varchar(20),
    @Rank varchar(20) = NULL,
    @UserIP varchar(20) = NULL,
    @Title varchar(20) = NULL,
    @CommentContent text = NULL,
    @ReturnValue nvarchar(10) OUTPUT
AS
INSERT INTO COMMODITY_EVAL (CE_USER, CE_CODE, CE_LEVEL, CE_FIELD20, CE_FIELD1, CE_EVAL, CE_TIME, Show, AddJF, BYZD1)
VALUES (@UserId, @GoodsId, @Rank, @UserIP, @Title, @CommentContent, GETDATE(), 1, 0, 0)
SET @ReturnValue = '000000'
GO

-- 发表商品留言：存入调用方给出的各项；@ReturnValue 为 000000 表示成功
CREATE PROCEDURE UserMessageAdd
    @UserId varchar(20),
    @Title nvarchar(100) = NULL,
    @MessageContent nvarchar(1000) = NULL,
    @GoodsId varchar(20) = NULL,
    @UserIP varchar(50) = NULL,
    @ShowFlag int = NULL,
    @BackContent nvarchar(1000) = NULL,
    @AddTime datetime = NULL,
    @RP_Datetime datetime = NULL,
    @AddJF decimal(18,2) = NULL,
    @BYZD1 varchar(50) = NULL,
    @BYZD2 varchar(50) = NULL,
    @BYZD3 int = NULL,
    @BYZD4 int = NULL,
    @ReturnValue nvarchar(50) OUTPUT
AS
INSERT INTO UserMessage (UserId, Title, MessageContent, GoodsId, UserIP, ShowFlag, BackContent, AddTime, RP_Datetime, AddJF, BYZD1, BYZD2, BYZD3, BYZD4)
VALUES (@UserId, @Title, @MessageContent, @GoodsId, @UserIP, @ShowFlag, @BackContent, ISNULL(@AddTime, GETDATE()), @RP_Datetime, @AddJF, @BYZD1, @BYZD2, @BYZD3, @BYZD4)
SET @ReturnValue = '000000'
GO
