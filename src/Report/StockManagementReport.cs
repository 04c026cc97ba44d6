/*
 * Builds the stock management listing from the public filter fields, which must be set before Init
 * because they are read only there. Init turns each field into a condition on a StockReportQuery,
 * adds a months-of-cover filter and a sort, then runs one SELECT over StockBranch joined to Stock,
 * StockGroup and Branch and binds the rows as DataSource. Average sales and cover are SQL
 * expressions built once and reused in both the filters and the selected columns.
 */
using System;

namespace Veldazo.Report
{
	/// <summary>
	/// Stock at a branch (or every branch) for managing what is held: on hand, on order, reorder
	/// level, maximum, average monthly sales over the past six months and the months of cover
	/// they give ((on hand + on order) / average monthly sales), filtered as the screen chose.
	/// </summary>
	public class StockManagementReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// Chooses the ORDER BY in Init; Default, and any value not named there, sorts by branch,
		/// stock group and stock code.
		/// </summary>
		public enum enumReportOrder
		{
			Default = 0,
			StockCode = 1,
			Description = 2,
			MonthsOfCover = 3,
			Value = 4
		}

		public int BranchOid;
		public int StockOid;
		public int StockCategoryOid;
		public int StockGroupOid;
		public int DiscountGroupOid;
		public int PayableAccountOid;
		public int StockListOid;
		public int StartBinLocationOid;
		public int EndBinLocationOid;
		public bool OnOrderOnly;
		public bool StockAtAllBranches;
		public bool StockHasBinLocation;
		public bool BelowReorderLevel;
		public bool BelowStockBranchMaxQuantity;
		public bool AboveStockBranchMaxQuantity;
		public decimal OverStockMonths;
		public decimal UnderStockMonths;
		public decimal OverStockValue;
		public DateTime LastSoldDate;
		public enumStockLifeCycleSelection StockLifeCycleSelection = enumStockLifeCycleSelection.All;
		public enumStockPolicySelection StockPolicySelection = enumStockPolicySelection.All;
		public enumReportOrder ReportOrder;

