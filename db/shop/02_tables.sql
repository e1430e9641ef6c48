-- 商城(ERP)数据库：数据表
-- 列名、类型和长度取自数据访问层各类的参数与读取的列；V_* 也建为表
USE shop
GO

CREATE TABLE Area (
    CityId char(6) NULL,
    AreaId char(6) NOT NULL,
    AreaName varchar(50) NULL,
    IsDel char(1) NULL,
    PRIMARY KEY (AreaId)
)
GO

CREATE TABLE AUTOPROP1 (
    AP1_CODE varchar(20) NOT NULL,
    AP1_NAME varchar(100) NULL,
    AP1_NOTE varchar(200) NULL,
    AP1_FIELD1 varchar(20) NULL,
    AP1_FIELD2 varchar(20) NULL,
    PRIMARY KEY (AP1_CODE)
)
GO

CREATE TABLE AUTOPROP2 (
    AP2_CODE varchar(20) NOT NULL,
    AP2_NAME varchar(100) NULL,
    AP2_NOTE varchar(200) NULL,
    AP2_FIELD1 varchar(20) NULL,
    AP2_FIELD2 varchar(20) NULL,
    PRIMARY KEY (AP2_CODE)
)
GO

CREATE TABLE AUTOPROP3 (
    AP3_CODE varchar(20) NOT NULL,
    AP3_NAME varchar(100) NULL,
    AP3_NOTE varchar(200) NULL,
    AP3_FIELD1 varchar(20) NULL,
    AP3_FIELD2 varchar(20) NULL,
    SX_MC varchar(50) NULL,
    PRIMARY KEY (AP3_CODE)
)
GO

CREATE TABLE AUTOPROP4 (
    AP4_CODE varchar(20) NOT NULL,
    AP4_NAME varchar(100) NULL,
    AP4_NOTE varchar(200) NULL,
    AP4_FIELD1 varchar(20) NULL,
    AP4_FIELD2 varchar(20) NULL,
    SX_MC varchar(50) NULL,
    PRIMARY KEY (AP4_CODE)
)
GO

CREATE TABLE AUTOPROP5 (
    AP5_CODE varchar(20) NOT NULL,
    AP5_NAME varchar(100) NULL,
    AP5_NOTE varchar(200) NULL,
    AP5_FIELD1 varchar(20) NULL,
    AP5_FIELD2 varchar(20) NULL,
    SX_MC varchar(50) NULL,
    PRIMARY KEY (AP5_CODE)
)
GO

CREATE TABLE AUTOPROP6 (
    AP6_CODE varchar(20) NOT NULL,
    AP6_NAME varchar(100) NULL,
    AP6_NOTE varchar(200) NULL,
    AP6_FIELD1 varchar(20) NULL,
    AP6_FIELD2 varchar(20) NULL,
    SX_MC varchar(50) NULL,
    PRIMARY KEY (AP6_CODE)
)
GO

CREATE TABLE BADETAIL (
    BAD_ID varchar(20) NOT NULL,
    BAD_DETAILCODE varchar(20) NOT NULL,
    BAD_CUSTOMERCODE varchar(20) NULL,
    BAD_AMT decimal(18,2) NULL,
    BAD_NOTE varchar(200) NULL,
    BAD_FIELD1 varchar(20) NULL,
    BAD_FIELD2 varchar(20) NULL,
    -- 调整后余额(BLL.BALANCEADJUST.InsertNew/Save 的 INSERT INTO BADETAIL(...,BAD_BALANCE,...) 需要)
    BAD_BALANCE decimal(18,2) NULL,
    PRIMARY KEY (BAD_ID, BAD_DETAILCODE)
)
GO

CREATE TABLE BALANCEADJUST (
    BA_ID varchar(20) NOT NULL,
    BA_RID varchar(20) NULL,
    BA_TYPE varchar(200) NULL,
    BA_CREATER varchar(20) NULL,
    BA_CREATEDATE datetime NULL,
    BA_CHECKER varchar(20) NULL,
    BA_CHECKDATE datetime NULL,
    BA_NOTE varchar(200) NULL,
    BA_FIELD1 varchar(20) NULL,
    BA_FIELD2 varchar(20) NULL,
    BA_CHECK smallint NULL,
    PRIMARY KEY (BA_ID)
)
GO

CREATE TABLE BATYPE (
    BAT_CODE varchar(20) NOT NULL,
    BAT_NAME varchar(100) NULL,
    BAT_NOTE varchar(200) NULL,
    BAT_FIELD1 varchar(20) NULL,
    BAT_FIELD2 varchar(20) NULL,
    BAT_DEFAULT smallint NULL,
    BAT_STOP smallint NULL,
    PRIMARY KEY (BAT_CODE)
)
GO

CREATE TABLE BRANDSHOW (
    BS_CODE varchar(6) NOT NULL,
    BS_NAME varchar(200) NULL,
    BS_DESC1 varchar(500) NULL,
    BS_DESC2 varchar(500) NULL,
    BS_DESC3 varchar(500) NULL,
    BS_DESC4 varchar(500) NULL,
    BS_FILE1 varchar(200) NULL,
    BS_FILE2 varchar(200) NULL,
    BS_FILE3 varchar(200) NULL,
    BS_FILE4 varchar(200) NULL,
    BS_HTML1 text NULL,
    BS_HTML2 text NULL,
    BS_HTML3 text NULL,
    BS_HTML4 text NULL,
    BS_FIELD1 varchar(20) NULL,
    BS_FIELD2 varchar(20) NULL,
    PRIMARY KEY (BS_CODE)
)
GO

CREATE TABLE BUYPOCKETDETAIL (
    BPD_USERCODE varchar(20) NULL,
    BPD_COMMCODE varchar(20) NULL,
    BPD_COMMCOLOR varchar(6) NULL,
    BPD_COMMSIZE varchar(6) NULL,
    BPD_QTY decimal(18,2) NULL,
    BPD_SPRICE decimal(18,2) NULL,
    BPD_DISC decimal(18,2) NULL,
    BPD_APRICE decimal(18,2) NULL,
    BPD_SAMT decimal(18,2) NULL,
    BPD_AAMT decimal(18,2) NULL,
    BPD_BUYDATE datetime NULL,
    BPD_NOTE varchar(200) NULL,
    BPD_FIELD1 varchar(20) NULL,
    BPD_FIELD2 varchar(20) NULL,
    BPD_SPPRICE smallint NULL,
    BPD_ITGBUY smallint NULL,
    BPD_ITGPRICE decimal(18,2) NULL,
    BPD_ITG decimal(18,2) NULL,
    BPD_WEIGHT decimal(18,2) NULL,
    BPD_ID int IDENTITY(1,1) NOT NULL,
    -- 放入购物袋时的商品名称与颜色、尺码名称(sp_BUYPOCKETDETAIL_ADD 写入；SQLServerDAL.BUYPOCKETDETAIL.GetList(pageSize, ...) 分页读 [BUYPOCKETDETAIL] 时映射 COMMNAME、BPD_COMMCOLORMC、BPD_COMMSIZEMC)
    COMMNAME varchar(100) NULL,
    BPD_COMMCOLORMC varchar(50) NULL,
    BPD_COMMSIZEMC varchar(50) NULL,
    PRIMARY KEY (BPD_ID)
)
GO

CREATE TABLE CashWithdrawDoc (
    Doc_ID varchar(20) NOT NULL,
    Doc_Creator varchar(20) NULL,
    Doc_CreateDate datetime NULL,
    Doc_Checker varchar(20) NULL,
    Doc_CheckDate datetime NULL,
    Doc_Description varchar(255) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(50) NULL,
    BYZD4 varchar(255) NULL,
    BYZD5 decimal(18,2) NULL,
    BYZD6 decimal(18,2) NULL,
    BYZD7 datetime NULL,
    BYZD8 datetime NULL,
    Doc_Check int NULL,
    PRIMARY KEY (Doc_ID)
)
GO

CREATE TABLE CashWithdrawDocDetails (
    Doc_ID varchar(20) NOT NULL,
    DD_ID varchar(20) NOT NULL,
    DD_CustomerID varchar(20) NULL,
    DD_Type varchar(20) NULL,
    DD_CashWithdrawType varchar(20) NULL,
    DD_ReceivingAccount varchar(50) NULL,
    DD_TransferDate datetime NULL,
    DD_Description varchar(255) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(50) NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 varchar(255) NULL,
    BYZD6 varchar(255) NULL,
    BYZD7 datetime NULL,
    BYZD8 datetime NULL,
    BYZD9 decimal(18,2) NULL,
    BYZD10 decimal(18,2) NULL,
    DD_ExpectedWithdrawAmount decimal(18,2) NULL,
    DD_ActualWithdrawAmount decimal(18,2) NULL,
    DD_CommissionCharge decimal(18,2) NULL,
    PRIMARY KEY (Doc_ID, DD_ID)
)
GO

CREATE TABLE CashWithdrawType (
    Type_ID varchar(20) NOT NULL,
    Type_Name varchar(200) NULL,
    Type_Description varchar(1000) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 int NULL,
    BYZD4 int NULL,
    BYZD5 varchar(255) NULL,
    BYZD6 varchar(255) NULL,
    BYZD7 varchar(255) NULL,
    Type_Disabled int NULL,
    Type_IsBank int NULL,
    PRIMARY KEY (Type_ID)
)
GO

CREATE TABLE City (
    CityId char(6) NOT NULL,
    CityName varchar(50) NULL,
    ProId char(6) NULL,
    IsDel char(1) NULL,
    PRIMARY KEY (CityId)
)
GO

CREATE TABLE CMDDOWN (
    CD_ID varchar(20) NOT NULL,
    CD_DOWNTYPE varchar(20) NULL,
    CD_DOWNER varchar(20) NULL,
    CD_DOWNDATE datetime NULL,
    CD_NOTE varchar(200) NULL,
    CD_CHECKER varchar(20) NULL,
    CD_CHECKDATE datetime NULL,
    CD_FIELD1 varchar(20) NULL,
    CD_FIELD2 varchar(20) NULL,
    CD_CHECK smallint NULL,
    PRIMARY KEY (CD_ID)
)
GO

CREATE TABLE CMDDOWNDETAIL (
    CDD_ID varchar(20) NOT NULL,
    CDD_DETAILID varchar(20) NOT NULL,
    CDD_CMDCODE varchar(20) NULL,
    CDD_COLORCODE varchar(6) NULL,
    CDD_SIZECODE varchar(6) NULL,
    CDD_NOTE varchar(200) NULL,
    CDD_FIELD1 varchar(20) NULL,
    CDD_FIELD2 varchar(20) NULL,
    -- 数量、仓库、库位(P_CMDDOWN_Save 的明细串带数量，审核按它出库)
    CDD_QTY decimal(18,2) NULL,
    CDD_CKDM varchar(6) NULL,
    CDD_KWDM varchar(20) NULL,
    PRIMARY KEY (CDD_ID, CDD_DETAILID)
)
GO

CREATE TABLE CMDUP (
    CU_ID varchar(20) NOT NULL,
    CU_UPTYPE varchar(20) NULL,
    CU_UPER varchar(20) NULL,
    CU_UPDATE datetime NULL,
    CU_NOTE varchar(200) NULL,
    CU_CHECKER varchar(20) NULL,
    CU_CHECKDATE datetime NULL,
    CU_FIELD1 varchar(20) NULL,
    CU_FIELD2 varchar(20) NULL,
    CU_CHECK smallint NULL,
    PRIMARY KEY (CU_ID)
)
GO

CREATE TABLE CMDUPDETAIL (
    CUD_ID varchar(20) NOT NULL,
    CUD_DETAILID varchar(20) NOT NULL,
    CUD_CMDCODE varchar(20) NULL,
    CUD_COLORCODE varchar(6) NULL,
    CUD_SIZECODE varchar(6) NULL,
    CUD_NOTE varchar(200) NULL,
    CUD_FIELD1 varchar(20) NULL,
    CUD_FIELD2 varchar(20) NULL,
    -- 数量、仓库、库位(P_CMDUP_Save 的明细串带数量，审核按它入库)
    CUD_QTY decimal(18,2) NULL,
    CUD_CKDM varchar(6) NULL,
    CUD_KWDM varchar(20) NULL,
    PRIMARY KEY (CUD_ID, CUD_DETAILID)
)
GO

CREATE TABLE CollocationArticle (
    ArticleID varchar(20) NOT NULL,
    ArticleTypeId varchar(20) NULL,
    Title varchar(1000) NULL,
    Content text NULL,
    CreateDate datetime NULL,
    ClickCount int NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(50) NULL,
    BYZD4 varchar(50) NULL,
    IsDel int NULL,
    PRIMARY KEY (ArticleID)
)
GO

CREATE TABLE COMMODITY_AUTO (
    CA_CODE varchar(20) NOT NULL,
    CA_NAME varchar(100) NULL,
    CA_NOTE text NULL,
    CA_WEIGHT decimal(18,2) NULL,
    CA_FIELD1 varchar(20) NULL,
    CA_FIELD2 varchar(20) NULL,
    CA_AUTOPROP1 varchar(20) NULL,
    CA_AUTOPROP2 varchar(20) NULL,
    CA_AUTOPROP3 varchar(20) NULL,
    CA_AUTOPROP4 varchar(20) NULL,
    CA_AUTOPROP5 varchar(20) NULL,
    CA_AUTOPROP6 varchar(20) NULL,
    CA_PREPUP int NULL,
    CA_UPDATE datetime NULL,
    CA_DOWNDATE datetime NULL,
    BYZD3 varchar(500) NULL,
    BYZD4 varchar(500) NULL,
    BYZD5 varchar(500) NULL,
    BYZD6 varchar(500) NULL,
    BYZD7 varchar(500) NULL,
    BYZD8 int NULL,
    BYZD9 int NULL,
    BYZD10 datetime NULL,
    BYZD11 datetime NULL,
    BYZD12 decimal(18,2) NULL,
    CA_CLICKCOUNT int NULL,
    CA_EVALCOUNT int NULL,
    CA_HAVEEVAL int NULL,
    CA_UP int NULL,
    CA_RETURN int NULL,
    CA_NEW int NULL,
    CA_RCMD int NULL,
    CA_OFFER int NULL,
    CA_GIFT int NULL,
    CA_AGAIN int NULL,
    PRIMARY KEY (CA_CODE)
)
GO

