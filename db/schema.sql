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

-- == Payable ==
-- PayableAccount and PayableAccountType extend Account and AccountType: their Oid is the Oid of the
-- row they extend, so it is no identity.

CREATE TABLE [PayableManager] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[MonthEndingDate] datetime NULL,
	[AccountTypeGroup] int NULL,
	[CashBookBankAccount] int NULL,
	[AccountsPayableFromEmailAddress] varchar(100) NULL,
	[PayableInvoiceCostAdjustmentMethod] int NULL,
	[AllowOutOfBranchPayableContracts] bit NOT NULL DEFAULT 0,
	[AutoApproveBestContractForQuantity] bit NOT NULL DEFAULT 0,
	[PurchaseOrdersMustBePriced] bit NOT NULL DEFAULT 0,
	[ReceiveGoodsInStaffMustBeEntered] bit NOT NULL DEFAULT 0,
	[ShouldReceivedInPrintPackingSlips] bit NOT NULL DEFAULT 0,
	[ShowBuyingInstructionsOnReceiveGoodsIn] bit NOT NULL DEFAULT 0,
	[ViewSecurityRole] int NULL,
	[MaintenanceSecurityRole] int NULL,
	[ReportSecurityRole] int NULL,
	[ManagePaymentSecurityRole] int NULL,
	[ManagePurchaseOrderSecurityRole] int NULL,
	[ContractViewSecurityRole] int NULL,
	[ContractMaintenanceSecurityRole] int NULL,
	[RebateViewSecurityRole] int NULL,
	[RebateMaintenanceSecurityRole] int NULL
)
GO

CREATE TABLE [PayableAccount] (
	[Oid] int NOT NULL PRIMARY KEY,
	[PayablePaymentTerms] int NULL,
	[DefaultPurchaseOrderDeliveryType] int NULL,
	[NationalSupplier] int NULL,
	[SpecialBuyingInstructions] varchar(max) NULL,
	[FreightValue] decimal(18,4) NULL,
	[UrgentFreightValue] decimal(18,4) NULL,
	[ReceivableExtraFreightValue] decimal(18,4) NULL,
	[MinimumValueFreightFree] decimal(18,4) NULL,
	[OverrideGarleRix] int NULL,
	[OverrideDiscountGroupForGarleRixSales] int NULL,
	[GarleRixOverwriteAlternateCode] bit NOT NULL DEFAULT 0,
	[GarleRixAlternateCodeUpdateAlternateCode] bit NOT NULL DEFAULT 0,
	[GarleRixUpdateDiscountGroup] bit NOT NULL DEFAULT 0,
	[GarleRixUpdateManufactureMarking] bit NOT NULL DEFAULT 0,
	[GarleRixUpdateSecondaryDiscountGroup] bit NOT NULL DEFAULT 0,
	[GarleRixUpdateSecondaryStockGroup] bit NOT NULL DEFAULT 0,
	[GarleRixUpdateSellingPrice] bit NOT NULL DEFAULT 0,
	[GarleRixUpdateStandardCostPrice] bit NOT NULL DEFAULT 0,
	[GarleRixUpdateStockCode] bit NOT NULL DEFAULT 0,
	[GarleRixUpdateStockDescription] bit NOT NULL DEFAULT 0,
	[GarleRixUpdateStockGroup] bit NOT NULL DEFAULT 0,
	[GarleRixUpdateStockGroupAndDiscountDescription] bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE [PayableAccountType] (
	[Oid] int NOT NULL PRIMARY KEY,
	[PurchasesGeneralLedgerAccount] int NULL
)
GO

CREATE TABLE [PayableStock] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[PayableAccount] int NULL,
	[Stock] int NULL,
	[SupplierStockCode] varchar(50) NULL,
	[NationalSupplierOid] int NULL,
	[BuyingUnit] decimal(18,4) NULL,
	[SellingUnit] decimal(18,4) NULL,
	[SupplierDiscountGroup] varchar(50) NULL,
	[SupplierStockCategory] varchar(50) NULL,
	[SupplierStockGroup] varchar(50) NULL,
	[SupplierPackSizeOptions] varchar(100) NULL
)
GO

CREATE TABLE [PayableContract] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[PayableAccount] int NULL,
	[PayableContractType] int NULL,
	[Branch] int NULL,
	[Stock] int NULL,
	[StockGroup] int NULL,
	[StockCategory] int NULL,
	[DiscountGroup] int NULL,
	[SupplierStockGroup] varchar(50) NULL,
	[SupplierStockCategory] varchar(50) NULL,
	[SupplierDiscountGroup] varchar(50) NULL,
	[SupplierContractRef] varchar(50) NULL,
	[EffectiveDate] datetime NULL,
	[ExpiryDate] datetime NULL,
	[Price] decimal(18,4) NULL,
	[DiscountPercent] decimal(18,4) NULL,
	[MinimumOrderQuantity] decimal(18,4) NULL,
	[Rebate] int NULL,
	[InternalNotes] varchar(max) NULL,
	[DetailsOfContract] varchar(max) NULL,
	[EnteredDateTime] datetime NULL
)
GO

CREATE TABLE [PurchaseOrder] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[PurchaseOrderNo] varchar(20) NULL,
	[OrderDate] datetime NULL,
	[PurchaseOrderStatus] int NOT NULL DEFAULT 0,
	[PurchaseOrderDeliveryType] int NULL,
	[PayableAccount] int NULL,
	[Branch] int NULL,
	[Staff] int NULL,
	[ReceivableAccount] int NULL,
	[SupplierContractRef] varchar(50) NULL,
	[SupplierNotes] varchar(max) NULL,
	[InternalNotes] varchar(max) NULL,
	[TransportDateTime] datetime NULL,
	[ExpectedDeliveryDate] datetime NULL,
	[LastSupplierDeliveryNote] varchar(50) NULL
)
GO

