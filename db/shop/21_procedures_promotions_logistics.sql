-- 商城(ERP)数据库：促销与赠品、购物车、商品统计与报表、评论与关联商品、搭配、物流(快递公司、运费、面单模板)、地区与服务站的存储过程
-- 分页过程的约定：@startIndex 为本页第一条记录的序号(从1开始)，@where 为以 " and ..." 开头的条件片段(可为空)
-- 促销方案 CXFAD8 有效：已审批(SP='1')且当前日期在 RQ_S 至 RQ_E(含当天)之间
-- 购物车行 BUYPOCKETDETAIL：BPD_FIELD1 记促销单号，赠品行的 BPD_FIELD2 记它所随的购物车行号(代码中看不出，取最直接的做法)
-- 商品的品牌代码记在 SHANGPIN.BYZD3(代码中看不出，取最直接的做法)
USE shop
GO

/* ===================== 促销方案 ===================== */

-- 按条件取促销方案(前200条)：@TABLE 为 CXFAD8 或 CXFAD7(空为 CXFAD8)，@STATUS 0 未审批、1 已审批、空为全部，日期按单据日期 RQ
CREATE PROCEDURE P_GetCXFADListByCondition
    @TABLE varchar(20),
    @DJBH varchar(20),
    @SDATE datetime,
    @EDATE datetime,
    @STATUS int
AS
DECLARE @sql nvarchar(4000)
SET @sql = N'SELECT TOP 200 * FROM ' + CASE WHEN @TABLE = 'CXFAD7' THEN N'CXFAD7' ELSE N'CXFAD8' END
    + N' WHERE (@DJBH IS NULL OR DJBH LIKE ''%'' + @DJBH + ''%'') AND (@SDATE IS NULL OR RQ >= @SDATE) AND (@EDATE IS NULL OR RQ <= @EDATE)'
    + N' AND (@STATUS IS NULL OR (@STATUS = 1 AND SP = ''1'') OR (@STATUS <> 1 AND ISNULL(SP, ''0'') <> ''1'')) ORDER BY RQ DESC, DJBH DESC'
EXEC sp_executesql @sql, N'@DJBH varchar(20), @SDATE datetime, @EDATE datetime, @STATUS int', @DJBH = @DJBH, @SDATE = @SDATE, @EDATE = @EDATE, @STATUS = @STATUS
GO

-- 改促销方案 CXFAD8 的状态：@OP 为 TJ(提交)、SP(审批)、RUN(执行)、JZ(终止)，置该标记为1并记日期；前加 UN 的撤销该标记。返回改动的行数
-- (代码中看不出 @OP 的取值，取状态列名)
CREATE PROCEDURE P_UpdateCXFADStatus
    @DJBH varchar(20),
    @OP varchar(20)
AS
IF @OP = 'TJ' UPDATE CXFAD8 SET TJ = '1', TJRQ = GETDATE() WHERE DJBH = @DJBH
ELSE IF @OP = 'UNTJ' UPDATE CXFAD8 SET TJ = '0', TJRQ = NULL WHERE DJBH = @DJBH
ELSE IF @OP = 'SP' UPDATE CXFAD8 SET SP = '1', SPRQ = GETDATE() WHERE DJBH = @DJBH AND TJ = '1'
ELSE IF @OP = 'UNSP' UPDATE CXFAD8 SET SP = '0', SPRQ = NULL WHERE DJBH = @DJBH
ELSE IF @OP = 'RUN' UPDATE CXFAD8 SET RUN = '1' WHERE DJBH = @DJBH AND SP = '1'
ELSE IF @OP = 'UNRUN' UPDATE CXFAD8 SET RUN = '0' WHERE DJBH = @DJBH
ELSE IF @OP = 'JZ' UPDATE CXFAD8 SET JZ = '1', JZRQ = GETDATE() WHERE DJBH = @DJBH
ELSE IF @OP = 'UNJZ' UPDATE CXFAD8 SET JZ = '0', JZRQ = NULL WHERE DJBH = @DJBH
GO

-- 改促销返利方案 CXFAD7 的状态：@OP 同 P_UpdateCXFADStatus
CREATE PROCEDURE P_UpdateCXFAD7Status
    @DJBH varchar(20),
    @OP varchar(20)
AS
IF @OP = 'TJ' UPDATE CXFAD7 SET TJ = '1', TJRQ = GETDATE() WHERE DJBH = @DJBH
ELSE IF @OP = 'UNTJ' UPDATE CXFAD7 SET TJ = '0', TJRQ = NULL WHERE DJBH = @DJBH
ELSE IF @OP = 'SP' UPDATE CXFAD7 SET SP = '1', SPRQ = GETDATE() WHERE DJBH = @DJBH AND TJ = '1'
ELSE IF @OP = 'UNSP' UPDATE CXFAD7 SET SP = '0', SPRQ = NULL WHERE DJBH = @DJBH
ELSE IF @OP = 'RUN' UPDATE CXFAD7 SET RUN = '1' WHERE DJBH = @DJBH AND SP = '1'
ELSE IF @OP = 'UNRUN' UPDATE CXFAD7 SET RUN = '0' WHERE DJBH = @DJBH
ELSE IF @OP = 'JZ' UPDATE CXFAD7 SET JZ = '1', JZRQ = GETDATE() WHERE DJBH = @DJBH
ELSE IF @OP = 'UNJZ' UPDATE CXFAD7 SET JZ = '0', JZRQ = NULL WHERE DJBH = @DJBH
GO

-- 按条件取商品：@Type 1 为品牌 @PinPai 的商品、0 为全部商品；@IsStop 1 只取停用的(TZSY='1')、0 只取未停用的；
-- @IsUp 1 只取上架的、0 不限；@IsGift '1' 只取赠品
CREATE PROCEDURE P_SelectShangPin
    @Type int,
    @IsStop int,
    @IsUp int,
    @PinPai varchar(20),
    @IsGift varchar(1)
