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

-- 会员卡：按顾客代码取一张
CREATE PROCEDURE sp_V_VIPSET_GetModelByGKDM
    @GKDM varchar(20)
AS
SELECT DM, MC, ZJF, GKDM, XLDM, KLDM, LBDM, QDDM, QYDM, CKDM, BZ, QYBJ, TYBJ, QYRQ, JDRQ, XGRQ, TYRQ, ZK, TZBJ, TZJE,
    BYZD1, BYZD2, BYZD3, BYZD4, BYZD5, BYZD6, BYZD7, BYZD8, BYZD9, BYZD10, BYZD11, BYZD12, BYZD13, BYZD14, BYZD15,
    ZK2, ZK_LIMIT, VERSION, XFJE, XFSL, QYJF, JFJE, DQJF
FROM V_VIPSET WHERE GKDM = @GKDM
GO
