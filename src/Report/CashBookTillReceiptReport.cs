using System;
using System.Data;
using System.Text;

namespace Veldazo.Report
{
	/// <summary>
	/// A till receipt as handed to the customer: branch, date, account, how it was paid, the amount
	/// and the reference on the account.
	/// </summary>
	public class CashBookTillReceiptReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int cashBookTillReceiptOid)
		{
			DataTable table = ClientApplicationManager.Instance.Factory.GetCashBookService().GetCashBookTillReceiptDataSet(cashBookTillReceiptOid).Tables[0];
			CashBookTillReceiptDR receiptDR = new CashBookTillReceiptDR(table.Rows[0]);
			DataTable rows = new DataTable("CashBookTillReceipt");
			rows.Columns.Add("Item", typeof(string));
			rows.Columns.Add("Detail", typeof(string));
			rows.Rows.Add("Receipt", receiptDR.Oid.ToString());
			rows.Rows.Add("Branch", receiptDR.BranchDescription);
			rows.Rows.Add("Date", receiptDR.ReceiptDate.ToString("dd-MMM-yyyy"));
			rows.Rows.Add("Received from", receiptDR.GetStringMayNotExist("AccountDescription").Trim());
			rows.Rows.Add("Paid by", receiptDR.PaymentMethod.ToString());
			rows.Rows.Add("Amount", receiptDR.Amount.ToString("#,##0.00"));
			if (receiptDR.ChequeDrawer != "" || receiptDR.ChequeBank != "")
			{
				rows.Rows.Add("Cheque", (receiptDR.ChequeBank + " " + receiptDR.ChequeBranch + " " + receiptDR.ChequeDrawer).Trim());
			}
			rows.Rows.Add("Reference", receiptDR.GetStringMayNotExist("OurReference"));
			rows.Rows.Add("Notes", receiptDR.AdditionalNotes);
			this.DataSource = rows;
			this.DisplayName = "Till Receipt " + receiptDR.Oid;
		}

		/// <summary>
		/// The receipt as a document to attach (its printed text).
		/// </summary>
		public byte[] GetPDF()
		{
			StringBuilder text = new StringBuilder();
			text.AppendLine(this.DisplayName);
			DataTable rows = this.DataSource as DataTable;
			if (rows != null)
			{
				foreach (DataRow row in rows.Rows)
				{
					text.AppendLine(row["Item"] + "\t" + row["Detail"]);
				}
			}
			return Encoding.UTF8.GetBytes(text.ToString());
		}
	}
}