CREATE TABLE COMMODITY_EVAL (
    CE_ID int IDENTITY(1,1) NOT NULL,
    CE_CODE varchar(20) NULL,
    CE_USER varchar(20) NULL,
    CE_LEVEL varchar(20) NULL,
    CE_TIME datetime NULL,
    CE_EVAL text NULL,
    CE_FIELD1 varchar(20) NULL,
    CE_FIELD20 varchar(20) NULL,
    -- 评论的显示、赠送积分、已处理标记(SQLServerDAL.UserCommentDA 的查询与 UserCommentEdit 需要)
    Show int NULL,
    AddJF decimal(18,2) NULL,
    BYZD1 int NULL,
    PRIMARY KEY (CE_ID)
)
GO

CREATE TABLE COMMODITY_LINK (
    ProductID varchar(50) NULL,
    ID int IDENTITY(1,1) NOT NULL,
    PLikeID varchar(50) NULL,
    IsDel char(1) NULL,
    AddTime datetime NULL DEFAULT GETDATE(),
    PRIMARY KEY (ID)
)
GO

CREATE TABLE COSTCITY (
    CC_TRANERCODE varchar(20) NOT NULL,
    CC_DETAILCODE varchar(20) NOT NULL,
    CC_CITYCODE varchar(20) NOT NULL,
    CC_NOTE varchar(200) NULL,
    CC_FIELD1 varchar(20) NULL,
    CC_FIELD2 varchar(20) NULL,
    PRIMARY KEY (CC_TRANERCODE, CC_DETAILCODE, CC_CITYCODE)
)
GO

CREATE TABLE CREDIT (
    CREDIT_ID int IDENTITY(1,1) NOT NULL,
    CREDIT_TYPE int NULL,
    CREDIT_NAME varchar(50) NULL,
    CREDIT_ADDTIME datetime NULL,
    CREDIT_CUSTOMERCODE varchar(50) NULL,
    CREDIT_FS decimal(18,2) NULL,
    CREDIT_CHECK int NULL,
    PRIMARY KEY (CREDIT_ID)
)
GO

CREATE TABLE CREDITADJUST (
    CA_ID varchar(20) NOT NULL,
    CA_TYPE varchar(20) NULL,
    CA_CREATER varchar(20) NULL,
    CA_CREATEDATE datetime NULL,
    CA_NOTE varchar(200) NULL,
    CA_CHECKER varchar(20) NULL,
    CA_CHECKDATE datetime NULL,
    CA_FIELD1 varchar(20) NULL,
    CA_FIELD2 varchar(20) NULL,
    CA_CHECK int NULL,
    PRIMARY KEY (CA_ID)
)
GO

CREATE TABLE CREDITADJUSTDETAIL (
    CAD_ID varchar(20) NOT NULL,
    CAD_DETAILCODE varchar(20) NOT NULL,
    CAD_CUSTOMERCODE varchar(20) NULL,
    CAD_NOTE varchar(200) NULL,
    CAD_FIELD1 varchar(20) NULL,
    CAD_FIELD2 tinyint NULL,
    CAD_AMT decimal(18,2) NULL,
    PRIMARY KEY (CAD_ID, CAD_DETAILCODE)
)
GO

CREATE TABLE CREDITTYPE (
    CREDITTYPE_ID int IDENTITY(1,1) NOT NULL,
    CREDITTYPE_NAME varchar(50) NULL,
    CREDITTYPE_FS decimal(18,2) NULL,
    PRIMARY KEY (CREDITTYPE_ID)
)
GO

CREATE TABLE CustomerPreferenceDetail (
    Preference_MainID varchar(20) NULL,
    Preference_DetailID int IDENTITY(1,1) NOT NULL,
    Preference_DetailName varchar(200) NULL,
    Preference_DetailDescription varchar(200) NULL,
    Standby_Field1 varchar(20) NULL,
    Standby_Field2 varchar(20) NULL,
    PRIMARY KEY (Preference_DetailID)
)
GO

CREATE TABLE CustomerPreferenceMain (
    Preference_ID varchar(20) NOT NULL,
    Preference_Name varchar(200) NULL,
    Preference_Description varchar(200) NULL,
    Standby_Field1 varchar(20) NULL,
    Standby_Field2 varchar(20) NULL,
    PRIMARY KEY (Preference_ID)
)
GO

CREATE TABLE CustomerPreferenceRelation (
    CustomerID varchar(20) NOT NULL,
    PreferenceMainID varchar(20) NULL,
    PreferenceDetailID int NULL,
    PRIMARY KEY (CustomerID)
)
GO

CREATE TABLE CustomerType (
    CT_ID int IDENTITY(1,1) NOT NULL,
    CT_CODE varchar(10) NULL,
    CT_Name varchar(50) NULL,
    CT_Discount decimal(18,2) NULL,
    CT_LowerLevel decimal(18,2) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 int NULL,
    BYZD4 int NULL,
    BYZD5 varchar(50) NULL,
    BYZD6 varchar(50) NULL,
    BYZD7 varchar(50) NULL,
    BYZD8 varchar(50) NULL,
    BYZD9 decimal(18,2) NULL,
    BYZD10 decimal(18,2) NULL,
    BYZD11 datetime NULL,
    BYZD12 datetime NULL,
    ISCunKuan int NULL,
    CT_ISDel int NULL,
    PRIMARY KEY (CT_ID)
)
GO

CREATE TABLE CustomerTypeChangeDocDetail (
    Change_MainID varchar(20) NOT NULL,
    Change_DetailID varchar(20) NOT NULL,
    C_CustomerID varchar(20) NULL,
    C_OldLevel varchar(20) NULL,
    C_OldDiscount decimal(18,2) NULL,
    C_OldType varchar(20) NULL,
    C_OldTypeName varchar(50) NULL,
    C_NewType varchar(20) NULL,
    C_NewTypeName varchar(50) NULL,
    C_NewDisc decimal(18,2) NULL,
    C_AssureAmt decimal(18,2) NULL,
    C_WebSiteUrl varchar(100) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(50) NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 varchar(255) NULL,
    BYZD6 varchar(255) NULL,
    BYZD7 datetime NULL,
    BYZD8 datetime NULL,
    PRIMARY KEY (Change_MainID, Change_DetailID)
)
GO

CREATE TABLE CustomerTypeChangeDocMain (
    Change_ID varchar(20) NOT NULL,
    Change_Type varchar(20) NULL,
    Change_Creator varchar(20) NULL,
    Change_CreateDate datetime NULL,
    Change_Checker varchar(20) NULL,
    Change_CheckDate datetime NULL,
    Change_Deleter varchar(20) NULL,
    Change_DeleteDate datetime NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(20) NULL,
    BYZD4 varchar(20) NULL,
    BYZD5 varchar(255) NULL,
    BYZD6 varchar(255) NULL,
    BYZD7 datetime NULL,
    BYZD8 datetime NULL,
    Change_Check int NULL,
    Change_Delete int NULL,
    PRIMARY KEY (Change_ID)
)
GO

CREATE TABLE CXFAD7 (
    DJBH varchar(20) NOT NULL,
    RQ datetime NULL,
    YDJH varchar(20) NULL,
    QDDM varchar(6) NULL,
    HDMC varchar(50) NULL,
    HDYX varchar(255) NULL,
    RQ_S datetime NULL,
    RQ_E datetime NULL,
    SDSD varchar(1) NULL,
    TM_S datetime NULL,
    TM_E datetime NULL,
    RQSD varchar(1) NULL,
    CXXL varchar(50) NULL,
    TJ char(1) NULL,
    TJRQ datetime NULL,
    XC char(1) NULL,
    XCRQ datetime NULL,
    JZ char(1) NULL,
    JZRQ datetime NULL,
    JZR varchar(50) NULL,
    SP char(1) NULL,
    SPRQ datetime NULL,
    SPR varchar(50) NULL,
    RUN char(1) NULL,
    CYCLE char(1) NULL,
    ZDR varchar(50) NULL,
    RQ_1 datetime NULL,
    RQ_2 datetime NULL,
    RQ_3 datetime NULL,
    RQ_4 datetime NULL,
    BZ varchar(255) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 int NULL,
    BYZD4 int NULL,
    BYZD5 decimal(18,2) NULL,
    BYZD6 decimal(18,2) NULL,
    BYZD7 int NULL,
    BYZD8 int NULL,
    BYZD9 varchar(20) NULL,
    BYZD10 decimal(18,2) NULL,
    PRIMARY KEY (DJBH)
)
GO

CREATE TABLE CXFAD8 (
    DJBH varchar(20) NOT NULL,
    RQ datetime NULL,
    YDJH varchar(20) NULL,
    QDDM varchar(6) NULL,
    HDMC varchar(50) NULL,
    HDYX varchar(255) NULL,
    RQ_S datetime NULL,
    RQ_E datetime NULL,
    SDSD varchar(1) NULL,
    TM_S datetime NULL,
    TM_E datetime NULL,
    RQSD varchar(1) NULL,
    CXXL varchar(50) NULL,
    TJ char(1) NULL,
    TJRQ datetime NULL,
    XC char(1) NULL,
    XCRQ datetime NULL,
    JZ char(1) NULL,
    JZRQ datetime NULL,
    JZR varchar(50) NULL,
    SP char(1) NULL,
    SPRQ datetime NULL,
    SPR varchar(50) NULL,
    RUN char(1) NULL,
    CYCLE char(1) NULL,
    ZDR varchar(50) NULL,
    RQ_1 datetime NULL,
    RQ_2 datetime NULL,
    RQ_3 datetime NULL,
    RQ_4 datetime NULL,
    BZ varchar(255) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 int NULL,
    BYZD4 int NULL,
    BYZD5 decimal(18,2) NULL,
    BYZD6 decimal(18,2) NULL,
    BYZD7 int NULL,
    BYZD8 int NULL,
    BYZD9 varchar(20) NULL,
    BYZD10 decimal(18,2) NULL,
    PRIMARY KEY (DJBH)
)
GO

CREATE TABLE CXFAD8MX1 (
    DJBH varchar(20) NULL,
    MIBH int NULL,
    MXBH int IDENTITY(1,1) NOT NULL,
    CXBH int NULL,
    SPDM varchar(20) NULL,
    GG1DM varchar(20) NULL,
    GG2DM varchar(20) NULL,
    JE decimal(18,2) NULL,
    JE1 decimal(18,2) NULL,
    JE2 decimal(18,2) NULL,
    ZK decimal(18,2) NULL,
    SL int NULL,
    BZ varchar(150) NULL,
    BYZD1 varchar(1) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 float NULL,
    PRIMARY KEY (MXBH)
)
GO

CREATE TABLE CXFAD8MX2 (
    DJBH varchar(20) NULL,
    MIBH int NULL,
    MXBH int IDENTITY(1,1) NOT NULL,
    CXBH int NULL,
    SPDM varchar(20) NULL,
    GG1DM varchar(20) NULL,
    GG2DM varchar(20) NULL,
    SL int NULL,
    BZ varchar(150) NULL,
    BYZD1 varchar(1) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 float NULL,
    SPMC varchar(50) NULL,
    PRIMARY KEY (MXBH)
)
GO

CREATE TABLE CZKZCD (
    DJBH varchar(20) NOT NULL,
    -- 有效期(SQLServerDAL.LIQUAN_CUSTOMER.GetList 的 YXRQ_S、YXRQ_E 需要)与面额(SP_czkzcdmx_GetCouponCodeByAmount 需要)
    YXRQ_S datetime NULL,
    YXRQ_E datetime NULL,
    JE decimal(18,2) NULL,
    PRIMARY KEY (DJBH)
)
GO

CREATE TABLE CZKZCDMX (
    DJBH varchar(20) NULL,
    MIBH int NULL,
    MXBH int IDENTITY(1,1) NOT NULL,
    CZKBH varchar(20) NULL,
    BH int NULL,
    STATE char(1) NULL,
    TF char(1) NULL,
    QS char(1) NULL,
    TFQD varchar(6) NULL,
    QDDM varchar(6) NULL,
    CKDM varchar(6) NULL,
    BZ varchar(150) NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 varchar(255) NULL,
    BYZD4 int NULL,
    BYZD5 decimal(18,2) NULL,
    BYZD6 datetime NULL,
    PRIMARY KEY (MXBH)
)
GO

CREATE TABLE DALEI (
    DLDM varchar(20) NOT NULL,
    DLMC varchar(50) NULL,
    XTMR varchar(1) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    PRIMARY KEY (DLDM)
)
GO

CREATE TABLE DANWEI (
    DWDM varchar(6) NOT NULL,
    DWMC varchar(50) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    PRIMARY KEY (DWDM)
)
GO

CREATE TABLE DEALTYPE (
    DT_CODE varchar(20) NOT NULL,
    DT_NAME varchar(100) NULL,
    DT_DEFAULT smallint NULL,
    DT_STOP smallint NULL,
    DT_NOTE varchar(200) NULL,
    DT_FIELD1 varchar(20) NULL,
    DT_FIELD2 varchar(20) NULL,
    PRIMARY KEY (DT_CODE)
)
GO

CREATE TABLE DISCADJUST (
    DA_ID varchar(20) NOT NULL,
    DA_TYPE varchar(20) NULL,
    DA_CREATER varchar(20) NULL,
    DA_CREATEDATE datetime NULL,
    DA_NOTE varchar(200) NULL,
    DA_CHECKER varchar(20) NULL,
    DA_CHECKDATE datetime NULL,
    DA_FIELD1 varchar(20) NULL,
    DA_FIELD2 varchar(20) NULL,
    DA_CHECK int NULL,
    PRIMARY KEY (DA_ID)
)
GO

CREATE TABLE DISCADJUSTDETAIL (
    DAD_ID varchar(20) NOT NULL,
    DAD_DETAILCODE varchar(20) NOT NULL,
    DAD_CUSTOMERCODE varchar(20) NULL,
    DAD_CUSTOMERLEVEL varchar(20) NULL,
    DAD_ALEVEL varchar(20) NULL,
    DAD_NOTE varchar(200) NULL,
    DAD_FIELD1 varchar(20) NULL,
    DAD_FIELD2 varchar(20) NULL,
    DAD_CUSTOMERDISC decimal(18,2) NULL,
    DAD_ADISC decimal(18,2) NULL,
    PRIMARY KEY (DAD_ID, DAD_DETAILCODE)
)
GO

