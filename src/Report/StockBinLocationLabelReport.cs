using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Shelf labels for the stock in a branch's bins: bin, item, description and the barcode text
	/// a scanner searches by (*bin code*), for the bins from one code to another, items first
	/// available in the dates given, and only allocations needing a new label, if asked.
	/// </summary>
	public class StockBinLocationLabelReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int BranchOid;
		public int StartBinLocationOid;
		public int EndBinLocationOid;
		public bool HideSortOrder;
		public bool NewLabelRequired;
		public DateTime InitialAvailabilityStartDate;
		public DateTime InitialAvailabilityEndDate;
		public enumStockBinlocationLabelFormat LabelFormat;

		public void Init()
		{
			DataTable table = new StockReportQuery()
				.And("StockBranch.Branch = {0}", this.BranchOid)
				.And("BinLocation.Code >= (SELECT Code FROM BinLocation WHERE Oid = {0})", this.StartBinLocationOid)
				.And("BinLocation.Code <= (SELECT Code FROM BinLocation WHERE Oid = {0})", this.EndBinLocationOid)
				.And(this.NewLabelRequired, "StockBranchBinLocation.NewLabelRequired = 1")
				.And("Stock.InitialAvailabilityDate >= {0}", this.InitialAvailabilityStartDate)
				.And("Stock.InitialAvailabilityDate <= {0}", this.InitialAvailabilityEndDate)
				.Run("SELECT BinLocation.Code AS BinLocation, '*' + BinLocation.Code + '*' AS Barcode, StockBranchBinLocation.SortOrder, Stock.Code AS StockCode,"
					+ " Stock.FullDescription AS Description, Stock.UnitDescription FROM StockBranchBinLocation"
					+ " JOIN StockBranch ON StockBranch.Oid = StockBranchBinLocation.StockBranch JOIN Stock ON Stock.Oid = StockBranch.Stock"
					+ " JOIN BinLocation ON BinLocation.Oid = StockBranchBinLocation.BinLocation",
					"ORDER BY BinLocation.Code, StockBranchBinLocation.SortOrder, Stock.Code");
			if (this.HideSortOrder)
			{
				table.Columns.Remove("SortOrder");
			}
			this.DataSource = table;
			this.DisplayName = "Stock Bin Location Labels";
		}
	}
}
