/*
 * Exposes the database settings row as typed properties that read and write the wrapped DataRow
 * through the base helpers, keeping nothing in the wrapper itself. There is only a DataRow
 * constructor, so callers must locate the row first. The security role and default fields are
 * plain ints and the paths and names are single strings. Three DateTime fields record the last
 * backup and the end-of-day times.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The database's settings row: its name, defaults and the security roles that guard shared jobs.
	/// </summary>
	public class DatabaseManagerDR : VeldazoDR
	{
		/// <summary>
		/// Built once for the type from the class itself, and shared by every instance.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(DatabaseManagerDR));

		public DatabaseManagerDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Each security role property is read and written on its own; nothing here checks the
		/// values or keeps them distinct from one another.
		/// </summary>
		public int BackOfficeAdministratorSecurityRole { get { return this.GetInt("BackOfficeAdministratorSecurityRole"); } set { this.SetValue("BackOfficeAdministratorSecurityRole", value); } }
		public int BankAccountManagementSecurityRole { get { return this.GetInt("BankAccountManagementSecurityRole"); } set { this.SetValue("BankAccountManagementSecurityRole", value); } }
		public int BranchAdministratorSecurityRole { get { return this.GetInt("BranchAdministratorSecurityRole"); } set { this.SetValue("BranchAdministratorSecurityRole", value); } }
		public int BranchManagerSecurityRole { get { return this.GetInt("BranchManagerSecurityRole"); } set { this.SetValue("BranchManagerSecurityRole", value); } }
		public int DatabaseMaintenanceSecurityRole { get { return this.GetInt("DatabaseMaintenanceSecurityRole"); } set { this.SetValue("DatabaseMaintenanceSecurityRole", value); } }
		public int DirectDebitSecurityRole { get { return this.GetInt("DirectDebitSecurityRole"); } set { this.SetValue("DirectDebitSecurityRole", value); } }
		public int DirectorOwnerSecurityRole { get { return this.GetInt("DirectorOwnerSecurityRole"); } set { this.SetValue("DirectorOwnerSecurityRole", value); } }
		public int EntityMaintenanceSecurityRole { get { return this.GetInt("EntityMaintenanceSecurityRole"); } set { this.SetValue("EntityMaintenanceSecurityRole", value); } }
		public int GroupAccountTransactionSecurityRole { get { return this.GetInt("GroupAccountTransactionSecurityRole"); } set { this.SetValue("GroupAccountTransactionSecurityRole", value); } }
		public int ReportSecurityRole { get { return this.GetInt("ReportSecurityRole"); } set { this.SetValue("ReportSecurityRole", value); } }
		public int UserMaintenanceSecurityRole { get { return this.GetInt("UserMaintenanceSecurityRole"); } set { this.SetValue("UserMaintenanceSecurityRole", value); } }
		/// <summary>
		/// Each default setter writes only its own column; the defaults are not checked against
		/// each other or against any other table here.
		/// </summary>
		public int DefaultBranch { get { return this.GetInt("DefaultBranch"); } set { this.SetValue("DefaultBranch", value); } }
		public int DefaultCompany { get { return this.GetInt("DefaultCompany"); } set { this.SetValue("DefaultCompany", value); } }
		public int DefaultCountry { get { return this.GetInt("DefaultCountry"); } set { this.SetValue("DefaultCountry", value); } }
		public int DefaultCurrency { get { return this.GetInt("DefaultCurrency"); } set { this.SetValue("DefaultCurrency", value); } }
		public int DefaultDepartment { get { return this.GetInt("DefaultDepartment"); } set { this.SetValue("DefaultDepartment", value); } }
		public string ConfigurationIssueEmailAddress { get { return this.GetString("ConfigurationIssueEmailAddress"); } set { this.SetValue("ConfigurationIssueEmailAddress", value); } }
		/// <summary>
		/// The path and the file name are kept together in one string, as they are in
		/// BackUpPathAndFilename.
		/// </summary>
		public string ErrorLogPathAndFilename { get { return this.GetString("ErrorLogPathAndFilename"); } set { this.SetValue("ErrorLogPathAndFilename", value); } }
		public string Name { get { return this.GetString("Name"); } set { this.SetValue("Name", value); } }
		/// <summary>
		/// All the other database names are held as a single string, and no splitting is done here.
		/// </summary>
		public string OtherDatabaseNames { get { return this.GetString("OtherDatabaseNames"); } set { this.SetValue("OtherDatabaseNames", value); } }
		public string ThisDatabaseAccountPrefixForTransfers { get { return this.GetString("ThisDatabaseAccountPrefixForTransfers"); } set { this.SetValue("ThisDatabaseAccountPrefixForTransfers", value); } }
		public int InterDatabaseRebate { get { return this.GetInt("InterDatabaseRebate"); } set { this.SetValue("InterDatabaseRebate", value); } }
		public string BackUpPathAndFilename { get { return this.GetString("BackUpPathAndFilename"); } set { this.SetValue("BackUpPathAndFilename", value); } }
		/// <summary>
		/// The column name is spelled LastBackupDatetime, with a lower-case t, in both the getter
		/// and the setter, and it must match the table exactly.
		/// </summary>
		public DateTime LastBackupDatetime { get { return this.GetDateTime("LastBackupDatetime"); } set { this.SetValue("LastBackupDatetime", value); } }
		/// <summary>
		/// Start and stop are separate columns, and nothing here checks that the stop time follows
		/// the start time.
		/// </summary>
		public DateTime EndOfDayStartDateTime { get { return this.GetDateTime("EndOfDayStartDateTime"); } set { this.SetValue("EndOfDayStartDateTime", value); } }
		public DateTime EndOfDayStopDateTime { get { return this.GetDateTime("EndOfDayStopDateTime"); } set { this.SetValue("EndOfDayStopDateTime", value); } }
	}
}
