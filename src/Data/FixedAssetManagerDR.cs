/*
 * Holds the fixed asset settings as typed properties over one row, and checks transaction dates
 * against the open month that those settings define. CheckTransactionDateIsValid reads
 * MonthEndDate and the two permitted-days settings on every call, so a change to them takes effect
 * at the next check.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The fixed asset settings row: the open month, the asset numbering, the security roles and the ledger accounts.
	/// </summary>
	public class FixedAssetManagerDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(FixedAssetManagerDR));

		public FixedAssetManagerDR(DataRow row) : base(row)
		{
		}

		public FixedAssetManagerDR(DataSet dataSet) : base(dataSet, "FixedAssetManager")
		{
		}

		public DateTime MonthEndDate { get { return this.GetDateTime("MonthEndDate"); } set { this.SetValue("MonthEndDate", value); } }
		public int LastAssetNumber { get { return this.GetInt("LastAssetNumber"); } set { this.SetValue("LastAssetNumber", value); } }
		public int ViewSecurityRole { get { return this.GetInt("ViewSecurityRole"); } set { this.SetValue("ViewSecurityRole", value); } }
		public int MaintenanceSecurityRole { get { return this.GetInt("MaintenanceSecurityRole"); } set { this.SetValue("MaintenanceSecurityRole", value); } }
		public int ReportSecurityRole { get { return this.GetInt("ReportSecurityRole"); } set { this.SetValue("ReportSecurityRole", value); } }
		/// <summary>
		/// Days by which the earliest allowed date reaches back before the open month, and days by
		/// which the latest reaches past MonthEndDate; see CheckTransactionDateIsValid.
		/// </summary>
		public int BackwardDatingPermittedDays { get { return this.GetInt("BackwardDatingPermittedDays"); } set { this.SetValue("BackwardDatingPermittedDays", value); } }
		public int ForwardDatingPermittedDays { get { return this.GetInt("ForwardDatingPermittedDays"); } set { this.SetValue("ForwardDatingPermittedDays", value); } }
		public int BalanceSheetGeneralLedgerAccount { get { return this.GetInt("BalanceSheetGeneralLedgerAccount"); } set { this.SetValue("BalanceSheetGeneralLedgerAccount", value); } }
		public int DepreciationProvisionGeneralLedgerAccount { get { return this.GetInt("DepreciationProvisionGeneralLedgerAccount"); } set { this.SetValue("DepreciationProvisionGeneralLedgerAccount", value); } }
		public int ContraGeneralLedgerAccount { get { return this.GetInt("ContraGeneralLedgerAccount"); } set { this.SetValue("ContraGeneralLedgerAccount", value); } }
		public int DepreciationExpenseGeneralLedgerAccount { get { return this.GetInt("DepreciationExpenseGeneralLedgerAccount"); } set { this.SetValue("DepreciationExpenseGeneralLedgerAccount", value); } }
		public int LossOrGainOnSaleGeneralLedgerAccount { get { return this.GetInt("LossOrGainOnSaleGeneralLedgerAccount"); } set { this.SetValue("LossOrGainOnSaleGeneralLedgerAccount", value); } }
		public int CapitalProfitOnSaleGeneralLedgerAccount { get { return this.GetInt("CapitalProfitOnSaleGeneralLedgerAccount"); } set { this.SetValue("CapitalProfitOnSaleGeneralLedgerAccount", value); } }

		/// <summary>
		/// Throws unless the date lies in the open month (after the month before MonthEndDate, up to
		/// MonthEndDate), widened by the permitted backward and forward dating days.
		/// </summary>
		public void CheckTransactionDateIsValid(DateTime date)
		{
			// Earliest allowed day: one month back from MonthEndDate, plus a day, less
			// BackwardDatingPermittedDays. For a MonthEndDate of 31 March in a year with a 28-day
			// February, AddMonths gives 28 February, so 0 days back gives 1 March and 5 days back
			// gives 24 February.
			DateTime earliest = this.MonthEndDate.AddMonths(-1).AddDays(1 - this.BackwardDatingPermittedDays);
			// Latest allowed day: MonthEndDate plus ForwardDatingPermittedDays, so 3 days forward
			// of 31 March gives 3 April.
			DateTime latest = this.MonthEndDate.AddDays(this.ForwardDatingPermittedDays);
			// Only the date parts are compared, so the time of day never matters, and both
			// boundary days are accepted.
			if (date.Date < earliest.Date)
			{
				// A plain Exception; both dates appear in the current culture's short date format.
				throw new Exception("The date " + date.ToShortDateString() + " is before the open fixed asset month ending " + this.MonthEndDate.ToShortDateString());
			}
			if (date.Date > latest.Date)
			{
				throw new Exception("The date " + date.ToShortDateString() + " is after the open fixed asset month ending " + this.MonthEndDate.ToShortDateString());
			}
		}
	}
}
