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
	[EndOfDayStopDateTime] datetime NULL,
	[AddressLabelPrinter] int NULL
)
GO

CREATE TABLE [Company] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[TaxDepartmentNo] varchar(30) NULL,
	[ContactDetails] varchar(max) NULL,
	[ActualAddressContactPoint] int NULL,
	[PostalAddressContactPoint] int NULL,
	[Audit] int NULL
)
GO

CREATE TABLE [Branch] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Company] int NULL,
	[Active] bit NOT NULL DEFAULT 1,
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
	[Audit] int NULL
)
GO

CREATE TABLE [Staff] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Branch] int NULL,
	[Active] bit NOT NULL DEFAULT 1,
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
	[Audit] int NULL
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
	[Active] bit NOT NULL DEFAULT 1,
	[Password] varchar(50) NULL,
	[StyleBackColour] int NULL,
	[StyleForeColour] int NULL,
	[BorderBackColour] int NULL,
	[BorderForeColour] int NULL,
	[Audit] int NULL
)
GO

CREATE TABLE [SecurityRole] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[IsStandardSecurityRole] bit NOT NULL DEFAULT 0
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

-- == Account ==
-- The ledger of accounts: transactions (Amount signed, debit positive), their analysis and
-- allocations, statements, month totals, points, interest profiles, bank accounts and direct debits.

CREATE TABLE [Account] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[ClientAccountNo] varchar(50) NULL,
	[AccountType] int NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[MainEntity] int NULL,
	[Company] int NULL,
	[Branch] int NULL,
	[Department] int NULL,
	[Currency] int NULL,
	[Region] int NULL,
	[Industry] int NULL,
	[Channel] int NULL,
	[TradingChain] int NULL,
	[Source] int NULL,
	[AccountStaff] int NULL,
	[AccountInterestProfile] int NULL,
	[Audit] int NULL,
	[AccountStopped] bit NOT NULL DEFAULT 0,
	[AutoAllocateTransactions] bit NOT NULL DEFAULT 0,
	[CreditLimit] decimal(18,4) NULL,
	[CreditRating] int NULL,
	[InternalNotes] varchar(max) NULL,
	[RemittanceAdviceNotes] varchar(max) NULL,
	[OpenedDate] datetime NULL,
	[ClosedDate] datetime NULL,
	[Balance] decimal(18,4) NULL,
	[BalanceCurrent] decimal(18,4) NULL,
	[BalanceFuture] decimal(18,4) NULL,
	[MonthThis] decimal(18,4) NULL,
	[Month1] decimal(18,4) NULL,
	[Month2] decimal(18,4) NULL,
	[Month3] decimal(18,4) NULL,
	[Month4] decimal(18,4) NULL,
	[Month5] decimal(18,4) NULL,
	[Month6] decimal(18,4) NULL,
	[Unallocated] decimal(18,4) NULL,
	[UnallocatedFuture] decimal(18,4) NULL DEFAULT 0,
	[MonthFuture] decimal(18,4) NULL DEFAULT 0,
	[LastSettlorTransactionAmount] decimal(18,4) NULL,
	[LastSettlorTransactionDate] datetime NULL,
	[LastPrimaryInitiatorTransactionAmount] decimal(18,4) NULL,
	[LastPrimaryInitiatorTransactionDate] datetime NULL,
	[ApprovedPaymentAmount] decimal(18,4) NULL,
	[DirectCreditBankAccount] int NULL,
	[DirectCreditBankAccountChangedDateTime] datetime NULL,
	[DirectCreditBankReference] varchar(100) NULL,
	[DirectDebitBankAccount] int NULL,
	[DirectDebitBankReference] varchar(100) NULL,
	[DirectDebitContactPoint] int NULL,
	[DirectDebitFrequency] int NULL,
	[DirectDebitNextAmount] decimal(18,4) NULL,
	[DirectDebitNextDate] datetime NULL,
	[DirectDebitStandardAmount] decimal(18,4) NULL,
	[DirectDebitStandardNextDate] datetime NULL,
	[DirectDebitStatementBalance] bit NOT NULL DEFAULT 0,
	[DirectDebitStatementBalanceDiscount] decimal(18,4) NULL,
	[DirectDebitSuspend] bit NOT NULL DEFAULT 0,
	[CreditCardNumber] varchar(50) NULL,
	[CreditCardStatementBalance] bit NOT NULL DEFAULT 0,
	[ExternalRewardsMemberId] varchar(100) NULL,
	[OverrideAccountActualAddressContactPoint] int NULL,
	[OverdueNotes] varchar(max) NULL,
	[OverdueNextActionDate] datetime NULL,
	[OverdueCreditStaff] int NULL,
	[StatementContactPoint] int NULL,
	[StatementFrequency] int NULL,
	[StatementLastDate] datetime NULL,
	[StatementNextDate] datetime NULL,
	[StatementLastNo] int NULL DEFAULT 0,
	[StatementTransactionCountSinceLastStatement] int NULL,
	[StatementSubstituteOutstanding] bit NOT NULL DEFAULT 0,
	[PointsType] int NULL DEFAULT 0,
	[PointBalance] decimal(18,4) NULL,
	[PointSecondaryBalance] decimal(18,4) NULL,
	[PointsStatementContactPoint] int NULL,
	[DateRewardAgreementSigned] datetime NULL
)
GO

CREATE TABLE [AccountType] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[AccountTypeGroup] int NULL,
	[DefaultTax] int NULL,
	[DefaultCashReceiptAccountTransactionType] int NULL,
	[DefaultCashPaymentAccountTransactionType] int NULL,
	[ControlGeneralLedgerAccount] int NULL,
	[DefaultCurrency] int NULL
)
GO

