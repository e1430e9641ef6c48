-- 商城(ERP)数据库：商品与类别树、属性与规格、上下架单据与库存的存储过程
-- 分页过程的约定：@startIndex 为本页第一条记录的序号(从1开始)，@where 为以 " and ..." 开头的条件片段(可为空)
-- 库存表 SPKCB：SL 为库存数量，SL3 为订单占用数量，可用库存 = SL - SL3
USE shop
GO

/* ===================== 商品类别树 ===================== */

-- 某类别的下级类别(@CT_CODE=0 为顶级)，按代码排列
CREATE PROCEDURE P_COMMODITY_TYPE_LIST_BYFCODE
    @CT_CODE int
AS
SELECT CT_CODE, CT_FCODE, CT_NAME, CT_NOTE, CT_FIELD1,
    (SELECT COUNT(*) FROM COMMODITY_TYPE c WHERE c.CT_FCODE = COMMODITY_TYPE.CT_CODE) AS CHILDCOUNT
FROM COMMODITY_TYPE WHERE CT_FCODE = @CT_CODE ORDER BY CT_CODE
GO

-- 某类别下的整棵子树(层级 CT_LEVEL 从1起)，按树的先后排列(每级按代码)
CREATE PROCEDURE P_COMMODITY_TYPE_LIST_BYFCODE2
    @CT_CODE int
AS
DECLARE @t TABLE (CT_CODE int, CT_LEVEL int, SORTPATH varchar(1000))
DECLARE @lv int
SET @lv = 1
INSERT INTO @t SELECT CT_CODE, 1, RIGHT('0000000000' + CAST(CT_CODE AS varchar(10)), 10) FROM COMMODITY_TYPE WHERE CT_FCODE = @CT_CODE
WHILE @@ROWCOUNT > 0
BEGIN
    SET @lv = @lv + 1
    INSERT INTO @t SELECT c.CT_CODE, @lv, t.SORTPATH + '/' + RIGHT('0000000000' + CAST(c.CT_CODE AS varchar(10)), 10)
    FROM COMMODITY_TYPE c INNER JOIN @t t ON c.CT_FCODE = t.CT_CODE WHERE t.CT_LEVEL = @lv - 1
END
SELECT c.CT_CODE, c.CT_FCODE, c.CT_NAME, c.CT_NOTE, c.CT_FIELD1, t.CT_LEVEL
FROM COMMODITY_TYPE c INNER JOIN @t t ON c.CT_CODE = t.CT_CODE ORDER BY t.SORTPATH
GO

-- 某类别的下级类别，按排序号 CT_FIELD1 排列(排序号相同按代码)
CREATE PROCEDURE P_COMMODITY_TYPE_LIST_BYFCODE_ORDER
    @CT_CODE int
AS
SELECT CT_CODE, CT_FCODE, CT_NAME, CT_NOTE, CT_FIELD1,
    (SELECT COUNT(*) FROM COMMODITY_TYPE c WHERE c.CT_FCODE = COMMODITY_TYPE.CT_CODE) AS CHILDCOUNT
FROM COMMODITY_TYPE WHERE CT_FCODE = @CT_CODE ORDER BY CAST(ISNULL(CT_FIELD1, '0') AS int), CT_CODE
GO

-- 增加类别：返回新类别代码
CREATE PROCEDURE P_COMMODITY_TYPE_INSERT
    @CT_FCODE int,
    @CT_NAME varchar(100),
    @CT_NOTE varchar(200),
    @CT_FIELD1 varchar(10) = NULL
AS
INSERT INTO COMMODITY_TYPE (CT_FCODE, CT_NAME, CT_NOTE, CT_FIELD1) VALUES (@CT_FCODE, @CT_NAME, @CT_NOTE, @CT_FIELD1)
SELECT CAST(SCOPE_IDENTITY() AS int) AS CT_CODE
GO

-- 修改类别：返回修改的行数；上级不能是它自己
CREATE PROCEDURE P_COMMODITY_TYPE_UPDATE
    @CT_CODE int,
    @CT_FCODE int,
    @CT_NAME varchar(100),
    @CT_NOTE varchar(200),
    @CT_FIELD1 varchar(10) = NULL
AS
IF @CT_FCODE = @CT_CODE
BEGIN
    SELECT 0
    RETURN
END
UPDATE COMMODITY_TYPE SET CT_FCODE = @CT_FCODE, CT_NAME = @CT_NAME, CT_NOTE = @CT_NOTE, CT_FIELD1 = ISNULL(@CT_FIELD1, CT_FIELD1)
WHERE CT_CODE = @CT_CODE
SELECT @@ROWCOUNT
GO

-- 删除类别：有下级类别的不删(返回0)；删除时一并去掉商品与它的归属，返回删除的行数
CREATE PROCEDURE P_COMMODITY_TYPE_DELETE
    @CT_CODE int
AS
IF EXISTS (SELECT 1 FROM COMMODITY_TYPE WHERE CT_FCODE = @CT_CODE)
BEGIN
    SELECT 0
    RETURN
END
DELETE FROM COMMODITY_CT WHERE CCT_COMDTYPECODE = CAST(@CT_CODE AS varchar(20))
DELETE FROM COMMODITY_TYPE WHERE CT_CODE = @CT_CODE
SELECT @@ROWCOUNT
GO

-- 类别是否为末级(没有下级类别)：是返回1，否返回0
CREATE PROCEDURE SP_CHECKCOLUMNISLEAF
    @CT_CODE varchar(20)
AS
IF EXISTS (SELECT 1 FROM COMMODITY_TYPE WHERE CAST(CT_FCODE AS varchar(20)) = @CT_CODE)
    SELECT 0
ELSE
    SELECT 1
GO

-- 类别的位置：从顶级到本类别的名称，以 " > " 相连(列 Path)
CREATE PROCEDURE sp_GetTypeNamePosition
    @CT_CODE int
AS
DECLARE @path varchar(1000), @code int, @name varchar(100), @f int, @lv int
SET @code = @CT_CODE
SET @lv = 0
WHILE @code > 0 AND @lv < 50
BEGIN
    SET @lv = @lv + 1
    SET @name = NULL
    SELECT @name = CT_NAME, @f = CT_FCODE FROM COMMODITY_TYPE WHERE CT_CODE = @code
    IF @name IS NULL BREAK
    SET @path = CASE WHEN @path IS NULL THEN @name ELSE @name + ' > ' + @path END
    SET @code = @f
END
SELECT @path AS Path WHERE @path IS NOT NULL
GO

-- 类别的位置(带代码)：从顶级到本类别的 "代码,名称"，以 "|" 相连(列 Path)
CREATE PROCEDURE sp_GetTypeNameAndCatgoryPosition
    @CT_CODE int
AS
DECLARE @path varchar(1000), @code int, @name varchar(100), @f int, @lv int
SET @code = @CT_CODE
SET @lv = 0
WHILE @code > 0 AND @lv < 50
BEGIN
    SET @lv = @lv + 1
    SET @name = NULL
    SELECT @name = CT_NAME, @f = CT_FCODE FROM COMMODITY_TYPE WHERE CT_CODE = @code
    IF @name IS NULL BREAK
    SET @path = CAST(@code AS varchar(10)) + ',' + @name + CASE WHEN @path IS NULL THEN '' ELSE '|' + @path END
    SET @code = @f
