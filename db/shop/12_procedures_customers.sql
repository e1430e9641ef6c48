-- 商城(ERP)数据库：会员、余额/折扣/类型/保证金/信用调整单、提现单、优惠券、VIP 账户与余额积分报表的存储过程
-- 分页过程的约定：@startIndex 为本页第一条记录的序号(从1开始)，@where 为以 " and ..." 开头的条件片段(可为空)
-- V_CUSTOMER 没有昵称、密码、激活码列，按备用字段存放：BYZD1 昵称、BYZD2 密码、BYZD8 激活码
USE shop
GO

-- ==================== 余额调整 ====================

-- 余额调整单明细(附会员名称)
CREATE PROCEDURE SP_BADETAIL_GetDetails
    @id varchar(20)
AS
SELECT BADETAIL.*, (SELECT GKMC FROM V_CUSTOMER WHERE DM = BAD_CUSTOMERCODE) AS GKMC
FROM BADETAIL WHERE BAD_ID = @id ORDER BY CAST(BAD_DETAILCODE AS int)
GO

-- 余额调整单明细(附会员名称与当前余额)
CREATE PROCEDURE SP_BADETAIL_GetDetailsById
    @id varchar(20)
AS
SELECT BADETAIL.*, (SELECT GKMC FROM V_CUSTOMER WHERE DM = BAD_CUSTOMERCODE) AS GKMC,
    (SELECT DQJE_1 FROM V_VIP_ACCOUNT WHERE DM = BAD_CUSTOMERCODE) AS DQJE_1
FROM BADETAIL WHERE BAD_ID = @id ORDER BY CAST(BAD_DETAILCODE AS int)
GO

-- 余额调整单中某会员的明细
CREATE PROCEDURE SP_BADETAIL_GetDetailsByIdAndCustomerId
    @id varchar(20),
    @BAD_CUSTOMERCODE varchar(20)
AS
SELECT BADETAIL.*, BA_TYPE, BA_CREATEDATE, BA_CHECK FROM BADETAIL INNER JOIN BALANCEADJUST ON BA_ID = BAD_ID
WHERE BAD_ID = @id AND BAD_CUSTOMERCODE = @BAD_CUSTOMERCODE
GO

-- 余额调整单(主表)
CREATE PROCEDURE SP_BALANCEADJUST_GetById
    @id varchar(200)
AS
SELECT * FROM BALANCEADJUST WHERE BA_ID = @id
GO

-- 余额调整单(主表，附调整类型名称与调整总额)
CREATE PROCEDURE SP_BALANCEADJUST_GetMainById
    @id varchar(20)
AS
SELECT BALANCEADJUST.*, (SELECT BAT_NAME FROM BATYPE WHERE BAT_CODE = BA_TYPE) AS BAT_NAME,
    (SELECT ISNULL(SUM(BAD_AMT), 0) FROM BADETAIL WHERE BAD_ID = BA_ID) AS TOTALAMT
FROM BALANCEADJUST WHERE BA_ID = @id
GO

-- 余额调整单(分页)
CREATE PROCEDURE SP_Balanceadjust_GetMain
    @startIndex int,
    @pageSize int,
    @where varchar(200),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM BALANCEADJUST WHERE 1=1 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY BA_CREATEDATE DESC) AS RowNum, BALANCEADJUST.*,'
    + N' (SELECT BAT_NAME FROM BATYPE WHERE BAT_CODE = BA_TYPE) AS BAT_NAME,'
    + N' (SELECT ISNULL(SUM(BAD_AMT), 0) FROM BADETAIL WHERE BAD_ID = BA_ID) AS TOTALAMT' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 会员的余额调整明细(分页，每行一条明细附所属调整单)
CREATE PROCEDURE SP_BALANCEADJUST_GetMainOfCustomer
    @startIndex int,
    @pageSize int,
    @where varchar(200),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM BALANCEADJUST INNER JOIN BADETAIL ON BAD_ID = BA_ID WHERE 1=1 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY BA_CREATEDATE DESC, BAD_DETAILCODE) AS RowNum, BALANCEADJUST.*,'
    + N' BAD_DETAILCODE, BAD_CUSTOMERCODE, BAD_AMT, BAD_BALANCE, BAD_NOTE' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO


-- ==================== 信用、折扣、会员类型、保证金调整单 ====================

-- 信用调整单(主表)
CREATE PROCEDURE SP_CREDITADJUST_GetMainById
    @id varchar(20)
AS
SELECT * FROM CREDITADJUST WHERE CA_ID = @id
GO

-- 信用调整单(分页)
CREATE PROCEDURE SP_CREDITADJUST_GetMain
    @startIndex int,
    @pageSize int,
    @where varchar(200),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM CREDITADJUST WHERE 1=1 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY CA_CREATEDATE DESC) AS RowNum, CREDITADJUST.*' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 信用调整单明细