CREATE TABLE [AccountTypeGroup] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[DefaultAccountType] int NULL,
	[DefaultCashBookBankAccount] int NULL
)
GO

CREATE TABLE [AccountTransactionType] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[InputType] int NULL,
	[Ledger] int NULL,
	[Analysis] int NULL,
	[AllocationType] int NULL,
	[ShowClient] bit NOT NULL DEFAULT 0,
	[PostInterestPaid] bit NOT NULL DEFAULT 0,
	[PostInterestCharged] bit NOT NULL DEFAULT 0,
	[ReportTaxDepartmentInterest] bit NOT NULL DEFAULT 0,
	[ReportTaxDepartmentWithholdTax] bit NOT NULL DEFAULT 0,
	[GeneralLedgerAccount] int NULL,
	[Tax] int NULL,
	[CreateLetterMaster] int NULL,
	[Audit] int NULL
)
GO

CREATE TABLE [AccountTransaction] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Account] int NULL,
	[AccountTransactionType] int NULL,
	[TransactionDate] datetime NULL,
	[DueDate] datetime NULL,
	[EnteredDateTime] datetime NULL,
	[EnteredUser] int NULL,
	[OurReference] varchar(100) NULL,
	[YourReference] varchar(100) NULL,
	[Description] varchar(100) NULL,
	[ClientNotes] varchar(max) NULL,
	[InternalNotes] varchar(max) NULL,
	[Amount] decimal(18,4) NULL,
	[LocalCurrencyAmount] decimal(18,4) NULL,
	[Currency] int NULL,
	[TaxAmount] decimal(18,4) NULL,
	[AllocatedAmount] decimal(18,4) NULL,
	[UnallocatedAmount] decimal(18,4) NULL,
	[DisputedAmount] decimal(18,4) NULL,
	[Ledger] int NULL,
	[Analysis] int NULL,
	[Branch] int NULL,
	[Department] int NULL,
	[GeneralLedgerJournal] int NULL,
	[PostedToGeneralLedger] bit NOT NULL DEFAULT 0,
	[ReversedByAccountTransaction] int NULL,
	[OtherSystemAllocated] bit NOT NULL DEFAULT 0,
	[OtherSystemDatabase] varchar(100) NULL
)
GO

CREATE TABLE [AccountTransactionAnalysis] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[AccountTransaction] int NULL,
	[GeneralLedgerAccount] int NULL,
	[OverrideBranch] int NULL,
	[OverrideDepartment] int NULL,
	[Tax] int NULL,
	[Amount] decimal(18,4) NULL,
	[TaxAmount1] decimal(18,4) NULL,
	[TaxAmount2] decimal(18,4) NULL,
	[TaxAmount3] decimal(18,4) NULL
)
GO

CREATE TABLE [AccountTransactionAllocation] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[FromTransaction] int NULL,
	[ToTransaction] int NULL,
	[Amount] decimal(18,4) NULL,
	[AllocatedDateTime] datetime NULL,
	[EnteredUser] int NULL
)
GO

CREATE TABLE [AccountStatement] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Account] int NULL,
	[StatementNo] int NULL,
	[OpeningDate] datetime NULL,
	[OpeningBalance] decimal(18,4) NULL,
	[ClosingDate] datetime NULL,
	[ClosingBalance] decimal(18,4) NULL,
	[Overdue1] decimal(18,4) NULL,
	[Overdue2] decimal(18,4) NULL,
	[Overdue3] decimal(18,4) NULL,
	[Overdue4] decimal(18,4) NULL,
	[Overdue5] decimal(18,4) NULL,
	[Overdue6] decimal(18,4) NULL,
	[CreatedDateTime] datetime NULL,
	[TransportContactPoint] int NULL,
	[TransportDateTime] datetime NULL
)
GO

CREATE TABLE [AccountMonth] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Account] int NULL,
	[GLMonthEndDate] datetime NULL,
	[OpeningBalance] decimal(18,4) NULL,
	[ChangeAnalysis1] decimal(18,4) NULL,
	[ChangeAnalysis2] decimal(18,4) NULL,
	[ChangeAnalysis3] decimal(18,4) NULL,
	[ChangeAnalysis4] decimal(18,4) NULL,
	[ChangeTaxAmount] decimal(18,4) NULL,
	[ChangeCurrent] decimal(18,4) NULL,
	[ChangeFuture] decimal(18,4) NULL,
	[ClosingBalance] decimal(18,4) NULL,
	[Month1] decimal(18,4) NULL,
	[Month2] decimal(18,4) NULL,
	[Month3] decimal(18,4) NULL,
	[Month4] decimal(18,4) NULL,
	[Month5] decimal(18,4) NULL,
	[Month6] decimal(18,4) NULL
)
GO

CREATE TABLE [AccountPointReward] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Description] varchar(100) NULL,
	[Amount] decimal(18,4) NULL,
	[EnteredUser] int NULL,
	[EnteredDateTime] datetime NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [AccountPointLevel] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Account] int NULL,
	[YearEndDate] datetime NULL,
	[Tier] int NULL,
	[TargetAmount] decimal(18,4) NULL,
	[Rate] decimal(18,4) NULL
)
GO

CREATE TABLE [AccountInterestProfile] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [AccountInterestProfileRate] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[AccountInterestProfile] int NULL,
	[InitiationDate] datetime NULL,
	[RateMatrix] int NULL
)
GO

CREATE TABLE [AccountXEntity] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Account] int NULL,
	[Entity] int NULL
)
GO

