/*
 * Lists receivable invoices whose transaction still has an unallocated amount, dated up to a month
 * end (or within that month only). The list can be narrowed by branch, account, entity group,
 * cash-sale accounts and payment terms. The rows are shown per invoice, or summed per account code
 * and entity name when only a summary is wanted.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The receivable invoices still (part) unpaid: dated to the chosen month end (or within that
	/// month only), filtered by payment terms, branch, entity group and account; in detail or summed
	/// by account.
	/// </summary>
	public class ReceivableUnallocatedInvoiceReport : DevExpress.XtraReports.UI.XtraReport
	{
		public DateTime MonthEndingDate { get; set; }
		public bool SummaryOnly { get; set; }
		public bool SingleMonthOnly { get; set; }
		public bool CashSalesAccountsOnly { get; set; }
		public enumReceivableAccountPaymentTermsSelection PaymentTermsSelection { get; set; }
		public int InvoiceBranchOid { get; set; }
		public int EntityGroupOid { get; set; }
		public int ReceivableAccountOid { get; set; }
		public bool ShowInternalNotes { get; set; }

		public void Init()
		{
			// With no month end set, today is used, and the time of day is dropped.
			DateTime monthEnd = this.MonthEndingDate == DateTime.MinValue ? DateTime.Today : this.MonthEndingDate.Date;
			ReceivableReportQuery query = new ReceivableReportQuery();
			// A single month starts on the first of the month end's month; otherwise the lower
			// bound is DateTime.MinValue, covering every earlier invoice.
			query.Between("AT.TransactionDate", this.SingleMonthOnly ? new DateTime(monthEnd.Year, monthEnd.Month, 1) : DateTime.MinValue, monthEnd)
				.AndIf(true, "AT.UnallocatedAmount <> 0")
				.And("RI.Branch = {0}", this.InvoiceBranchOid)
				.And("RI.ReceivableAccount = {0}", this.ReceivableAccountOid)
				.And("A.MainEntity IN (SELECT Entities FROM EntityGroupEntityGroups_EntityEntities WHERE EntityGroups = {0})", this.EntityGroupOid)
				.AndIf(this.CashSalesAccountsOnly, "RA.CashSaleAccount = 1")
				.AndIf((int)this.PaymentTermsSelection >= 0, "RA.PaymentTerms = " + (int)this.PaymentTermsSelection);
			DataTable detail = query.Run("SELECT A.Code AS AccountCode, E.Description AS EntityName, AT.TransactionDate, AT.OurReference AS InvoiceNo, " +
				"AT.YourReference, AT.Amount, AT.UnallocatedAmount" + (this.ShowInternalNotes ? ", RI.InternalNotes" : "") +
				" FROM ReceivableInvoice RI INNER JOIN AccountTransaction AT ON AT.Oid = RI.AccountTransaction " +
				"INNER JOIN ReceivableAccount RA ON RA.Oid = RI.ReceivableAccount INNER JOIN Account A ON A.Oid = RA.Oid " +
				"LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity", "ORDER BY A.Code, AT.TransactionDate");
			// The summary sums Amount and UnallocatedAmount for each pair of account code and
			// entity name.
			this.DataSource = !this.SummaryOnly ? detail : ReceivableReportQuery.Summarise(detail, new string[] { "AccountCode", "EntityName" },
				new string[] { "Amount", "UnallocatedAmount" });
			this.DisplayName = "Unallocated Receivable Invoices to " + monthEnd.ToString("dd-MMM-yyyy");
		}
	}
}
