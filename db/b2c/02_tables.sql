-- B2C 商城数据库：数据表
USE B2C
GO

-- ===================== 商品 =====================

-- 商品类型（服装、箱包、家居……，也用作发票内容）
CREATE TABLE GoodsType (
    TypeId      int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TypeName    nvarchar(50) NOT NULL,
    SortOrder   int NOT NULL DEFAULT 0
)
GO

-- 商品分类（树形，ParentId = 0 为顶级分类）
CREATE TABLE GoodsCategory (
    CategoryId   int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ParentId     int NOT NULL DEFAULT 0,
    CategoryName nvarchar(50) NOT NULL,
    [Level]      int NOT NULL DEFAULT 1,
    SortOrder    int NOT NULL DEFAULT 0
)
GO

-- 商品信息（同一货号 GoodsNo 的不同颜色为不同商品）
CREATE TABLE GoodsInfo (
    GoodsId          int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GoodsNo          nvarchar(50) NOT NULL,
    GoodsName        nvarchar(100) NOT NULL,
    GoodsNameExt     nvarchar(200) NOT NULL DEFAULT '',
    TypeId           int NOT NULL DEFAULT 0,
    CategoryId       int NOT NULL DEFAULT 0,
    ShopPrice        decimal(18,2) NOT NULL DEFAULT 0,
    MarketPrice      decimal(18,2) NOT NULL DEFAULT 0,
    PromotePrice     decimal(18,2) NOT NULL DEFAULT 0,
    PromoteFlag      int NOT NULL DEFAULT 0,
    PromoteStartDate datetime NULL,
    PromoteEndDate   datetime NULL,
    VipDiscountFlag  int NOT NULL DEFAULT 0,
    PresentIntegral  int NOT NULL DEFAULT 0,
    Brief            nvarchar(500) NOT NULL DEFAULT '',
    Picture1         nvarchar(200) NOT NULL DEFAULT '',
    Picture2         nvarchar(200) NOT NULL DEFAULT '',
    Picture3         nvarchar(200) NOT NULL DEFAULT '',
    OriginalPicture  nvarchar(200) NOT NULL DEFAULT '',
    GoodsNumber      int NOT NULL DEFAULT 0,
    GiftFlag         int NOT NULL DEFAULT 0,
    NewFlag          int NOT NULL DEFAULT 0,
    HotFlag          int NOT NULL DEFAULT 0,
    BestFlag         int NOT NULL DEFAULT 0,
    RecommendFlag    int NOT NULL DEFAULT 0,
    PublishFlag      int NOT NULL DEFAULT 1,
    DeleteFlag       int NOT NULL DEFAULT 0,
    PublishTime      datetime NOT NULL DEFAULT GETDATE()
)
GO

-- 商品统计（浏览、销售、评论、留言次数），每个商品一行
CREATE TABLE GoodsInfoUpdate (
    GoodsId      int NOT NULL PRIMARY KEY,
    VisitCount   int NOT NULL DEFAULT 0,
    SellCount    int NOT NULL DEFAULT 0,
    CommentCount int NOT NULL DEFAULT 0,
    MessageCount int NOT NULL DEFAULT 0
)
GO

-- 商品属性（颜色、尺码……），InputTypeId：1 单选，2 多选
CREATE TABLE GoodsAttribute (
    AttrId      int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AttrName    nvarchar(50) NOT NULL,
    InputTypeId int NOT NULL DEFAULT 1,
    SortOrder   int NOT NULL DEFAULT 0
)
GO

-- 商品属性值
CREATE TABLE GoodsAttrValue (
    AttrValueId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AttrId      int NOT NULL,
    AttrValue   nvarchar(50) NOT NULL,
    SortOrder   int NOT NULL DEFAULT 0
)
GO

-- 商品与属性值的关系
CREATE TABLE GoodsAttrRelation (
    RelationId  int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GoodsId     int NOT NULL,
    AttrValueId int NOT NULL
)
GO

