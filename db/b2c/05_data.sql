-- B2C 商城数据库：基础数据
USE B2C
GO

-- ===================== 基础数据（网站运行所需） =====================

INSERT INTO OrderStatus (StatusId, StatusName, Des) VALUES
    (1, N'已取消', N'订单已取消'),
    (2, N'待发货', N'货到付款订单，等待发货'),
    (3, N'已发货', N'货到付款订单已发货，请注意查收'),
    (4, N'已付款', N'订单已付款，等待发货'),
    (5, N'已退货', N'订单商品已退回'),
    (6, N'待付款', N'订单已提交，等待付款'),
    (7, N'已发货', N'订单已发货，请注意查收'),
    (8, N'已完成', N'已确认收货，订单完成')
GO

INSERT INTO OrderPayment (PaymentId, PaymentName, Des) VALUES
    (1, N'支付宝', N'通过支付宝在线支付'),
    (2, N'网上银行', N'通过网上银行在线支付'),
    (3, N'银行汇款', N'通过银行柜台或转账汇款'),
    (4, N'货到付款', N'送货上门后付款')
GO

INSERT INTO OrderShipping (ShippingId, ShippingName, Des) VALUES
    (1, N'普通快递', N'全国送货，3-5天送达'),
    (2, N'区内当天送达', N'市区内当天送达，可选择送货时间'),
    (3, N'EMS', N'邮政特快专递，全国送货')
GO

INSERT INTO OrderArriveTime (ArriveTimeId, ArriveTimeNote) VALUES
    (1, N'上午 9:00-12:00'),
    (2, N'下午 13:00-18:00'),
    (3, N'晚上 18:00-21:00')
GO

INSERT INTO UserRank (RankId, RankName, Discount) VALUES
    (1, N'普通会员', 100),
    (2, N'银卡会员', 95),
    (3, N'金卡会员', 90),
    (4, N'钻石会员', 85)
GO

INSERT INTO UserIncome (IncomeId, IncomeName) VALUES
    (1, N'1000元以下'), (2, N'1000-3000元'), (3, N'3000-5000元'), (4, N'5000-10000元'), (5, N'10000元以上')
GO

INSERT INTO UserVocation (VocationId, VocationName) VALUES
    (1, N'学生'), (2, N'公司职员'), (3, N'公务员'), (4, N'教师'), (5, N'医生'), (6, N'自由职业'), (7, N'其他')
GO

INSERT INTO UserInterest (InterestId, InterestName) VALUES
    (1, N'时尚'), (2, N'旅游'), (3, N'运动'), (4, N'音乐'), (5, N'阅读'), (6, N'美食')
GO

INSERT INTO GoodsType (TypeName, SortOrder) VALUES
    (N'鞋靴', 1), (N'服装', 2), (N'箱包', 3), (N'配饰', 4), (N'家居', 5), (N'其他', 6)
GO

INSERT INTO Country (CountryId, CountryName, SortOrder) VALUES (1, N'中国', 1)
GO

INSERT INTO Province (ProvinceId, CountryId, ProvinceName, SortOrder) VALUES
    (1, 1, N'上海市', 1), (2, 1, N'北京市', 2), (3, 1, N'广东省', 3)
GO

INSERT INTO City (CityId, ProvinceId, CityName, SortOrder) VALUES
    (1, 1, N'上海市', 1), (2, 2, N'北京市', 1), (3, 3, N'广州市', 1), (4, 3, N'深圳市', 2)
GO

INSERT INTO Region (RegionId, CityId, RegionName, SortOrder) VALUES
    (1, 1, N'黄浦区', 1), (2, 1, N'徐汇区', 2), (3, 1, N'浦东新区', 3),
    (4, 2, N'东城区', 1), (5, 2, N'海淀区', 2),
    (6, 3, N'天河区', 1), (7, 3, N'越秀区', 2),
    (8, 4, N'福田区', 1), (9, 4, N'南山区', 2)
GO

INSERT INTO PostalCode (PostalCodeNo, RegionId) VALUES
    ('200001', 1), ('200030', 2), ('200120', 3), ('100010', 4), ('100080', 5),
    ('510630', 6), ('510030', 7), ('518033', 8), ('518052', 9)
GO

INSERT INTO ActivityRange (RangeId, RangeName) VALUES (1, N'全部商品'), (2, N'指定商品')
GO

INSERT INTO ActivityFavourType (FavourTypeId, FavourTypeName) VALUES (1, N'折扣'), (2, N'减价'), (3, N'赠品')
GO

INSERT INTO ArticleType (TypeName) VALUES (N'海上课堂'), (N'商城公告')
GO

-- 计数器：订单编号从 100001 开始
INSERT INTO SetCounter (SetId, SetName, SetLength) VALUES (1, N'订单编号', 100000)
GO

-- ===================== 示例数据（演示用，正式上线前删除） =====================

