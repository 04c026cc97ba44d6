/*
 * Wraps the cash book settings row, whose properties are read and written by column name; it can
 * wrap a given row or have the base class take one from the set's CashBookManager table.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The cash book's settings row: its security roles and how far back or forward a transaction
	/// may be dated.
	/// </summary>
	public class CashBookManagerDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CashBookManagerDR));

		public CashBookManagerDR(DataRow row) : base(row)
		{
		}

		public CashBookManagerDR(DataSet dataSet) : base(dataSet, "CashBookManager")
		{
		}

		/// <summary>
		/// Each security role is an int in its own column and is read and set independently of the
		/// others.
		/// </summary>
		public int ViewSecurityRole { get { return this.GetInt("ViewSecurityRole"); } set { this.SetValue("ViewSecurityRole", value); } }
		public int MaintenanceSecurityRole { get { return this.GetInt("MaintenanceSecurityRole"); } set { this.SetValue("MaintenanceSecurityRole", value); } }
		public int ReportSecurityRole { get { return this.GetInt("ReportSecurityRole"); } set { this.SetValue("ReportSecurityRole", value); } }
		public int CloseTillSecurityRole { get { return this.GetInt("CloseTillSecurityRole"); } set { this.SetValue("CloseTillSecurityRole", value); } }
		public int DailyBankingInputSecurityRole { get { return this.GetInt("DailyBankingInputSecurityRole"); } set { this.SetValue("DailyBankingInputSecurityRole", value); } }
		public int QuickChequeInputSecurityRole { get { return this.GetInt("QuickChequeInputSecurityRole"); } set { this.SetValue("QuickChequeInputSecurityRole", value); } }
		public int InputAndAnalyseSecurityRole { get { return this.GetInt("InputAndAnalyseSecurityRole"); } set { this.SetValue("InputAndAnalyseSecurityRole", value); } }
		public int StatementReportSecurityRole { get { return this.GetInt("StatementReportSecurityRole"); } set { this.SetValue("StatementReportSecurityRole", value); } }
		/// <summary>
		/// The two day limits and PostOnlyToOpenPeriod are only stored and returned here; this
		/// class checks no date against them and puts no range on the day counts.
		/// </summary>
		public int BackDatingPermittedDays { get { return this.GetInt("BackDatingPermittedDays"); } set { this.SetValue("BackDatingPermittedDays", value); } }
		public int ForwardDatingPermittedDays { get { return this.GetInt("ForwardDatingPermittedDays"); } set { this.SetValue("ForwardDatingPermittedDays", value); } }
		public bool PostOnlyToOpenPeriod { get { return this.GetBool("PostOnlyToOpenPeriod"); } set { this.SetValue("PostOnlyToOpenPeriod", value); } }
	}
}