AS
SELECT s.SPDM, s.SPMC, s.BYZD3 AS PPDM, s.BZSJ, s.TZSY, a.CA_UP, a.CA_GIFT
FROM SHANGPIN s LEFT JOIN COMMODITY_AUTO a ON a.CA_CODE = s.SPDM
WHERE (@Type <> 1 OR s.BYZD3 = @PinPai)
    AND ((@IsStop = 1 AND s.TZSY = '1') OR (@IsStop <> 1 AND ISNULL(s.TZSY, '0') <> '1'))
    AND (@IsUp <> 1 OR a.CA_UP = 1)
    AND (ISNULL(@IsGift, '') <> '1' OR a.CA_GIFT = 1)
ORDER BY s.SPDM
GO

-- 按代码、名称(模糊)查商品
CREATE PROCEDURE P_GetShangpinByCondition
    @SPDM varchar(20),
    @SPMC varchar(20)
AS
SELECT * FROM SHANGPIN WHERE (@SPDM IS NULL OR SPDM LIKE '%' + @SPDM + '%') AND (@SPMC IS NULL OR SPMC LIKE '%' + @SPMC + '%') ORDER BY SPDM
GO

-- 更新促销方案的商品与赠品：@SPDMS 为逗号分隔的商品代码(@TYPE=1 时为品牌 @PINPAI 的全部商品)，每个商品一行折扣明细(ZK、JE、SL)；
-- @GIFTS 为逗号分隔的赠品代码，每个一行赠品明细(数量 @SL)；优惠范围、方式记在方案的 BYZD1、BYZD2。返回改动的行数
CREATE PROCEDURE P_CXFADMX1_UPDATE
    @DJBH varchar(20),
    @SPDMS varchar(4000),
    @GIFTS varchar(4000),
    @YHFW int,
    @TYPE int,
    @PINPAI varchar(20),
    @YHFS int,
    @ZK decimal(18,2),
    @JE decimal(18,2),
    @SL int
AS
DECLARE @list varchar(4001), @pos int, @dm varchar(20)
UPDATE CXFAD8 SET BYZD1 = @YHFW, BYZD2 = @YHFS WHERE DJBH = @DJBH
DELETE FROM CXFAD8MX1 WHERE DJBH = @DJBH
IF @TYPE = 1
    INSERT INTO CXFAD8MX1 (DJBH, SPDM, ZK, JE, SL) SELECT @DJBH, SPDM, @ZK, @JE, @SL FROM SHANGPIN WHERE BYZD3 = @PINPAI
ELSE
BEGIN
    SET @list = ISNULL(@SPDMS, '') + ','
    SET @pos = CHARINDEX(',', @list)
    WHILE @pos > 0
    BEGIN
        SET @dm = LTRIM(RTRIM(LEFT(@list, @pos - 1)))
        IF @dm <> '' INSERT INTO CXFAD8MX1 (DJBH, SPDM, ZK, JE, SL) VALUES (@DJBH, @dm, @ZK, @JE, @SL)
        SET @list = SUBSTRING(@list, @pos + 1, 4001)
        SET @pos = CHARINDEX(',', @list)
    END
END
DELETE FROM CXFAD8MX2 WHERE DJBH = @DJBH
SET @list = ISNULL(@GIFTS, '') + ','
SET @pos = CHARINDEX(',', @list)
WHILE @pos > 0
BEGIN
    SET @dm = LTRIM(RTRIM(LEFT(@list, @pos - 1)))
    IF @dm <> '' INSERT INTO CXFAD8MX2 (DJBH, SPDM, SL, SPMC) VALUES (@DJBH, @dm, ISNULL(@SL, 1), (SELECT SPMC FROM SHANGPIN WHERE SPDM = @dm))
    SET @list = SUBSTRING(@list, @pos + 1, 4001)
    SET @pos = CHARINDEX(',', @list)
END
GO

-- 促销方案的折扣明细(附商品名称)
CREATE PROCEDURE sp_CXFAD8MX1_GetListByDJBH
    @DJBH varchar(20)
AS
SELECT m.*, s.SPMC FROM CXFAD8MX1 m LEFT JOIN SHANGPIN s ON s.SPDM = m.SPDM WHERE m.DJBH = @DJBH ORDER BY m.MXBH
GO

-- 促销方案中某商品的折扣明细
CREATE PROCEDURE sp_CXFAD8MX1_GetModelBYDJBH_SPDM
    @DJBH varchar(20),
    @SPDM varchar(20)
AS
SELECT * FROM CXFAD8MX1 WHERE DJBH = @DJBH AND SPDM = @SPDM
GO

-- 商品参加的有效促销(方案与该商品的折扣明细)
CREATE PROCEDURE SP_CXFAD8_GetPromotion
    @spdm varchar(20)
AS
SELECT c.DJBH, c.HDMC, c.HDYX, c.RQ_S, c.RQ_E, c.BYZD1 AS YHFW, c.BYZD2 AS YHFS, m.SPDM, m.ZK, m.JE, m.SL
FROM CXFAD8 c INNER JOIN CXFAD8MX1 m ON m.DJBH = c.DJBH
WHERE m.SPDM = @spdm AND c.SP = '1' AND GETDATE() >= c.RQ_S AND GETDATE() < DATEADD(day, 1, c.RQ_E)
ORDER BY c.RQ_S
GO

-- 促销方案中某商品指定的赠送金额(折扣明细的 JE)与数量
CREATE PROCEDURE SP_CXFAD8_GetSpecifiedPresentAmount
    @spdm varchar(20),
    @djbh varchar(20)
AS
SELECT ISNULL(JE, 0) AS JE, SL, ZK FROM CXFAD8MX1 WHERE DJBH = @djbh AND SPDM = @spdm
GO

-- 促销方案的赠品明细
CREATE PROCEDURE P_GetCXFAD8MX2ByDJBH
    @DJBH varchar(20)
AS
SELECT * FROM CXFAD8MX2 WHERE DJBH = @DJBH ORDER BY MXBH
GO

-- 促销方案的赠品(附商品名称、售价与可用库存)
CREATE PROCEDURE SP_CXFAD8MX2_GetPresentByDJBH
    @DJBH varchar(20)
AS
SELECT m.*, s.SPMC AS SHANGPINMC, s.BZSJ,
    (SELECT SUM(ISNULL(SL, 0) - ISNULL(SL3, 0)) FROM SPKCB k WHERE k.SPDM = m.SPDM) AS KYSL