CREATE PROCEDURE SP_CREDITADJUSTDETAIL_GetDetails
    @id varchar(20)
AS
SELECT * FROM CREDITADJUSTDETAIL WHERE CAD_ID = @id ORDER BY CAST(CAD_DETAILCODE AS int)
GO

-- 信用调整单明细(附会员名称与当前信用分)
CREATE PROCEDURE SP_CREDITADJUSTDETAIL_GetDetailsById
    @id varchar(20)
AS
SELECT CREDITADJUSTDETAIL.*, (SELECT GKMC FROM V_CUSTOMER WHERE DM = CAD_CUSTOMERCODE) AS GKMC,
    (SELECT CREDIT_FS FROM V_CUSTOMER_AUTO WHERE VC_CODE = CAD_CUSTOMERCODE) AS CREDIT_FS
FROM CREDITADJUSTDETAIL WHERE CAD_ID = @id ORDER BY CAST(CAD_DETAILCODE AS int)
GO

-- 折扣(等级)调整单(主表)
CREATE PROCEDURE SP_DISCADJUST_GetMainById
    @id varchar(20)
AS
SELECT * FROM DISCADJUST WHERE DA_ID = @id
GO

-- 折扣(等级)调整单(分页)
CREATE PROCEDURE SP_DISCADJUST_GetMain
    @startIndex int,
    @pageSize int,
    @where varchar(200),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM DISCADJUST WHERE 1=1 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY DA_CREATEDATE DESC) AS RowNum, DISCADJUST.*' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 折扣调整单明细：明细列另以编辑表的列名给出(原等级 OriginalLevel、原折扣 OriginalDiscount、调整等级 RegulateLevel、调整折扣 RegulateDiscount)
CREATE PROCEDURE SP_DISCADJUSTDETAIL_GetDetails
    @id varchar(20)
AS
SELECT DISCADJUSTDETAIL.*, DAD_CUSTOMERLEVEL AS OriginalLevel, DAD_CUSTOMERDISC AS OriginalDiscount,
    DAD_ALEVEL AS RegulateLevel, DAD_ADISC AS RegulateDiscount
FROM DISCADJUSTDETAIL WHERE DAD_ID = @id ORDER BY CAST(DAD_DETAILCODE AS int)
GO

-- 折扣调整单明细(同上，附会员名称)
CREATE PROCEDURE SP_DISCADJUSTDETAIL_GetDetailsById
    @id varchar(20)
AS
SELECT DISCADJUSTDETAIL.*, DAD_CUSTOMERLEVEL AS OriginalLevel, DAD_CUSTOMERDISC AS OriginalDiscount,
    DAD_ALEVEL AS RegulateLevel, DAD_ADISC AS RegulateDiscount, (SELECT GKMC FROM V_CUSTOMER WHERE DM = DAD_CUSTOMERCODE) AS GKMC
FROM DISCADJUSTDETAIL WHERE DAD_ID = @id ORDER BY CAST(DAD_DETAILCODE AS int)
GO

-- 会员类型变更单(主表)
CREATE PROCEDURE SP_CustomerTypeChangeDocMain_GetMainById
    @id varchar(20)
AS
SELECT * FROM CustomerTypeChangeDocMain WHERE Change_ID = @id
GO

-- 会员类型变更单(分页，未删除)
CREATE PROCEDURE SP_CustomerTypeChangeDocMain_GetMain
    @startIndex int,
    @pageSize int,
    @where varchar(200),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM CustomerTypeChangeDocMain WHERE ISNULL(Change_Delete, 0) = 0 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY Change_CreateDate DESC) AS RowNum, CustomerTypeChangeDocMain.*' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 会员类型变更单明细
CREATE PROCEDURE SP_CustomerTypeChangeDocDetail_GetDetails
    @id varchar(20)
AS
SELECT * FROM CustomerTypeChangeDocDetail WHERE Change_MainID = @id ORDER BY CAST(Change_DetailID AS int)
GO

-- 会员类型变更单明细(附会员名称)
CREATE PROCEDURE SP_CustomerTypeChangeDocDetail_GetDetailsById
    @id varchar(20)
AS
SELECT CustomerTypeChangeDocDetail.*, (SELECT GKMC FROM V_CUSTOMER WHERE DM = C_CustomerID) AS GKMC
FROM CustomerTypeChangeDocDetail WHERE Change_MainID = @id ORDER BY CAST(Change_DetailID AS int)
GO

-- 保证金调整单(主表)
CREATE PROCEDURE SP_MarginAdjust_GetMainById
    @id varchar(20)
AS
SELECT * FROM MarginAdjust WHERE MA_ID = @id
GO