END
SELECT @path AS Path WHERE @path IS NOT NULL
GO

-- 某类别下的商品
CREATE PROCEDURE GetSPCOMMODITY_TYPE_SHANGPINList
    @CT_CODE int
AS
SELECT s.* FROM SHANGPIN s INNER JOIN COMMODITY_CT c ON c.CCT_CMODCODE = s.SPDM
WHERE c.CCT_COMDTYPECODE = CAST(@CT_CODE AS varchar(20)) ORDER BY s.SPDM
GO

-- 设定某类别(@tmp)下的商品：@shangpinstr 为逗号分隔的商品代码，列出的商品归入该类别(不影响它们在别的类别)，原在该类别而未列出的移出；返回该类别的商品数
CREATE PROCEDURE GetSPCOMMODITY_TYPE_SHANGPIN_Update
    @tmp int,
    @shangpinstr varchar(8000)
AS
DECLARE @type varchar(20), @list varchar(8001), @pos int, @spdm varchar(20)
SET @type = CAST(@tmp AS varchar(20))
DELETE FROM COMMODITY_CT WHERE CCT_COMDTYPECODE = @type
SET @list = ISNULL(@shangpinstr, '') + ','
SET @pos = CHARINDEX(',', @list)
WHILE @pos > 0
BEGIN
    SET @spdm = LTRIM(RTRIM(LEFT(@list, @pos - 1)))
    IF @spdm <> ''
    BEGIN
        IF NOT EXISTS (SELECT 1 FROM COMMODITY_CT WHERE CCT_CMODCODE = @spdm AND CCT_COMDTYPECODE = @type)
            INSERT INTO COMMODITY_CT (CCT_CMODCODE, CCT_COMDTYPECODE) VALUES (@spdm, @type)
    END
    SET @list = SUBSTRING(@list, @pos + 1, 8001)
    SET @pos = CHARINDEX(',', @list)
END
SELECT COUNT(*) FROM COMMODITY_CT WHERE CCT_COMDTYPECODE = @type
GO

-- 商品所属类别(带类别名称)
CREATE PROCEDURE P_SHANGPIN_COLUMN_LIST_BYSPDM
    @CCT_CMODCODE varchar(20)
AS
SELECT c.CCT_CMODCODE, c.CCT_COMDTYPECODE, t.CT_NAME, t.CT_FCODE
FROM COMMODITY_CT c LEFT JOIN COMMODITY_TYPE t ON CAST(t.CT_CODE AS varchar(20)) = c.CCT_COMDTYPECODE
WHERE c.CCT_CMODCODE = @CCT_CMODCODE
GO

CREATE PROCEDURE SP_COMMODITY_CT_GetByCMODCODE
    @CMODCODE varchar(20)
AS
SELECT * FROM COMMODITY_CT WHERE CCT_CMODCODE = @CMODCODE
GO

CREATE PROCEDURE SP_COMMODITY_CT_GetByCOMDTYPECODE
    @COMDTYPECODE varchar(20)
AS
SELECT * FROM COMMODITY_CT WHERE CCT_COMDTYPECODE = @COMDTYPECODE
GO

/* ===================== 商品资料 ===================== */

-- 商品的附加属性1-6：代码与名称
CREATE PROCEDURE P_Shangpin_GetFJSXVALUE
    @SPDM varchar(20)
AS
SELECT s.SPDM, s.SPMC,
    s.FJSX1, (SELECT SXMC FROM FJSX1 WHERE SXDM = s.FJSX1) AS FJSX1MC,
    s.FJSX2, (SELECT SXMC FROM FJSX2 WHERE SXDM = s.FJSX2) AS FJSX2MC,
    s.FJSX3, (SELECT SXMC FROM FJSX3 WHERE SXDM = s.FJSX3) AS FJSX3MC,
    s.FJSX4, (SELECT SXMC FROM FJSX4 WHERE SXDM = s.FJSX4) AS FJSX4MC,
    s.FJSX5, (SELECT SXMC FROM FJSX5 WHERE SXDM = s.FJSX5) AS FJSX5MC,
    s.FJSX6, (SELECT SXMC FROM FJSX6 WHERE SXDM = s.FJSX6) AS FJSX6MC
FROM SHANGPIN s WHERE s.SPDM = @SPDM
GO

-- 商品的评论(评论人、等级名称)，新的在前
CREATE PROCEDURE P_SHANGPIN_Comment
    @SPDM varchar(20)
AS
SELECT a.CE_ID, a.CE_CODE, a.CE_USER, b.GKMC, a.CE_LEVEL, c.EL_NAME, a.CE_TIME, a.CE_EVAL
FROM COMMODITY_EVAL a LEFT JOIN V_CUSTOMER b ON a.CE_USER = b.DM LEFT JOIN EVAL_LEVEL c ON a.CE_LEVEL = c.EL_CODE
WHERE a.CE_CODE = @SPDM ORDER BY a.CE_TIME DESC
GO

-- 商品资料(附品牌名称、类别与上架标记)
CREATE PROCEDURE SP_SHANGPIN_GetProductInfo
    @spdm varchar(20)
AS
SELECT s.*, (SELECT PPMC FROM PINPAI WHERE PPDM = s.BYZD3) AS PPMC,
    (SELECT TOP 1 CCT_COMDTYPECODE FROM COMMODITY_CT WHERE CCT_CMODCODE = s.SPDM) AS CT_CODE,
    a.CA_NAME, a.CA_NOTE, a.CA_WEIGHT, a.CA_UP, a.CA_NEW, a.CA_RCMD, a.CA_GIFT
FROM SHANGPIN s LEFT JOIN COMMODITY_AUTO a ON a.CA_CODE = s.SPDM WHERE s.SPDM = @spdm
GO

-- 商品详情：商品资料、默认图片与可用库存合计
CREATE PROCEDURE Sp_GetProductInfo
    @ProductID varchar(20)
AS
SELECT s.*, a.CA_NAME, a.CA_NOTE, a.CA_WEIGHT, a.CA_UP,
    (SELECT TOP 1 CP_PICPATH FROM COMMODITY_PIC WHERE CP_CODE = s.SPDM ORDER BY CP_DEFAULT DESC, CP_ID) AS CP_PICPATH,
    (SELECT SUM(ISNULL(SL, 0) - ISNULL(SL3, 0)) FROM SPKCB WHERE SPDM = s.SPDM) AS KYSL
FROM SHANGPIN s LEFT JOIN COMMODITY_AUTO a ON a.CA_CODE = s.SPDM WHERE s.SPDM = @ProductID
GO

-- 首页商品列表：@Condition 为附加条件片段(" and ..."，可空)，取前 @Top 个上架商品，新的在前
CREATE PROCEDURE sp_GetDefaultProductList
    @Top varchar(10),
    @Condition varchar(200)
AS
DECLARE @sql varchar(8000)
SET @sql = 'SELECT TOP ' + @Top + ' s.SPDM, s.SPMC, s.BZSJ, s.SJ1, s.PIC, a.CA_UPDATE,'
    + ' (SELECT TOP 1 CP_PICPATH FROM COMMODITY_PIC WHERE CP_CODE = s.SPDM ORDER BY CP_DEFAULT DESC, CP_ID) AS CP_PICPATH'
    + ' FROM SHANGPIN s INNER JOIN COMMODITY_AUTO a ON a.CA_CODE = s.SPDM WHERE a.CA_UP = 1 ' + ISNULL(@Condition, '')
    + ' ORDER BY a.CA_UPDATE DESC, s.SPDM'
