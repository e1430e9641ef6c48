-- B2C 商城数据库：存储过程
-- 返回 @Ret / @ReturnValue：'000000' 表示成功，否则为显示给用户的错误信息
USE B2C
GO

-- ===================== 会员 =====================

-- 会员注册：返回激活码
CREATE PROCEDURE UserRegister
    @Ret            varchar(256) OUTPUT,
    @ActivationCode int OUTPUT,
    @UserName       nvarchar(50),
    @Email          nvarchar(100),
    @Password       nvarchar(50),
    @Recommender    nvarchar(50) = ''
AS
SET @ActivationCode = 0
IF EXISTS (SELECT 1 FROM UserInfo WHERE UserName = @UserName)
BEGIN
    SET @Ret = N'此用户名已被注册'
    RETURN
END
IF EXISTS (SELECT 1 FROM UserInfo WHERE Email = @Email)
BEGIN
    SET @Ret = N'此邮箱已被注册'
    RETURN
END
SET @ActivationCode = CAST(RAND() * 900000 AS int) + 100000
INSERT INTO UserInfo (UserName, Email, Password, Recommender, ActivationCode, ActivationFlag, RankId, Integral, RegTime)
VALUES (@UserName, @Email, @Password, ISNULL(@Recommender, ''), @ActivationCode, 0, 1, 0, GETDATE())
SET @Ret = '000000'
GO

-- 会员登录：成功时返回会员信息
CREATE PROCEDURE UserLogin
    @Ret         varchar(256) OUTPUT,
    @Email       nvarchar(100),
    @Password    nvarchar(50),
    @LastLoginIP nvarchar(50)
AS
DECLARE @UserId int, @UserPassword nvarchar(50), @ActivationFlag int
SELECT @UserId = UserId, @UserPassword = Password, @ActivationFlag = ActivationFlag FROM UserInfo WHERE Email = @Email
IF @UserId IS NULL
BEGIN
    SET @Ret = N'此邮箱尚未注册'
    RETURN
END
IF @UserPassword <> @Password
BEGIN
    SET @Ret = N'密码错误'
    RETURN
END
IF @ActivationFlag = 0
BEGIN
    SET @Ret = N'您的帐号尚未激活，请先到邮箱激活'
    RETURN
END
UPDATE UserInfo SET LastLoginTime = GETDATE(), LastLoginIP = ISNULL(@LastLoginIP, ''), LoginCount = LoginCount + 1 WHERE UserId = @UserId
SELECT UserId, UserName, Email, NickName, RealName, Integral, RankId FROM UserInfo WHERE UserId = @UserId
SET @Ret = '000000'
GO

-- 会员激活
CREATE PROCEDURE UserActivity
    @Ret            varchar(256) OUTPUT,
    @Email          nvarchar(100),
    @ActivationCode int
AS
DECLARE @UserId int, @Code int, @ActivationFlag int
SELECT @UserId = UserId, @Code = ActivationCode, @ActivationFlag = ActivationFlag FROM UserInfo WHERE Email = @Email
IF @UserId IS NULL
BEGIN
    SET @Ret = N'此邮箱尚未注册'
    RETURN
END
IF @ActivationFlag = 1
BEGIN
    SET @Ret = N'您的帐号已经激活，无需再次激活'
    RETURN
END
IF @Code <> @ActivationCode
BEGIN
    SET @Ret = N'激活码错误'
    RETURN
END
UPDATE UserInfo SET ActivationFlag = 1 WHERE UserId = @UserId
SET @Ret = '000000'
GO

-- 重新获取激活码
CREATE PROCEDURE UserGetActivationCodeAgain
    @Ret            varchar(256) OUTPUT,
    @ActivationCode int OUTPUT,
    @Email          nvarchar(100)
AS
DECLARE @UserId int, @ActivationFlag int
SET @ActivationCode = 0
SELECT @UserId = UserId, @ActivationCode = ActivationCode, @ActivationFlag = ActivationFlag FROM UserInfo WHERE Email = @Email
IF @UserId IS NULL
BEGIN
    SET @Ret = N'此邮箱尚未注册'
    RETURN
END
IF @ActivationFlag = 1
BEGIN
    SET @Ret = N'您的帐号已经激活，无需再次激活'
    RETURN
END
SET @Ret = '000000'
GO

-- 找回密码：返回注册时间（用于生成操作令牌）
CREATE PROCEDURE UserFindPassword
    @Ret     varchar(256) OUTPUT,
    @RegTime datetime OUTPUT,
    @Email   nvarchar(100)
