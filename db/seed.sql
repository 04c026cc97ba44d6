-- The rows the program needs to start and its jobs need to run: the settings row, one company,
-- branch and staff member, the start user (App.config's StartUser) and the security roles it holds.

SET IDENTITY_INSERT [SecurityRole] ON
INSERT INTO [SecurityRole] ([Oid], [Code], [Description], [Active]) VALUES
	(1, 'BACKOFFICE', 'Back office administrator', 1),
	(2, 'DIRECTOR', 'Director or owner', 1),
	(3, 'DBMAINT', 'Database maintenance', 1),
	(4, 'USERMAINT', 'User maintenance', 1),
	(5, 'ENTITYMAINT', 'Entity maintenance', 1),
	(6, 'REPORT', 'Reports', 1),
	(7, 'BRANCHADMIN', 'Branch administrator', 1),
	(8, 'BRANCHMGR', 'Branch manager', 1),
	(9, 'BANKACCOUNT', 'Bank account management', 1),
	(10, 'DIRECTDEBIT', 'Direct debits', 1),
	(11, 'GROUPACCTRAN', 'Group account transactions', 1)
SET IDENTITY_INSERT [SecurityRole] OFF
GO

INSERT INTO [Company] ([Code], [Description], [Active]) VALUES ('MAIN', 'Main Company', 1)
INSERT INTO [Branch] ([Code], [Description], [Company], [Active]) VALUES ('HO', 'Head Office', 1, 1)
INSERT INTO [Staff] ([Code], [Description], [Branch], [Active]) VALUES ('ADMIN', 'Administrator', 1, 1)
INSERT INTO [StaffReportingBranch] ([Staff], [Branch]) VALUES (1, 1)
INSERT INTO [StaffInputBranch] ([Staff], [Branch]) VALUES (1, 1)
INSERT INTO [User] ([Code], [Description], [Staff], [IsAdmin], [Active]) VALUES ('ADMIN', 'Administrator', 1, 1, 1)
GO

INSERT INTO [DatabaseManager] ([Name], [DefaultCompany], [DefaultBranch], [DefaultCountry], [DefaultCurrency], [DefaultDepartment],
	[BackOfficeAdministratorSecurityRole], [DirectorOwnerSecurityRole], [DatabaseMaintenanceSecurityRole], [UserMaintenanceSecurityRole],
	[EntityMaintenanceSecurityRole], [ReportSecurityRole], [BranchAdministratorSecurityRole], [BranchManagerSecurityRole],
	[BankAccountManagementSecurityRole], [DirectDebitSecurityRole], [GroupAccountTransactionSecurityRole])
VALUES ('Veldazo', 1, 1, 0, 0, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11)
GO

-- == Admin ==

INSERT INTO [Department] ([Code], [Description], [Active]) VALUES ('GEN', 'General', 1)
INSERT INTO [EmailManager] ([DefaultEmailAddress], [DefaultEmailSenderName]) VALUES ('accounts@veldazo.example', 'Veldazo Accounts')
UPDATE [DatabaseManager] SET [DefaultDepartment] = 1, [BackUpPathAndFilename] = 'var/backup/veldazo-backup.xml',
	[ErrorLogPathAndFilename] = 'var/log/veldazo-errors.log', [ConfigurationIssueEmailAddress] = 'support@veldazo.example'
INSERT INTO [ContactPoint] ([Type], [Description], [DeliveryAddress], [Active], [Staff]) VALUES (4, 'E-mail', 'admin@veldazo.example', 1, 1)
UPDATE [Staff] SET [EmailContactPoint] = (SELECT Oid FROM [ContactPoint] WHERE [Staff] = 1 AND [Type] = 4) WHERE Oid = 1
INSERT INTO [LLPrinter] ([PrinterName]) VALUES ('Address labels')
UPDATE [DatabaseManager] SET [AddressLabelPrinter] = (SELECT Oid FROM [LLPrinter] WHERE PrinterName = 'Address labels')
GO

-- == FixedAsset ==

SET IDENTITY_INSERT [SecurityRole] ON
INSERT INTO [SecurityRole] ([Oid], [Code], [Description], [IsStandardSecurityRole], [Active]) VALUES
	(140, 'FIAVIEW', 'Fixed assets - view', 1, 1),
	(141, 'FIAMAINT', 'Fixed assets - maintenance', 1, 1),
	(142, 'FIAREPORT', 'Fixed assets - reports', 1, 1)
SET IDENTITY_INSERT [SecurityRole] OFF
GO

INSERT INTO [FixedAssetManager] ([MonthEndDate], [LastAssetNumber], [ViewSecurityRole], [MaintenanceSecurityRole], [ReportSecurityRole],
	[BackwardDatingPermittedDays], [ForwardDatingPermittedDays])
VALUES ('2026-11-30', 0, 140, 141, 142, 0, 0)
GO

-- == Entity ==

SET IDENTITY_INSERT [SecurityRole] ON
INSERT INTO [SecurityRole] ([Oid], [Code], [Description], [Active]) VALUES
	(5001, 'DOCIMPORT', 'Document import', 1),
	(5002, 'PPSRPOST', 'PPSR post finance statements', 1)
SET IDENTITY_INSERT [SecurityRole] OFF
GO

INSERT INTO [CommunicationType] ([Code], [Description], [StoragePath], [Active]) VALUES
	('MEMO', 'Memo', NULL, 1),
	('OUT', 'Outbound', 'var/documents/outbound/', 1),
	('EMAIL', 'Incoming e-mail', NULL, 1),
	('LETTER', 'Letter', NULL, 1)
INSERT INTO [CommunicationManager] ([MemoType], [OutboundCommunicationType], [IncomingEmailCommunicationType], [TempDirectoryPath],
	[DocumentImportSecurityRole], [DefaultFromEmailAddress], [DefaultFromEmailDescription], [DeleteCommunicationsAfterDays])
SELECT (SELECT Oid FROM [CommunicationType] WHERE Code = 'MEMO'), (SELECT Oid FROM [CommunicationType] WHERE Code = 'OUT'),
	(SELECT Oid FROM [CommunicationType] WHERE Code = 'EMAIL'), 'var/documents/temp/', 5001, 'office@veldazo.example', 'Veldazo Office', 0
INSERT INTO [PPSRManager] ([PostStatementSecurityRole], [SecuredPartyName], [SecuredPartyOrganisationNo], [CollateralType], [CollateralDescription], [TermYears])
VALUES (5002, 'Main Company', '', 'AAPP', 'All present and after-acquired personal property supplied by the secured party', 5)
GO

-- == Stock ==

SET IDENTITY_INSERT [SecurityRole] ON
INSERT INTO [SecurityRole] ([Oid], [Code], [Description], [Active]) VALUES
	(9001, 'STKVIEW', 'Stock view', 1),
	(9002, 'STKMAINT', 'Stock maintenance', 1),
	(9003, 'STKREPORT', 'Stock reports', 1),
	(9004, 'STKCREATE', 'Stock create new item', 1),
	(9005, 'STKDELETE', 'Stock delete items', 1),
	(9006, 'STKGROUP', 'Stock group maintenance', 1),
	(9007, 'STKBIN', 'Stock bin location maintenance', 1),
	(9008, 'STKBINQUICK', 'Stock quick bin location change', 1),
	(9009, 'STKADJQTY', 'Stock adjust quantity', 1),
	(9010, 'STKADJCOST', 'Stock adjust average cost', 1),
	(9011, 'STKCLEAR', 'Stock branch clearance', 1),
	(9012, 'STKREORDER', 'Stock branch reorder maintenance', 1),
	(9013, 'STKBARCODE', 'Stock quick barcode entry', 1),
	(9014, 'STKTAKEENTRY', 'Stock take data entry', 1),
	(9015, 'STKTAKEMAINT', 'Stock take maintenance', 1),
	(9016, 'STKTAKEPOST', 'Stock take post adjustments', 1),
	(9017, 'STKTRANSFER', 'Stock transfer maintenance', 1),
	(9018, 'STKTRANPRICE', 'Stock transfer price update', 1),
	(9019, 'STKRPTMARGIN', 'Stock margin summary report', 1),
	(9020, 'STKRPTMGMT', 'Stock management report', 1),
	(9021, 'STKRPTORDER', 'Stock expected to order report', 1),
	(9022, 'STKRPTAVG', 'Stock average cost exception report', 1),
	(9023, 'STKRPTNEG', 'Negative stock report', 1),
	(9024, 'STKRPTADJ', 'Stock adjustment report', 1),
	(9025, 'STKRPTCLIENT', 'Stock branch and client report', 1),
	(9026, 'STKRPTTRAN', 'Stock transfer summary report', 1),
	(9027, 'STKRPTVAL', 'Stock valuation report', 1),
	(9028, 'STKGRXLINK', 'GarleRix restricted linking', 1)
SET IDENTITY_INSERT [SecurityRole] OFF
GO

INSERT INTO [StockManager] ([MonthEndingDate], [StockFullDescriptionOption], [StockTransferCostMethod], [StockGeneralLedgerValuationMethod],
	[ViewSecurityRole], [MaintenanceSecurityRole], [ReportSecurityRole], [CreateNewStockItemSecurityRole], [DeleteStockSecurityRole], [StockGroupMaintenanceSecurityRole], [BinLocationMaintenanceSecurityRole], [QuickBinLocationChangeSecurityRole], [StockAdjustmentQuantitySecurityRole], [StockAdjustmentAverageCostSecurityRole], [StockBranchClearanceSecurityRole], [StockBranchReorderMaintenanceSecurityRole], [StockQuickBarcodeEntrySecurityRole], [StockTakeDataEntrySecurityRole], [StockTakeMaintenanceSecurityRole], [StockTakePostAdjustmentsSecurityRole], [StockTransferMaintenanceSecurityRole], [StockTransferPriceUpdateSecurityRole], [StockMarginSummaryReportSecurityRole], [StockManagementReportSecurityRole], [ExpectedToOrderReportSecurityRole], [AverageCostExceptionReportSecurityRole], [NegativeStockReportSecurityRole], [StockAdjustmentReportSecurityRole], [StockBranchAndReceivableAccountReportSecurityRole], [StockTransferSummaryReportSecurityRole], [StockValuationReportSecurityRole], [GarleRixRestrictedLinkingSecurityRole])
VALUES (DATEADD(day, -1, DATEADD(month, DATEDIFF(month, 0, GETDATE()) + 1, 0)), 0, 0, 0,
	9001, 9002, 9003, 9004, 9005, 9006, 9007, 9008, 9009, 9010, 9011, 9012, 9013, 9014, 9015, 9016, 9017, 9018, 9019, 9020, 9021, 9022, 9023, 9024, 9025, 9026, 9027, 9028)
GO

-- == Receivable ==

SET IDENTITY_INSERT [SecurityRole] ON
INSERT INTO [SecurityRole] ([Oid], [Code], [Description], [Active]) VALUES
	(1001, 'RCVVIEW', 'Receivables view', 1),
	(1002, 'RCVMAINT', 'Receivables maintenance', 1),
	(1003, 'RCVCONTRACT', 'Receivable contracts', 1),
	(1004, 'RCVINVOICE', 'Receivable invoicing', 1),
	(1005, 'RCVCLOSE', 'Receivables close month', 1),
	(1006, 'RCVREPORT', 'Receivable reports', 1),
	(1007, 'RCVMARGIN', 'Sales margin approval', 1),
	(1008, 'TDACCTS', 'Trade desktop account access (web users)', 1)
SET IDENTITY_INSERT [SecurityRole] OFF
GO

SET IDENTITY_INSERT [AccountTransactionType] ON
INSERT INTO [AccountTransactionType] ([Oid], [Code], [Description], [Active], [InputType], [Ledger], [Analysis], [AllocationType]) VALUES
	(1001, 'RINV', 'Receivable invoice', 1, 2, 0, 100, 1),
	(1002, 'RCRN', 'Receivable credit', 1, 2, 0, 300, 2),
	(1003, 'RJNL', 'Receivable journal', 1, 2, 0, 200, 0),
	(1004, 'RREC', 'Receivable cash receipt', 1, 2, 0, 400, 2)
SET IDENTITY_INSERT [AccountTransactionType] OFF
GO

SET IDENTITY_INSERT [AccountTypeGroup] ON
INSERT INTO [AccountTypeGroup] ([Oid], [Code], [Description], [Active], [DefaultAccountType]) VALUES (1001, 'RECEIVABLE', 'Receivable accounts', 1, 1001)
SET IDENTITY_INSERT [AccountTypeGroup] OFF
SET IDENTITY_INSERT [AccountType] ON
INSERT INTO [AccountType] ([Oid], [Code], [Description], [Active], [AccountTypeGroup], [DefaultCashReceiptAccountTransactionType]) VALUES (1001, 'TRADE', 'Trade customers', 1, 1001, 1004)
SET IDENTITY_INSERT [AccountType] OFF
INSERT INTO [ReceivableAccountType] ([Oid]) VALUES (1001)
GO

INSERT INTO [ReceivableManager] ([AccountTypeGroup], [MonthEndingDate], [ReceivableAccountSelectionAlsoShowDefaultCompany],
	[ViewSecurityRole], [MaintenanceSecurityRole], [AccountContractGroupAmendSecurityRole],
	[AccountNoMarginCheckSecurityRole], [ReceivableAccountDeliveryAddressSecurityRole],
	[ResetWebUserSecurityRole], [OverdueManagementSecurityRole], [PointsViewSecurityRole],
	[PointsMaintenanceSecurityRole], [ContractViewSecurityRole], [ContractMaintenanceSecurityRole],
	[ContractGroupViewSecurityRole], [ContractGroupMaintenanceSecurityRole], [CreateInvoiceSecurityRole],
	[AccountCreateInvoiceSecurityRole], [PrintSendInvoiceSecurityRole], [InterCompanyChargingSecurityRole],
	[CloseMonthSecurityRole], [AccountAgedTrialBalanceReportSecurityRole], [InvoiceAnalysisReportSecurityRole],
	[PackingSlipAnalysisReportSecurityRole], [ReceivableAccountContractGroupReportSecurityRole],
	[ReceivableActivityReportSecurityRole], [ReceivableBranchPerformanceSummaryReportSecurityRole],
	[ReceivableCompanyMonthSummaryReportSecurityRole], [ReceivableCompanyPerformanceSummaryReportSecurityRole],
	[ReceivableContractGroupReportSecurityRole], [ReceivableContractReportSecurityRole],
	[ReceivableContractSummaryReportSecurityRole], [ReceivableOverdueAccountReportSecurityRole],
	[ReceivableStockConfidentialReportSecurityRole], [ReceivableStockReportSecurityRole],
	[SalesOrderReportSecurityRole], [SalesQuoteReportSecurityRole], [MarginSecurityRole], [SmallBalanceWriteOffSecurityRole])
VALUES (1001, '2026-11-30', 1,
	1001, 1002, 1002, 1002, 1002, 1002, 1002, 1002, 1002, 1003, 1003, 1003, 1003, 1004, 1004, 1004, 1004, 1005, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1007, 1004)
GO

-- == Payable ==

SET IDENTITY_INSERT [SecurityRole] ON
INSERT INTO [SecurityRole] ([Oid], [Code], [Description], [Active]) VALUES
	(120, 'PAYVIEW', 'Payables view', 1),
	(121, 'PAYMAINT', 'Payables maintenance', 1),
	(122, 'PAYREPORT', 'Payables reports', 1),
	(123, 'PAYPAYMENT', 'Payables manage payments', 1),
	(124, 'PAYPO', 'Payables manage purchase orders', 1),
	(125, 'PAYCONTVIEW', 'Payables contract view', 1),
	(126, 'PAYCONTMAINT', 'Payables contract maintenance', 1),
	(127, 'PAYREBVIEW', 'Payables rebate view', 1),
	(128, 'PAYREBMAINT', 'Payables rebate maintenance', 1)
SET IDENTITY_INSERT [SecurityRole] OFF
GO

SET IDENTITY_INSERT [AccountTypeGroup] ON
INSERT INTO [AccountTypeGroup] ([Oid], [Code], [Description], [Active], [DefaultAccountType]) VALUES (1201, 'PAYABLE', 'Payable accounts', 1, 1201)
SET IDENTITY_INSERT [AccountTypeGroup] OFF
SET IDENTITY_INSERT [AccountType] ON
INSERT INTO [AccountType] ([Oid], [Code], [Description], [Active], [AccountTypeGroup]) VALUES (1201, 'SUPPLIER', 'Trade suppliers', 1, 1201)
SET IDENTITY_INSERT [AccountType] OFF
INSERT INTO [PayableAccountType] ([Oid]) VALUES (1201)
GO

INSERT INTO [PayableManager] ([AccountTypeGroup], [MonthEndingDate], [PayableInvoiceCostAdjustmentMethod],
	[ViewSecurityRole], [MaintenanceSecurityRole], [ReportSecurityRole], [ManagePaymentSecurityRole],
	[ManagePurchaseOrderSecurityRole], [ContractViewSecurityRole], [ContractMaintenanceSecurityRole],
	[RebateViewSecurityRole], [RebateMaintenanceSecurityRole])
VALUES (1201, DATEADD(day, -1, DATEADD(month, DATEDIFF(month, 0, GETDATE()) - 1, 0)), 0, 120, 121, 122, 123, 124, 125, 126, 127, 128)
GO

-- == GeneralLedger ==

SET IDENTITY_INSERT [SecurityRole] ON
INSERT INTO [SecurityRole] ([Oid], [Code], [Description], [IsStandardSecurityRole], [Active]) VALUES
	(7001, 'GLMAINT', 'General ledger maintenance', 1, 1),
	(7002, 'GLJOURNAL', 'General ledger journals', 1, 1),
	(7003, 'GLREPORT', 'General ledger reports', 1, 1)
SET IDENTITY_INSERT [SecurityRole] OFF
GO

-- The ledger's own currency: journal lines carry one.
INSERT INTO [Currency] ([Code], [Description], [Active]) SELECT 'NZD', 'New Zealand dollar', 1 WHERE NOT EXISTS (SELECT 1 FROM [Currency] WHERE Code = 'NZD')
UPDATE [DatabaseManager] SET [DefaultCurrency] = (SELECT Oid FROM [Currency] WHERE Code = 'NZD') WHERE [DefaultCurrency] IS NULL OR [DefaultCurrency] = 0
GO

INSERT INTO [GeneralLedgerManager] ([CurrentMonthEndDate], [FinancialEndOfYearDate], [MaintenanceSecurityRole], [JournalSecurityRole], [ReportSecurityRole])
VALUES ('2026-11-30', '2027-03-31', 7001, 7002, 7003)
GO

-- A minimal chart of accounts: the bank, the control accounts, tax, equity, sales and expenses.
INSERT INTO [GeneralLedgerAccountType] ([Code], [Description], [GeneralLedgerAccountGroup], [Active]) VALUES
	('CA', 'Current assets', 0, 1),
	('CL', 'Current liabilities', 1, 1),
	('EQ', 'Equity', 2, 1),
	('INC', 'Income', 3, 1),
	('EXP', 'Expenses', 5, 1)
INSERT INTO [GeneralLedgerAccount] ([Code], [Description], [AccountantCode], [GeneralLedgerAccountType], [InputIndicator], [Active])
SELECT A.Code, A.Description, A.Code, T.Oid, A.InputIndicator, 1
FROM (SELECT '1000' AS Code, 'Bank' AS Description, 'CA' AS TypeCode, 0 AS InputIndicator
	UNION ALL SELECT '1100', 'Accounts receivable control', 'CA', 1
	UNION ALL SELECT '2000', 'Accounts payable control', 'CL', 1
	UNION ALL SELECT '2100', 'Goods and services tax', 'CL', 0
	UNION ALL SELECT '3000', 'Retained earnings', 'EQ', 0
	UNION ALL SELECT '4000', 'Sales', 'INC', 0
	UNION ALL SELECT '6000', 'General expenses', 'EXP', 0) A
INNER JOIN [GeneralLedgerAccountType] T ON T.Code = A.TypeCode
UPDATE [GeneralLedgerAccountType] SET [GeneralLedgerYearEndingAccount] = (SELECT Oid FROM [GeneralLedgerAccount] WHERE Code = '3000')
	WHERE Code IN ('INC', 'EXP')
INSERT INTO [V7Tax] ([Code], [Description], [TaxRate1], [TaxDecimalPlace1], [TaxRate2], [TaxDecimalPlace2], [TaxRate3], [TaxDecimalPlace3], [GeneralLedgerAccount], [Active])
SELECT 'GST', 'Goods and services tax 15%', 15, 2, 0, 2, 0, 2, Oid, 1 FROM [GeneralLedgerAccount] WHERE Code = '2100'
INSERT INTO [V7Tax] ([Code], [Description], [TaxRate1], [TaxDecimalPlace1], [TaxRate2], [TaxDecimalPlace2], [TaxRate3], [TaxDecimalPlace3], [GeneralLedgerAccount], [Active])
SELECT 'EX', 'Exempt', 0, 2, 0, 2, 0, 2, Oid, 1 FROM [GeneralLedgerAccount] WHERE Code = '2100'
UPDATE [AccountType] SET [DefaultTax] = (SELECT Oid FROM [V7Tax] WHERE Code = 'GST'), [ControlGeneralLedgerAccount] = (SELECT Oid FROM [GeneralLedgerAccount] WHERE Code = '1100') WHERE Code = 'TRADE'
UPDATE [AccountType] SET [DefaultTax] = (SELECT Oid FROM [V7Tax] WHERE Code = 'GST'), [ControlGeneralLedgerAccount] = (SELECT Oid FROM [GeneralLedgerAccount] WHERE Code = '2000') WHERE Code = 'SUPPLIER'
GO

-- Stock's ledger accounts: the stock on hand (balance sheet, where transfers between branches go
-- too) and the stock trading account (the cost of sales side of the month's valuation journal).
INSERT INTO [GeneralLedgerAccount] ([Code], [Description], [AccountantCode], [GeneralLedgerAccountType], [InputIndicator], [Active])
SELECT A.Code, A.Description, A.Code, T.Oid, 0, 1
FROM (SELECT '1200' AS Code, 'Stock on hand' AS Description, 'CA' AS TypeCode
	UNION ALL SELECT '5000', 'Stock trading (cost of sales)', 'EXP') A
INNER JOIN [GeneralLedgerAccountType] T ON T.Code = A.TypeCode
UPDATE [StockManager] SET
	[SalesGeneralLedgerAccount] = (SELECT Oid FROM [GeneralLedgerAccount] WHERE Code = '4000'),
	[PurchasesGeneralLedgerAccount] = (SELECT Oid FROM [GeneralLedgerAccount] WHERE Code = '5000'),
	[TransferInGeneralLedgerAccount] = (SELECT Oid FROM [GeneralLedgerAccount] WHERE Code = '1200'),
	[TransferOutGeneralLedgerAccount] = (SELECT Oid FROM [GeneralLedgerAccount] WHERE Code = '1200'),
	[BalanceSheetClosingGeneralLedgerAccount] = (SELECT Oid FROM [GeneralLedgerAccount] WHERE Code = '1200'),
	[TradingAccountClosingBalanceGeneralLedgerAccount] = (SELECT Oid FROM [GeneralLedgerAccount] WHERE Code = '5000')
UPDATE [PayableAccountType] SET [PurchasesGeneralLedgerAccount] = (SELECT Oid FROM [GeneralLedgerAccount] WHERE Code = '5000')
GO

-- == CashBook ==

SET IDENTITY_INSERT [SecurityRole] ON
INSERT INTO [SecurityRole] ([Oid], [Code], [Description], [IsStandardSecurityRole], [Active]) VALUES
	(7101, 'CBVIEW', 'Cash book view', 1, 1),
	(7102, 'CBMAINT', 'Cash book maintenance', 1, 1),
	(7103, 'CBREPORT', 'Cash book reports', 1, 1),
	(7104, 'CBCLOSETILL', 'Cash book close till', 1, 1),
	(7105, 'CBBANKING', 'Cash book daily banking input', 1, 1),
	(7106, 'CBCHEQUE', 'Cash book quick cheque input', 1, 1),
	(7107, 'CBANALYSE', 'Cash book statement input and analysis', 1, 1),
	(7108, 'CBSTMTRPT', 'Cash book statement report', 1, 1)
SET IDENTITY_INSERT [SecurityRole] OFF
GO

INSERT INTO [CashBookManager] ([ViewSecurityRole], [MaintenanceSecurityRole], [ReportSecurityRole], [CloseTillSecurityRole],
	[DailyBankingInputSecurityRole], [QuickChequeInputSecurityRole], [InputAndAnalyseSecurityRole], [StatementReportSecurityRole],
	[BackDatingPermittedDays], [ForwardDatingPermittedDays], [PostOnlyToOpenPeriod])
VALUES (7101, 7102, 7103, 7104, 7105, 7106, 7107, 7108, 60, 30, 0)
INSERT INTO [CashBookBankAccount] ([Code], [Description], [GeneralLedgerAccount], [Company], [Branch], [Department], [Currency],
	[LastStatementNo], [StatementImportPath], [PaymentFileExportPath], [Active])
SELECT 'MAIN', 'Main bank account', Oid, 1, 1, 1, (SELECT DefaultCurrency FROM [DatabaseManager]), 0, 'var/bank/import/', 'var/bank/export/', 1 FROM [GeneralLedgerAccount] WHERE Code = '1000'
UPDATE [AccountTypeGroup] SET [DefaultCashBookBankAccount] = (SELECT Oid FROM [CashBookBankAccount] WHERE Code = 'MAIN')
GO

-- == Payroll ==

SET IDENTITY_INSERT [SecurityRole] ON
INSERT INTO [SecurityRole] ([Oid], [Code], [Description], [Active]) VALUES
	(1301, 'PAYSTAFF', 'Payroll staff maintenance', 1),
	(1302, 'PAYGROUP', 'Payroll pay group maintenance', 1),
	(1303, 'PAYITEM', 'Payroll pay item maintenance', 1),
	(1304, 'PAYSTANDARD', 'Payroll standard pay maintenance', 1),
	(1305, 'PAYCREATE', 'Payroll create pays', 1),
	(1306, 'PAYLEVEL1', 'Payroll pay detail level one', 1),
	(1307, 'PAYLEVEL2', 'Payroll pay detail level two', 1),
	(1308, 'PAYFULL', 'Payroll pay detail full maintenance', 1),
	(1309, 'PAYPROCESS', 'Payroll process and post pays', 1),
	(1310, 'PAYCOMMS', 'Payroll staff communications', 1),
	(1311, 'PAYREPORT', 'Payroll reports', 1)
SET IDENTITY_INSERT [SecurityRole] OFF
GO

INSERT INTO [PayManager] ([StaffMaintenanceSecurityRole], [PayGroupMaintenanceSecurityRole], [PayItemMaintenanceSecurityRole],
	[PayStandardMaintenanceSecurityRole], [PayDetailCreateSecurityRole], [PayDetailLevelOneItemMaintenanceSecurityRole],
	[PayDetailLevelTwoItemMaintenanceSecurityRole], [PayDetailFullMaintenanceSecurityRole], [PayDetailProcessAndPostSecurityRole],
	[PayMaintainCommunicationSecurityRole], [ReportSecurityRole], [IRDStaff], [EmailPayslipsWhenProcessingPays])
VALUES (1301, 1302, 1303, 1304, 1305, 1306, 1307, 1308, 1309, 1310, 1311, 1, 0)
UPDATE [PayManager] SET [CashBookBankAccount] = (SELECT Oid FROM [CashBookBankAccount] WHERE Code = 'MAIN')
GO

-- == Sales ==

UPDATE [ReceivableManager] SET [SalesOrderPriceAndDiscountSecurityRole] = 1002, [SalesOrderCostPriceSecurityRole] = 1007
GO

-- == InterCompany ==

-- The group's other company keeps its books in a second database of this program, named as this one
-- with _other (db/create-databases loads it with db/other-company-seed.sql after this file). Each
-- company is the other's customer (account coded with the other's transfer prefix) and supplier
-- (prefix-S); charges on from the other's invoices go through a stock item without stock control.
INSERT INTO [Stock] ([Code], [FullDescription], [StockControl]) VALUES ('INTERCO', 'Inter company charge', 1)
UPDATE [ReceivableManager] SET [InterCompanyNonStockItem] = (SELECT Oid FROM [Stock] WHERE Code = 'INTERCO')
UPDATE [DatabaseManager] SET [OtherDatabaseNames] = DB_NAME() + '_other', [ThisDatabaseAccountPrefixForTransfers] = 'MAIN'
INSERT INTO [Entity] ([Code], [Description], [Type], [Active], [Branch]) VALUES ('OTHER', 'Other Company', 1, 1, 1)
INSERT INTO [Account] ([Code], [Description], [AccountType], [Active], [MainEntity], [Company], [Branch], [Department], [Currency])
SELECT A.Code, 'Other Company', A.AccountType, 1, E.Oid, 1, 1, 1, (SELECT DefaultCurrency FROM [DatabaseManager])
FROM (SELECT 'OTHER' AS Code, 1001 AS AccountType UNION ALL SELECT 'OTHER-S', 1201) A CROSS JOIN [Entity] E WHERE E.Code = 'OTHER'
INSERT INTO [ReceivableAccount] ([Oid], [PaymentTerms], [InvoiceCreateTime]) SELECT Oid, 2, 1 FROM [Account] WHERE Code = 'OTHER'
INSERT INTO [PayableAccount] ([Oid], [PayablePaymentTerms]) SELECT Oid, 0 FROM [Account] WHERE Code = 'OTHER-S'
GO

-- The security roles above come with the program: standard roles, which the role look-up's browse lists
UPDATE [SecurityRole] SET [IsStandardSecurityRole] = 1
GO

-- == Last: the start user holds every security role above ==

INSERT INTO [UserXSecurityRole] ([User], [SecurityRole]) SELECT 1, Oid FROM [SecurityRole]
GO