EXEC (@sql)
GO

-- 商品分页列表：@QueryStr 为条件片段(" and ...")，@BeginRow 为起始序号(从1开始)；附类别位置 Path
CREATE PROCEDURE sp_Product_GetAll
    @QueryStr varchar(4000),
    @Queryorder varchar(200),
    @BeginRow varchar(10),
    @PageSize varchar(20)
AS
DECLARE @sql varchar(8000)
SET @sql = 'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY ' + ISNULL(NULLIF(LTRIM(RTRIM(@Queryorder)), ''), 's.SPDM') + ') AS RowNum, s.*,'
    + ' (SELECT TOP 1 CT_NAME FROM COMMODITY_TYPE INNER JOIN COMMODITY_CT ON CAST(CT_CODE AS varchar(20)) = CCT_COMDTYPECODE WHERE CCT_CMODCODE = s.SPDM) AS Path'
    + ' FROM SHANGPIN s WHERE 1=1 ' + ISNULL(@QueryStr, '')
    + ') t WHERE RowNum BETWEEN ' + @BeginRow + ' AND ' + @BeginRow + ' + ' + @PageSize + ' - 1 ORDER BY RowNum'
EXEC (@sql)
GO

-- 商品分页列表(按代码)
CREATE PROCEDURE SP_SHANGPIN_GetShangPinList
    @startIndex int,
    @pageSize int,
    @where varchar(8000),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM SHANGPIN WHERE 1=1 ' + ISNULL(@where, '')
SET @sql = N'SELECT @c = COUNT(*)' + @cond
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY SPDM) AS RowNum, SHANGPIN.*' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 按关键字找商品代码：代码、名称或助记符含关键字的上架商品
CREATE PROCEDURE sp_keysearchpidlist
    @Key varchar(200)
AS
SELECT s.SPDM FROM SHANGPIN s INNER JOIN COMMODITY_AUTO a ON a.CA_CODE = s.SPDM
WHERE a.CA_UP = 1 AND (s.SPDM LIKE '%' + @Key + '%' OR s.SPMC LIKE '%' + @Key + '%' OR s.ZJF LIKE '%' + @Key + '%')
ORDER BY s.SPDM
GO

-- 浏览过的商品：@ProductList、@TimeList 为逗号分隔、一一对应的商品代码与浏览时间，按浏览时间新的在前
CREATE PROCEDURE sp_getUserView
    @ProductList varchar(500),
    @TimeList varchar(1000)
AS
DECLARE @v TABLE (SPDM varchar(20), VIEWTIME varchar(30))
DECLARE @p varchar(501), @t varchar(1001), @i int, @j int
SET @p = ISNULL(@ProductList, '') + ','
SET @t = ISNULL(@TimeList, '') + ','
SET @i = CHARINDEX(',', @p)
WHILE @i > 0
BEGIN
    SET @j = CHARINDEX(',', @t)
    IF @i > 1 INSERT INTO @v VALUES (LEFT(@p, @i - 1), CASE WHEN @j > 1 THEN LEFT(@t, @j - 1) ELSE NULL END)
    SET @p = SUBSTRING(@p, @i + 1, 501)
    SET @t = CASE WHEN @j > 0 THEN SUBSTRING(@t, @j + 1, 1001) ELSE '' END
    SET @i = CHARINDEX(',', @p)
END
SELECT s.SPDM, s.SPMC, s.BZSJ, s.PIC, v.VIEWTIME,
    (SELECT TOP 1 CP_PICPATH FROM COMMODITY_PIC WHERE CP_CODE = s.SPDM ORDER BY CP_DEFAULT DESC, CP_ID) AS CP_PICPATH
FROM @v v INNER JOIN SHANGPIN s ON s.SPDM = v.SPDM ORDER BY v.VIEWTIME DESC
GO

-- 热销商品：已发货订单明细按商品汇总数量，取前 @Top 个
CREATE PROCEDURE sp_GetHotSale
    @Top int
AS
SELECT TOP (@Top) d.OD_CMDCODE AS SPDM, s.SPMC, s.BZSJ, s.PIC, SUM(d.OD_QTY) AS QTY
FROM ORDERDETAIL d INNER JOIN ORDERDOC o ON o.ORDER_ID = d.OD_ID INNER JOIN SHANGPIN s ON s.SPDM = d.OD_CMDCODE
WHERE ISNULL(o.ORDER_DELETE, 0) = 0
GROUP BY d.OD_CMDCODE, s.SPMC, s.BZSJ, s.PIC ORDER BY SUM(d.OD_QTY) DESC
GO

-- 购买排行(买家)：未删除订单按会员汇总件数，取前 @Top 位
CREATE PROCEDURE sp_GetBuyHero
    @Top int
AS
SELECT TOP (@Top) o.ORDER_CUSTOMERCODE AS DM, (SELECT GKMC FROM V_CUSTOMER WHERE DM = o.ORDER_CUSTOMERCODE) AS GKMC,
    SUM(o.ORDER_QTY) AS QTY, SUM(o.ORDER_AAMT) AS AMT
FROM ORDERDOC o WHERE ISNULL(o.ORDER_DELETE, 0) = 0
GROUP BY o.ORDER_CUSTOMERCODE ORDER BY SUM(o.ORDER_QTY) DESC
GO

-- 买过此商品的人还买了：同订单中的其他商品按数量排列，取前 @Top 个
CREATE PROCEDURE sp_GetBuyOtherSP
    @SPDM varchar(20),
    @Top int
AS
SELECT TOP (@Top) d.OD_CMDCODE AS SPDM, s.SPMC, s.BZSJ, s.PIC, SUM(d.OD_QTY) AS QTY
FROM ORDERDETAIL d INNER JOIN SHANGPIN s ON s.SPDM = d.OD_CMDCODE
WHERE d.OD_CMDCODE <> @SPDM AND d.OD_ID IN (SELECT OD_ID FROM ORDERDETAIL WHERE OD_CMDCODE = @SPDM)
GROUP BY d.OD_CMDCODE, s.SPMC, s.BZSJ, s.PIC ORDER BY SUM(d.OD_QTY) DESC
GO

-- 商品某颜色的图片
CREATE PROCEDURE SP_PRODUCT_COLOR_IMG
    @SPDM varchar(20),
    @COLOR varchar(20)
AS
SELECT * FROM COMMODITY_PIC WHERE CP_CODE = @SPDM AND CP_COLOR = @COLOR AND ISNULL(CP_STOP, 0) = 0 ORDER BY CP_DEFAULT DESC, CP_PART, CP_ID
GO

-- 商品某颜色的图片(附该颜色是否补货中 ISReStock)
CREATE PROCEDURE SP_PRODUCT_COLORIMG
    @SPDM varchar(20),
    @COLOR varchar(20)
AS
SELECT p.*, ISNULL((SELECT TOP 1 ISReplenishment FROM ProductUpDown WHERE SPDM = @SPDM AND GG1DM = @COLOR), 0) AS ISReStock
FROM COMMODITY_PIC p WHERE p.CP_CODE = @SPDM AND p.CP_COLOR = @COLOR AND ISNULL(p.CP_STOP, 0) = 0 ORDER BY p.CP_DEFAULT DESC, p.CP_PART, p.CP_ID
GO