AS
SET @RegTime = NULL
SELECT @RegTime = RegTime FROM UserInfo WHERE Email = @Email
IF @RegTime IS NULL
BEGIN
    SET @Ret = N'此邮箱尚未注册'
    RETURN
END
SET @Ret = '000000'
GO

-- 忘记密码时修改密码：@RegTimeStamp 为注册时间的 yyyyMMddHHmmss
CREATE PROCEDURE UserChangePasswordAtForget
    @Ret          varchar(256) OUTPUT,
    @Email        nvarchar(100),
    @RegTimeStamp nvarchar(14),
    @NewPassword  nvarchar(50)
AS
UPDATE UserInfo SET Password = @NewPassword
WHERE Email = @Email AND CONVERT(varchar(8), RegTime, 112) + REPLACE(CONVERT(varchar(8), RegTime, 108), ':', '') = @RegTimeStamp
IF @@ROWCOUNT = 0
BEGIN
    SET @Ret = N'用户令牌错误或已失效'
    RETURN
END
SET @Ret = '000000'
GO

-- 修改密码
CREATE PROCEDURE UserChangePassword
    @Ret         varchar(256) OUTPUT,
    @UserId      int,
    @OldPassword nvarchar(50),
    @NewPassword nvarchar(50)
AS
IF NOT EXISTS (SELECT 1 FROM UserInfo WHERE UserId = @UserId)
BEGIN
    SET @Ret = N'用户尚未登录或登录已超时'
    RETURN
END
IF NOT EXISTS (SELECT 1 FROM UserInfo WHERE UserId = @UserId AND Password = @OldPassword)
BEGIN
    SET @Ret = N'原密码错误'
    RETURN
END
UPDATE UserInfo SET Password = @NewPassword WHERE UserId = @UserId
SET @Ret = '000000'
GO

-- 修改邮箱：新邮箱需重新激活，返回新的激活码
CREATE PROCEDURE UserChangeEmail
    @ActivationCode int OUTPUT,
    @Ret            varchar(256) OUTPUT,
    @UserId         int,
    @Password       nvarchar(50),
    @NewEmail       nvarchar(100)
AS
SET @ActivationCode = 0
IF NOT EXISTS (SELECT 1 FROM UserInfo WHERE UserId = @UserId AND Password = @Password)
BEGIN
    SET @Ret = N'密码错误'
    RETURN
END
IF EXISTS (SELECT 1 FROM UserInfo WHERE Email = @NewEmail)
BEGIN
    SET @Ret = N'此邮箱已被注册'
    RETURN
END
SET @ActivationCode = CAST(RAND() * 900000 AS int) + 100000
UPDATE UserInfo SET Email = @NewEmail, ActivationCode = @ActivationCode, ActivationFlag = 0 WHERE UserId = @UserId
SET @Ret = '000000'
GO

-- 修改会员资料，@InterestIdList 为兴趣编号列表，如 "1,2,"
CREATE PROCEDURE UserEditInfo
    @UserId         int,
    @NickName       nvarchar(50),
    @RealName       nvarchar(50),
    @IdentityCard   nvarchar(20),
    @Sex            nvarchar(2),
    @Birthday       datetime,
    @CountryId      int,
    @ProvinceId     int,
    @CityId         int,
    @RegionId       int,
    @PostalCode     nvarchar(10),
    @Address        nvarchar(200),
    @Msn            nvarchar(100),
    @QQ             nvarchar(20),
    @MobilePhone    nvarchar(20),
    @Tel            nvarchar(30),
    @InterestIdList nvarchar(500),
    @IncomeId       int,
    @VocationId     int,
    @Intro          nvarchar(500)
AS
UPDATE UserInfo SET NickName = ISNULL(@NickName, ''), RealName = ISNULL(@RealName, ''), IdentityCard = ISNULL(@IdentityCard, ''),
    Sex = ISNULL(@Sex, ''), Birthday = @Birthday, CountryId = @CountryId, ProvinceId = @ProvinceId, CityId = @CityId,
    RegionId = @RegionId, PostalCode = ISNULL(@PostalCode, ''), Address = ISNULL(@Address, ''), Msn = ISNULL(@Msn, ''),
    QQ = ISNULL(@QQ, ''), MobilePhone = ISNULL(@MobilePhone, ''), Tel = ISNULL(@Tel, ''), IncomeId = @IncomeId,
    VocationId = @VocationId, Intro = ISNULL(@Intro, '')
