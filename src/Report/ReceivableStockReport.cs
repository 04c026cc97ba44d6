namespace Veldazo.Report
{
	/// <summary>
	/// The customers' own codes for our stock items, for one account or all.
	/// </summary>
	public class ReceivableStockReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int ReceivableAccountOid { get; set; }

		public void Init()
		{
			this.DataSource = new ReceivableReportQuery()
				.And("RS.ReceivableAccount = {0}", this.ReceivableAccountOid)
				.Run("SELECT A.Code AS AccountCode, E.Description AS EntityName, S.Code AS StockCode, S.FullDescription, RS.ClientCode " +
					"FROM ReceivableStock RS INNER JOIN Account A ON A.Oid = RS.ReceivableAccount " +
					"LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity LEFT OUTER JOIN Stock S ON S.Oid = RS.Stock", "ORDER BY A.Code, S.Code");
			this.DisplayName = "Customer Stock Codes";
		}
	}
}