-- 示例满额赠送
INSERT INTO PresentAmount (MinAmount, MaxAmount, PresentAmountNum, enabled) VALUES
    (200, 499.99, 10, 1), (500, 999.99, 30, 1), (1000, 99999999, 80, 1)
GO

-- 示例分类：1 女装，2 男装，3 箱包，4 家居
INSERT INTO GoodsCategory (ParentId, CategoryName, [Level], SortOrder) VALUES
    (0, N'女装', 1, 1), (0, N'男装', 1, 2), (0, N'箱包', 1, 3), (0, N'家居', 1, 4),
    (1, N'连衣裙', 2, 1), (1, N'T恤', 2, 2), (2, N'衬衫', 2, 1), (2, N'休闲裤', 2, 2),
    (3, N'女包', 2, 1), (3, N'旅行箱', 2, 2), (4, N'床上用品', 2, 1)
GO

-- 示例商品（第 9 个为赠品）
INSERT INTO GoodsInfo (GoodsNo, GoodsName, GoodsNameExt, TypeId, CategoryId, ShopPrice, MarketPrice, PromotePrice, PromoteFlag,
    PromoteStartDate, PromoteEndDate, VipDiscountFlag, PresentIntegral, Brief, Picture1, Picture2, Picture3, OriginalPicture,
    GoodsNumber, GiftFlag, NewFlag, HotFlag, BestFlag, RecommendFlag) VALUES
    ('A1001', N'碎花雪纺连衣裙', N'春夏新款 修身显瘦', 2, 5, 199.00, 299.00, 159.00, 1, '2009-01-01', '2099-12-31', 1, 20, N'轻薄雪纺面料，清新碎花图案。',
        '/UploadFiles/Goods/Small/A1001.jpg', '/UploadFiles/Goods/Middle/A1001.jpg', '/UploadFiles/Goods/Original/A1001.jpg', '/UploadFiles/Goods/Original/A1001.jpg', 50, 0, 1, 1, 1, 1),
    ('A1001', N'碎花雪纺连衣裙', N'春夏新款 修身显瘦 蓝色', 2, 5, 199.00, 299.00, 0, 0, NULL, NULL, 1, 20, N'轻薄雪纺面料，清新碎花图案。',
        '/UploadFiles/Goods/Small/A1001B.jpg', '/UploadFiles/Goods/Middle/A1001B.jpg', '/UploadFiles/Goods/Original/A1001B.jpg', '/UploadFiles/Goods/Original/A1001B.jpg', 30, 0, 1, 0, 0, 1),
    ('A1002', N'纯棉圆领T恤', N'女款 多色可选', 2, 6, 79.00, 120.00, 0, 0, NULL, NULL, 1, 8, N'100%纯棉，透气舒适。',
        '/UploadFiles/Goods/Small/A1002.jpg', '/UploadFiles/Goods/Middle/A1002.jpg', '/UploadFiles/Goods/Original/A1002.jpg', '/UploadFiles/Goods/Original/A1002.jpg', 100, 0, 1, 1, 0, 1),
    ('B2001', N'商务长袖衬衫', N'男款 免烫', 2, 7, 259.00, 399.00, 0, 0, NULL, NULL, 1, 25, N'免烫面料，商务休闲两相宜。',
        '/UploadFiles/Goods/Small/B2001.jpg', '/UploadFiles/Goods/Middle/B2001.jpg', '/UploadFiles/Goods/Original/B2001.jpg', '/UploadFiles/Goods/Original/B2001.jpg', 40, 0, 0, 1, 1, 1),
    ('B2002', N'休闲直筒裤', N'男款 弹力', 2, 8, 189.00, 259.00, 169.00, 1, '2009-01-01', '2099-12-31', 0, 18, N'弹力棉质面料，直筒版型。',
        '/UploadFiles/Goods/Small/B2002.jpg', '/UploadFiles/Goods/Middle/B2002.jpg', '/UploadFiles/Goods/Original/B2002.jpg', '/UploadFiles/Goods/Original/B2002.jpg', 0, 0, 0, 0, 1, 0),
    ('C3001', N'真皮手提包', N'女款 简约', 3, 9, 599.00, 899.00, 0, 0, NULL, NULL, 1, 60, N'头层牛皮，大容量。',
        '/UploadFiles/Goods/Small/C3001.jpg', '/UploadFiles/Goods/Middle/C3001.jpg', '/UploadFiles/Goods/Original/C3001.jpg', '/UploadFiles/Goods/Original/C3001.jpg', 20, 0, 1, 1, 1, 1),
    ('C3002', N'万向轮拉杆箱', N'24寸 静音', 3, 10, 459.00, 699.00, 399.00, 1, '2009-01-01', '2099-12-31', 0, 45, N'ABS+PC材质，轻便耐用。',
        '/UploadFiles/Goods/Small/C3002.jpg', '/UploadFiles/Goods/Middle/C3002.jpg', '/UploadFiles/Goods/Original/C3002.jpg', '/UploadFiles/Goods/Original/C3002.jpg', 15, 0, 0, 1, 0, 1),
    ('D4001', N'纯棉四件套', N'1.8米床 印花', 5, 11, 299.00, 459.00, 0, 0, NULL, NULL, 1, 30, N'全棉斜纹，柔软亲肤。',
        '/UploadFiles/Goods/Small/D4001.jpg', '/UploadFiles/Goods/Middle/D4001.jpg', '/UploadFiles/Goods/Original/D4001.jpg', '/UploadFiles/Goods/Original/D4001.jpg', 25, 0, 1, 0, 1, 1),
    ('G9001', N'旅行收纳袋', N'赠品', 6, 10, 0, 39.00, 0, 0, NULL, NULL, 0, 0, N'活动赠品。',
        '/UploadFiles/Goods/Small/G9001.jpg', '/UploadFiles/Goods/Middle/G9001.jpg', '/UploadFiles/Goods/Original/G9001.jpg', '/UploadFiles/Goods/Original/G9001.jpg', 200, 1, 0, 0, 0, 0)