CREATE TABLE DOWNTYPE (
    DT_CODE varchar(20) NOT NULL,
    DT_NAME varchar(100) NULL,
    DT_NOTE varchar(200) NULL,
    DT_FIELD1 varchar(20) NULL,
    DT_FIELD2 varchar(20) NULL,
    PRIMARY KEY (DT_CODE)
)
GO

CREATE TABLE DPCategory (
    DP_ID int IDENTITY(1,1) NOT NULL,
    DP_Name varchar(100) NULL,
    DP_FCODE int NULL,
    DP_Path varchar(255) NULL,
    DP_Level int NULL,
    DP_Order int NULL,
    DP_ISDEL int NULL,
    DP_Note varchar(255) NULL,
    BYZD1 varchar(100) NULL,
    BYZD2 varchar(100) NULL,
    PRIMARY KEY (DP_ID)
)
GO

CREATE TABLE EVALLEVEL (
    EL_CODE varchar(20) NOT NULL,
    EL_NAME varchar(100) NULL,
    EL_FIELD1 varchar(20) NULL,
    EL_FIELD2 varchar(20) NULL,
    PRIMARY KEY (EL_CODE)
)
GO

CREATE TABLE EVAL_LEVEL (
    EL_CODE varchar(20) NOT NULL,
    EL_NAME varchar(100) NULL,
    EL_FIELD1 varchar(20) NULL,
    EL_FIELD2 varchar(20) NULL,
    PRIMARY KEY (EL_CODE)
)
GO

CREATE TABLE ExpressBillTemplate (
    Template_ID int IDENTITY(1,1) NOT NULL,
    Template_Name varchar(200) NULL,
    Template_Description varchar(2000) NULL,
    Traner_ID varchar(20) NULL,
    Standby_Field1 int NULL,
    Standby_Field2 int NULL,
    Standby_Field3 varchar(20) NULL,
    Standby_Field4 varchar(20) NULL,
    PRIMARY KEY (Template_ID)
)
GO

CREATE TABLE FJSX1 (
    SXDM varchar(6) NOT NULL,
    SXMC varchar(50) NULL,
    XTMR varchar(1) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    SX_MC varchar(50) NULL,
    PRIMARY KEY (SXDM)
)
GO

CREATE TABLE FJSX2 (
    SXDM varchar(6) NOT NULL,
    SXMC varchar(50) NULL,
    XTMR varchar(1) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    SX_MC varchar(50) NULL,
    PRIMARY KEY (SXDM)
)
GO

CREATE TABLE FJSX3 (
    SXDM varchar(6) NOT NULL,
    SXMC varchar(50) NULL,
    XTMR varchar(1) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    SX_MC varchar(50) NULL,
    PRIMARY KEY (SXDM)
)
GO

CREATE TABLE FJSX4 (
    SXDM varchar(6) NOT NULL,
    SXMC varchar(50) NULL,
    XTMR varchar(1) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    PRIMARY KEY (SXDM)
)
GO

CREATE TABLE FJSX5 (
    SXDM varchar(6) NOT NULL,
    SXMC varchar(50) NULL,
    XTMR varchar(1) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    PRIMARY KEY (SXDM)
)
GO

CREATE TABLE FJSX6 (
    SXDM varchar(6) NOT NULL,
    SXMC varchar(50) NULL,
    XTMR varchar(1) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    SX_MC varchar(50) NULL,
    PRIMARY KEY (SXDM)
)
GO

CREATE TABLE GROUP1 (
    GPDM varchar(6) NOT NULL,
    GPMC varchar(50) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    PRIMARY KEY (GPDM)
)
GO

CREATE TABLE GROUP2 (
    GPDM varchar(6) NOT NULL,
    GPMC varchar(50) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    PRIMARY KEY (GPDM)
)
GO

CREATE TABLE GUIGE1 (
    GGDM varchar(6) NOT NULL,
    GGMC varchar(50) NULL,
    COLOR varchar(50) NULL,
    RGB varchar(50) NULL,
    CMYK varchar(50) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    -- 颜色的图片路径(GUIGE1.InsertColorPic 保存，P_GUIGE1_INSERTIMG 需要)
    GGIMG varchar(200) NULL,
    PRIMARY KEY (GGDM)
)
GO

CREATE TABLE GUIGE2 (
    GGDM varchar(6) NOT NULL,
    GGMC varchar(50) NULL,
    GGWZ1 int NULL,
    GGWZ2 int NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    PRIMARY KEY (GGDM)
)
GO

CREATE TABLE IMPORTBILL (
    IB_ID varchar(20) NOT NULL,
    IB_PAYTYPE varchar(20) NULL,
    IB_COMPACCOUNT varchar(100) NULL,
    IB_IMPORTER varchar(20) NULL,
    IB_IMPORTDATE datetime NULL,
    IB_NOTE varchar(200) NULL,
    IB_FIELD1 varchar(20) NULL,
    IB_FIELD2 varchar(20) NULL,
    PRIMARY KEY (IB_ID)
)
GO

CREATE TABLE IMPORTBILL_ALIPAYDETAIL (
    IBAD_ID varchar(20) NOT NULL,
    IBAD_DETAILCODE varchar(20) NOT NULL,
    IBAD_DO int NULL,
    IBAD_DORESULT varchar(200) NULL,
    IBAD_OUTORDER varchar(100) NULL,
    IBAD_AM decimal(18,2) NULL,
    IBAD_DATE varchar(100) NULL,
    IBAD_IT varchar(100) NULL,
    IBAD_CID varchar(100) NULL,
    IBAD_CUSTOMER varchar(100) NULL,
    IBAD_IN decimal(18,2) NULL,
    IBAD_OUT decimal(18,2) NULL,
    IBAD_ADDRESS varchar(100) NULL,
    IBAD_CMDNAME varchar(100) NULL,
    IBAD_TYPE varchar(100) NULL,
    IBAD_TEXT varchar(100) NULL,
    PRIMARY KEY (IBAD_ID, IBAD_DETAILCODE)
)
GO

CREATE TABLE IntegralType (
    IT_CODE int IDENTITY(1,1) NOT NULL,
    IT_Name varchar(50) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(100) NULL,
    BYZD4 varchar(100) NULL,
    IT_DEl int NULL,
    PRIMARY KEY (IT_CODE)
)
GO

CREATE TABLE JIJIE (
    JJDM varchar(20) NOT NULL,
    JJMC varchar(50) NULL,
    XTMR varchar(1) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    PRIMARY KEY (JJDM)
)
GO

CREATE TABLE LEVELCHANGECOND (
    LCC_ID int IDENTITY(1,1) NOT NULL,
    LCC_TYPE varchar(20) NULL,
    LCC_LEVEL varchar(6) NULL,
    LCC_BEGIN decimal(18,2) NULL,
    LCC_END decimal(18,2) NULL,
    LCC_ADDTIME varchar(20) NULL,
    LCC_GEGINADD decimal(18,2) NULL,
    LCC_ENDADD decimal(18,2) NULL,
    LCC_FIELD1 varchar(20) NULL,
    LCC_FIELD2 varchar(20) NULL,
    PRIMARY KEY (LCC_ID)
)
GO

CREATE TABLE LIQUAN_CUSTOMER (
    CouponCode varchar(20) NOT NULL,
    CustomerCode varchar(20) NULL,
    OrderCode varchar(20) NULL,
    ActiveDate datetime NULL,
    BYZD6 varchar(50) NULL,
    BYZD7 varchar(50) NULL,
    BYZD8 varchar(50) NULL,
    BYZD9 varchar(50) NULL,
    BYZD10 varchar(50) NULL,
    BYZD11 decimal(18,2) NULL,
    BYZD12 decimal(18,2) NULL,
    BYZD13 decimal(18,2) NULL,
    BYZD14 decimal(18,2) NULL,
    BYZD15 decimal(18,2) NULL,
    Amount decimal(18,2) NULL,
    Active int NULL,
    Frozen int NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 int NULL,
    BYZD4 int NULL,
    BYZD5 int NULL,
    PRIMARY KEY (CouponCode)
)
GO

CREATE TABLE MarginAdjust (
    MA_ID varchar(20) NOT NULL,
    MA_Creator varchar(20) NULL,
    MA_CreateDate datetime NULL,
    MA_Checker varchar(20) NULL,
    MA_CheckDate datetime NULL,
    MA_Note varchar(1000) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(50) NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 varchar(255) NULL,
    BYZD6 varchar(255) NULL,
    BYZD7 decimal(18,2) NULL,
    BYZD8 decimal(18,2) NULL,
    BYZD9 datetime NULL,
    BYZD10 datetime NULL,
    MA_Check int NULL,
    PRIMARY KEY (MA_ID)
)
GO

CREATE TABLE MarginAdjustDetail (
    MA_ID varchar(20) NOT NULL,
    MAD_ID varchar(20) NOT NULL,
    MAD_CustomerID varchar(20) NULL,
    MAD_Note varchar(1000) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(50) NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 varchar(255) NULL,
    BYZD6 varchar(255) NULL,
    BYZD7 decimal(18,2) NULL,
    BYZD8 decimal(18,2) NULL,
    BYZD9 datetime NULL,
    BYZD10 datetime NULL,
    MAD_AMT decimal(18,2) NULL,
    PRIMARY KEY (MA_ID, MAD_ID)
)
GO

CREATE TABLE NEWS (
    NEW_ID int IDENTITY(1,1) NOT NULL,
    NEW_TYPE int NULL,
    NEW_TYPENAME varchar(50) NULL,
    NEW_TITLE varchar(200) NULL,
    NEW_CONTENT text NULL,
    NEW_ISTOP char(1) NULL,
    NEW_ISINDEX char(1) NULL,
    NEW_ISDEL char(1) NULL,
    NEW_ORDER int NULL,
    NEW_ADDTIME datetime NULL DEFAULT GETDATE(),
    PRIMARY KEY (NEW_ID)
)
GO

CREATE TABLE NewType (
    NT_ID int IDENTITY(1,1) NOT NULL,
    NT_NAME varchar(200) NULL,
    NT_ORDER int NULL,
    NT_ISSTOP char(1) NULL,
    PRIMARY KEY (NT_ID)
)
GO

CREATE TABLE ORDERDETAIL (
    OD_ID varchar(20) NOT NULL,
    OD_DETAILID varchar(20) NOT NULL,
    OD_CMDCODE varchar(20) NULL,
    OD_COLORCODE varchar(6) NULL,
    OD_SIZECODE varchar(6) NULL,
    OD_QTY decimal(18,2) NULL,
    OD_SENDQTY decimal(18,2) NULL,
    OD_SPRICE decimal(18,2) NULL,
    OD_DISC decimal(18,2) NULL,
    OD_APRICE decimal(18,2) NULL,
    OD_SAMT decimal(18,2) NULL,
    OD_AAMT decimal(18,2) NULL,
    OD_NOTE varchar(200) NULL,
    OD_FIELD1 varchar(20) NULL,
    OD_FIELD2 varchar(20) NULL,
    OD_SPPRICE int NULL,
    OD_GIFT int NULL,
    OD_ITGBUY int NULL,
    OD_ITGPRICE decimal(18,2) NULL,
    OD_ITG decimal(18,2) NULL,
    OD_ADDITG decimal(18,2) NULL,
    OD_WEIGHT decimal(18,2) NULL,
    OD_OFFER int NULL,
    OD_OFFERTYPE varchar(20) NULL,
    OD_OFFERID varchar(20) NULL,
    OD_OFFERNO varchar(20) NULL,
    PRIMARY KEY (OD_ID, OD_DETAILID)
)
GO

CREATE TABLE ORDERDOC (
    BYZD18 varchar(200) NULL,
    BYZD21 varchar(200) NULL,
    ORDER_ID varchar(20) NOT NULL,
    ORDER_AID varchar(200) NULL,
    ORDER_CUSTOMERCODE varchar(200) NULL,
    ORDER_OFCODE varchar(200) NULL,
    ORDER_DTCODE varchar(200) NULL,
    ORDER_TRANERCODE varchar(200) NULL,
    ORDER_TRANBILLCODE varchar(200) NULL,
    ORDER_TRANCOST decimal(18,2) NULL,
    ORDER_COSTNATURE varchar(200) NULL,
    ORDER_GETER varchar(200) NULL,
    ORDER_GETERPHONE1 varchar(200) NULL,
    ORDER_GETERPHONE2 varchar(200) NULL,
    ORDER_GETADDRESS varchar(200) NULL,
    ORDER_GETPOSTCODE varchar(200) NULL,
    ORDER_QTY decimal(18,2) NULL,
    ORDER_DISC decimal(18,2) NULL,
    ORDER_AMT decimal(18,2) NULL,
    ORDER_OFFERAMT decimal(18,2) NULL,
    ORDER_AAMT decimal(18,2) NULL,
    ORDER_TAMT decimal(18,2) NULL,
    ORDER_CREATER varchar(200) NULL,
    ORDER_CREATEDATE datetime NULL,
    ORDER_STATETYPECODE varchar(200) NULL,
    ORDER_NOTE varchar(200) NULL,
    ORDER_CHECK int NULL,
    ORDER_CHECKER varchar(200) NULL,
    ORDER_CHECKDATE datetime NULL,
    ORDER_ACHECK int NULL,
    ORDER_ACHECKER varchar(200) NULL,
    ORDER_ACHECKDATE datetime NULL,
    ORDER_DELETE int NULL,
    ORDER_DELETER varchar(200) NULL,
    ORDER_DELETEDATE datetime NULL,
    ORDER_FIELD1 varchar(200) NULL,
    ORDER_FIELD2 varchar(200) NULL,
    ORDER_ITGBUY int NULL,
    ORDER_ITG decimal(18,2) NULL,
    ORDER_NINV int NULL,
    ORDER_INVTITLE varchar(200) NULL,
    ORDER_OFFERTYPE varchar(200) NULL,
    ORDER_OFFERID varchar(200) NULL,
    ORDER_LOCK int NULL,
    ORDER_LOCKER varchar(200) NULL,
    ORDER_LOCKDATE datetime NULL,
    ORDER_UPLOCKER varchar(200) NULL,
    ORDER_UPLOCKDATE datetime NULL,
    ORDER_PROVINCE varchar(200) NULL,
    ORDER_CITY varchar(200) NULL,
    ORDER_AREA varchar(200) NULL,
    ORDER_PRINT int NULL,
    ORDER_PRINTER varchar(200) NULL,
    ORDER_PRINTDATE datetime NULL,
    ORDER_PRINTCOUNT int NULL,
    ORDER_SEND int NULL,
    ORDER_SENDER varchar(200) NULL,
    ORDER_SENDDATE datetime NULL,
    ORDER_CLEAR int NULL,
    ORDER_CLEARAMT decimal(18,2) NULL,
    ORDER_WEIGHT decimal(18,2) NULL,
    ORDER_TPRINT int NULL,
    ORDER_TPRINTER varchar(200) NULL,
    ORDER_TPRINTDATE datetime NULL,
    ORDER_TPRINTCOUNT int NULL,
    ORDER_HAVEPAYED int NULL,
    ORDER_APAY int NULL,
    ORDER_SECDEAL int NULL,
    ORDER_PAYAMT decimal(18,2) NULL,
    ORDER_IsPromotion int NULL,
    ORDER_BYZD8 varchar(200) NULL,
    ORDER_BYZD3 varchar(200) NULL,
    ORDER_BYZD19 varchar(200) NULL,
    ORDER_BYZD26 decimal(18,2) NULL,
    -- 发货时间(BLL.ORDERDOC.Deliver 的 UPDATE ORDERDOC ... BYZD9= 写入，Cylatec_OrderDA 按它取可赠积分的订单)
    BYZD9 datetime NULL,
    -- 日结分摊的标记与时间(BLL.BalanceCyc.DayEnd 的 UPDATE ORDERDOC SET ORDER_SendAmt=1,ORDER_AmtSendTime=... 需要)
    ORDER_SendAmt int NULL,
    ORDER_AmtSendTime datetime NULL,
    -- 已赠送积分的标记(SQLServerDAL.Cylatec_OrderDA.JudgyJFfengcheng 的 ORDER_SendJF=0 or ORDER_SendJF is null 需要)
    ORDER_SendJF int NULL,
    PRIMARY KEY (ORDER_ID)
)
GO

