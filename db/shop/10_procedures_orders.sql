-- 商城(ERP)数据库：订单、订单明细、单据编号、发货打印与订单统计的存储过程
-- 分页过程的约定：@startIndex 为本页第一条记录的序号(从1开始)，@where 为以 " and ..." 开头的条件片段(可为空)
USE shop
GO

-- 取单据号：当天日期(yyyyMMdd) + 4位流水，流水为该功能代码当天已用流水+1；只取号不推进，推进由 ADDLSH 完成
CREATE PROCEDURE GETDM
    @m varchar(20),
    @RES varchar(20) OUTPUT
AS
DECLARE @d varchar(8), @n int
SET @d = CONVERT(varchar(8), GETDATE(), 112)
SELECT @n = LSH FROM FUNCLSH WHERE FUNC_CODE = @m AND LSH_DATE = @d
SET @n = ISNULL(@n, 0) + 1
SET @RES = @d + RIGHT('0000' + CAST(@n AS varchar(10)), 4)
GO

-- 推进单据流水号：该功能代码当天流水+1(换日从1起)
CREATE PROCEDURE ADDLSH
    @m varchar(20)
AS
DECLARE @d varchar(8)
SET @d = CONVERT(varchar(8), GETDATE(), 112)
IF EXISTS (SELECT 1 FROM FUNCLSH WHERE FUNC_CODE = @m)
    UPDATE FUNCLSH SET LSH = CASE WHEN LSH_DATE = @d THEN LSH + 1 ELSE 1 END, LSH_DATE = @d WHERE FUNC_CODE = @m
ELSE
    INSERT INTO FUNCLSH (FUNC_CODE, LSH_DATE, LSH) VALUES (@m, @d, 1)
GO

-- 按批次号取订单：批次号记在订单的 ORDER_FIELD1(代码中看不出批次与订单的关联，取最直接的做法)
CREATE PROCEDURE sp_ORDERDOC_GetListByPCH
    @pch varchar(20)
AS
SELECT * FROM ORDERDOC WHERE ORDER_FIELD1 = @pch ORDER BY ORDER_ID
GO

-- 按条件取订单(附会员名称、订单来源名称、物流商名称)
CREATE PROCEDURE SP_ORDERDOC_GetOrder
    @where varchar(8000)
AS
EXEC ('SELECT ORDERDOC.*, (SELECT GKMC FROM V_CUSTOMER WHERE DM = ORDER_CUSTOMERCODE) AS GKMC,'
    + ' (SELECT OF_NAME FROM ORDERFROM WHERE OF_CODE = ORDER_OFCODE) AS OF_NAME,'
    + ' (SELECT TRANER_NAME FROM TRANER WHERE TRANER_CODE = ORDER_TRANERCODE) AS TRANER_NAME'
    + ' FROM ORDERDOC WHERE 1=1 ' + @where + ' ORDER BY ORDER_CREATEDATE DESC')
GO

-- 按条件取会员的订单(未删除)
CREATE PROCEDURE SP_ORDERDOC_GetCustomerOrders
    @where varchar(8000)
AS
EXEC ('SELECT ORDERDOC.*, (SELECT GKMC FROM V_CUSTOMER WHERE DM = ORDER_CUSTOMERCODE) AS GKMC,'
    + ' (SELECT ST_NAME FROM STATETYPE WHERE ST_CODE = ORDER_STATETYPECODE) AS ST_NAME'
    + ' FROM ORDERDOC WHERE ORDER_DELETE = 0 ' + @where + ' ORDER BY ORDER_CREATEDATE DESC')
GO

-- 销售统计(按款式)：未删除订单的明细按商品汇总数量和金额
CREATE PROCEDURE SP_ORDERDOC_GetOrderStatistics
    @where varchar(8000)
AS
EXEC ('SELECT OD_CMDCODE, (SELECT SPMC FROM SHANGPIN WHERE SPDM = OD_CMDCODE) AS SPMC,'
    + ' SUM(OD_QTY) AS QTY, SUM(OD_SAMT) AS SAMT, SUM(OD_AAMT) AS AAMT'
    + ' FROM ORDERDETAIL INNER JOIN ORDERDOC ON ORDER_ID = OD_ID WHERE ORDER_DELETE = 0 ' + @where
    + ' GROUP BY OD_CMDCODE ORDER BY SUM(OD_QTY) DESC')
GO

-- 退货统计(按款式)：未删除退货单的明细按商品汇总数量和金额
CREATE PROCEDURE SP_ORDERDOC_GetReturnOrderStatistics
    @where varchar(8000)
AS
EXEC ('SELECT RDD_CMDCODE, (SELECT SPMC FROM SHANGPIN WHERE SPDM = RDD_CMDCODE) AS SPMC,'
    + ' SUM(RDD_QTY) AS QTY, SUM(RDD_SAMT) AS SAMT, SUM(RDD_AAMT) AS AAMT'
    + ' FROM RETURNDOCDETAIL INNER JOIN RETURNDOC ON RD_ID = RDD_ID WHERE ISNULL(RD_DELETE, 0) = 0 ' + @where
    + ' GROUP BY RDD_CMDCODE ORDER BY SUM(RDD_QTY) DESC')
