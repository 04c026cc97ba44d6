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

INSERT INTO [PayableManager] ([MonthEndingDate], [PayableInvoiceCostAdjustmentMethod],
	[ViewSecurityRole], [MaintenanceSecurityRole], [ReportSecurityRole], [ManagePaymentSecurityRole],
	[ManagePurchaseOrderSecurityRole], [ContractViewSecurityRole], [ContractMaintenanceSecurityRole],
	[RebateViewSecurityRole], [RebateMaintenanceSecurityRole])
VALUES (DATEADD(day, -1, DATEADD(month, DATEDIFF(month, 0, GETDATE()) - 1, 0)), 0, 120, 121, 122, 123, 124, 125, 126, 127, 128)
GO

-- == Last: the start user holds every security role above ==

INSERT INTO [UserXSecurityRole] ([User], [SecurityRole]) SELECT 1, Oid FROM [SecurityRole]
GO
