-- B2C 商城数据库：函数与视图
USE B2C
GO

-- 取得某分类下的所有子分类（逐层向下），@IsContainSelf = 1 时包含该分类本身
CREATE FUNCTION dbo.GetAllChildCategory (@ParentId int, @IsContainSelf int)
RETURNS @Child TABLE (CategoryId int NOT NULL, Depth int NOT NULL)
AS
BEGIN
    DECLARE @Depth int
    SET @Depth = 0
    IF @IsContainSelf = 1
        INSERT INTO @Child (CategoryId, Depth) SELECT CategoryId, 0 FROM GoodsCategory WHERE CategoryId = @ParentId
    INSERT INTO @Child (CategoryId, Depth) SELECT CategoryId, 1 FROM GoodsCategory WHERE ParentId = @ParentId
    WHILE EXISTS (SELECT 1 FROM @Child WHERE Depth = @Depth + 1)
    BEGIN
        SET @Depth = @Depth + 1
        INSERT INTO @Child (CategoryId, Depth)
            SELECT G.CategoryId, @Depth + 1 FROM GoodsCategory G INNER JOIN @Child C ON G.ParentId = C.CategoryId
            WHERE C.Depth = @Depth
    END
    RETURN
END
GO

-- 商品属性关系视图：商品的属性值及属性名
CREATE VIEW GoodsAttrRelationV
AS
SELECT R.RelationId, R.GoodsId, A.AttrId, A.AttrName, A.InputTypeId, V.AttrValueId, V.AttrValue, V.SortOrder
FROM GoodsAttrRelation R
    INNER JOIN GoodsAttrValue V ON R.AttrValueId = V.AttrValueId
    INNER JOIN GoodsAttribute A ON V.AttrId = A.AttrId
GO