-- 保证金调整单(分页)
CREATE PROCEDURE SP_MarginAdjust_GetMain
    @startIndex int,
    @pageSize int,
    @where varchar(200),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM MarginAdjust WHERE 1=1 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY MA_CreateDate DESC) AS RowNum, MarginAdjust.*,'
    + N' (SELECT ISNULL(SUM(MAD_AMT), 0) FROM MarginAdjustDetail WHERE MarginAdjustDetail.MA_ID = MarginAdjust.MA_ID) AS TOTALAMT' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 保证金调整单明细
CREATE PROCEDURE SP_MarginAdjustDetail_GetDetails
    @id varchar(20)
AS
SELECT * FROM MarginAdjustDetail WHERE MA_ID = @id ORDER BY CAST(MAD_ID AS int)
GO

-- 保证金调整单明细(附会员名称与当前保证金)
CREATE PROCEDURE SP_MarginAdjustDetail_GetDetailsById
    @id varchar(20)
AS
SELECT MarginAdjustDetail.*, (SELECT GKMC FROM V_CUSTOMER WHERE DM = MAD_CustomerID) AS GKMC,
    (SELECT BYZD8 FROM V_CUSTOMER_AUTO WHERE VC_CODE = MAD_CustomerID) AS MARGIN
FROM MarginAdjustDetail WHERE MA_ID = @id ORDER BY CAST(MAD_ID AS int)
GO


-- ==================== 提现单 ====================

-- 提现单(主表)
CREATE PROCEDURE SP_CashWithdrawDoc_GetMainById
    @id varchar(20)
AS
SELECT * FROM CashWithdrawDoc WHERE Doc_ID = @id
GO

-- 提现单(分页，附申请与实提金额合计)
CREATE PROCEDURE SP_CashWithdrawDoc_GetMain
    @startIndex int,
    @pageSize int,
    @where varchar(200),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM CashWithdrawDoc WHERE 1=1 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY Doc_CreateDate DESC) AS RowNum, CashWithdrawDoc.*,'
    + N' (SELECT ISNULL(SUM(DD_ExpectedWithdrawAmount), 0) FROM CashWithdrawDocDetails d WHERE d.Doc_ID = CashWithdrawDoc.Doc_ID) AS EXPECTEDAMT,'
    + N' (SELECT ISNULL(SUM(DD_ActualWithdrawAmount), 0) FROM CashWithdrawDocDetails d WHERE d.Doc_ID = CashWithdrawDoc.Doc_ID) AS ACTUALAMT' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 提现单明细
CREATE PROCEDURE SP_CashWithdrawDocDetails_GetDetails
    @id varchar(20)
AS
SELECT * FROM CashWithdrawDocDetails WHERE Doc_ID = @id ORDER BY CAST(DD_ID AS int)
GO

-- 提现单明细(附会员名称、提现方式名称)
CREATE PROCEDURE SP_CashWithdrawDocDetails_GetDetailsById
    @id varchar(20)
AS
SELECT CashWithdrawDocDetails.*, (SELECT GKMC FROM V_CUSTOMER WHERE DM = DD_CustomerID) AS GKMC,
    (SELECT Type_Name FROM CashWithdrawType WHERE Type_ID = DD_CashWithdrawType) AS Type_Name
FROM CashWithdrawDocDetails WHERE Doc_ID = @id ORDER BY CAST(DD_ID AS int)
GO

-- 提现单中某会员的明细
CREATE PROCEDURE SP_CashWithdrawDocDetails_GetDetailsByIdAndCustomerId
    @id varchar(20),
    @customerId varchar(20)
AS
SELECT CashWithdrawDocDetails.*, (SELECT Type_Name FROM CashWithdrawType WHERE Type_ID = DD_CashWithdrawType) AS Type_Name
FROM CashWithdrawDocDetails WHERE Doc_ID = @id AND DD_CustomerID = @customerId ORDER BY CAST(DD_ID AS int)
GO


-- ==================== 优惠券 ====================

-- 优惠券状态(CZKZCDMX.STATE)：'3' 已发给会员，'2' 收回待用；未发出的券可发放或激活

-- 激活优惠券：会员已领未激活的券置为激活；或把未发出、在有效期内的券发给会员并激活。成功返回1，券不可用返回0
CREATE PROCEDURE P_ActiveCoupon
    @UserCode varchar(20),
    @CouponCode varchar(20)
AS
DECLARE @amount decimal(18,2)
IF EXISTS (SELECT 1 FROM LIQUAN_CUSTOMER WHERE CouponCode = @CouponCode AND CustomerCode = @UserCode AND ISNULL(Active, 0) = 0 AND ISNULL(Frozen, 0) = 0)
BEGIN
    UPDATE LIQUAN_CUSTOMER SET Active = 1, ActiveDate = GETDATE() WHERE CouponCode = @CouponCode
    SELECT 1
    RETURN
