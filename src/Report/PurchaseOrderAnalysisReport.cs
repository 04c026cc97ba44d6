/*
 * Analyses purchase orders with a PayableReportQuery. Four date ranges and three key filters are
 * added first. The order value, received value and invoiced value are then computed as correlated
 * subqueries over the order lines. In detail mode there is one row per order in a chosen sort, and
 * in summary mode there is one row per status with counts and sums. Both SELECTs return a blank
 * Status column, which a final loop fills with the status name before the table is bound.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Purchase orders with their value, received and invoiced amounts and dates, filtered by the
	/// order, sent, last received and expected dates, branch, supplier and staff; summarised, by
	/// status.
	/// </summary>
	public class PurchaseOrderAnalysisReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder
		{
			Status = 0,
			Code = 1,
			SupplierCode = 2,
			OrderDate = 3,
			Branch = 4
		}

		public enumReportOrder ReportOrder;
		public bool SummaryOnly;
		public DateTime OrderStartDate;
		public DateTime OrderEndDate;
		public DateTime SentStartDate;
		public DateTime SentEndDate;
		public DateTime LastReceivedStartDate;
		public DateTime LastReceivedEndDate;
		public DateTime ExpectedStartDate;
		public DateTime ExpectedEndDate;
		public int BranchOid;
		public int PayableAccountOid;
		public int PurchaseOrderStaffOid;

		public void Init()
		{
			PayableReportQuery query = new PayableReportQuery();
			query.AddDateRange("PurchaseOrder.OrderDate", this.OrderStartDate, this.OrderEndDate);
			query.AddDateRange("PurchaseOrder.TransportDateTime", this.SentStartDate, this.SentEndDate);
			query.AddDateRange("(SELECT MAX(ReceivedDateTime) FROM DeliveryNote WHERE DeliveryNote.PurchaseOrder = PurchaseOrder.Oid)", this.LastReceivedStartDate, this.LastReceivedEndDate);
			query.AddDateRange("PurchaseOrder.ExpectedDeliveryDate", this.ExpectedStartDate, this.ExpectedEndDate);
			query.Add("PurchaseOrder.Branch = {0}", this.BranchOid);
			query.Add("PurchaseOrder.PayableAccount = {0}", this.PayableAccountOid);
			query.Add("PurchaseOrder.Staff = {0}", this.PurchaseOrderStaffOid);
			// Each line's value is rounded to cents after its discount; a null discount counts as
			// zero. For example, 3 units at 10.00 with 15 percent discount give 3 * 10 * 85 / 100
			// = 25.50. The received and invoiced subqueries use the same formula with
			// SuppliedQuantity or InvoicedQuantity in place of Quantity.
			string value = "(SELECT SUM(ROUND(Quantity * Price * (100 - COALESCE(DiscountPercent, 0)) / 100, 2)) FROM PurchaseOrderLine WHERE PurchaseOrderLine.PurchaseOrder = PurchaseOrder.Oid)";
			string received = "(SELECT SUM(ROUND(SuppliedQuantity * Price * (100 - COALESCE(DiscountPercent, 0)) / 100, 2)) FROM PurchaseOrderLine WHERE PurchaseOrderLine.PurchaseOrder = PurchaseOrder.Oid)";
			// A null InvoicedQuantity counts as zero, so uninvoiced lines add 0.00 rather than
			// dropping out.
			string invoiced = "(SELECT SUM(ROUND(COALESCE(InvoicedQuantity, 0) * Price * (100 - COALESCE(DiscountPercent, 0)) / 100, 2)) FROM PurchaseOrderLine WHERE PurchaseOrderLine.PurchaseOrder = PurchaseOrder.Oid)";
			string from = " FROM PurchaseOrder LEFT JOIN Branch ON Branch.Oid = PurchaseOrder.Branch LEFT JOIN Account ON Account.Oid = PurchaseOrder.PayableAccount"
				+ " LEFT JOIN Entity ON Entity.Oid = Account.MainEntity LEFT JOIN Staff ON Staff.Oid = PurchaseOrder.Staff";
			DataTable table;
			if (this.SummaryOnly)
			{
				// The empty Status column must be present in this shape too, because the loop
				// below writes to row["Status"] in both modes.
				table = query.Run("SELECT PurchaseOrder.PurchaseOrderStatus, '' AS Status, COUNT(*) AS Orders, SUM(" + value + ") AS OrderValue,"
					+ " SUM(" + received + ") AS ReceivedValue, SUM(" + invoiced + ") AS InvoicedValue" + from,
					"GROUP BY PurchaseOrder.PurchaseOrderStatus ORDER BY PurchaseOrder.PurchaseOrderStatus");
			}
			else
			{
				string order;
				// The default branch covers Status and any value outside the enum. Every other
				// order ends on PurchaseOrder.Code, so orders that tie on the first key still come
				// out in a fixed sequence.
				switch (this.ReportOrder)
				{
					case enumReportOrder.Code:
						order = "PurchaseOrder.Code";
						break;
					case enumReportOrder.SupplierCode:
						order = "Account.Code, PurchaseOrder.Code";
						break;
					case enumReportOrder.OrderDate:
						order = "PurchaseOrder.OrderDate, PurchaseOrder.Code";
						break;
					case enumReportOrder.Branch:
						order = "Branch.Code, PurchaseOrder.Code";
						break;
					default:
						order = "PurchaseOrder.PurchaseOrderStatus, PurchaseOrder.Code";
						break;
				}
				table = query.Run("SELECT PurchaseOrder.Code AS PurchaseOrderCode, PurchaseOrder.PurchaseOrderStatus, '' AS Status, PurchaseOrder.OrderDate,"
					+ " PurchaseOrder.TransportDateTime AS SentDateTime, PurchaseOrder.ExpectedDeliveryDate, Branch.Code AS BranchCode, Staff.Code AS StaffCode,"
					+ " Account.Code AS SupplierCode, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS Supplier,"
					+ " " + value + " AS OrderValue, " + received + " AS ReceivedValue, " + invoiced + " AS InvoicedValue" + from, "ORDER BY " + order);
			}
			// Each stored status integer is turned into its enumPurchaseOrderStatus name. A number
			// that the enum does not define prints as its digits.
			foreach (DataRow row in table.Rows)
			{
				row["Status"] = ((enumPurchaseOrderStatus)Convert.ToInt32(row["PurchaseOrderStatus"])).ToString();
			}
			this.DataSource = table;
			this.DisplayName = "Purchase Order Analysis" + (this.SummaryOnly ? " (Summary)" : "");
		}
	}
}