-- 商品某颜色的尺码与可用库存(附是否补货中 ISReStock)
CREATE PROCEDURE SP_PRODUCT_COLORSIZE
    @SPDM varchar(20),
    @COLOR varchar(20)
AS
SELECT k.GG2DM, g.GGMC, SUM(ISNULL(k.SL, 0) - ISNULL(k.SL3, 0)) AS KYSL,
    ISNULL((SELECT TOP 1 ISReplenishment FROM ProductUpDown WHERE SPDM = @SPDM AND GG1DM = @COLOR AND GG2DM = k.GG2DM), 0) AS ISReStock
FROM SPKCB k LEFT JOIN GUIGE2 g ON g.GGDM = k.GG2DM
WHERE k.SPDM = @SPDM AND k.GG1DM = @COLOR GROUP BY k.GG2DM, g.GGMC ORDER BY k.GG2DM
GO

-- 商品某颜色某尺码是否补货中(列 ISReStock，1 是 0 否)
CREATE PROCEDURE SP_ISRESTOCK
    @SPDM varchar(20),
    @COLOR varchar(20),
    @SIZE varchar(20)
AS
SELECT ISNULL((SELECT TOP 1 ISReplenishment FROM ProductUpDown WHERE SPDM = @SPDM AND GG1DM = @COLOR AND GG2DM = @SIZE), 0) AS ISReStock
GO

-- 颜色名称
CREATE PROCEDURE SP_GUIGE1_GetMC
    @dm varchar(6)
AS
SELECT GGMC FROM GUIGE1 WHERE GGDM = @dm
GO

-- 尺码名称
CREATE PROCEDURE SP_GUIGE2_GetMc
    @dm varchar(6)
AS
SELECT GGMC FROM GUIGE2 WHERE GGDM = @dm
GO

-- 记下颜色的图片路径，返回修改的行数
CREATE PROCEDURE P_GUIGE1_INSERTIMG
    @ggdm varchar(6),
    @path varchar(200)
AS
UPDATE GUIGE1 SET GGIMG = @path WHERE GGDM = @ggdm
GO

-- 商品上下架记录：时段内上架或下架的商品
CREATE PROCEDURE SP_PRODUCT_UPDOWNlOG
    @TIMEFROM datetime,
    @TIMEEND datetime
AS
SELECT a.CA_CODE AS SPDM, s.SPMC, a.CA_UP, a.CA_UPDATE, a.CA_DOWNDATE
FROM COMMODITY_AUTO a LEFT JOIN SHANGPIN s ON s.SPDM = a.CA_CODE
WHERE a.CA_UPDATE BETWEEN @TIMEFROM AND @TIMEEND OR a.CA_DOWNDATE BETWEEN @TIMEFROM AND @TIMEEND
ORDER BY a.CA_CODE
GO

-- 取商品资料(进货单提取)：把 @DBName 库中 @TableName 表(含 SPDM、GG1DM、GG2DM 列的进货明细)里的商品资料
-- 从该库的 SHANGPIN 取到本库，并在仓库 @ckdm 库位 @kwdm 建好这些规格的库存行(数量0)；成功返回1
-- (@DBName 为同一服务器上的库，可以就是本库)
CREATE PROCEDURE P_GetProductArchive
    @DBName varchar(20),
    @TableName varchar(5000),
    @ckdm varchar(20),
    @kwdm varchar(6)
AS
DECLARE @src varchar(200), @sql varchar(8000)
SET @src = @DBName + '.dbo.'
SET @sql = 'INSERT INTO SHANGPIN SELECT * FROM ' + @src + 'SHANGPIN WHERE SPDM IN (SELECT SPDM FROM ' + @src + @TableName + ')'
    + ' AND SPDM NOT IN (SELECT SPDM FROM SHANGPIN)'
