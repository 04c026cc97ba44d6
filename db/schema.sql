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