END
IF EXISTS (SELECT 1 FROM LIQUAN_CUSTOMER WHERE CouponCode = @CouponCode)
BEGIN
    SELECT 0
    RETURN
END
SELECT @amount = JE FROM CZKZCDMX INNER JOIN CZKZCD ON CZKZCD.DJBH = CZKZCDMX.DJBH
WHERE CZKBH = @CouponCode AND ISNULL(STATE, '') <> '3' AND GETDATE() BETWEEN YXRQ_S AND YXRQ_E
IF @amount IS NULL
BEGIN
    SELECT 0
    RETURN
END
INSERT INTO LIQUAN_CUSTOMER (CouponCode, CustomerCode, Amount, Active, ActiveDate, Frozen) VALUES (@CouponCode, @UserCode, @amount, 1, GETDATE(), 0)
UPDATE CZKZCDMX SET STATE = '3' WHERE CZKBH = @CouponCode
SELECT 1
GO

-- 取一张面额为 @amount、@date 在有效期内、未发出的优惠券(DJBH、CZKBH)
CREATE PROCEDURE SP_czkzcdmx_GetCouponCodeByAmount
    @amount decimal(18,2),
    @date datetime
AS
SELECT TOP 1 CZKZCDMX.DJBH, CZKBH, JE FROM CZKZCDMX INNER JOIN CZKZCD ON CZKZCD.DJBH = CZKZCDMX.DJBH
WHERE JE = @amount AND @date BETWEEN YXRQ_S AND YXRQ_E AND ISNULL(STATE, '') <> '3'
ORDER BY CZKZCDMX.DJBH, CZKBH
GO

-- 制卡单 @djbh 中 @date 在有效期内、未发出的优惠券
CREATE PROCEDURE SP_CZKZCDMX_GetUsableCoupon
    @date datetime,
    @djbh varchar(20)
AS
SELECT CZKZCDMX.*, JE, YXRQ_S, YXRQ_E FROM CZKZCDMX INNER JOIN CZKZCD ON CZKZCD.DJBH = CZKZCDMX.DJBH
WHERE CZKZCDMX.DJBH = @djbh AND @date BETWEEN YXRQ_S AND YXRQ_E AND ISNULL(STATE, '') <> '3'
ORDER BY CZKBH
GO

-- @date 在有效期内、尚有未发出优惠券的制卡单(附可用张数)
CREATE PROCEDURE SP_CZKZCD_GetUsableCoupon
    @date datetime
AS
SELECT CZKZCD.*, (SELECT COUNT(*) FROM CZKZCDMX WHERE CZKZCDMX.DJBH = CZKZCD.DJBH AND ISNULL(STATE, '') <> '3') AS USABLECOUNT
FROM CZKZCD
WHERE @date BETWEEN YXRQ_S AND YXRQ_E AND EXISTS (SELECT 1 FROM CZKZCDMX WHERE CZKZCDMX.DJBH = CZKZCD.DJBH AND ISNULL(STATE, '') <> '3')
ORDER BY DJBH
GO

-- 订单使用的优惠券
CREATE PROCEDURE SP_LIQUAN_CUSTOMER_GetCouponCodeByOrderId
    @orderCode varchar(20)
AS
SELECT * FROM LIQUAN_CUSTOMER WHERE OrderCode = @orderCode
GO

-- 会员可用的优惠券：已激活、未冻结、@date 在有效期内，未用于其它订单(未用或用于 @orderid)
CREATE PROCEDURE SP_LIQUAN_CUSTOMER_GetUsableCouponByCustomerCode
    @customerCode varchar(20),
    @date datetime,
    @orderid varchar(20)
AS
SELECT LIQUAN_CUSTOMER.*, YXRQ_S, YXRQ_E FROM LIQUAN_CUSTOMER
    INNER JOIN CZKZCDMX ON CZKBH = CouponCode INNER JOIN CZKZCD ON CZKZCD.DJBH = CZKZCDMX.DJBH
WHERE CustomerCode = @customerCode AND Active = 1 AND ISNULL(Frozen, 0) = 0 AND @date BETWEEN YXRQ_S AND YXRQ_E
    AND (ISNULL(OrderCode, '') = '' OR OrderCode = @orderid)
ORDER BY Amount DESC
GO

-- 赠券单(主表)
CREATE PROCEDURE SP_PresentCouponMain_GetMainId
    @id varchar(20)
AS
SELECT * FROM PresentCouponMain WHERE PC_ID = @id
GO

-- 赠券单(分页)
CREATE PROCEDURE SP_PresentCouponMain_GetMain
    @startIndex int,
    @pageSize int,
    @where varchar(200),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM PresentCouponMain WHERE 1=1 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY PC_CreateDate DESC) AS RowNum, PresentCouponMain.*' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 赠券单明细：以编辑表的列名给出(会员 CustomerCode、券号 CouponCode、金额 CouponAmount)，附会员名称
