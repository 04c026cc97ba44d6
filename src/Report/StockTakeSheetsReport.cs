namespace Veldazo.Report
{
	/// <summary>
	/// The count sheets of a stock take: each bin's items in shelf order with a blank to write the
	/// count in. The wildcard field is shown as asterisks, so counters cannot copy it (a blind
	/// count); with page break on, each bin starts on a new sheet (a Bin column change).
	/// </summary>
	public class StockTakeSheetsReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumWildcardField
		{
			None = 0,
			ExpectedQuantity = 1
		}

		public int StockTakeOid;
		public bool PageBreakOnBinLocation;
		public enumWildcardField WildcardField;

		public void Init()
		{
			string expected = this.WildcardField == enumWildcardField.ExpectedQuantity ? "'*****'" : "CONVERT(varchar(20), StockBranch.StockTakeExpectedQuantity)";
			this.DataSource = new StockReportQuery()
				.And("StockBranch.StockTake = {0}", this.StockTakeOid)
				.Run("SELECT BinLocation.Code AS BinLocation, StockBranchBinLocation.SortOrder, Stock.Code AS StockCode, Stock.FullDescription AS Description,"
					+ " Stock.UnitDescription, " + expected + " AS Expected, '' AS Counted FROM StockBranchBinLocation"
					+ " JOIN StockBranch ON StockBranch.Oid = StockBranchBinLocation.StockBranch JOIN Stock ON Stock.Oid = StockBranch.Stock"
					+ " LEFT JOIN BinLocation ON BinLocation.Oid = StockBranchBinLocation.BinLocation",
					"ORDER BY BinLocation.Code, StockBranchBinLocation.SortOrder, Stock.Code");
			this.DisplayName = "Stock Take Sheets" + (this.PageBreakOnBinLocation ? " (a page per bin)" : "");
		}
	}
}
