-- The back end's schema (T-SQL): one table for each entity of the Mall and MELLETOR parts
-- (columns from the model's properties, not the Ignore or ResultColumn ones), the dictionary that
-- MerchantService joins, and m_basic, the merchants that api/apitest/checkMchExist looks up.
-- The Mall and CRM connection strings may name one database made from it.
CREATE TABLE [New_Advertisement] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Type] INT,
    [Image] INT,
    [Link] NVARCHAR(500),
    [Sort] INT,
    [Enable] BIT
);
CREATE TABLE [New_App] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Icon] INT,
    [Link] NVARCHAR(500),
    [Type] INT,
    [Sort] INT,
    [Enable] BIT
);
CREATE TABLE [New_AttributesType] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [GoodsTypeID] INT,
    [Enable] BIT
);
CREATE TABLE [New_BusinessCategory] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [ParentID] INT,
    [Level] INT,
    [Link] NVARCHAR(500),
    [Enable] BIT
);
CREATE TABLE [New_BusinessDistrict] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Rang] INT,
    [Keys] NVARCHAR(500),
    [Enable] BIT
);
CREATE TABLE [New_Coupon] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Type] INT,
    [Range] INT,
    [Publisher] INT,
    [StartingAmount] DECIMAL(18,2),
    [ReductionAount] DECIMAL(18,2),
    [Discount] FLOAT,
    [StoreID] INT,
    [GoodsID] INT,
    [StartTime] DATETIME,
    [EndTime] DATETIME,
    [Enable] BIT
);
CREATE TABLE [New_Dishes] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [StoreID] INT,
    [DishesTypeID] INT,
    [CoverImg] INT,
    [ImageSrc] INT,
    [MonthlySale] INT,
    [Awesome] INT,
    [OriginalPrice] DECIMAL(18,2),
    [Price] DECIMAL(18,2),
    [Discount] FLOAT,
    [QuantityLimit] INT,
    [Inventory] INT,
    [Status] INT,
    [Enable] BIT,
    [Description] NVARCHAR(500),
    [Rating] DECIMAL(18,2),
    [Info] NVARCHAR(500)
);
CREATE TABLE [New_DishesType] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [StoreID] INT,
    [Type] INT,
    [Sort] INT,
    [Enable] INT
);
CREATE TABLE [New_Evaluation] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [StoreID] INT,
    [OrderID] INT,
    [UserID] INT,
    [Image] INT,
    [Content] NVARCHAR(500),
    [SumScore] INT,
    [ProductScore] INT,
    [PackSocre] INT,
    [DeliveryScore] INT,
    [IsReply] BIT,
    [ReplyContent] NVARCHAR(500),
    [ReplyDate] DATETIME
);
CREATE TABLE [New_GoodsCollection] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [UserID] INT,
    [GoodsID] INT
);
CREATE TABLE [New_GoodsType] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [ParentID] INT,
    [Enable] BIT
);
CREATE TABLE [New_GoupByPreferentialStrategy] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [StoreID] INT,
    [Number] INT,
    [Discount] FLOAT,
    [MinMoney] DECIMAL(18,2),
    [Enable] BIT
);
CREATE TABLE [New_GroupBuy] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [StoreID] INT,
    [Number] INT,
    [JoinNumber] INT,
    [DeliveryAddress] NVARCHAR(500),
    [DeliveryTime] NVARCHAR(500),
    [GoupByPreferentialStrategyID] INT,
    [Status] INT
);
CREATE TABLE [New_GroupBuyMember] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [GroupBuyId] INT,
    [UserID] INT,
    [DeliveryWay] INT,
    [DeliveryAddress] NVARCHAR(500),
    [DeliveryTime] NVARCHAR(500),
    [Contact] NVARCHAR(500),
    [ContactMobile] NVARCHAR(500),
    [PackagingFee] DECIMAL(18,2),
    [ShippingFee] DECIMAL(18,2),
    [PayFee] DECIMAL(18,2),
    [PayType] INT,
    [IsPayment] BIT,
    [OrderNotes] NVARCHAR(500),
    [TablewareNumber] INT
);
CREATE TABLE [New_Merchant] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Phone] NVARCHAR(500),
    [LoginPassWord] NVARCHAR(500)
);
CREATE TABLE [New_Order] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [StoreID] INT,
    [UserID] INT,
    [Money] DECIMAL(18,2),
    [PayableAmount] DECIMAL(18,2),
    [PayAmount] DECIMAL(18,2),
    [Discount] FLOAT,
    [Status] INT,
    [EvaluationState] BIT
);
CREATE TABLE [New_OrderDetail] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [StoreID] INT,
    [UserID] INT,
    [Money] DECIMAL(18,2),
    [Number] INT,
    [Price] DECIMAL(18,2),
    [OrderID] INT,
    [GoodsID] INT
);
CREATE TABLE [New_PreferentialStrategy] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [PreferentialStrategyType] INT,
    [StartingAmount] DECIMAL(18,2),
    [ReductionAount] DECIMAL(18,2),
    [Discount] DECIMAL(18,2),
    [StoreID] INT,
    [Enable] INT
);
CREATE TABLE [New_PreferentialStrategyType] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Color] NVARCHAR(500),
    [Title] NVARCHAR(500),
    [Enable] BIT
);
CREATE TABLE [New_Product] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [CategoryID] INT,
    [Code] NVARCHAR(500),
    [BarCode] NVARCHAR(500),
    [Specifications] NVARCHAR(500),
    [Image] NVARCHAR(500),
    [ModelNumber] INT,
    [Brand] INT,
    [MaterialQuality] INT,
    [Color] INT,
    [BasicUnit] INT,
    [Unit1] INT,
    [Unit2] INT,
    [Unit3] INT,
    [XBarUnit1] DECIMAL(18,2),
    [XBarUnit2] DECIMAL(18,2),
    [XBarUnit3] DECIMAL(18,2),
    [MultiUnit] INT,
    [MultiProperties] INT,
    [RetailPrice] DECIMAL(18,2),
    [WholesalePrice] DECIMAL(18,2),
    [LowestSellingPrice] DECIMAL(18,2),
    [Unit1RetailPrice] DECIMAL(18,2),
    [Unit2RetailPrice] DECIMAL(18,2),
    [Unit3RetailPrice] DECIMAL(18,2),
    [Unit1WholesalePrice] DECIMAL(18,2),
    [Unit2WholesalePrice] DECIMAL(18,2),
    [Unit3WholesalePrice] DECIMAL(18,2),
    [Unit1LowestSellingPrice] DECIMAL(18,2),
    [Unit2LowestSellingPrice] DECIMAL(18,2),
    [Unit3LowestSellingPrice] DECIMAL(18,2),
    [ReferencePrice] DECIMAL(18,2),
    [Unit1ReferencePrice] DECIMAL(18,2),
    [Unit2ReferencePrice] DECIMAL(18,2),
    [Unit3ReferencePrice] DECIMAL(18,2),
    [Unit1BarCode] NVARCHAR(500),
    [Unit2BarCode] NVARCHAR(500),
    [Unit3BarCode] NVARCHAR(500),
    [MinimumInventory] INT,
    [MaximumInventory] INT,
    [AllWarehouseSame] INT,
    [InitialInventoryQuantity] INT,
    [InitialCostPrice] DECIMAL(18,2),
    [InitialTotalAmount] DECIMAL(18,2),
    [InitRemark] NVARCHAR(500),
    [CategoryIDList] NVARCHAR(500),
    [CategoryNameList] NVARCHAR(500),
    [PropagandaImage] NVARCHAR(500),
    [Introduce] NVARCHAR(500)
);
CREATE TABLE [New_ShopType] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Icon] NVARCHAR(500),
    [IsEnable] BIT,
    [ParentID] INT
);
CREATE TABLE [New_ShoppingCart] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [DishesID] INT,
    [Number] INT,
    [UserID] INT,
    [StoreID] INT
);
CREATE TABLE [New_Store] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Type] INT,
    [MerchantID] INT,
    [BusinessCategoryOneID] INT,
    [BusinessCategoryTwoID] INT,
    [BusinessCategoryThreeID] INT,
    [ProvinceID] INT,
    [CityID] INT,
    [AreaID] INT,
    [Address] NVARCHAR(500),
    [Longitude] FLOAT,
    [Latitude] FLOAT,
    [Phone] NVARCHAR(500),
    [LinkMan] NVARCHAR(500),
    [Status] INT,
    [IsTakeaway] INT,
    [BusinessHoursType] INT,
    [CoverImg] INT,
    [FacadeImg] INT,
    [InStoreEnvironmentoImg] INT,
    [TrademarkImg] INT,
    [Notice] NVARCHAR(500),
    [Range] INT,
    [DeliveryMinimumAmount] DECIMAL(18,2),
    [GroupBuyMinimumAmount] DECIMAL(18,2),
    [Enable] INT,
    [OpenOnMonday] NVARCHAR(500),
    [OpenOnTuesday] NVARCHAR(500),
    [OpenOnWednesday] NVARCHAR(500),
    [OpenOnThursday] NVARCHAR(500),
    [OpenOnFriday] NVARCHAR(500),
    [OpenOnSaturday] NVARCHAR(500),
    [OpenOnSunday] NVARCHAR(500),
    [CloseOnMonday] NVARCHAR(500),
    [CloseOnTuesday] NVARCHAR(500),
    [CloseOnWednesday] NVARCHAR(500),
    [CloseOnThursday] NVARCHAR(500),
    [CloseOnFriday] NVARCHAR(500),
    [CloseOnSaturday] NVARCHAR(500),
    [CloseOnSunday] NVARCHAR(500),
    [OpeningBank] INT,
    [OpeningBankAdderss] NVARCHAR(500),
    [NameOfAccountHolder] NVARCHAR(500),
    [BankCardNumber] NVARCHAR(500),
    [OpeningBankProvinceID] INT,
    [OpeningBankCityID] INT,
    [LegalName] NVARCHAR(500),
    [LegalIdentityCard] NVARCHAR(500),
    [LegalOpeningBank] INT,
    [LegalOpeningBankCard] NVARCHAR(500),
    [BankReservedMobileNumber] NVARCHAR(500),
    [AuditStatus] INT,
    [AuditFailureStep] INT,
    [AuditFailureReason] NVARCHAR(500),
    [StoreLegalID] INT,
    [StoreBusinessLicenseID] INT,
    [StoreLicenseID] INT,
    [RecommendedSort] INT,
    [Score] FLOAT,
    [ServiceAttitudeScore] FLOAT,
    [CommodityScore] FLOAT,
    [DeliveryPrice] FLOAT,
    [DeliveryTime] INT,
    [SellCount] INT,
    [Description] NVARCHAR(500),
    [HeadPortrait] INT,
    [RatingCount] INT
);
CREATE TABLE [New_StoreBusinessLicense] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [StoreID] INT,
    [Photo] INT,
    [UnifiedSocialCreditCode] NVARCHAR(500),
    [LegalPerson] NVARCHAR(500),
    [Place] NVARCHAR(500),
    [Validity] DATETIME
);
CREATE TABLE [New_StoreCollection] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [UserID] INT,
    [StoreID] INT
);
CREATE TABLE [New_StoreLegal] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [StoreID] INT,
    [PositivePhoto] INT,
    [BackPhoto] INT,
    [IDCard] NVARCHAR(500)
);
CREATE TABLE [New_StoreLicense] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [StoreID] INT,
    [Photo] INT,
    [LegalPerson] NVARCHAR(500),
    [LicenseNumber] NVARCHAR(500),
    [Address] NVARCHAR(500),
    [TermOfValidity] DATETIME
);
CREATE TABLE [New_StoreManage] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Account] NVARCHAR(500),
    [Password] NVARCHAR(500),
    [RealName] NVARCHAR(500),
    [Mobile] NVARCHAR(500),
    [StoreID] INT,
    [MerchantID] INT
);
CREATE TABLE [New_SysMessage] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Type] INT,
    [Content] NVARCHAR(500)
);
CREATE TABLE [New_User] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Avatar] INT,
    [LoginAccount] NVARCHAR(500),
    [LoginPassword] NVARCHAR(500),
    [Phone] NVARCHAR(500),
    [WechatOpenID] NVARCHAR(500),
    [WechatNickName] NVARCHAR(500),
    [WechatAccont] NVARCHAR(500),
    [Enable] BIT
);
CREATE TABLE [New_UserAddress] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Sex] INT,
    [UserID] INT,
    [Phone] NVARCHAR(500),
    [ProvinceID] INT,
    [CityID] INT,
    [AreaID] INT,
    [Address] NVARCHAR(500),
    [Longitude] DECIMAL(18,2),
    [Latitude] DECIMAL(18,2),
    [IsDefault] BIT,
    [Lable] NVARCHAR(500)
);
CREATE TABLE [New_UserCoupon] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [UserID] INT,
    [CouponID] INT,
    [Status] INT
);
CREATE TABLE [New_Ware] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [CoverImg] NVARCHAR(500),
    [ImageList] NVARCHAR(500),
    [Price] FLOAT,
    [Introduce] NVARCHAR(500),
    [Content] NVARCHAR(500),
    [ShopID] INT,
    [WareTypeID] INT
);
CREATE TABLE [New_WareType] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [ShopID] INT
);
CREATE TABLE [New_ArticleType] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT
);
CREATE TABLE [New_ClickTimes] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT
);
CREATE TABLE [New_Config] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT
);
CREATE TABLE [New_Customer] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Phone] NVARCHAR(500),
    [Age] NVARCHAR(500),
    [Address] NVARCHAR(500)
);
CREATE TABLE [New_PageViews] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Ip] NVARCHAR(500),
    [Address] NVARCHAR(500),
    [Site] INT
);
CREATE TABLE [New_Registration] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT,
    [Mobile] NVARCHAR(500),
    [Field1] NVARCHAR(500),
    [Age] NVARCHAR(500),
    [address] NVARCHAR(500),
    [SourceSite] NVARCHAR(500)
);
CREATE TABLE [New_ScrollImage] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT
);
CREATE TABLE [New_Site] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT
);
CREATE TABLE [New_Supervision] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT
);
CREATE TABLE [New_TransactionRecords] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT
);
CREATE TABLE [New_Article] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [Name] NVARCHAR(500),
    [CreateTime] DATETIME,
    [UpdateTime] DATETIME,
    [StateCode] INT
);
CREATE TABLE [Sys_Dictionary] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [FieldID] INT,
    [Value] INT,
    [Name] NVARCHAR(500)
);
CREATE TABLE [m_basic] (
    [ID] INT IDENTITY(1,1) PRIMARY KEY,
    [company_name] NVARCHAR(500),
    [mobile] NVARCHAR(50)
);
