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

-- == Receivable ==

SET IDENTITY_INSERT [SecurityRole] ON
INSERT INTO [SecurityRole] ([Oid], [Code], [Description], [Active]) VALUES
	(1001, 'RCVVIEW', 'Receivables view', 1),
	(1002, 'RCVMAINT', 'Receivables maintenance', 1),
	(1003, 'RCVCONTRACT', 'Receivable contracts', 1),
	(1004, 'RCVINVOICE', 'Receivable invoicing', 1),
	(1005, 'RCVCLOSE', 'Receivables close month', 1),
	(1006, 'RCVREPORT', 'Receivable reports', 1),
	(1007, 'RCVMARGIN', 'Sales margin approval', 1)
SET IDENTITY_INSERT [SecurityRole] OFF
GO

INSERT INTO [ReceivableManager] ([MonthEndingDate], [ReceivableAccountSelectionAlsoShowDefaultCompany],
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
	[SalesOrderReportSecurityRole], [SalesQuoteReportSecurityRole], [MarginSecurityRole])
VALUES ('2026-11-30', 1,
	1001, 1002, 1002, 1002, 1002, 1002, 1002, 1002, 1002, 1003, 1003, 1003, 1003, 1004, 1004, 1004, 1004, 1005, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1006, 1007)
GO

-- == Last: the start user holds every security role above ==

INSERT INTO [UserXSecurityRole] ([User], [SecurityRole]) SELECT 1, Oid FROM [SecurityRole]
GO
