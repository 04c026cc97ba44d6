using System;

namespace Veldazo.Report
{
	/// <summary>
	/// When outstanding purchase order lines are expected in: by order and expected dates, for a
	/// customer the goods are ordered for, a stock item or the components of a kit, with back
	/// orders or with no expected date.
	/// </summary>
	public class PurchaseOrderETAReport : PurchaseOrderOutstandingReport
	{
		public int ReceivableAccountOid;
		public bool ShowInternalNotes;
		public int StockOid;
		public int KitOid;
		public DateTime OrderStartDate;
		public DateTime OrderEndDate;
		public DateTime ExpectedStartDate;
		public DateTime ExpectedEndDate;
		public bool HasBackOrders;
		public bool HasNoExpectedDeliveryDate;

		public override void Init()
		{
			PayableReportQuery query = this.NewQuery();
			query.AddDateRange("PurchaseOrder.OrderDate", this.OrderStartDate, this.OrderEndDate);
			query.AddDateRange("COALESCE(PurchaseOrderLine.ExpectedDeliveryDate, PurchaseOrder.ExpectedDeliveryDate)", this.ExpectedStartDate, this.ExpectedEndDate);
			query.Add("PurchaseOrderLine.Stock = {0}", this.StockOid);
			query.Add("PurchaseOrderLine.Stock IN (SELECT Component FROM StockComponent WHERE Stock = {0})", this.KitOid);
			query.Add("(PurchaseOrder.ReceivableAccount = {0} OR PurchaseOrderLine.Oid IN (SELECT PurchaseOrderLine FROM PurchaseOrderLineAllocation"
				+ " LEFT JOIN SalesOrderLine ON SalesOrderLine.Oid = PurchaseOrderLineAllocation.SalesOrderLine"
				+ " LEFT JOIN SalesOrder ON SalesOrder.Oid = COALESCE(SalesOrderLine.SalesOrder, PurchaseOrderLineAllocation.ReceivableSalesOrder)"
				+ " WHERE PurchaseOrderLineAllocation.ReceivableAccount = {0} OR SalesOrder.ReceivableAccount = {0}))", this.ReceivableAccountOid);
			query.AddWhen(this.HasBackOrders, "PurchaseOrderLine.SuppliedQuantity > 0");
			query.AddWhen(this.HasNoExpectedDeliveryDate, "PurchaseOrderLine.ExpectedDeliveryDate IS NULL AND PurchaseOrder.ExpectedDeliveryDate IS NULL");
			this.DataSource = query.Run(this.Select(this.ShowInternalNotes ? ", PurchaseOrder.InternalNotes" : ""), this.OrderBy());
			this.DisplayName = "Purchase Order ETA";
		}
	}
}
