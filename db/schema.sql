-- The database of the program, in SQL Server's DDL; db/create-databases runs it through the SQL
-- Server stand-in. One table per record class, Oid the identity key, a reference to another table
-- an int column named after that table.

-- == The start: settings, company, branch, staff, users and their security ==

CREATE TABLE [DatabaseManager] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Name] varchar(50) NULL,
	[DefaultCompany] int NULL,
	[DefaultBranch] int NULL,
	[DefaultCountry] int NULL,
	[DefaultCurrency] int NULL,
	[DefaultDepartment] int NULL,
	[BackOfficeAdministratorSecurityRole] int NULL,
	[BankAccountManagementSecurityRole] int NULL,
	[BranchAdministratorSecurityRole] int NULL,
	[BranchManagerSecurityRole] int NULL,
	[DatabaseMaintenanceSecurityRole] int NULL,
	[DirectDebitSecurityRole] int NULL,
	[DirectorOwnerSecurityRole] int NULL,
	[EntityMaintenanceSecurityRole] int NULL,
	[GroupAccountTransactionSecurityRole] int NULL,
	[ReportSecurityRole] int NULL,
	[UserMaintenanceSecurityRole] int NULL,
	[ConfigurationIssueEmailAddress] varchar(100) NULL,
	[ErrorLogPathAndFilename] varchar(255) NULL,
	[OtherDatabaseNames] varchar(255) NULL,
	[ThisDatabaseAccountPrefixForTransfers] varchar(10) NULL,
	[InterDatabaseRebate] int NULL
)
GO

CREATE TABLE [Company] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [Branch] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Company] int NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [Staff] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Branch] int NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [StaffReportingBranch] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Staff] int NULL,
	[Branch] int NULL
)
GO

CREATE TABLE [StaffInputBranch] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Staff] int NULL,
	[Branch] int NULL
)
GO

CREATE TABLE [User] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Staff] int NULL,
	[IsAdmin] bit NOT NULL DEFAULT 0,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [SecurityRole] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [SecurityGroup] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [SecurityGroupXSecurityRole] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[SecurityGroup] int NULL,
	[SecurityRole] int NULL
)
GO

CREATE TABLE [UserXSecurityRole] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[User] int NULL,
	[SecurityRole] int NULL
)
GO

CREATE TABLE [UserXSecurityGroup] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[User] int NULL,
	[SecurityGroup] int NULL
)
GO

-- == Entities ==

CREATE TABLE [Country] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NOT NULL,
	[Description] varchar(100) NOT NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [Region] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NOT NULL,
	[Description] varchar(100) NOT NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

-- == Stock ==

CREATE TABLE [Stock] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[AlternateCode] varchar(100) NULL,
	[PowerbaseCode] varchar(100) NULL,
	[Brand] varchar(100) NULL,
	[DescriptionLineOne] varchar(255) NULL,
	[FullDescription] varchar(255) NULL,
	[CodeAndFullDescription] varchar(255) NULL,
	[ManufactureMarking] varchar(100) NULL,
	[UnitDescription] varchar(100) NULL,
	[BuyingInstructions] varchar(max) NULL,
	[SellingNote] varchar(max) NULL,
	[DescriptionLocked] bit NOT NULL DEFAULT 0,
	[StockGroup] int NULL,
	[StockGroupLocked] bit NOT NULL DEFAULT 0,
	[SecondaryStockGroup] int NULL,
	[OverrideDiscountGroup] int NULL,
	[OverrideDiscountGroupLocked] bit NOT NULL DEFAULT 0,
	[SecondaryDiscountGroup] int NULL,
	[PreferredPayableAccount] int NULL,
	[StockControl] int NOT NULL DEFAULT 0,
	[StockPolicy] int NOT NULL DEFAULT 0,
	[PurchaseControl] int NOT NULL DEFAULT 0,
	[LifeCycle] int NOT NULL DEFAULT 0,
	[KeyProductIndicator] int NOT NULL DEFAULT 0,
	[IsKit] bit NOT NULL DEFAULT 0,
	[IsMiscStock] bit NOT NULL DEFAULT 0,
	[IsTempStockItem] bit NOT NULL DEFAULT 0,
	[MakeTempStockItem] bit NOT NULL DEFAULT 0,
	[IsLinkedToGarleRixFile] bit NOT NULL DEFAULT 0,
	[OnHand] decimal(18,4) NULL,
	[SellingPrice] decimal(18,4) NULL,
	[SellingPriceLocked] bit NOT NULL DEFAULT 0,
	[StandardCostPrice] decimal(18,4) NULL,
	[NegotiatedCostPrice] decimal(18,4) NULL,
	[LastPurchaseCostPrice] decimal(18,4) NULL,
	[LastPurchaseCostPriceAdjusted] decimal(18,4) NULL,
	[LastReceivedInCostPrice] decimal(18,4) NULL,
	[LastReceivedInDate] datetime NULL,
	[LastPurchasedDate] datetime NULL,
	[LastSoldDate] datetime NULL,
	[LastSellingPriceChangeDate] datetime NULL,
	[LastSignificantChangeDateTime] datetime NULL,
	[LastPriceFeedCheckedDateTime] datetime NULL,
	[LastPriceFeedStandardCostPriceUpdateDateTime] datetime NULL,
	[InitialAvailabilityDate] datetime NULL,
	[ObsoleteDate] datetime NULL,
	[ObsoleteDateLocked] bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE [StockBranch] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Stock] int NULL,
	[Branch] int NULL,
	[OnHand] decimal(18,4) NULL,
	[CurrentAverageCost] decimal(18,4) NULL,
	[MinCurrentAverageCost] decimal(18,4) NULL,
	[MaxCurrentAverageCost] decimal(18,4) NULL,
	[ReasonableCostPrice] decimal(18,4) NULL,
	[ReorderLevel] decimal(18,4) NULL,
	[ReorderQuantity] decimal(18,4) NULL,
	[MaximumQuantity] decimal(18,4) NULL,
	[OnOrderQuantity] decimal(18,4) NULL,
	[ShouldOrderQuantity] decimal(18,4) NULL,
	[StockTake] int NULL,
	[StockTakeExpectedQuantity] decimal(18,4) NULL,
	[LastStockTakeDateTime] datetime NULL
)
GO