FROM CXFAD8MX2 m LEFT JOIN SHANGPIN s ON s.SPDM = m.SPDM WHERE m.DJBH = @DJBH ORDER BY m.MXBH
GO

-- 按促销单号取赠品
CREATE PROCEDURE SP_GetGiftBYCXDH
    @CXDH varchar(20)
AS
SELECT * FROM CXFAD8MX2 WHERE DJBH = @CXDH ORDER BY MXBH
GO

-- 购物车行可得的赠品：该行所记的促销单号仍有效时，取该方案的赠品
CREATE PROCEDURE SP_GetGiftBYCartID
    @CART_IDENTITYID int
AS
SELECT m.* FROM CXFAD8MX2 m INNER JOIN CXFAD8 c ON c.DJBH = m.DJBH
WHERE m.DJBH = (SELECT BPD_FIELD1 FROM BUYPOCKETDETAIL WHERE BPD_ID = @CART_IDENTITYID)
    AND c.SP = '1' AND GETDATE() >= c.RQ_S AND GETDATE() < DATEADD(day, 1, c.RQ_E)
ORDER BY m.MXBH
GO

-- 购物车行已得的赠品数量(随该行的赠品行数量合计)
CREATE PROCEDURE SP_HasGiftSL
    @BPD_ID varchar(20)
AS
SELECT CAST(ISNULL(SUM(BPD_QTY), 0) AS int) AS QTY FROM BUYPOCKETDETAIL WHERE BPD_FIELD2 = @BPD_ID
GO

-- 会员购物车的件数与行数
CREATE PROCEDURE sp_GetProckSL
    @Usercode varchar(20)
AS
SELECT CAST(ISNULL(SUM(BPD_QTY), 0) AS int) AS SL, COUNT(*) AS HS, ISNULL(SUM(BPD_AAMT), 0) AS AMT FROM BUYPOCKETDETAIL WHERE BPD_USERCODE = @Usercode
GO

-- 检查会员购物车中的促销：所记促销已失效(不存在、未审批或不在日期内)的，去掉其赠品行，其余行恢复原价(不返回结果集)
CREATE PROCEDURE sp_checkPromotionValid
    @UserCode varchar(20)
AS
DELETE FROM BUYPOCKETDETAIL WHERE BPD_USERCODE = @UserCode AND ISNULL(BPD_FIELD2, '') <> '' AND ISNULL(BPD_FIELD1, '') <> ''
    AND NOT EXISTS (SELECT 1 FROM CXFAD8 c WHERE c.DJBH = BUYPOCKETDETAIL.BPD_FIELD1 AND c.SP = '1' AND GETDATE() >= c.RQ_S AND GETDATE() < DATEADD(day, 1, c.RQ_E))
UPDATE BUYPOCKETDETAIL SET BPD_FIELD1 = NULL, BPD_DISC = 1, BPD_APRICE = BPD_SPRICE, BPD_AAMT = BPD_SAMT
WHERE BPD_USERCODE = @UserCode AND ISNULL(BPD_FIELD1, '') <> ''
    AND NOT EXISTS (SELECT 1 FROM CXFAD8 c WHERE c.DJBH = BUYPOCKETDETAIL.BPD_FIELD1 AND c.SP = '1' AND GETDATE() >= c.RQ_S AND GETDATE() < DATEADD(day, 1, c.RQ_E))
GO

/* ===================== 商品统计与报表 ===================== */

-- 款式销售统计：时段(@START/@END，按下单日期)、订单来源 @ORDERFROM、库位 @KWDM(该库位有库存行的商品)、
-- 商品 @SPDMS(逗号分隔) 内未删除订单的明细按商品汇总数量与金额；参数为空不限
CREATE PROCEDURE KSXS_Statistics
    @START varchar(400),
    @END varchar(400),
    @ORDERFROM varchar(20),
    @KWDM varchar(20),
    @SPDMS varchar(8000)
AS
SELECT d.OD_CMDCODE AS SPDM, s.SPMC, SUM(d.OD_QTY) AS QTY, SUM(d.OD_SAMT) AS SAMT, SUM(d.OD_AAMT) AS AAMT, COUNT(DISTINCT o.ORDER_ID) AS DS
FROM ORDERDETAIL d INNER JOIN ORDERDOC o ON o.ORDER_ID = d.OD_ID LEFT JOIN SHANGPIN s ON s.SPDM = d.OD_CMDCODE
WHERE ISNULL(o.ORDER_DELETE, 0) = 0
    AND (@START IS NULL OR o.ORDER_CREATEDATE >= CAST(@START AS datetime))
    AND (@END IS NULL OR o.ORDER_CREATEDATE < DATEADD(day, 1, CAST(@END AS datetime)))
    AND (@ORDERFROM IS NULL OR o.ORDER_OFCODE = @ORDERFROM)
    AND (@KWDM IS NULL OR EXISTS (SELECT 1 FROM SPKCB k WHERE k.KWDM = @KWDM AND k.SPDM = d.OD_CMDCODE))
    AND (@SPDMS IS NULL OR CHARINDEX(',' + d.OD_CMDCODE + ',', ',' + @SPDMS + ',') > 0)
GROUP BY d.OD_CMDCODE, s.SPMC ORDER BY SUM(d.OD_QTY) DESC
GO

-- 单品(SKU)销售统计：条件同 KSXS_Statistics，@ORDERFROM 与 @PAYTYPE(订单有该支付方式的支付明细)可为逗号分隔的多个；按商品、颜色、尺码汇总
CREATE PROCEDURE SKU_Statistics
    @START varchar(8000),
    @END varchar(400),
    @ORDERFROM varchar(8000),
    @KWDM varchar(20),
    @SPDMS varchar(8000),
    @PAYTYPE varchar(8000)
AS
SELECT d.OD_CMDCODE AS SPDM, s.SPMC, d.OD_COLORCODE AS GG1DM, (SELECT GGMC FROM GUIGE1 WHERE GGDM = d.OD_COLORCODE) AS GG1MC,
    d.OD_SIZECODE AS GG2DM, (SELECT GGMC FROM GUIGE2 WHERE GGDM = d.OD_SIZECODE) AS GG2MC,
    SUM(d.OD_QTY) AS QTY, SUM(d.OD_SAMT) AS SAMT, SUM(d.OD_AAMT) AS AAMT
