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
	[DocumentImportSecurityRole], [DefaultFromEmailAddress], [DefaultFromEmailDescription])
SELECT (SELECT Oid FROM [CommunicationType] WHERE Code = 'MEMO'), (SELECT Oid FROM [CommunicationType] WHERE Code = 'OUT'),
	(SELECT Oid FROM [CommunicationType] WHERE Code = 'EMAIL'), 'var/documents/temp/', 5001, 'office@veldazo.example', 'Veldazo Office'
INSERT INTO [PPSRManager] ([PostStatementSecurityRole], [SecuredPartyName], [SecuredPartyOrganisationNo], [CollateralType], [CollateralDescription], [TermYears])
VALUES (5002, 'Main Company', '', 'AAPP', 'All present and after-acquired personal property supplied by the secured party', 5)
GO

-- == Last: the start user holds every security role above ==

INSERT INTO [UserXSecurityRole] ([User], [SecurityRole]) SELECT 1, Oid FROM [SecurityRole]
GO
