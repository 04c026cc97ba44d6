namespace Veldazo.Report
{
	/// <summary>
	/// The bin locations from one code to another (active ones only, if asked), with how many
	/// stock allocations each holds.
	/// </summary>
	public class BinLocationReport : DevExpress.XtraReports.UI.XtraReport
	{
		public bool Active;
		public int StartBinLocationOid;
		public int EndBinLocationOid;

		public void Init()
		{
			this.DataSource = new StockReportQuery()
				.And(this.Active, "BinLocation.Active = 1")
				.And("BinLocation.Code >= (SELECT Code FROM BinLocation WHERE Oid = {0})", this.StartBinLocationOid)
				.And("BinLocation.Code <= (SELECT Code FROM BinLocation WHERE Oid = {0})", this.EndBinLocationOid)
				.Run("SELECT BinLocation.Code, BinLocation.Description, BinLocation.Active,"
					+ " (SELECT COUNT(*) FROM StockBranchBinLocation WHERE StockBranchBinLocation.BinLocation = BinLocation.Oid) AS StockAllocations FROM BinLocation",
					"ORDER BY BinLocation.Code");
			this.DisplayName = "Bin Locations";
		}
	}
}
