namespace Veldazo.Report
{
	/// <summary>
	/// What a stock take does to the value of stock: each item's expected and counted quantity
	/// and the variance valued at average cost, or summed by stock group; with exceptions on, only
	/// items whose variance has a value.
	/// </summary>
	public class StockTakeValuationAnalysisReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int StockTakeOid;
		public bool SummaryOnly;
		public bool ValuationExceptions;

		public void Init()
		{
			string counted = "(SELECT ISNULL(SUM(StockTakeQuantity), 0) FROM StockBranchBinLocation WHERE StockBranchBinLocation.StockBranch = StockBranch.Oid)";
			string variance = "(" + counted + " - ISNULL(StockBranch.StockTakeExpectedQuantity, 0))";
			string from = " FROM StockBranch JOIN Stock ON Stock.Oid = StockBranch.Stock LEFT JOIN StockGroup ON StockGroup.Oid = Stock.StockGroup";
			StockReportQuery query = new StockReportQuery()
				.And("StockBranch.StockTake = {0}", this.StockTakeOid)
				.And(this.ValuationExceptions, variance + " * ISNULL(StockBranch.CurrentAverageCost, 0) <> 0");
			if (this.SummaryOnly)
			{
				this.DataSource = query.Run("SELECT StockGroup.Code AS StockGroup, COUNT(*) AS Items,"
					+ " SUM(ISNULL(StockBranch.StockTakeExpectedQuantity, 0) * ISNULL(StockBranch.CurrentAverageCost, 0)) AS ExpectedValue,"
					+ " SUM(" + counted + " * ISNULL(StockBranch.CurrentAverageCost, 0)) AS CountedValue,"
					+ " SUM(" + variance + " * ISNULL(StockBranch.CurrentAverageCost, 0)) AS VarianceValue" + from,
					"GROUP BY StockGroup.Code ORDER BY StockGroup.Code");
			}
			else
			{
				this.DataSource = query.Run("SELECT StockGroup.Code AS StockGroup, Stock.Code AS StockCode, Stock.FullDescription AS Description,"
					+ " StockBranch.StockTakeExpectedQuantity AS Expected, " + counted + " AS Counted, " + variance + " AS Variance, StockBranch.CurrentAverageCost,"
					+ " " + variance + " * ISNULL(StockBranch.CurrentAverageCost, 0) AS VarianceValue" + from, "ORDER BY StockGroup.Code, Stock.Code");
			}
			this.DisplayName = "Stock Take Valuation Analysis" + (this.SummaryOnly ? " Summary" : "") + (this.ValuationExceptions ? " Exceptions" : "");
		}
	}
}
