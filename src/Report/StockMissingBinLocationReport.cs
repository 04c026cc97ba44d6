/*
 * Lists stock a branch holds but has no bin for: Init keeps StockBranch rows of the branch with a
 * non-zero OnHand (negative included) and no StockBranchBinLocation row, then returns either a row
 * per item or a count and value per stock group.
 */
namespace Veldazo.Report
{
	/// <summary>
	/// Stock a branch holds (on hand other than zero) that has no bin there: each item, or with
	/// detail off, how many such items each stock group has.
	/// </summary>
	public class StockMissingBinLocationReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder
		{
			StockCode = 0,
			Description = 1,
			StockGroup = 2
		}

		public int BranchOid;
		public enumReportOrder ReportOrder;
		public bool DetailOnly;

		public void Init()
		{
			StockReportQuery query = new StockReportQuery()
				.And("StockBranch.Branch = {0}", this.BranchOid)
				.And("ISNULL(StockBranch.OnHand, 0) <> 0")
				.And("StockBranch.Oid NOT IN (SELECT StockBranch FROM StockBranchBinLocation)");
			// Shared FROM clause; the LEFT JOINs keep items whose group or branch row is missing.
			string from = " FROM StockBranch JOIN Stock ON Stock.Oid = StockBranch.Stock LEFT JOIN StockGroup ON StockGroup.Oid = Stock.StockGroup"
				+ " LEFT JOIN Branch ON Branch.Oid = StockBranch.Branch";
			// Detail rows always sort by branch first, then by the chosen order; the summary has
			// one row per branch and stock group, with COUNT(*) items and their summed value.
			if (this.DetailOnly)
			{
				string order = this.ReportOrder == enumReportOrder.Description ? "Stock.FullDescription" : this.ReportOrder == enumReportOrder.StockGroup ? "StockGroup.Code, Stock.Code" : "Stock.Code";
				this.DataSource = query.Run("SELECT Branch.Code AS Branch, StockGroup.Code AS StockGroup, Stock.Code AS StockCode, Stock.FullDescription AS Description,"
					+ " StockBranch.OnHand, StockBranch.OnHand * StockBranch.CurrentAverageCost AS Value" + from, "ORDER BY Branch.Code, " + order);
			}
			else
			{
				this.DataSource = query.Run("SELECT Branch.Code AS Branch, StockGroup.Code AS StockGroup, COUNT(*) AS Items,"
					+ " SUM(StockBranch.OnHand * StockBranch.CurrentAverageCost) AS Value" + from, "GROUP BY Branch.Code, StockGroup.Code ORDER BY Branch.Code, StockGroup.Code");
			}
			this.DisplayName = "Stock Missing Bin Locations";
		}
	}
}