CREATE PROCEDURE SP_PresentCouponDetail_GetDetailsById
    @id varchar(20)
AS
SELECT PC_DetailId, PC_DetailCustomerCode AS CustomerCode, PC_DetailCouponCode AS CouponCode, PC_DetailCouponAmount AS CouponAmount,
    PC_DetailNote, (SELECT GKMC FROM V_CUSTOMER WHERE DM = PC_DetailCustomerCode) AS GKMC
FROM PresentCouponDetail WHERE PC_MainId = @id ORDER BY CAST(PC_DetailId AS int)
GO


-- ==================== VIP、信用与保证金 ====================

-- 按会员编号取 VIP 资料的 sp_V_VIPSET_GetModelByGKDM 在 04_procedures.sql

-- 会员的 VIP 信息：VIP 资料、卡类型名称与折扣、账户余额
CREATE PROCEDURE SP_VIPSET_GetVipInfoByGKDM
    @gkdm varchar(20)
AS
SELECT V_VIPSET.*, V_CARSET.MC AS CARDNAME, V_CARSET.ZK AS CARDZK, V_CARSET.JFJE AS CARDJFJE,
    (SELECT DQJE_1 FROM V_VIP_ACCOUNT WHERE V_VIP_ACCOUNT.DM = GKDM) AS DQJE_1
FROM V_VIPSET LEFT JOIN V_CARSET ON V_CARSET.DM = V_VIPSET.KLDM
WHERE GKDM = @gkdm
GO

-- 按会员编号累加 VIP 的消费金额(BYZD13)
CREATE PROCEDURE sp_VipSet_Up_BYZD13
    @GKDM varchar(20),
    @Money decimal(18,2)
AS
UPDATE V_VIPSET SET BYZD13 = ISNULL(BYZD13, 0) + @Money WHERE GKDM = @GKDM
GO

-- 会员账户余额
CREATE PROCEDURE SP_VipAccount_GetBalanceByCustomerId
    @customerId varchar(20)
AS
SELECT DM, DQJE_1, QCJE_1, CZJE_1, XFJE_1, YSJE FROM V_VIP_ACCOUNT WHERE DM = @customerId
GO

-- 从数据库 @DBName 取会员 @vip 的 VIP 资料(本库没有时复制过来)；本库有该会员时返回1，否则0。库名只能拼在语句中
CREATE PROCEDURE P_GetVIPInfo_Down
    @DBName varchar(20),
    @vip varchar(20)
