namespace Veldazo.Report
{
	/// <summary>
	/// How each receivable account's invoices are delivered: its invoice contact point and whether
	/// that is an e-mail address; filtered by branch, e-mail, balance and active.
	/// </summary>
	public class ReceivableEmailDeliveryReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int branchOid, bool emailAddressOnly, bool balanceOnly, bool activeOnly)
		{
			this.DataSource = new ReceivableReportQuery()
				.And("A.Branch = {0}", branchOid)
				.AndIf(emailAddressOnly, "CP.Type = 4")
				.AndIf(balanceOnly, "A.Balance <> 0")
				.AndIf(activeOnly, "A.Active = 1")
				.Run("SELECT B.Code AS BranchCode, A.Code AS AccountCode, E.Description AS EntityName, A.Balance, " +
					"CASE WHEN CP.Type = 4 THEN 'Email' WHEN CP.Oid IS NULL THEN 'Print' ELSE 'Other' END AS Delivery, CP.DeliveryAddress AS InvoiceContactPoint " +
					"FROM ReceivableAccount RA INNER JOIN Account A ON A.Oid = RA.Oid LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity " +
					"LEFT OUTER JOIN Branch B ON B.Oid = A.Branch LEFT OUTER JOIN ContactPoint CP ON CP.Oid = RA.InvoiceContactPoint",
					"ORDER BY B.Code, A.Code");
			this.DisplayName = "Receivable Invoice Delivery";
		}
	}
}
