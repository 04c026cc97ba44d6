/*
 * Lists delivery note lines received between two dates. Init turns each screen choice into a
 * condition on a PayableReportQuery, picks the sort order, and runs one select that joins each
 * line to its delivery note, purchase order, supplier, branch, receiver and stock. Paired flags,
 * such as inwards and returned or stock and non-stock, filter only when exactly one of the pair is
 * set. With both set or neither, both kinds are listed. The line value is worked out in SQL, and
 * an Invoiced column shows Y or N.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Goods received in from and returned to suppliers: the delivery note lines in a date range with
	/// their purchase order, supplier, stock and value, filtered as the screen chose.
	/// </summary>
	public class PayableDeliveryNoteAnalysis : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder
		{
			SupplierCode = 0,
			ReceivedDate = 1,
			StockCode = 2,
			PurchaseOrder = 3
		}

		public enumReportOrder ReportOrder;
		public DateTime StartDate;
		public DateTime EndDate;
		public int BranchOid;
		public int PayableAccountOid;
		public int OrderedByStaffOid;
		public int ReceivedInByStaffOid;
		public int StockOid;
		public bool flow_Inwards;
		public bool flow_Returned;
		public bool freight;
		public bool nonStock;
		public bool stock;
		public bool forStock;
		public bool packingSlipHasDeliveryNote;
		public enumStockPolicySelection StockPolicySelection = enumStockPolicySelection.All;
		public enumStockPurchaseControlSelection StockPurchaseControlSelection = enumStockPurchaseControlSelection.All;
		public bool MiscStockOnly;
		public int StockListOid;
		public bool Invoiced;
		public bool NotInvoiced;
		public DateTime InvoicedAsAtDate;
		public DateTime NotInvoicedAsAtDate;

		public void Init()
		{
			PayableReportQuery query = new PayableReportQuery();
			query.AddDateRange("DeliveryNote.ReceivedDateTime", this.StartDate, this.EndDate);
			// The branch is the delivery note's own, or its purchase order's when the note has
			// none. The Branch join below uses the same expression, so the filter and the printed
			// branch agree.
			query.Add("COALESCE(DeliveryNote.Branch, PurchaseOrder.Branch) = {0}", this.BranchOid);
			query.Add("PurchaseOrder.PayableAccount = {0}", this.PayableAccountOid);
			query.Add("PurchaseOrder.Staff = {0}", this.OrderedByStaffOid);
			query.Add("DeliveryNote.ReceivedInByStaff = {0}", this.ReceivedInByStaffOid);
			query.Add("DeliveryNoteLine.Stock = {0}", this.StockOid);
			// Only the direction chosen: goods in are positive quantities, returns negative.
			query.AddWhen(this.flow_Inwards && !this.flow_Returned, "DeliveryNoteLine.Quantity > 0");
			query.AddWhen(this.flow_Returned && !this.flow_Inwards, "DeliveryNoteLine.Quantity < 0");
			// Freight lines are the stock manager's freight inwards item; stock and non-stock items
			// are those with stock control 0 and 1.
			query.AddWhen(this.freight, "DeliveryNoteLine.Stock IN (SELECT FreightInwardsChargeStock FROM StockManager)");
			query.AddWhen(this.stock && !this.nonStock, "Stock.StockControl = 0");
			query.AddWhen(this.nonStock && !this.stock, "Stock.StockControl = 1");
			// Keeps a line only when its purchase order line ordered more than was allocated to
			// sales orders and receivables. An order line of 10 with allocations of 6 and 2 is
			// kept, since 10 > 8; a fully allocated one is not. A delivery line with no purchase
			// order line never passes.
			query.AddWhen(this.forStock, "EXISTS (SELECT Oid FROM PurchaseOrderLine POL WHERE POL.Oid = DeliveryNoteLine.PurchaseOrderLine"
				+ " AND POL.Quantity > COALESCE((SELECT SUM(POLA.SalesOrderLineQuantityRequired + COALESCE(POLA.ReceivableQuantityRequired, 0)) FROM PurchaseOrderLineAllocation POLA WHERE POLA.PurchaseOrderLine = POL.Oid), 0))");
			query.AddWhen(this.packingSlipHasDeliveryNote, "EXISTS (SELECT Oid FROM PackingSlip WHERE PackingSlip.DeliveryNote = DeliveryNote.Oid)");
			// Only a selection of zero or more becomes a condition on the stock column, written in
			// as its number.
			query.AddWhen(this.StockPolicySelection >= 0, "Stock.StockPolicy = " + (int)this.StockPolicySelection);
			query.AddWhen(this.StockPurchaseControlSelection >= 0, "Stock.PurchaseControl = " + (int)this.StockPurchaseControlSelection);
			query.AddWhen(this.MiscStockOnly, "Stock.IsMiscStock = 1");
			query.Add("DeliveryNoteLine.Stock IN (SELECT Stock FROM StockListItem WHERE StockList = {0})", this.StockListOid);
			// A payable invoice of null or of 0 both count as not invoiced, here and in the
			// Invoiced column.
			query.AddWhen(this.Invoiced, "DeliveryNote.PayableInvoice IS NOT NULL AND DeliveryNote.PayableInvoice <> 0");
			query.AddWhen(this.NotInvoiced, "DeliveryNote.PayableInvoice IS NULL OR DeliveryNote.PayableInvoice = 0");
			// Taking the day after the as-at date with a strict less-than keeps invoices dated on
			// that day. MinValue, meaning no date entered, is passed on unchanged instead of being
			// moved a day.
			query.Add("EXISTS (SELECT PayableInvoice.Oid FROM PayableInvoice WHERE PayableInvoice.Oid = DeliveryNote.PayableInvoice AND PayableInvoice.InvoiceDate < {0})",
				this.InvoicedAsAtDate == DateTime.MinValue ? DateTime.MinValue : this.InvoicedAsAtDate.Date.AddDays(1));
			query.Add("NOT EXISTS (SELECT PayableInvoice.Oid FROM PayableInvoice WHERE PayableInvoice.Oid = DeliveryNote.PayableInvoice AND PayableInvoice.InvoiceDate < {0})",
				this.NotInvoicedAsAtDate == DateTime.MinValue ? DateTime.MinValue : this.NotInvoicedAsAtDate.Date.AddDays(1));
			string order;
			switch (this.ReportOrder)
			{
				case enumReportOrder.ReceivedDate:
					order = "DeliveryNote.ReceivedDateTime, Account.Code";
					break;
				case enumReportOrder.StockCode:
					order = "Stock.Code, DeliveryNote.ReceivedDateTime";
					break;
				case enumReportOrder.PurchaseOrder:
					order = "PurchaseOrder.Code, DeliveryNote.ReceivedDateTime";
					break;
				default:
					order = "Account.Code, DeliveryNote.ReceivedDateTime";
					break;
			}
			// ExcludingTaxAmount is quantity times price less the discount, rounded to two places.
			// For example, 3 at 20.00 with 10% off gives 54.00, and a return's negative quantity
			// gives a negative amount. The inner join to PurchaseOrder leaves out notes that have
			// no order.
			DataTable table = query.Run(
				"SELECT Account.Code AS SupplierCode, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS Supplier,"
				+ " PurchaseOrder.Code AS PurchaseOrderCode, DeliveryNote.SupplierDeliveryNote, DeliveryNote.ReceivedDateTime, ReceivedBy.Code AS ReceivedByStaffCode,"
				+ " Branch.Code AS BranchCode, Stock.Code AS StockCode, Stock.FullDescription AS StockFullDescription, DeliveryNoteLine.Quantity,"
				+ " DeliveryNoteLine.Price, DeliveryNoteLine.DiscountPercent,"
				+ " ROUND(DeliveryNoteLine.Quantity * DeliveryNoteLine.Price * (100 - COALESCE(DeliveryNoteLine.DiscountPercent, 0)) / 100, 2) AS ExcludingTaxAmount,"
				+ " CASE WHEN DeliveryNote.PayableInvoice IS NULL OR DeliveryNote.PayableInvoice = 0 THEN 'N' ELSE 'Y' END AS Invoiced"
				+ " FROM DeliveryNoteLine INNER JOIN DeliveryNote ON DeliveryNote.Oid = DeliveryNoteLine.DeliveryNote"
				+ " INNER JOIN PurchaseOrder ON PurchaseOrder.Oid = DeliveryNote.PurchaseOrder"
				+ " LEFT JOIN Account ON Account.Oid = PurchaseOrder.PayableAccount LEFT JOIN Entity ON Entity.Oid = Account.MainEntity"
				+ " LEFT JOIN Branch ON Branch.Oid = COALESCE(DeliveryNote.Branch, PurchaseOrder.Branch)"
				+ " LEFT JOIN Staff ReceivedBy ON ReceivedBy.Oid = DeliveryNote.ReceivedInByStaff"
				+ " LEFT JOIN Stock ON Stock.Oid = DeliveryNoteLine.Stock", "ORDER BY " + order);
			this.DataSource = table;
			this.DisplayName = "Delivery Note Analysis";
		}
	}
}
