/*
 * Builds one invoice line query through ReceivableReportQuery. Init chains the date range, the
 * single-value filters, the flag filters and the shared InvoiceLineFilters, then runs
 * InvoiceLineSelect in the chosen order. The detail is bound as it is, or handed to Summarise to
 * be totalled by the column that matches the first order.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Invoice lines between two dates, filtered by account, stock and invoice details, in detail or
	/// summed by the chosen order.
	/// </summary>
	public class InvoiceAnalysisReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder { Entity = 0, AccountCode = 1, StockCode = 2, InvoiceDate = 3 }
		/// <summary>
		/// The second order is appended after the first in the detail query, and the summary
		/// ignores it.
		/// </summary>
		public enum enumReportOrder2 { None = 0, StockCode = 1, InvoiceDate = 2 }

		public enumReportOrder ReportOrder { get; set; }
		public enumReportOrder2 ReportOrder2 { get; set; }
		public DateTime InvoiceDateStart { get; set; }
		public DateTime InvoiceDateEnd { get; set; }
		public bool SummaryOnly { get; set; }
		public int InvoiceBranchOid { get; set; }
		public int AccountBranchOid { get; set; }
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
		public int InvoiceStaffOid { get; set; }
		public bool InvoiceOnly { get; set; }
		public bool CreditOnly { get; set; }
		public bool SundryOnly { get; set; }
		public bool ExcludeSundry { get; set; }
		public int SecondaryStockGroupOid { get; set; }
		public int SecondaryDiscountGroupOid { get; set; }
		/// <summary>
		/// When set, only stock with S.IsLinkedToGarleRixFile = 1 is kept.
		/// </summary>
		public bool IsLinkedToTALDAZA { get; set; }
		/// <summary>
		/// For these five selections a negative value adds no filter. Any other value is written
		/// into the SQL text as a number and compared with the stock field.
		/// </summary>
		public enumStockControlSelection StockControlSelection { get; set; }
		public enumStockPolicySelection StockPolicySelection { get; set; }
		public enumStockKeyProductIndicatorSelection KeyProductIndicatorSelection { get; set; }
		public enumStockLifeCycleSelection LifeCycleSelection { get; set; }
		public enumStockPurchaseControlSelection PurchaseControlSelection { get; set; }
		public string PricingReference { get; set; }
		public int StockListOid { get; set; }
		public int EntityGroupOid { get; set; }
		public bool UseCurrentStockDescription { get; set; }

		public void Init()
		{
			ReceivableReportQuery query = new ReceivableReportQuery();
			// The stock code bounds look up the chosen items' codes through subselects, so the
			// range is by code and includes both ends. PricingReference gets a trailing %, which
			// makes LIKE a prefix match: AB matches AB12. InvoiceOnly and CreditOnly test the
			// line's sign, so setting both leaves no rows, as does SundryOnly with ExcludeSundry.
			query.Between("RI.InvoiceDate", this.InvoiceDateStart, this.InvoiceDateEnd)
				.And("RI.Branch = {0}", this.InvoiceBranchOid)
				.And("A.Branch = {0}", this.AccountBranchOid)
				.And("RI.Staff = {0}", this.InvoiceStaffOid)
				.And("RIL.GeneralLedgerAccount = {0}", this.GeneralLedgerAccountOid)
				.And("S.SecondaryStockGroup = {0}", this.SecondaryStockGroupOid)
				.And("S.SecondaryDiscountGroup = {0}", this.SecondaryDiscountGroupOid)
				.And("S.Code >= (SELECT Code FROM Stock WHERE Oid = {0})", this.StartStockCodeOid)
				.And("S.Code <= (SELECT Code FROM Stock WHERE Oid = {0})", this.EndStockCodeOid)
				.And("RIL.PricingReference LIKE {0}", string.IsNullOrEmpty(this.PricingReference) ? "" : this.PricingReference + "%")
				.And("A.MainEntity IN (SELECT Entities FROM EntityGroupEntityGroups_EntityEntities WHERE EntityGroups = {0})", this.EntityGroupOid)
				.AndIf((int)this.StockControlSelection >= 0, "S.StockControl = " + (int)this.StockControlSelection)
				.AndIf((int)this.StockPolicySelection >= 0, "S.StockPolicy = " + (int)this.StockPolicySelection)
				.AndIf((int)this.KeyProductIndicatorSelection >= 0, "S.KeyProductIndicator = " + (int)this.KeyProductIndicatorSelection)
				.AndIf((int)this.LifeCycleSelection >= 0, "S.LifeCycle = " + (int)this.LifeCycleSelection)
				.AndIf((int)this.PurchaseControlSelection >= 0, "S.PurchaseControl = " + (int)this.PurchaseControlSelection)
				.AndIf(this.IsLinkedToTALDAZA, "S.IsLinkedToGarleRixFile = 1")
				.AndIf(this.InvoiceOnly, "RIL.ExcludingTaxAmount >= 0")
				.AndIf(this.CreditOnly, "RIL.ExcludingTaxAmount < 0")
				.AndIf(this.SundryOnly, "RI.SalesOrder IS NULL")
				.AndIf(this.ExcludeSundry, "RI.SalesOrder IS NOT NULL")
				.InvoiceLineFilters(this.ReceivableAccountOid, this.BillToReceivableAccountOid, this.EntityStaffOid, this.AccountStaffOid,
					this.RegionOid, this.DepartmentOid, this.PreferredPayableAccountOid, this.ReceivableContractGroupOid, this.DiscountGroupOid,
					this.StockCategoryOid, this.StockGroupOid, this.StockOid, this.IndustryOid, this.ChannelOid, this.TradingChainOid, this.StockListOid);
			// Entity is the fallback and orders by E.Description.
			string order = this.ReportOrder == enumReportOrder.AccountCode ? "A.Code" : this.ReportOrder == enumReportOrder.StockCode ? "S.Code"
				: this.ReportOrder == enumReportOrder.InvoiceDate ? "RI.InvoiceDate" : "E.Description";
			// RI.Oid is the last key, so lines of one invoice stay together when the earlier keys
			// tie.
			string order2 = this.ReportOrder2 == enumReportOrder2.StockCode ? ", S.Code" : this.ReportOrder2 == enumReportOrder2.InvoiceDate ? ", RI.InvoiceDate" : "";
			// Replace changes every RIL.Description in the shared select text. The stock's current
			// full description is shown, and the line's own only when the stock has none.
			string select = !this.UseCurrentStockDescription ? ReceivableReportQuery.InvoiceLineSelect
				: ReceivableReportQuery.InvoiceLineSelect.Replace("RIL.Description", "ISNULL(S.FullDescription, RIL.Description) AS Description");
			DataTable detail = query.Run(select, "ORDER BY " + order + order2 + ", RI.Oid");
			// The group column named here must match the alias InvoiceLineSelect gives for the
			// chosen order. Quantity, ExcludingTaxAmount, CostAmount and MarginAmount are totalled
			// per group.
			this.DataSource = !this.SummaryOnly ? detail : ReceivableReportQuery.Summarise(detail,
				new string[] { this.ReportOrder == enumReportOrder.AccountCode ? "AccountCode" : this.ReportOrder == enumReportOrder.StockCode ? "StockCode"
					: this.ReportOrder == enumReportOrder.InvoiceDate ? "InvoiceDate" : "EntityName" },
				new string[] { "Quantity", "ExcludingTaxAmount", "CostAmount", "MarginAmount" });
			this.DisplayName = "Invoice Analysis";
		}
	}
}