		public void Init()
		{
			// First day of the month six months back: run on 15 March, it gives 1 September of the
			// year before, so StockBranchMonth rows with a month-end on or after that date count.
			DateTime since = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-6);
			StockReportQuery query = new StockReportQuery();
			// The sum is always divided by 6, however many months have rows: 120 invoiced gives 20
			// a month.
			string sales = "(SELECT ISNULL(SUM(InvoicedQuantity), 0) / 6 FROM StockBranchMonth WHERE StockBranchMonth.StockBranch = StockBranch.Oid AND GLMonthEndDate >= " + query.Value(since) + ")";
			// Cover is NULL when there are no sales, so nothing is divided by zero; a NULL cover
			// compares as unknown, so such items fail any cover condition. With 30 on hand, 10 on
			// order and 20 a month, cover is 2.
			string cover = "CASE WHEN " + sales + " > 0 THEN (ISNULL(StockBranch.OnHand, 0) + ISNULL(StockBranch.OnOrderQuantity, 0)) / " + sales + " ELSE NULL END";
			// {0} takes the comparison operator and {1} is filled with the literal {0}, leaving a
			// placeholder for the bin Oid passed to And. Codes compare as text against the chosen
			// bin's code, so an item passes when any of its bins is in range.
			string binRange = "StockBranch.Oid IN (SELECT StockBranch FROM StockBranchBinLocation JOIN BinLocation ON BinLocation.Oid = StockBranchBinLocation.BinLocation WHERE BinLocation.Code {0} (SELECT Code FROM BinLocation WHERE Oid = {1}))";
			// Each value filter goes to And with its field, and each fixed condition with the flag
			// that selects it; the last-sold condition keeps items never sold.
			query.And("StockBranch.Branch = {0}", this.BranchOid)
				.And("StockBranch.Stock = {0}", this.StockOid)
				.And("StockGroup.StockCategory = {0}", this.StockCategoryOid)
				.And("Stock.StockGroup = {0}", this.StockGroupOid)
				.And("Stock.OverrideDiscountGroup = {0}", this.DiscountGroupOid)
				.And("Stock.PreferredPayableAccount = {0}", this.PayableAccountOid)
				.And("Stock.Oid IN (SELECT Stock FROM StockListItem WHERE StockList = {0})", this.StockListOid)
				.And(string.Format(binRange, ">=", "{0}"), this.StartBinLocationOid)
				.And(string.Format(binRange, "<=", "{0}"), this.EndBinLocationOid)
				.And(this.OnOrderOnly, "ISNULL(StockBranch.OnOrderQuantity, 0) > 0")
				.And(this.StockHasBinLocation, "StockBranch.Oid IN (SELECT StockBranch FROM StockBranchBinLocation)")
				.And(this.StockAtAllBranches, "(SELECT COUNT(*) FROM StockBranch Other WHERE Other.Stock = Stock.Oid) >= (SELECT COUNT(*) FROM Branch WHERE Active = 1)")
				.And(this.BelowReorderLevel, "ISNULL(StockBranch.OnHand, 0) + ISNULL(StockBranch.OnOrderQuantity, 0) <= ISNULL(StockBranch.ReorderLevel, 0)")
				.And(this.BelowStockBranchMaxQuantity, "ISNULL(StockBranch.OnHand, 0) + ISNULL(StockBranch.OnOrderQuantity, 0) < ISNULL(StockBranch.MaximumQuantity, 0)")
				.And(this.AboveStockBranchMaxQuantity, "ISNULL(StockBranch.OnHand, 0) > ISNULL(StockBranch.MaximumQuantity, 0)")
				.And("ISNULL(StockBranch.OnHand, 0) * ISNULL(StockBranch.CurrentAverageCost, 0) > {0}", this.OverStockValue)
				.And("(Stock.LastSoldDate IS NULL OR Stock.LastSoldDate < {0})", this.LastSoldDate)
				.And(this.StockLifeCycleSelection != enumStockLifeCycleSelection.All, "Stock.LifeCycle = " + (int)this.StockLifeCycleSelection)
				.And(this.StockPolicySelection != enumStockPolicySelection.All, "Stock.StockPolicy = " + (int)this.StockPolicySelection);
			// With both limits, cover must lie outside the band (over the first or under the
			// second), so one OR condition is built; otherwise each limit goes to And on its own.
			if (this.OverStockMonths > 0 && this.UnderStockMonths > 0)
			{
				query.And("(" + cover + " > " + query.Value(this.OverStockMonths) + " OR " + cover + " < " + query.Value(this.UnderStockMonths) + ")");
			}
			else
			{
				query.And(cover + " > {0}", this.OverStockMonths);
				query.And(cover + " < {0}", this.UnderStockMonths);
			}
			// MonthsOfCover and Value are aliases of the SELECT below, sorted largest first.
			string order = this.ReportOrder == enumReportOrder.StockCode ? "Stock.Code" : this.ReportOrder == enumReportOrder.Description ? "Stock.FullDescription"
				: this.ReportOrder == enumReportOrder.MonthsOfCover ? "MonthsOfCover DESC" : this.ReportOrder == enumReportOrder.Value ? "Value DESC" : "Branch.Code, StockGroup.Code, Stock.Code";
			this.DataSource = query.Run("SELECT Branch.Code AS Branch, StockGroup.Code AS StockGroup, Stock.Code AS StockCode, Stock.FullDescription AS Description,"
				+ " StockBranch.OnHand, StockBranch.OnOrderQuantity, StockBranch.ReorderLevel, StockBranch.ReorderQuantity, StockBranch.MaximumQuantity,"
				+ " StockBranch.CurrentAverageCost, ISNULL(StockBranch.OnHand, 0) * ISNULL(StockBranch.CurrentAverageCost, 0) AS Value, " + sales + " AS AverageMonthlySales, "
				+ cover + " AS MonthsOfCover, Stock.LastSoldDate"
				+ " FROM StockBranch JOIN Stock ON Stock.Oid = StockBranch.Stock LEFT JOIN StockGroup ON StockGroup.Oid = Stock.StockGroup"
				+ " LEFT JOIN Branch ON Branch.Oid = StockBranch.Branch", "ORDER BY " + order);
			this.DisplayName = "Stock Management";
		}
	}
}