FROM ORDERDETAIL d INNER JOIN ORDERDOC o ON o.ORDER_ID = d.OD_ID LEFT JOIN SHANGPIN s ON s.SPDM = d.OD_CMDCODE
WHERE ISNULL(o.ORDER_DELETE, 0) = 0
    AND (@START IS NULL OR o.ORDER_CREATEDATE >= CAST(@START AS datetime))
    AND (@END IS NULL OR o.ORDER_CREATEDATE < DATEADD(day, 1, CAST(@END AS datetime)))
    AND (@ORDERFROM IS NULL OR CHARINDEX(',' + o.ORDER_OFCODE + ',', ',' + @ORDERFROM + ',') > 0)
    AND (@KWDM IS NULL OR EXISTS (SELECT 1 FROM SPKCB k WHERE k.KWDM = @KWDM AND k.SPDM = d.OD_CMDCODE))
    AND (@SPDMS IS NULL OR CHARINDEX(',' + d.OD_CMDCODE + ',', ',' + @SPDMS + ',') > 0)
    AND (@PAYTYPE IS NULL OR EXISTS (SELECT 1 FROM PAYDETAIL p WHERE p.PD_ID = o.ORDER_ID AND CHARINDEX(',' + p.PD_PAYTYPE + ',', ',' + @PAYTYPE + ',') > 0))
GROUP BY d.OD_CMDCODE, s.SPMC, d.OD_COLORCODE, d.OD_SIZECODE ORDER BY d.OD_CMDCODE, d.OD_COLORCODE, d.OD_SIZECODE
GO

-- 产品销售统计：调用方给出临时表的列(@tableString)、插入列(@insertString)，以及订单与退货单两段查询的选择列、连接、分组与条件片段；
-- @type 为 '1' 只统计订单、'2' 只统计退货单，其他两者都统计；返回临时表的全部行
CREATE PROCEDURE SP_ProductSalesStatistics
    @type varchar(20),
    @tableString varchar(200),
    @insertString varchar(200),
    @selectOrderDocString varchar(200),
    @orderDocLeftJoinString varchar(200),
    @orderDocGroupByString varchar(200),
    @selectReturnDocString varchar(200),
    @returnDocLeftJoinString varchar(200),
    @returnDocGroupByString varchar(200),
    @orderDocWhere varchar(8000),
    @returnDocWhere varchar(8000)
AS
DECLARE @sql varchar(8000)
SET @sql = 'CREATE TABLE #T (' + @tableString + ') '
IF ISNULL(@type, '') <> '2'
    SET @sql = @sql + 'INSERT INTO #T (' + @insertString + ') SELECT ' + @selectOrderDocString
        + ' FROM ORDERDETAIL INNER JOIN ORDERDOC ON ORDER_ID = OD_ID ' + ISNULL(@orderDocLeftJoinString, '')
        + ' WHERE ISNULL(ORDER_DELETE, 0) = 0 ' + ISNULL(@orderDocWhere, '')
        + CASE WHEN ISNULL(@orderDocGroupByString, '') = '' THEN '' ELSE ' GROUP BY ' + @orderDocGroupByString END + ' '
IF ISNULL(@type, '') <> '1'
    SET @sql = @sql + 'INSERT INTO #T (' + @insertString + ') SELECT ' + @selectReturnDocString
        + ' FROM RETURNDOCDETAIL INNER JOIN RETURNDOC ON RD_ID = RDD_ID ' + ISNULL(@returnDocLeftJoinString, '')
        + ' WHERE ISNULL(RD_DELETE, 0) = 0 ' + ISNULL(@returnDocWhere, '')
        + CASE WHEN ISNULL(@returnDocGroupByString, '') = '' THEN '' ELSE ' GROUP BY ' + @returnDocGroupByString END + ' '
SET @sql = @sql + 'SELECT * FROM #T DROP TABLE #T'
EXEC (@sql)
GO

-- 商品统计(分页)：商品按颜色、尺码的库存、占用与已上架数量；@where 为对 SPKCB(别名 k)与 SHANGPIN(别名 s)的条件片段
CREATE PROCEDURE SP_SHANGPIN_GetProductsStatistics
    @startIndex int,
    @pageSize int,
    @where varchar(8000),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM SPKCB k INNER JOIN SHANGPIN s ON s.SPDM = k.SPDM WHERE 1=1 ' + ISNULL(@where, '') + N' GROUP BY k.SPDM, k.GG1DM, k.GG2DM'
SET @sql = N'SELECT @c = COUNT(*) FROM (SELECT k.SPDM' + @cond + N') t'
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY k.SPDM, k.GG1DM, k.GG2DM) AS RowNum, k.SPDM, MAX(s.SPMC) AS SPMC, k.GG1DM, k.GG2DM,'
    + N' SUM(ISNULL(k.SL, 0)) AS SL, SUM(ISNULL(k.SL3, 0)) AS SL3, SUM(ISNULL(k.SL, 0) - ISNULL(k.SL3, 0)) AS KYSL' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 商品统计(分页，不分颜色尺码)：参数同 SP_SHANGPIN_GetProductsStatistics
CREATE PROCEDURE SP_SHANGPIN_GetProductsStatisticsWithoutColorSize
    @startIndex int,
    @pageSize int,
    @where varchar(8000),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM SPKCB k INNER JOIN SHANGPIN s ON s.SPDM = k.SPDM WHERE 1=1 ' + ISNULL(@where, '') + N' GROUP BY k.SPDM'
SET @sql = N'SELECT @c = COUNT(*) FROM (SELECT k.SPDM' + @cond + N') t'
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY k.SPDM) AS RowNum, k.SPDM, MAX(s.SPMC) AS SPMC,'
    + N' SUM(ISNULL(k.SL, 0)) AS SL, SUM(ISNULL(k.SL3, 0)) AS SL3, SUM(ISNULL(k.SL, 0) - ISNULL(k.SL3, 0)) AS KYSL' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

/* ===================== 商品上下架与补货标记 ===================== */

-- 商品的上下架标记行
CREATE PROCEDURE SP_ProductUpDown_GetProductById
    @productId varchar(20)
AS
SELECT u.*, s.SPMC FROM ProductUpDown u LEFT JOIN SHANGPIN s ON s.SPDM = u.SPDM WHERE u.SPDM = @productId
GO