CREATE TABLE [BankAccount] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Entity] int NULL,
	[Staff] int NULL,
	[Currency] int NULL,
	[AccountName] varchar(100) NULL,
	[BankNo] varchar(50) NULL,
	[BranchNo] varchar(50) NULL,
	[AccountNo] varchar(50) NULL,
	[SuffixNo] varchar(50) NULL,
	[BankName] varchar(100) NULL,
	[BranchName] varchar(100) NULL,
	[ChangedDateTime] datetime NULL
)
GO

CREATE TABLE [DirectDebit] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Account] int NULL,
	[EnteredDateTime] datetime NULL,
	[EnteredUser] int NULL,
	[TransactionDate] datetime NULL,
	[Amount] decimal(18,4) NULL,
	[DiscountPercent] decimal(18,4) NULL,
	[Description] varchar(100) NULL,
	[InternalNotes] varchar(max) NULL,
	[AccountStatement] int NULL,
	[PostedDateTime] datetime NULL,
	[CashBookStatementTransaction] int NULL
)
GO

CREATE TABLE [AccountOtherPartyTransaction] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[AccountTransaction] int NULL,
	[Description] varchar(100) NULL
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

-- == Entity: entities, people, contact points, communications, letters, PPSR ==

CREATE TABLE [Channel] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [EntityGroup] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [Industry] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [Organisation] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [Occupation] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [RelationType] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [SourceA] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [SourceB] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [TradingChain] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [Collateral] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [LoanApplication] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [Currency] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [CurrencyExchangeRate] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Currency] int NULL,
	[Date] datetime NULL,
	[Rate] decimal(18,4) NULL
)
GO

CREATE TABLE [CollateralType] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Register] int NULL,
	[Type] int NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [CommunicationType] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[StoragePath] varchar(255) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [Entity] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[SecondaryCode] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Type] int NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[InternalNotes] varchar(max) NULL,
	[Branch] int NULL,
	[Staff] int NULL,
	[Country] int NULL,
	[Occupation] int NULL,
	[Organisation] int NULL,
	[CompanyOrganisationName] varchar(100) NULL,
	[CompanyOrganisationNo] varchar(50) NULL,
	[ExternalIdentityNo] varchar(50) NULL,
	[TaxDepartmentNo] varchar(50) NULL,
	[TradingName] varchar(100) NULL,
	[WebAddress] varchar(100) NULL,
	[Password] varchar(50) NULL,
	[NationalEntity] bit NOT NULL DEFAULT 0,
	[CreditRating] int NULL,
	[GoneNoAddress] bit NOT NULL DEFAULT 0,
	[DateTradingAgreementSigned] datetime NULL,
	[EnteredDateTime] datetime NULL,
	[LastMarketingLetter] int NULL,
	[LastMarketingLetterDate] datetime NULL,
	[NextMarketingLetter] int NULL,
	[NextMarketingLetterDate] datetime NULL,
	[PrimaryContact] int NULL,
	[ActualAddressContactPoint] int NULL,
	[PostalAddressContactPoint] int NULL,
	[EmailContactPoint] int NULL,
	[FaxContactPoint] int NULL,
	[HomePhoneContactPoint] int NULL,
	[MobilePhoneContactPoint] int NULL,
	[WorkPhoneContactPoint] int NULL,
	[PreferredTransportContactPoint] int NULL,
	[WithholdingTax] int NULL,
	[Audit] int NULL
)
GO

CREATE TABLE [Person] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Title] varchar(20) NULL,
	[GivenName] varchar(100) NULL,
	[MiddleNames] varchar(100) NULL,
	[FamilyName] varchar(100) NULL,
	[Salutation] varchar(100) NULL,
	[Position] varchar(100) NULL,
	[BirthDate] datetime NULL,
	[DeceasedDate] datetime NULL,
	[DriversLicenseNo] varchar(50) NULL,
	[Gender] int NULL,
	[MaritalStatus] int NULL,
	[AddressStatus] int NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[ActualAddressContactPoint] int NULL,
	[PostalAddressContactPoint] int NULL,
	[EmailContactPoint] int NULL,
	[FaxContactPoint] int NULL,
	[HomePhoneContactPoint] int NULL,
	[MobilePhoneContactPoint] int NULL,
	[WorkPhoneContactPoint] int NULL,
	[PreferredTransportContactPoint] int NULL
)
GO

CREATE TABLE [EntityXPerson] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Entity] int NULL,
	[Person] int NULL,
	[Type] int NULL
)
GO

CREATE TABLE [EntityGroupEntityGroups_EntityEntities] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[EntityGroups] int NULL,
	[Entities] int NULL
)
GO

CREATE TABLE [ContactPoint] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Type] int NULL,
	[Description] varchar(100) NULL,
	[DeliveryAddress] varchar(255) NULL,
	[Street] varchar(100) NULL,
	[Suburb] varchar(100) NULL,
	[City] varchar(100) NULL,
	[PostCode] varchar(20) NULL,
	[Country] int NULL,
	[EnteredDate] datetime NULL,
	[NumberYears] int NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[Entity] int NULL,
	[Person] int NULL,
	[Staff] int NULL,
	[Company] int NULL,
	[Branch] int NULL
)
GO

CREATE TABLE [CommunicationManager] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[MemoType] int NULL,
	[OutboundCommunicationType] int NULL,
	[IncomingEmailCommunicationType] int NULL,
	[TempDirectoryPath] varchar(255) NULL,
	[DocumentImportSecurityRole] int NULL,
	[DefaultFromEmailAddress] varchar(100) NULL,
	[DefaultFromEmailDescription] varchar(100) NULL,
	[DeleteCommunicationsAfterDays] int NULL
)
GO