GO

-- 待发货订单(分页)：已客服审核、未发货、未删除
CREATE PROCEDURE SP_ORDERDOC_GetToShippedOrder
    @startIndex int,
    @pageSize int,
    @where varchar(8000),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM ORDERDOC WHERE ORDER_DELETE = 0 AND ORDER_SEND = 0 AND ORDER_ACHECK = 1 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY ORDER_CREATEDATE) AS RowNum, ORDERDOC.*,'
    + N' (SELECT GKMC FROM V_CUSTOMER WHERE DM = ORDER_CUSTOMERCODE) AS GKMC,'
    + N' (SELECT TRANER_NAME FROM TRANER WHERE TRANER_CODE = ORDER_TRANERCODE) AS TRANER_NAME' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 已发货订单(分页)
CREATE PROCEDURE SP_ORDERDOC_GetDeliverOrder
    @startIndex int,
    @pageSize int,
    @where varchar(8000),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM ORDERDOC WHERE ORDER_DELETE = 0 AND ORDER_SEND = 1 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY ORDER_SENDDATE DESC) AS RowNum, ORDERDOC.*,'
    + N' (SELECT GKMC FROM V_CUSTOMER WHERE DM = ORDER_CUSTOMERCODE) AS GKMC,'
    + N' (SELECT TRANER_NAME FROM TRANER WHERE TRANER_CODE = ORDER_TRANERCODE) AS TRANER_NAME' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 平台销售统计(分页)：未删除订单按订单来源汇总单数、数量与金额
CREATE PROCEDURE SP_ORDERDOC_GetPlatformSales
    @startIndex int,
    @pageSize int,
    @where varchar(8000),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM ORDERDOC WHERE ORDER_DELETE = 0 ' + ISNULL(@where, '') + N' GROUP BY ORDER_OFCODE'
SET @sql = N'SELECT @c = COUNT(*) FROM (SELECT ORDER_OFCODE' + @cond + N') g'
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY SUM(ORDER_TAMT) DESC) AS RowNum, ORDER_OFCODE,'
    + N' (SELECT OF_NAME FROM ORDERFROM WHERE OF_CODE = ORDER_OFCODE) AS OF_NAME,'
    + N' COUNT(*) AS ORDERCOUNT, SUM(ORDER_QTY) AS QTY, SUM(ORDER_AAMT) AS AAMT, SUM(ORDER_TAMT) AS TAMT' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 订单列表(分页、按 @orderby 排序，@orderby 为空时按下单时间倒序)
CREATE PROCEDURE P_GetOrderList_OrderBy
    @startIndex int,
    @pageSize int,
    @where varchar(8000),
    @orderby varchar(200)
AS
DECLARE @sql nvarchar(4000)
IF ISNULL(@orderby, '') = '' SET @orderby = 'ORDER_CREATEDATE DESC'
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY ' + @orderby + N') AS RowNum, ORDERDOC.*,'
    + N' (SELECT GKMC FROM V_CUSTOMER WHERE DM = ORDER_CUSTOMERCODE) AS GKMC'
    + N' FROM ORDERDOC WHERE 1=1 ' + ISNULL(@where, '')
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 会员统计(分页)：每个会员的订单数、购买数量和金额；@Filter 为订单的条件片段
CREATE PROCEDURE P_GetMemberStatisticsList
    @startIndex varchar(20),
    @pageSize varchar(20),
    @Filter varchar(8000)
