/*
 * Builds the receivable trial balance in one of two modes. When AccountMonth rows exist for
 * receivable accounts at the chosen month end, the amounts come from those rows. Otherwise the
 * accounts' present aged balances are used. Both modes produce the same column aliases, so the
 * filters, the sort and the branch summary do not depend on which mode was chosen.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The receivable accounts' aged balances: as the month totals held for the chosen month end,
	/// or the accounts' present balances when that month holds none; in detail or summed by branch.
	/// </summary>
	public class ReceivableAccountTrialBalanceReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder { EntityName = 0, AccountCode = 1, BranchEntityName = 2, Balance = 3 }

		public enumReportOrder ReportOrder { get; set; }
		public bool SummaryOnly { get; set; }
		public bool StoppedAccounts { get; set; }
		public DateTime MonthEndDate { get; set; }
		public int BranchOid { get; set; }
		public bool CreditCardStatementBalance { get; set; }
		public bool IncludeEntityCode { get; set; }
		public int RegionOid { get; set; }
		public bool ActiveAccounts { get; set; }
		public ProgressDelegate Progress { get; set; }

		public void Init()
		{
			if (this.Progress != null)
			{
				this.Progress("Reading the account balances");
			}
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			// The TOP 1 query only checks whether any receivable AccountMonth row exists for that
			// month end. With no date set the check is skipped, and the present balances are used.
			bool fromMonth = this.MonthEndDate != DateTime.MinValue && commonService.GetDataTableFromSql(
				"SELECT TOP 1 AccountMonth.Oid FROM AccountMonth INNER JOIN ReceivableAccount ON ReceivableAccount.Oid = AccountMonth.Account WHERE GLMonthEndDate = @p0",
				this.MonthEndDate.Date).Rows.Count > 0;
			ReceivableReportQuery query = new ReceivableReportQuery();
			string join = "";
			string amounts = "A.Balance, A.MonthThis AS CurrentMonth, A.Month1, A.Month2, A.Month3, A.Month4, A.Month5, A.Month6, A.Unallocated";
			if (fromMonth)
			{
				// This is an INNER JOIN, so in month mode an account with no row for that month
				// end drops out of the report.
				join = " INNER JOIN AccountMonth AM ON AM.Account = A.Oid AND AM.GLMonthEndDate = " + query.Value(this.MonthEndDate.Date);
				// The current month is whatever the closing balance holds beyond the six aged
				// buckets. For example, closing 1000, Month1 200 and Month2 100 give 700.
				// Unallocated is always 0 in this mode.
				amounts = "AM.ClosingBalance AS Balance, AM.ClosingBalance - AM.Month1 - AM.Month2 - AM.Month3 - AM.Month4 - AM.Month5 - AM.Month6 AS CurrentMonth, AM.Month1, AM.Month2, AM.Month3, AM.Month4, AM.Month5, AM.Month6, 0 AS Unallocated";
			}
			query.And("A.Branch = {0}", this.BranchOid)
				.And("A.Region = {0}", this.RegionOid)
				.AndIf(this.StoppedAccounts, "A.AccountStopped = 1")
				.AndIf(this.ActiveAccounts, "A.Active = 1")
				.AndIf(this.CreditCardStatementBalance, "A.CreditCardStatementBalance = 1");
			string order = this.ReportOrder == enumReportOrder.AccountCode ? "A.Code" : this.ReportOrder == enumReportOrder.BranchEntityName ? "B.Code, E.Description"
				: this.ReportOrder == enumReportOrder.Balance ? "Balance DESC" : "E.Description, A.Code";
			DataTable detail = query.Run("SELECT B.Code AS BranchCode, A.Code AS AccountCode, " + (this.IncludeEntityCode ? "E.Code AS EntityCode, " : "") +
				"E.Description AS EntityName, A.Description AS AccountDescription, A.CreditLimit, " + amounts +
				" FROM ReceivableAccount RA INNER JOIN Account A ON A.Oid = RA.Oid LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity " +
				"LEFT OUTER JOIN Branch B ON B.Oid = A.Branch" + join, "ORDER BY " + order);
			// The summary is passed BranchCode as its key and the amount columns by their aliases.
			// Those aliases must stay the same in both amounts strings.
			this.DataSource = !this.SummaryOnly ? detail : ReceivableReportQuery.Summarise(detail, new string[] { "BranchCode" },
				new string[] { "Balance", "CurrentMonth", "Month1", "Month2", "Month3", "Month4", "Month5", "Month6", "Unallocated" });
			this.DisplayName = "Receivable Trial Balance" + (fromMonth ? " at " + this.MonthEndDate.ToString("dd-MMM-yyyy") : "");
		}
	}
}