-- 商品相册
CREATE TABLE GoodsAlbum (
    AlbumId         int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GoodsId         int NOT NULL,
    OriginalPicture nvarchar(200) NOT NULL,
    SortOrder       int NOT NULL DEFAULT 0
)
GO

-- 商品收藏，OOSFlag = 1：收藏时缺货或未上架（到货后提醒）
CREATE TABLE GoodsCollection (
    GCId    int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserId  int NOT NULL,
    GoodsId int NOT NULL,
    OOSFlag int NOT NULL DEFAULT 0,
    AddTime datetime NOT NULL DEFAULT GETDATE()
)
GO

-- 搜索关键字
CREATE TABLE KeywordSearch (
    KeywordId      int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Keyword        nvarchar(50) NOT NULL,
    SearchCount    int NOT NULL DEFAULT 1,
    LastSearchTime datetime NOT NULL DEFAULT GETDATE()
)
GO

-- 会员浏览商品记录
CREATE TABLE UserVisitGoods (
    VisitId   int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserId    int NOT NULL,
    GoodsId   int NOT NULL,
    VisitTime datetime NOT NULL DEFAULT GETDATE()
)
GO

-- ===================== 促销活动 =====================

-- 活动范围：1 全部商品，2 指定商品（ActivityGoods）
CREATE TABLE ActivityRange (
    RangeId   int NOT NULL PRIMARY KEY,
    RangeName nvarchar(50) NOT NULL
)
GO

-- 优惠方式：1 折扣（FavourData 为百分比），2 减价（FavourData 为金额），3 赠品（FavourData 为每件赠送数量）
CREATE TABLE ActivityFavourType (
    FavourTypeId   int NOT NULL PRIMARY KEY,
    FavourTypeName nvarchar(50) NOT NULL
)
GO

-- 促销活动，UserRankId = 0 表示所有会员及游客
CREATE TABLE ActivityInfo (
    ActivityId   int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ActivityName nvarchar(100) NOT NULL,
    UserRankId   int NOT NULL DEFAULT 0,
    RangeId      int NOT NULL DEFAULT 1,
    FavourTypeId int NOT NULL,
    FavourData   nvarchar(50) NOT NULL DEFAULT '',
    StartTime    datetime NOT NULL,
    EndTime      datetime NOT NULL
)
GO

-- 参与活动的商品（RangeId = 2）
CREATE TABLE ActivityGoods (
    ActivityGoodsId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ActivityId      int NOT NULL,
    GoodsId         int NOT NULL
)
GO

-- 活动赠品（FavourTypeId = 3）
CREATE TABLE ActivityGift (
    ActivityGiftId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ActivityId     int NOT NULL,
    GoodsId        int NOT NULL
)
GO

-- ===================== 文章 =====================

CREATE TABLE ArticleType (
    TypeId   int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TypeName nvarchar(50) NOT NULL
)
GO

CREATE TABLE ArticleInfo (
    ArticleId      int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Title          nvarchar(100) NOT NULL,
    Brief          nvarchar(500) NOT NULL DEFAULT '',
    TypeId         int NOT NULL,
    LinkUrl        nvarchar(200) NOT NULL DEFAULT '',
    Email          nvarchar(100) NOT NULL DEFAULT '',
    Author         nvarchar(50) NOT NULL DEFAULT '',
    ArticleContent nvarchar(max) NOT NULL DEFAULT '',
    ShowFlag       int NOT NULL DEFAULT 1,
    ViewCount      int NOT NULL DEFAULT 0,
    AddTime        datetime NOT NULL DEFAULT GETDATE(),
    PublishTime    datetime NOT NULL DEFAULT GETDATE()
)
GO

-- ===================== 地区 =====================

CREATE TABLE Country (
    CountryId   int NOT NULL PRIMARY KEY,
    CountryName nvarchar(50) NOT NULL,
    SortOrder   int NOT NULL DEFAULT 0
)
GO