CREATE TABLE ORDERFROM (
    OF_CODE varchar(20) NOT NULL,
    OF_NAME varchar(100) NULL,
    OF_ACODE varchar(100) NULL,
    OF_MYSHOP smallint NULL,
    OF_STOP smallint NULL,
    OF_NOTE varchar(200) NULL,
    OF_FIELD1 varchar(20) NULL,
    OF_FIELD2 varchar(20) NULL,
    PRIMARY KEY (OF_CODE)
)
GO

CREATE TABLE ORDERNOTE (
    ON_NO int IDENTITY(1,1) NOT NULL,
    ON_BILLNO varchar(20) NULL,
    ON_USERCODE varchar(20) NULL,
    ON_TIME datetime NULL,
    ON_NOTETYPE varchar(20) NULL,
    ON_NOTE text NULL,
    ON_FIELD1 varchar(20) NULL,
    ON_FIELD2 varchar(20) NULL,
    PRIMARY KEY (ON_NO)
)
GO

CREATE TABLE PAYDETAIL (
    PD_ID varchar(20) NOT NULL,
    PD_DETAILID varchar(20) NOT NULL,
    PD_CHECK int NULL,
    PD_CHECKER varchar(20) NULL,
    PD_CHECKDATE datetime NULL,
    PD_PAYTYPE varchar(20) NULL,
    PD_PAYAMT decimal(18,2) NULL,
    PD_PAYDATE datetime NULL,
    PD_DEALID varchar(100) NULL,
    PD_DEALDATE datetime NULL,
    PD_ACCOUNT varchar(100) NULL,
    PD_GET int NULL,
    PD_GETAMT decimal(18,2) NULL,
    PD_GETDATE datetime NULL,
    PD_NOTE varchar(200) NULL,
    PD_FIELD1 varchar(20) NULL,
    PD_FIELD2 varchar(20) NULL,
    PD_DTCODE varchar(20) NULL,
    PD_HRAMT decimal(18,2) NULL,
    PRIMARY KEY (PD_ID, PD_DETAILID)
)
GO

CREATE TABLE PAYDOC (
    PD_ID varchar(20) NOT NULL,
    PD_DATE datetime NULL,
    PD_AID varchar(100) NULL,
    PD_CUSTOMERCODE varchar(20) NULL,
    PD_CLEARTYPE varchar(20) NULL,
    PD_CREATER varchar(20) NULL,
    PD_CREATEDATE datetime NULL,
    PD_CHECKER varchar(20) NULL,
    PD_CHECKDATE datetime NULL,
    PD_NOTE varchar(200) NULL,
    PD_FIELD1 varchar(20) NULL,
    PD_FIELD2 varchar(20) NULL,
    PD_CAMT decimal(18,2) NULL,
    PD_SUBAMT decimal(18,2) NULL,
    PD_PAMT decimal(18,2) NULL,
    PD_SECDEAL int NULL,
    PD_CHECK int NULL,
    PRIMARY KEY (PD_ID)
)
GO

CREATE TABLE PAYDOCDETAIL (
    PDD_ID varchar(20) NOT NULL,
    PDD_DETAILID varchar(20) NOT NULL,
    PDD_DOCTYPE varchar(100) NULL,
    PDD_DOCID varchar(20) NULL,
    PDD_DOCDATE datetime NULL,
    PDD_TAMT decimal(18,2) NULL,
    PDD_CLEAREDAMT decimal(18,2) NULL,
    PDD_AMT decimal(18,2) NULL,
    PDD_SUBAMT decimal(18,2) NULL,
    PDD_NOTE varchar(200) NULL,
    PDD_FIELD1 varchar(20) NULL,
    PDD_FIELD2 varchar(20) NULL,
    PRIMARY KEY (PDD_ID, PDD_DETAILID)
)
GO

CREATE TABLE PAYDOCPAYDETAIL (
    PDPD_ID varchar(20) NOT NULL,
    PDPD_PAYDETAILID varchar(20) NOT NULL,
    PDPD_PAYTYPE varchar(20) NULL,
    PDPD_PAYDATE datetime NULL,
    PDPD_DEALID varchar(100) NULL,
    PDPD_DEALDATE datetime NULL,
    PDPD_ACCOUNT varchar(100) NULL,
    PDPD_NOTE varchar(200) NULL,
    PDPD_FIELD1 varchar(20) NULL,
    PDPD_FIELD2 varchar(20) NULL,
    PDPD_PAYAMT decimal(18,2) NULL,
    PDPD_DTCODE varchar(20) NULL,
    PRIMARY KEY (PDPD_ID, PDPD_PAYDETAILID)
)
GO

CREATE TABLE PAYTYPE (
    PT_CODE varchar(20) NOT NULL,
    PT_NAME varchar(100) NULL,
    PT_PROP varchar(20) NULL,
    PA_LOGO varchar(100) NULL,
    PA_NOTE1 varchar(100) NULL,
    PA_NOTE2 varchar(100) NULL,
    PA_NOTE3 varchar(100) NULL,
    PA_ACCOUNT varchar(100) NULL,
    PA_FIELD1 varchar(20) NULL,
    PA_FIELD2 varchar(20) NULL,
    PT_TEXT1 varchar(2000) NULL,
    PT_TEXT2 varchar(2000) NULL,
    PT_CLEAR int NULL,
    PT_ACCOUNTPAY int NULL,
    PT_NOT int NULL,
    PT_ERPPT int NULL,
    PT_ONLINE int NULL,
    PT_BANK int NULL,
    PA_STOP int NULL,
    PT_HAVEDEAL int NULL,
    PRIMARY KEY (PT_CODE)
)
GO

CREATE TABLE PAYTYPE_DEALTYPE (
    PD_PAYTYPECODE varchar(20) NOT NULL,
    PD_DEALTYPECODE varchar(20) NULL,
    PRIMARY KEY (PD_PAYTYPECODE)
)
GO

CREATE TABLE PersonalIncomeTax (
    ID int IDENTITY(1,1) NOT NULL,
    LowerLimit decimal(18,2) NULL,
    UpperLimit decimal(18,2) NULL,
    Rate decimal(18,2) NULL,
    DeductibleAmount decimal(18,2) NULL,
    StandardDeduction decimal(18,2) NULL,
    PRIMARY KEY (ID)
)
GO

CREATE TABLE PhoneRecord (
    RD_ID int IDENTITY(1,1) NOT NULL,
    RD_TYPE int NULL,
    RD_USERCODE varchar(20) NULL,
    RD_NAME varchar(16) NULL,
    Email varchar(255) NULL,
    CallPhone varchar(50) NULL,
    CallPositionNo varchar(50) NULL,
    CallOrderId varchar(50) NULL,
    Tel varchar(50) NULL,
    MobilePhone varchar(50) NULL,
    Address varchar(255) NULL,
    RD_OPERATE varchar(16) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(50) NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 varchar(50) NULL,
    BYZD6 varchar(50) NULL,
    BYZD7 varchar(100) NULL,
    BYZD8 varchar(100) NULL,
    BYZD9 varchar(100) NULL,
    TD_TIME datetime NULL DEFAULT GETDATE(),
    PRIMARY KEY (RD_ID)
)
GO

CREATE TABLE PICI (
    PCH_ID varchar(20) NOT NULL,
    PCH_OPERATOR varchar(50) NULL,
    PCH_ENDDATE datetime NULL,
    PCH_STATUS int NULL,
    PCH_CREATEDATE datetime NULL DEFAULT GETDATE(),
    PRIMARY KEY (PCH_ID)
)
GO

CREATE TABLE PINPAI (
    PPDM varchar(20) NOT NULL,
    PPMC varchar(50) NULL,
    XTMR varchar(1) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    PRIMARY KEY (PPDM)
)
GO

CREATE TABLE POSJS (
    JSDM varchar(6) NOT NULL,
    JSMC varchar(50) NULL,
    XZDM varchar(1) NULL,
    JSZL varchar(1) NULL,
    XTMR varchar(1) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 decimal(18,2) NULL,
    PRIMARY KEY (JSDM)
)
GO

CREATE TABLE PresentCouponDetail (
    PC_MainId varchar(20) NOT NULL,
    PC_DetailId varchar(20) NOT NULL,
    PC_DetailCustomerCode varchar(20) NULL,
    PC_DetailCouponCode varchar(20) NULL,
    PC_DetailCouponAmount varchar(20) NULL,
    PC_DetailNote varchar(200) NULL,
    PC_DetailField1 int NULL,
    PC_DetailField2 decimal(18,2) NULL,
    PC_DetailField3 varchar(20) NULL,
    PRIMARY KEY (PC_MainId, PC_DetailId)
)
GO

CREATE TABLE PresentCouponMain (
    PC_ID varchar(20) NOT NULL,
    PC_Creator varchar(20) NULL,
    PC_CreateDate datetime NULL,
    PC_Checker varchar(20) NULL,
    PC_CheckDate datetime NULL,
    PC_Note varchar(200) NULL,
    PC_Field1 varchar(20) NULL,
    PC_Field2 varchar(20) NULL,
    PC_Check smallint NULL,
    PRIMARY KEY (PC_ID)
)
GO

CREATE TABLE ProductsDP (
    PDP_ID varchar(20) NOT NULL,
    PDP_Name varchar(255) NULL,
    PDP_Note varchar(255) NULL,
    PDP_Photo varchar(100) NULL,
    PDP_Create datetime NULL,
    DP_Type int NULL,
    BYZD1 varchar(100) NULL,
    BYZD2 varchar(100) NULL,
    PDP_ISDEL int NULL,
    PRIMARY KEY (PDP_ID)
)
GO

CREATE TABLE ProductsDPMX (
    PMX_ID int IDENTITY(1,1) NOT NULL,
    PMX_MID int NULL,
    ProductID varchar(50) NULL,
    PMX_GG1 varchar(50) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(100) NULL,
    BYZD4 varchar(50) NULL,
    PRIMARY KEY (PMX_ID)
)
GO

CREATE TABLE ProductUpDown (
    SPDM nvarchar(50) NOT NULL,
    GG1DM nvarchar(50) NOT NULL DEFAULT '',
    GG2DM nvarchar(50) NOT NULL DEFAULT '',
    BYZD1 varchar(50) NULL,
    BYZD2 varchar(50) NULL,
    BYZD3 varchar(50) NULL,
    BYZD4 varchar(50) NULL,
    ISUP int NULL,
    ISReplenishment int NULL,
    PRIMARY KEY (SPDM, GG1DM, GG2DM)
)
GO

CREATE TABLE Province (
    ProId char(6) NOT NULL,
    ProName varchar(50) NULL,
    CountryId char(4) NULL,
    IsDel char(1) NULL,
    PRIMARY KEY (ProId)
)
GO

CREATE TABLE RECODESHANGPIN (
    ID int IDENTITY(1,1) NOT NULL,
    RDID int NULL,
    SPDM varchar(20) NULL,
    GG1 varchar(20) NULL,
    GG2 varchar(20) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(50) NULL,
    BYZD4 varchar(50) NULL,
    PRIMARY KEY (ID)
)
GO

CREATE TABLE RECORDCATEGORY (
    ID int IDENTITY(1,1) NOT NULL,
    RDID int NULL,
    SPTYPE int NULL,
    -- 来电关注的商品分类名称(SQLServerDAL.CustomerServiceDA.RecordCategoryDA.Add 需要)
    CategoryName varchar(100) NULL,
    PRIMARY KEY (ID)
)
GO

CREATE TABLE RECORDQA (
    ID int IDENTITY(1,1) NOT NULL,
    RECORDID int NULL,
    QuestionID int NULL,
    APPLY varchar(2000) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(50) NULL,
    BYZD4 varchar(1) NULL,
    ISDEL int NULL,
    PRIMARY KEY (ID)
)
GO

CREATE TABLE RECORDQUESTION (
    ID int IDENTITY(1,1) NOT NULL,
    Question varchar(255) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(50) NULL,
    BYZD4 varchar(50) NULL,
    -- 问题单的标题、答复与来电记录(SQLServerDAL.CustomerServiceDA.RecordQuestionDA 需要)
    Title varchar(100) NULL,
    Answer varchar(2000) NULL,
    CallRecordId int NULL,
    PRIMARY KEY (ID)
)
GO