EXEC (@sql)
SET @sql = 'INSERT INTO SPKCB (CKDM, KWDM, SPDM, GG1DM, GG2DM, SL, SL3) SELECT DISTINCT ''' + @ckdm + ''', ''' + @kwdm + ''', SPDM, GG1DM, GG2DM, 0, 0'
    + ' FROM ' + @src + @TableName + ' m WHERE NOT EXISTS (SELECT 1 FROM SPKCB k WHERE k.CKDM = ''' + @ckdm + ''' AND k.KWDM = ''' + @kwdm + ''''
    + ' AND k.SPDM = m.SPDM AND k.GG1DM = m.GG1DM AND k.GG2DM = m.GG2DM)'
EXEC (@sql)
SELECT 1
GO

/* ===================== 属性与类型 ===================== */

-- 某表(属性归属)的属性
CREATE PROCEDURE sp_SHUXING_GetListByTableName
    @TableName varchar(50)
AS
SELECT * FROM SHUXING WHERE SX_TABLE = @TableName AND ISNULL(ISDEL, 0) = 0 ORDER BY SX_ID
GO

-- 某类型的属性(附属性名称)
CREATE PROCEDURE sp_TYLX_SX_List
    @LXID int
AS
SELECT t.ID, t.LXID, t.SXID, x.SX_MC, x.SX_TABLE, x.REMARK, t.BYZD1, t.BYZD2
FROM TYLX_SHUXING t INNER JOIN SHUXING x ON x.SX_ID = t.SXID WHERE t.LXID = @LXID ORDER BY t.ID
GO

-- 某类型的属性列表(属性代码、名称与所属表)
CREATE PROCEDURE SP_GetSPPropertyList
    @LXID int
AS
SELECT x.SX_ID, x.SX_MC, x.SX_TABLE, x.REMARK, t.BYZD1, t.BYZD2
FROM TYLX_SHUXING t INNER JOIN SHUXING x ON x.SX_ID = t.SXID WHERE t.LXID = @LXID AND ISNULL(x.ISDEL, 0) = 0 ORDER BY t.ID
GO

-- 商品所属的类型
CREATE PROCEDURE Sp_TYLX_SHANGPIN_GetModelbyProductID
    @SPDM varchar(20)
AS
SELECT * FROM TYLX_SHANGPIN WHERE SPDM = @SPDM
GO

-- 属性归属到表：同一属性已归属该表时不再增加，@result 返回 1 增加、0 已有
CREATE PROCEDURE sp_SXMX_ADDAndJudgy
    @result int OUTPUT,
    @SXID varchar(20),
    @Table varchar(20),
    @SXZCODE varchar(20) = NULL
AS
IF EXISTS (SELECT 1 FROM SXMX WHERE SXID = @SXID AND TableName = @Table)
    SET @result = 0
ELSE
BEGIN
    INSERT INTO SXMX (SXID, TableName) VALUES (@SXID, @Table)
    SET @result = 1
END
GO

/* ===================== 库存 ===================== */

-- 商品在某仓库库位的库存(各颜色尺码，附名称与可用数)
CREATE PROCEDURE SP_SPKCB_GetProductStockByProductIdAndCKKWDM
    @productId varchar(20),
    @ckdm varchar(20),
    @kwdm varchar(20)
AS
SELECT k.*, ISNULL(k.SL, 0) - ISNULL(k.SL3, 0) AS KYSL,
    (SELECT GGMC FROM GUIGE1 WHERE GGDM = k.GG1DM) AS GG1MC, (SELECT GGMC FROM GUIGE2 WHERE GGDM = k.GG2DM) AS GG2MC
FROM SPKCB k WHERE k.SPDM = @productId AND k.CKDM = @ckdm AND k.KWDM = @kwdm ORDER BY k.GG1DM, k.GG2DM
GO

-- 购物车库存判断：会员 @UserCode 的购物车各行数量与仓库库位的可用库存(SL-SL3)比较，
-- @Result 返回不足的行 "商品代码/颜色/尺码" 以逗号相连，全部足够时为空串
CREATE PROCEDURE sp_SPKCJUDGE
    @CKDM varchar(20),
    @KWDM varchar(20),
    @UserCode varchar(20),
    @Result varchar(8000) OUTPUT
AS
DECLARE @short TABLE (ITEM varchar(60))
DECLARE @item varchar(60)
INSERT INTO @short (ITEM)
SELECT b.BPD_COMMCODE + '/' + b.BPD_COMMCOLOR + '/' + b.BPD_COMMSIZE
FROM BUYPOCKETDETAIL b
WHERE b.BPD_USERCODE = @UserCode
GROUP BY b.BPD_COMMCODE, b.BPD_COMMCOLOR, b.BPD_COMMSIZE
HAVING SUM(b.BPD_QTY) > ISNULL((SELECT SUM(ISNULL(k.SL, 0) - ISNULL(k.SL3, 0)) FROM SPKCB k WHERE k.CKDM = @CKDM AND k.KWDM = @KWDM
    AND k.SPDM = b.BPD_COMMCODE AND k.GG1DM = b.BPD_COMMCOLOR AND k.GG2DM = b.BPD_COMMSIZE), 0)
SET @Result = ''
SELECT @item = MIN(ITEM) FROM @short
WHILE @item IS NOT NULL
BEGIN
    SET @Result = @Result + CASE WHEN @Result = '' THEN '' ELSE ',' END + @item
    SELECT @item = MIN(ITEM) FROM @short WHERE ITEM > @item
END
GO

-- 库存行数：@Where 为库存条件片段(" and ...")；@Check='1' 只数可用库存大于0的行
CREATE PROCEDURE OC_Product_StocksListCountBP
    @Where varchar(8000),
    @Check varchar(1)
AS
DECLARE @sql varchar(8000)
SET @sql = 'SELECT COUNT(*) FROM (SELECT k.SPDM FROM SPKCB k LEFT JOIN SHANGPIN s ON s.SPDM = k.SPDM WHERE 1=1 ' + @Where
    + ' GROUP BY k.SPDM' + CASE WHEN @Check = '1' THEN ' HAVING SUM(ISNULL(k.SL, 0) - ISNULL(k.SL3, 0)) > 0' ELSE '' END + ') t'
EXEC (@sql)
GO

-- 库存分页(按商品汇总)：@By 为排序列，@quantityWhere 为数量条件片段(对汇总后的 SL、SL3、KYSL，" and ...")
CREATE PROCEDURE OC_Product_StocksListByP
    @startIndex int,
    @pageSize int,
    @By varchar(30),
    @Where varchar(8000),
    @quantityWhere varchar(2000)
AS
DECLARE @sql varchar(8000)
SET @sql = 'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY ' + CASE WHEN ISNULL(@By, '') = '' THEN 'SPDM' ELSE @By END + ') AS RowNum, t.* FROM ('
    + 'SELECT k.SPDM, MAX(s.SPMC) AS SPMC, SUM(ISNULL(k.SL, 0)) AS SL, SUM(ISNULL(k.SL3, 0)) AS SL3, SUM(ISNULL(k.SL, 0) - ISNULL(k.SL3, 0)) AS KYSL'
    + ' FROM SPKCB k LEFT JOIN SHANGPIN s ON s.SPDM = k.SPDM WHERE 1=1 ' + @Where + ' GROUP BY k.SPDM) t WHERE 1=1 ' + @quantityWhere
    + ') p WHERE RowNum BETWEEN ' + CAST(@startIndex AS varchar(10)) + ' AND ' + CAST(@startIndex + @pageSize - 1 AS varchar(10)) + ' ORDER BY RowNum'
EXEC (@sql)
GO

-- 库存分页(按商品、颜色、尺码)：参数同 OC_Product_StocksListByP
CREATE PROCEDURE OC_Product_StocksListByPGG
    @startIndex int,
    @pageSize int,
    @By varchar(30),
    @Where varchar(8000),
    @quantityWhere varchar(2000)
AS
DECLARE @sql varchar(8000)
SET @sql = 'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY ' + CASE WHEN ISNULL(@By, '') = '' THEN 'SPDM' ELSE @By END + ', GG1DM, GG2DM) AS RowNum, t.* FROM ('
    + 'SELECT k.SPDM, MAX(s.SPMC) AS SPMC, k.GG1DM, MAX(g1.GGMC) AS GG1MC, k.GG2DM, MAX(g2.GGMC) AS GG2MC,'
    + ' SUM(ISNULL(k.SL, 0)) AS SL, SUM(ISNULL(k.SL3, 0)) AS SL3, SUM(ISNULL(k.SL, 0) - ISNULL(k.SL3, 0)) AS KYSL'
    + ' FROM SPKCB k LEFT JOIN SHANGPIN s ON s.SPDM = k.SPDM LEFT JOIN GUIGE1 g1 ON g1.GGDM = k.GG1DM LEFT JOIN GUIGE2 g2 ON g2.GGDM = k.GG2DM'
    + ' WHERE 1=1 ' + @Where + ' GROUP BY k.SPDM, k.GG1DM, k.GG2DM) t WHERE 1=1 ' + @quantityWhere
    + ') p WHERE RowNum BETWEEN ' + CAST(@startIndex AS varchar(10)) + ' AND ' + CAST(@startIndex + @pageSize - 1 AS varchar(10)) + ' ORDER BY RowNum'
EXEC (@sql)
GO

-- 各仓库库位的库存合计
CREATE PROCEDURE OC_Product_Stocks_KWDM
AS
SELECT CKDM, KWDM, SUM(ISNULL(SL, 0)) AS SL, SUM(ISNULL(SL3, 0)) AS SL3, SUM(ISNULL(SL, 0) - ISNULL(SL3, 0)) AS KYSL
FROM SPKCB GROUP BY CKDM, KWDM ORDER BY CKDM, KWDM
GO

-- 可用库存量：@Where 为库存条件片段(" and ...")
CREATE PROCEDURE OC_Product_KEYONG_Stocks
    @Where varchar(8000)
AS
DECLARE @sql varchar(8000)
SET @sql = 'SELECT ISNULL(SUM(ISNULL(SL, 0) - ISNULL(SL3, 0)), 0) FROM SPKCB WHERE 1=1 ' + @Where
EXEC (@sql)
GO

-- 销售数据上传审核：库存中没有负数的可用库存时通过(@Result=1)，否则 @Result=0
-- (代码中看不出审核的规则，取最直接的做法)
CREATE PROCEDURE SalesUpCheck
    @Result int OUTPUT
AS
IF EXISTS (SELECT 1 FROM SPKCB WHERE ISNULL(SL, 0) - ISNULL(SL3, 0) < 0)
    SET @Result = 0
ELSE
    SET @Result = 1
GO

/* ===================== 上架单与下架单 ===================== */
-- 明细串 @shangpinstr：各行以逗号分隔，一行为 "商品代码|颜色|尺码|数量|仓库|库位"
-- (代码中看不出明细串的格式，取最直接的做法)；上架审核把数量加入该仓库库位的库存 SPKCB.SL，
-- 下架审核从中减去(可用库存 SL-SL3 不足的整单不审)

-- 保存上架单：@tmp<0 删除未审核的单据；@tmp=0 新建单据，单号取下一个数字号并返回；@tmp>0 保存到单据 @CU_ID(没有则建)，返回明细行数
-- 已审核的单据不能修改或删除(返回0)
CREATE PROCEDURE P_CMDUP_Save
    @tmp int,
    @CU_ID varchar(20),
    @CU_UPTYPE varchar(20),
    @CU_UPER varchar(20),
    @CU_UPDATE datetime,
    @CU_NOTE varchar(200),
    @CU_CHECKER varchar(20),
    @CU_CHECKDATE datetime,
    @shangpinstr varchar(5000)
AS
DECLARE @n int, @list varchar(5001), @pos int, @line varchar(200), @f int, @d int
DECLARE @spdm varchar(20), @gg1 varchar(6), @gg2 varchar(6), @qty varchar(20), @ck varchar(6), @kw varchar(20)
IF @tmp = 0
BEGIN
    SELECT @n = COUNT(*) + 1 FROM CMDUP
    WHILE EXISTS (SELECT 1 FROM CMDUP WHERE CU_ID = CAST(@n AS varchar(20))) SET @n = @n + 1
    SET @CU_ID = CAST(@n AS varchar(20))
END
IF EXISTS (SELECT 1 FROM CMDUP WHERE CU_ID = @CU_ID AND CU_CHECK = 1)
BEGIN
    SELECT 0
    RETURN
END
DELETE FROM CMDUPDETAIL WHERE CUD_ID = @CU_ID
IF @tmp < 0
BEGIN
    DELETE FROM CMDUP WHERE CU_ID = @CU_ID
    SELECT @@ROWCOUNT
    RETURN
END
IF EXISTS (SELECT 1 FROM CMDUP WHERE CU_ID = @CU_ID)
    UPDATE CMDUP SET CU_UPTYPE = @CU_UPTYPE, CU_UPER = @CU_UPER, CU_UPDATE = @CU_UPDATE, CU_NOTE = @CU_NOTE,
        CU_CHECKER = @CU_CHECKER, CU_CHECKDATE = @CU_CHECKDATE WHERE CU_ID = @CU_ID
ELSE
    INSERT INTO CMDUP (CU_ID, CU_UPTYPE, CU_UPER, CU_UPDATE, CU_NOTE, CU_CHECKER, CU_CHECKDATE, CU_CHECK)
    VALUES (@CU_ID, @CU_UPTYPE, @CU_UPER, @CU_UPDATE, @CU_NOTE, @CU_CHECKER, @CU_CHECKDATE, 0)
SET @d = 0
SET @list = ISNULL(@shangpinstr, '') + ','
SET @pos = CHARINDEX(',', @list)
WHILE @pos > 0
BEGIN
    SET @line = LEFT(@list, @pos - 1) + '||||||'
    SET @list = SUBSTRING(@list, @pos + 1, 5001)
    SET @pos = CHARINDEX(',', @list)
    SET @f = CHARINDEX('|', @line) SET @spdm = LEFT(@line, @f - 1) SET @line = SUBSTRING(@line, @f + 1, 300)
    IF @spdm = '' CONTINUE
    SET @f = CHARINDEX('|', @line) SET @gg1 = LEFT(@line, @f - 1) SET @line = SUBSTRING(@line, @f + 1, 300)
    SET @f = CHARINDEX('|', @line) SET @gg2 = LEFT(@line, @f - 1) SET @line = SUBSTRING(@line, @f + 1, 300)
    SET @f = CHARINDEX('|', @line) SET @qty = LEFT(@line, @f - 1) SET @line = SUBSTRING(@line, @f + 1, 300)
    SET @f = CHARINDEX('|', @line) SET @ck = LEFT(@line, @f - 1) SET @line = SUBSTRING(@line, @f + 1, 300)
    SET @f = CHARINDEX('|', @line) SET @kw = LEFT(@line, @f - 1)
    SET @d = @d + 1
    INSERT INTO CMDUPDETAIL (CUD_ID, CUD_DETAILID, CUD_CMDCODE, CUD_COLORCODE, CUD_SIZECODE, CUD_QTY, CUD_CKDM, CUD_KWDM)
    VALUES (@CU_ID, CAST(@d AS varchar(20)), @spdm, @gg1, @gg2, CAST(CASE WHEN @qty = '' THEN '0' ELSE @qty END AS decimal(18,2)), @ck, @kw)
END
IF @tmp = 0 SELECT @n ELSE SELECT @d
GO

-- 审核上架单：未审核的单据按明细把数量加入库存(没有库存行的新建)，商品标为上架；成功返回1，单据不存在或已审核返回0
CREATE PROCEDURE P_CMDUP_Audit
    @CU_ID varchar(20),
    @CU_CHECKER varchar(20)
AS
IF NOT EXISTS (SELECT 1 FROM CMDUP WHERE CU_ID = @CU_ID AND ISNULL(CU_CHECK, 0) = 0)
BEGIN
    SELECT 0
    RETURN
END
UPDATE SPKCB SET SL = ISNULL(SL, 0) + (SELECT SUM(d.CUD_QTY) FROM CMDUPDETAIL d WHERE d.CUD_ID = @CU_ID AND d.CUD_CKDM = SPKCB.CKDM
    AND d.CUD_KWDM = SPKCB.KWDM AND d.CUD_CMDCODE = SPKCB.SPDM AND d.CUD_COLORCODE = SPKCB.GG1DM AND d.CUD_SIZECODE = SPKCB.GG2DM)
WHERE EXISTS (SELECT 1 FROM CMDUPDETAIL d WHERE d.CUD_ID = @CU_ID AND d.CUD_CKDM = SPKCB.CKDM
    AND d.CUD_KWDM = SPKCB.KWDM AND d.CUD_CMDCODE = SPKCB.SPDM AND d.CUD_COLORCODE = SPKCB.GG1DM AND d.CUD_SIZECODE = SPKCB.GG2DM)
INSERT INTO SPKCB (CKDM, KWDM, SPDM, GG1DM, GG2DM, SL, SL3)
SELECT d.CUD_CKDM, d.CUD_KWDM, d.CUD_CMDCODE, d.CUD_COLORCODE, d.CUD_SIZECODE, SUM(d.CUD_QTY), 0
FROM CMDUPDETAIL d WHERE d.CUD_ID = @CU_ID AND NOT EXISTS (SELECT 1 FROM SPKCB k WHERE k.CKDM = d.CUD_CKDM AND k.KWDM = d.CUD_KWDM
    AND k.SPDM = d.CUD_CMDCODE AND k.GG1DM = d.CUD_COLORCODE AND k.GG2DM = d.CUD_SIZECODE)
GROUP BY d.CUD_CKDM, d.CUD_KWDM, d.CUD_CMDCODE, d.CUD_COLORCODE, d.CUD_SIZECODE
UPDATE COMMODITY_AUTO SET CA_UP = 1, CA_UPDATE = GETDATE() WHERE CA_CODE IN (SELECT CUD_CMDCODE FROM CMDUPDETAIL WHERE CUD_ID = @CU_ID)
UPDATE CMDUP SET CU_CHECK = 1, CU_CHECKER = @CU_CHECKER, CU_CHECKDATE = GETDATE() WHERE CU_ID = @CU_ID
SELECT 1
GO

-- 保存下架单：参数与规则同 P_CMDUP_Save；成功返回1(新建时返回新单号)，已审核的单据返回0
CREATE PROCEDURE P_CMDDOWN_Save
    @tmp int,
    @CD_ID varchar(20),
    @CD_DOWNTYPE varchar(20),
    @CD_DOWNER varchar(20),
    @CD_DOWNDATE datetime,
    @CD_NOTE varchar(200),
    @CD_CHECKER varchar(20),
    @CD_CHECKDATE datetime,
    @shangpinstr varchar(5000)
AS
DECLARE @n int, @list varchar(5001), @pos int, @line varchar(200), @f int, @d int
DECLARE @spdm varchar(20), @gg1 varchar(6), @gg2 varchar(6), @qty varchar(20), @ck varchar(6), @kw varchar(20)
IF @tmp = 0
BEGIN
    SELECT @n = COUNT(*) + 1 FROM CMDDOWN
    WHILE EXISTS (SELECT 1 FROM CMDDOWN WHERE CD_ID = CAST(@n AS varchar(20))) SET @n = @n + 1
    SET @CD_ID = CAST(@n AS varchar(20))
END
IF EXISTS (SELECT 1 FROM CMDDOWN WHERE CD_ID = @CD_ID AND CD_CHECK = 1)
BEGIN
    SELECT 0
    RETURN
END
DELETE FROM CMDDOWNDETAIL WHERE CDD_ID = @CD_ID
IF @tmp < 0
BEGIN
    DELETE FROM CMDDOWN WHERE CD_ID = @CD_ID
    SELECT @@ROWCOUNT
    RETURN
END
IF EXISTS (SELECT 1 FROM CMDDOWN WHERE CD_ID = @CD_ID)
    UPDATE CMDDOWN SET CD_DOWNTYPE = @CD_DOWNTYPE, CD_DOWNER = @CD_DOWNER, CD_DOWNDATE = @CD_DOWNDATE, CD_NOTE = @CD_NOTE,
        CD_CHECKER = @CD_CHECKER, CD_CHECKDATE = @CD_CHECKDATE WHERE CD_ID = @CD_ID
ELSE
    INSERT INTO CMDDOWN (CD_ID, CD_DOWNTYPE, CD_DOWNER, CD_DOWNDATE, CD_NOTE, CD_CHECKER, CD_CHECKDATE, CD_CHECK)
    VALUES (@CD_ID, @CD_DOWNTYPE, @CD_DOWNER, @CD_DOWNDATE, @CD_NOTE, @CD_CHECKER, @CD_CHECKDATE, 0)
SET @d = 0
SET @list = ISNULL(@shangpinstr, '') + ','
SET @pos = CHARINDEX(',', @list)
WHILE @pos > 0
BEGIN
    SET @line = LEFT(@list, @pos - 1) + '||||||'
    SET @list = SUBSTRING(@list, @pos + 1, 5001)
    SET @pos = CHARINDEX(',', @list)
    SET @f = CHARINDEX('|', @line) SET @spdm = LEFT(@line, @f - 1) SET @line = SUBSTRING(@line, @f + 1, 300)
    IF @spdm = '' CONTINUE
    SET @f = CHARINDEX('|', @line) SET @gg1 = LEFT(@line, @f - 1) SET @line = SUBSTRING(@line, @f + 1, 300)
    SET @f = CHARINDEX('|', @line) SET @gg2 = LEFT(@line, @f - 1) SET @line = SUBSTRING(@line, @f + 1, 300)
    SET @f = CHARINDEX('|', @line) SET @qty = LEFT(@line, @f - 1) SET @line = SUBSTRING(@line, @f + 1, 300)
    SET @f = CHARINDEX('|', @line) SET @ck = LEFT(@line, @f - 1) SET @line = SUBSTRING(@line, @f + 1, 300)
    SET @f = CHARINDEX('|', @line) SET @kw = LEFT(@line, @f - 1)
    SET @d = @d + 1
    INSERT INTO CMDDOWNDETAIL (CDD_ID, CDD_DETAILID, CDD_CMDCODE, CDD_COLORCODE, CDD_SIZECODE, CDD_QTY, CDD_CKDM, CDD_KWDM)
    VALUES (@CD_ID, CAST(@d AS varchar(20)), @spdm, @gg1, @gg2, CAST(CASE WHEN @qty = '' THEN '0' ELSE @qty END AS decimal(18,2)), @ck, @kw)
END
IF @tmp = 0 SELECT @n ELSE SELECT 1
GO

-- 审核下架单：可用库存(SL-SL3)够明细数量时，从库存中减去，库存减到0的商品标为下架，返回1；
-- 单据不存在或已审核返回0，库存不足返回-1(都不改动库存)
CREATE PROCEDURE P_CMDDOWN_Audit
    @CD_ID varchar(20),
    @CD_CHECKER varchar(20)
AS
IF NOT EXISTS (SELECT 1 FROM CMDDOWN WHERE CD_ID = @CD_ID AND ISNULL(CD_CHECK, 0) = 0)
BEGIN
    SELECT 0
    RETURN
END
IF EXISTS (SELECT 1 FROM CMDDOWNDETAIL d WHERE d.CDD_ID = @CD_ID
    GROUP BY d.CDD_CKDM, d.CDD_KWDM, d.CDD_CMDCODE, d.CDD_COLORCODE, d.CDD_SIZECODE
    HAVING SUM(d.CDD_QTY) > ISNULL((SELECT SUM(ISNULL(k.SL, 0) - ISNULL(k.SL3, 0)) FROM SPKCB k WHERE k.CKDM = d.CDD_CKDM AND k.KWDM = d.CDD_KWDM
        AND k.SPDM = d.CDD_CMDCODE AND k.GG1DM = d.CDD_COLORCODE AND k.GG2DM = d.CDD_SIZECODE), 0))
BEGIN
    SELECT -1
    RETURN
END
UPDATE SPKCB SET SL = ISNULL(SL, 0) - (SELECT SUM(d.CDD_QTY) FROM CMDDOWNDETAIL d WHERE d.CDD_ID = @CD_ID AND d.CDD_CKDM = SPKCB.CKDM
    AND d.CDD_KWDM = SPKCB.KWDM AND d.CDD_CMDCODE = SPKCB.SPDM AND d.CDD_COLORCODE = SPKCB.GG1DM AND d.CDD_SIZECODE = SPKCB.GG2DM)
WHERE EXISTS (SELECT 1 FROM CMDDOWNDETAIL d WHERE d.CDD_ID = @CD_ID AND d.CDD_CKDM = SPKCB.CKDM
    AND d.CDD_KWDM = SPKCB.KWDM AND d.CDD_CMDCODE = SPKCB.SPDM AND d.CDD_COLORCODE = SPKCB.GG1DM AND d.CDD_SIZECODE = SPKCB.GG2DM)
UPDATE COMMODITY_AUTO SET CA_DOWNDATE = GETDATE(),
    CA_UP = CASE WHEN (SELECT SUM(ISNULL(SL, 0)) FROM SPKCB WHERE SPDM = CA_CODE) > 0 THEN CA_UP ELSE 0 END
WHERE CA_CODE IN (SELECT CDD_CMDCODE FROM CMDDOWNDETAIL WHERE CDD_ID = @CD_ID)
UPDATE CMDDOWN SET CD_CHECK = 1, CD_CHECKER = @CD_CHECKER, CD_CHECKDATE = GETDATE() WHERE CD_ID = @CD_ID
SELECT 1
GO

-- 上架单的上架员(代码与姓名，不重复)
CREATE PROCEDURE sp_CMDUP_GetAllUper
AS
SELECT DISTINCT CU_UPER, (SELECT USERS_NAME FROM USERS WHERE USERS_CODE = CU_UPER) AS USERS_NAME FROM CMDUP WHERE CU_UPER IS NOT NULL ORDER BY CU_UPER
GO

-- 上架单的审核员(代码与姓名，不重复)
CREATE PROCEDURE sp_CMDUP_GetAllAuditor
AS
SELECT DISTINCT CU_CHECKER, (SELECT USERS_NAME FROM USERS WHERE USERS_CODE = CU_CHECKER) AS USERS_NAME FROM CMDUP WHERE CU_CHECKER IS NOT NULL ORDER BY CU_CHECKER
GO

-- 下架单的下架员(代码与姓名，不重复)
CREATE PROCEDURE sp_CMDDOWN_GetAllDowner
AS
SELECT DISTINCT CD_DOWNER, (SELECT USERS_NAME FROM USERS WHERE USERS_CODE = CD_DOWNER) AS USERS_NAME FROM CMDDOWN WHERE CD_DOWNER IS NOT NULL ORDER BY CD_DOWNER
GO

-- 下架单的审核员(代码与姓名，不重复)
CREATE PROCEDURE sp_CMDDOWN_GetAllChecker
AS
SELECT DISTINCT CD_CHECKER, (SELECT USERS_NAME FROM USERS WHERE USERS_CODE = CD_CHECKER) AS USERS_NAME FROM CMDDOWN WHERE CD_CHECKER IS NOT NULL ORDER BY CD_CHECKER
GO

-- 下架单明细中的商品(代码与名称，不重复)
CREATE PROCEDURE sp_CMDDOWN_GetAllProductIdAndName
AS
SELECT DISTINCT d.CDD_CMDCODE AS SPDM, s.SPMC FROM CMDDOWNDETAIL d LEFT JOIN SHANGPIN s ON s.SPDM = d.CDD_CMDCODE ORDER BY d.CDD_CMDCODE
GO

-- 下架单明细中的颜色(不重复)
CREATE PROCEDURE sp_CMDDOWN_GetAllColor
AS
SELECT DISTINCT d.CDD_COLORCODE AS GGDM, g.GGMC FROM CMDDOWNDETAIL d LEFT JOIN GUIGE1 g ON g.GGDM = d.CDD_COLORCODE ORDER BY d.CDD_COLORCODE
GO

-- 下架单明细中的尺码(不重复)
CREATE PROCEDURE sp_CMDDOWN_GetAllSize
AS
SELECT DISTINCT d.CDD_SIZECODE AS GGDM, g.GGMC FROM CMDDOWNDETAIL d LEFT JOIN GUIGE2 g ON g.GGDM = d.CDD_SIZECODE ORDER BY d.CDD_SIZECODE
GO

-- 上架明细(单据的行不分颜色尺码，按商品汇总)
CREATE PROCEDURE sp_CMDUPDETAIL_GetModelWithoutColorSize
    @CUD_ID varchar(20)
AS
SELECT d.CUD_ID, d.CUD_CMDCODE, s.SPMC, SUM(ISNULL(d.CUD_QTY, 0)) AS CUD_QTY
FROM CMDUPDETAIL d LEFT JOIN SHANGPIN s ON s.SPDM = d.CUD_CMDCODE WHERE d.CUD_ID = @CUD_ID
GROUP BY d.CUD_ID, d.CUD_CMDCODE, s.SPMC ORDER BY d.CUD_CMDCODE
GO

-- 下架明细(单据的行不分颜色尺码，按商品汇总)
CREATE PROCEDURE sp_CMDDOWNDETAIL_GetModelWithoutColorSize
    @CDD_ID varchar(20)
AS
SELECT d.CDD_ID, d.CDD_CMDCODE, s.SPMC, SUM(ISNULL(d.CDD_QTY, 0)) AS CDD_QTY
FROM CMDDOWNDETAIL d LEFT JOIN SHANGPIN s ON s.SPDM = d.CDD_CMDCODE WHERE d.CDD_ID = @CDD_ID
GROUP BY d.CDD_ID, d.CDD_CMDCODE, s.SPMC ORDER BY d.CDD_CMDCODE
GO

-- 商品上架统计(分页)：已审核上架单明细按商品、颜色、尺码汇总数量；@Where 为对上架单与明细的条件片段
CREATE PROCEDURE sp_CMDUP_GetProductUpStatistics
    @startIndex int,
    @pageSize int,
    @Where varchar(2000),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM CMDUPDETAIL INNER JOIN CMDUP ON CU_ID = CUD_ID WHERE CU_CHECK = 1 ' + ISNULL(@Where, '')
    + N' GROUP BY CUD_CMDCODE, CUD_COLORCODE, CUD_SIZECODE'
SET @sql = N'SELECT @c = COUNT(*) FROM (SELECT CUD_CMDCODE' + @cond + N') t'
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY CUD_CMDCODE, CUD_COLORCODE, CUD_SIZECODE) AS RowNum,'
    + N' CUD_CMDCODE, (SELECT SPMC FROM SHANGPIN WHERE SPDM = CUD_CMDCODE) AS SPMC, CUD_COLORCODE, CUD_SIZECODE, SUM(CUD_QTY) AS QTY' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO

-- 商品下架统计(分页)：已审核下架单明细按商品、颜色、尺码汇总数量；@Where 为对下架单与明细的条件片段
CREATE PROCEDURE sp_CMDDOWN_GetProductDownStatistics
    @startIndex int,
    @pageSize int,
    @Where varchar(2000),
    @recordCount int OUTPUT
AS
DECLARE @sql nvarchar(4000), @cond nvarchar(4000)
SET @cond = N' FROM CMDDOWNDETAIL INNER JOIN CMDDOWN ON CD_ID = CDD_ID WHERE CD_CHECK = 1 ' + ISNULL(@Where, '')
    + N' GROUP BY CDD_CMDCODE, CDD_COLORCODE, CDD_SIZECODE'
SET @sql = N'SELECT @c = COUNT(*) FROM (SELECT CDD_CMDCODE' + @cond + N') t'
EXEC sp_executesql @sql, N'@c int OUTPUT', @c = @recordCount OUTPUT
SET @sql = N'SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY CDD_CMDCODE, CDD_COLORCODE, CDD_SIZECODE) AS RowNum,'
    + N' CDD_CMDCODE, (SELECT SPMC FROM SHANGPIN WHERE SPDM = CDD_CMDCODE) AS SPMC, CDD_COLORCODE, CDD_SIZECODE, SUM(CDD_QTY) AS QTY' + @cond
    + N') t WHERE RowNum BETWEEN ' + CAST(@startIndex AS nvarchar(10)) + N' AND ' + CAST(@startIndex + @pageSize - 1 AS nvarchar(10)) + N' ORDER BY RowNum'
EXEC (@sql)
GO
