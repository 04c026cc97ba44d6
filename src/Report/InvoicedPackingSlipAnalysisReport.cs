/*
 * Lists invoice lines together with the packing slip that carried them. They are filtered by
 * invoice date, dispatch date and the shared customer and stock filters. The shared
 * InvoiceLineSelect is extended with slip columns and a join and run in the chosen order. The
 * result is bound as it is or summed per customer.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The invoiced lines of packing slips, by invoice and dispatch dates, in detail or summed by
	/// customer.
	/// </summary>
	public class InvoicedPackingSlipAnalysisReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// These nested values copy the namespace-level Veldazo.enumReportOrder, which is the type
		/// the properties and Init use.
		/// </summary>
		public enum enumReportOrder { EntityName = Veldazo.enumReportOrder.EntityName, AccountCode = Veldazo.enumReportOrder.AccountCode, InvoiceDate = Veldazo.enumReportOrder.InvoiceDate }
		public enum enumReportOrder2 { None = Veldazo.enumReportOrder2.None, Status = Veldazo.enumReportOrder2.Status }

		public Veldazo.enumReportOrder ReportOrder { get; set; }
		public Veldazo.enumReportOrder2 ReportOrder2 { get; set; }
		public DateTime InvoiceDateStart { get; set; }
		public DateTime InvoiceDateEnd { get; set; }
		public DateTime ShipmentDateStart { get; set; }
		public DateTime ShipmentDateEnd { get; set; }
		public bool SummaryOnly { get; set; }
		public int BranchOid { get; set; }
		public int ReceivableAccountOid { get; set; }
		public int BillToReceivableAccountOid { get; set; }
		public int EntityStaffOid { get; set; }
		public int AccountStaffOid { get; set; }
		public int RegionOid { get; set; }
		public int DepartmentOid { get; set; }
		public int PreferredPayableAccountOid { get; set; }
		public int PackingSlipStaffOid { get; set; }
		public int ReceivableContractGroupOid { get; set; }
		public int DiscountGroupOid { get; set; }
		public int StockCategoryOid { get; set; }
		public int StockGroupOid { get; set; }
		public int StockOid { get; set; }
		public int IndustryOid { get; set; }
		public int ChannelOid { get; set; }
		public int TradingChainOid { get; set; }
		public int StockListOid { get; set; }

		public void Init()
		{
			ReceivableReportQuery query = new ReceivableReportQuery();
			query.Between("RI.InvoiceDate", this.InvoiceDateStart, this.InvoiceDateEnd)
				.Between("PS.DispatchedDateTime", this.ShipmentDateStart, this.ShipmentDateEnd)
				.And("RI.Branch = {0}", this.BranchOid)
				.And("PS.Staff = {0}", this.PackingSlipStaffOid)
				.InvoiceLineFilters(this.ReceivableAccountOid, this.BillToReceivableAccountOid, this.EntityStaffOid, this.AccountStaffOid,
					this.RegionOid, this.DepartmentOid, this.PreferredPayableAccountOid, this.ReceivableContractGroupOid, this.DiscountGroupOid,
					this.StockCategoryOid, this.StockGroupOid, this.StockOid, this.IndustryOid, this.ChannelOid, this.TradingChainOid, this.StockListOid);
			// The join is appended to the end of the shared select text, so that text must end
			// where another join can follow. A line matches a slip when it has no sales order line
			// or its sales order line is on that slip. A line without a sales order line therefore
			// repeats once for each slip of its invoice.
			string select = ReceivableReportQuery.InvoiceLineSelect.Replace("SELECT ", "SELECT PS.PackingSlipNo, PS.DispatchedDateTime, ")
				+ "INNER JOIN PackingSlip PS ON PS.ReceivableInvoice = RI.Oid AND (RIL.SalesOrderLine IS NULL OR RIL.SalesOrderLine IN (SELECT SalesOrderLine FROM PackingSlipLine WHERE PackingSlip = PS.Oid)) ";
			string order = this.ReportOrder == Veldazo.enumReportOrder.AccountCode ? "A.Code" : this.ReportOrder == Veldazo.enumReportOrder.InvoiceDate ? "RI.InvoiceDate" : "E.Description";
			// Within the chosen order, ties are broken by packing slip number and then by invoice.
			DataTable detail = query.Run(select, "ORDER BY " + order + ", PS.PackingSlipNo, RI.Oid");
			// The summary groups by customer whatever order was chosen.
			this.DataSource = !this.SummaryOnly ? detail : ReceivableReportQuery.Summarise(detail,
				new string[] { "AccountCode", "EntityName" }, new string[] { "Quantity", "ExcludingTaxAmount", "CostAmount", "MarginAmount" });
			this.DisplayName = "Invoiced Packing Slip Analysis";
		}
	}
}
