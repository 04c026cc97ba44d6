using System;

namespace Veldazo.Report
{
	/// <summary>
	/// Goods a client returned (packing slip lines of negative quantity) of items that hold no
	/// stock, so they have to go back to the supplier: by branch, client, packing slip staff,
	/// dates and description keywords; optionally leaving out freight items, and those already
	/// returned to the supplier on a goods return for a purchase order of the client (linked
	/// purchase order line) or for a purchase order line noted with the item's exact description.
	/// </summary>
	public class NonStockReturnsReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder
		{
			NotReturnedToSupplierViaLinkedPurchaseOrderLine = 0,
			PackingSlipDate = 1,
			ReceivableAccount = 2
		}

		public int BranchOid;
		public int ReceivableAccountOid;
		public int PackingSlipStaffOid;
		public DateTime PackingSlipStartDate;
		public DateTime PackingSlipEndDate;
		public string Keywords = "";
		public bool IgnoreFreight;
		public bool NotReturnedToSupplierViaLinkedPurchaseOrderLine;
		public bool NotReturnedToSupplierViaExactlyMatchingDescription;
		public enumReportOrder ReportOrder;

		public void Init()
		{
			StockManagerDR stockManagerDR = ClientApplicationManager.Instance.Factory.GetStockService().GetStockManagerDR();
			string goodsReturn = "EXISTS (SELECT 1 FROM DeliveryNoteLine JOIN DeliveryNote ON DeliveryNote.Oid = DeliveryNoteLine.DeliveryNote"
				+ " JOIN PurchaseOrderLine ON PurchaseOrderLine.Oid = DeliveryNoteLine.PurchaseOrderLine JOIN PurchaseOrder ON PurchaseOrder.Oid = PurchaseOrderLine.PurchaseOrder"
				+ " WHERE DeliveryNote.IsGoodsReturn = 1 AND DeliveryNoteLine.Stock = PackingSlipLine.Stock AND DeliveryNote.ReceivedDateTime >= PackingSlip.DispatchedDateTime AND ";
			StockReportQuery query = new StockReportQuery()
				.And("PackingSlipLine.Quantity < 0")
				.And("Stock.StockControl = " + (int)enumStockControl.NoStockControl)
				.And("PackingSlip.Branch = {0}", this.BranchOid)
				.And("ReceivableInvoice.ReceivableAccount = {0}", this.ReceivableAccountOid)
				.And("PackingSlip.Staff = {0}", this.PackingSlipStaffOid)
				.And("PackingSlip.DispatchedDateTime >= {0}", this.PackingSlipStartDate)
				.And("PackingSlip.DispatchedDateTime < {0}", this.PackingSlipEndDate == DateTime.MinValue ? DateTime.MinValue : this.PackingSlipEndDate.Date.AddDays(1))
				.Keywords("Stock.FullDescription", this.Keywords)
				.And(this.IgnoreFreight, "PackingSlipLine.Stock NOT IN (" + stockManagerDR.FreightRecoveredStock + ", " + stockManagerDR.FreightInwardsChargeStock + ")")
				.And(this.NotReturnedToSupplierViaLinkedPurchaseOrderLine, "NOT " + goodsReturn + "PurchaseOrder.ReceivableAccount = ReceivableInvoice.ReceivableAccount)")
				.And(this.NotReturnedToSupplierViaExactlyMatchingDescription, "NOT " + goodsReturn + "PurchaseOrderLine.SupplierNotes = Stock.FullDescription)");
			string order = this.ReportOrder == enumReportOrder.PackingSlipDate ? "PackingSlip.DispatchedDateTime" : this.ReportOrder == enumReportOrder.ReceivableAccount
				? "Account.Code, PackingSlip.DispatchedDateTime" : "Branch.Code, Account.Code, PackingSlip.DispatchedDateTime";
			this.DataSource = query.Run("SELECT Branch.Code AS Branch, Account.Code AS Account, PackingSlip.PackingSlipNo, PackingSlip.DispatchedDateTime,"
				+ " Staff.Code AS Staff, Stock.Code AS StockCode, Stock.FullDescription AS Description, PackingSlipLine.Quantity FROM PackingSlipLine"
				+ " JOIN PackingSlip ON PackingSlip.Oid = PackingSlipLine.PackingSlip JOIN Stock ON Stock.Oid = PackingSlipLine.Stock"
				+ " LEFT JOIN ReceivableInvoice ON ReceivableInvoice.Oid = PackingSlip.ReceivableInvoice LEFT JOIN Account ON Account.Oid = ReceivableInvoice.ReceivableAccount"
				+ " LEFT JOIN Branch ON Branch.Oid = PackingSlip.Branch LEFT JOIN Staff ON Staff.Oid = PackingSlip.Staff", "ORDER BY " + order);
			this.DisplayName = "Non Stock Returns";
		}
	}
}
