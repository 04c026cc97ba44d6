/*
 * Finds stock items at a branch whose current average cost differs from a comparison cost by at
 * least a given percentage drop or rise. The comparison can be another branch's highest positive
 * average cost, the last received-in cost, or the standard cost. The comparison and the percent
 * change are built as SQL expressions and reused both in the conditions and in the select list.
 */
namespace Veldazo.Report
{
	/// <summary>
	/// Items whose average cost at the branch has dropped or risen beyond the percentages given
	/// against what it is compared with: another branch's average cost, the last received-in
	/// cost, or the standard cost.
	/// </summary>
	public class StockAverageCostExceptionReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumCompareAgainst
		{
			AnyOtherBranch = 0,
			LastReceivedInCost = 1,
			StandardCost = 2
		}

		public enum enumReportOrder
		{
			StockCodeBrandDescription = 0,
			PercentChange = 1
		}

		public int BranchOid;
		public enumCompareAgainst CompareAgainst;
		public decimal PctDrop;
		public decimal PctIncrease;
		public enumReportOrder ReportOrder;

		public void Init()
		{
			// The other-branch comparison takes the highest positive average cost of the same item
			// at any other branch, or null when there is none.
			string compare = this.CompareAgainst == enumCompareAgainst.LastReceivedInCost ? "Stock.LastReceivedInCostPrice"
				: this.CompareAgainst == enumCompareAgainst.StandardCost ? "Stock.StandardCostPrice"
				: "(SELECT MAX(Other.CurrentAverageCost) FROM StockBranch Other WHERE Other.Stock = StockBranch.Stock AND Other.Branch <> StockBranch.Branch AND Other.CurrentAverageCost > 0)";
			// The percent change is (current − compared) × 100 / compared. For example, a current
			// cost of 120 against 100 gives 20.
			string change = "(StockBranch.CurrentAverageCost - " + compare + ") * 100 / " + compare;
			StockReportQuery query = new StockReportQuery()
				.And("StockBranch.Branch = {0}", this.BranchOid)
				.And("ISNULL(" + compare + ", 0) > 0");
			// The drop is negated so a PctDrop of 15 lists changes of −15 or lower.
			string drop = query.Value(-this.PctDrop);
			string rise = query.Value(this.PctIncrease);
			// Each side only applies when its limit is non-zero: a zero drop or rise turns that
			// side off. With both at zero, no item matches.
			query.And("((" + drop + " < 0 AND " + change + " <= " + drop + ") OR (" + rise + " > 0 AND " + change + " >= " + rise + "))");
			this.DataSource = query.Run("SELECT Branch.Code AS Branch, Stock.Code AS StockCode, Stock.Brand, Stock.DescriptionLineOne AS Description,"
				+ " StockBranch.OnHand, StockBranch.CurrentAverageCost, " + compare + " AS ComparedCost, " + change + " AS PercentChange"
				+ " FROM StockBranch JOIN Stock ON Stock.Oid = StockBranch.Stock LEFT JOIN Branch ON Branch.Oid = StockBranch.Branch",
				this.ReportOrder == enumReportOrder.PercentChange ? "ORDER BY PercentChange" : "ORDER BY Stock.Code, Stock.Brand, Stock.DescriptionLineOne");
			this.DisplayName = "Stock Average Cost Exceptions";
		}
	}
}
