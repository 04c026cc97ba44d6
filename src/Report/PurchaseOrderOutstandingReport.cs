/*
 * Lists purchase order lines that still have quantity to receive. The work is split into three
 * overridable pieces: NewQuery for the shared filters, Select for the columns and joins, and
 * OrderBy for the sort clause. Init joins them for this report. A derived report can reuse the
 * same pieces and add its own conditions or columns before calling Run.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Purchase order lines still to be received: ordered less supplied, with the order, supplier,
	/// branch and expected delivery. The ETA and lines outstanding reports add their filters.
	/// </summary>
	public class PurchaseOrderOutstandingReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder
		{
			CodeAsc = 0,
			CodeDesc = 1,
			BranchWeekSupplier = 2,
			SupplierCode = 3,
			ExpectedDeliveryDate = 4
		}

		public enumReportOrder ReportOrder;
		public int BranchOid;
		public int SupplierOid;
		public bool IgnorePending;
		public bool PendingOnly;
		public bool ShowSupplierNotes;

		/// <summary>
		/// The filters every outstanding report shares: branch, supplier and whether orders not yet
		/// sent (pending) are left out or alone shown.
		/// </summary>
		internal PayableReportQuery NewQuery()
		{
			PayableReportQuery query = new PayableReportQuery();
			// Only lines with quantity still due on orders whose status is numerically below
			// Completed are kept. This relies on every status before Completed being an unfinished
			// one.
			query.AddWhen(true, "PurchaseOrderLine.NotYetSuppliedQuantity > 0 AND PurchaseOrder.PurchaseOrderStatus < " + (int)enumPurchaseOrderStatus.Completed);
			query.Add("PurchaseOrder.Branch = {0}", this.BranchOid);
			query.Add("PurchaseOrder.PayableAccount = {0}", this.SupplierOid);
			// Open is taken as the pending status. Setting both IgnorePending and PendingOnly
			// demands and forbids Open at once, which leaves no rows.
			query.AddWhen(this.IgnorePending, "PurchaseOrder.PurchaseOrderStatus <> " + (int)enumPurchaseOrderStatus.Open);
			query.AddWhen(this.PendingOnly, "PurchaseOrder.PurchaseOrderStatus = " + (int)enumPurchaseOrderStatus.Open);
			return query;
		}

		/// <summary>
		/// The extraColumns text is appended straight after the last column and before FROM, so it
		/// must start with a comma, as in ", X AS Y". OutstandingAmount rounds the due quantity
		/// times the discounted price. For example, 4 due at 12.50 with 10 percent discount give
		/// 45.00. The line's own expected date wins over the order's.
		/// </summary>
		protected string Select(string extraColumns)
		{
			return "SELECT PurchaseOrder.Code AS PurchaseOrderCode, PurchaseOrder.OrderDate, Branch.Code AS BranchCode, Account.Code AS SupplierCode,"
				+ " COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS Supplier, Stock.Code AS StockCode,"
				+ " Stock.FullDescription AS StockFullDescription, PurchaseOrderLine.Quantity, PurchaseOrderLine.SuppliedQuantity,"
				+ " PurchaseOrderLine.NotYetSuppliedQuantity, COALESCE(PurchaseOrderLine.ExpectedDeliveryDate, PurchaseOrder.ExpectedDeliveryDate) AS ExpectedDeliveryDate,"
				+ " ROUND(PurchaseOrderLine.NotYetSuppliedQuantity * PurchaseOrderLine.Price * (100 - COALESCE(PurchaseOrderLine.DiscountPercent, 0)) / 100, 2) AS OutstandingAmount"
				+ (this.ShowSupplierNotes ? ", PurchaseOrderLine.SupplierNotes" : "") + extraColumns
				+ " FROM PurchaseOrderLine INNER JOIN PurchaseOrder ON PurchaseOrder.Oid = PurchaseOrderLine.PurchaseOrder"
				+ " LEFT JOIN Branch ON Branch.Oid = PurchaseOrder.Branch LEFT JOIN Account ON Account.Oid = PurchaseOrder.PayableAccount"
				+ " LEFT JOIN Entity ON Entity.Oid = Account.MainEntity LEFT JOIN Stock ON Stock.Oid = PurchaseOrderLine.Stock";
		}

		/// <summary>
		/// Unlike the other reports, this returns the whole clause with its ORDER BY keyword. Most
		/// orders end on the line Oid to keep lines in entry order. The expected-date order uses
		/// the same COALESCE as the selected column.
		/// </summary>
		protected string OrderBy()
		{
			switch (this.ReportOrder)
			{
				case enumReportOrder.CodeDesc:
					return "ORDER BY PurchaseOrder.Code DESC, PurchaseOrderLine.Oid";
				case enumReportOrder.BranchWeekSupplier:
					return "ORDER BY Branch.Code, PurchaseOrder.OrderDate, Account.Code, PurchaseOrderLine.Oid";
				case enumReportOrder.SupplierCode:
					return "ORDER BY Account.Code, PurchaseOrder.Code, PurchaseOrderLine.Oid";
				case enumReportOrder.ExpectedDeliveryDate:
					return "ORDER BY COALESCE(PurchaseOrderLine.ExpectedDeliveryDate, PurchaseOrder.ExpectedDeliveryDate), PurchaseOrder.Code";
				default:
					return "ORDER BY PurchaseOrder.Code, PurchaseOrderLine.Oid";
			}
		}

		public virtual void Init()
		{
			// An empty string asks for no columns beyond the shared set.
			this.DataSource = this.NewQuery().Run(this.Select(""), this.OrderBy());
			this.DisplayName = "Purchase Orders Outstanding";
		}
	}
}