CREATE TABLE [Communication] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Description] varchar(255) NULL,
	[BodyNotes] varchar(max) NULL,
	[InternalNotes] varchar(max) NULL,
	[CommunicationType] int NULL,
	[Entity] int NULL,
	[Person] int NULL,
	[Staff] int NULL,
	[Account] int NULL,
	[EnteredByStaff] int NULL,
	[EnteredDateTime] datetime NULL,
	[OwnedBy] int NULL,
	[OwnedByStaff] int NULL,
	[TransportMethod] int NULL,
	[TransportAddress] varchar(1000) NULL,
	[TransportDateTime] datetime NULL,
	[DeleteDate] datetime NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [CommunicationEntityTransport] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Communication] int NULL,
	[Entity] int NULL
)
GO

CREATE TABLE [CommunicationAttachment] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Communication] int NULL,
	[PathAndFilename] varchar(500) NULL,
	[Description] varchar(100) NULL
)
GO

CREATE TABLE [IncomingEmail] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Communication] int NULL,
	[FromAddressString] varchar(1000) NULL,
	[ToAddressString] varchar(1000) NULL,
	[CcAddressString] varchar(1000) NULL,
	[ReplyAddressString] varchar(1000) NULL,
	[ReceivedDateTime] datetime NULL,
	[Actioned] bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE [LetterMaster] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[CommunicationType] int NULL,
	[Audit] int NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [LetterMasterDoc] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[LetterMaster] int NULL,
	[Company] int NULL,
	[PathAndFilename] varchar(500) NULL
)
GO

CREATE TABLE [Matrix] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE [MatrixLine] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Matrix] int NULL,
	[BandMinimumAmount] decimal(18,4) NULL,
	[BandMaximumAmount] decimal(18,4) NULL,
	[BaseAmount] decimal(18,4) NULL,
	[MinimumAmount] decimal(18,4) NULL,
	[MaximumAmount] decimal(18,4) NULL,
	[Rate] decimal(18,4) NULL
)
GO

CREATE TABLE [PPSRManager] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[PostStatementSecurityRole] int NULL,
	[SecuredPartyName] varchar(100) NULL,
	[SecuredPartyOrganisationNo] varchar(50) NULL,
	[CollateralType] varchar(50) NULL,
	[CollateralDescription] varchar(1000) NULL,
	[TermYears] int NULL,
	[RegisterFolder] varchar(255) NULL
)
GO

CREATE TABLE [PPSRFinanceStatement] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Entity] int NULL,
	[SecuredPartyName] varchar(100) NULL,
	[CollateralType] varchar(50) NULL,
	[CollateralDescription] varchar(1000) NULL,
	[TermYears] int NULL,
	[CreatedDateTime] datetime NULL,
	[CreatedByStaff] int NULL,
	[ActionRequired] varchar(50) NULL,
	[PostedDateTime] datetime NULL,
	[FinanceStatementId] varchar(50) NULL,
	[FinanceStatementPin] varchar(50) NULL,
	[StartDate] datetime NULL,
	[ExpiryDate] datetime NULL,
	[PPSRErrorMessage] varchar(1000) NULL
)
GO

CREATE TABLE [PPSRDebtor] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[PPSRFinanceStatement] int NULL,
	[Entity] int NULL,
	[DebtorName] varchar(100) NULL,
	[DebtorOrganisationNo] varchar(50) NULL,
	[DebtorPin] varchar(50) NULL
)
GO

CREATE TABLE [PPSRVehicleSearch] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Communication] int NULL,
	[RegistrationPlate] varchar(20) NULL,
	[VIN] varchar(50) NULL,
	[SearchDateTime] datetime NULL,
	[ResultText] varchar(1000) NULL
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
	[LastPurchasePayableAccount] int NULL,
	[StockControl] int NOT NULL DEFAULT 0,
	[StockPolicy] int NOT NULL DEFAULT 0,
	[PurchaseControl] int NOT NULL DEFAULT 0,
	[LifeCycle] int NOT NULL DEFAULT 0,
	[KeyProductIndicator] int NOT NULL DEFAULT 0,
	[IsKit] bit NOT NULL DEFAULT 0,
	[IsMiscStock] bit NOT NULL DEFAULT 0,
	[IsTempStockItem] bit NOT NULL DEFAULT 0,
	[MakeTempStockItem] bit NOT NULL DEFAULT 0,
	[DoNotDisplayOnExternalPriceList] bit NOT NULL DEFAULT 0,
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
	[StockTake] int NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[Branch] int NULL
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
	[MonthEndAverageCost] decimal(18,4) NULL,
	[OpeningQuantity] decimal(18,4) NULL,
	[ClosingQuantity] decimal(18,4) NULL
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
	[TopIndicator] int NULL,
	[BuyPriceOrDiscountSupplied] bit NOT NULL DEFAULT 0,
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
	[ModeDiscountPercent] decimal(18,4) NULL,
	[AddedDate] datetime NULL,
	[Items] int NULL,
	[EnteredDateTime] datetime NULL,
	[HighModeDiscountPercent] decimal(18,4) NULL,
	[DistributionOfDiscountPercent] varchar(100) NULL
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
	[SmallBalanceWriteOffSecurityRole] int NULL,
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
	[SalesQuoteDefaultPointsType] int NULL,
	[SalesOrdersCheckForNegativeStock] bit NOT NULL DEFAULT 0,
	[AutosavePendingSalesOrders] bit NOT NULL DEFAULT 0,
	[CheckForSellingBelowCost] bit NOT NULL DEFAULT 0,
	[CashSalesMustUseCashSalePaymentDetails] bit NOT NULL DEFAULT 0,
	[AllowCashSalesOnNonCashAccount] bit NOT NULL DEFAULT 0,
	[CashSalesAllowDirectCredit] bit NOT NULL DEFAULT 0,
	[CashSalesAllowOnlineCCard] bit NOT NULL DEFAULT 0,
	[SalesOrderIncludeClientReferenceTabStop] bit NOT NULL DEFAULT 0,
	[SalesOrderIncludeClientNotesTabStop] bit NOT NULL DEFAULT 0,
	[HideSalesOrderCopyButton] bit NOT NULL DEFAULT 0,
	[SalesOrderPriceAndDiscountSecurityRole] int NULL,
	[SalesOrderCostPriceSecurityRole] int NULL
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
	[DeliveryNote] int NULL,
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