-- 商品资料(上下架设置用)
CREATE PROCEDURE SP_ProductUpDown_GetProduct
    @productId varchar(20)
AS
SELECT SPDM, SPMC, BZSJ, PIC FROM SHANGPIN WHERE SPDM = @productId
GO

-- 商品有库存的颜色(附是否上架)
CREATE PROCEDURE SP_ProductUpDown_GetColorByProductIdAndIsUp
    @productId varchar(20)
AS
SELECT DISTINCT k.GG1DM, g.GGMC,
    ISNULL((SELECT TOP 1 ISUP FROM ProductUpDown WHERE SPDM = @productId AND GG1DM = k.GG1DM), 0) AS ISUP
FROM SPKCB k LEFT JOIN GUIGE1 g ON g.GGDM = k.GG1DM WHERE k.SPDM = @productId ORDER BY k.GG1DM
GO

-- 商品某颜色有库存的尺码(附是否上架)
CREATE PROCEDURE SP_ProductUpDown_GetSizeByProductIdAndColorAndIsUP
    @productId varchar(20),
    @colorCode varchar(20)
AS
SELECT DISTINCT k.GG2DM, g.GGMC,
    ISNULL((SELECT TOP 1 ISUP FROM ProductUpDown WHERE SPDM = @productId AND GG1DM = @colorCode AND GG2DM = k.GG2DM), 0) AS ISUP
FROM SPKCB k LEFT JOIN GUIGE2 g ON g.GGDM = k.GG2DM WHERE k.SPDM = @productId AND k.GG1DM = @colorCode ORDER BY k.GG2DM
GO

-- 商品某颜色某尺码的上下架标记
CREATE PROCEDURE SP_ProductUpDown_GetProductUpDownModal
    @productId varchar(20),
    @colorCode varchar(20),
    @sizeCode varchar(20)
AS
SELECT * FROM ProductUpDown WHERE SPDM = @productId AND GG1DM = @colorCode AND GG2DM = @sizeCode
GO

-- 商品的上下架标记(全部)
CREATE PROCEDURE SP_ProductUpDown_GetProductUpDownModalByProductId
    @productId varchar(20)
AS
SELECT * FROM ProductUpDown WHERE SPDM = @productId
GO

-- 补货：商品的补货标记行
CREATE PROCEDURE SP_SPRestock_GetProductById
    @productId varchar(20)
AS
SELECT u.*, s.SPMC FROM ProductUpDown u LEFT JOIN SHANGPIN s ON s.SPDM = u.SPDM WHERE u.SPDM = @productId
GO

-- 补货：商品资料
CREATE PROCEDURE SP_SPRestock_GetProduct
    @productId varchar(20)
AS
SELECT SPDM, SPMC, BZSJ, PIC FROM SHANGPIN WHERE SPDM = @productId
GO

-- 补货：商品某颜色某尺码的补货标记
CREATE PROCEDURE SP_SPRestock_GetSPRestockModal
    @productId varchar(20),
    @colorCode varchar(20),
    @sizeCode varchar(20)
AS
SELECT * FROM ProductUpDown WHERE SPDM = @productId AND GG1DM = @colorCode AND GG2DM = @sizeCode
GO

-- 补货：商品的补货标记(全部)
CREATE PROCEDURE SP_SPRestock_GetSPRestockModalByProductId
    @productId varchar(20)
AS
SELECT * FROM ProductUpDown WHERE SPDM = @productId
GO

/* ===================== 评论、关联商品 ===================== */

-- 评论过的商品(代码与名称，不重复)
CREATE PROCEDURE sp_COMMODITY_EVAL_GetProductCodeAndName
AS
SELECT DISTINCT e.CE_CODE, s.SPMC FROM COMMODITY_EVAL e LEFT JOIN SHANGPIN s ON s.SPDM = e.CE_CODE ORDER BY e.CE_CODE
GO

-- 发表过评论的会员(不重复)
CREATE PROCEDURE sp_COMMODITY_EVAL_GetUser
AS
SELECT DISTINCT e.CE_USER, c.GKMC FROM COMMODITY_EVAL e LEFT JOIN V_CUSTOMER c ON c.DM = e.CE_USER ORDER BY e.CE_USER
GO

-- 评论统计(分页)：每个商品的评论数与各等级的评论数；@where 为对 COMMODITY_EVAL 的条件片段
CREATE PROCEDURE sp_COMMODITY_EVAL_GetCommentStatistics
    @startIndex int,
    @pageSize int,
    @where varchar(2000),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM COMMODITY_EVAL WHERE 1=1 ' + ISNULL(@where, '') + N' GROUP BY CE_CODE'
SET @sql = N'SELECT @c = COUNT(*) FROM (SELECT CE_CODE' + @cond + N') t'
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY COUNT(*) DESC, CE_CODE) AS RowNum, CE_CODE,'
    + N' (SELECT SPMC FROM SHANGPIN WHERE SPDM = CE_CODE) AS SPMC, COUNT(*) AS TOTAL, MAX(CE_TIME) AS LASTTIME' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 商品某等级的评论(分页，@level 为空不限等级)
CREATE PROCEDURE GetStatisticsByProductIdAndCommentLevel
    @startIndex int,
    @pageSize int,
    @productId varchar(20),
    @level varchar(100),
    @rowCount int OUTPUT
AS
SELECT @rowCount = COUNT(*) FROM COMMODITY_EVAL WHERE CE_CODE = @productId AND (ISNULL(@level, '') = '' OR CE_LEVEL = @level)
SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY e.CE_TIME DESC, e.CE_ID DESC) AS RowNum, e.*, c.GKMC, l.EL_NAME
    FROM COMMODITY_EVAL e LEFT JOIN V_CUSTOMER c ON c.DM = e.CE_USER LEFT JOIN EVAL_LEVEL l ON l.EL_CODE = e.CE_LEVEL
    WHERE e.CE_CODE = @productId AND (ISNULL(@level, '') = '' OR e.CE_LEVEL = @level)) t
WHERE RowNum BETWEEN @startIndex AND @startIndex + @pageSize - 1 ORDER BY RowNum
GO

