/*
 * Lists the receipts of one till closure, optionally for one branch, ordered by payment method. It
 * replaces the numeric method with its enum name and appends a banked total. The display name
 * includes the closure's type and time when the closure row is found.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// A till closure: the receipts it banked with their accounts and how they were paid, and the
	/// total (the receipts of one branch, or all, with branchOid 0).
	/// </summary>
	public class CashBookTillReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int cashBookTillCloseOid, int branchOid)
		{
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataTable rows = service.GetDataTableFromSql(@"SELECT R.Oid AS Receipt, R.ReceiptDate, B.Code AS Branch, A.Code AS Account,
COALESCE(E.Description, '') + ' ' + COALESCE(A.Description, '') AS AccountDescription, R.PaymentMethod, R.ChequeDrawer, R.Amount
FROM CashBookTillReceipt R
LEFT OUTER JOIN Branch B ON B.Oid = R.Branch
LEFT OUTER JOIN Account A ON A.Oid = R.Account
LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity
WHERE R.CashBookTillClose = @p0 AND (R.Branch = @p1 OR @p1 = 0) ORDER BY R.PaymentMethod, R.Oid", cashBookTillCloseOid, branchOid);
			rows.Columns.Add("Paid", typeof(string));
			decimal total = 0;
			foreach (DataRow row in rows.Rows)
			{
				// The numeric payment method is cast to enumPaymentMethod, and its name goes into
				// the new Paid column. The numeric column is removed once the loop is done.
				row["Paid"] = ((enumPaymentMethod)LedgerWork.Int(row["PaymentMethod"])).ToString();
				total += LedgerWork.Dec(row["Amount"]);
			}
			rows.Columns.Remove("PaymentMethod");
			// In the total row, only the description and amount are set, and the other columns
			// stay empty.
			DataRow totalRow = rows.NewRow();
			totalRow["AccountDescription"] = "Total banked";
			totalRow["Amount"] = total;
			rows.Rows.Add(totalRow);
			DataTable close = service.GetDataTableFromSql("SELECT TillCloseDateTime, ClosureType FROM CashBookTillClose WHERE Oid = @p0", cashBookTillCloseOid);
			this.DataSource = rows;
			// When no closure row is found, the name holds only the closure Oid.
			this.DisplayName = "Till Closure " + cashBookTillCloseOid + (close.Rows.Count > 0 ? " " + ((enumCashBookTillClosureType)LedgerWork.Int(close.Rows[0]["ClosureType"]))
				+ " " + Convert.ToDateTime(close.Rows[0]["TillCloseDateTime"]).ToString("dd-MMM-yyyy HH:mm") : "");
		}
	}
}