CREATE TABLE Province (
    ProvinceId   int NOT NULL PRIMARY KEY,
    CountryId    int NOT NULL,
    ProvinceName nvarchar(50) NOT NULL,
    SortOrder    int NOT NULL DEFAULT 0
)
GO

CREATE TABLE City (
    CityId     int NOT NULL PRIMARY KEY,
    ProvinceId int NOT NULL,
    CityName   nvarchar(50) NOT NULL,
    SortOrder  int NOT NULL DEFAULT 0
)
GO

CREATE TABLE Region (
    RegionId   int NOT NULL PRIMARY KEY,
    CityId     int NOT NULL,
    RegionName nvarchar(50) NOT NULL,
    SortOrder  int NOT NULL DEFAULT 0
)
GO

CREATE TABLE PostalCode (
    PostalCodeId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PostalCodeNo nvarchar(10) NOT NULL,
    RegionId     int NOT NULL
)
GO

-- ===================== 会员 =====================

-- 会员等级，Discount 为会员折扣百分比（100 为不打折）
CREATE TABLE UserRank (
    RankId   int NOT NULL PRIMARY KEY,
    RankName nvarchar(50) NOT NULL,
    Discount int NOT NULL DEFAULT 100
)
GO

CREATE TABLE UserInterest (
    InterestId   int NOT NULL PRIMARY KEY,
    InterestName nvarchar(50) NOT NULL
)
GO

CREATE TABLE UserIncome (
    IncomeId   int NOT NULL PRIMARY KEY,
    IncomeName nvarchar(50) NOT NULL
)
GO

CREATE TABLE UserVocation (
    VocationId   int NOT NULL PRIMARY KEY,
    VocationName nvarchar(50) NOT NULL
)
GO

-- 会员信息，Password 为 32 位 MD5，ActivationFlag = 1 表示已激活
CREATE TABLE UserInfo (
    UserId         int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserName       nvarchar(50) NOT NULL,
    Email          nvarchar(100) NOT NULL,
    Password       nvarchar(50) NOT NULL,
    NickName       nvarchar(50) NOT NULL DEFAULT '',
    RealName       nvarchar(50) NOT NULL DEFAULT '',
    IdentityCard   nvarchar(20) NOT NULL DEFAULT '',
    Sex            nvarchar(2) NOT NULL DEFAULT '',
    Birthday       datetime NULL,
    CountryId      int NOT NULL DEFAULT 0,
    ProvinceId     int NOT NULL DEFAULT 0,
    CityId         int NOT NULL DEFAULT 0,
    RegionId       int NOT NULL DEFAULT 0,
    PostalCode     nvarchar(10) NOT NULL DEFAULT '',
    Address        nvarchar(200) NOT NULL DEFAULT '',
    Msn            nvarchar(100) NOT NULL DEFAULT '',
    QQ             nvarchar(20) NOT NULL DEFAULT '',
    MobilePhone    nvarchar(20) NOT NULL DEFAULT '',
    Tel            nvarchar(30) NOT NULL DEFAULT '',
    IncomeId       int NOT NULL DEFAULT 0,
    VocationId     int NOT NULL DEFAULT 0,
    Intro          nvarchar(500) NOT NULL DEFAULT '',
    Integral       int NOT NULL DEFAULT 0,
    RankId         int NOT NULL DEFAULT 1,
    Recommender    nvarchar(50) NOT NULL DEFAULT '',
    ActivationCode int NOT NULL DEFAULT 0,
    ActivationFlag int NOT NULL DEFAULT 0,
    RegTime        datetime NOT NULL DEFAULT GETDATE(),
    LastLoginTime  datetime NULL,
    LastLoginIP    nvarchar(50) NOT NULL DEFAULT '',
    LoginCount     int NOT NULL DEFAULT 0
)
GO