WHERE UserId = @UserId
DELETE FROM UserInterestRelation WHERE UserId = @UserId
INSERT INTO UserInterestRelation (UserId, InterestId)
    SELECT @UserId, InterestId FROM UserInterest
    WHERE CHARINDEX(',' + CAST(InterestId AS varchar(10)) + ',', ',' + ISNULL(@InterestIdList, '') + ',') > 0
GO

-- 注册时检查：@Action 1 用户名，2 邮箱；已存在时 @Ret = 1
CREATE PROCEDURE UserExistsCheckAtRegister
    @Ret      int OUTPUT,
    @Action   int,
    @UserName nvarchar(50),
    @Email    nvarchar(100)
AS
SET @Ret = 0
IF @Action = 1 AND EXISTS (SELECT 1 FROM UserInfo WHERE UserName = @UserName)
    SET @Ret = 1
IF @Action = 2 AND EXISTS (SELECT 1 FROM UserInfo WHERE Email = @Email)
    SET @Ret = 1
GO

-- 增加会员积分
CREATE PROCEDURE UserUpdateIntegral
    @UserId   int,
    @Integral int
AS
UPDATE UserInfo SET Integral = Integral + @Integral WHERE UserId = @UserId
GO

-- 收货地址管理：@Action 1 添加，2 编辑，3 删除
CREATE PROCEDURE UserReceivingAddressManage
    @Action             int,
    @ReceivingAddressId int,
    @UserId             int,
    @FullName           nvarchar(50),
    @CountryId          int,
    @ProvinceId         int,
    @CityId             int,
    @RegionId           int,
    @PostalCode         nvarchar(10),
    @Address            nvarchar(200),
    @Tel                nvarchar(30),
    @MobilePhone        nvarchar(20),
    @Email              nvarchar(100),
    @Ret                varchar(256) OUTPUT
AS
IF @Action = 1
BEGIN
    INSERT INTO UserReceivingAddress (UserId, FullName, CountryId, ProvinceId, CityId, RegionId, PostalCode, Address, Tel, MobilePhone, Email, DefaultFlag)
    VALUES (@UserId, @FullName, @CountryId, @ProvinceId, @CityId, @RegionId, ISNULL(@PostalCode, ''), @Address, ISNULL(@Tel, ''), ISNULL(@MobilePhone, ''), ISNULL(@Email, ''),
        CASE WHEN EXISTS (SELECT 1 FROM UserReceivingAddress WHERE UserId = @UserId) THEN 0 ELSE 1 END)
    SET @Ret = '000000'
    RETURN
END
IF NOT EXISTS (SELECT 1 FROM UserReceivingAddress WHERE ReceivingAddressId = @ReceivingAddressId)
BEGIN
    SET @Ret = N'数据不存在或已被删除'
    RETURN
END
IF @Action = 2
BEGIN
    UPDATE UserReceivingAddress SET FullName = @FullName, CountryId = @CountryId, ProvinceId = @ProvinceId, CityId = @CityId,
        RegionId = @RegionId, PostalCode = ISNULL(@PostalCode, ''), Address = @Address, Tel = ISNULL(@Tel, ''),
        MobilePhone = ISNULL(@MobilePhone, ''), Email = ISNULL(@Email, '')
    WHERE ReceivingAddressId = @ReceivingAddressId
    SET @Ret = '000000'
    RETURN
END
IF @Action = 3
BEGIN
    DELETE FROM UserReceivingAddress WHERE ReceivingAddressId = @ReceivingAddressId
    SET @Ret = '000000'
    RETURN
END
SET @Ret = N'操作类型错误'
GO

-- 设为默认收货地址
CREATE PROCEDURE UserReceivingAddressSetDefault
    @ReceivingAddressId int
AS
DECLARE @UserId int
SELECT @UserId = UserId FROM UserReceivingAddress WHERE ReceivingAddressId = @ReceivingAddressId
UPDATE UserReceivingAddress SET DefaultFlag = 0 WHERE UserId = @UserId
UPDATE UserReceivingAddress SET DefaultFlag = 1 WHERE ReceivingAddressId = @ReceivingAddressId
GO

-- ===================== 订单 =====================

-- 取计数器的下一个值（@SetId 1：订单编号）
CREATE PROCEDURE SetCounterGet
    @SetLength int OUTPUT,
    @SetId     int
AS
SET @SetLength = 0
BEGIN TRANSACTION
UPDATE SetCounter SET SetLength = SetLength + 1 WHERE SetId = @SetId
SELECT @SetLength = SetLength FROM SetCounter WHERE SetId = @SetId
COMMIT TRANSACTION
GO

