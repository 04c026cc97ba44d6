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

-- == Receivable ==

CREATE TABLE [ReceivableManager] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[MonthEndingDate] datetime NULL,
	[AccountAgedTrialBalanceReportSecurityRole] int NULL,
	[AccountContractGroupAmendSecurityRole] int NULL,
	[AccountCreateInvoiceSecurityRole] int NULL,
	[AccountNoMarginCheckSecurityRole] int NULL,
	[CloseMonthSecurityRole] int NULL,
	[ContractGroupMaintenanceSecurityRole] int NULL,
	[ContractGroupViewSecurityRole] int NULL,
	[ContractMaintenanceSecurityRole] int NULL,
	[ContractViewSecurityRole] int NULL,
	[CreateInvoiceSecurityRole] int NULL,
	[InterCompanyChargingSecurityRole] int NULL,
	[InvoiceAnalysisReportSecurityRole] int NULL,
	[MaintenanceSecurityRole] int NULL,
	[MarginSecurityRole] int NULL,
	[OverdueManagementSecurityRole] int NULL,
	[PackingSlipAnalysisReportSecurityRole] int NULL,
	[PointsMaintenanceSecurityRole] int NULL,
	[PointsViewSecurityRole] int NULL,
	[PrintSendInvoiceSecurityRole] int NULL,
	[ReceivableAccountContractGroupReportSecurityRole] int NULL,
	[ReceivableAccountDeliveryAddressSecurityRole] int NULL,
	[ReceivableActivityReportSecurityRole] int NULL,
	[ReceivableBranchPerformanceSummaryReportSecurityRole] int NULL,
	[ReceivableCompanyMonthSummaryReportSecurityRole] int NULL,
	[ReceivableCompanyPerformanceSummaryReportSecurityRole] int NULL,
	[ReceivableContractGroupReportSecurityRole] int NULL,
	[ReceivableContractReportSecurityRole] int NULL,
	[ReceivableContractSummaryReportSecurityRole] int NULL,
	[ReceivableOverdueAccountReportSecurityRole] int NULL,
	[ReceivableStockConfidentialReportSecurityRole] int NULL,
	[ReceivableStockReportSecurityRole] int NULL,
	[ResetWebUserSecurityRole] int NULL,
	[SalesOrderReportSecurityRole] int NULL,
	[SalesQuoteReportSecurityRole] int NULL,
	[ViewSecurityRole] int NULL,
	[AccountTypeGroup] int NULL,
	[InterCompanyNonStockItem] int NULL,
	[TradeDesktopEntityGroup] int NULL,
	[CashSalesDirectCreditMakesTillReceipt] bit NOT NULL DEFAULT 0,
	[CashSalesMustHaveClientNotes] bit NOT NULL DEFAULT 0,
	[FreightIgnoreInMarginApproval] bit NOT NULL DEFAULT 0,
	[GetInvoiceMarginCostFromLinkedPurchaseOrder] bit NOT NULL DEFAULT 0,
	[InactivateDormantAccounts] bit NOT NULL DEFAULT 0,
	[OnlyAdministratorsCanResetSalesOrders] bit NOT NULL DEFAULT 0,
	[OnlyAdministratorsCanResetSalesQuotes] bit NOT NULL DEFAULT 0,
	[ReceivableAccountSelectionAlsoShowDefaultCompany] bit NOT NULL DEFAULT 0,
	[ReceivableAccountSelectionDefaultBranch] bit NOT NULL DEFAULT 0,
	[ReceivableAccountSelectionDefaultCompany] bit NOT NULL DEFAULT 0,
	[ReceivableStatementPrintBranchDetails] bit NOT NULL DEFAULT 0,
	[ReceivableStatementSuppressAccountType] bit NOT NULL DEFAULT 0,
	[SalesOrderStaffMustBeEntered] bit NOT NULL DEFAULT 0,
	[LowMarginPopupThreshold] decimal(18,4) NULL,
	[SalesQuoteDefaultType] int NULL,
	[SalesQuoteDefaultPointsType] int NULL
)
GO

