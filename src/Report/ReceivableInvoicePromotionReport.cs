/*
 * Lists the invoice lines of a date range that were sold under a sales promotion, optionally
 * limited to a branch and to stock in a chosen stock list. Each line's promotion code and
 * description are placed at the front of its columns, and the lines are sorted by promotion, then
 * invoice date and invoice.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The invoice lines sold under a sales promotion between two dates, by promotion.
	/// </summary>
	public class ReceivableInvoicePromotionReport : DevExpress.XtraReports.UI.XtraReport
	{
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public int BranchOid { get; set; }
		public int StockListOid { get; set; }

		public void Init()
		{
			ReceivableReportQuery query = new ReceivableReportQuery();
			query.Between("RI.InvoiceDate", this.StartDate, this.EndDate)
				.AndIf(true, "RI.SalesPromotion IS NOT NULL")
				.And("RI.Branch = {0}", this.BranchOid)
				.And("RIL.Stock IN (SELECT Stock FROM StockListItem WHERE StockList = {0})", this.StockListOid);
			// The appended inner join brings in the promotion's code and description. Lines whose
			// promotion row is missing drop out along with those without a promotion.
			this.DataSource = query.Run(ReceivableReportQuery.InvoiceLineSelect.Replace("SELECT ", "SELECT SP.Code AS SalesPromotionCode, SP.Description AS SalesPromotionDescription, ")
				+ "INNER JOIN SalesPromotion SP ON SP.Oid = RI.SalesPromotion ", "ORDER BY SP.Code, RI.InvoiceDate, RI.Oid");
			this.DisplayName = "Invoice Promotions";
		}
	}
}