-- 新增订单（含发票），返回新订单编号 @OrderId
CREATE PROCEDURE OrderInfoInsert
    @OrderId            int OUTPUT,
    @OrderNo            nvarchar(20),
    @UserId             int,
    @ReceiverName       nvarchar(50),
    @CountryId          int,
    @ProvinceId         int,
    @CityId             int,
    @RegionId           int,
    @ReceiverAddress    nvarchar(200),
    @ReceiverPostalCode nvarchar(10),
    @ReceiverTel        nvarchar(30),
    @ReceiverMobile     nvarchar(20),
    @ShippingId         int,
    @PaymentId          int,
    @ArriveTimeId       int,
    @GoodsNumber        int,
    @GoodsAmount        decimal(18,2),
    @FactAmount         decimal(18,2),
    @PresentAmount      decimal(18,2),
    @PresentIntegral    int,
    @OrderStatus        int,
    @Des                nvarchar(500),
    @InvoiceName        nvarchar(100),
    @GoodsTypeId        int
AS
INSERT INTO OrderInfo (OrderNo, UserId, ReceiverName, CountryId, ProvinceId, CityId, RegionId, ReceiverAddress, ReceiverPostalCode,
    ReceiverTel, ReceiverMobile, ShippingId, PaymentId, ArriveTimeId, GoodsNumber, GoodsAmount, FactAmount, PresentAmount,
    PresentIntegral, OrderStatus, Des, OrderTime, UpdateTime)
VALUES (@OrderNo, @UserId, @ReceiverName, @CountryId, @ProvinceId, @CityId, @RegionId, @ReceiverAddress, ISNULL(@ReceiverPostalCode, ''),
    ISNULL(@ReceiverTel, ''), ISNULL(@ReceiverMobile, ''), @ShippingId, @PaymentId, @ArriveTimeId, @GoodsNumber, @GoodsAmount, @FactAmount, @PresentAmount,
    @PresentIntegral, @OrderStatus, ISNULL(@Des, ''), GETDATE(), GETDATE())
SET @OrderId = SCOPE_IDENTITY()
IF ISNULL(@InvoiceName, '') <> ''
    INSERT INTO OrderInvoice (OrderId, InvoiceName, GoodsTypeId) VALUES (@OrderId, @InvoiceName, @GoodsTypeId)
INSERT INTO OrderStatusHistory (OrderId, OrderStatus) VALUES (@OrderId, @OrderStatus)
GO

-- 新增订单商品，同时扣减库存、增加销售数
CREATE PROCEDURE OrderGoodsInfoInsert
    @OrderId         int,
    @OrderNo         nvarchar(20),
    @UserId          int,
    @GoodsId         int,
    @PresentIntegral int,
    @GoodsNumber     int,
    @GoodsPrice      decimal(18,2),
    @MarketPrice     decimal(18,2),
    @ShopPrice       decimal(18,2),
    @PromotePrice    decimal(18,2),
    @VipDiscount     int,
    @FavourPrice     decimal(18,2),
    @GiftFlag        int,
    @Amount          decimal(18,2),
    @GoodsAttrDes    nvarchar(200),
    @GoodsIdentity   nvarchar(200)
AS
INSERT INTO OrderGoodsInfo (OrderId, OrderNo, UserId, GoodsId, OrderTime, PresentIntegral, GoodsNumber, GoodsPrice, MarketPrice, ShopPrice,
    PromotePrice, VipDiscount, FavourPrice, GiftFlag, Amount, GoodsAttrDes, GoodsIdentity)
VALUES (@OrderId, @OrderNo, @UserId, @GoodsId, GETDATE(), @PresentIntegral, @GoodsNumber, @GoodsPrice, @MarketPrice, @ShopPrice,
    @PromotePrice, @VipDiscount, @FavourPrice, @GiftFlag, @Amount, ISNULL(@GoodsAttrDes, ''), ISNULL(@GoodsIdentity, ''))
UPDATE GoodsInfo SET GoodsNumber = GoodsNumber - @GoodsNumber WHERE GoodsId = @GoodsId
UPDATE GoodsInfoUpdate SET SellCount = SellCount + @GoodsNumber WHERE GoodsId = @GoodsId
GO

-- 会员取消订单：只能取消未付款、未发货的订单
CREATE PROCEDURE UserCancelOrder
    @UserId  int,
    @OrderId int,
    @Ret     varchar(256) OUTPUT
AS
DECLARE @OrderStatus int
SELECT @OrderStatus = OrderStatus FROM OrderInfo WHERE OrderId = @OrderId AND UserId = @UserId
IF @OrderStatus IS NULL
BEGIN
    SET @Ret = N'此订单不存在'
    RETURN
