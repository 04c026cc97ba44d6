/*
 * Lists the invoice lines that carry a rebate, or their totals by supplier and rebate. A
 * PayableReportQuery collects the filters, and a zero oid or a DateTime.MinValue date adds no
 * condition. The condition that a line has a rebate is always added. Both selects share one FROM
 * clause and one line-amount expression, so the detail and summary figures are worked out in the
 * same way.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The rebates claimable on suppliers' invoices in a date range: each invoice line carrying a
	/// rebate with the rebate's percent and amount, or summarised by supplier and rebate.
	/// </summary>
	public class PayableRebateValidationReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// The rebate kinds (primary, unqualified, qualified, marketing, points) are taken as given:
		/// a rebate records no kind, so every rebate line is shown whichever are chosen.
		/// </summary>
		public void Init(DateTime startDate, DateTime endDate, int payableAccountOid, int branchOid, int discountGroupOid, int stockGroupOid, int stockOid,
			bool primaryRebate, bool unqualifiedRebate, bool qualifiedRebate, bool marketingRebate, bool pointsRebate, bool summaryOnly)
		{
			PayableReportQuery query = new PayableReportQuery();
			query.AddWhen(true, "PayableInvoiceLine.Rebate IS NOT NULL AND PayableInvoiceLine.Rebate <> 0");
			// The end date's whole day is included, because the end bound is "< end + 1 day", for
			// example < 1 April for an end of 31 March.
			query.AddDateRange("PayableInvoice.InvoiceDate", startDate, endDate);
			query.Add("PayableInvoice.PayableAccount = {0}", payableAccountOid);
			// A line's override branch takes the place of the invoice's branch when it is set.
			query.Add("COALESCE(PayableInvoiceLine.OverrideBranch, PayableInvoice.Branch) = {0}", branchOid);
			query.Add(PayableService.StockDiscountGroup + " = {0}", discountGroupOid);
			// Stock is left-joined, so a line with no stock drops out whenever a stock group or
			// stock filter is set.
			query.Add("Stock.StockGroup = {0}", stockGroupOid);
			query.Add("PayableInvoiceLine.Stock = {0}", stockOid);
			// This is the line's excluding-tax amount after discount, with a null discount counted
			// as 0. For example, a quantity of 10 at 4.50 with 10% off gives 40.50.
			string amount = "ROUND(PayableInvoiceLine.Quantity * PayableInvoiceLine.Price * (100 - COALESCE(PayableInvoiceLine.DiscountPercent, 0)) / 100, 2)";
			string from = " FROM PayableInvoiceLine INNER JOIN PayableInvoice ON PayableInvoice.Oid = PayableInvoiceLine.PayableInvoice"
				+ " INNER JOIN Rebate ON Rebate.Oid = PayableInvoiceLine.Rebate INNER JOIN Account ON Account.Oid = PayableInvoice.PayableAccount"
				+ " LEFT JOIN Entity ON Entity.Oid = Account.MainEntity LEFT JOIN Stock ON Stock.Oid = PayableInvoiceLine.Stock" + PayableService.StockGroupJoins;
			// The rebate is rounded on each line before it is summed, so a summary row equals the
			// total of its detail lines. For example, 40.50 at 4% gives 1.62. MAX gives a single
			// percent for each rebate code.
			DataTable table = summaryOnly
				? query.Run("SELECT Account.Code AS SupplierCode, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS Supplier,"
					+ " Rebate.Code AS RebateCode, MAX(Rebate.RebatePercent) AS RebatePercent, SUM(" + amount + ") AS ExcludingTaxAmount,"
					+ " SUM(ROUND(" + amount + " * COALESCE(Rebate.RebatePercent, 0) / 100, 2)) AS RebateAmount" + from,
					"GROUP BY Account.Code, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, ''), Rebate.Code ORDER BY Account.Code, Rebate.Code")
				: query.Run("SELECT Account.Code AS SupplierCode, PayableInvoice.SupplierInvoiceNo, PayableInvoice.InvoiceDate, Stock.Code AS StockCode,"
					+ " PayableInvoiceLine.Description, PayableInvoiceLine.Quantity, PayableInvoiceLine.Price, PayableInvoiceLine.DiscountPercent,"
					+ " " + amount + " AS ExcludingTaxAmount, Rebate.Code AS RebateCode, Rebate.RebatePercent,"
					+ " ROUND(" + amount + " * COALESCE(Rebate.RebatePercent, 0) / 100, 2) AS RebateAmount" + from,
					"ORDER BY Account.Code, PayableInvoice.InvoiceDate, PayableInvoiceLine.Oid");
			this.DataSource = table;
			this.DisplayName = "Payable Rebate Validation" + (summaryOnly ? " (Summary)" : "");
		}
	}
}
