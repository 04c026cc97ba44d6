/*
 * Analyses supplier invoice lines. NewQuery sets the filters this class shares with
 * PayableInvoiceContractVarianceReport, and Init adds the account, stock and line filters from its
 * own fields. It then runs a select over the shared From joins, either grouped by the first order
 * column or as detail lines sorted by the first order, the optional second order and the line's
 * Oid. Amount and From are constants, so both reports value lines and join tables the same way.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The lines of suppliers' invoices and credits in a date range with their stock, cost and
	/// supplier, filtered by supplier, branches, staff, stock and the supplier's customer groupings,
	/// in the order chosen; summarised, totals by the first order.
	/// </summary>
	public class PayableInvoiceAnalysisReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder
		{
			SupplierCode = 0,
			InvoiceDate = 1,
			StockCode = 2,
			StockGroup = 3,
			DiscountGroup = 4,
			Branch = 5,
			GeneralLedgerAccount = 6,
			StockCostingDetail = 7
		}

		public enum enumReportOrder2
		{
			None = 0,
			InvoiceDate = 1,
			StockCode = 2,
			SupplierCode = 3
		}

		/// <summary>
		/// The default first order, StockCostingDetail, has no case of its own in OrderColumn, so
		/// it sorts by stock code.
		/// </summary>
		public enumReportOrder ReportOrder = enumReportOrder.StockCostingDetail;
		public enumReportOrder2 ReportOrder2 = enumReportOrder2.StockCode;
		public DateTime InvoiceDateStart;
		public DateTime InvoiceDateEnd;
		public bool SummaryOnly;
		public int InvoiceBranchOid;
		public int AccountBranchOid;
		public int PayableAccountOid;
		public int PurchaseOrderStaffOid;
		public int RegionOid;
		public int DepartmentOid;
		public int PreferredPayableAccountOid;
		public int DiscountGroupOid;
		public int StockCategoryOid;
		public int StockGroupOid;
		public int StockOid;
		public int StartStockCodeOid;
		public int EndStockCodeOid;
		public int IndustryOid;
		public int ChannelOid;
		public int TradingChainOid;
		public int GeneralLedgerAccountOid;
		public int InvoiceStaffOid;
		public bool InvoiceLinesOnly;
		public bool IsCreditLine;
		public bool SundryOnly;
		public int SecondaryStockGroupOid;
		public int SecondaryDiscountGroupOid;
		public bool IsLinkedToTALDAZA;
		public enumStockControlSelection StockControlSelection = enumStockControlSelection.NoneSelected;
		public enumStockPolicySelection StockPolicySelection = enumStockPolicySelection.All;
		public enumStockKeyProductIndicatorSelection KeyProductIndicatorSelection = enumStockKeyProductIndicatorSelection.NoneSelected;
		public enumStockLifeCycleSelection LifeCycleSelection = enumStockLifeCycleSelection.All;
		public enumStockPurchaseControlSelection PurchaseControlSelection = enumStockPurchaseControlSelection.All;
		public int StockListOid;
		public int EntityGroupOid;
		public bool IsMiscStock;
		public bool IgnoreCreditRequests;
		public string SupplierContractRef = "";
		public bool IgnoreSundry;

		/// <summary>
		/// The excluding-tax value of a line: quantity times price less its discount percent,
		/// rounded to two places, with a missing discount counted as none. For example, 4 at 12.50
		/// with 20% off gives 40.00.
		/// </summary>
		protected const string Amount = "ROUND(PayableInvoiceLine.Quantity * PayableInvoiceLine.Price * (100 - COALESCE(PayableInvoiceLine.DiscountPercent, 0)) / 100, 2)";

		/// <summary>
		/// The lines of the invoices with what the filters need joined: the invoice and its
		/// transaction, the supplier, stock with its group and category, the purchase order line and
		/// order, and the general ledger account.
		/// </summary>
		protected const string From = " FROM PayableInvoiceLine INNER JOIN PayableInvoice ON PayableInvoice.Oid = PayableInvoiceLine.PayableInvoice"
			+ " LEFT JOIN AccountTransaction ON AccountTransaction.Oid = PayableInvoice.AccountTransaction"
			+ " LEFT JOIN [User] InvoiceUser ON InvoiceUser.Oid = AccountTransaction.EnteredUser"
			+ " INNER JOIN Account ON Account.Oid = PayableInvoice.PayableAccount LEFT JOIN Entity ON Entity.Oid = Account.MainEntity"
			+ " LEFT JOIN Branch ON Branch.Oid = COALESCE(PayableInvoiceLine.OverrideBranch, PayableInvoice.Branch)"
			+ " LEFT JOIN Stock ON Stock.Oid = PayableInvoiceLine.Stock" + PayableService.StockGroupJoins
			+ " LEFT JOIN DiscountGroup ON DiscountGroup.Oid = " + PayableService.StockDiscountGroup
			+ " LEFT JOIN PurchaseOrderLine ON PurchaseOrderLine.Oid = PayableInvoiceLine.PurchaseOrderLine"
			+ " LEFT JOIN PurchaseOrder ON PurchaseOrder.Oid = PurchaseOrderLine.PurchaseOrder"
			+ " LEFT JOIN GeneralLedgerAccount ON GeneralLedgerAccount.Oid = PayableInvoiceLine.GeneralLedgerAccount";

		/// <summary>
		/// The filters this report and the contract variance report share.
		/// </summary>
		internal PayableReportQuery NewQuery(DateTime start, DateTime end, int branchOid)
		{
			// The dates and branch come in as arguments because the two reports hold them in
			// different fields. The other filters read this object's fields.
			PayableReportQuery query = new PayableReportQuery();
			query.AddDateRange("PayableInvoice.InvoiceDate", start, end);
			// The line's override branch wins over the invoice's branch. From joins Branch on the
			// same expression, so the filter matches the branch that prints.
			query.Add("COALESCE(PayableInvoiceLine.OverrideBranch, PayableInvoice.Branch) = {0}", branchOid);
			query.Add("PayableInvoice.PayableAccount = {0}", this.PayableAccountOid);
			query.Add("PurchaseOrder.Staff = {0}", this.PurchaseOrderStaffOid);
			query.Add("InvoiceUser.Staff = {0}", this.InvoiceStaffOid);
			// Uses the same PayableService expression that From joins DiscountGroup on, so the
			// filter and the printed discount group agree.
			query.Add(PayableService.StockDiscountGroup + " = {0}", this.DiscountGroupOid);
			query.Add("StockGroup.StockCategory = {0}", this.StockCategoryOid);
			query.Add("Stock.StockGroup = {0}", this.StockGroupOid);
			query.Add("PayableInvoiceLine.Stock = {0}", this.StockOid);
			return query;
		}

		/// <summary>
		/// Maps an order to the column it sorts or groups by. StockCode and StockCostingDetail both
		/// fall to the default, Stock.Code.
		/// </summary>
		private string OrderColumn(enumReportOrder order)
		{
			switch (order)
			{
				case enumReportOrder.SupplierCode:
					return "Account.Code";
				case enumReportOrder.InvoiceDate:
					return "PayableInvoice.InvoiceDate";
				case enumReportOrder.StockGroup:
					return "StockGroup.Code";
				case enumReportOrder.DiscountGroup:
					return "DiscountGroup.Code";
				case enumReportOrder.Branch:
					return "Branch.Code";
				case enumReportOrder.GeneralLedgerAccount:
					return "GeneralLedgerAccount.Code";
				default:
					return "Stock.Code";
			}
		}

		/// <summary>
		/// Virtual so that the contract variance report can replace the whole selection while still
		/// reusing NewQuery and From.
		/// </summary>
		public virtual void Init()
		{
			PayableReportQuery query = this.NewQuery(this.InvoiceDateStart, this.InvoiceDateEnd, this.InvoiceBranchOid);
			query.Add("Account.Branch = {0}", this.AccountBranchOid);
			query.Add("Account.Region = {0}", this.RegionOid);
			// The line's override department wins over the account's department.
			query.Add("COALESCE(PayableInvoiceLine.OverrideDepartment, Account.Department) = {0}", this.DepartmentOid);
			query.Add("Stock.PreferredPayableAccount = {0}", this.PreferredPayableAccountOid);
			// The range is compared by code, with each end read from the chosen stock item. It
			// therefore covers every item whose code sorts between the two.
			query.Add("Stock.Code >= (SELECT Code FROM Stock StartStock WHERE StartStock.Oid = {0})", this.StartStockCodeOid);
			query.Add("Stock.Code <= (SELECT Code FROM Stock EndStock WHERE EndStock.Oid = {0})", this.EndStockCodeOid);
			query.Add("Account.Industry = {0}", this.IndustryOid);
			query.Add("Account.Channel = {0}", this.ChannelOid);
			query.Add("Account.TradingChain = {0}", this.TradingChainOid);
			query.Add("PayableInvoiceLine.GeneralLedgerAccount = {0}", this.GeneralLedgerAccountOid);
			query.AddWhen(this.InvoiceLinesOnly, "PayableInvoiceLine.Quantity > 0");
			query.AddWhen(this.IsCreditLine, "PayableInvoiceLine.Quantity < 0");
			// IgnoreCreditRequests still keeps lines of zero quantity, which InvoiceLinesOnly
			// drops.
			query.AddWhen(this.IgnoreCreditRequests, "PayableInvoiceLine.Quantity >= 0");
			// A sundry line is one no purchase order line stands behind.
			query.AddWhen(this.SundryOnly, "PayableInvoiceLine.PurchaseOrderLine IS NULL OR PayableInvoiceLine.PurchaseOrderLine = 0");
			query.AddWhen(this.IgnoreSundry, "PayableInvoiceLine.PurchaseOrderLine IS NOT NULL AND PayableInvoiceLine.PurchaseOrderLine <> 0");
			query.Add("Stock.SecondaryStockGroup = {0}", this.SecondaryStockGroupOid);
			query.Add("Stock.SecondaryDiscountGroup = {0}", this.SecondaryDiscountGroupOid);
			query.AddWhen(this.IsLinkedToTALDAZA, "Stock.IsLinkedToGarleRixFile = 1");
			// Each selection becomes a condition, written in as its number, only when it is zero
			// or more.
			query.AddWhen(this.StockControlSelection >= 0, "Stock.StockControl = " + (int)this.StockControlSelection);
			query.AddWhen(this.StockPolicySelection >= 0, "Stock.StockPolicy = " + (int)this.StockPolicySelection);
			query.AddWhen(this.KeyProductIndicatorSelection >= 0, "Stock.KeyProductIndicator = " + (int)this.KeyProductIndicatorSelection);
			query.AddWhen(this.LifeCycleSelection >= 0, "Stock.LifeCycle = " + (int)this.LifeCycleSelection);
			query.AddWhen(this.PurchaseControlSelection >= 0, "Stock.PurchaseControl = " + (int)this.PurchaseControlSelection);
			query.Add("PayableInvoiceLine.Stock IN (SELECT Stock FROM StockListItem WHERE StockList = {0})", this.StockListOid);
			// Keeps suppliers whose main entity belongs to the chosen entity group.
			query.Add("Account.MainEntity IN (SELECT Entities FROM EntityGroupEntityGroups_EntityEntities WHERE EntityGroups = {0})", this.EntityGroupOid);
			query.AddWhen(this.IsMiscStock, "Stock.IsMiscStock = 1");
			// The contract reference is matched as a prefix against either the order line or the
			// order. The one value fills both placeholders.
			query.Add("(PurchaseOrderLine.SupplierContractRef LIKE {0} OR PurchaseOrder.SupplierContractRef LIKE {0})",
				string.IsNullOrEmpty(this.SupplierContractRef) ? "" : this.SupplierContractRef + "%");

			string first = this.OrderColumn(this.ReportOrder);
			DataTable table;
			if (this.SummaryOnly)
			{
				// Each summary row carries the first order column as GroupedBy, with a line count
				// and the summed quantity and value. The second order plays no part here.
				table = query.Run("SELECT " + first + " AS GroupedBy, COUNT(*) AS Lines, SUM(PayableInvoiceLine.Quantity) AS Quantity, SUM(" + Amount + ") AS ExcludingTaxAmount" + From,
					"GROUP BY " + first + " ORDER BY " + first);
			}
			else
			{
				// Each second order is written with its leading comma, so None adds nothing to the
				// ORDER BY.
				string second = this.ReportOrder2 == enumReportOrder2.InvoiceDate ? ", PayableInvoice.InvoiceDate"
					: this.ReportOrder2 == enumReportOrder2.StockCode ? ", Stock.Code"
					: this.ReportOrder2 == enumReportOrder2.SupplierCode ? ", Account.Code" : "";
				// The line's own description wins over the stock's. The line Oid ends the ORDER
				// BY, so lines that tie on the chosen orders keep a stable order.
				table = query.Run("SELECT Account.Code AS SupplierCode, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS Supplier,"
					+ " PayableInvoice.SupplierInvoiceNo, PayableInvoice.InvoiceDate, Branch.Code AS BranchCode, Stock.Code AS StockCode,"
					+ " COALESCE(PayableInvoiceLine.Description, Stock.FullDescription) AS Description, StockGroup.Code AS StockGroupCode,"
					+ " DiscountGroup.Code AS DiscountGroupCode, GeneralLedgerAccount.Code AS GeneralLedgerAccountCode, PurchaseOrder.Code AS PurchaseOrderCode,"
					+ " PayableInvoiceLine.Quantity, PayableInvoiceLine.Price, PayableInvoiceLine.DiscountPercent, " + Amount + " AS ExcludingTaxAmount,"
					+ " Stock.StandardCostPrice" + From,
					"ORDER BY " + first + second + ", PayableInvoiceLine.Oid");
			}
			this.DataSource = table;
			this.DisplayName = "Payable Invoice Analysis" + (this.SummaryOnly ? " (Summary)" : "");
		}
	}
}