END
IF @OrderStatus NOT IN (2, 6)
BEGIN
    SET @Ret = N'此订单已付款或已发货，不能取消'
    RETURN
END
UPDATE OrderInfo SET OrderStatus = 1, UpdateTime = GETDATE() WHERE OrderId = @OrderId
INSERT INTO OrderStatusHistory (OrderId, OrderStatus) VALUES (@OrderId, 1)
SET @Ret = '000000'
GO

-- 会员支付订单：修改订单状态为已付款，记录订单状态，赠送积分
CREATE PROCEDURE UserPaymentOrder
    @UserId  int,
    @OrderNo nvarchar(20)
AS
DECLARE @OrderId int, @PresentIntegral int
SELECT @OrderId = OrderId, @PresentIntegral = PresentIntegral FROM OrderInfo WHERE OrderNo = @OrderNo AND UserId = @UserId AND OrderStatus = 6
IF @OrderId IS NULL
BEGIN
    RAISERROR (N'此订单不存在或不是待付款订单', 16, 1)
    RETURN
END
BEGIN TRANSACTION
UPDATE OrderInfo SET OrderStatus = 4, PayTime = GETDATE(), UpdateTime = GETDATE() WHERE OrderId = @OrderId
INSERT INTO OrderStatusHistory (OrderId, OrderStatus) VALUES (@OrderId, 4)
UPDATE UserInfo SET Integral = Integral + @PresentIntegral WHERE UserId = @UserId
COMMIT TRANSACTION
GO

-- 收货反馈：确认收货，订单完成
CREATE PROCEDURE OrderReceivingFeedbackAdd
    @OrderId       int,
    @OrderNo       nvarchar(20),
    @UserId        int,
    @ReceivingTime datetime,
    @BackMessage   nvarchar(500),
    @Ret           varchar(256) OUTPUT
AS
DECLARE @OrderStatus int
SELECT @OrderStatus = OrderStatus FROM OrderInfo WHERE OrderId = @OrderId AND UserId = @UserId
IF @OrderStatus IS NULL
BEGIN
    SET @Ret = N'此订单不存在'
    RETURN
END
IF @OrderStatus NOT IN (3, 7, 8)
BEGIN
    SET @Ret = N'此订单尚未发货，不能确认收货'
    RETURN
END
INSERT INTO OrderReceivingFeedback (OrderId, OrderNo, UserId, ReceivingTime, BackMessage, AddTime)
VALUES (@OrderId, @OrderNo, @UserId, @ReceivingTime, @BackMessage, GETDATE())
IF @OrderStatus <> 8
BEGIN
    UPDATE OrderInfo SET OrderStatus = 8, UpdateTime = GETDATE() WHERE OrderId = @OrderId
    INSERT INTO OrderStatusHistory (OrderId, OrderStatus) VALUES (@OrderId, 8)
END
SET @Ret = '000000'
GO

-- ===================== 商品 =====================

-- 取得某分类下的所有子分类
CREATE PROCEDURE GoodsCategoryAllChildGet
    @ParentId      int,
    @IsContainSelf int
AS
SELECT GC.* FROM GoodsCategory GC INNER JOIN dbo.GetAllChildCategory(@ParentId, @IsContainSelf) CC ON GC.CategoryId = CC.CategoryId
ORDER BY GC.[Level] ASC, GC.SortOrder ASC
GO

-- 收藏商品
CREATE PROCEDURE GoodsCollectionAdd
    @UserId  int,
    @GoodsId int,
    @OOSFlag int,
    @Ret     varchar(256) OUTPUT
AS
IF NOT EXISTS (SELECT 1 FROM GoodsInfo WHERE GoodsId = @GoodsId AND DeleteFlag = 0)
BEGIN
    SET @Ret = N'此商品不存在或已被删除'
    RETURN
END
IF EXISTS (SELECT 1 FROM GoodsCollection WHERE UserId = @UserId AND GoodsId = @GoodsId)
BEGIN
    SET @Ret = N'您已经收藏过此商品'
    RETURN
END
INSERT INTO GoodsCollection (UserId, GoodsId, OOSFlag, AddTime) VALUES (@UserId, @GoodsId, @OOSFlag, GETDATE())
SET @Ret = '000000'
GO

-- 更新商品统计：@StatType 1 浏览，2 销售，3 评论，4 留言；@Step 为增量
CREATE PROCEDURE GoodsInfoStatUpdate
    @GoodsId  int,
    @StatType int,
    @Step     int