-- 最新评论(前 @Top 条，附商品名称与会员名称)
CREATE PROCEDURE sp_GetHotCommentList
    @Top varchar(20)
AS
DECLARE @n int
SET @n = CAST(@Top AS int)
SELECT TOP (@n) e.*, s.SPMC, c.GKMC FROM COMMODITY_EVAL e LEFT JOIN SHANGPIN s ON s.SPDM = e.CE_CODE LEFT JOIN V_CUSTOMER c ON c.DM = e.CE_USER
ORDER BY e.CE_TIME DESC, e.CE_ID DESC
GO

-- 关联商品(按行号)
CREATE PROCEDURE sp_COMMODITY_LINK_GetModelBYID
    @ID int
AS
SELECT * FROM COMMODITY_LINK WHERE ID = @ID
GO

-- 商品的关联商品(前 @Top 个，未删除)
CREATE PROCEDURE sp_COMMODITY_LINK_ListTop
    @ProductID varchar(50),
    @Top int
AS
SELECT TOP (@Top) * FROM COMMODITY_LINK WHERE ProductID = @ProductID AND ISNULL(IsDel, '0') <> '1' ORDER BY AddTime DESC, ID DESC
GO

-- 可作商品 @productid 关联商品的商品(分页)：除它自己与已关联的；@where 为对 SHANGPIN 的条件片段
CREATE PROCEDURE sp_COMMODITY_LINK_GetSPList
    @startIndex int,
    @pageSize int,
    @where varchar(200),
    @productid varchar(200),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM SHANGPIN WHERE SPDM <> @p AND SPDM NOT IN (SELECT PLikeID FROM COMMODITY_LINK WHERE ProductID = @p AND ISNULL(IsDel, ''0'') <> ''1'') ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@p varchar(200), @c int OUTPUT', @p = @productid, @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY SPDM) AS RowNum, SPDM, SPMC, BZSJ, PIC' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC sp_executesql @sql, N'@p varchar(200)', @p = @productid
GO

-- 删除一个关联商品(按行号)
CREATE PROCEDURE sp_COMMODITY_LINKDeleteByID
    @ID int
AS
DELETE FROM COMMODITY_LINK WHERE ID = @ID
GO

-- 商品的关联商品(上架的)及其默认图片
CREATE PROCEDURE sp_GetCommLinePic
    @PRODUCTID varchar(50)
AS
SELECT s.SPDM, s.SPMC, s.BZSJ, (SELECT TOP 1 CP_PICPATH FROM COMMODITY_PIC WHERE CP_CODE = s.SPDM ORDER BY CP_DEFAULT DESC, CP_ID) AS CP_PICPATH
FROM COMMODITY_LINK l INNER JOIN SHANGPIN s ON s.SPDM = l.PLikeID
WHERE l.ProductID = @PRODUCTID AND ISNULL(l.IsDel, '0') <> '1' ORDER BY l.ID
GO

/* ===================== 搭配、搭配文章 ===================== */

-- 搭配分类(某上级下的全部分类，@DP_FCODE=0 为全部)，按层级与排序号
CREATE PROCEDURE SP_DpCategory_GetAll
    @DP_FCODE int
AS
SELECT * FROM DPCategory WHERE ISNULL(DP_ISDEL, 0) = 0 AND (@DP_FCODE = 0 OR DP_FCODE = @DP_FCODE)
ORDER BY DP_Level, DP_Order, DP_ID
GO

-- 增加搭配分类：层级为上级加1，路径为上级路径加本分类号，排序号 BYZD1(空为0)
CREATE PROCEDURE SP_DpCategory_INSERT
    @DP_FCODE int,
    @DP_NAME varchar(100),
    @DP_NOTE varchar(200),
    @BYZD1 varchar(10)
AS
DECLARE @id int
INSERT INTO DPCategory (DP_Name, DP_FCODE, DP_Level, DP_Order, DP_ISDEL, DP_Note, BYZD1)
VALUES (@DP_NAME, @DP_FCODE, ISNULL((SELECT DP_Level FROM DPCategory WHERE DP_ID = @DP_FCODE), 0) + 1,
    CAST(CASE WHEN ISNULL(@BYZD1, '') = '' THEN '0' ELSE @BYZD1 END AS int), 0, @DP_NOTE, @BYZD1)
SET @id = SCOPE_IDENTITY()
UPDATE DPCategory SET DP_Path = ISNULL((SELECT p.DP_Path FROM DPCategory p WHERE p.DP_ID = @DP_FCODE), '0') + ',' + CAST(@id AS varchar(10))
WHERE DP_ID = @id
GO

-- 某分类下的搭配(未删除)
CREATE PROCEDURE SP_ProductsDP_GetByDpType
    @DP_Type varchar(20)
AS
SELECT * FROM ProductsDP WHERE CAST(DP_Type AS varchar(20)) = @DP_Type AND ISNULL(PDP_ISDEL, 0) = 0 ORDER BY PDP_Create DESC
GO

-- 搭配的商品明细(附商品名称)
CREATE PROCEDURE SP_ProductDpMx_GetByDpId
    @DP_ID varchar(20)
AS
SELECT m.*, s.SPMC, s.BZSJ FROM ProductsDPMX m LEFT JOIN SHANGPIN s ON s.SPDM = m.ProductID
WHERE CAST(m.PMX_MID AS varchar(20)) = @DP_ID ORDER BY m.PMX_ID
GO

-- 搭配(分页，未删除，新的在前，附分类名称)；@where 为对 ProductsDP 的条件片段
CREATE PROCEDURE SP_ClothesCollocation_GetClothesCollocation
    @startIndex int,
    @pageSize int,
    @where varchar(200),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM ProductsDP WHERE ISNULL(PDP_ISDEL, 0) = 0 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY PDP_Create DESC, PDP_ID DESC) AS RowNum, ProductsDP.*,'
    + N' (SELECT DP_Name FROM DPCategory WHERE DP_ID = DP_Type) AS DP_Name' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 搭配与其商品明细(分页)：第一个结果集为本页的搭配，第二个为它们的商品明细
CREATE PROCEDURE SP_ClothesCollocation_GetClothesCollocationAndDetails
    @startIndex int,
    @pageSize int,
    @where varchar(200),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000), @page nvarchar(4000)