GO

INSERT INTO GoodsInfoUpdate (GoodsId, VisitCount, SellCount, CommentCount, MessageCount)
    SELECT GoodsId, 0, 0, 0, 0 FROM GoodsInfo
GO

INSERT INTO GoodsAlbum (GoodsId, OriginalPicture, SortOrder) VALUES
    (1, '/UploadFiles/Goods/Original/A1001.jpg', 1), (1, '/UploadFiles/Goods/Original/A1001_2.jpg', 2),
    (6, '/UploadFiles/Goods/Original/C3001.jpg', 1), (6, '/UploadFiles/Goods/Original/C3001_2.jpg', 2)
GO

INSERT INTO GoodsAttribute (AttrName, InputTypeId, SortOrder) VALUES (N'颜色', 1, 1), (N'尺码', 4, 2)
GO

INSERT INTO GoodsAttrValue (AttrId, AttrValue, SortOrder) VALUES
    (1, N'黑色', 1), (1, N'白色', 2), (1, N'红色', 3), (2, 'S', 1), (2, 'M', 2), (2, 'L', 3), (2, 'XL', 4)
GO

INSERT INTO GoodsAttrRelation (GoodsId, AttrValueId) VALUES
    (1, 4), (1, 5), (1, 6), (2, 4), (2, 5), (2, 6),
    (3, 1), (3, 2), (3, 3), (3, 4), (3, 5), (3, 6), (3, 7),
    (4, 5), (4, 6), (4, 7), (5, 5), (5, 6), (5, 7)
GO

-- 示例活动：1 女装连衣裙九折，2 箱包买一送一收纳袋
INSERT INTO ActivityInfo (ActivityName, UserRankId, RangeId, FavourTypeId, FavourData, StartTime, EndTime) VALUES
    (N'春季连衣裙九折', 0, 2, 1, '90', '2009-01-01', '2099-12-31'),
    (N'买箱包送收纳袋', 0, 2, 3, '1', '2009-01-01', '2099-12-31')
GO

INSERT INTO ActivityGoods (ActivityId, GoodsId) VALUES (1, 1), (1, 2), (2, 6), (2, 7)
GO

INSERT INTO ActivityGift (ActivityId, GoodsId) VALUES (2, 9)
GO

-- 示例文章
INSERT INTO ArticleInfo (Title, Brief, TypeId, LinkUrl, Email, Author, ArticleContent, ShowFlag, ViewCount, AddTime, PublishTime) VALUES
    (N'春夏连衣裙怎么挑', N'根据身材选择合适的连衣裙款式。', 1, '', 'service@lanlenex.com', N'海尚网',
     N'<p>梨形身材适合A字裙，苹果形身材适合高腰款，直筒身材可选择收腰设计。</p>', 1, 0, '2009-03-01', '2009-03-01')
GO

-- 示例会员：demo@lanlenex.com，密码 123456（已激活）
INSERT INTO UserInfo (UserName, Email, Password, NickName, RealName, ActivationCode, ActivationFlag, RankId, Integral) VALUES
    ('demo', 'demo@lanlenex.com', 'E10ADC3949BA59ABBE56E057F20F883E', N'演示', N'张三', 100000, 1, 1, 0)
GO

-- 示例订单：演示会员已发货的订单(可确认收货)
INSERT INTO OrderInfo (OrderNo, UserId, ReceiverName, ReceiverAddress, ShippingId, PaymentId, GoodsNumber, GoodsAmount, FactAmount, OrderStatus)
    VALUES ('100000', 1, N'张三', N'漕溪北路1号', 1, 1, 1, 99, 99, 7)
INSERT INTO OrderGoodsInfo (OrderId, OrderNo, UserId, GoodsId, GoodsNumber, GoodsPrice, ShopPrice, Amount)
    VALUES (1, '100000', 1, 3, 1, 99, 99, 99)
GO