AS
IF NOT EXISTS (SELECT 1 FROM GoodsInfoUpdate WHERE GoodsId = @GoodsId)
    INSERT INTO GoodsInfoUpdate (GoodsId) VALUES (@GoodsId)
IF @StatType = 1
    UPDATE GoodsInfoUpdate SET VisitCount = VisitCount + @Step WHERE GoodsId = @GoodsId
IF @StatType = 2
    UPDATE GoodsInfoUpdate SET SellCount = SellCount + @Step WHERE GoodsId = @GoodsId
IF @StatType = 3
    UPDATE GoodsInfoUpdate SET CommentCount = CommentCount + @Step WHERE GoodsId = @GoodsId
IF @StatType = 4
    UPDATE GoodsInfoUpdate SET MessageCount = MessageCount + @Step WHERE GoodsId = @GoodsId
GO

-- 按商品编号列表取得商品，@GoodsIdList 如 "3,1,2"
CREATE PROCEDURE GoodsInfoGetByIdList
    @GoodsIdList nvarchar(1000)
AS
SELECT G.GoodsId, G.GoodsNo, G.GoodsName, G.GoodsNameExt, G.TypeId, G.ShopPrice, G.MarketPrice, G.PromotePrice, G.PromoteFlag,
    G.PromoteStartDate, G.PromoteEndDate, G.PresentIntegral, G.Picture1, G.Picture2, G.Picture3, G.OriginalPicture
FROM GoodsInfo G
WHERE CHARINDEX(',' + CAST(G.GoodsId AS varchar(10)) + ',', ',' + @GoodsIdList + ',') > 0
    AND G.PublishFlag = 1 AND G.DeleteFlag = 0
GO

-- 记录会员浏览商品，并增加商品浏览次数
CREATE PROCEDURE UserVisitGoodsAdd
    @UserId  int,
    @GoodsId int
AS
IF @UserId > 0
    INSERT INTO UserVisitGoods (UserId, GoodsId, VisitTime) VALUES (@UserId, @GoodsId, GETDATE())
UPDATE GoodsInfoUpdate SET VisitCount = VisitCount + 1 WHERE GoodsId = @GoodsId
GO

-- 购买此商品的会员还购买了哪些商品
CREATE PROCEDURE UserOrderOtherGoodsByAGoods
    @GoodsId int,
    @Numeric int = 10
AS
SELECT TOP (@Numeric) G.GoodsId, G.GoodsNo, G.GoodsName, G.GoodsNameExt, G.TypeId, G.ShopPrice, G.MarketPrice, G.Picture1, G.Picture2, G.Picture3, G.OriginalPicture
FROM GoodsInfo G INNER JOIN
    (SELECT OG.GoodsId, COUNT(1) AS Times FROM OrderGoodsInfo OG
     WHERE OG.UserId IN (SELECT UserId FROM OrderGoodsInfo WHERE GoodsId = @GoodsId) AND OG.GoodsId <> @GoodsId
     GROUP BY OG.GoodsId) T ON G.GoodsId = T.GoodsId
WHERE G.GiftFlag = 0 AND G.PublishFlag = 1 AND G.DeleteFlag = 0
ORDER BY T.Times DESC
GO

-- 浏览此商品的会员还浏览了哪些商品
CREATE PROCEDURE UserVisitOtherGoodsByAGoods
    @GoodsId int,
    @Numeric int = 10
AS
SELECT TOP (@Numeric) G.GoodsId, G.GoodsNo, G.GoodsName, G.GoodsNameExt, G.TypeId, G.ShopPrice, G.MarketPrice, G.Picture1, G.Picture2, G.Picture3, G.OriginalPicture
FROM GoodsInfo G INNER JOIN
    (SELECT V.GoodsId, COUNT(1) AS Times FROM UserVisitGoods V
     WHERE V.UserId IN (SELECT UserId FROM UserVisitGoods WHERE GoodsId = @GoodsId) AND V.GoodsId <> @GoodsId
     GROUP BY V.GoodsId) T ON G.GoodsId = T.GoodsId
WHERE G.GiftFlag = 0 AND G.PublishFlag = 1 AND G.DeleteFlag = 0
ORDER BY T.Times DESC
GO

-- ===================== 促销活动 =====================

-- 商品可享受的优惠活动（按会员等级，游客 @UserId = 0）
CREATE PROCEDURE ActivityFavourInfoGetByGoods
    @GoodsId int,
    @UserId  int
