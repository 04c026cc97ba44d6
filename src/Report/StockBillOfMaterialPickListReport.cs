namespace Veldazo.Report
{
	/// <summary>
	/// What to pick to make a bill of material: each line's item, the quantity for the number
	/// made, its bins and what is on hand at the bill's branch.
	/// </summary>
	public class StockBillOfMaterialPickListReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int stockBillOfMaterialOid)
		{
			this.DataSource = new StockReportQuery()
				.And("StockBillOfMaterial.Oid = {0}", stockBillOfMaterialOid)
				.Run("SELECT StockBillOfMaterial.Code AS BillOfMaterial, Stock.Code AS StockCode, Stock.FullDescription AS Description,"
					+ " StockBillOfMaterialLine.Quantity * StockBillOfMaterial.Quantity AS Quantity,"
					+ " (SELECT MIN(BinLocation.Code) FROM StockBranchBinLocation JOIN BinLocation ON BinLocation.Oid = StockBranchBinLocation.BinLocation"
					+ " WHERE StockBranchBinLocation.StockBranch = StockBranch.Oid) AS BinLocation, StockBranch.OnHand FROM StockBillOfMaterial"
					+ " JOIN StockBillOfMaterialLine ON StockBillOfMaterialLine.StockBillOfMaterial = StockBillOfMaterial.Oid"
					+ " LEFT JOIN Stock ON Stock.Oid = StockBillOfMaterialLine.Stock"
					+ " LEFT JOIN StockBranch ON StockBranch.Stock = StockBillOfMaterialLine.Stock AND StockBranch.Branch = StockBillOfMaterial.Branch",
					"ORDER BY BinLocation, StockBillOfMaterialLine.SortOrder");
			this.DisplayName = "Bill Of Material Pick List";
		}
	}
}
