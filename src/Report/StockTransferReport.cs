/*
 * Produces the docket of one stock transfer: a row per transfer line carrying the transfer's code,
 * branches and out date, ordered by the lines' SortOrder with Oid breaking ties.
 */
namespace Veldazo.Report
{
	/// <summary>
	/// A stock transfer's docket: its number, branches and status with each line's item,
	/// quantity, transfer price and amount.
	/// </summary>
	public class StockTransferReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int stockTransferOid)
		{
			// Amount is quantity times transfer price, so 3 at 12.50 gives 37.50; Branch is joined
			// twice, under the aliases FromBranch and ToBranch.
			this.DataSource = new StockReportQuery()
				.And("StockTransfer.Oid = {0}", stockTransferOid)
				.Run("SELECT StockTransfer.Code AS Transfer, FromBranch.Code AS FromBranch, ToBranch.Code AS ToBranch, StockTransfer.TransferOutDate,"
					+ " Stock.Code AS StockCode, Stock.FullDescription AS Description, StockTransferLine.Quantity, StockTransferLine.TransferPrice,"
					+ " StockTransferLine.Quantity * StockTransferLine.TransferPrice AS Amount, StockTransferLine.Notes FROM StockTransfer"
					+ " JOIN StockTransferLine ON StockTransferLine.StockTransfer = StockTransfer.Oid LEFT JOIN Stock ON Stock.Oid = StockTransferLine.Stock"
					+ " LEFT JOIN Branch FromBranch ON FromBranch.Oid = StockTransfer.FromBranch LEFT JOIN Branch ToBranch ON ToBranch.Oid = StockTransfer.ToBranch",
					"ORDER BY StockTransferLine.SortOrder, StockTransferLine.Oid");
			this.DisplayName = "Stock Transfer";
		}
	}
}