AS
DECLARE @RankId int
SET @RankId = 0
SELECT @RankId = RankId FROM UserInfo WHERE UserId = @UserId
SELECT A.ActivityId, A.ActivityName, A.UserRankId, A.RangeId, A.FavourTypeId, A.FavourData, A.StartTime, A.EndTime
FROM ActivityInfo A
WHERE A.StartTime <= GETDATE() AND A.EndTime >= DATEADD(d, -1, GETDATE())
    AND (A.UserRankId = 0 OR A.UserRankId = @RankId)
    AND (A.RangeId = 1 OR EXISTS (SELECT 1 FROM ActivityGoods AG WHERE AG.ActivityId = A.ActivityId AND AG.GoodsId = @GoodsId))
ORDER BY A.ActivityId DESC
GO

-- 商品在某活动中可享受的优惠
CREATE PROCEDURE ActivityFavourInfoGetByActivityAndGoods
    @GoodsId    int,
    @UserId     int,
    @ActivityId int
AS
DECLARE @RankId int
SET @RankId = 0
SELECT @RankId = RankId FROM UserInfo WHERE UserId = @UserId
SELECT A.ActivityId, A.ActivityName, A.UserRankId, A.RangeId, A.FavourTypeId, A.FavourData, A.StartTime, A.EndTime
FROM ActivityInfo A
WHERE A.ActivityId = @ActivityId
    AND A.StartTime <= GETDATE() AND A.EndTime >= DATEADD(d, -1, GETDATE())
    AND (A.UserRankId = 0 OR A.UserRankId = @RankId)
    AND (A.RangeId = 1 OR EXISTS (SELECT 1 FROM ActivityGoods AG WHERE AG.ActivityId = A.ActivityId AND AG.GoodsId = @GoodsId))
GO

-- 活动赠品列表
CREATE PROCEDURE ActivityFavourGiftListGet
    @ActivityId int
AS
SELECT G.GoodsId, G.GoodsNo, G.GoodsName, G.GoodsNameExt, G.Picture1
FROM ActivityGift AG INNER JOIN GoodsInfo G ON AG.GoodsId = G.GoodsId
WHERE AG.ActivityId = @ActivityId AND G.DeleteFlag = 0
ORDER BY AG.ActivityGiftId ASC
GO

-- ===================== 留言、评论、文章 =====================

-- 新增商品留言
CREATE PROCEDURE UserMessageAdd
    @UserId         int,
    @Title          nvarchar(100),
    @MessageContent nvarchar(1000),
    @GoodsId        int,
    @UserIP         nvarchar(50) = '',
    @ShowFlag       int,
    @BackContent    nvarchar(1000) = '',
    @ReturnValue    nvarchar(50) OUTPUT
AS
IF NOT EXISTS (SELECT 1 FROM GoodsInfo WHERE GoodsId = @GoodsId)
BEGIN
    SET @ReturnValue = N'此商品不存在或已被删除'
    RETURN
END
INSERT INTO UserMessage (UserId, GoodsId, Title, MessageContent, UserIP, ShowFlag, BackContent, AddTime)
VALUES (@UserId, @GoodsId, @Title, @MessageContent, ISNULL(@UserIP, ''), @ShowFlag, ISNULL(@BackContent, ''), GETDATE())
UPDATE GoodsInfoUpdate SET MessageCount = MessageCount + 1 WHERE GoodsId = @GoodsId
SET @ReturnValue = '000000'
GO

-- 新增商品评论
CREATE PROCEDURE UserCommentAdd
    @UserId         int,
    @GoodsId        int,
    @Rank           int,
    @UserIP         nvarchar(50) = '',
    @Title          nvarchar(100),
    @CommentContent nvarchar(1000),
    @ShowFlag       int,
    @AddTime        datetime = NULL,
    @ReturnValue    nvarchar(10) OUTPUT
AS
INSERT INTO UserComment (UserId, GoodsId, Rank, UserIP, Title, CommentContent, ShowFlag, AddTime)
VALUES (@UserId, @GoodsId, @Rank, ISNULL(@UserIP, ''), ISNULL(@Title, ''), @CommentContent, @ShowFlag, ISNULL(@AddTime, GETDATE()))
UPDATE GoodsInfoUpdate SET CommentCount = CommentCount + 1 WHERE GoodsId = @GoodsId
SET @ReturnValue = '000000'
GO

-- 会员按商品类型统计评论数
CREATE PROCEDURE UserCommentCountByUserIdForGoodsType
    @UserId      int,
    @ReturnValue varchar(10) OUTPUT