CREATE TABLE [StockAdjustment] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Stock] int NULL,
	[Branch] int NULL,
	[StockBranch] int NULL,
	[StockTake] int NULL,
	[TransactionDate] datetime NULL,
	[Description] varchar(255) NULL,
	[QuantityBefore] decimal(18,4) NULL,
	[Quantity] decimal(18,4) NULL,
	[QuantityAfter] decimal(18,4) NULL,
	[AverageCostBefore] decimal(18,4) NULL,
	[AverageCostAfter] decimal(18,4) NULL,
	[EnteredByStaff] int NULL,
	[EnteredDateTime] datetime NULL,
	[PostedToGeneralLedger] bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE [StockBranchBinLocation] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[StockBranch] int NULL,
	[BinLocation] int NULL,
	[SortOrder] int NULL,
	[StockTakeQuantity] decimal(18,4) NULL,
	[StockTakeQuantityEntered] bit NOT NULL DEFAULT 0,
	[NewLabelRequired] bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE [BinLocation] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Description] varchar(255) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [StockGroup] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Description] varchar(255) NULL,
	[StockCategory] int NULL,
	[OverrideDiscountGroup] int NULL,
	[Rebate] int NULL,
	[YearEndAdjustPercent] decimal(18,4) NULL,
	[PrimaryPayableAccount] int NULL,
	[Audit] int NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [StockCategory] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Description] varchar(255) NULL,
	[DiscountGroup] int NULL,
	[OverrideSalesGeneralLedgerAccount] int NULL,
	[OverridePurchasesGeneralLedgerAccount] int NULL,
	[OverrideTransferInGeneralLedgerAccount] int NULL,
	[OverrideTransferOutGeneralLedgerAccount] int NULL,
	[OverrideLowMarginPopupThreshold] decimal(18,4) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [StockBarcode] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Stock] int NULL,
	[Code] varchar(50) NULL,
	[Quantity] decimal(18,4) NULL
)
GO

CREATE TABLE [StockComponent] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Stock] int NULL,
	[Component] int NULL,
	[Quantity] decimal(18,4) NULL
)
GO

CREATE TABLE [StockBillOfMaterial] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Description] varchar(255) NULL,
	[Stock] int NULL,
	[Quantity] decimal(18,4) NULL,
	[Branch] int NULL
)
GO

CREATE TABLE [StockBillOfMaterialLine] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[StockBillOfMaterial] int NULL,
	[Stock] int NULL,
	[Quantity] decimal(18,4) NULL,
	[SortOrder] int NULL
)
GO

CREATE TABLE [StockBranchMonth] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[StockBranch] int NULL,
	[GLMonthEndDate] datetime NULL,
	[ReceivedInQuantity] decimal(18,4) NULL,
	[InvoicedQuantity] decimal(18,4) NULL,
	[TransferInQuantity] decimal(18,4) NULL,
	[TransferOutQuantity] decimal(18,4) NULL,
	[AdjustedQuantity] decimal(18,4) NULL,
	[ChangedQuantity] decimal(18,4) NULL,
	[MonthEndAverageCost] decimal(18,4) NULL
)
GO

