-- Stand-in for Microsoft SQL Server: demo database of the example run (example/run.sh), not part of the project's own data.
CREATE DATABASE demo
GO
USE demo
GO
CREATE TABLE Goods (
    GoodsId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GoodsName varchar(50) NOT NULL,
    Title nvarchar(100) NULL,
    Price decimal(18, 2) NOT NULL DEFAULT 0,
    OnSale bit NOT NULL DEFAULT 1,
    AddTime datetime NOT NULL DEFAULT getdate()
)
GO
CREATE PROCEDURE Goods_ADD
    @GoodsId int OUTPUT,
    @GoodsName varchar(50),
    @Title nvarchar(100),
    @Price decimal(18, 2)
AS
    INSERT INTO Goods (GoodsName, Title, Price) VALUES (@GoodsName, @Title, @Price)
    SET @GoodsId = @@IDENTITY
GO
CREATE PROCEDURE Goods_Exists
    @GoodsName varchar(50)
AS
    DECLARE @n int
    SELECT @n = count(1) FROM Goods WHERE GoodsName = @GoodsName
    IF @n = 0
        RETURN 0
    ELSE
        RETURN 1
GO