CREATE TABLE [PurchaseOrderLine] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[PurchaseOrder] int NULL,
	[SortOrder] int NULL,
	[Stock] int NULL,
	[SupplierNotes] varchar(max) NULL,
	[SupplierContractRef] varchar(50) NULL,
	[Quantity] decimal(18,4) NULL,
	[Price] decimal(18,4) NULL,
	[DiscountPercent] decimal(18,4) NULL,
	[Rebate] int NULL,
	[Tax] int NULL,
	[ExpectedDeliveryDate] datetime NULL,
	[SuppliedQuantity] decimal(18,4) NULL,
	[NotYetSuppliedQuantity] decimal(18,4) NULL,
	[InvoicedQuantity] decimal(18,4) NULL,
	[ReceivablePrice] decimal(18,4) NULL,
	[ReceivableDiscountPercent] decimal(18,4) NULL,
	[ReceivableMargin] decimal(18,4) NULL
)
GO

CREATE TABLE [PurchaseOrderLineAllocation] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[PurchaseOrderLine] int NULL,
	[SalesOrderLine] int NULL,
	[SalesOrderLineQuantityRequired] decimal(18,4) NULL,
	[SalesOrderLineQuantitySupplied] decimal(18,4) NULL,
	[ReceivableAccount] int NULL,
	[ReceivableSalesOrder] int NULL,
	[ReceivableClientOrderNo] varchar(50) NULL,
	[ReceivableQuantityRequired] decimal(18,4) NULL,
	[ReceivableQuantitySupplied] decimal(18,4) NULL,
	[ReceivablePrice] decimal(18,4) NULL,
	[ReceivableDiscountPercent] decimal(18,4) NULL,
	[ReceivableMargin] decimal(18,4) NULL
)
GO

CREATE TABLE [DeliveryNote] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[PurchaseOrder] int NULL,
	[Branch] int NULL,
	[PayableInvoice] int NULL,
	[ReceivedDateTime] datetime NULL,
	[ReceivedInByStaff] int NULL,
	[SupplierDeliveryNote] varchar(50) NULL,
	[SupplierGoodsReturnAuthority] varchar(50) NULL,
	[SupplierGoodsReturnedNotes] varchar(255) NULL,
	[SupplierGoodsReturnedMethodNotes] varchar(255) NULL,
	[PurchaseOrderReturnsType] int NULL,
	[IsGoodsReturn] bit NOT NULL DEFAULT 0,
	[ExchangeRate] decimal(18,6) NULL,
	[InternalNotes] varchar(max) NULL
)
GO

CREATE TABLE [DeliveryNoteLine] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[DeliveryNote] int NULL,
	[PurchaseOrderLine] int NULL,
	[Stock] int NULL,
	[Quantity] decimal(18,4) NULL,
	[Price] decimal(18,4) NULL,
	[DiscountPercent] decimal(18,4) NULL
)
GO

CREATE TABLE [PayableInvoice] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[PayableAccount] int NULL,
	[AccountTransaction] int NULL,
	[Branch] int NULL,
	[InvoiceDate] datetime NULL,
	[SupplierInvoiceNo] varchar(50) NULL,
	[PurchaseOrderDetails] varchar(max) NULL,
	[RoundingAmount] decimal(18,4) NULL,
	[ExchangeRate] decimal(18,6) NULL,
	[UrgentPayment] bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE [PayableInvoiceLine] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[PayableInvoice] int NULL,
	[SortOrder] int NULL,
	[Stock] int NULL,
	[Description] varchar(255) NULL,
	[GeneralLedgerAccount] int NULL,
	[Tax] int NULL,
	[Rebate] int NULL,
	[OverrideBranch] int NULL,
	[OverrideDepartment] int NULL,
	[PurchaseOrderLine] int NULL,
	[DeliveryNoteLine] int NULL,
	[Quantity] decimal(18,4) NULL,
	[Price] decimal(18,4) NULL,
	[DiscountPercent] decimal(18,4) NULL,
	[CalulatedLocalCurrencyUnitCost] decimal(18,4) NULL
)
GO

-- == JobCosting ==

CREATE TABLE [JobCosting] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(max) NULL,
	[InternalNotes] varchar(max) NULL,
	[Status] int NOT NULL DEFAULT 0,
	[Branch] int NULL,
	[ReceivableAccount] int NULL,
	[ReceivableInvoice] int NULL,
	[EnteredDateTime] datetime NULL,
	[EnteredByStaff] int NULL
)
GO

CREATE TABLE [JobCostingLine] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[JobCosting] int NULL,
	[Stock] int NULL,
	[ClientNotes] varchar(255) NULL,
	[GeneralLedgerAccount] int NULL,
	[Tax] int NULL,
	[Quantity] decimal(18,4) NULL,
	[Price] decimal(18,4) NULL,
	[DiscountPercent] decimal(18,4) NULL,
	[CostPriceMarginReport] decimal(18,4) NULL,
	[Margin] decimal(18,4) NULL,
	[ExcludingTaxAmount] decimal(18,4) NULL,
	[TaxAmount] decimal(18,4) NULL,
	[IncludingTaxAmount] decimal(18,4) NULL
)
GO

CREATE TABLE [JobCostingPurchaseOrder] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[JobCosting] int NULL,
	[PurchaseOrder] int NULL,
	[Imported] bit NOT NULL DEFAULT 0
)
GO
