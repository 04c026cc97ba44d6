/*
 * Wraps the general ledger settings row, or the GeneralLedgerManager table of a data set, as typed
 * properties over a column list built from this class.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The general ledger's settings row: the month and financial year being worked in, and the
	/// security roles of its screens.
	/// </summary>
	public class GeneralLedgerManagerDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(GeneralLedgerManagerDR));

		public GeneralLedgerManagerDR(DataRow row) : base(row)
		{
		}

		public GeneralLedgerManagerDR(DataSet dataSet) : base(dataSet, "GeneralLedgerManager")
		{
		}

		/// <summary>
		/// Both dates are stored as set; nothing in this class moves them on or checks that
		/// CurrentMonthEndDate falls before FinancialEndOfYearDate.
		/// </summary>
		public DateTime CurrentMonthEndDate { get { return this.GetDateTime("CurrentMonthEndDate"); } set { this.SetValue("CurrentMonthEndDate", value); } }
		public DateTime FinancialEndOfYearDate { get { return this.GetDateTime("FinancialEndOfYearDate"); } set { this.SetValue("FinancialEndOfYearDate", value); } }
		/// <summary>
		/// Integer role references; nothing here checks a user against them.
		/// </summary>
		public int MaintenanceSecurityRole { get { return this.GetInt("MaintenanceSecurityRole"); } set { this.SetValue("MaintenanceSecurityRole", value); } }
		public int JournalSecurityRole { get { return this.GetInt("JournalSecurityRole"); } set { this.SetValue("JournalSecurityRole", value); } }
		public int ReportSecurityRole { get { return this.GetInt("ReportSecurityRole"); } set { this.SetValue("ReportSecurityRole", value); } }
	}
}