AS
DECLARE @sql nvarchar(4000)
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY SUM(ORDER_TAMT) DESC) AS RowNum, ORDER_CUSTOMERCODE,'
    + N' (SELECT GKMC FROM V_CUSTOMER WHERE DM = ORDER_CUSTOMERCODE) AS GKMC,'
    + N' COUNT(*) AS ORDERCOUNT, SUM(ORDER_QTY) AS QTY, SUM(ORDER_TAMT) AS TAMT, MAX(ORDER_CREATEDATE) AS LASTDATE'
    + N' FROM ORDERDOC WHERE ORDER_DELETE = 0 ' + ISNULL(@Filter, '') + N' GROUP BY ORDER_CUSTOMERCODE'
    + N') t WHERE RowNum BETWEEN ' + @startIndex + N' AND ' + CAST(CAST(@startIndex AS int) + CAST(@pageSize AS int) - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 订单销售统计：未删除订单按下单日期汇总单数、数量与金额
CREATE PROCEDURE OC_Order_SaleStat
AS
SELECT CONVERT(varchar(10), ORDER_CREATEDATE, 120) AS SALEDATE, COUNT(*) AS ORDERCOUNT,
    SUM(ORDER_QTY) AS QTY, SUM(ORDER_TAMT) AS TAMT, SUM(ORDER_PAYAMT) AS PAYAMT
FROM ORDERDOC WHERE ORDER_DELETE = 0
GROUP BY CONVERT(varchar(10), ORDER_CREATEDATE, 120)
ORDER BY SALEDATE DESC
GO

-- 订单信息(附会员、来源、物流商、状态、结算方式名称)
CREATE PROCEDURE SP_ORDERDOC_GetOrderInfoByOrderId
    @orderId varchar(20)
AS
SELECT ORDERDOC.*, (SELECT GKMC FROM V_CUSTOMER WHERE DM = ORDER_CUSTOMERCODE) AS GKMC,
    (SELECT OF_NAME FROM ORDERFROM WHERE OF_CODE = ORDER_OFCODE) AS OF_NAME,
    (SELECT TRANER_NAME FROM TRANER WHERE TRANER_CODE = ORDER_TRANERCODE) AS TRANER_NAME,
    (SELECT ST_NAME FROM STATETYPE WHERE ST_CODE = ORDER_STATETYPECODE) AS ST_NAME,
    (SELECT DT_NAME FROM DEALTYPE WHERE DT_CODE = ORDER_DTCODE) AS DT_NAME
FROM ORDERDOC WHERE ORDER_ID = @orderId
GO

-- 未发货单据：@check 0 只比较审核状态、1 只比较欠款状态(未付清)、2 两者都比较；@acheck 0 全部、1 已审核、2 未审核；@order 为单号(可逗号分隔)
CREATE PROCEDURE SP_ORDERDOC_GetUnSendOrder
    @order varchar(20),
    @check int,
    @acheck int
AS
SELECT * FROM ORDERDOC
WHERE ORDER_SEND = 0 AND ORDER_DELETE = 0
    AND CHARINDEX(',' + ORDER_ID + ',', ',' + REPLACE(@order, '''', '') + ',') > 0
    AND (@check = 1 OR @acheck = 0 OR (@acheck = 1 AND ORDER_ACHECK = 1) OR (@acheck = 2 AND ORDER_ACHECK = 0))
    AND (@check = 0 OR ORDER_HAVEPAYED = 0)
GO

-- 物流商的待打印订单：已客服审核、未发货、未删除
CREATE PROCEDURE SP_ORDERDOC_GetOrderToPrint
    @tranerId varchar(20)
AS
SELECT ORDERDOC.*, TRANER_NAME, TRANER_PHONE1,
    (SELECT ProName FROM Province WHERE ProId = ORDER_PROVINCE) AS ProName,
    (SELECT CityName FROM City WHERE CityId = ORDER_CITY) AS CityName,
    (SELECT AreaName FROM Area WHERE AreaId = ORDER_AREA) AS AreaName
FROM ORDERDOC LEFT JOIN TRANER ON TRANER_CODE = ORDER_TRANERCODE
WHERE ORDER_TRANERCODE = @tranerId AND ORDER_ACHECK = 1 AND ORDER_SEND = 0 AND ORDER_DELETE = 0
ORDER BY ORDER_ID
GO

-- 物流商的某张待打印订单
CREATE PROCEDURE SP_ORDERDOC_GetOrderToPrintByOrderId
    @tranerId varchar(20),
    @orderId varchar(20)
AS
SELECT ORDERDOC.*, TRANER_NAME, TRANER_PHONE1,
    (SELECT ProName FROM Province WHERE ProId = ORDER_PROVINCE) AS ProName,
    (SELECT CityName FROM City WHERE CityId = ORDER_CITY) AS CityName,
    (SELECT AreaName FROM Area WHERE AreaId = ORDER_AREA) AS AreaName
FROM ORDERDOC LEFT JOIN TRANER ON TRANER_CODE = ORDER_TRANERCODE
WHERE ORDER_TRANERCODE = @tranerId AND ORDER_ID = @orderId AND ORDER_DELETE = 0
GO

-- 按物流商和快递单模板取待打印订单(附模板名称)
CREATE PROCEDURE SP_ORDERDOC_GetOrderToPrintByTranerIdAndTemplateId
    @tranerCode varchar(20),
    @templateId varchar(20)
AS
SELECT ORDERDOC.*, TRANER_NAME, TRANER_PHONE1, Template_ID, Template_Name,
    (SELECT ProName FROM Province WHERE ProId = ORDER_PROVINCE) AS ProName,
    (SELECT CityName FROM City WHERE CityId = ORDER_CITY) AS CityName,
    (SELECT AreaName FROM Area WHERE AreaId = ORDER_AREA) AS AreaName
FROM ORDERDOC LEFT JOIN TRANER ON TRANER_CODE = ORDER_TRANERCODE
    INNER JOIN ExpressBillTemplate ON Traner_ID = ORDER_TRANERCODE AND CAST(Template_ID AS varchar(20)) = @templateId
WHERE ORDER_TRANERCODE = @tranerCode AND ORDER_ACHECK = 1 AND ORDER_SEND = 0 AND ORDER_DELETE = 0
ORDER BY ORDER_ID
GO

-- 按物流商和快递单模板取某张待打印订单
CREATE PROCEDURE SP_ORDERDOC_GetOrderToPrintByTranerIdAndTemplateIdAndOrderId
    @tranerCode varchar(20),
    @templateId varchar(20),
    @orderId varchar(20)
AS
SELECT ORDERDOC.*, TRANER_NAME, TRANER_PHONE1, Template_ID, Template_Name,
    (SELECT ProName FROM Province WHERE ProId = ORDER_PROVINCE) AS ProName,
    (SELECT CityName FROM City WHERE CityId = ORDER_CITY) AS CityName,
    (SELECT AreaName FROM Area WHERE AreaId = ORDER_AREA) AS AreaName
FROM ORDERDOC LEFT JOIN TRANER ON TRANER_CODE = ORDER_TRANERCODE
    INNER JOIN ExpressBillTemplate ON Traner_ID = ORDER_TRANERCODE AND CAST(Template_ID AS varchar(20)) = @templateId
WHERE ORDER_TRANERCODE = @tranerCode AND ORDER_ID = @orderId AND ORDER_DELETE = 0
GO

-- 发货单打印：订单明细，附订单抬头、商品、颜色、尺码名称
CREATE PROCEDURE SP_ORDERDOC_GetOrderToPrintDeliverBill
    @orderId varchar(20)
AS
SELECT ORDER_ID, ORDER_CUSTOMERCODE, ORDER_GETER, ORDER_GETERPHONE1, ORDER_GETERPHONE2, ORDER_GETADDRESS, ORDER_GETPOSTCODE,
    ORDER_CREATEDATE, ORDER_TRANCOST, ORDER_OFFERAMT, ORDER_AAMT, ORDER_TAMT, ORDER_NOTE, ORDER_INVTITLE,
    ORDERDETAIL.*, SPMC, (SELECT GGMC FROM GUIGE1 WHERE GGDM = OD_COLORCODE) AS COLOR, (SELECT GGMC FROM GUIGE2 WHERE GGDM = OD_SIZECODE) AS SIZE
FROM ORDERDOC INNER JOIN ORDERDETAIL ON OD_ID = ORDER_ID LEFT JOIN SHANGPIN ON SPDM = OD_CMDCODE
WHERE ORDER_ID = @orderId
ORDER BY OD_DETAILID
GO

-- 订单审核：@p 1 审核、0 取消审核；状态已是 @p 的订单不再处理，返回0；成功返回1。库存在发货(Deliver)时扣减，审核不动库存
CREATE PROCEDURE P_Order_Audit
    @p int,
    @ckdm varchar(20),
    @kwdm varchar(20),
    @orderid varchar(20),
    @admin varchar(20)
AS
IF NOT EXISTS (SELECT 1 FROM ORDERDOC WHERE ORDER_ID = @orderid AND ORDER_DELETE = 0 AND ORDER_SEND = 0 AND ORDER_CHECK <> @p)
BEGIN
    SELECT 0
    RETURN
END
UPDATE ORDERDOC SET ORDER_CHECK = @p, ORDER_CHECKER = @admin, ORDER_CHECKDATE = GETDATE() WHERE ORDER_ID = @orderid
SELECT 1
GO

-- 客服审核(在生成收款单的事务中执行)：更新订单的客服审核状态；已是该状态的订单报错，事务回滚
CREATE PROCEDURE P_Order_CAudit
    @orderid varchar(20),
    @orderacheck int,
    @checker varchar(20)
AS
IF NOT EXISTS (SELECT 1 FROM ORDERDOC WHERE ORDER_ID = @orderid AND ORDER_DELETE = 0)
BEGIN
    RAISERROR ('订单不存在或已删除', 16, 1)
    RETURN
END
IF EXISTS (SELECT 1 FROM ORDERDOC WHERE ORDER_ID = @orderid AND ORDER_ACHECK = @orderacheck)
BEGIN
    RAISERROR ('订单已是该审核状态', 16, 1)
    RETURN
END
UPDATE ORDERDOC SET ORDER_ACHECK = @orderacheck, ORDER_ACHECKER = @checker, ORDER_ACHECKDATE = GETDATE() WHERE ORDER_ID = @orderid
GO

-- 更新订单支付状态：该支付方式的支付明细记为已到账(交易号、到账金额)，订单累计已付金额，付清则记为已付款
CREATE PROCEDURE ORDER_Update_PayStatus
    @orderid varchar(20),
    @paytype varchar(20),
    @paymoney varchar(20),
    @pd_dealid varchar(50)
AS
UPDATE PAYDETAIL SET PD_GET = 1, PD_GETAMT = CAST(@paymoney AS decimal(18,2)), PD_GETDATE = GETDATE(), PD_DEALID = @pd_dealid, PD_DEALDATE = GETDATE()
WHERE PD_ID = @orderid AND PD_PAYTYPE = @paytype
UPDATE ORDERDOC SET ORDER_PAYAMT = ISNULL(ORDER_PAYAMT, 0) + CAST(@paymoney AS decimal(18,2)),
    ORDER_HAVEPAYED = CASE WHEN ISNULL(ORDER_PAYAMT, 0) + CAST(@paymoney AS decimal(18,2)) >= ORDER_TAMT THEN 1 ELSE ORDER_HAVEPAYED END
WHERE ORDER_ID = @orderid
GO

-- 订单一键审核：@orderid 为逗号分隔的单号，未删除、未发货的订单置审核状态
CREATE PROCEDURE P_Order_Check
    @orderid varchar(8000),
    @ischeck int
AS
UPDATE ORDERDOC SET ORDER_CHECK = @ischeck, ORDER_CHECKDATE = GETDATE()
WHERE CHARINDEX(',' + ORDER_ID + ',', ',' + REPLACE(REPLACE(@orderid, '''', ''), ' ', '') + ',') > 0
    AND ORDER_DELETE = 0 AND ORDER_SEND = 0
GO

-- 订单审核(限额内)：应付总额不超过 @limit 的订单才审核
CREATE PROCEDURE P_Order_CheckByLimit
    @orderid varchar(8000),
    @usercode varchar(20),
    @limit decimal(18,2)
AS
UPDATE ORDERDOC SET ORDER_CHECK = 1, ORDER_CHECKER = @usercode, ORDER_CHECKDATE = GETDATE()
WHERE CHARINDEX(',' + ORDER_ID + ',', ',' + REPLACE(REPLACE(@orderid, '''', ''), ' ', '') + ',') > 0
    AND ORDER_DELETE = 0 AND ORDER_SEND = 0 AND ORDER_TAMT <= @limit
GO

-- 订单一键删除(置删除标记)：已发货的订单不删
CREATE PROCEDURE P_Order_Delete
    @orderid varchar(8000),
    @isdelete int,
    @deleter varchar(20),
    @deletedate datetime
AS
UPDATE ORDERDOC SET ORDER_DELETE = @isdelete, ORDER_DELETER = @deleter, ORDER_DELETEDATE = @deletedate
WHERE CHARINDEX(',' + ORDER_ID + ',', ',' + REPLACE(REPLACE(@orderid, '''', ''), ' ', '') + ',') > 0
    AND ORDER_SEND = 0
GO

-- 订单删除(限额内)：应付总额不超过 @limit 的未发货订单置删除标记
CREATE PROCEDURE P_Order_DeleteByLimit
    @orderid varchar(8000),
    @usercode varchar(20),
    @limit decimal(18,2)
AS
UPDATE ORDERDOC SET ORDER_DELETE = 1, ORDER_DELETER = @usercode, ORDER_DELETEDATE = GETDATE()
WHERE CHARINDEX(',' + ORDER_ID + ',', ',' + REPLACE(REPLACE(@orderid, '''', ''), ' ', '') + ',') > 0
    AND ORDER_SEND = 0 AND ORDER_TAMT <= @limit
GO

-- 订单的一键处理类型：取订单的结算方式代码(代码中看不出其它含义，取最直接的做法)
CREATE PROCEDURE P_Order_GetYiJianType
    @order varchar(20)
AS
SELECT ORDER_DTCODE FROM ORDERDOC WHERE ORDER_ID = @order
GO

-- 合并订单：@orderId(逗号分隔)中同一会员、未发货的订单的明细与支付明细并入 @mainId，重算主订单金额，被合并的订单置删除；返回合并的订单数
CREATE PROCEDURE P_Order_Merge
    @mainId varchar(20),
    @orderId varchar(8000)
AS
DECLARE @customer varchar(200), @n int, @id varchar(20), @maxd int, @maxp int
DECLARE @orders TABLE (ID varchar(20))
SELECT @customer = ORDER_CUSTOMERCODE FROM ORDERDOC WHERE ORDER_ID = @mainId AND ORDER_DELETE = 0 AND ORDER_SEND = 0
IF @customer IS NULL
BEGIN
    SELECT 0
    RETURN
END
INSERT INTO @orders (ID)
SELECT ORDER_ID FROM ORDERDOC
WHERE CHARINDEX(',' + ORDER_ID + ',', ',' + REPLACE(REPLACE(@orderId, '''', ''), ' ', '') + ',') > 0
    AND ORDER_ID <> @mainId AND ORDER_CUSTOMERCODE = @customer AND ORDER_DELETE = 0 AND ORDER_SEND = 0
SET @n = 0
WHILE EXISTS (SELECT 1 FROM @orders)
BEGIN
    SELECT TOP 1 @id = ID FROM @orders ORDER BY ID
    SELECT @maxd = ISNULL(MAX(CAST(OD_DETAILID AS int)), 0) FROM ORDERDETAIL WHERE OD_ID = @mainId
    UPDATE ORDERDETAIL SET OD_ID = @mainId, OD_DETAILID = CAST(CAST(OD_DETAILID AS int) + @maxd AS varchar(20)) WHERE OD_ID = @id
    SELECT @maxp = ISNULL(MAX(CAST(PD_DETAILID AS int)), 0) FROM PAYDETAIL WHERE PD_ID = @mainId
    UPDATE PAYDETAIL SET PD_ID = @mainId, PD_DETAILID = CAST(CAST(PD_DETAILID AS int) + @maxp AS varchar(20)) WHERE PD_ID = @id
    UPDATE ORDERDOC SET ORDER_DELETE = 1, ORDER_DELETEDATE = GETDATE(), ORDER_NOTE = '并入订单' + @mainId WHERE ORDER_ID = @id
    DELETE FROM @orders WHERE ID = @id
    SET @n = @n + 1
END
UPDATE ORDERDOC SET ORDER_QTY = (SELECT ISNULL(SUM(OD_QTY), 0) FROM ORDERDETAIL WHERE OD_ID = @mainId),
    ORDER_AMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @mainId),
    ORDER_TAMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @mainId) + ORDER_TRANCOST,
    ORDER_AAMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @mainId) - ORDER_OFFERAMT + ORDER_TRANCOST,
    ORDER_ITG = (SELECT ISNULL(SUM(OD_ITG), 0) FROM ORDERDETAIL WHERE OD_ID = @mainId),
    ORDER_WEIGHT = (SELECT ISNULL(SUM(OD_QTY * OD_WEIGHT), 0) FROM ORDERDETAIL WHERE OD_ID = @mainId)
WHERE ORDER_ID = @mainId
SELECT @n
GO

-- 锁定订单(发货中)：锁定列表中未被他人锁定的订单；@ret 返回已被他人锁定的单号(逗号分隔)，无则为空
CREATE PROCEDURE P_Order_SendLock
    @orderlist varchar(8000),
    @op varchar(20),
    @time datetime,
    @ret varchar(256) OUTPUT
AS
DECLARE @list varchar(8000)
SET @list = ',' + REPLACE(REPLACE(@orderlist, '''', ''), ' ', '') + ','
SET @ret = ''
SELECT @ret = @ret + ORDER_ID + ',' FROM ORDERDOC
WHERE CHARINDEX(',' + ORDER_ID + ',', @list) > 0 AND ORDER_LOCK = 1 AND ORDER_LOCKER <> @op
UPDATE ORDERDOC SET ORDER_LOCK = 1, ORDER_LOCKER = @op, ORDER_LOCKDATE = @time
WHERE CHARINDEX(',' + ORDER_ID + ',', @list) > 0 AND (ISNULL(ORDER_LOCK, 0) = 0 OR ORDER_LOCKER = @op)
GO

-- 解除订单锁定：只解除本人锁定的订单；@ret 返回被他人锁定而未解除的单号
CREATE PROCEDURE P_Order_SendUnLock
    @orderlist varchar(8000),
    @op varchar(20),
    @time datetime,
    @ret varchar(256) OUTPUT
AS
DECLARE @list varchar(8000)
SET @list = ',' + REPLACE(REPLACE(@orderlist, '''', ''), ' ', '') + ','
SET @ret = ''
SELECT @ret = @ret + ORDER_ID + ',' FROM ORDERDOC
WHERE CHARINDEX(',' + ORDER_ID + ',', @list) > 0 AND ORDER_LOCK = 1 AND ORDER_LOCKER <> @op
UPDATE ORDERDOC SET ORDER_LOCK = 0, ORDER_UPLOCKER = @op, ORDER_UPLOCKDATE = @time
WHERE CHARINDEX(',' + ORDER_ID + ',', @list) > 0 AND ORDER_LOCK = 1 AND ORDER_LOCKER = @op
GO

-- 检查订单是否被他人锁定：@ret 返回被他人锁定的单号(逗号分隔)，无则为空
CREATE PROCEDURE P_Order_CheckLock
    @orderlist varchar(8000),
    @op varchar(20),
    @ret varchar(256) OUTPUT
AS
SET @ret = ''
SELECT @ret = @ret + ORDER_ID + ',' FROM ORDERDOC
WHERE CHARINDEX(',' + ORDER_ID + ',', ',' + REPLACE(REPLACE(@orderlist, '''', ''), ' ', '') + ',') > 0
    AND ORDER_LOCK = 1 AND ORDER_LOCKER <> @op
GO

-- 可获赠积分的订单：会员(@UserName 为会员编号)已结清、未删除、在 @Datetime 之前发货(BYZD9 为发货时间)且未赠送积分(ORDER_SendJF 为0或空)的订单
-- (与 SQLServerDAL.Cylatec_OrderDA.JudgyJFfengcheng 计数的条件相同)
CREATE PROCEDURE GetOrderForSendJF
    @UserName varchar(50),
    @Datetime datetime
AS
SELECT ORDER_ID, ORDER_CUSTOMERCODE, ORDER_CREATEDATE, ORDER_SENDDATE, BYZD9, ORDER_TAMT, ORDER_ITG,
    (SELECT ISNULL(SUM(OD_ADDITG), 0) FROM ORDERDETAIL WHERE OD_ID = ORDER_ID) AS ADDITG
FROM ORDERDOC
WHERE ORDER_CUSTOMERCODE = @UserName AND ORDER_CLEAR = 1 AND BYZD9 IS NOT NULL AND ORDER_DELETE = 0
    AND ISNULL(ORDER_SendJF, 0) = 0 AND BYZD9 < @Datetime
ORDER BY BYZD9
GO

-- 订单来源(有效)：停用标记为0的订单来源
CREATE PROCEDURE sp_ORDERFROM_GetList_YX
AS
SELECT * FROM ORDERFROM WHERE ISNULL(OF_STOP, 0) = 0 ORDER BY OF_CODE
GO

-- 订单备注：@where 为订单号
CREATE PROCEDURE SP_ORDERNOTE_GetOrderNoteById
    @where varchar(20)
AS
SELECT * FROM ORDERNOTE WHERE ON_BILLNO = @where ORDER BY ON_TIME
GO

-- 订单明细(@where 为订单号，附商品、颜色、尺码名称)
CREATE PROCEDURE SP_ORDERDETAIL_GetOrderDetail
    @where varchar(20)
AS
SELECT ORDERDETAIL.*, (SELECT SPMC FROM SHANGPIN WHERE SPDM = OD_CMDCODE) AS SPMC,
    (SELECT GGMC FROM GUIGE1 WHERE GGDM = OD_COLORCODE) AS COLOR, (SELECT GGMC FROM GUIGE2 WHERE GGDM = OD_SIZECODE) AS SIZE
FROM ORDERDETAIL WHERE OD_ID = @where ORDER BY CAST(OD_DETAILID AS int)
GO

-- 订单的一行明细(附商品、颜色、尺码名称 SPMC、COLOR、SIZE)
CREATE PROCEDURE SP_ORDERDETAIL_GetOrderDetailById
    @orderId varchar(20),
    @detailId varchar(20)
AS
SELECT ORDERDETAIL.*, (SELECT SPMC FROM SHANGPIN WHERE SPDM = OD_CMDCODE) AS SPMC,
    (SELECT GGMC FROM GUIGE1 WHERE GGDM = OD_COLORCODE) AS COLOR, (SELECT GGMC FROM GUIGE2 WHERE GGDM = OD_SIZECODE) AS SIZE
FROM ORDERDETAIL WHERE OD_ID = @orderId AND OD_DETAILID = @detailId
GO

-- 订单一行明细的数量和单件重量
CREATE PROCEDURE SP_ORDERDETAIL_GetQtyAndWeightByOrderIdAndDetailId
    @orderId varchar(20),
    @detailId varchar(20)
AS
SELECT OD_QTY AS od_qty, OD_WEIGHT AS od_weight FROM ORDERDETAIL WHERE OD_ID = @orderId AND OD_DETAILID = @detailId
GO

-- 订单商品明细(附商品、颜色、尺码名称)
CREATE PROCEDURE P_Order_GetProductMX
    @orderid varchar(20)
AS
SELECT ORDERDETAIL.*, (SELECT SPMC FROM SHANGPIN WHERE SPDM = OD_CMDCODE) AS SPMC,
    (SELECT GGMC FROM GUIGE1 WHERE GGDM = OD_COLORCODE) AS COLOR, (SELECT GGMC FROM GUIGE2 WHERE GGDM = OD_SIZECODE) AS SIZE
FROM ORDERDETAIL WHERE OD_ID = @orderid ORDER BY CAST(OD_DETAILID AS int)
GO

-- 订单明细表(订单编辑用的表结构：明细列、商品名称、促销优惠额0、可用会员折扣1)
CREATE PROCEDURE P_Order_GetOrderDetailByOrderId
    @orderid varchar(20)
AS
SELECT ORDERDETAIL.*, (SELECT SPMC FROM SHANGPIN WHERE SPDM = OD_CMDCODE) AS SPMC,
    CAST(0 AS decimal(18,2)) AS PromotionOffAmt, 1 AS PromotionIsUseCustomerDiscount
FROM ORDERDETAIL WHERE OD_ID = @orderid ORDER BY CAST(OD_DETAILID AS int)
GO

-- 修改订单一行明细的颜色、尺码、数量和折扣(单价按原单价)，重算订单金额；成功返回1
CREATE PROCEDURE P_Order_UpdateProductMX
    @od_id varchar(20),
    @od_detailid varchar(20),
    @od_colorcode varchar(6),
    @od_sizecode varchar(6),
    @sl int,
    @od_spzk decimal(18,2)
AS
UPDATE ORDERDETAIL SET OD_COLORCODE = @od_colorcode, OD_SIZECODE = @od_sizecode, OD_QTY = @sl, OD_DISC = @od_spzk,
    OD_APRICE = OD_SPRICE * @od_spzk, OD_SAMT = OD_SPRICE * @sl, OD_AAMT = OD_SPRICE * @od_spzk * @sl, OD_ITG = OD_ITGPRICE * @sl
WHERE OD_ID = @od_id AND OD_DETAILID = @od_detailid
IF @@ROWCOUNT = 0
BEGIN
    SELECT 0
    RETURN
END
UPDATE ORDERDOC SET ORDER_QTY = (SELECT ISNULL(SUM(OD_QTY), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id),
    ORDER_AMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id),
    ORDER_TAMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id) + ORDER_TRANCOST,
    ORDER_AAMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id) - ORDER_OFFERAMT + ORDER_TRANCOST,
    ORDER_ITG = (SELECT ISNULL(SUM(OD_ITG), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id),
    ORDER_WEIGHT = (SELECT ISNULL(SUM(OD_QTY * OD_WEIGHT), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id)
WHERE ORDER_ID = @od_id
SELECT 1
GO

-- 订单增加一行商品：单价取商品标准售价(SHANGPIN.BZSJ)，重量取商品资料(COMMODITY_AUTO.CA_WEIGHT)，重算订单金额；成功返回1
CREATE PROCEDURE P_Order_InsertProductMX
    @od_id varchar(20),
    @od_cmdcode varchar(20),
    @od_colorcode varchar(6),
    @od_sizecode varchar(6),
    @sl int,
    @zk decimal(18,2)
AS
DECLARE @price decimal(18,2), @weight decimal(18,2), @detail int
SELECT @price = ISNULL(BZSJ, 0) FROM SHANGPIN WHERE SPDM = @od_cmdcode
IF @price IS NULL OR NOT EXISTS (SELECT 1 FROM ORDERDOC WHERE ORDER_ID = @od_id)
BEGIN
    SELECT 0
    RETURN
END
SELECT @weight = CA_WEIGHT FROM COMMODITY_AUTO WHERE CA_CODE = @od_cmdcode
SELECT @detail = ISNULL(MAX(CAST(OD_DETAILID AS int)), 0) + 1 FROM ORDERDETAIL WHERE OD_ID = @od_id
INSERT INTO ORDERDETAIL (OD_ID, OD_DETAILID, OD_CMDCODE, OD_COLORCODE, OD_SIZECODE, OD_QTY, OD_SENDQTY, OD_SPRICE, OD_DISC, OD_APRICE,
    OD_SAMT, OD_AAMT, OD_SPPRICE, OD_GIFT, OD_ITGBUY, OD_ITGPRICE, OD_ITG, OD_ADDITG, OD_WEIGHT, OD_OFFER)
VALUES (@od_id, CAST(@detail AS varchar(20)), @od_cmdcode, @od_colorcode, @od_sizecode, @sl, 0, @price, @zk, @price * @zk,
    @price * @sl, @price * @zk * @sl, 0, 0, 0, 0, 0, 0, ISNULL(@weight, 0), 0)
UPDATE ORDERDOC SET ORDER_QTY = (SELECT ISNULL(SUM(OD_QTY), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id),
    ORDER_AMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id),
    ORDER_TAMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id) + ORDER_TRANCOST,
    ORDER_AAMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id) - ORDER_OFFERAMT + ORDER_TRANCOST,
    ORDER_ITG = (SELECT ISNULL(SUM(OD_ITG), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id),
    ORDER_WEIGHT = (SELECT ISNULL(SUM(OD_QTY * OD_WEIGHT), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id)
WHERE ORDER_ID = @od_id
SELECT 1
GO

-- 删除订单一行明细，重算订单金额；成功返回1
CREATE PROCEDURE P_Order_DeleteProductMX
    @od_id varchar(20),
    @od_detailid varchar(20)
AS
DELETE FROM ORDERDETAIL WHERE OD_ID = @od_id AND OD_DETAILID = @od_detailid
IF @@ROWCOUNT = 0
BEGIN
    SELECT 0
    RETURN
END
UPDATE ORDERDOC SET ORDER_QTY = (SELECT ISNULL(SUM(OD_QTY), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id),
    ORDER_AMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id),
    ORDER_TAMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id) + ORDER_TRANCOST,
    ORDER_AAMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id) - ORDER_OFFERAMT + ORDER_TRANCOST,
    ORDER_ITG = (SELECT ISNULL(SUM(OD_ITG), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id),
    ORDER_WEIGHT = (SELECT ISNULL(SUM(OD_QTY * OD_WEIGHT), 0) FROM ORDERDETAIL WHERE OD_ID = @od_id)
WHERE ORDER_ID = @od_id
SELECT 1
GO

-- 修改订单一行明细的数量、实际金额和备注，重算订单金额；成功返回1
CREATE PROCEDURE UpdateOrderDetailAndOrderMain
    @OD_QTY decimal(18,2),
    @OD_AAMT decimal(18,2),
    @OD_NOTE varchar(200),
    @OD_ID varchar(20),
    @OD_DETAILID varchar(20)
AS
UPDATE ORDERDETAIL SET OD_QTY = @OD_QTY, OD_AAMT = @OD_AAMT, OD_SAMT = OD_SPRICE * @OD_QTY, OD_NOTE = @OD_NOTE
WHERE OD_ID = @OD_ID AND OD_DETAILID = @OD_DETAILID
IF @@ROWCOUNT = 0
BEGIN
    SELECT 0
    RETURN
END
UPDATE ORDERDOC SET ORDER_QTY = (SELECT ISNULL(SUM(OD_QTY), 0) FROM ORDERDETAIL WHERE OD_ID = @OD_ID),
    ORDER_AMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @OD_ID),
    ORDER_TAMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @OD_ID) + ORDER_TRANCOST,
    ORDER_AAMT = (SELECT ISNULL(SUM(OD_AAMT), 0) FROM ORDERDETAIL WHERE OD_ID = @OD_ID) - ORDER_OFFERAMT + ORDER_TRANCOST,
    ORDER_WEIGHT = (SELECT ISNULL(SUM(OD_QTY * OD_WEIGHT), 0) FROM ORDERDETAIL WHERE OD_ID = @OD_ID)
WHERE ORDER_ID = @OD_ID
SELECT 1
GO
