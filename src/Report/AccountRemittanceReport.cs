/*
 * Builds a remittance table from the transactions handed in. Each amount is the unallocated part
 * less the disputed part, and a final row carries the sum under the payment date.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// A remittance advice: the transactions an account is paid for on the date, with the total.
	/// </summary>
	public class AccountRemittanceReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// Every row of transactionsDue is wrapped as an AccountTransactionDR. With no rows, the
		/// table holds only a total row of 0.
		/// </summary>
		public void Init(int accountOid, DateTime paymentDate, DataTable transactionsDue, bool emailCopy, string emailAddress)
		{
			DataTable table = new DataTable("Remittance");
			table.Columns.Add("TransactionDate", typeof(DateTime));
			table.Columns.Add("YourReference", typeof(string));
			table.Columns.Add("OurReference", typeof(string));
			table.Columns.Add("Description", typeof(string));
			table.Columns.Add("Amount", typeof(decimal));
			decimal total = 0;
			foreach (DataRow row in transactionsDue.Rows)
			{
				AccountTransactionDR transaction = new AccountTransactionDR(row);
				// Example: 500 unallocated with 120 in dispute gives a paid amount of 380 for that
				// line.
				decimal amount = transaction.UnallocatedAmount - transaction.DisputedAmount;
				total += amount;
				table.Rows.Add(transaction.TransactionDate, transaction.YourReference, transaction.OurReference, transaction.Description, amount);
			}
			// The total row's two reference columns are empty, and its description sits where each
			// transaction's description goes.
			table.Rows.Add(paymentDate, "", "", "Total paid", total);
			this.DataSource = table;
			this.DisplayName = "Remittance Advice " + AccountPointRewardSummaryStatementReport.AccountCode(accountOid) + " " + paymentDate.ToString("dd-MMM-yy");
		}
	}
}