AS
DECLARE @sql varchar(500)
SET @sql = 'INSERT INTO V_VIPSET SELECT * FROM [' + @DBName + ']..V_VIPSET WHERE GKDM = ''' + REPLACE(@vip, '''', '''''') + ''''
IF NOT EXISTS (SELECT 1 FROM V_VIPSET WHERE GKDM = @vip)
    EXEC (@sql)
SELECT COUNT(*) FROM V_VIPSET WHERE GKDM = @vip
GO

-- 会员类型(会员资料 V_CUSTOMER_AUTO.BYZD9 为会员类型代码)
CREATE PROCEDURE SP_CustomerAuto_GetCustomerTypeByCustomerID
    @customerCode varchar(20)
AS
SELECT CustomerType.*, VC_CODE FROM V_CUSTOMER_AUTO INNER JOIN CustomerType ON CT_CODE = V_CUSTOMER_AUTO.BYZD9
WHERE VC_CODE = @customerCode
GO

-- 会员保证金(V_CUSTOMER_AUTO.BYZD8，保证金调整累加在此列)与会员类型名称
CREATE PROCEDURE sp_customerAuto_GetMarginByCustomerId
    @customerId varchar(20)
AS
SELECT VC_CODE, ISNULL(V_CUSTOMER_AUTO.BYZD8, 0) AS MARGIN, (SELECT CT_Name FROM CustomerType WHERE CT_CODE = V_CUSTOMER_AUTO.BYZD9) AS CT_NAME
FROM V_CUSTOMER_AUTO WHERE VC_CODE = @customerId
GO

-- 积分检查：会员当天 @CREDITCODE 类积分加上 @FS 不超过 @LIMIT(@LIMIT 不大于0为不限)时记入积分并累加到会员信用分，返回1；超限返回0
CREATE PROCEDURE P_CREDIT_CHECK
    @CREDITCODE int,
    @USERCODE varchar(50),
    @FS decimal(18,2),
    @LIMIT decimal(18,2)
AS
IF @LIMIT > 0 AND (SELECT ISNULL(SUM(CREDIT_FS), 0) FROM CREDIT
    WHERE CREDIT_TYPE = @CREDITCODE AND CREDIT_CUSTOMERCODE = @USERCODE AND CONVERT(varchar(10), CREDIT_ADDTIME, 120) = CONVERT(varchar(10), GETDATE(), 120)) + @FS > @LIMIT
BEGIN
    SELECT 0
    RETURN
END
INSERT INTO CREDIT (CREDIT_TYPE, CREDIT_NAME, CREDIT_ADDTIME, CREDIT_CUSTOMERCODE, CREDIT_FS, CREDIT_CHECK)
VALUES (@CREDITCODE, (SELECT CREDITTYPE_NAME FROM CREDITTYPE WHERE CREDITTYPE_ID = @CREDITCODE), GETDATE(), @USERCODE, @FS, 1)
UPDATE V_CUSTOMER_AUTO SET CREDIT_FS = ISNULL(CREDIT_FS, 0) + @FS WHERE VC_CODE = @USERCODE
SELECT 1
GO


-- ==================== 会员与地址 ====================

-- 会员的收货地址(未删除，附省市区名称)
CREATE PROCEDURE SP_CUSTOMERADDRESS_GetCustomerReceiveAddressByCustomerId
    @userId varchar(20)
AS
SELECT V_CUSTOMER_ADDRESS.*, (SELECT ProName FROM Province WHERE ProId = Provice) AS ProName,
    (SELECT CityName FROM City WHERE CityId = City) AS CityName, (SELECT AreaName FROM Area WHERE AreaId = V_CUSTOMER_ADDRESS.Area) AS AreaName
FROM V_CUSTOMER_ADDRESS WHERE UserId = @userId AND ISNULL(IsDel, '0') <> '1'
ORDER BY AddTime DESC
GO

-- 删除会员的收货地址(置删除标记)
CREATE PROCEDURE sp_CustomerAddressDel
    @ID int
AS
UPDATE V_CUSTOMER_ADDRESS SET IsDel = '1' WHERE id = @ID
GO

-- 省、市、区代码对应的名称
CREATE PROCEDURE sp_V_CUSTOMER_ADDRESS_GetAddressNameByCode
    @Provice varchar(6),
    @City varchar(6),
    @Area varchar(6)
AS
SELECT (SELECT ProName FROM Province WHERE ProId = @Provice) AS ProName,
    (SELECT CityName FROM City WHERE CityId = @City) AS CityName,
    (SELECT AreaName FROM Area WHERE AreaId = @Area) AS AreaName
GO

-- 会员的偏好(分页，附会员、偏好类别与偏好项名称)
CREATE PROCEDURE SP_CustomerPreference_GetCustomerPreferences
    @startIndex int,
    @pageSize int,
    @where varchar(200),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM CustomerPreferenceRelation LEFT JOIN CustomerPreferenceMain ON Preference_ID = PreferenceMainID'
    + N' LEFT JOIN CustomerPreferenceDetail ON Preference_DetailID = PreferenceDetailID WHERE 1=1 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY CustomerID) AS RowNum, CustomerID, (SELECT GKMC FROM V_CUSTOMER WHERE DM = CustomerID) AS GKMC,'
    + N' PreferenceMainID, Preference_Name, PreferenceDetailID, Preference_DetailName' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 偏好类别的偏好项
CREATE PROCEDURE SP_PreferenceDetail_GetByMainID
    @mainId varchar(20)
AS
SELECT * FROM CustomerPreferenceDetail WHERE Preference_MainID = @mainId ORDER BY Preference_DetailID
GO

-- 昵称或手机是否已被使用：返回使用它们的会员编号(@DM 昵称、@pwd 手机)，未使用时无行
CREATE PROCEDURE SP_V_CUSTOMER_CheckExists
    @DM varchar(50),
    @pwd varchar(50)
AS
SELECT TOP 1 DM FROM V_CUSTOMER WHERE BYZD1 = @DM OR (ISNULL(@pwd, '') <> '' AND SJ = @pwd)
GO

-- 邮箱是否已被使用：返回使用它的会员编号(@DM 邮箱；@pwd 为会员自己的编号时不算)，未使用时无行
CREATE PROCEDURE SP_V_CUSTOMER_EmailExists
    @DM varchar(50),
    @pwd varchar(50)
AS
SELECT TOP 1 DM FROM V_CUSTOMER WHERE EMAIL = @DM AND DM <> ISNULL(@pwd, '')
GO

-- 会员登录：昵称、会员编号或邮箱与密码相符且未停用时返回会员编号
CREATE PROCEDURE SP_V_CUSTOMER_CustomerExists
    @nickname varchar(50),
    @pwd varchar(50)
AS
SELECT TOP 1 DM FROM V_CUSTOMER
WHERE (BYZD1 = @nickname OR DM = @nickname OR EMAIL = @nickname) AND BYZD2 = @pwd AND ISNULL(TKBJ, '0') <> '1'
GO

-- 按密保问题找回密码：问题与答案相符时返回密码
CREATE PROCEDURE SP_V_CUSTOMER_FindPassword
    @userName varchar(50),
    @question varchar(200),
    @answer varchar(200)
AS
SELECT TOP 1 V_CUSTOMER.BYZD2 FROM V_CUSTOMER INNER JOIN V_CUSTOMER_AUTO ON VC_CODE = DM
WHERE (DM = @userName OR V_CUSTOMER.BYZD1 = @userName OR EMAIL = @userName) AND VC_PWDQUESTION = @question AND VC_PWDANSWER = @answer
GO

-- 会员的激活码(@email 为邮箱或会员编号)
CREATE PROCEDURE SP_V_CUSTOMER_GetActivationCode
    @email varchar(50)
AS
SELECT TOP 1 BYZD8 FROM V_CUSTOMER WHERE EMAIL = @email OR DM = @email
GO

-- 邮箱对应的会员编号
CREATE PROCEDURE SP_V_CUSTOMER_GetUserCodeByMail
    @email varchar(50)
AS
SELECT TOP 1 DM FROM V_CUSTOMER WHERE EMAIL = @email
GO

-- 选择会员的弹出窗口：按条件片段查会员
CREATE PROCEDURE SP_V_CUSTOMER_GetListByPopWinSearch
    @where varchar(8000)
AS
EXEC ('SELECT DM, GKMC, SEX, SJ, DH, EMAIL, DZ FROM V_CUSTOMER WHERE 1=1 ' + @where + ' ORDER BY DM')
GO

-- 有邮箱的会员(按条件片段)
CREATE PROCEDURE SP_V_CUSTOMER_GetEmailUserList
    @where varchar(8000)
AS
EXEC ('SELECT * FROM V_CUSTOMER WHERE ISNULL(EMAIL, '''') <> '''' ' + @where + ' ORDER BY DM')
GO

-- 会员中心首页：会员资料、当前积分、账户余额、订单数、未付款订单数、可用优惠券数
CREATE PROCEDURE SP_V_CUSTOMER_UserCenterIndexInfo
    @usercode varchar(50)
AS
SELECT DM, GKMC, EMAIL, SJ, (SELECT DQJF FROM V_VIPSET WHERE GKDM = V_CUSTOMER.DM) AS DQJF,
    (SELECT DQJE_1 FROM V_VIP_ACCOUNT WHERE V_VIP_ACCOUNT.DM = V_CUSTOMER.DM) AS DQJE_1,
    (SELECT COUNT(*) FROM ORDERDOC WHERE ORDER_CUSTOMERCODE = V_CUSTOMER.DM AND ORDER_DELETE = 0) AS ORDERCOUNT,
    (SELECT COUNT(*) FROM ORDERDOC WHERE ORDER_CUSTOMERCODE = V_CUSTOMER.DM AND ORDER_DELETE = 0 AND ORDER_HAVEPAYED = 0) AS UNPAYCOUNT,
    (SELECT COUNT(*) FROM LIQUAN_CUSTOMER WHERE CustomerCode = V_CUSTOMER.DM AND Active = 1 AND ISNULL(Frozen, 0) = 0 AND ISNULL(OrderCode, '') = '') AS COUPONCOUNT,
    (SELECT VC_LASTLOGINTIME FROM V_CUSTOMER_AUTO WHERE VC_CODE = V_CUSTOMER.DM) AS VC_LASTLOGINTIME
FROM V_CUSTOMER WHERE DM = @usercode
GO

-- 会员信息：会员资料，附会员扩展资料、VIP 积分与账户余额
CREATE PROCEDURE SP_V_CUSTOMER_GetCustomerInfo
    @customerId varchar(50)
AS
SELECT V_CUSTOMER.*, VC_PROVINCE, VC_CITY, VC_AREA, VC_ADDRESS, VC_LASTLOGINTIME, CustomerLevel, CREDIT_FS,
    (SELECT DQJF FROM V_VIPSET WHERE GKDM = V_CUSTOMER.DM) AS VIPDQJF,
    (SELECT DQJE_1 FROM V_VIP_ACCOUNT WHERE V_VIP_ACCOUNT.DM = V_CUSTOMER.DM) AS DQJE_1
FROM V_CUSTOMER LEFT JOIN V_CUSTOMER_AUTO ON VC_CODE = V_CUSTOMER.DM
WHERE V_CUSTOMER.DM = @customerId
GO

-- 会员列表(分页)
CREATE PROCEDURE SP_V_CUSTOMER_GetCustomerInfoList
    @startIndex int,
    @pageSize int,
    @where varchar(8000),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM V_CUSTOMER WHERE 1=1 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY JDRQ DESC, DM) AS RowNum, DM, GKMC, SEX, SJ, DH, EMAIL, DZ, JDRQ, XFJE, DQJF,'
    + N' (SELECT DQJE_1 FROM V_VIP_ACCOUNT WHERE V_VIP_ACCOUNT.DM = V_CUSTOMER.DM) AS DQJE_1' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 会员的总积分：取 VIP 当前积分(代码中看不出 @type 的各种统计口径，各口径都取此值)
