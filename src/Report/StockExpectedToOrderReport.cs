namespace Veldazo.Report
{
	/// <summary>
	/// What a branch is expected to order: items whose should-order quantity (from the end of day
	/// reorder check) is at least the minimum, or, with "below reorder level", every item whose on
	/// hand and on order are at or below its reorder level; by supplier, bins, stock list.
	/// </summary>
	public class StockExpectedToOrderReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int BranchOid;
		public int PayableAccountOid;
		public int BinLocationStartOid;
		public int BinLocationEndOid;
		public int StockListOid;
		public decimal MinimumQuantity;
		public bool BelowReorderLevel;

		public void Init()
		{
			string binRange = "StockBranch.Oid IN (SELECT StockBranch FROM StockBranchBinLocation JOIN BinLocation ON BinLocation.Oid = StockBranchBinLocation.BinLocation"
				+ " WHERE BinLocation.Code {0} (SELECT Code FROM BinLocation WHERE Oid = {1}))";
			StockReportQuery query = new StockReportQuery()
				.And("StockBranch.Branch = {0}", this.BranchOid)
				.And("Stock.PreferredPayableAccount = {0}", this.PayableAccountOid)
				.And(string.Format(binRange, ">=", "{0}"), this.BinLocationStartOid)
				.And(string.Format(binRange, "<=", "{0}"), this.BinLocationEndOid)
				.And("Stock.Oid IN (SELECT Stock FROM StockListItem WHERE StockList = {0})", this.StockListOid)
				.And("ISNULL(StockBranch.ShouldOrderQuantity, 0) >= {0}", this.MinimumQuantity);
			if (this.BelowReorderLevel)
			{
				query.And("ISNULL(StockBranch.OnHand, 0) + ISNULL(StockBranch.OnOrderQuantity, 0) <= ISNULL(StockBranch.ReorderLevel, 0)");
			}
			else
			{
				query.And("ISNULL(StockBranch.ShouldOrderQuantity, 0) > 0");
			}
			this.DataSource = query.Run("SELECT Branch.Code AS Branch, Account.Code AS Supplier, Stock.Code AS StockCode, Stock.FullDescription AS Description,"
				+ " StockBranch.OnHand, StockBranch.OnOrderQuantity, StockBranch.ReorderLevel, StockBranch.ReorderQuantity, StockBranch.MaximumQuantity,"
				+ " StockBranch.ShouldOrderQuantity FROM StockBranch JOIN Stock ON Stock.Oid = StockBranch.Stock LEFT JOIN Branch ON Branch.Oid = StockBranch.Branch"
				+ " LEFT JOIN Account ON Account.Oid = Stock.PreferredPayableAccount", "ORDER BY Branch.Code, Account.Code, Stock.Code");
			this.DisplayName = "Stock Expected To Order";
		}
	}
}
