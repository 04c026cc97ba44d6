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
	[Staff] int NULL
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
	[DefaultFromEmailDescription] varchar(100) NULL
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
	[TermYears] int NULL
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
