/*
 * Lists the supplier invoices and credits that still carry an unallocated amount, dated up to the
 * end of the month-end day. It builds the conditions on a PayableReportQuery and picks one of two
 * SELECTs over the same joins. The detail SELECT gives one row per invoice, and the summary SELECT
 * gives one total row per supplier. The resulting table becomes the report's data source, and the
 * title is built from the same two settings.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Supplier invoices and credits dated up to a month end that are not yet fully paid or
	/// matched; summarised, their total by supplier.
	/// </summary>
	public class PayableUnallocatedInvoiceReport : DevExpress.XtraReports.UI.XtraReport
	{
		public DateTime MonthEndingDate;
		public bool SummaryOnly;

		public void Init()
		{
			PayableReportQuery query = new PayableReportQuery();
			// A set month end becomes the midnight after it, so a transaction at 14:00 on the last
			// day still passes the strict less-than test. DateTime.MinValue is passed on
			// unchanged.
			query.Add("AccountTransaction.TransactionDate < {0}", this.MonthEndingDate == DateTime.MinValue ? DateTime.MinValue : this.MonthEndingDate.Date.AddDays(1));
			// The flag is fixed at true, so this condition never depends on a setting.
			query.AddWhen(true, "AccountTransaction.UnallocatedAmount <> 0");
			string from = " FROM PayableInvoice INNER JOIN AccountTransaction ON AccountTransaction.Oid = PayableInvoice.AccountTransaction"
				+ " INNER JOIN Account ON Account.Oid = PayableInvoice.PayableAccount LEFT JOIN Entity ON Entity.Oid = Account.MainEntity"
				+ " LEFT JOIN Branch ON Branch.Oid = PayableInvoice.Branch";
			// The GROUP BY repeats the whole Supplier expression rather than its alias. A missing
			// entity or account description becomes an empty string, so a supplier with only an
			// account description shows it after a leading space.
			DataTable table = this.SummaryOnly
				? query.Run("SELECT Account.Code AS SupplierCode, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS Supplier,"
					+ " COUNT(*) AS Invoices, SUM(AccountTransaction.UnallocatedAmount) AS UnallocatedAmount" + from,
					"GROUP BY Account.Code, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') ORDER BY Account.Code")
				: query.Run("SELECT Account.Code AS SupplierCode, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS Supplier,"
					+ " Branch.Code AS BranchCode, PayableInvoice.SupplierInvoiceNo, AccountTransaction.TransactionDate, AccountTransaction.DueDate,"
					+ " AccountTransaction.OurReference, AccountTransaction.Amount, AccountTransaction.UnallocatedAmount" + from,
					"ORDER BY Account.Code, AccountTransaction.TransactionDate, PayableInvoice.Oid");
			this.DataSource = table;
			this.DisplayName = "Payable Unallocated Invoices" + (this.MonthEndingDate == DateTime.MinValue ? "" : " to " + this.MonthEndingDate.ToString("dd-MMM-yyyy"))
				+ (this.SummaryOnly ? " (Summary)" : "");
		}
	}
}
