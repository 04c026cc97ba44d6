/*
 * Lists receivable accounts with their last sale, last payment and balance. Optionally it adds
 * four columns of monthly invoiced sales, ending with the current month. The month columns and the
 * three-month activity cut-off are both rendered as SQL date literals through query.Value before
 * the filters are chained. The result is sorted by one or two keys.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The receivable accounts with their last sale and payment, balance and (when asked) the sales
	/// of the last four months; filtered by branch, staff, activity and trade classifications.
	/// </summary>
	public class ReceivableActivityReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder { NoReportOrder = 0, AccountCode = 1, EntityName = 2, LastSaleDate = 3 }
		public enum enumReportOrder2 { NoReportOrder = 0, Balance = 1 }

		public DateTime OpenedDate { get; set; }
		public enumReportOrder ReportOrder { get; set; }
		public enumReportOrder2 ReportOrder2 { get; set; }
		public int BranchOid { get; set; }
		public int EntityStaffOid { get; set; }
		public int AccountStaffOid { get; set; }
		public bool Active { get; set; }
		public bool HasBalance { get; set; }
		public bool ShowLast4Months { get; set; }
		public DataTable StaffReportingBranchDT { get; set; }
		public enumAccountActivitySelection AccountActivitySelection { get; set; }
		public int IndustryOid { get; set; }
		public int ChannelOid { get; set; }
		public int TradingChainOid { get; set; }

		public void Init(ProgressDelegate progress)
		{
			if (progress != null)
			{
				progress("Reading the accounts");
			}
			ReceivableReportQuery query = new ReceivableReportQuery();
			// The cut-off is three calendar months before today. AddMonths clamps to the target
			// month's last day when that month is shorter.
			string activeSince = query.Value(DateTime.Today.AddMonths(-3));
			string months = "";
			if (this.ShowLast4Months)
			{
				DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
				// Counting i down from 3 emits the oldest month first. Each column covers [start,
				// start of next month), so no invoice falls in two columns. The last column is the
				// current month up to now. Each column is headed by its month in "MMM yy" form.
				for (int i = 3; i >= 0; i--)
				{
					DateTime start = first.AddMonths(-i);
					months += ", (SELECT ISNULL(SUM(RI.ExcludingTaxAmount), 0) FROM ReceivableInvoice RI WHERE RI.ReceivableAccount = A.Oid AND RI.InvoiceDate >= "
						+ query.Value(start) + " AND RI.InvoiceDate < " + query.Value(start.AddMonths(1)) + ") AS [" + start.ToString("MMM yy") + "]";
				}
			}
			// A null last sale date fails both the >= and < comparisons, so an account that never
			// sold only appears under NoActivity.
			query.And("A.OpenedDate >= {0}", this.OpenedDate)
				.And("A.Branch = {0}", this.BranchOid)
				.And("E.Staff = {0}", this.EntityStaffOid)
				.And("A.AccountStaff = {0}", this.AccountStaffOid)
				.And("A.Industry = {0}", this.IndustryOid)
				.And("A.Channel = {0}", this.ChannelOid)
				.And("A.TradingChain = {0}", this.TradingChainOid)
				.InBranches("A.Branch", this.StaffReportingBranchDT)
				.AndIf(this.Active, "A.Active = 1")
				.AndIf(this.HasBalance, "A.Balance <> 0")
				.AndIf(this.AccountActivitySelection == enumAccountActivitySelection.Active, "A.LastPrimaryInitiatorTransactionDate >= " + activeSince)
				.AndIf(this.AccountActivitySelection == enumAccountActivitySelection.Inactive, "A.LastPrimaryInitiatorTransactionDate < " + activeSince)
				.AndIf(this.AccountActivitySelection == enumAccountActivitySelection.NoActivity, "A.LastPrimaryInitiatorTransactionDate IS NULL");
			// NoReportOrder, AccountCode and values outside the enum all sort by account code.
			// When the balance order is chosen, it only breaks ties left by the first key.
			string order = this.ReportOrder == enumReportOrder.EntityName ? "E.Description" : this.ReportOrder == enumReportOrder.LastSaleDate
				? "A.LastPrimaryInitiatorTransactionDate DESC" : "A.Code";
			if (this.ReportOrder2 == enumReportOrder2.Balance)
			{
				order += ", A.Balance DESC";
			}
			this.DataSource = query.Run("SELECT A.Code AS AccountCode, E.Description AS EntityName, B.Code AS BranchCode, A.OpenedDate, " +
				"A.LastPrimaryInitiatorTransactionDate AS LastSaleDate, A.LastPrimaryInitiatorTransactionAmount AS LastSaleAmount, " +
				"A.LastSettlorTransactionDate AS LastPaymentDate, A.LastSettlorTransactionAmount AS LastPaymentAmount, A.Balance" + months +
				" FROM ReceivableAccount RA INNER JOIN Account A ON A.Oid = RA.Oid LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity " +
				"LEFT OUTER JOIN Branch B ON B.Oid = A.Branch", "ORDER BY " + order);
			this.DisplayName = "Receivable Account Activity";
		}
	}
}