-- == Payroll ==

CREATE TABLE [PayStandard] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Staff] int NULL,
	[PayItem] int NULL,
	[Branch] int NULL,
	[GeneralLedgerAccount] int NULL,
	[BankAccount] int NULL,
	[Quantity] decimal(18,4) NULL,
	[Rate] decimal(18,4) NULL,
	[SecondaryRate] decimal(18,4) NULL,
	[Reference] varchar(50) NULL
)
GO

-- == GeneralLedger (the tax codes the payables and job costing need, written by payable) ==

CREATE TABLE [V7Tax] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[TaxRate1] decimal(18,4) NULL,
	[TaxDecimalPlace1] int NULL,
	[TaxRate2] decimal(18,4) NULL,
	[TaxDecimalPlace2] int NULL,
	[Tax2IncludesTax1] bit NOT NULL DEFAULT 0,
	[TaxRate3] decimal(18,4) NULL,
	[TaxDecimalPlace3] int NULL,
	[Tax3IncludesTax1] bit NOT NULL DEFAULT 0,
	[Tax3IncludesTax2] bit NOT NULL DEFAULT 0,
	[GeneralLedgerAccount] int NULL
)
GO

-- == Sales (the sales order tables the purchase orders point at, written by payable) ==

CREATE TABLE [SalesOrder] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[ReceivableAccount] int NULL,
	[Branch] int NULL,
	[Status] int NULL,
	[EditLockDateTime] datetime NULL,
	[EditLockByUser] int NULL,
	[OverrideBillToReceivableAccount] int NULL,
	[OverrideBillToName] varchar(255) NULL,
	[DeliveryAddress] int NULL,
	[OverrideDeliveryAddress] varchar(255) NULL,
	[ContactPoint] int NULL,
	[InvoiceContactPoint] int NULL,
	[ClientOrderNo] varchar(50) NULL,
	[ClientOrderReference] varchar(255) NULL,
	[ClientNotes] varchar(max) NULL,
	[InternalNotes] varchar(max) NULL,
	[PackingSlipNotes] varchar(max) NULL,
	[TakenBy] varchar(255) NULL,
	[OrderedBy] varchar(255) NULL,
	[EnteredByStaff] int NULL,
	[EnteredDateTime] datetime NULL,
	[ThisPackingSlipStaff] int NULL,
	[SalesOrderType] int NULL,
	[InvoiceStatus] int NULL,
	[PackingSlipStatus] int NULL,
	[MarginStatus] int NULL,
	[InvoiceCreateTime] int NULL,
	[PackingSlipFormat] int NULL,
	[PointsCalculationMethod] int NULL,
	[OverridePointsValue] decimal(18,4) NULL,
	[SalesOrderBackOrderPackingSlipWatermarkText] int NULL,
	[HoldDeliveryUntilComplete] bit NOT NULL DEFAULT 0,
	[Margin] decimal(18,4) NULL,
	[MarginApprovedBy] int NULL,
	[LastMarginApprovedBy] int NULL,
	[LastMarginApprovedDateTime] datetime NULL,
	[LockedByStaff] int NULL,
	[LockedDateTime] datetime NULL,
	[RequiredDate] datetime NULL,
	[RequiredInvoiceDate] datetime NULL,
	[FirstDeliveredDate] datetime NULL,
	[LastDeliveredDate] datetime NULL,
	[FirstInvoicedDate] datetime NULL,
	[LastInvoicedDate] datetime NULL,
	[LastCashSalePaymentDetails] varchar(max) NULL,
	[SalesQuote] int NULL
)
GO

CREATE TABLE [SalesOrderLine] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[SalesOrder] int NULL,
	[SortOrder] int NULL,
	[Stock] int NULL,
	[Quantity] decimal(18,4) NULL,
	[Price] decimal(18,4) NULL,
	[DiscountPercent] decimal(18,4) NULL,
	[Tax] int NULL,
	[CostPriceMarginReport] decimal(18,4) NULL,
	[Margin] decimal(18,4) NULL,
	[ReferencePrice] decimal(18,4) NULL,
	[PricingReference] varchar(50) NULL,
	[DeliveredToday] decimal(18,4) NULL,
	[SuppliedQuantity] decimal(18,4) NULL,
	[NotYetSuppliedQuantity] decimal(18,4) NULL,
	[SomeInvoiced] bit NOT NULL DEFAULT 0,
	[ClientNotes] varchar(max) NULL,
	[InternalNotes] varchar(max) NULL,
	[OverrideClientOrderNo] varchar(50) NULL,
	[OverrideSalesGeneralLedgerAccount] int NULL,
	[SalesQuoteSupplierContractRef] varchar(50) NULL,
	[SalesQuoteSupplierPayableAccount] int NULL,
	[SupplierOverridePrice] decimal(18,4) NULL,
	[SupplierOverrideDiscountPercent] decimal(18,4) NULL,
	[SupplierRebate] int NULL
)
GO