CREATE TABLE [StockList] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Description] varchar(255) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [StockListItem] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[StockList] int NULL,
	[Stock] int NULL,
	[Quantity] decimal(18,4) NULL,
	[SortOrder] int NULL
)
GO

CREATE TABLE [StockManager] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[MonthEndingDate] datetime NULL,
	[DefaultStockCategory] int NULL,
	[DefaultStockGroup] int NULL,
	[DefaultDiscountGroup] int NULL,
	[StockToUseWhenDeletingStock] int NULL,
	[FreightRecoveredStock] int NULL,
	[FreightInwardsChargeStock] int NULL,
	[StockToUseForGarleRixImport] int NULL,
	[LastStockTransferNumber] int NULL,
	[LastBuyInStockNumber] int NULL,
	[StockDaysForKeyProduct] int NULL,
	[StockDaysForNonKeyProduct] int NULL,
	[KeyProductIndicatorForStockDays] int NOT NULL DEFAULT 0,
	[StockFullDescriptionOption] int NOT NULL DEFAULT 0,
	[StockGeneralLedgerValuationMethod] int NOT NULL DEFAULT 0,
	[StockTransferCostMethod] int NOT NULL DEFAULT 0,
	[PurchaseControlForRestrictedLinking] int NOT NULL DEFAULT 0,
	[StockPolicyForRestrictedLinking] int NOT NULL DEFAULT 0,
	[DefaultStockGroupForRestrictedLinking] int NULL,
	[DefaultDiscountGroupForRestrictedLinking] int NULL,
	[SalesGeneralLedgerAccount] int NULL,
	[PurchasesGeneralLedgerAccount] int NULL,
	[TransferInGeneralLedgerAccount] int NULL,
	[TransferOutGeneralLedgerAccount] int NULL,
	[BalanceSheetClosingGeneralLedgerAccount] int NULL,
	[TradingAccountClosingBalanceGeneralLedgerAccount] int NULL,
	[ApplyBranchInputSecurityOnStockTransfers] bit NOT NULL DEFAULT 0,
	[RecordPurchasePriceInLocalCurrency] bit NOT NULL DEFAULT 0,
	[StockTransferOptionsArePermitted] bit NOT NULL DEFAULT 0,
	[StockLookupUsePayableCode] bit NOT NULL DEFAULT 0,
	[PostEndOfDayBalancingJournal] bit NOT NULL DEFAULT 0,
	[StockFileIsManaged] bit NOT NULL DEFAULT 0,
	[StockBrowseCalculateOnShelf] bit NOT NULL DEFAULT 0,
	[StockTransferCheckForNegativeStock] bit NOT NULL DEFAULT 0,
	[StockTransferConfirmByLoggedInUser] bit NOT NULL DEFAULT 0,
	[StripStockCodeTaldazaSuffix] bit NOT NULL DEFAULT 0,
	[GarleRixMakeNewStockWhenImporting] bit NOT NULL DEFAULT 0,
	[GarleRixUserID] varchar(100) NULL,
	[GarleRixPassword] varchar(100) NULL,
	[GarleRixDatabase] varchar(100) NULL,
	[GarleRixWebSite] varchar(255) NULL,
	[ViewSecurityRole] int NULL,
	[MaintenanceSecurityRole] int NULL,
	[ReportSecurityRole] int NULL,
	[CreateNewStockItemSecurityRole] int NULL,
	[DeleteStockSecurityRole] int NULL,
	[StockGroupMaintenanceSecurityRole] int NULL,
	[BinLocationMaintenanceSecurityRole] int NULL,
	[QuickBinLocationChangeSecurityRole] int NULL,
	[StockAdjustmentQuantitySecurityRole] int NULL,
	[StockAdjustmentAverageCostSecurityRole] int NULL,
	[StockBranchClearanceSecurityRole] int NULL,
	[StockBranchReorderMaintenanceSecurityRole] int NULL,
	[StockQuickBarcodeEntrySecurityRole] int NULL,
	[StockTakeDataEntrySecurityRole] int NULL,
	[StockTakeMaintenanceSecurityRole] int NULL,
	[StockTakePostAdjustmentsSecurityRole] int NULL,
	[StockTransferMaintenanceSecurityRole] int NULL,
	[StockTransferPriceUpdateSecurityRole] int NULL,
	[StockMarginSummaryReportSecurityRole] int NULL,
	[StockManagementReportSecurityRole] int NULL,
	[ExpectedToOrderReportSecurityRole] int NULL,
	[AverageCostExceptionReportSecurityRole] int NULL,
	[NegativeStockReportSecurityRole] int NULL,
	[StockAdjustmentReportSecurityRole] int NULL,
	[StockBranchAndReceivableAccountReportSecurityRole] int NULL,
	[StockTransferSummaryReportSecurityRole] int NULL,
	[StockValuationReportSecurityRole] int NULL,
	[GarleRixRestrictedLinkingSecurityRole] int NULL
)
GO

