using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Veldazo
{
	/// <summary>
	/// The signed-in client: its service factories, the user and staff member with their security
	/// roles and branches, and the client's settings from App.config.
	/// </summary>
	public partial class ClientApplicationManager
	{
		private static ClientApplicationManager instance;

		public static ClientApplicationManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ClientApplicationManager();
				}
				return instance;
			}
		}

		public ServiceFactory Factory;
		public ServiceFactory GarleRixFactory;

		public int UserOid;
		public string UserDescription = "";
		public bool IsUserAdmin;
		public int StaffOid;
		public string StaffDescription = "";
		public int StaffBranchOid;
		public int StaffCompanyOid;
		public string DatabaseName = "";
		public DataTable StaffReportingBranchDT = new DataTable();
		public DataTable StaffInputBranchDT = new DataTable();

		private List<int> securityRoles = new List<int>();

		public Color InputBackColour = Color.White;
		public Color InputForeColour = Color.Black;
		public Color ReadOnlyBackColour = SystemColors.Control;
		public Color ReadOnlyForeColour = Color.Black;
		public Color FocusBackColour = Color.LightYellow;

		public int QuantityDecimalPlaces = Setting("QuantityDecimalPlaces", 2);
		public int PriceDecimalPlaces = Setting("PriceDecimalPlaces", 2);
		public bool IsPayrollSystemActive = Setting("IsPayrollSystemActive", 1) == 1;
		public bool IsAdvertisingSystemActive = Setting("IsAdvertisingSystemActive", 0) == 1;
		public bool IsDalderoVeldazoClient = Setting("IsDalderoVeldazoClient", 0) == 1;
		public bool OnlyShowBrowseInAllLookups = Setting("OnlyShowBrowseInAllLookups", 0) == 1;
		public bool ShowCodeInAllLookups = Setting("ShowCodeInAllLookups", 1) == 1;

		private static int Setting(string name, int defaultValue)
		{
			int value;
			return int.TryParse(ConfigurationManager.AppSettings[name], out value) ? value : defaultValue;
		}

		public DatabaseManagerDR DatabaseManagerDR
		{
			get { return this.Factory.GetCommonService().GetDatabaseManagerDR(); }
		}

		/// <summary>
		/// Signs in as the user with that code: reads the user, its staff member, branches and security
		/// roles (given to the user and through the user's security groups) from the database.
		/// </summary>
		public void Login(string userCode)
		{
			// The program reads and shows dates and amounts as its New Zealand users do, day first,
			// whatever the machine's locale.
			CultureInfo culture = new CultureInfo("en-NZ");
			CultureInfo.DefaultThreadCurrentCulture = culture;
			CultureInfo.DefaultThreadCurrentUICulture = culture;
			Thread.CurrentThread.CurrentCulture = culture;
			Thread.CurrentThread.CurrentUICulture = culture;
			this.Factory = new ServiceFactory("Veldazo");
			CommonService commonService = this.Factory.GetCommonService();
			DataTable user = commonService.GetDataTableFromSql(
				"SELECT [User].Oid, [User].Description, [User].IsAdmin, [User].Staff, Staff.Description AS StaffDescription, Staff.Branch, Branch.Company"
				+ " FROM [User] LEFT JOIN Staff ON Staff.Oid = [User].Staff LEFT JOIN Branch ON Branch.Oid = Staff.Branch"
				+ " WHERE [User].Code = @p0 AND [User].Active = 1", userCode);
			if (user.Rows.Count != 1)
			{
				throw new Exception("No active user with the code " + userCode);
			}
			DataRow row = user.Rows[0];
			this.UserOid = Convert.ToInt32(row["Oid"]);
			this.UserDescription = Convert.ToString(row["Description"]);
			this.IsUserAdmin = row["IsAdmin"] != DBNull.Value && Convert.ToBoolean(row["IsAdmin"]);
			this.StaffOid = row["Staff"] == DBNull.Value ? 0 : Convert.ToInt32(row["Staff"]);
			this.StaffDescription = Convert.ToString(row["StaffDescription"]);
			this.StaffBranchOid = row["Branch"] == DBNull.Value ? 0 : Convert.ToInt32(row["Branch"]);
			this.StaffCompanyOid = row["Company"] == DBNull.Value ? 0 : Convert.ToInt32(row["Company"]);
			this.DatabaseName = commonService.GetDatabaseManagerDR().Name;

			this.securityRoles.Clear();
			DataTable roles = commonService.GetDataTableFromSql(
				"SELECT SecurityRole FROM UserXSecurityRole WHERE [User] = @p0"
				+ " UNION SELECT SecurityGroupXSecurityRole.SecurityRole FROM UserXSecurityGroup"
				+ " JOIN SecurityGroupXSecurityRole ON SecurityGroupXSecurityRole.SecurityGroup = UserXSecurityGroup.SecurityGroup"
				+ " WHERE UserXSecurityGroup.[User] = @p0", this.UserOid);
			foreach (DataRow roleRow in roles.Rows)
			{
				this.securityRoles.Add(Convert.ToInt32(roleRow["SecurityRole"]));
			}

			this.StaffReportingBranchDT = commonService.GetDataTableFromSql("SELECT * FROM StaffReportingBranch WHERE Staff = @p0", this.StaffOid);
			this.StaffInputBranchDT = commonService.GetDataTableFromSql("SELECT * FROM StaffInputBranch WHERE Staff = @p0", this.StaffOid);
			this.LoginGarleRix();
			this.MakeFolders(commonService);
		}

		/// <summary>
		/// Makes the folders that the settings and the database name, for the jobs that write into them:
		/// printing, e-mail, documents, exports, the error log and backups, communications, bank files.
		/// One that can't be made is left to the job that needs it to say so.
		/// </summary>
		private void MakeFolders(CommonService commonService)
		{
			List<string> folders = new List<string>();
			foreach (string setting in new string[] { "PrintFolder", "EmailPickupFolder", "DocumentFolder", "ExportFolder" })
			{
				folders.Add(ConfigurationManager.AppSettings[setting]);
			}
			DataTable paths = commonService.GetDataTableFromSql(
				"SELECT ErrorLogPathAndFilename AS Path, 1 AS IsFile FROM DatabaseManager UNION ALL SELECT BackUpPathAndFilename, 1 FROM DatabaseManager"
				+ " UNION ALL SELECT StoragePath, 0 FROM CommunicationType UNION ALL SELECT TempDirectoryPath, 0 FROM CommunicationManager"
				+ " UNION ALL SELECT StatementImportPath, 0 FROM CashBookBankAccount UNION ALL SELECT PaymentFileExportPath, 0 FROM CashBookBankAccount");
			foreach (DataRow row in paths.Rows)
			{
				string path = Convert.ToString(row["Path"]);
				folders.Add(path != "" && Convert.ToInt32(row["IsFile"]) == 1 ? Path.GetDirectoryName(path) : path);
			}
			foreach (string folder in folders)
			{
				try
				{
					if (!string.IsNullOrEmpty(folder))
					{
						Directory.CreateDirectory(folder);
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Opens the second database, the national buying group's price file.
		/// </summary>
		public void LoginGarleRix()
		{
			if (this.GarleRixFactory == null)
			{
				this.GarleRixFactory = new ServiceFactory("GarleRix");
			}
		}

		public bool DoesUserContainSecurityRole(int securityRole)
		{
			return this.securityRoles.Contains(securityRole);
		}

		/// <summary>
		/// Throws unless the user holds the role.
		/// </summary>
		public void CheckUserContainsSecurityRole(int securityRole)
		{
			if (!this.DoesUserContainSecurityRole(securityRole))
			{
				throw new Exception("You do not hold the security role " + this.GetSecurityRoleDescription(securityRole) + " that this needs");
			}
		}

		/// <summary>
		/// Throws unless the user holds at least one of the roles.
		/// </summary>
		public void CheckUserContainsSecurityRole(List<int> securityRoles)
		{
			foreach (int securityRole in securityRoles)
			{
				if (this.DoesUserContainSecurityRole(securityRole))
				{
					return;
				}
			}
			List<string> descriptions = new List<string>();
			foreach (int securityRole in securityRoles)
			{
				descriptions.Add(this.GetSecurityRoleDescription(securityRole));
			}
			throw new Exception("You hold none of the security roles " + string.Join(", ", descriptions.ToArray()) + " that this needs");
		}

		private string GetSecurityRoleDescription(int securityRole)
		{
			string description = this.Factory.GetCommonService().GetStringFromSql("SELECT Description FROM SecurityRole WHERE Oid = @p0", securityRole);
			return string.IsNullOrEmpty(description) ? "(not set, Oid " + securityRole + ")" : description;
		}

		public void CheckUserIsAdmin()
		{
			if (!this.IsUserAdmin)
			{
				throw new Exception("Only an administrator may do this");
			}
		}
	}
}