-- == GeneralLedger ==
-- The ledger is its journals: each GeneralLedgerJournalLine posts an amount (debit positive) to
-- an account for a company, branch and department, and a journal's lines add up to nil. The
-- trial balances and statements add the lines up; the financial year end closes the profit and
-- loss accounts into their type's year ending account with a journal of its own.

CREATE TABLE [GeneralLedgerManager] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[CurrentMonthEndDate] datetime NULL,
	[FinancialEndOfYearDate] datetime NULL,
	[MaintenanceSecurityRole] int NULL,
	[JournalSecurityRole] int NULL,
	[ReportSecurityRole] int NULL
)
GO

CREATE TABLE [GeneralLedgerAccountType] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[GeneralLedgerAccountGroup] int NULL,
	[GeneralLedgerYearEndingAccount] int NULL
)
GO

CREATE TABLE [GeneralLedgerAccount] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[AccountantCode] varchar(20) NULL,
	[GeneralLedgerAccountType] int NULL,
	[Tax] int NULL,
	[InputIndicator] int NULL,
	[CheckMonthly] bit NOT NULL DEFAULT 0,
	[OnlyPostBranch] int NULL,
	[OnlyPostDepartment] int NULL,
	[RemoteCashBookSelectionPermitted] bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE [GeneralLedgerJournal] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(50) NULL,
	[Description] varchar(255) NULL,
	[JournalDate] datetime NULL,
	[EnterByStaff] int NULL,
	[EnteredDateTime] datetime NULL,
	[Instigator] int NULL,
	[ReversalOfJournal] int NULL
)
GO

CREATE TABLE [GeneralLedgerJournalLine] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[GeneralLedgerJournal] int NULL,
	[GeneralLedgerAccount] int NULL,
	[Company] int NULL,
	[Branch] int NULL,
	[Department] int NULL,
	[Currency] int NULL,
	[Amount] decimal(18,4) NULL,
	[CurrencyAmount] decimal(18,4) NULL,
	[Reference] varchar(70) NULL,
	[Description] varchar(255) NULL,
	[Tax] int NULL,
	[TaxAmount] decimal(18,4) NULL
)
GO

CREATE TABLE [GeneralLedgerBudget] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[GeneralLedgerAccount] int NULL,
	[Branch] int NULL,
	[Department] int NULL,
	[Staff] int NULL,
	[MonthEndDate] datetime NULL,
	[Amount] decimal(18,4) NULL
)
GO

CREATE TABLE [GeneralLedgerReport] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[Layout] int NULL,
	[UseLocalCurrency] bit NOT NULL DEFAULT 1,
	[ConsolidateBranch] int NULL
)
GO

CREATE TABLE [GeneralLedgerReportLine] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[GeneralLedgerReport] int NULL,
	[SortOrder] int NULL,
	[Description] varchar(100) NULL,
	[Notes] varchar(255) NULL,
	[StartGeneralLedgerAccountCode] varchar(20) NULL,
	[EndGeneralLedgerAccountCode] varchar(20) NULL,
	[GeneralLedgerAccountType] int NULL,
	[AddToTotal] int NULL,
	[GetFromTotal] int NULL,
	[ReverseSign] bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE [WithholdingTax] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[Rate] decimal(18,4) NULL,
	[Type] int NULL
)
GO

-- == CashBook ==
-- A bank account's statement transactions (money in positive) are analysed onto accounts or
-- general ledger accounts; posting makes the accounts' transactions and the journals. Till
-- receipts are banked by closing the till, which makes the deposit's statement transaction.

CREATE TABLE [CashBookManager] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[ViewSecurityRole] int NULL,
	[MaintenanceSecurityRole] int NULL,
	[ReportSecurityRole] int NULL,
	[CloseTillSecurityRole] int NULL,
	[DailyBankingInputSecurityRole] int NULL,
	[QuickChequeInputSecurityRole] int NULL,
	[InputAndAnalyseSecurityRole] int NULL,
	[StatementReportSecurityRole] int NULL,
	[BackDatingPermittedDays] int NULL,
	[ForwardDatingPermittedDays] int NULL,
	[PostOnlyToOpenPeriod] bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE [CashBookBankAccount] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[GeneralLedgerAccount] int NULL,
	[Company] int NULL,
	[Branch] int NULL,
	[Department] int NULL,
	[Currency] int NULL,
	[BankAccount] int NULL,
	[LastStatementNo] int NULL,
	[StatementImportPath] varchar(255) NULL,
	[PaymentFileExportPath] varchar(255) NULL
)
GO

CREATE TABLE [CashBookStatement] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[CashBookBankAccount] int NULL,
	[StatementNo] int NULL,
	[StatementDate] datetime NULL,
	[ClosingBalance] decimal(18,4) NULL,
	[EnteredByStaff] int NULL,
	[EnteredDateTime] datetime NULL
)
GO

CREATE TABLE [CashBookStatementTransaction] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[CashBookBankAccount] int NULL,
	[TransactionDate] datetime NULL,
	[PresentedDate] datetime NULL,
	[BankTransactionType] int NULL,
	[Particulars] varchar(70) NULL,
	[Code] varchar(70) NULL,
	[Reference] varchar(70) NULL,
	[OtherPartyDescription] varchar(100) NULL,
	[Amount] decimal(18,4) NULL,
	[FullyAnalysed] bit NOT NULL DEFAULT 0,
	[CashBookStatement] int NULL,
	[EnteredByStaff] int NULL,
	[EnteredDateTime] datetime NULL
)
GO