CREATE TABLE [StockProposal] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[DescriptionLineOne] varchar(255) NULL,
	[Brand] varchar(100) NULL,
	[ManufactureMarking] varchar(100) NULL,
	[UnitDescription] varchar(100) NULL,
	[BuyingInstructions] varchar(max) NULL,
	[StockGroup] int NULL,
	[DiscountGroup] int NULL,
	[Supplier] int NULL,
	[CostPrice] decimal(18,4) NULL,
	[SellingPrice] decimal(18,4) NULL,
	[Branch] int NULL,
	[BinLocation] int NULL,
	[StockBranchBinLocationSortOrder] int NULL,
	[Quantity] decimal(18,4) NULL,
	[RequestedByStaff] int NULL
)
GO

CREATE TABLE [StockTake] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Description] varchar(255) NULL,
	[StockTakeDate] datetime NULL,
	[Branch] int NULL,
	[StartBinLocation] int NULL,
	[EndBinLocation] int NULL,
	[EnteredByStaff] int NULL,
	[EnteredDateTime] datetime NULL,
	[PreparedByStaff] int NULL,
	[PreparedDateTime] datetime NULL,
	[PostedByStaff] int NULL,
	[PostedDateTime] datetime NULL
)
GO

CREATE TABLE [StockTransfer] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Status] int NOT NULL DEFAULT 0,
	[FromBranch] int NULL,
	[ToBranch] int NULL,
	[RequestedByStaff] int NULL,
	[EnteredByStaff] int NULL,
	[EnteredDateTime] datetime NULL,
	[TransferOutByStaff] int NULL,
	[TransferOutDate] datetime NULL,
	[TransferInByStaff] int NULL,
	[TransferInDate] datetime NULL,
	[Notes] varchar(max) NULL,
	[PostedToGeneralLedger] bit NOT NULL DEFAULT 0,
	[GeneralLedgerJournal] int NULL
)
GO

CREATE TABLE [StockTransferLine] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[StockTransfer] int NULL,
	[Stock] int NULL,
	[Quantity] decimal(18,4) NULL,
	[TransferPrice] decimal(18,4) NULL,
	[SystemTransferPrice] decimal(18,4) NULL,
	[Notes] varchar(max) NULL,
	[SortOrder] int NULL
)
GO

CREATE TABLE [NationalSupplier] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Name] varchar(255) NULL,
	[StockCodeSuffix] varchar(50) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [GarleRix] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Description] varchar(255) NULL,
	[FullDescription] varchar(255) NULL,
	[Brand] varchar(100) NULL,
	[ManufactureMarking] varchar(100) NULL,
	[UnitDescription] varchar(100) NULL,
	[Barcode] varchar(100) NULL,
	[StandardisedCode] varchar(100) NULL,
	[ReplacementAlternateCode] varchar(100) NULL,
	[ReplacementDescription] varchar(255) NULL,
	[PointOfSaleNotes] varchar(max) NULL,
	[SupplierDeclarationOfConformityURL] varchar(max) NULL,
	[NationalSupplier] int NULL,
	[GarleRixGroup] int NULL,
	[GarleRixDiscountGroup] int NULL,
	[Price] decimal(18,4) NULL,
	[BuyPrice] decimal(18,4) NULL,
	[DiscountPercent] decimal(18,4) NULL,
	[IsBuyPriceOnly] bit NOT NULL DEFAULT 0,
	[ObsoleteDate] datetime NULL,
	[LastSignificantChangeDateTime] datetime NULL
)
GO

CREATE TABLE [GarleRixCategory] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Description] varchar(255) NULL
)
GO

CREATE TABLE [GarleRixGroup] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Description] varchar(255) NULL,
	[GarleRixCategory] int NULL
)
GO

CREATE TABLE [GarleRixDiscountGroup] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Description] varchar(255) NULL,
	[LowDiscountPercent] decimal(18,4) NULL,
	[HighDiscountPercent] decimal(18,4) NULL,
	[MeanDiscountPercent] decimal(18,4) NULL,
	[ModeDiscountPercent] decimal(18,4) NULL
)
GO