SET @cond = N' FROM ProductsDP WHERE ISNULL(PDP_ISDEL, 0) = 0 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @page = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY PDP_Create DESC, PDP_ID DESC) AS RowNum, ProductsDP.*' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10))
SET @sql = @page + N' ORDER BY RowNum'
EXEC (@sql)
SET @sql = N'SELECT m.*, s.SPMC, s.BZSJ FROM ProductsDPMX m LEFT JOIN SHANGPIN s ON s.SPDM = m.ProductID'
    + N' WHERE CAST(m.PMX_MID AS varchar(20)) IN (SELECT PDP_ID FROM (' + @page + N') p) ORDER BY m.PMX_MID, m.PMX_ID'
EXEC (@sql)
GO

-- 搭配文章(分页，未删除，新的在前)；@where 为对 CollocationArticle 的条件片段
CREATE PROCEDURE SP_CollocationArticle_GetCollocationArticle
    @startIndex int,
    @pageSize int,
    @where varchar(200),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM CollocationArticle WHERE ISNULL(IsDel, 0) = 0 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY CreateDate DESC, ArticleID DESC) AS RowNum, CollocationArticle.*' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 某新闻类别的新闻(未删除，前 @TOP 条，置顶与排序号在前，新的在前)
CREATE PROCEDURE SP_GetChildTypeNew
    @TOP int,
    @NewID int
AS
SELECT TOP (@TOP) * FROM NEWS WHERE NEW_TYPE = @NewID AND ISNULL(NEW_ISDEL, '0') <> '1'
ORDER BY NEW_ISTOP DESC, NEW_ORDER, NEW_ADDTIME DESC
GO

/* ===================== 地区与服务站 ===================== */

-- 某省的城市(未删除)
CREATE PROCEDURE SP_City_List
    @ProID varchar(20)
AS
SELECT * FROM City WHERE ProId = @ProID AND ISNULL(IsDel, '0') <> '1' ORDER BY CityId
GO

-- 某省的城市(全部)
CREATE PROCEDURE SP_CITY_GetCityByProvinceId
    @provinceId varchar(20)
AS
SELECT * FROM City WHERE ProId = @provinceId ORDER BY CityId
GO

-- 服务站(分页，未删除，附省、市名称)；@where 为对 ServiceSites 的条件片段
CREATE PROCEDURE SP_ServiceSites_GetMain
    @startIndex int,
    @pageSize int,
    @where varchar(8000),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM ServiceSites WHERE ISNULL(SS_IsDel, 0) = 0 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY SS_ID) AS RowNum, ServiceSites.*,'
    + N' (SELECT ProName FROM Province WHERE ProId = SS_ProId) AS ProName, (SELECT CityName FROM City WHERE CityId = SS_CityId) AS CityName' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

/* ===================== 物流：快递公司、运费、面单 ===================== */

-- 在用的快递公司(未停用)
CREATE PROCEDURE sp_TRANER_GetList_YX
AS
SELECT * FROM TRANER WHERE ISNULL(TRANER_STOP, 0) = 0 ORDER BY TRANER_CODE
GO

-- 快递公司的运费区域(各区域的首重、续重价格)
CREATE PROCEDURE sp_TRANERCOST_GetListMX
    @Code varchar(20)
AS
SELECT * FROM TRANERCOST WHERE TC_TRANERCODE = @Code ORDER BY TC_DETAILCODE
GO

-- 快递公司的一个运费区域(第一个结果集)及该区域的城市(第二个结果集)
CREATE PROCEDURE sp_TRANERCOST_GetModelAndMX
    @TC_TRANERCODE varchar(20),
    @TC_DETAILCODE varchar(20)
AS
SELECT * FROM TRANERCOST WHERE TC_TRANERCODE = @TC_TRANERCODE AND TC_DETAILCODE = @TC_DETAILCODE
SELECT c.*, y.CityName, y.ProId FROM COSTCITY c LEFT JOIN City y ON y.CityId = c.CC_CITYCODE
WHERE c.CC_TRANERCODE = @TC_TRANERCODE AND c.CC_DETAILCODE = @TC_DETAILCODE ORDER BY c.CC_CITYCODE
GO

-- 快递公司到某城市的运费区域
CREATE PROCEDURE sp_TRANERCOST_GetModelByCity
    @TC_TRANERCODE varchar(20),
    @CC_CITYCODE varchar(20)
AS
SELECT t.* FROM TRANERCOST t INNER JOIN COSTCITY c ON c.CC_TRANERCODE = t.TC_TRANERCODE AND c.CC_DETAILCODE = t.TC_DETAILCODE
WHERE t.TC_TRANERCODE = @TC_TRANERCODE AND c.CC_CITYCODE = @CC_CITYCODE
GO

-- 运费：快递公司到某城市的运费区域；该城市不在任何区域时取该公司不含城市的区域(标准运费)
CREATE PROCEDURE SP_GetTranCostInfo
    @tranerCode varchar(20),
    @cityCode varchar(20)
AS
IF EXISTS (SELECT 1 FROM COSTCITY WHERE CC_TRANERCODE = @tranerCode AND CC_CITYCODE = @cityCode)
    SELECT t.* FROM TRANERCOST t INNER JOIN COSTCITY c ON c.CC_TRANERCODE = t.TC_TRANERCODE AND c.CC_DETAILCODE = t.TC_DETAILCODE
    WHERE t.TC_TRANERCODE = @tranerCode AND c.CC_CITYCODE = @cityCode
ELSE
    SELECT TOP 1 t.* FROM TRANERCOST t WHERE t.TC_TRANERCODE = @tranerCode
        AND NOT EXISTS (SELECT 1 FROM COSTCITY c WHERE c.CC_TRANERCODE = t.TC_TRANERCODE AND c.CC_DETAILCODE = t.TC_DETAILCODE)
    ORDER BY t.TC_DETAILCODE
GO

-- 设快递公司运费区域 @ID 的首重与续重价格(没有则增加)，返回改动的行数
CREATE PROCEDURE sp_TranerStandardInsert
    @Tran_Code varchar(20),
    @ID varchar(20),
    @TC_FWEIGHT decimal(18,2),
    @TC_FWEIGHTPRICE decimal(18,2),
    @TC_NWEIGHT decimal(18,2),
    @TC_NWEIGHTPRICE decimal(18,2)
