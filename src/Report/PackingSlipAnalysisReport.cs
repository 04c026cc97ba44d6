/*
 * Lists packing slip lines dispatched in a date range, priced from their sales order lines. The
 * dispatch date, customer, stock and staff filters go into one ReceivableReportQuery, along with
 * the invoice state, delivery and freight tests. The result is then trimmed in memory by
 * MarginBelow and bound as detail or summed per customer.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Packing slip lines dispatched between two dates, priced from their sales order lines, with
	/// the margin; filtered by branch, customer, stock, staff, invoice state, delivery in, freight
	/// and the price's variance from the reference price.
	/// </summary>
	public class PackingSlipAnalysisReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// INVOICE_DATE orders by the left-joined invoice date, which is NULL for slips not yet
		/// invoiced.
		/// </summary>
		public enum enumReportOrder { INVOICE_DATE = 0, PACKING_SLIP_DATE = 1, CUSTOMER = 2, STOCK_CODE = 3 }

		public enumReportOrder ReportOrder { get; set; }
		public int BranchOid { get; set; }
		public int StockCategoryOid { get; set; }
		public int StockGroupOid { get; set; }
		public int StockOid { get; set; }
		public int DiscountGroupOid { get; set; }
		public int ReceivableAccountOid { get; set; }
		public int StaffOid { get; set; }
		public enumSalesOrderMarginStatusSelection MarginStatusSelection { get; set; }
		public decimal MarginBelow { get; set; }
		public DateTime PackingSlipStartDate { get; set; }
		public DateTime PackingSlipEndDate { get; set; }
		public bool Invoiced { get; set; }
		public bool NotInvoiced { get; set; }
		public bool IgnoreCredits { get; set; }
		public bool SummaryOnly { get; set; }
		public bool NotNormallyStocked { get; set; }
		public bool Returns { get; set; }
		public bool IsMiscStock { get; set; }
		public bool DeliveredIn { get; set; }
		public bool NotDeliveredIn { get; set; }
		/// <summary>
		/// NULLIF turns a zero reference price into NULL, so such lines never pass the variance
		/// test.
		/// </summary>
		public decimal ReferencePriceVariancePercent { get; set; }
		/// <summary>
		/// Keeps slips that were not invoiced on this date: no invoice yet, or invoiced after it.
		/// InvoicedAsAtDate keeps slips invoiced on or before its date.
		/// </summary>
		public DateTime NotInvoicedAsAtDate { get; set; }
		public DateTime InvoicedAsAtDate { get; set; }
		public bool IgnoreFreight { get; set; }
		public bool NotStockControlled { get; set; }
		public bool StockControlled { get; set; }
		public int StockListOid { get; set; }

		/// <summary>
		/// The line's sales order line was supplied by goods received in on a purchase order.
		/// </summary>
		private const string DeliveredInLine = "SELECT 1 FROM PurchaseOrderLineAllocation POLA WHERE POLA.SalesOrderLine = PSL.SalesOrderLine AND POLA.SalesOrderLineQuantitySupplied > 0";

		public void Init()
		{
			ReceivableReportQuery query = new ReceivableReportQuery();
			// StockControlled asks for StockControl 0, and NotStockControlled or
			// NotNormallyStocked for 1. Setting both sides leaves no rows, as does Invoiced with
			// NotInvoiced. IgnoreFreight drops stock named as recovered or inwards freight stock
			// on any StockManager row.
			query.Between("PS.DispatchedDateTime", this.PackingSlipStartDate, this.PackingSlipEndDate)
				.And("SO.Branch = {0}", this.BranchOid)
				.And("SG.StockCategory = {0}", this.StockCategoryOid)
				.And("S.StockGroup = {0}", this.StockGroupOid)
				.And("PSL.Stock = {0}", this.StockOid)
				.And("COALESCE(S.OverrideDiscountGroup, SG.OverrideDiscountGroup) = {0}", this.DiscountGroupOid)
				.And("SO.ReceivableAccount = {0}", this.ReceivableAccountOid)
				.And("PS.Staff = {0}", this.StaffOid)
				.And("PSL.Stock IN (SELECT Stock FROM StockListItem WHERE StockList = {0})", this.StockListOid)
				.AndIf((int)this.MarginStatusSelection >= 0, "SO.MarginStatus = " + (int)this.MarginStatusSelection)
				.AndIf(this.Invoiced, "PS.ReceivableInvoice IS NOT NULL")
				.AndIf(this.NotInvoiced, "PS.ReceivableInvoice IS NULL")
				.And("(PS.ReceivableInvoice IS NULL OR PS.ReceivableInvoice IN (SELECT Oid FROM ReceivableInvoice WHERE InvoiceDate > {0}))", this.NotInvoicedAsAtDate)
				.And("PS.ReceivableInvoice IN (SELECT Oid FROM ReceivableInvoice WHERE InvoiceDate <= {0})", this.InvoicedAsAtDate)
				.AndIf(this.IgnoreCredits, "PSL.Quantity >= 0")
				.AndIf(this.Returns, "PSL.Quantity < 0")
				.AndIf(this.IsMiscStock, "S.IsMiscStock = 1")
				.AndIf(this.StockControlled, "S.StockControl = 0")
				.AndIf(this.NotStockControlled || this.NotNormallyStocked, "S.StockControl = 1")
				.AndIf(this.DeliveredIn, "EXISTS (" + DeliveredInLine + ")")
				.AndIf(this.NotDeliveredIn, "NOT EXISTS (" + DeliveredInLine + ")")
				.AndIf(this.IgnoreFreight, "NOT EXISTS (SELECT 1 FROM StockManager SM WHERE PSL.Stock IN (SM.FreightRecoveredStock, SM.FreightInwardsChargeStock))")
				.And("ABS(SOL.Price - SOL.ReferencePrice) * 100 / NULLIF(SOL.ReferencePrice, 0) > {0}", this.ReferencePriceVariancePercent);
			// Amount is quantity times price less discount, with a null discount counting as none:
			// 3 × 10.00 at 10% gives 27.00. A cost of 3 × 6.00 = 18.00 then leaves a margin of
			// 9.00. A line with no sales order line gets NULL in these columns.
			DataTable detail = query.Run(
				"SELECT PS.DispatchedDateTime, SO.Code + '-' + CAST(PS.PackingSlipNo AS varchar(10)) AS PackingSlipNo, RI.InvoiceDate, " +
				"A.Code AS AccountCode, E.Description AS EntityName, S.Code AS StockCode, S.FullDescription, PSL.Quantity, SOL.Price, SOL.DiscountPercent, " +
				"PSL.Quantity * SOL.Price * (100 - ISNULL(SOL.DiscountPercent, 0)) / 100 AS Amount, PSL.Quantity * SOL.CostPriceMarginReport AS CostAmount, " +
				"PSL.Quantity * SOL.Price * (100 - ISNULL(SOL.DiscountPercent, 0)) / 100 - PSL.Quantity * SOL.CostPriceMarginReport AS MarginAmount " +
				"FROM PackingSlipLine PSL INNER JOIN PackingSlip PS ON PS.Oid = PSL.PackingSlip " +
				"INNER JOIN SalesOrder SO ON SO.Oid = PS.SalesOrder LEFT OUTER JOIN SalesOrderLine SOL ON SOL.Oid = PSL.SalesOrderLine " +
				"LEFT OUTER JOIN ReceivableInvoice RI ON RI.Oid = PS.ReceivableInvoice " +
				"INNER JOIN Account A ON A.Oid = SO.ReceivableAccount LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity " +
				"LEFT OUTER JOIN Stock S ON S.Oid = PSL.Stock LEFT OUTER JOIN StockGroup SG ON SG.Oid = S.StockGroup",
				"ORDER BY " + (this.ReportOrder == enumReportOrder.CUSTOMER ? "A.Code" : this.ReportOrder == enumReportOrder.STOCK_CODE ? "S.Code"
					: this.ReportOrder == enumReportOrder.PACKING_SLIP_DATE ? "PS.DispatchedDateTime" : "RI.InvoiceDate") + ", PS.Oid");
			// A MarginBelow of 0 keeps every row. Otherwise rows at or above that margin percent
			// are dropped, and rows with no amount are kept.
			if (this.MarginBelow != 0)
			{
				// Select() returns a separate array, so rows can be removed from the table during
				// the loop. In the example above, 9 × 100 / 27 ≈ 33.3, so the row is removed when
				// MarginBelow is 30 and kept when it is 40.
				foreach (DataRow row in detail.Select())
				{
					decimal amount = row["Amount"] == DBNull.Value ? 0m : Convert.ToDecimal(row["Amount"]);
					decimal margin = row["MarginAmount"] == DBNull.Value ? 0m : Convert.ToDecimal(row["MarginAmount"]);
					if (amount != 0 && margin * 100 / amount >= this.MarginBelow)
					{
						detail.Rows.Remove(row);
					}
				}
			}
			this.DataSource = !this.SummaryOnly ? detail : ReceivableReportQuery.Summarise(detail,
				new string[] { "AccountCode", "EntityName" }, new string[] { "Quantity", "Amount", "CostAmount", "MarginAmount" });
			this.DisplayName = "Packing Slip Analysis";
		}
	}
}
