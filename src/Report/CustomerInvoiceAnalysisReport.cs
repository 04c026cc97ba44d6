/*
 * Lists a customer's invoice lines filtered by the many public properties, either in full or
 * summarised. Init builds the conditions on a ReceivableReportQuery and works out the sort order.
 * It runs the shared invoice line select and, with SummaryOnly, passes the detail to
 * ReceivableReportQuery.Summarise.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// A customer's invoice lines between two dates, in detail or summed by account.
	/// </summary>
	public class CustomerInvoiceAnalysisReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// None and AccountCode sort the same way, by account code. Only EntityName changes the
		/// leading sort.
		/// </summary>
		public enum enumReportOrder { None = 0, AccountCode = 1, EntityName = 2 }
		/// <summary>
		/// None and InvoiceDate both give invoice date as the second sort. Only StockCode changes
		/// it.
		/// </summary>
		public enum enumReportOrder2 { None = 0, InvoiceDate = 1, StockCode = 2 }

		public enumReportOrder ReportOrder { get; set; }
		public enumReportOrder2 ReportOrder2 { get; set; }
		public DateTime InvoiceDateStart { get; set; }
		public DateTime InvoiceDateEnd { get; set; }
		public bool SummaryOnly { get; set; }
		public int BranchOid { get; set; }
		public int ReceivableAccountOid { get; set; }
		public int BillToReceivableAccountOid { get; set; }
		public int EntityStaffOid { get; set; }
		public int AccountStaffOid { get; set; }
		public int RegionOid { get; set; }
		public int DepartmentOid { get; set; }
		public int PreferredPayableAccountOid { get; set; }
		public int ReceivableContractGroupOid { get; set; }
		public int DiscountGroupOid { get; set; }
		public int StockCategoryOid { get; set; }
		public int StockGroupOid { get; set; }
		public int StockOid { get; set; }
		public int StartStockCodeOid { get; set; }
		public int EndStockCodeOid { get; set; }
		public int IndustryOid { get; set; }
		public int ChannelOid { get; set; }
		public int TradingChainOid { get; set; }
		public int GeneralLedgerAccountOid { get; set; }
		public bool SundryOnly { get; set; }
		public bool ExcludeSundry { get; set; }

		public void Init()
		{
			ReceivableReportQuery query = new ReceivableReportQuery();
			// The start and end stock codes are turned into code bounds by subqueries on Stock, so
			// the range compares codes, not Oids.
			query.Between("RI.InvoiceDate", this.InvoiceDateStart, this.InvoiceDateEnd)
				.And("RI.Branch = {0}", this.BranchOid)
				.And("RIL.GeneralLedgerAccount = {0}", this.GeneralLedgerAccountOid)
				.And("S.Code >= (SELECT Code FROM Stock WHERE Oid = {0})", this.StartStockCodeOid)
				.And("S.Code <= (SELECT Code FROM Stock WHERE Oid = {0})", this.EndStockCodeOid)
				.AndIf(this.SundryOnly, "RI.SalesOrder IS NULL")
				.AndIf(this.ExcludeSundry, "RI.SalesOrder IS NOT NULL")
				.InvoiceLineFilters(this.ReceivableAccountOid, this.BillToReceivableAccountOid, this.EntityStaffOid, this.AccountStaffOid,
					this.RegionOid, this.DepartmentOid, this.PreferredPayableAccountOid, this.ReceivableContractGroupOid, this.DiscountGroupOid,
					this.StockCategoryOid, this.StockGroupOid, this.StockOid, this.IndustryOid, this.ChannelOid, this.TradingChainOid, 0);
			// Example: EntityName with StockCode gives the order E.Description, A.Code, S.Code,
			// RI.Oid. The defaults give A.Code, RI.InvoiceDate, RI.Oid.
			string order = this.ReportOrder == enumReportOrder.EntityName ? "E.Description, A.Code" : "A.Code";
			order += this.ReportOrder2 == enumReportOrder2.StockCode ? ", S.Code" : ", RI.InvoiceDate";
			DataTable detail = query.Run(ReceivableReportQuery.InvoiceLineSelect, "ORDER BY " + order + ", RI.Oid");
			// The summary is built from the already sorted detail table. AccountCode and
			// EntityName are passed as its key columns, and quantity, excluding-tax, cost and
			// margin as the amounts.
			this.DataSource = !this.SummaryOnly ? detail : ReceivableReportQuery.Summarise(detail,
				new string[] { "AccountCode", "EntityName" }, new string[] { "Quantity", "ExcludingTaxAmount", "CostAmount", "MarginAmount" });
			this.DisplayName = "Customer Invoice Analysis";
		}
	}
}