CREATE TABLE UserInterestRelation (
    UserId     int NOT NULL,
    InterestId int NOT NULL,
    PRIMARY KEY (UserId, InterestId)
)
GO

-- 收货地址，DefaultFlag = 1 为默认地址
CREATE TABLE UserReceivingAddress (
    ReceivingAddressId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserId             int NOT NULL,
    FullName           nvarchar(50) NOT NULL,
    CountryId          int NOT NULL DEFAULT 0,
    ProvinceId         int NOT NULL DEFAULT 0,
    CityId             int NOT NULL DEFAULT 0,
    RegionId           int NOT NULL DEFAULT 0,
    PostalCode         nvarchar(10) NOT NULL DEFAULT '',
    Address            nvarchar(200) NOT NULL,
    Tel                nvarchar(30) NOT NULL DEFAULT '',
    MobilePhone        nvarchar(20) NOT NULL DEFAULT '',
    Email              nvarchar(100) NOT NULL DEFAULT '',
    DefaultFlag        int NOT NULL DEFAULT 0
)
GO

-- 商品评论，Rank 1-5
CREATE TABLE UserComment (
    CommentId      int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserId         int NOT NULL,
    GoodsId        int NOT NULL,
    Rank           int NOT NULL DEFAULT 3,
    UserIP         nvarchar(50) NOT NULL DEFAULT '',
    Title          nvarchar(100) NOT NULL DEFAULT '',
    CommentContent nvarchar(1000) NOT NULL,
    ShowFlag       int NOT NULL DEFAULT 1,
    AddTime        datetime NOT NULL DEFAULT GETDATE()
)
GO

-- 商品留言（咨询）及回复
CREATE TABLE UserMessage (
    MessageId      int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UserId         int NOT NULL,
    GoodsId        int NOT NULL,
    Title          nvarchar(100) NOT NULL,
    MessageContent nvarchar(1000) NOT NULL,
    UserIP         nvarchar(50) NOT NULL DEFAULT '',
    ShowFlag       int NOT NULL DEFAULT 1,
    BackContent    nvarchar(1000) NOT NULL DEFAULT '',
    AddTime        datetime NOT NULL DEFAULT GETDATE()
)
GO

-- ===================== 订单 =====================

-- 订单状态：1 已取消，2 待发货（货到付款），3 已发货（货到付款），4 已付款，5 已退货，6 待付款，7 已发货，8 已完成
CREATE TABLE OrderStatus (
    StatusId   int NOT NULL PRIMARY KEY,
    StatusName nvarchar(50) NOT NULL,
    Des        nvarchar(200) NOT NULL DEFAULT ''
)
GO

-- 支付方式（4 为货到付款）
CREATE TABLE OrderPayment (
    PaymentId   int NOT NULL PRIMARY KEY,
    PaymentName nvarchar(50) NOT NULL,
    Des         nvarchar(200) NOT NULL DEFAULT ''
)
GO

-- 配送方式（2 为区内当天送达，需选送货时间）
CREATE TABLE OrderShipping (
    ShippingId   int NOT NULL PRIMARY KEY,
    ShippingName nvarchar(50) NOT NULL,
    Des          nvarchar(200) NOT NULL DEFAULT ''
)
GO

-- 送货时间
CREATE TABLE OrderArriveTime (
    ArriveTimeId   int NOT NULL PRIMARY KEY,
    ArriveTimeNote nvarchar(100) NOT NULL
)
GO