CREATE PROCEDURE SP_V_CUSTOMER_GetTypeZjf
    @type int,
    @usercode varchar(50)
AS
SELECT DQJF FROM V_VIPSET WHERE GKDM = @usercode
GO


-- ==================== 购物袋 ====================

-- 会员购物袋的商品(附商品名称、颜色、尺码名称)
CREATE PROCEDURE GetPocketData
    @USERCODE varchar(20)
AS
SELECT BUYPOCKETDETAIL.*, (SELECT SPMC FROM SHANGPIN WHERE SPDM = BPD_COMMCODE) AS SPMC,
    (SELECT GGMC FROM GUIGE1 WHERE GGDM = BPD_COMMCOLOR) AS COLOR, (SELECT GGMC FROM GUIGE2 WHERE GGDM = BPD_COMMSIZE) AS SIZE
FROM BUYPOCKETDETAIL WHERE BPD_USERCODE = @USERCODE ORDER BY BPD_ID
GO

-- 清空会员的购物袋(提交订单的事务中执行)
CREATE PROCEDURE sp_BUYPOCKETDETAIL_ByUserCode
    @UserCode varchar(20)
AS
DELETE FROM BUYPOCKETDETAIL WHERE BPD_USERCODE = @UserCode
GO


-- ==================== 余额与积分报表 ====================

