/*
 * Builds the exception list for one stock take. With NotEnteredExceptions set it lists bin rows
 * whose count is not entered, ordered by bin and the bin's sort order; otherwise it lists each
 * item's expected, counted and variance quantities. NotEnteredExceptions takes precedence over
 * VarianceExceptions.
 */
namespace Veldazo.Report
{
	/// <summary>
	/// The exceptions of a stock take: bins whose count is not entered yet, and/or items whose
	/// counted quantity differs from what was expected.
	/// </summary>
	public class StockTakeExceptionsReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int StockTakeOid;
		public bool NotEnteredExceptions;
		public bool VarianceExceptions;

		public void Init()
		{
			StockReportQuery query = new StockReportQuery().And("StockBranch.StockTake = {0}", this.StockTakeOid);
			if (this.NotEnteredExceptions)
			{
				this.DataSource = query.And("StockBranchBinLocation.StockTakeQuantityEntered = 0")
					.Run("SELECT BinLocation.Code AS BinLocation, StockBranchBinLocation.SortOrder, Stock.Code AS StockCode, Stock.FullDescription AS Description,"
						+ " StockBranch.StockTakeExpectedQuantity FROM StockBranchBinLocation JOIN StockBranch ON StockBranch.Oid = StockBranchBinLocation.StockBranch"
						+ " JOIN Stock ON Stock.Oid = StockBranch.Stock LEFT JOIN BinLocation ON BinLocation.Oid = StockBranchBinLocation.BinLocation",
						"ORDER BY BinLocation.Code, StockBranchBinLocation.SortOrder, Stock.Code");
				this.DisplayName = "Stock Take Not Entered Exceptions";
			}
			else
			{
				// Sums StockTakeQuantity over all the item's bins: bins of 4 and 5 against 10
				// expected give 9 counted and a variance of -1. A missing expected quantity counts
				// as 0.
				string counted = "(SELECT ISNULL(SUM(StockTakeQuantity), 0) FROM StockBranchBinLocation WHERE StockBranchBinLocation.StockBranch = StockBranch.Oid)";
				// VarianceExceptions is the flag that selects the condition keeping only items
				// whose count differs.
				this.DataSource = query.And(this.VarianceExceptions, counted + " <> ISNULL(StockBranch.StockTakeExpectedQuantity, 0)")
					.Run("SELECT Stock.Code AS StockCode, Stock.FullDescription AS Description, StockBranch.StockTakeExpectedQuantity AS Expected, "
						+ counted + " AS Counted, " + counted + " - ISNULL(StockBranch.StockTakeExpectedQuantity, 0) AS Variance"
						+ " FROM StockBranch JOIN Stock ON Stock.Oid = StockBranch.Stock", "ORDER BY Stock.Code");
				this.DisplayName = "Stock Take Variance Exceptions";
			}
		}
	}
}