AS
IF EXISTS (SELECT 1 FROM TRANERCOST WHERE TC_TRANERCODE = @Tran_Code AND TC_DETAILCODE = @ID)
    UPDATE TRANERCOST SET TC_FWEIGHT = @TC_FWEIGHT, TC_FWEIGHTPRICE = @TC_FWEIGHTPRICE, TC_NWEIGHT = @TC_NWEIGHT, TC_NWEIGHTPRICE = @TC_NWEIGHTPRICE
    WHERE TC_TRANERCODE = @Tran_Code AND TC_DETAILCODE = @ID
ELSE
    INSERT INTO TRANERCOST (TC_TRANERCODE, TC_DETAILCODE, TC_FWEIGHT, TC_FWEIGHTPRICE, TC_NWEIGHT, TC_NWEIGHTPRICE)
    VALUES (@Tran_Code, @ID, @TC_FWEIGHT, @TC_FWEIGHTPRICE, @TC_NWEIGHT, @TC_NWEIGHTPRICE)
RETURN @@ROWCOUNT
GO

-- 运费区域加城市：@CityCode 为城市代码，为空时加省 @ProID 的全部城市(City 表中的)；已在该公司某区域的城市不再加。结果列 Result 为 1 成功、0 没有加入
CREATE PROCEDURE sp_CostCity_InsertMore
    @CC_TRANERCODE varchar(20),
    @CC_DETAILCODE varchar(20),
    @CityCode varchar(20),
    @ProID varchar(20),
    @CC_FIELD2 varchar(20) = NULL
AS
IF ISNULL(@CityCode, '') <> ''
    INSERT INTO COSTCITY (CC_TRANERCODE, CC_DETAILCODE, CC_CITYCODE, CC_FIELD1, CC_FIELD2)
    SELECT @CC_TRANERCODE, @CC_DETAILCODE, @CityCode, @ProID, @CC_FIELD2
    WHERE NOT EXISTS (SELECT 1 FROM COSTCITY c WHERE c.CC_TRANERCODE = @CC_TRANERCODE AND c.CC_CITYCODE = @CityCode)
ELSE
    INSERT INTO COSTCITY (CC_TRANERCODE, CC_DETAILCODE, CC_CITYCODE, CC_FIELD1, CC_FIELD2)
    SELECT @CC_TRANERCODE, @CC_DETAILCODE, y.CityId, @ProID, @CC_FIELD2 FROM City y
    WHERE y.ProId = @ProID AND NOT EXISTS (SELECT 1 FROM COSTCITY c WHERE c.CC_TRANERCODE = @CC_TRANERCODE AND c.CC_CITYCODE = y.CityId)
SELECT CASE WHEN @@ROWCOUNT > 0 THEN 1 ELSE 0 END AS Result
GO

-- 运费区域中各省的城市数
CREATE PROCEDURE sp_CostCityProvince_List
    @CC_TRANERCODE varchar(20),
    @CC_DETAILCODE varchar(20)
AS
SELECT y.ProId, p.ProName, COUNT(*) AS CITYCOUNT
FROM COSTCITY c INNER JOIN City y ON y.CityId = c.CC_CITYCODE LEFT JOIN Province p ON p.ProId = y.ProId
WHERE c.CC_TRANERCODE = @CC_TRANERCODE AND c.CC_DETAILCODE = @CC_DETAILCODE
GROUP BY y.ProId, p.ProName ORDER BY y.ProId
GO

-- 快递公司的面单模板
CREATE PROCEDURE SP_ExpressBillTemplate_GetByTranerId
    @tranerId varchar(20)
AS
SELECT * FROM ExpressBillTemplate WHERE Traner_ID = @tranerId ORDER BY Template_ID
GO

-- 快递公司与其面单模板
CREATE PROCEDURE SP_ExpressBillTemplate_GetTranerAndExpressBillTemplate
AS
SELECT t.TRANER_CODE, t.TRANER_NAME, t.Image, t.Img_Width, t.Img_Heigth, e.Template_ID, e.Template_Name, e.Template_Description
FROM TRANER t INNER JOIN ExpressBillTemplate e ON e.Traner_ID = t.TRANER_CODE
WHERE ISNULL(t.TRANER_STOP, 0) = 0 ORDER BY t.TRANER_CODE, e.Template_ID
GO

-- 保存面单字段的位置与文字(该快递公司已有同名字段则修改，没有则增加；不返回结果集)
CREATE PROCEDURE SaveSubStance
    @TRANER_CODE varchar(20),
    @Template_ID varchar(20),
    @STANCE_Name varchar(20),
    @Top varchar(2000),
    @Left varchar(2000),
    @Width varchar(2000),
    @Heigth varchar(2000),
    @Text varchar(200)
AS
IF EXISTS (SELECT 1 FROM SubStance WHERE TRANER_CODE = @TRANER_CODE AND STANCE_Name = @STANCE_Name)
    UPDATE SubStance SET Template_ID = @Template_ID, [Top] = CAST(@Top AS decimal(18,2)), [Left] = CAST(@Left AS decimal(18,2)),
        Width = CAST(@Width AS decimal(18,2)), Heigth = CAST(@Heigth AS decimal(18,2)), [Text] = @Text
    WHERE TRANER_CODE = @TRANER_CODE AND STANCE_Name = @STANCE_Name
ELSE
    INSERT INTO SubStance (TRANER_CODE, Template_ID, STANCE_Name, [Top], [Left], Width, Heigth, [Text])
    VALUES (@TRANER_CODE, @Template_ID, @STANCE_Name, CAST(@Top AS decimal(18,2)), CAST(@Left AS decimal(18,2)),
        CAST(@Width AS decimal(18,2)), CAST(@Heigth AS decimal(18,2)), @Text)
GO

-- 删除快递公司某面单模板的全部字段(不返回结果集)
CREATE PROCEDURE SP_SubStance_DeleteByTranerId
    @TRANER_CODE varchar(20),
    @TemplateId varchar(20)
AS
DELETE FROM SubStance WHERE TRANER_CODE = @TRANER_CODE AND (Template_ID = @TemplateId OR Template_ID IS NULL)
GO
