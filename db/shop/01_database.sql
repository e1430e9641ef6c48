-- 商城(ERP)数据库
CREATE DATABASE shop
GO
USE shop
GO
