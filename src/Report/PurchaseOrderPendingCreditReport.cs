/*
 * Lists goods sent back to suppliers whose return is not yet matched by a supplier invoice, with
 * the credit each returned line should bring. Conditions are added to a PayableReportQuery. A
 * single SELECT then walks from delivery note lines up to the note, the order, the supplier and
 * the stock item. The sort comes from ReportOrder.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Goods returned to suppliers that no supplier credit has matched yet: the returned lines of
	/// delivery notes not invoiced, with their value.
	/// </summary>
	public class PurchaseOrderPendingCreditReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder
		{
			EntityName = 0,
			ReturnedDate = 1,
			PurchaseOrder = 2
		}

		public enumReportOrder ReportOrder;
		public int BranchOid;
		public int PayableAccountOid;
		public DateTime StartDate;
		public DateTime EndDate;

		public void Init()
		{
			PayableReportQuery query = new PayableReportQuery();
			// A negative line quantity marks a returned line. A null or zero PayableInvoice both
			// count as unmatched.
			query.AddWhen(true, "DeliveryNoteLine.Quantity < 0 AND (DeliveryNote.PayableInvoice IS NULL OR DeliveryNote.PayableInvoice = 0)");
			// The note's own branch wins over the order's branch. The Branch join below uses the
			// same expression, so the filtered branch and the displayed BranchCode always agree.
			query.Add("COALESCE(DeliveryNote.Branch, PurchaseOrder.Branch) = {0}", this.BranchOid);
			query.Add("PurchaseOrder.PayableAccount = {0}", this.PayableAccountOid);
			query.AddDateRange("DeliveryNote.ReceivedDateTime", this.StartDate, this.EndDate);
			// EntityName and any value outside the enum fall to the supplier-name order.
			string order = this.ReportOrder == enumReportOrder.ReturnedDate ? "DeliveryNote.ReceivedDateTime, Entity.Description"
				: this.ReportOrder == enumReportOrder.PurchaseOrder ? "PurchaseOrder.Code, DeliveryNote.ReceivedDateTime"
				: "Entity.Description, Account.Code, DeliveryNote.ReceivedDateTime";
			// Quantities are negated so returns show as positive. For example, a line of -2 at
			// 15.00 with no discount gives ReturnedQuantity 2 and CreditDue 30.00.
			DataTable table = query.Run(
				"SELECT COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS Supplier, Account.Code AS SupplierCode,"
				+ " PurchaseOrder.Code AS PurchaseOrderCode, DeliveryNote.ReceivedDateTime AS ReturnedDateTime, DeliveryNote.SupplierGoodsReturnAuthority,"
				+ " DeliveryNote.SupplierGoodsReturnedNotes, Branch.Code AS BranchCode, Stock.Code AS StockCode, Stock.FullDescription AS StockFullDescription,"
				+ " -DeliveryNoteLine.Quantity AS ReturnedQuantity,"
				+ " ROUND(-DeliveryNoteLine.Quantity * DeliveryNoteLine.Price * (100 - COALESCE(DeliveryNoteLine.DiscountPercent, 0)) / 100, 2) AS CreditDue"
				+ " FROM DeliveryNoteLine INNER JOIN DeliveryNote ON DeliveryNote.Oid = DeliveryNoteLine.DeliveryNote"
				+ " INNER JOIN PurchaseOrder ON PurchaseOrder.Oid = DeliveryNote.PurchaseOrder LEFT JOIN Account ON Account.Oid = PurchaseOrder.PayableAccount"
				+ " LEFT JOIN Entity ON Entity.Oid = Account.MainEntity LEFT JOIN Branch ON Branch.Oid = COALESCE(DeliveryNote.Branch, PurchaseOrder.Branch)"
				+ " LEFT JOIN Stock ON Stock.Oid = DeliveryNoteLine.Stock", "ORDER BY " + order);
			this.DataSource = table;
			this.DisplayName = "Purchase Orders Pending Credit";
		}
	}
}