CREATE TABLE REMITTANCE (
    R_ID int IDENTITY(1,1) NOT NULL,
    R_UserCode varchar(50) NULL,
    R_PostMethod varchar(20) NULL,
    R_NO varchar(50) NULL,
    R_Amt decimal(18,2) NULL,
    R_AddTime datetime NULL,
    R_Maker varchar(50) NULL,
    R_DST varchar(10) NULL,
    R_Valid int NULL,
    R_Validor varchar(50) NULL,
    R_ValidTime datetime NULL,
    BYZD1 varchar(50) NULL,
    BYZD2 varchar(50) NULL,
    R_NOTE varchar(200) NULL,
    PRIMARY KEY (R_ID)
)
GO

CREATE TABLE RETURNDOC (
    RD_ID varchar(20) NOT NULL,
    RD_CUSTOMERCODE varchar(20) NULL,
    RD_DOCID varchar(20) NULL,
    RD_TRANER varchar(20) NULL,
    RD_TRANCOST decimal(18,2) NULL,
    RD_COSTTYPE varchar(20) NULL,
    RD_TRANID varchar(100) NULL,
    RD_RETURNER varchar(20) NULL,
    RD_RETURNPHONE1 varchar(20) NULL,
    RD_RETURNERPHONE2 varchar(20) NULL,
    RD_RETURNADDRESS varchar(100) NULL,
    RD_RETURNPOSTCODE varchar(20) NULL,
    RD_CREATER varchar(20) NULL,
    RD_CREATEDATE datetime NULL,
    RD_STATETYPECODE varchar(20) NULL,
    RD_NOTE varchar(200) NULL,
    RD_CHECKER varchar(20) NULL,
    RD_CHECKDATE datetime NULL,
    RD_DELETER varchar(20) NULL,
    RD_DELETEDATE datetime NULL,
    RD_FIELD1 varchar(20) NULL,
    RD_FIELD2 varchar(20) NULL,
    RD_SUBITG decimal(18,2) NULL,
    RD_QTY decimal(18,2) NULL,
    RD_DISC decimal(18,2) NULL,
    RD_AMT decimal(18,2) NULL,
    RD_TAMT decimal(18,2) NULL,
    RD_OFFERAMT decimal(18,2) NULL,
    RD_AAMT decimal(18,2) NULL,
    RD_CLEAR int NULL,
    RD_CLEAREDAMT decimal(18,2) NULL,
    RD_ITGBUY int NULL,
    RD_RETURNTYPE varchar(20) NULL,
    RD_SECDEAL int NULL,
    RD_REASON varchar(20) NULL,
    RD_DUTY varchar(20) NULL,
    RD_CHECK smallint NULL,
    RD_DELETE smallint NULL,
    PRIMARY KEY (RD_ID)
)
GO

CREATE TABLE RETURNDOCDETAIL (
    RDD_ID varchar(20) NOT NULL,
    RDD_DETAILID varchar(20) NOT NULL,
    RDD_CMDCODE varchar(20) NULL,
    RDD_COLORCODE varchar(6) NULL,
    RDD_SIZECODE varchar(6) NULL,
    RDD_NOTE varchar(200) NULL,
    RDD_FIELD1 varchar(20) NULL,
    RDD_FIELD2 varchar(20) NULL,
    RDD_ITGPRICE decimal(18,2) NULL,
    RDD_RETURNITG decimal(18,2) NULL,
    RDD_WEIGHT decimal(18,2) NULL,
    RDD_QTY decimal(18,2) NULL,
    RDD_SPRICE decimal(18,2) NULL,
    RDD_DISC decimal(18,2) NULL,
    RDD_APRICE decimal(18,2) NULL,
    RDD_SAMT decimal(18,2) NULL,
    RDD_AAMT decimal(18,2) NULL,
    RDD_SPPRICE int NULL,
    RDD_ITGBUY int NULL,
    PRIMARY KEY (RDD_ID, RDD_DETAILID)
)
GO

CREATE TABLE RETURNDOCPAYDETAIL (
    RDPD_ID varchar(20) NOT NULL,
    RDPD_DETAILID varchar(20) NOT NULL,
    RDPD_PAYTYPE varchar(20) NULL,
    RDPD_PAYDATE datetime NULL,
    RDPD_DEALID varchar(100) NULL,
    RDPD_DEALDATE datetime NULL,
    RDPD_ACCOUNT varchar(100) NULL,
    RDPD_NOTE varchar(200) NULL,
    RDPD_FIELD1 varchar(20) NULL,
    RDPD_FIELD2 varchar(20) NULL,
    RDPD_DTCODE varchar(20) NULL,
    RDPD_PAYAMT decimal(18,2) NULL,
    PRIMARY KEY (RDPD_ID, RDPD_DETAILID)
)
GO

CREATE TABLE RETURNNOTE (
    RN_NO int IDENTITY(1,1) NOT NULL,
    RN_RETURNID varchar(20) NULL,
    RN_USERCODE varchar(20) NULL,
    RN_TIME datetime NULL,
    RN_NOTETYPE varchar(20) NULL,
    RN_NOTE text NULL,
    RN_FIELD1 varchar(20) NULL,
    RN_FIELD2 varchar(20) NULL,
    PRIMARY KEY (RN_NO)
)
GO

CREATE TABLE RETURNTYPE (
    RT_CODE varchar(20) NOT NULL,
    RT_NAME varchar(100) NULL,
    RT_NOTE varchar(200) NULL,
    RT_FIELD1 varchar(20) NULL,
    RT_FIELD2 varchar(20) NULL,
    PRIMARY KEY (RT_CODE)
)
GO

CREATE TABLE SENDDOC (
    SD_ID varchar(20) NOT NULL,
    SD_CUSTOMERCODE varchar(20) NULL,
    SD_ORDERID varchar(20) NULL,
    SD_OFCODE varchar(20) NULL,
    SD_DTCODE varchar(20) NULL,
    SD_TRANERCODE varchar(20) NULL,
    SD_COSTTYPE varchar(20) NULL,
    SD_TRANID varchar(100) NULL,
    SD_GETER varchar(100) NULL,
    SD_GETPHONE1 varchar(20) NULL,
    SD_GETPHONE2 varchar(20) NULL,
    SD_GETADDRESS varchar(200) NULL,
    SD_GETPOSTCODE varchar(20) NULL,
    SD_CREATER varchar(20) NULL,
    SD_CREATEDATE datetime NULL,
    SD_NOTE varchar(200) NULL,
    SD_PRINTER varchar(20) NULL,
    SD_PRINTDATE datetime NULL,
    SD_PRINTCOUNT int NULL,
    SD_SENDER varchar(20) NULL,
    SD_SENDDATE datetime NULL,
    SD_FILLER varchar(20) NULL,
    SD_FILLDATE datetime NULL,
    SD_DELETER varchar(20) NULL,
    SD_DELETEDATE datetime NULL,
    SD_FIELD1 varchar(20) NULL,
    SD_FIELD2 varchar(20) NULL,
    SD_ITG decimal(18,2) NULL,
    SD_INVTITLE varchar(100) NULL,
    SD_OFFERTYPE varchar(20) NULL,
    SD_OFFERID varchar(20) NULL,
    SD_TRANCOST decimal(18,2) NULL,
    SD_QTY decimal(18,2) NULL,
    SD_DISC decimal(18,2) NULL,
    SD_AMT decimal(18,2) NULL,
    SD_OFFERAMT decimal(18,2) NULL,
    SD_AAMT decimal(18,2) NULL,
    SD_TAMT decimal(18,2) NULL,
    SD_PRINT smallint NULL,
    SD_SEND smallint NULL,
    SD_FILL smallint NULL,
    SD_DELETE smallint NULL,
    SD_CLEAR smallint NULL,
    SD_CLEAREDAMT decimal(18,2) NULL,
    SD_ITGBUY smallint NULL,
    SD_NINV smallint NULL,
    PRIMARY KEY (SD_ID)
)
GO

CREATE TABLE SENDDOCDETAIL (
    SDD_ID varchar(20) NOT NULL,
    SDD_DETAILID varchar(20) NOT NULL,
    SDD_CMDCODE varchar(20) NULL,
    SDD_COLORCODE varchar(6) NULL,
    SDD_SIZECODE varchar(6) NULL,
    SDD_NOTE varchar(200) NULL,
    SDD_FIELD1 varchar(20) NULL,
    SDD_FIELD2 varchar(20) NULL,
    SDD_ORDERID varchar(20) NULL,
    SDD_ORDERDETAILID tinyint NULL,
    SDD_ITGPRICE decimal(18,2) NULL,
    SDD_ITG decimal(18,2) NULL,
    SDD_ADDITG decimal(18,2) NULL,
    SDD_WEIGHT decimal(18,2) NULL,
    SDD_OFFERTYPE varchar(20) NULL,
    SDD_OFFERID varchar(20) NULL,
    SDD_OFFERNO varchar(20) NULL,
    SDD_QTY decimal(18,2) NULL,
    SDD_SPRICE decimal(18,2) NULL,
    SDD_DISC decimal(18,2) NULL,
    SDD_APRICE decimal(18,2) NULL,
    SDD_SAMT decimal(18,2) NULL,
    SDD_AAMT decimal(18,2) NULL,
    SDD_SPPRICE smallint NULL,
    SDD_GIFT smallint NULL,
    SDD_ITGBUY smallint NULL,
    SDD_OFFER smallint NULL,
    PRIMARY KEY (SDD_ID, SDD_DETAILID)
)
GO

CREATE TABLE ServiceSites (
    SS_ID int IDENTITY(1,1) NOT NULL,
    SS_Name varchar(50) NULL,
    Phone1 varchar(50) NULL,
    Phone2 varchar(50) NULL,
    SS_ProId varchar(20) NULL,
    SS_CityId varchar(20) NULL,
    SS_AreaId varchar(20) NULL,
    SS_Address varchar(100) NULL,
    SS_admin varchar(50) NULL,
    SS_AddTime datetime NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(50) NULL,
    BYZD4 varchar(50) NULL,
    SS_IsDel int NULL,
    PRIMARY KEY (SS_ID)
)
GO

CREATE TABLE SHANGPIN (
    SPDM varchar(20) NOT NULL,
    SPMC varchar(50) NULL,
    ZJF varchar(20) NULL,
    DWMC varchar(20) NULL,
    FJSX1 varchar(6) NULL,
    FJSX2 varchar(6) NULL,
    FJSX3 varchar(6) NULL,
    FJSX4 varchar(6) NULL,
    FJSX5 varchar(6) NULL,
    FJSX6 varchar(6) NULL,
    PIC varchar(50) NULL,
    BZDW varchar(20) NULL,
    SPTM varchar(20) NULL,
    BZHU varchar(250) NULL,
    TZSY char(1) NULL,
    BYZD1 char(1) NULL,
    BYZD2 char(1) NULL,
    BYZD3 varchar(20) NULL,
    BYZD4 varchar(20) NULL,
    BYZD5 varchar(20) NULL,
    BYZD6 varchar(150) NULL,
    BYZD7 varchar(150) NULL,
    BYZD8 int NULL,
    BYZD9 int NULL,
    BYZD10 int NULL,
    BYZD11 decimal(18,2) NULL,
    BYZD12 decimal(18,2) NULL,
    BYZD13 decimal(18,2) NULL,
    BYZD14 datetime NULL,
    BYZD15 datetime NULL,
    BZJJ decimal(18,2) NULL,
    JJ1 decimal(18,2) NULL,
    JJ2 decimal(18,2) NULL,
    BZSJ decimal(18,2) NULL,
    SJ1 decimal(18,2) NULL,
    SJ2 decimal(18,2) NULL,
    SJ3 decimal(18,2) NULL,
    SJ4 decimal(18,2) NULL,
    BZSL int NULL,
    KCSL decimal(18,2) NULL,
    CBJE decimal(18,2) NULL,
    PRIMARY KEY (SPDM)
)
GO

CREATE TABLE SHUXING (
    SX_ID int IDENTITY(1,1) NOT NULL,
    SX_MC varchar(50) NULL,
    SX_TABLE varchar(50) NULL,
    REMARK varchar(255) NULL,
    ISDEL int NULL,
    PRIMARY KEY (SX_ID)
)
GO

CREATE TABLE SPKCB (
    CKDM varchar(6) NOT NULL,
    KWDM varchar(20) NOT NULL,
    SPDM varchar(20) NOT NULL,
    GG1DM varchar(6) NOT NULL,
    GG2DM varchar(6) NOT NULL,
    SL decimal(18,2) NULL DEFAULT 0,
    SL1 decimal(18,2) NULL DEFAULT 0,
    SL2 decimal(18,2) NULL DEFAULT 0,
    SL3 decimal(18,2) NULL DEFAULT 0,
    SL4 decimal(18,2) NULL DEFAULT 0,
    SL5 decimal(18,2) NULL DEFAULT 0,
    SL6 decimal(18,2) NULL DEFAULT 0,
    SL7 decimal(18,2) NULL DEFAULT 0,
    SL8 decimal(18,2) NULL DEFAULT 0,
    SL9 decimal(18,2) NULL DEFAULT 0,
    SL10 decimal(18,2) NULL DEFAULT 0,
    PRIMARY KEY (CKDM, KWDM, SPDM, GG1DM, GG2DM)
)
GO

CREATE TABLE STATETYPE (
    ST_CODE varchar(20) NOT NULL,
    ST_NAME varchar(100) NULL,
    ST_COLOR varchar(100) NULL,
    ST_NOTE varchar(200) NULL,
    ST_FIELD1 varchar(20) NULL,
    ST_FIELD2 varchar(20) NULL,
    ST_STOP smallint NULL,
    PRIMARY KEY (ST_CODE)
)
GO

CREATE TABLE SubStance (
    TRANER_CODE varchar(20) NOT NULL,
    Template_ID varchar(20) NOT NULL DEFAULT '',
    STANCE_Name varchar(20) NOT NULL,
    [Top] decimal(18,2) NULL,
    [Left] decimal(18,2) NULL,
    Width decimal(18,2) NULL,
    Heigth decimal(18,2) NULL,
    [Text] varchar(200) NULL,
    PRIMARY KEY (TRANER_CODE, Template_ID, STANCE_Name)
)
GO

CREATE TABLE SXMX (
    mxID int IDENTITY(1,1) NOT NULL,
    SXID varchar(20) NULL,
    TableName varchar(20) NULL,
    PRIMARY KEY (mxID)
)
GO