CREATE TABLE [CashBookStatementTransactionAnalysis] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[CashBookStatementTransaction] int NULL,
	[TransactionDate] datetime NULL,
	[Account] int NULL,
	[AccountTransactionType] int NULL,
	[GeneralLedgerAccount] int NULL,
	[Company] int NULL,
	[Branch] int NULL,
	[Department] int NULL,
	[Tax] int NULL,
	[Amount] decimal(18,4) NULL,
	[TaxAmount1] decimal(18,4) NULL,
	[TaxAmount2] decimal(18,4) NULL,
	[TaxAmount3] decimal(18,4) NULL,
	[OtherCurrencyAmount] decimal(18,4) NULL,
	[Reference] varchar(70) NULL,
	[Description] varchar(255) NULL,
	[YourReference] varchar(70) NULL,
	[BankAccount] int NULL,
	[BankReference] varchar(70) NULL,
	[EnteredByStaff] int NULL,
	[EnteredDateTime] datetime NULL,
	[Posted] bit NOT NULL DEFAULT 0,
	[GeneralLedgerJournal] int NULL,
	[CreatedAccountTransaction] int NULL
)
GO

CREATE TABLE [CashBookCrossReference] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[CashBookBankAccount] int NULL,
	[BankTransactionType] int NULL DEFAULT 0,
	[Particulars] varchar(70) NULL,
	[Code] varchar(70) NULL,
	[Reference] varchar(70) NULL,
	[OtherPartyDescription] varchar(100) NULL,
	[Amount] decimal(18,4) NULL
)
GO

CREATE TABLE [CashBookCrossReferenceTransactionAnalysis] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[CashBookCrossReference] int NULL,
	[Account] int NULL,
	[AccountTransactionType] int NULL,
	[GeneralLedgerAccount] int NULL,
	[Company] int NULL,
	[Branch] int NULL,
	[Department] int NULL,
	[Tax] int NULL,
	[Amount] decimal(18,4) NULL,
	[OverrideDescription] varchar(255) NULL
)
GO

CREATE TABLE [CashBookTillClose] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Branch] int NULL,
	[TillCloseDateTime] datetime NULL,
	[ClosureType] int NULL,
	[Amount] decimal(18,4) NULL,
	[CashBookBankAccount] int NULL,
	[CashBookStatementTransaction] int NULL,
	[ClosedByStaff] int NULL
)
GO

CREATE TABLE [CashBookTillReceipt] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[ReceiptDate] datetime NULL,
	[CashBookBankAccount] int NULL,
	[Branch] int NULL,
	[Account] int NULL,
	[AccountTransaction] int NULL,
	[PaymentMethod] int NULL,
	[Amount] decimal(18,4) NULL,
	[ChequeBank] varchar(50) NULL,
	[ChequeBranch] varchar(50) NULL,
	[ChequeDrawer] varchar(100) NULL,
	[AdditionalNotes] varchar(255) NULL,
	[CashBookTillClose] int NULL,
	[CashBookStatementTransaction] int NULL,
	[EnteredByStaff] int NULL,
	[EnteredDateTime] datetime NULL
)
GO

-- == Payroll ==
-- A pay (PayDetail) is made for a staff member and period from the staff member's standard pay
-- (PayStandard) and worked out line by line (PayDetailLine) by the pay items' rules (PayItem).

CREATE TABLE [PayManager] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[StaffMaintenanceSecurityRole] int NULL,
	[PayGroupMaintenanceSecurityRole] int NULL,
	[PayItemMaintenanceSecurityRole] int NULL,
	[PayStandardMaintenanceSecurityRole] int NULL,
	[PayDetailCreateSecurityRole] int NULL,
	[PayDetailLevelOneItemMaintenanceSecurityRole] int NULL,
	[PayDetailLevelTwoItemMaintenanceSecurityRole] int NULL,
	[PayDetailFullMaintenanceSecurityRole] int NULL,
	[PayDetailProcessAndPostSecurityRole] int NULL,
	[PayMaintainCommunicationSecurityRole] int NULL,
	[ReportSecurityRole] int NULL,
	[CashBookBankAccount] int NULL,
	[IRDStaff] int NULL,
	[EmailPayslipsWhenProcessingPays] bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE [PayGroup] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[Frequency] int NULL,
	[NextPeriodEndDate] datetime NULL,
	[NextPayDate] datetime NULL
)
GO

CREATE TABLE [PayItem] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(100) NULL,
	[Active] bit NOT NULL DEFAULT 1,
	[SortOrder] int NULL,
	[CalcMethod] int NULL,
	[Unit] int NULL,
	[GetQuantityFrom] int NULL,
	[GetRateFrom] int NULL,
	[AddQuantityTo1] int NULL,
	[AddQuantityTo2] int NULL,
	[AddQuantityTo3] int NULL,
	[AddAmountTo1] int NULL,
	[AddAmountTo2] int NULL,
	[AddAmountTo3] int NULL,
	[AccessLevel] int NULL,
	[GeneralLedgerAccount] int NULL,
	[SecondaryExpenseGeneralLedgerAccount] int NULL,
	[SecondaryClearingGeneralLedgerAccount] int NULL,
	[ESCTGeneralLedgerAccount] int NULL,
	[ESCTClearingGeneralLedgerAccount] int NULL
)
GO

