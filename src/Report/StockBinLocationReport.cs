namespace Veldazo.Report
{
	/// <summary>
	/// The stock in the bins (from one bin code to another) of a branch, in bin and shelf order,
	/// with what is on hand.
	/// </summary>
	public class StockBinLocationReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int BranchOid;
		public int StartBinLocationOid;
		public int EndBinLocationOid;

		public void Init()
		{
			this.DataSource = new StockReportQuery()
				.And("StockBranch.Branch = {0}", this.BranchOid)
				.And("BinLocation.Code >= (SELECT Code FROM BinLocation WHERE Oid = {0})", this.StartBinLocationOid)
				.And("BinLocation.Code <= (SELECT Code FROM BinLocation WHERE Oid = {0})", this.EndBinLocationOid)
				.Run("SELECT Branch.Code AS Branch, BinLocation.Code AS BinLocation, StockBranchBinLocation.SortOrder, Stock.Code AS StockCode,"
					+ " Stock.FullDescription AS Description, Stock.UnitDescription, StockBranch.OnHand FROM StockBranchBinLocation"
					+ " JOIN StockBranch ON StockBranch.Oid = StockBranchBinLocation.StockBranch JOIN Stock ON Stock.Oid = StockBranch.Stock"
					+ " JOIN BinLocation ON BinLocation.Oid = StockBranchBinLocation.BinLocation LEFT JOIN Branch ON Branch.Oid = StockBranch.Branch",
					"ORDER BY Branch.Code, BinLocation.Code, StockBranchBinLocation.SortOrder, Stock.Code");
			this.DisplayName = "Stock Bin Locations";
		}
	}
}