CREATE TABLE [ReceivableAccount] (
	[Oid] int PRIMARY KEY,
	[BillToReceivableAccount] int NULL,
	[ReceivableContractGroup] int NULL,
	[SecondaryReceivableContractGroup] int NULL,
	[ThirdReceivableContractGroup] int NULL,
	[FourthReceivableContractGroup] int NULL,
	[FifthReceivableContractGroup] int NULL,
	[SixthReceivableContractGroup] int NULL,
	[SeventhReceivableContractGroup] int NULL,
	[EighthReceivableContractGroup] int NULL,
	[PaymentTerms] int NULL,
	[StockCodeFormat] int NULL,
	[InvoiceCreateTime] int NULL,
	[InvoiceDeliverTime] int NULL,
	[PackingSlipTime] int NULL,
	[PackingSlipFormat] int NULL,
	[ExportFileFormat] int NULL,
	[DefaultDiscountPercent] decimal(18,4) NULL,
	[PricePercentToAdd] decimal(18,4) NULL,
	[AdjustDiscountIfPossible] bit NOT NULL DEFAULT 0,
	[CashSaleAccount] bit NOT NULL DEFAULT 0,
	[NoMarginCheck] bit NOT NULL DEFAULT 0,
	[HasUniqueClientOrderNo] bit NOT NULL DEFAULT 0,
	[DoNotExportToCreditWorks] bit NOT NULL DEFAULT 0,
	[ExportBoughtStockOnly] bit NOT NULL DEFAULT 0,
	[PriceFileUseSecondaryStockGroup] bit NOT NULL DEFAULT 0,
	[InvoiceContactPoint] int NULL,
	[PickListContactPoint] int NULL,
	[PackingSlipCreationEmailContactPoint] int NULL,
	[PackingSlipCreationSendOnReceiveGoodsIn] bit NOT NULL DEFAULT 0,
	[PackingSlipCreationSendOnSalesOrderSave] bit NOT NULL DEFAULT 0,
	[SuppressBranchDetailsOnPackingSlip] bit NOT NULL DEFAULT 0,
	[AttachCSVtoEmailedInvoice] bit NOT NULL DEFAULT 0,
	[AttachPDFtoEmailedInvoice] bit NOT NULL DEFAULT 0,
	[CreateOneEmailPerInvoice] bit NOT NULL DEFAULT 0,
	[SalesOrderOrderedByRequired] bit NOT NULL DEFAULT 0,
	[SalesOrderReferenceRequired] bit NOT NULL DEFAULT 0,
	[SalesOrderTakenByRequired] bit NOT NULL DEFAULT 0,
	[OverrideInvoiceWatermarkPathAndFilename] varchar(255) NULL,
	[OverridePackingSlipWatermarkPathAndFilename] varchar(255) NULL,
	[TradeCompanyName] varchar(100) NULL,
	[TradeTax] int NULL,
	[MyobCardID] varchar(100) NULL,
	[MyobExpenseGLCode] varchar(100) NULL,
	[MyobGSTCode] varchar(20) NULL,
	[MyobIncomeGLCode] varchar(100) NULL,
	[MyobMiscStockCode] varchar(20) NULL,
	[XeroExpenseGLCode] varchar(100) NULL
)
GO

CREATE TABLE [ReceivableAccountType] (
	[Oid] int PRIMARY KEY,
	[InvoiceWatermarkPathAndFilename] varchar(255) NULL
)
GO

CREATE TABLE [ReceivableAccountDeliveryAddress] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[ReceivableAccount] int NULL,
	[Code] varchar(20) NULL,
	[Address] varchar(max) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [ReceivableContractGroup] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [ReceivableContract] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[ReceivableAccount] int NULL,
	[ReceivableContractGroup] int NULL,
	[DiscountGroup] int NULL,
	[StockCategory] int NULL,
	[StockGroup] int NULL,
	[Stock] int NULL,
	[ContractRef] varchar(100) NULL,
	[SupplierContractRef] varchar(100) NULL,
	[PricingReference] varchar(100) NULL,
	[Price] decimal(18,4) NULL,
	[DiscountPercent] decimal(18,4) NULL,
	[CostPlusMargin] decimal(18,4) NULL,
	[MarginProtectionClaimPercent] decimal(18,4) NULL,
	[MinimumInvoiceQuantity] decimal(18,4) NULL,
	[EffectiveDate] datetime NULL,
	[ExpiryDate] datetime NULL
)
GO

