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
	[InterDatabaseRebate] int NULL,
	[BackUpPathAndFilename] varchar(255) NULL,
	[LastBackupDatetime] datetime NULL,
	[EndOfDayStartDateTime] datetime NULL,
	[EndOfDayStopDateTime] datetime NULL
)
GO

CREATE TABLE [Company] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[TaxDepartmentNo] varchar(30) NULL,
	[ContactDetails] varchar(max) NULL,
	[ActualAddressContactPoint] int NULL,
	[PostalAddressContactPoint] int NULL,
	[Audit] int NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [Branch] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Company] int NULL,
	[BranchName] varchar(100) NULL,
	[ContactDetails] varchar(max) NULL,
	[ActualAddressContactPoint] int NULL,
	[PostalAddressContactPoint] int NULL,
	[BranchManager] int NULL,
	[SalesOrderPostingBranch] int NULL,
	[SalesOrderCoordinatorStaff] int NULL,
	[AddressLabelPrinter] int NULL,
	[DefaultCashBookBankAccount] int NULL,
	[OverrideReceivableInvoiceStandardMessage] varchar(max) NULL,
	[OverrideReceivableStatementStandardMessage] varchar(max) NULL,
	[AccountsReceivableFromSenderName] varchar(100) NULL,
	[AccountsReceivableFromEmailAddress] varchar(100) NULL,
	[Audit] int NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [Staff] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Branch] int NULL,
	[GivenName] varchar(100) NULL,
	[MiddleNames] varchar(100) NULL,
	[FamilyName] varchar(100) NULL,
	[StaffTeam] int NULL,
	[BirthDate] datetime NULL,
	[CommencementDate] datetime NULL,
	[RetirementDate] datetime NULL,
	[TaxDepartmentNo] varchar(30) NULL,
	[Notes] varchar(max) NULL,
	[EmailSignature] varchar(max) NULL,
	[ActualAddressContactPoint] int NULL,
	[PostalAddressContactPoint] int NULL,
	[HomePhoneContactPoint] int NULL,
	[WorkPhoneContactPoint] int NULL,
	[MobilePhoneContactPoint] int NULL,
	[FaxContactPoint] int NULL,
	[EmailContactPoint] int NULL,
	[PreferredTransportContactPoint] int NULL,
	[PaySlipContactPoint] int NULL,
	[Gender] int NULL,
	[FullTimePartTime] int NULL,
	[PermanentCasual] int NULL,
	[SalaryWage] int NULL,
	[PayGroup] int NULL,
	[PayApprovalStaff] int NULL,
	[PayStandardRate] decimal(18,4) NULL,
	[PayStandardUnitsPerDay] decimal(18,4) NULL,
	[PayTerminationDate] datetime NULL,
	[PayTaxYearEndDate] datetime NULL,
	[PayHolidayAnniversaryDate] datetime NULL,
	[PayHolidayDaysPerYear] decimal(18,4) NULL,
	[PayHolidayDaysOutstanding] decimal(18,4) NULL,
	[PayHolidayDaysTakenInAdvance] decimal(18,4) NULL,
	[PayHolidayAmountPaidInAdvance] decimal(18,4) NULL,
	[PayHolidayGrossTaxableThisYear] decimal(18,4) NULL,
	[PayHolidayGrossTaxableLastYear] decimal(18,4) NULL,
	[PayHolidayUnitsWorkedThisYear] decimal(18,4) NULL,
	[PayHolidayUnitsWorkedLastYear] decimal(18,4) NULL,
	[PaySickAnniversaryDate] datetime NULL,
	[PaySickDaysPerYear] decimal(18,4) NULL,
	[PaySickDaysOutstanding] decimal(18,4) NULL,
	[PaySickDaysTakenThisYear] decimal(18,4) NULL,
	[PayAlternateDaysOutstanding] decimal(18,4) NULL,
	[PayBereavmentDaysTaken] decimal(18,4) NULL,
	[PayLongServiceDays] decimal(18,4) NULL,
	[PayLongServiceDaysOutstanding] decimal(18,4) NULL,
	[PayLongServiceLastDate] datetime NULL,
	[PayLongServiceNextDate] datetime NULL,
	[PayGrossTaxable31MarThisYear] decimal(18,4) NULL,
	[PayGrossTaxable31MarLastYear] decimal(18,4) NULL,
	[PayEmployerSuper31MarThisYear] decimal(18,4) NULL,
	[PayEmployerSuper31MarLastYear] decimal(18,4) NULL,
	[PayArrearsCommissionerRemainingAmount] decimal(18,4) NULL,
	[PayStudentLoanCommissionerRemainingAmount] decimal(18,4) NULL,
	[Audit] int NULL,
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
	[Password] varchar(50) NULL,
	[StyleBackColour] int NULL,
	[StyleForeColour] int NULL,
	[BorderBackColour] int NULL,
	[BorderForeColour] int NULL,
	[Audit] int NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [SecurityRole] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Description] varchar(100) NULL,
	[IsStandardSecurityRole] bit NOT NULL DEFAULT 0,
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