CREATE TABLE [PayDetail] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Staff] int NULL,
	[PayGroup] int NULL,
	[PeriodEndDate] datetime NULL,
	[PayDate] datetime NULL,
	[CommencementDate] datetime NULL,
	[TerminationDate] datetime NULL,
	[StandardUnitsInPay] decimal(18,4) NULL,
	[NumberOfPayPeriodsInPay] int NULL,
	[ExtraIndicator] int NULL,
	[CorrectionPay] bit NOT NULL DEFAULT 0,
	[GrossTaxable] decimal(18,4) NULL,
	[GrossTaxableNonEL] decimal(18,4) NULL,
	[Paye] decimal(18,4) NULL,
	[PayeNonEL] decimal(18,4) NULL,
	[StudentLoan] decimal(18,4) NULL,
	[StudentLoanBorrower] decimal(18,4) NULL,
	[StudentLoanCommissioner] decimal(18,4) NULL,
	[ArrearsCommissioner] decimal(18,4) NULL,
	[ChildSupport] decimal(18,4) NULL,
	[EmployeeKiwiSaver] decimal(18,4) NULL,
	[EmployerKiwiSaver] decimal(18,4) NULL,
	[KiwiESCT] decimal(18,4) NULL,
	[EmployeeOtherSaver] decimal(18,4) NULL,
	[EmployerOtherSaver] decimal(18,4) NULL,
	[OtherESCT] decimal(18,4) NULL,
	[HolidayGross] decimal(18,4) NULL,
	[HolidayDaysTaken] decimal(18,4) NULL,
	[SickDaysTaken] decimal(18,4) NULL,
	[HolidayDaysAccrued] decimal(18,4) NULL,
	[HolidayDaysOutstanding] decimal(18,4) NULL,
	[HolidayDaysTakenInAdvance] decimal(18,4) NULL,
	[EstimatedAnnualIncomeFromLastFourWeeks] decimal(18,4) NULL,
	[NetPay] decimal(18,4) NULL,
	[InternalNotes] varchar(max) NULL,
	[CheckedByEmployee] bit NOT NULL DEFAULT 0,
	[ApprovedByStaff] int NULL,
	[ProcessedDateTime] datetime NULL,
	[GeneralLedgerJournal] int NULL,
	[PayslipSent] bit NOT NULL DEFAULT 0,
	[DirectCreditDateTime] datetime NULL
)
GO

CREATE TABLE [PayDetailLine] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[PayDetail] int NULL,
	[PayItem] int NULL,
	[Branch] int NULL,
	[GeneralLedgerAccount] int NULL,
	[BankAccount] int NULL,
	[Reference] varchar(50) NULL,
	[EnteredQuantity] decimal(18,4) NULL,
	[EnteredRate] decimal(18,4) NULL,
	[SecondaryRate] decimal(18,4) NULL,
	[Quantity] decimal(18,4) NULL,
	[Rate] decimal(18,4) NULL,
	[Amount] decimal(18,4) NULL,
	[SecondaryAmount] decimal(18,4) NULL,
	[ESCTAmount] decimal(18,4) NULL,
	[CalculationNotes] varchar(max) NULL,
	[InternalNotes] varchar(max) NULL
)
GO

CREATE TABLE [SalesQuote] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[Code] varchar(20) NULL,
	[Description] varchar(255) NULL,
	[ReceivableAccount] int NULL,
	[Branch] int NULL,
	[EnteredByStaff] int NULL,
	[EnteredDateTime] datetime NULL,
	[ExpiryDate] datetime NULL,
	[FollowUpDate] datetime NULL,
	[ClientReferenceNo] varchar(50) NULL,
	[Type] int NULL,
	[Status] int NULL,
	[Probability] int NULL,
	[PresentationOption] int NULL,
	[PointsCalculationMethod] int NULL,
	[LossReason] int NULL,
	[WonOptionA] bit NOT NULL DEFAULT 0,
	[WonOptionB] bit NOT NULL DEFAULT 0,
	[WonOptionC] bit NOT NULL DEFAULT 0,
	[OverrideOptionADescription] varchar(255) NULL,
	[OverrideOptionBDescription] varchar(255) NULL,
	[OverrideOptionCDescription] varchar(255) NULL,
	[ClientNotes] varchar(max) NULL,
	[InternalNotes] varchar(max) NULL,
	[SalesOrder] int NULL,
	[EditLockByUser] int NULL,
	[EditLockDateTime] datetime NULL
)
GO

CREATE TABLE [SalesQuoteLine] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[SalesQuote] int NULL,
	[SortOrder] int NULL,
	[LineType] int NULL,
	[QuoteOption] int NULL,
	[Stock] int NULL,
	[Quantity] decimal(18,4) NULL,
	[Price] decimal(18,4) NULL,
	[DiscountPercent] decimal(18,4) NULL,
	[Tax] int NULL,
	[CostPriceMarginReport] decimal(18,4) NULL,
	[PricingReference] varchar(50) NULL,
	[ClientNotes] varchar(max) NULL,
	[InternalNotes] varchar(max) NULL,
	[AdditionalNotes] varchar(max) NULL,
	[SectionHeaderForQuote] varchar(255) NULL,
	[SupplierPayableAccount] int NULL,
	[SupplierContractRef] varchar(50) NULL,
	[SupplierOverridePrice] decimal(18,4) NULL,
	[SupplierOverrideDiscountPercent] decimal(18,4) NULL
)
GO

CREATE TABLE [SalesQuoteFileAttachment] (
	[Oid] int IDENTITY(1,1) PRIMARY KEY,
	[SalesQuote] int NULL,
	[PathAndFilename] varchar(255) NULL,
	[Description] varchar(255) NULL
)
GO