CREATE TABLE [ReceivableStock] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[ReceivableAccount] int NULL,
	[Stock] int NULL,
	[ClientCode] varchar(20) NULL
)
GO

CREATE TABLE [DiscountGroup] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[Rebate] int NULL,
	[TaldazaRalbedorCode] varchar(20) NULL,
	[TaldazaMaintained] bit NOT NULL DEFAULT 0,
	[TaldazaLowDiscountPercent] decimal(18,4) NULL,
	[TaldazaHighDiscountPercent] decimal(18,4) NULL,
	[TaldazaMeanDiscountPercent] decimal(18,4) NULL,
	[TaldazaModeDiscountPercent] decimal(18,4) NULL,
	[DistributionOfDiscountPercent] decimal(18,4) NULL
)
GO

CREATE TABLE [Rebate] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[PublicBrowseAndLookup] bit NOT NULL DEFAULT 0,
	[RebatePercent] decimal(18,4) NULL
)
GO

CREATE TABLE [SalesPromotion] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [ReceivableRecurringInvoice] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[ReceivableAccount] int NULL,
	[Branch] int NULL,
	[Department] int NULL,
	[GeneralLedgerAccount] int NULL,
	[Reference] varchar(100) NULL,
	[Description] varchar(100) NULL,
	[ClientNotes] varchar(max) NULL,
	[Quantity] decimal(18,4) NULL,
	[Price] decimal(18,4) NULL,
	[Frequency] int NULL,
	[NextDate] datetime NULL,
	[RemainingPayments] int NULL
)
GO

CREATE TABLE [ReceivableInvoice] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[AccountTransaction] int NULL,
	[ReceivableAccount] int NULL,
	[BillToReceivableAccount] int NULL,
	[Branch] int NULL,
	[Department] int NULL,
	[Staff] int NULL,
	[SalesOrder] int NULL,
	[SalesPromotion] int NULL,
	[ReceivableRecurringInvoice] int NULL,
	[InvoiceDate] datetime NULL,
	[YourReference] varchar(100) NULL,
	[PackingSlipNos] varchar(100) NULL,
	[ClientNotes] varchar(max) NULL,
	[InternalNotes] varchar(max) NULL,
	[ExcludingTaxAmount] decimal(18,4) NULL,
	[TaxAmount] decimal(18,4) NULL,
	[IncludingTaxAmount] decimal(18,4) NULL,
	[CostAmount] decimal(18,4) NULL,
	[InvoiceDeliveredDateTime] datetime NULL
)
GO

CREATE TABLE [ReceivableInvoiceLine] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[ReceivableInvoice] int NULL,
	[Stock] int NULL,
	[SalesOrderLine] int NULL,
	[Tax] int NULL,
	[GeneralLedgerAccount] int NULL,
	[Description] varchar(100) NULL,
	[OurReference] varchar(100) NULL,
	[YourReference] varchar(100) NULL,
	[PricingReference] varchar(100) NULL,
	[Quantity] decimal(18,4) NULL,
	[Price] decimal(18,4) NULL,
	[DiscountPercent] decimal(18,4) NULL,
	[DiscountedPrice] decimal(18,4) NULL,
	[ExcludingTaxAmount] decimal(18,4) NULL,
	[TaxAmount] decimal(18,4) NULL,
	[Cost] decimal(18,4) NULL
)
GO

CREATE TABLE [PackingSlip] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[SalesOrder] int NULL,
	[PackingSlipNo] int NULL,
	[ReceivableInvoice] int NULL,
	[Staff] int NULL,
	[Branch] int NULL,
	[DispatchedDateTime] datetime NULL,
	[TakenBy] varchar(100) NULL,
	[PackingSlipNotes] varchar(max) NULL,
	[InternalNotes] varchar(max) NULL
)
GO

CREATE TABLE [PackingSlipLine] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[PackingSlip] int NULL,
	[SalesOrderLine] int NULL,
	[Stock] int NULL,
	[Quantity] decimal(18,4) NULL
)
GO