-- 平帐信息：会员资金流水，按会员(@usercode 为空取全部)、期数区间、分摊日期区间过滤；
-- @order、@status 与赠送日期区间在流水中没有对应的列，不参与过滤
CREATE PROCEDURE GetBalanceAccount
    @usercode varchar(50),
    @order varchar(50),
    @status varchar(10),
    @qishustart varchar(50),
    @qishuend varchar(50),
    @sharestart varchar(50),
    @shareend varchar(50),
    @givestart varchar(50),
    @giveend varchar(50)
AS
SELECT BankRollDayToDayAccount.*, (SELECT GKMC FROM V_CUSTOMER WHERE DM = BDDA_USERCODE) AS GKMC
FROM BankRollDayToDayAccount
WHERE (ISNULL(@usercode, '') = '' OR BDDA_USERCODE = @usercode)
    AND (ISNULL(@qishustart, '') = '' OR BDDA_QISHU >= @qishustart)
    AND (ISNULL(@qishuend, '') = '' OR BDDA_QISHU <= @qishuend)
    AND (ISNULL(@sharestart, '') = '' OR BDDA_ShareDate >= CAST(@sharestart AS datetime))
    AND (ISNULL(@shareend, '') = '' OR BDDA_ShareDate < DATEADD(day, 1, CAST(@shareend AS datetime)))
ORDER BY BDDA_ShareDate, BDDA_BillID
GO

-- 分摊统计：日期区间内按会员汇总分摊金额与笔数(@usercode 为空取全部)；@sharestatus、@orderstatus 在流水中没有对应的列，不参与过滤
CREATE PROCEDURE P_BalanceStatistics
    @usercode varchar(50),
    @startdate varchar(50),
    @enddate varchar(50),
    @sharestatus int,
    @orderstatus int
AS
SELECT BDDA_USERCODE, (SELECT GKMC FROM V_CUSTOMER WHERE DM = BDDA_USERCODE) AS GKMC,
    COUNT(*) AS SHARECOUNT, SUM(BDDA_BankRoll) AS BANKROLL
FROM BankRollDayToDayAccount
WHERE (ISNULL(@usercode, '') = '' OR BDDA_USERCODE = @usercode)
    AND (ISNULL(@startdate, '') = '' OR BDDA_ShareDate >= CAST(@startdate AS datetime))
    AND (ISNULL(@enddate, '') = '' OR BDDA_ShareDate < DATEADD(day, 1, CAST(@enddate AS datetime)))
GROUP BY BDDA_USERCODE
ORDER BY BDDA_USERCODE
GO

-- 积分明细：会员(IntergalExtendAttribute1，为空取全部)的积分流水，@type 为积分类型(0 为全部)，按日期区间过滤
CREATE PROCEDURE GetIntergalAccount
    @usercode varchar(50),
    @type int,
    @start varchar(50),
    @end varchar(50)
AS
SELECT * FROM IntegralWasteBook
WHERE (ISNULL(@usercode, '') = '' OR IntergalExtendAttribute1 = @usercode)
    AND (@type = 0 OR IntergalType = @type)
    AND (ISNULL(@start, '') = '' OR IntergalDateTime >= CAST(@start AS datetime))
    AND (ISNULL(@end, '') = '' OR IntergalDateTime < DATEADD(day, 1, CAST(@end AS datetime)))
ORDER BY IntergalDateTime
GO