-- 订单
CREATE TABLE OrderInfo (
    OrderId            int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    OrderNo            nvarchar(20) NOT NULL,
    UserId             int NOT NULL,
    ReceiverName       nvarchar(50) NOT NULL,
    CountryId          int NOT NULL DEFAULT 0,
    ProvinceId         int NOT NULL DEFAULT 0,
    CityId             int NOT NULL DEFAULT 0,
    RegionId           int NOT NULL DEFAULT 0,
    ReceiverAddress    nvarchar(200) NOT NULL,
    ReceiverPostalCode nvarchar(10) NOT NULL DEFAULT '',
    ReceiverTel        nvarchar(30) NOT NULL DEFAULT '',
    ReceiverMobile     nvarchar(20) NOT NULL DEFAULT '',
    ShippingId         int NOT NULL,
    PaymentId          int NOT NULL,
    ArriveTimeId       int NOT NULL DEFAULT 0,
    GoodsNumber        int NOT NULL DEFAULT 0,
    GoodsAmount        decimal(18,2) NOT NULL DEFAULT 0,
    FactAmount         decimal(18,2) NOT NULL DEFAULT 0,
    PresentAmount      decimal(18,2) NOT NULL DEFAULT 0,
    PresentIntegral    int NOT NULL DEFAULT 0,
    OrderStatus        int NOT NULL,
    Des                nvarchar(500) NOT NULL DEFAULT '',
    OrderTime          datetime NOT NULL DEFAULT GETDATE(),
    PayTime            datetime NULL,
    UpdateTime         datetime NOT NULL DEFAULT GETDATE()
)
GO

-- 订单商品
CREATE TABLE OrderGoodsInfo (
    OrderGoodsId    int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    OrderId         int NOT NULL,
    OrderNo         nvarchar(20) NOT NULL,
    UserId          int NOT NULL,
    GoodsId         int NOT NULL,
    OrderTime       datetime NOT NULL DEFAULT GETDATE(),
    PresentIntegral int NOT NULL DEFAULT 0,
    GoodsNumber     int NOT NULL,
    GoodsPrice      decimal(18,2) NOT NULL,
    MarketPrice     decimal(18,2) NOT NULL DEFAULT 0,
    ShopPrice       decimal(18,2) NOT NULL DEFAULT 0,
    PromotePrice    decimal(18,2) NOT NULL DEFAULT 0,
    VipDiscount     int NOT NULL DEFAULT 0,
    FavourPrice     decimal(18,2) NOT NULL DEFAULT 0,
    GiftFlag        int NOT NULL DEFAULT 0,
    Amount          decimal(18,2) NOT NULL,
    GoodsAttrDes    nvarchar(200) NOT NULL DEFAULT '',
    GoodsIdentity   nvarchar(200) NOT NULL DEFAULT ''
)
GO

-- 订单发票，GoodsTypeId 为发票内容
CREATE TABLE OrderInvoice (
    InvoiceId   int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    OrderId     int NOT NULL,
    InvoiceName nvarchar(100) NOT NULL,
    GoodsTypeId int NOT NULL
)
GO

-- 订单状态变更记录
CREATE TABLE OrderStatusHistory (
    HistoryId   int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    OrderId     int NOT NULL,
    OrderStatus int NOT NULL,
    AddTime     datetime NOT NULL DEFAULT GETDATE()
)
GO

-- 收货反馈
CREATE TABLE OrderReceivingFeedback (
    FeedbackId    int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    OrderId       int NOT NULL,
    OrderNo       nvarchar(20) NOT NULL,
    UserId        int NOT NULL,
    ReceivingTime datetime NOT NULL,
    BackMessage   nvarchar(500) NOT NULL,
    AddTime       datetime NOT NULL DEFAULT GETDATE()
)
GO

-- 满额赠送金额：订单金额在 MinAmount 与 MaxAmount 之间时赠送 PresentAmountNum
CREATE TABLE PresentAmount (
    PresentAmountId  int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MinAmount        decimal(18,2) NOT NULL,
    MaxAmount        decimal(18,2) NOT NULL,
    PresentAmountNum decimal(18,2) NOT NULL,
    enabled          int NOT NULL DEFAULT 1
)
GO

-- 计数器（SetId 1：订单编号）
CREATE TABLE SetCounter (
    SetId     int NOT NULL PRIMARY KEY,
    SetName   nvarchar(50) NOT NULL,
    SetLength int NOT NULL DEFAULT 0
)
GO
