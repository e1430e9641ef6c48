-- 商城(ERP)数据库：参数与通用格式不同的存储过程
USE shop
GO

-- 关联商品：@PLikeIDList 为逗号分隔的关联商品代码，每个代码增加一行
CREATE PROCEDURE sp_COMMODITY_LINK_ADD
    @ProductID varchar(20),
    @PLikeIDList varchar(500)
AS
DECLARE @List varchar(501), @Pos int
SET @List = @PLikeIDList + ','
SET @Pos = CHARINDEX(',', @List)
WHILE @Pos > 0
BEGIN
    IF @Pos > 1
        INSERT INTO COMMODITY_LINK (ProductID, PLikeID, AddTime) VALUES (@ProductID, LEFT(@List, @Pos - 1), GETDATE())
    SET @List = SUBSTRING(@List, @Pos + 1, 501)
    SET @Pos = CHARINDEX(',', @List)
END
GO

-- 购物袋：删除一行，@Result 返回删除的行数
CREATE PROCEDURE sp_BUYPOCKETDETAIL_Delete
    @ID int,
    @Result varchar(8000) OUTPUT
AS
DELETE FROM BUYPOCKETDETAIL WHERE BPD_ID = @ID
SET @Result = CAST(@@ROWCOUNT AS varchar(10))
GO

-- 购物袋：修改各行数量。@UpList 的格式代码中看不出(没有调用方)，取最直接的做法："行号,数量;行号,数量;..."，
-- 按新数量重算原价金额与实价金额；@Result 返回修改的行数
CREATE PROCEDURE sp_BUYPOCKETDETAIL_Update
    @UpList varchar(8000),
    @Result varchar(8000) OUTPUT
AS
DECLARE @List varchar(8000), @Item varchar(100), @Pos int, @Comma int, @Rows int, @Qty decimal(18,2)
SET @List = @UpList + ';'
SET @Rows = 0
SET @Pos = CHARINDEX(';', @List)
WHILE @Pos > 0
BEGIN
    SET @Item = LEFT(@List, @Pos - 1)
    SET @Comma = CHARINDEX(',', @Item)
    IF @Comma > 1
    BEGIN
        SET @Qty = CAST(SUBSTRING(@Item, @Comma + 1, 100) AS decimal(18,2))
        UPDATE BUYPOCKETDETAIL SET BPD_QTY = @Qty, BPD_SAMT = BPD_SPRICE * @Qty, BPD_AAMT = BPD_APRICE * @Qty
        WHERE BPD_ID = CAST(LEFT(@Item, @Comma - 1) AS int)
        SET @Rows = @Rows + @@ROWCOUNT
    END
    SET @List = SUBSTRING(@List, @Pos + 1, 8000)
    SET @Pos = CHARINDEX(';', @List)
END
SET @Result = CAST(@Rows AS varchar(10))
GO

-- 会员卡：按顾客代码取一张
CREATE PROCEDURE sp_V_VIPSET_GetModelByGKDM
    @GKDM varchar(20)
AS
SELECT DM, MC, ZJF, GKDM, XLDM, KLDM, LBDM, QDDM, QYDM, CKDM, BZ, QYBJ, TYBJ, QYRQ, JDRQ, XGRQ, TYRQ, ZK, TZBJ, TZJE,
    BYZD1, BYZD2, BYZD3, BYZD4, BYZD5, BYZD6, BYZD7, BYZD8, BYZD9, BYZD10, BYZD11, BYZD12, BYZD13, BYZD14, BYZD15,
    ZK2, ZK_LIMIT, VERSION, XFJE, XFSL, QYJF, JFJE, DQJF
FROM V_VIPSET WHERE GKDM = @GKDM
GO
