/*
 * Lists stock items with selling price, cost and margin from one filtered query. The cost
 * expression chosen by IncludePowerbaseCost feeds the margin columns and, when asked, the order.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The stock items' selling price against their cost, with the margin, filtered by supplier,
	/// stock category, stock group, discount group and stock list.
	/// </summary>
	public class MarginSummaryReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder { SelectedReportOrder = 0, StockCode = 1, Margin = 2 }
		/// <summary>
		/// Descending appends DESC to the end of the order text. With the default order this
		/// reverses stock code within each group and leaves the group order ascending.
		/// </summary>
		public enum enumReportOrder2 { None = 0, Descending = 1 }

		public enumReportOrder ReportOrder { get; set; }
		public enumReportOrder2 ReportOrder2 { get; set; }
		public int PreferredPayableAccountOid { get; set; }
		public bool IsLinkedToGarleRixFile { get; set; }
		/// <summary>
		/// Setting both this and IsLinkedToGarleRixFile asks for 1 and 0 at once, which returns no
		/// rows.
		/// </summary>
		public bool IsNotLinkedToGarleRixFile { get; set; }
		public bool IncludePowerbaseCost { get; set; }
		public int StockCategoryOid { get; set; }
		public int StockGroupOid { get; set; }
		public int DiscountGroupOid { get; set; }
		public int StockListOid { get; set; }

		public void Init()
		{
			ReceivableReportQuery query = new ReceivableReportQuery();
			query.And("S.PreferredPayableAccount = {0}", this.PreferredPayableAccountOid)
				.And("SG.StockCategory = {0}", this.StockCategoryOid)
				.And("S.StockGroup = {0}", this.StockGroupOid)
				.And("COALESCE(S.OverrideDiscountGroup, SG.OverrideDiscountGroup) = {0}", this.DiscountGroupOid)
				.And("S.Oid IN (SELECT Stock FROM StockListItem WHERE StockList = {0})", this.StockListOid)
				.AndIf(this.IsLinkedToGarleRixFile, "S.IsLinkedToGarleRixFile = 1")
				.AndIf(this.IsNotLinkedToGarleRixFile, "S.IsLinkedToGarleRixFile = 0");
			// Without the flag, a zero or null last purchase cost falls back to standard cost: a
			// last cost of 0 and a standard cost of 12 gives 12.
			string cost = this.IncludePowerbaseCost ? "S.StandardCostPrice" : "ISNULL(NULLIF(S.LastPurchaseCostPrice, 0), S.StandardCostPrice)";
			// Margin percent is taken on the selling price, so 20 selling and 15 cost gives 25. A
			// zero selling price shows 0 instead of dividing by zero.
			string margin = "CASE WHEN S.SellingPrice = 0 THEN 0 ELSE (S.SellingPrice - " + cost + ") * 100 / S.SellingPrice END";
			string order = this.ReportOrder == enumReportOrder.Margin ? margin : this.ReportOrder == enumReportOrder.StockCode ? "S.Code" : "SG.Code, S.Code";
			this.DataSource = query.Run("SELECT SG.Code AS StockGroupCode, S.Code AS StockCode, S.FullDescription, S.SellingPrice, " + cost + " AS CostPrice, " +
				"S.SellingPrice - " + cost + " AS MarginAmount, " + margin + " AS MarginPercent " +
				"FROM Stock S LEFT OUTER JOIN StockGroup SG ON SG.Oid = S.StockGroup",
				"ORDER BY " + order + (this.ReportOrder2 == enumReportOrder2.Descending ? " DESC" : ""));
			this.DisplayName = "Margin Summary";
		}
	}
}
