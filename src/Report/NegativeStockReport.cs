/*
 * Lists stock branch records with negative on hand, optionally for one branch, valued at current
 * average cost.
 */
namespace Veldazo.Report
{
	/// <summary>
	/// Stock with negative on hand at a branch (or every branch), with its value at average cost.
	/// </summary>
	public class NegativeStockReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder
		{
			StockCode = 0,
			Description = 1,
			OnHand = 2
		}

		public int BranchOid;
		public enumReportOrder ReportOrder;

		public void Init()
		{
			// The chosen order applies within each branch, since branch code always sorts first.
			string order = this.ReportOrder == enumReportOrder.Description ? "Stock.FullDescription" : this.ReportOrder == enumReportOrder.OnHand ? "StockBranch.OnHand" : "Stock.Code";
			// Value is on hand times average cost, so it is negative too: -5 at 2.00 gives -10.00.
			this.DataSource = new StockReportQuery()
				.And("StockBranch.Branch = {0}", this.BranchOid)
				.And("StockBranch.OnHand < 0")
				.Run("SELECT Branch.Code AS Branch, Stock.Code AS StockCode, Stock.FullDescription AS Description, StockBranch.OnHand,"
					+ " StockBranch.CurrentAverageCost, StockBranch.OnHand * StockBranch.CurrentAverageCost AS Value"
					+ " FROM StockBranch JOIN Stock ON Stock.Oid = StockBranch.Stock LEFT JOIN Branch ON Branch.Oid = StockBranch.Branch",
					"ORDER BY Branch.Code, " + order);
			this.DisplayName = "Negative Stock";
		}
	}
}