CREATE TABLE SYSLOG (
    SL_ID int IDENTITY(1,1) NOT NULL,
    SL_TIME datetime NULL,
    SL_USERCODE varchar(20) NULL,
    SL_FUNCCODE varchar(15) NULL,
    SL_OPCODE varchar(15) NULL,
    SL_NOTE varchar(200) NULL,
    SL_FIELD1 varchar(20) NULL,
    SL_FIELD2 varchar(20) NULL,
    PRIMARY KEY (SL_ID)
)
GO

CREATE TABLE TB_BAOBEI (
    MID int IDENTITY(1,1) NOT NULL,
    TN_ID int NULL,
    PID int NULL,
    LM_ID int NULL,
    DM_ID int NULL,
    XJCD varchar(50) NULL,
    DQ_ID int NULL,
    CSFS varchar(50) NULL,
    YKJ decimal(18,2) NULL,
    TGJ decimal(18,2) NULL,
    TGSL int NULL,
    BBSL int NULL,
    JJ int NULL,
    JJE decimal(18,2) NULL,
    YXQ varchar(50) NULL,
    YFCD varchar(50) NULL,
    FKFS varchar(50) NULL,
    YFMB int NULL,
    PY decimal(18,2) NULL,
    KD decimal(18,2) NULL,
    EMS decimal(18,2) NULL,
    CFB int NULL,
    FP int NULL,
    BX int NULL,
    CF int NULL,
    FC int NULL,
    CC int NULL,
    HYDZ int NULL,
    DSFB int NULL,
    FBSJ datetime NULL,
    XQGS varchar(20) NULL,
    BBMS varchar(20) NULL,
    ZD int NULL,
    TY int NULL,
    TJ int NULL,
    TJRQ datetime NULL,
    IsChanged int NULL,
    BBMC varchar(100) NULL,
    MB_ID int NULL,
    SP_ID int NULL,
    GG1_ID int NULL,
    DQDM varchar(20) NULL,
    DQMC varchar(100) NULL,
    LMDM varchar(50) NULL,
    LMMC varchar(200) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_BaobeiProps (
    MID int IDENTITY(1,1) NOT NULL,
    TN_ID int NULL,
    PID int NULL,
    SXMC varchar(100) NULL,
    SX_ID varchar(100) NULL,
    NRMC varchar(100) NULL,
    NR_ID varchar(100) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_BBGUID (
    MID int IDENTITY(1,1) NOT NULL,
    TN_ID int NULL,
    PID int NULL,
    TD_ID int NULL,
    BB_ID varchar(100) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_BBLINKSD (
    MID int IDENTITY(1,1) NOT NULL,
    PID int NULL,
    TN_ID int NULL,
    TD_ID int NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_DIQU (
    MID int IDENTITY(1,1) NOT NULL,
    PID int NULL,
    TN_ID int NULL,
    LAYER int NULL,
    ARRANGE varchar(255) NULL,
    DQDM varchar(50) NULL,
    DQMC varchar(100) NULL,
    TB_ID int NULL,
    PARENTID int NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_GUIGE1 (
    MID int IDENTITY(1,1) NOT NULL,
    TN_ID int NULL,
    PID int NULL,
    GG_ID int NULL,
    TB_MC varchar(50) NULL,
    TB_ID varchar(50) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_GUIGE2 (
    MID int IDENTITY(1,1) NOT NULL,
    TN_ID int NULL,
    PID int NULL,
    GG_ID int NULL,
    TB_MC varchar(50) NULL,
    TB_ID varchar(50) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_LEIMU (
    MID int IDENTITY(1,1) NOT NULL,
    PID int NULL,
    TN_ID int NULL,
    LAYER int NULL,
    ARRANGE varchar(255) NULL,
    LMDM varchar(50) NULL,
    LMMC varchar(100) NULL,
    TB_ID int NULL,
    ISLEAF int NULL,
    PARENTID int NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_LMSX (
    MID int IDENTITY(1,1) NOT NULL,
    PID int NULL,
    TN_ID int NULL,
    SXMC varchar(50) NULL,
    TB_ID int NULL,
    BZ varchar(255) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_LMSX_NR (
    MID int IDENTITY(1,1) NOT NULL,
    PID int NULL,
    TN_ID int NULL,
    SXMC varchar(50) NULL,
    TB_ID int NULL,
    BZ varchar(255) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_MOBANProps (
    MID int IDENTITY(1,1) NOT NULL,
    PID int NULL,
    TN_ID int NULL,
    SXMC varchar(100) NULL,
    SX_ID varchar(100) NULL,
    NRMC varchar(100) NULL,
    NR_ID varchar(100) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_MUBAN (
    MID int IDENTITY(1,1) NOT NULL,
    TN_ID int NULL,
    PID int NULL,
    DM_ID int NULL,
    TGSL int NULL,
    YFMB int NULL,
    FBSJ datetime NULL,
    XQGS varchar(20) NULL,
    BBMS varchar(20) NULL,
    JJ int NULL,
    JJE decimal(18,2) NULL,
    YXQ varchar(50) NULL,
    YFCD varchar(50) NULL,
    FKFS varchar(50) NULL,
    BBDM varchar(100) NULL,
    DQDM varchar(50) NULL,
    DQMC varchar(100) NULL,
    LMDM varchar(50) NULL,
    LMMC varchar(100) NULL,
    PY decimal(18,2) NULL,
    KD decimal(18,2) NULL,
    EMS decimal(18,2) NULL,
    BBSL int NULL,
    BBMC varchar(100) NULL,
    LM_ID int NULL,
    XJCD varchar(10) NULL,
    DQ_ID int NULL,
    CSFS varchar(10) NULL,
    YKJ decimal(18,2) NULL,
    TGJ decimal(18,2) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    CFB int NULL,
    FP int NULL,
    BX int NULL,
    CF int NULL,
    FC int NULL,
    CC int NULL,
    HYDZ int NULL,
    DSFB int NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_MUBANProps (
    MID int IDENTITY(1,1) NOT NULL,
    PID int NULL,
    TN_ID int NULL,
    SXMC varchar(100) NULL,
    SX_ID varchar(100) NULL,
    NRMC varchar(100) NULL,
    NR_ID varchar(100) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_SHANGDIAN (
    MID int IDENTITY(1,1) NOT NULL,
    PID int NULL,
    TN_ID int NULL,
    KH_ID int NULL,
    TBZH varchar(20) NULL,
    TBNC varchar(100) NULL,
    PWD varchar(50) NULL,
    BZ varchar(255) NULL,
    DDLY varchar(20) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_SXLINK (
    MID int IDENTITY(1,1) NOT NULL,
    PID int NULL,
    TN_ID int NULL,
    LMSX varchar(255) NULL,
    LSNR varchar(255) NULL,
    TB_ID int NULL,
    GLSX varchar(2) NULL,
    SX_ID int NULL,
    SXDM varchar(50) NULL,
    SXMC varchar(100) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    GL int NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_URL (
    MID int IDENTITY(1,1) NOT NULL,
    URL_NO varchar(20) NULL,
    [URL] varchar(255) NULL,
    BZ varchar(255) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PID int NULL,
    TN_ID int NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_XSJRD (
    MID int IDENTITY(1,1) NOT NULL,
    PID int NULL,
    TN_ID int NULL,
    LSH int NULL,
    DJBH varchar(20) NULL,
    RQ datetime NULL,
    TB_NO varchar(20) NULL,
    YDJH varchar(20) NULL,
    TD_ID int NULL,
    DY_ID int NULL,
    DYDM varchar(50) NULL,
    DYMC varchar(50) NULL,
    MJ varchar(50) NULL,
    SL int NULL,
    SL_1 int NULL,
    SL_2 int NULL,
    SL_3 int NULL,
    JE decimal(18,2) NULL,
    JE_1 decimal(18,2) NULL,
    JE_2 decimal(18,2) NULL,
    JE_3 decimal(18,2) NULL,
    JE_4 decimal(18,2) NULL,
    ZDR varchar(20) NULL,
    ZDRQ datetime NULL,
    FH int NULL,
    FHR varchar(20) NULL,
    FHRQ datetime NULL,
    ZF int NULL,
    ZFR varchar(20) NULL,
    ZFRQ datetime NULL,
    YS int NULL,
    YSR varchar(20) NULL,
    YSRQ datetime NULL,
    BZ varchar(255) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_XSJRD_JY (
    MID int IDENTITY(1,1) NOT NULL,
    PID int NULL,
    TN_ID int NULL,
    alipay_no varchar(50) NULL,
    payment varchar(50) NULL,
    status varchar(50) NULL,
    [type] varchar(50) NULL,
    created datetime NULL,
    seller_rate int NULL,
    buyer_rate int NULL,
    seller_rate_content text NULL,
    buyer_rate_content text NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_XSJRD_MJ (
    MID int IDENTITY(1,1) NOT NULL,
    PID int NULL,
    TN_ID int NULL,
    MJ varchar(50) NULL,
    SEX varchar(20) NULL,
    MJXY decimal(18,2) NULL,
    buyer_level int NULL,
    buyer_score int NULL,
    seller_level int NULL,
    seller_score int NULL,
    DQ varchar(255) NULL,
    SHR varchar(20) NULL,
    DZ varchar(255) NULL,
    ZCSJ datetime NULL,
    ZJDL datetime NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_XSJRD_PS (
    MID int IDENTITY(1,1) NOT NULL,
    tid varchar(50) NULL,
    buyer_nick varchar(50) NULL,
    delivery_start datetime NULL,
    delivery_end datetime NULL,
    out_sid varchar(50) NULL,
    receiver_name varchar(50) NULL,
    status varchar(255) NULL,
    [type] varchar(50) NULL,
    freight_payer varchar(50) NULL,
    seller_confirm varchar(50) NULL,
    company_name varchar(255) NULL,
    created datetime NULL,
    modified datetime NULL,
    telephone varchar(50) NULL,
    mobile varchar(50) NULL,
    postcode varchar(50) NULL,
    info varchar(255) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PID int NULL,
    TN_ID int NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TB_XSJRD_SP (
    MID int IDENTITY(1,1) NOT NULL,
    BB_ID varchar(200) NULL,
    SP_ID int NULL,
    SPDM varchar(50) NULL,
    SPMC varchar(100) NULL,
    GG1_ID int NULL,
    GG1DM varchar(50) NULL,
    GG1MC varchar(50) NULL,
    GG2_ID int NULL,
    GG2DM varchar(50) NULL,
    GG2MC varchar(50) NULL,
    SL int NULL,
    DJ decimal(18,2) NULL,
    JE decimal(18,2) NULL,
    MS varchar(255) NULL,
    BZ varchar(255) NULL,
    PICPATH varchar(255) NULL,
    field1 varchar(255) NULL,
    field2 varchar(255) NULL,
    PID int NULL,
    TN_ID int NULL,
    PRIMARY KEY (MID)
)
GO

CREATE TABLE TMDZB (
    SPTM varchar(40) NOT NULL,
    SPDM varchar(20) NULL,
    GG1DM varchar(6) NULL,
    GG2DM varchar(6) NULL,
    XH int NULL,
    LX char(1) NULL,
    PRIMARY KEY (SPTM)
)
GO

CREATE TABLE TRANER (
    TRANER_CODE varchar(20) NOT NULL,
    TRANER_NAME varchar(100) NULL,
    TRANER_CONTACTER varchar(100) NULL,
    TRANER_PHONE1 varchar(100) NULL,
    TRANER_PHONE2 varchar(100) NULL,
    TRANER_NOTE varchar(200) NULL,
    TRANER_FIELD1 varchar(20) NULL,
    TRANER_FIELD2 varchar(20) NULL,
    Img_Width decimal(18,2) NULL,
    Img_Heigth decimal(18,2) NULL,
    Image varchar(50) NULL,
    TRANER_AFTER int NULL,
    TRANER_STOP int NULL,
    PRIMARY KEY (TRANER_CODE)
)
GO

CREATE TABLE TRANERCOST (
    TC_TRANERCODE varchar(20) NOT NULL,
    TC_DETAILCODE varchar(20) NOT NULL,
    TC_FWEIGHT decimal(18,2) NULL,
    TC_FWEIGHTPRICE decimal(18,2) NULL,
    TC_NWEIGHT decimal(18,2) NULL,
    TC_NWEIGHTPRICE decimal(18,2) NULL,
    TC_NOTE varchar(255) NULL,
    TC_FIELD1 varchar(20) NULL,
    TC_FIELD2 varchar(20) NULL,
    PRIMARY KEY (TC_TRANERCODE, TC_DETAILCODE)
)
GO

CREATE TABLE TYLX (
    LXID int IDENTITY(1,1) NOT NULL,
    TYPENAME varchar(50) NULL,
    REMARK varchar(255) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(50) NULL,
    BYZD4 varchar(50) NULL,
    ISDEL int NULL,
    PRIMARY KEY (LXID)
)
GO

CREATE TABLE TYLX_SHANGPIN (
    ID int IDENTITY(1,1) NOT NULL,
    LXID int NULL,
    SPDM varchar(20) NULL,
    BYZD1 varchar(20) NULL,
    BYZD2 varchar(20) NULL,
    PRIMARY KEY (ID)
)
GO

CREATE TABLE TYLX_SHUXING (
    ID int IDENTITY(1,1) NOT NULL,
    LXID int NULL,
    SXID int NULL,
    BYZD1 int NULL,
    BYZD2 varchar(50) NULL,
    PRIMARY KEY (ID)
)
GO

CREATE TABLE UPTYPE (
    UT_CODE varchar(20) NOT NULL,
    UT_NAME varchar(100) NULL,
    UT_NOTE varchar(200) NULL,
    UT_FIELD1 varchar(20) NULL,
    UT_FIELD2 varchar(20) NULL,
    PRIMARY KEY (UT_CODE)
)
GO

CREATE TABLE V_CARSET (
    DM varchar(6) NOT NULL,
    MC varchar(20) NULL,
    XL varchar(6) NULL,
    LB varchar(6) NULL,
    QYJF int NULL,
    JFJE decimal(18,2) NULL,
    ZK float NULL,
    TZBJ char(1) NULL,
    TZJE decimal(18,2) NULL,
    TYBJ char(1) NULL,
    NOTE varchar(50) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(6) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    ZK2 decimal(18,2) NULL,
    ZK_LIMIT decimal(18,2) NULL,
    XEKZ char(1) NULL,
    CZPL char(1) NULL,
    DWCZJE decimal(18,2) NULL,
    QLPL char(1) NULL,
    QYJE decimal(18,2) NULL,
    THYXW char(1) NULL,
    XEZK decimal(18,2) NULL,
    XZFW char(1) NULL,
    QYBJ char(1) NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_COLLECT (
    UserId varchar(20) NULL,
    ProductID varchar(50) NULL,
    AddTime datetime NULL,
    ID int IDENTITY(1,1) NOT NULL,
    IsDel varchar(1) NULL,
    PRIMARY KEY (ID)
)
GO

CREATE TABLE V_CUSTOMER (
    DM varchar(20) NOT NULL,
    GKMC varchar(200) NULL,
    SEX varchar(200) NULL,
    SR datetime NULL,
    BM varchar(200) NULL,
    KITHMC varchar(200) NULL,
    KITHSEX varchar(200) NULL,
    QYDM varchar(200) NULL,
    QDDM varchar(200) NULL,
    CKDM varchar(200) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    FKBJ varchar(200) NULL,
    TKBJ varchar(200) NULL,
    XFJE decimal(18,2) NULL,
    XFSL int NULL,
    DQJF int NULL,
    DZ varchar(200) NULL,
    YB varchar(200) NULL,
    SJ varchar(200) NULL,
    DH varchar(200) NULL,
    CZ varchar(200) NULL,
    EMAIL varchar(200) NULL,
    BZ varchar(200) NULL,
    SZGG varchar(200) NULL,
    XZGG varchar(200) NULL,
    COUNTRY varchar(200) NULL,
    DISTRICT varchar(200) NULL,
    CITY varchar(200) NULL,
    EDUCATION varchar(200) NULL,
    OCCUPATION varchar(200) NULL,
    MARRY varchar(200) NULL,
    EARNING varchar(200) NULL,
    WORTH varchar(200) NULL,
    DUDS varchar(200) NULL,
    KNOWS varchar(200) NULL,
    FJSX1 varchar(200) NULL,
    FJSX2 varchar(200) NULL,
    FJSX3 varchar(200) NULL,
    FJSX4 varchar(200) NULL,
    FJSX5 varchar(200) NULL,
    FJSX6 varchar(200) NULL,
    BYZD1 varchar(200) NULL,
    BYZD2 varchar(200) NULL,
    BYZD3 varchar(200) NULL,
    BYZD4 varchar(200) NULL,
    BYZD5 varchar(200) NULL,
    BYZD6 varchar(200) NULL,
    BYZD7 varchar(200) NULL,
    BYZD8 int NULL,
    BYZD9 int NULL,
    BYZD10 int NULL,
    BYZD11 decimal(18,2) NULL,
    BYZD12 decimal(18,2) NULL,
    BYZD13 decimal(18,2) NULL,
    BYZD14 datetime NULL,
    BYZD15 datetime NULL,
    AGE int NULL,
    VERSION varchar(200) NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_CUSTOMER_ADDRESS (
    id int IDENTITY(1,1) NOT NULL,
    UserId varchar(20) NULL,
    Receiver varchar(50) NULL,
    Provice char(6) NULL,
    City char(6) NULL,
    Area char(6) NULL,
    Address varchar(300) NULL,
    PostDM varchar(10) NULL,
    Tel varchar(50) NULL,
    Mobile varchar(15) NULL,
    IsDel char(1) NULL,
    AddTime datetime NULL,
    PRIMARY KEY (id)
)
GO

CREATE TABLE V_CUSTOMER_AUTO (
    VC_CODE varchar(50) NOT NULL,
    VC_LASTLOGINTIME datetime NULL,
    VC_PWDQUESTION varchar(200) NULL,
    VC_PWDANSWER varchar(200) NULL,
    VC_PROVINCE varchar(6) NULL,
    VC_CITY varchar(6) NULL,
    VC_AREA varchar(6) NULL,
    VC_ADDRESS varchar(200) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 int NULL,
    BYZD4 int NULL,
    BYZD5 float NULL,
    BYZD6 float NULL,
    BYZD7 float NULL,
    BYZD8 float NULL,
    BYZD9 varchar(1000) NULL,
    BYZD10 varchar(1000) NULL,
    BYZD11 varchar(50) NULL,
    BYZD12 varchar(50) NULL,
    BYZD13 datetime NULL,
    BYZD14 datetime NULL,
    CustomerLevel varchar(200) NULL,
    CreatDateTime datetime NULL,
    VC_Note varchar(1000) NULL,
    BYZD15 varchar(50) NULL,
    BYZD16 varchar(50) NULL,
    BYZD17 varchar(50) NULL,
    BYZD18 varchar(50) NULL,
    CardNO varchar(50) NULL,
    CompanyPhone varchar(50) NULL,
    CertiFicateType int NULL,
    AddressType int NULL,
    PhoneMessage int NULL,
    VC_STOP int NULL,
    CREDIT_FS decimal(18,2) NULL,
    VC_ADDJF int NULL,
    PRIMARY KEY (VC_CODE)
)
GO

CREATE TABLE V_DUDS (
    DM varchar(6) NOT NULL,
    MC varchar(20) NULL,
    XTMR varchar(1) NULL,
    QYBJ char(1) NULL,
    TYBJ char(1) NULL,
    NOTE varchar(50) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(6) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_EARNING (
    DM varchar(6) NOT NULL,
    MC varchar(20) NULL,
    XTMR varchar(1) NULL,
    QYBJ char(1) NULL,
    TYBJ char(1) NULL,
    NOTE varchar(50) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(6) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_EDUCATION (
    DM varchar(6) NOT NULL,
    MC varchar(20) NULL,
    XTMR varchar(1) NULL,
    QYBJ char(1) NULL,
    TYBJ char(1) NULL,
    NOTE varchar(50) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(6) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_FJSX1 (
    DM varchar(6) NOT NULL,
    MC varchar(20) NULL,
    XTMR varchar(1) NULL,
    QYBJ char(1) NULL,
    TYBJ char(1) NULL,
    NOTE varchar(50) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(6) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_FJSX2 (
    DM varchar(6) NOT NULL,
    MC varchar(20) NULL,
    XTMR varchar(1) NULL,
    QYBJ char(1) NULL,
    TYBJ char(1) NULL,
    NOTE varchar(50) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(6) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_FJSX3 (
    DM varchar(6) NOT NULL,
    MC varchar(20) NULL,
    XTMR varchar(1) NULL,
    QYBJ char(1) NULL,
    TYBJ char(1) NULL,
    NOTE varchar(50) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(6) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_FJSX4 (
    DM varchar(6) NOT NULL,
    MC varchar(20) NULL,
    XTMR varchar(1) NULL,
    QYBJ char(1) NULL,
    TYBJ char(1) NULL,
    NOTE varchar(50) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(6) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_FJSX5 (
    DM varchar(6) NOT NULL,
    MC varchar(20) NULL,
    XTMR varchar(1) NULL,
    QYBJ char(1) NULL,
    TYBJ char(1) NULL,
    NOTE varchar(50) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(6) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_FJSX6 (
    DM varchar(6) NOT NULL,
    MC varchar(20) NULL,
    XTMR varchar(1) NULL,
    QYBJ char(1) NULL,
    TYBJ char(1) NULL,
    NOTE varchar(50) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(6) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_KNOWS (
    DM varchar(6) NOT NULL,
    MC varchar(20) NULL,
    XTMR varchar(1) NULL,
    QYBJ char(1) NULL,
    TYBJ char(1) NULL,
    NOTE varchar(50) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(6) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_MARRY (
    DM varchar(6) NOT NULL,
    MC varchar(20) NULL,
    XTMR varchar(1) NULL,
    QYBJ char(1) NULL,
    TYBJ char(1) NULL,
    NOTE varchar(50) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(6) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_OCCUPATION (
    DM varchar(6) NOT NULL,
    MC varchar(20) NULL,
    XTMR varchar(1) NULL,
    QYBJ char(1) NULL,
    TYBJ char(1) NULL,
    NOTE varchar(50) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(6) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_VIPSET (
    DM varchar(20) NOT NULL,
    MC varchar(50) NULL,
    ZJF varchar(20) NULL,
    GKDM varchar(20) NULL,
    XLDM varchar(6) NULL,
    KLDM varchar(6) NULL,
    LBDM varchar(6) NULL,
    QDDM varchar(6) NULL,
    QYDM varchar(6) NULL,
    CKDM varchar(6) NULL,
    BZ varchar(100) NULL,
    QYBJ char(1) NULL,
    TYBJ char(1) NULL,
    QYRQ datetime NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    TYRQ datetime NULL,
    ZK decimal(18,2) NULL,
    TZBJ varchar(6) NULL,
    TZJE decimal(18,2) NULL,
    BYZD1 char(1) NULL,
    BYZD2 char(1) NULL,
    BYZD3 varchar(20) NULL,
    BYZD4 varchar(20) NULL,
    BYZD5 varchar(20) NULL,
    BYZD6 varchar(150) NULL,
    BYZD7 varchar(150) NULL,
    BYZD8 int NULL,
    BYZD9 int NULL,
    BYZD10 int NULL,
    BYZD11 float NULL,
    BYZD12 float NULL,
    BYZD13 float NULL,
    BYZD14 datetime NULL,
    BYZD15 datetime NULL,
    ZK2 decimal(18,2) NULL,
    ZK_LIMIT decimal(18,2) NULL,
    VERSION varchar(10) NULL,
    XFJE decimal(18,2) NULL,
    XFSL int NULL,
    QYJF int NULL,
    JFJE decimal(18,2) NULL,
    DQJF int NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_VIP_ACCOUNT (
    DM varchar(20) NOT NULL,
    CZRQ_1 datetime NULL,
    XFRQ_1 datetime NULL,
    CZRQ_2 datetime NULL,
    XFRQ_2 datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(20) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    DQJE_1 decimal(18,2) NULL,
    QCJE_1 decimal(18,2) NULL,
    QCFLJE_1 decimal(18,2) NULL,
    CZJE_1 decimal(18,2) NULL,
    CZFLJE_1 decimal(18,2) NULL,
    XFJE_1 decimal(18,2) NULL,
    DQFLJE_1 decimal(18,2) NULL,
    QCJE_2 decimal(18,2) NULL,
    CZJE_2 decimal(18,2) NULL,
    XFJE_2 decimal(18,2) NULL,
    DQJE_2 decimal(18,2) NULL,
    YSJE decimal(18,2) NULL,
    JE_1 decimal(18,2) NULL,
    JE_2 decimal(18,2) NULL,
    JE_3 decimal(18,2) NULL,
    JE_4 decimal(18,2) NULL,
    JE_5 decimal(18,2) NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE V_WORTH (
    DM varchar(6) NOT NULL,
    MC varchar(20) NULL,
    XTMR varchar(1) NULL,
    QYBJ char(1) NULL,
    TYBJ char(1) NULL,
    NOTE varchar(50) NULL,
    JDRQ datetime NULL,
    XGRQ datetime NULL,
    BYZD1 char(1) NULL,
    BYZD2 varchar(6) NULL,
    BYZD3 int NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 datetime NULL,
    PRIMARY KEY (DM)
)
GO

CREATE TABLE WEBEDITORAD (
    WEBEDITORAD_ID int IDENTITY(1,1) NOT NULL,
    WEBEDITORAD_NAME varchar(50) NULL,
    WEBEDITORAD_TYPE varchar(50) NULL,
    WEBEDITORAD_CONTENT text NULL,
    PRIMARY KEY (WEBEDITORAD_ID)
)
GO

-- 以下各表由数据访问层的 SQL 语句(insert/update/delete)给出

CREATE TABLE Ad (
    Adid varchar(50) NOT NULL,
    AdName varchar(50) NULL,
    AdPicAddress varchar(200) NULL,
    AdLink varchar(200) NULL,
    AdPicUrl varchar(200) NULL,
    AdPicStartDateTime datetime NULL,
    AdPicEndDateTim datetime NULL,
    IsRunState int NULL,
    AdAttribute1 varchar(50) NULL,
    AdAttribute2 varchar(50) NULL,
    AdAttribute3 varchar(1000) NULL,
    AdAttribute4 varchar(1000) NULL,
    AdAttribute5 int NULL,
    AdAttribute6 int NULL,
    AdAttribute7 decimal(18,2) NULL,
    AdAttribute8 decimal(18,2) NULL,
    PRIMARY KEY (Adid)
)
GO

CREATE TABLE BalanceCyc (
    BC_ID varchar(100) NOT NULL,
    BC_AddDate datetime NULL,
    BC_Creator varchar(100) NULL,
    BYZD1 datetime NULL,
    BYZD2 varchar(100) NULL,
    BYZD3 int NULL,
    BYZD4 int NULL,
    PRIMARY KEY (BC_ID)
)
GO

CREATE TABLE COMMODITY_CT (
    CCT_CMODCODE varchar(20) NOT NULL,
    CCT_COMDTYPECODE varchar(20) NOT NULL,
    PRIMARY KEY (CCT_CMODCODE, CCT_COMDTYPECODE)
)
GO

CREATE TABLE COMMODITY_PIC (
    CP_CODE varchar(20) NULL,
    CP_COLOR varchar(6) NULL,
    CP_PICPATH varchar(200) NULL,
    CP_PART smallint NULL,
    CP_DEFAULT smallint NULL,
    CP_STOP smallint NULL,
    CP_NOTE3 varchar(500) NULL,
    CA_FIELD1 varchar(20) NULL,
    CA_FIELD2 varchar(20) NULL,
    CP_ID int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY (CP_ID)
)
GO

CREATE TABLE CustomerIdentity (
    CI_CustomerCode varchar(50) NULL,
    CI_Reciver varchar(50) NULL,
    CI_Identity varchar(50) NULL,
    CI_PIC varchar(50) NULL,
    CI_Mobile varchar(50) NULL,
    CI_Phone varchar(50) NULL,
    CI_Bank varchar(50) NULL,
    CI_TotalBankName varchar(50) NULL,
    CI_BankCark varchar(100) NULL,
    CI_Remark varchar(200) NULL,
    CI_Validor varchar(50) NULL,
    CI_ValidTime datetime NULL,
    CI_DelOP varchar(50) NULL,
    CI_DelTime datetime NULL,
    BYZD1 varchar(50) NULL,
    BYZD2 varchar(50) NULL,
    BYZD3 varchar(50) NULL,
    BYZD4 varchar(50) NULL,
    BYZD5 int NULL,
    BYZD6 int NULL,
    CI_AddTime datetime NULL DEFAULT GETDATE(),
    CI_valid int NULL,
    CI_DEL int NULL,
    CI_ID int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY (CI_ID)
)
GO

CREATE TABLE EMAILBODY (
    ActivityBody text NULL,
    FindPasswordBody text NULL,
    RecommendMailBody text NULL,
    RegisterBody text NULL,
    OrderBody text NULL,
    PayBody text NULL,
    DeliveryBody text NULL,
    BYZD1 text NULL,
    BYZD2 text NULL,
    BYZD3 text NULL,
    BYZD4 text NULL,
    ActivitySwitch int NULL,
    FindPasswordSwitch int NULL,
    RecommendMailSwitch int NULL,
    RegisterSwitch int NULL,
    OrderSwitch int NULL,
    PaySwitch int NULL,
    DeliverySwitch int NULL,
    BYZD5 int NULL,
    BYZD6 int NULL,
    BYZD7 int NULL,
    BYZD8 int NULL,
    ID int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY (ID)
)
GO

CREATE TABLE FUNCTIONS (
    FUNC_CODE varchar(15) NOT NULL,
    FUNC_NAME varchar(100) NULL,
    FUNC_URL varchar(200) NULL,
    FUNC_FATHERCODE varchar(15) NULL,
    FUNC_LEVEL int NULL,
    FUNC_FIELD1 varchar(20) NULL,
    FUNC_FIELD2 varchar(20) NULL,
    FUNC_LEAF smallint NULL,
    FUNC_STOP smallint NULL,
    PRIMARY KEY (FUNC_CODE)
)
GO

CREATE TABLE FUNCTION_OPERATION (
    FO_FUNCCODE varchar(15) NOT NULL,
    FO_OPCODE varchar(15) NOT NULL,
    PRIMARY KEY (FO_FUNCCODE, FO_OPCODE)
)
GO

CREATE TABLE InergalExtend (
    InergalCarId varchar(24) NOT NULL,
    IntergalRange1 decimal(18,2) NULL,
    IntergalRange2 decimal(18,2) NULL,
    InergalExtendAttribute1 varchar(50) NULL,
    InergalExtendAttribute2 varchar(50) NULL,
    InergalExtendAttribute3 varchar(100) NULL,
    InergalExtendAttribute4 varchar(100) NULL,
    InergalExtendAttribute5 int NULL,
    InergalExtendAttribute6 int NULL,
    InergalExtendAttribute7 decimal(18,2) NULL,
    InergalExtendAttribute8 decimal(18,2) NULL,
    PRIMARY KEY (InergalCarId)
)
GO

CREATE TABLE IntegralWasteBook (
    IntergalId varchar(24) NOT NULL,
    IntergalType varchar(50) NULL,
    IntergalName varchar(50) NULL,
    IntergalRange decimal(18,2) NULL,
    IntergalDateTime datetime NULL,
    IntergalExtendAttribute1 varchar(50) NULL,
    IntergalExtendAttribute2 varchar(50) NULL,
    IntergalExtendAttribute3 varchar(100) NULL,
    IntergalExtendAttribute4 varchar(100) NULL,
    IntergalExtendAttribute5 int NULL,
    IntergalExtendAttribute6 int NULL,
    IntergalExtendAttribute7 decimal(18,2) NULL,
    IntergalExtendAttribute8 decimal(18,2) NULL,
    PRIMARY KEY (IntergalId)
)
GO

CREATE TABLE IntergalTypeSet (
    InergalTypeId varchar(24) NOT NULL,
    InergalTypeName varchar(50) NULL,
    InergalRadio decimal(18,2) NULL,
    InergalTypeEndDateTime decimal(18,2) NULL,
    IntergalSetExtendAttribute1 varchar(50) NULL,
    IntergalSetExtendAttribute2 varchar(50) NULL,
    IntergalSetExtendAttribute3 varchar(100) NULL,
    IntergalSetExtendAttribute4 varchar(100) NULL,
    IntergalSetExtendAttribute5 int NULL,
    IntergalSetExtendAttribute6 int NULL,
    IntergalSetExtendAttribute7 decimal(18,2) NULL,
    IntergalSetExtendAttribute8 decimal(18,2) NULL,
    IntergalSetEffact datetime NULL,
    InergalTypeUnit varchar(50) NULL,
    PRIMARY KEY (InergalTypeId)
)
GO

CREATE TABLE OPERATION (
    OP_CODE varchar(15) NOT NULL,
    OP_NAME varchar(100) NULL,
    OP_FIELD1 varchar(20) NULL,
    OP_FIELD2 varchar(20) NULL,
    OP_STOP smallint NULL,
    PRIMARY KEY (OP_CODE)
)
GO

CREATE TABLE RecommendLevelSet (
    RecommendId varchar(50) NOT NULL,
    RecommendManLevel int NULL,
    RecommendInergalSeparate decimal(18,2) NULL,
    RecommendCostSeparate decimal(18,2) NULL,
    Attribute1 varchar(50) NULL,
    Attribute2 varchar(50) NULL,
    Attribute3 varchar(100) NULL,
    Attribute4 varchar(100) NULL,
    Attribute5 int NULL,
    Attribute6 int NULL,
    Attribute7 decimal(18,2) NULL,
    Attribute8 decimal(18,2) NULL,
    PRIMARY KEY (RecommendId)
)
GO

CREATE TABLE RecordShangPin (
    RDID varchar(50) NULL,
    SPDM varchar(50) NULL,
    ProductName varchar(50) NULL,
    GG1 varchar(50) NULL,
    GG2 varchar(50) NULL,
    GGDes varchar(50) NULL,
    -- 关注商品的编号(SQLServerDAL.CustomerServiceDA.RecordShangPinDA 按 P.ID 分页)
    ID int IDENTITY(1,1) NOT NULL
)
GO

CREATE TABLE RECORDTYPE (
    RT_Name varchar(50) NULL,
    BYZD1 int NULL,
    BYZD2 int NULL,
    BYZD3 varchar(1) NULL,
    BYZD4 varchar(1) NULL,
    RT_CREATETIME datetime NULL DEFAULT GETDATE(),
    ISDEL int NULL DEFAULT 0,
    RT_ID int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY (RT_ID)
)
GO

CREATE TABLE SYSPARAM (
    SP_TYPE varchar(3) NOT NULL,
    SP_PARAM1 int NULL,
    SP_PARAM2 int NULL,
    SP_PARAM3 int NULL,
    SP_PARAM4 int NULL,
    SP_PARAM5 int NULL,
    SP_PARAM6 int NULL,
    SP_PARAM7 int NULL,
    SP_PARAM8 int NULL,
    SP_PARAM9 datetime NULL,
    SP_PARAM10 datetime NULL,
    SP_PARAM11 datetime NULL,
    SP_PARAM12 datetime NULL,
    SP_PARAM13 varchar(50) NULL,
    SP_PARAM14 varchar(50) NULL,
    SP_PARAM15 varchar(50) NULL,
    SP_PARAM16 varchar(50) NULL,
    SP_PARAM17 varchar(50) NULL,
    SP_PARAM18 varchar(50) NULL,
    SP_PARAM19 varchar(50) NULL,
    SP_PARAM20 varchar(50) NULL,
    PRIMARY KEY (SP_TYPE)
)
GO

CREATE TABLE TiChenApply (
    App_Month datetime NULL,
    App_Amt decimal(18,2) NULL,
    App_Tax decimal(18,2) NULL,
    App_FactAmt decimal(18,2) NULL,
    App_Code varchar(100) NULL,
    App_Date datetime NULL,
    App_ValidMan varchar(100) NULL,
    App_ValidDate datetime NULL,
    App_DelMan varchar(100) NULL,
    App_DelDate datetime NULL,
    App_Note varchar(100) NULL,
    BYZD1 varchar(10) NULL,
    BYZD2 varchar(10) NULL,
    BYZD3 decimal(18,2) NULL,
    BYZD4 decimal(18,2) NULL,
    App_Valid int NULL,
    App_IsDel int NULL,
    App_ID int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY (App_ID)
)
GO

CREATE TABLE TiChenMX (
    TC_ID int NULL,
    TC_QiShu varchar(100) NULL,
    APP_Money decimal(18,2) NULL,
    BYZD1 decimal(18,2) NULL,
    BYZD2 decimal(18,2) NULL,
    BYZD3 varchar(100) NULL,
    BYZD4 varchar(100) NULL,
    BYZD5 int NULL,
    BYZD6 int NULL,
    TCMX_ID int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY (TCMX_ID)
)
GO

CREATE TABLE USERGROUP (
    UG_CODE varchar(20) NOT NULL,
    UG_NAME varchar(100) NULL,
    UG_FIELD1 varchar(20) NULL,
    UG_FIELD2 varchar(20) NULL,
    UG_DEFAULT smallint NULL,
    UG_STOP smallint NULL,
    PRIMARY KEY (UG_CODE)
)
GO

CREATE TABLE USERPARAM (
    UP_USERCODE varchar(20) NOT NULL,
    UP_PARAMTYPE varchar(3) NULL,
    UP_PARAM1 smallint NULL,
    UP_PARAM2 smallint NULL,
    UP_PARAM3 int NULL,
    UP_PARAM4 int NULL,
    UP_PARAM5 datetime NULL,
    UP_PARAM6 datetime NULL,
    UP_PARAM7 varchar(20) NULL,
    UP_PARAM8 varchar(20) NULL,
    PRIMARY KEY (UP_USERCODE)
)
GO

CREATE TABLE USERS (
    USERS_CODE varchar(20) NOT NULL,
    USERS_NAME varchar(100) NULL,
    USERS_PASSWORD varchar(100) NULL,
    USERS_FIELD1 varchar(20) NULL,
    USERS_FIELD2 varchar(20) NULL,
    VIPCO smallint NULL,
    USERS_DEFAULT smallint NULL,
    USERS_STOP smallint NULL,
    PRIMARY KEY (USERS_CODE)
)
GO

CREATE TABLE USER_FUNCOPERATE (
    UFO_UGCODE varchar(20) NOT NULL,
    UFO_FUNCCODE varchar(15) NOT NULL,
    UFO_OPERATECODE varchar(15) NOT NULL,
    UFO_HAVEFUNC smallint NULL,
    UFO_HAVEOPERATE smallint NULL,
    UFO_DELETE smallint NULL,
    PRIMARY KEY (UFO_UGCODE, UFO_FUNCCODE, UFO_OPERATECODE)
)
GO

CREATE TABLE USER_USERGROUP (
    UUG_USERCODE varchar(20) NOT NULL,
    UUG_UGCODE varchar(20) NOT NULL,
    PRIMARY KEY (UUG_USERCODE, UUG_UGCODE)
)
GO

-- 规格1(颜色)的关联表：GUIGE1 按 CA_CODE 左连接
CREATE TABLE COLORAUTO (
    CA_CODE varchar(6) NOT NULL PRIMARY KEY
)
GO

-- 单据流水号：每个功能代码(单据类型)当天已用到的流水号；GETDM 读取、ADDLSH 推进(FUNCTIONS.GetDM/ADDLSH、各单据的 GetNewID 使用)
CREATE TABLE FUNCLSH (
    FUNC_CODE varchar(20) NOT NULL,
    LSH_DATE varchar(8) NOT NULL,
    LSH int NOT NULL,
    PRIMARY KEY (FUNC_CODE)
)
GO

-- 会员资金流水(BLL.InergalManage 分摊佣金写入，SQLServerDAL.ReportDA.BalanceAccount 与 GetBalanceAccount、P_BalanceStatistics 读取)
CREATE TABLE BankRollDayToDayAccount (
    BDDA_ID int IDENTITY(1,1) NOT NULL,
    BDDA_QISHU varchar(50) NULL,
    BDDA_USERCODE varchar(50) NULL,
    BDDA_BankRoll decimal(18,2) NULL,
    BDDA_ShareDate datetime NULL,
    BDDA_BillID varchar(50) NULL,
    PRIMARY KEY (BDDA_ID)
)
GO

-- 商品类别树(SHANGPIN/SHANGPINme 的 P_COMMODITY_TYPE_* 需要)
CREATE TABLE COMMODITY_TYPE (
    CT_CODE int IDENTITY(1,1) NOT NULL,
    CT_FCODE int NOT NULL,
    CT_NAME varchar(100) NULL,
    CT_NOTE varchar(200) NULL,
    CT_FIELD1 varchar(10) NULL,
    PRIMARY KEY (CT_CODE)
)
GO

-- 商品留言(SQLServerDAL.UserMessageDA 的 UserMessageAdd 与各查询需要)
CREATE TABLE UserMessage (
    MessageId int IDENTITY(1,1) NOT NULL,
    UserId varchar(20) NULL,
    Title nvarchar(100) NULL,
    MessageContent nvarchar(1000) NULL,
    GoodsId varchar(20) NULL,
    UserIP varchar(50) NULL,
    ShowFlag int NULL,
    BackContent nvarchar(1000) NULL,
    AddTime datetime NULL,
    RP_Datetime datetime NULL,
    AddJF decimal(18,2) NULL,
    ReplayUser varchar(20) NULL,
    BYZD1 varchar(50) NULL,
    BYZD2 varchar(50) NULL,
    BYZD3 int NULL,
    BYZD4 int NULL,
    PRIMARY KEY (MessageId)
)
GO

-- 商品可选的规格1(颜色)：SQLServerDAL.SHANGPIN.GetSPGG1 按 spgg1.spdm 取 guige1 的 ggdm、ggmc
CREATE TABLE SPGG1 (
    SPDM varchar(20) NOT NULL,
    GGDM varchar(6) NOT NULL,
    PRIMARY KEY (SPDM, GGDM)
)
GO

-- 商品可选的规格2(尺码)：SQLServerDAL.SHANGPIN.GetSPGG2、GoodsInfo.getGroupNameAndOtherInfo 按 spgg2.spdm 取 guige2
CREATE TABLE SPGG2 (
    SPDM varchar(20) NOT NULL,
    GGDM varchar(6) NOT NULL,
    PRIMARY KEY (SPDM, GGDM)
)
GO

-- 规格2(尺码)所属的尺码组：SQLServerDAL.GoodsInfo.getGroupNameAndOtherInfo 经 gpgg2.gpdm 取 group2.gpmc
CREATE TABLE GPGG2 (
    GPDM varchar(6) NOT NULL,
    GGDM varchar(6) NOT NULL,
    PRIMARY KEY (GPDM, GGDM)
)
GO