-- == Admin ==

CREATE TABLE [Department] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [StaffTeam] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Department] int NULL,
	[TeamManager] int NULL,
	[LocalTeam] bit NOT NULL DEFAULT 0,
	[EnteredByUser] int NULL,
	[EnteredDateTime] datetime NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [UserXAccount] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[User] int NULL,
	[Account] int NULL
)
GO

CREATE TABLE [Audit] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[EnteredDateTime] datetime NULL,
	[LastModifiedDateTime] datetime NULL
)
GO

CREATE TABLE [AuditLog] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Audit] int NULL,
	[LogDateTime] datetime NULL,
	[User] int NULL,
	[Description] varchar(max) NULL
)
GO

CREATE TABLE [EmailManager] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[DefaultEmailAddress] varchar(100) NULL,
	[DefaultEmailSenderName] varchar(100) NULL
)
GO

CREATE TABLE [LLPaperType] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Description] varchar(100) NULL
)
GO

CREATE TABLE [LLPrinter] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[PrinterName] varchar(255) NULL
)
GO

CREATE TABLE [LLPaperSource] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[LLPrinter] int NULL,
	[Description] varchar(100) NULL,
	[LLPaperType] int NULL
)
GO

CREATE TABLE [ReportList] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Description] varchar(100) NULL,
	[ReportName] int NULL,
	[Frequency] int NULL,
	[Branch] int NULL,
	[NextDate] datetime NULL,
	[Audit] int NULL
)
GO

CREATE TABLE [ReportListRecipient] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[ReportList] int NULL,
	[Staff] int NULL,
	[ContactPoint] int NULL,
	[Branch] int NULL
)
GO

-- == FixedAsset ==

CREATE TABLE [FixedAssetManager] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[MonthEndDate] datetime NULL,
	[LastAssetNumber] int NULL,
	[ViewSecurityRole] int NULL,
	[MaintenanceSecurityRole] int NULL,
	[ReportSecurityRole] int NULL,
	[BackwardDatingPermittedDays] int NULL,
	[ForwardDatingPermittedDays] int NULL,
	[BalanceSheetGeneralLedgerAccount] int NULL,
	[DepreciationProvisionGeneralLedgerAccount] int NULL,
	[ContraGeneralLedgerAccount] int NULL,
	[DepreciationExpenseGeneralLedgerAccount] int NULL,
	[LossOrGainOnSaleGeneralLedgerAccount] int NULL,
	[CapitalProfitOnSaleGeneralLedgerAccount] int NULL
)
GO

CREATE TABLE [FixedAssetType] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[DepreciationMethod] int NULL,
	[DepreciationRate] decimal(18,4) NULL,
	[FixedAssetGroup] int NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [FixedAsset] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[FixedAssetType] int NULL,
	[Branch] int NULL,
	[Company] int NULL,
	[Department] int NULL,
	[FixedAssetStatus] int NULL,
	[SerialNumber] varchar(50) NULL,
	[PurchaseDate] datetime NULL,
	[PurchasePrice] decimal(18,4) NULL,
	[DepreciationProvision] decimal(18,4) NULL,
	[LastDepreciationDate] datetime NULL,
	[SaleDate] datetime NULL,
	[SalePrice] decimal(18,4) NULL,
	[InsuranceExpiryDate] datetime NULL,
	[RegistrationExpiryDate] datetime NULL,
	[WarrantyExpiryDate] datetime NULL,
	[WOFExpiryDate] datetime NULL,
	[Notes] varchar(max) NULL,
	[EnteredDateTime] datetime NULL
)
GO

CREATE TABLE [FixedAssetTransaction] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[FixedAsset] int NULL,
	[TransactionDate] datetime NULL,
	[TransactionType] int NULL,
	[Amount] decimal(18,4) NULL,
	[Description] varchar(100) NULL,
	[PostedToGeneralLedger] bit NOT NULL DEFAULT 0,
	[PostedDateTime] datetime NULL
)
GO