AS
SELECT T.TypeName AS typeName, T.TypeId AS typeId, COUNT(C.CommentId) AS Number
FROM UserComment C
    INNER JOIN GoodsInfo G ON C.GoodsId = G.GoodsId
    INNER JOIN GoodsType T ON G.TypeId = T.TypeId
WHERE C.UserId = @UserId
GROUP BY T.TypeId, T.TypeName
ORDER BY T.TypeId ASC
SET @ReturnValue = '000000'
GO

-- 按编号取得文章
CREATE PROCEDURE GetArticleInfoById
    @ArticleId   int,
    @ReturnValue nvarchar(50) OUTPUT
AS
SELECT A.ArticleId, A.Brief, A.Title, A.TypeId, A.Author, A.Email, A.LinkUrl, A.ArticleContent, A.ShowFlag, A.AddTime, A.PublishTime, T.TypeName
FROM ArticleInfo A LEFT JOIN ArticleType T ON A.TypeId = T.TypeId
WHERE A.ArticleId = @ArticleId
IF @@ROWCOUNT = 0
    SET @ReturnValue = N'数据不存在或已被删除'
ELSE
    SET @ReturnValue = '000000'
GO

-- ===================== 分页 =====================

-- 分页查询（select top ... where ... not in (select top ...)）
-- @operation 1：返回记录总数，0：返回第 @ShowPageNo 页；@Repeat 1：去除重复记录
CREATE PROCEDURE CutPage
    @operation  int,
    @Repeat     int,
    @TableName  nvarchar(2000),
    @FieldLists nvarchar(2000),
    @KeyField   nvarchar(100),
    @Critical   nvarchar(2000),
    @SortType   nvarchar(200),
    @PageSize   int,
    @ShowPageNo int,
    @Group      nvarchar(200)
AS
DECLARE @Sql nvarchar(4000), @Where nvarchar(2100), @Distinct nvarchar(10), @GroupBy nvarchar(210), @OrderBy nvarchar(210)
SET @Where = ''
SET @Distinct = ''
SET @GroupBy = ''
SET @OrderBy = ''
IF LTRIM(ISNULL(@Critical, '')) <> ''
    SET @Where = ' where ' + @Critical
IF @Repeat = 1
    SET @Distinct = 'distinct '
IF LTRIM(ISNULL(@Group, '')) <> ''
    SET @GroupBy = ' group by ' + @Group
IF LTRIM(ISNULL(@SortType, '')) <> ''
    SET @OrderBy = ' order by ' + @SortType
IF @operation = 1
BEGIN
    IF @Repeat = 1 OR @GroupBy <> ''
        SET @Sql = 'select count(1) from (select ' + @Distinct + @FieldLists + ' from ' + @TableName + @Where + @GroupBy + ') T'
    ELSE
        SET @Sql = 'select count(' + @KeyField + ') from ' + @TableName + @Where
END
ELSE IF @ShowPageNo <= 1
    SET @Sql = 'select ' + @Distinct + 'top ' + CAST(@PageSize AS varchar(10)) + ' ' + @FieldLists + ' from ' + @TableName + @Where + @GroupBy + @OrderBy
ELSE
BEGIN
    IF @Where = ''
        SET @Where = ' where '
    ELSE
        SET @Where = @Where + ' and '
    SET @Sql = 'select ' + @Distinct + 'top ' + CAST(@PageSize AS varchar(10)) + ' ' + @FieldLists + ' from ' + @TableName + @Where
        + @KeyField + ' not in (select ' + @Distinct + 'top ' + CAST(@PageSize * (@ShowPageNo - 1) AS varchar(10)) + ' ' + @KeyField + ' from ' + @TableName
        + CASE WHEN LTRIM(ISNULL(@Critical, '')) <> '' THEN ' where ' + @Critical ELSE '' END + @GroupBy + @OrderBy + ')' + @GroupBy + @OrderBy
END
EXEC (@Sql)
GO

-- 分页查询（not in），参数含义同 CutPage：@Option 1 返回记录总数，0 返回第 @PageIndex 页
CREATE PROCEDURE CutPage2
    @Option    int,
    @Repeat    int,
    @TableName nvarchar(2000),
    @FieldList nvarchar(2000),
    @KeyField  nvarchar(100),
    @Filter    nvarchar(2000),
    @Sort      nvarchar(200),
    @PageSize  int,
    @PageIndex int
AS
EXEC CutPage @Option, @Repeat, @TableName, @FieldList, @KeyField, @Filter, @Sort, @PageSize, @PageIndex, ''
GO
