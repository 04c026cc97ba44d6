/*
 * Loads a stored account statement and its transactions from the account service, then lays them
 * out with a running balance between an opening and a closing row. A second service call fetches
 * the account for its code in the display name.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// A statement: the transactions of its period with a running balance, from the opening to the
	/// closing balance.
	/// </summary>
	public class AccountStatementReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int accountStatementOid, bool isReceivableAccount, bool isDepositAccount, bool isFixedLoanAccount, bool isVariableLoanAccount,
			bool emailCopy, string emailAddress, bool printBranchDetails, bool suppressAccountType)
		{
			// The returned data set carries both the statement header, read through
			// AccountStatementDR, and an AccountTransaction table with the statement's lines.
			DataSet dataSet = ClientApplicationManager.Instance.Factory.GetAccountService().GetAccountStatement(accountStatementOid);
			AccountStatementDR statement = new AccountStatementDR(dataSet);
			DataTable table = new DataTable("Statement");
			table.Columns.Add("TransactionDate", typeof(DateTime));
			table.Columns.Add("OurReference", typeof(string));
			table.Columns.Add("Description", typeof(string));
			table.Columns.Add("Amount", typeof(decimal));
			table.Columns.Add("Balance", typeof(decimal));
			decimal balance = statement.OpeningBalance;
			table.Rows.Add(statement.OpeningDate, "", "Opening balance", DBNull.Value, balance);
			// The running balance starts from the stored opening balance and adds each transaction
			// in the order the table holds them.
			foreach (DataRow row in dataSet.Tables["AccountTransaction"].Rows)
			{
				AccountTransactionDR transaction = new AccountTransactionDR(row);
				balance += transaction.Amount;
				table.Rows.Add(transaction.TransactionDate, transaction.OurReference, transaction.Description, transaction.Amount, balance);
			}
			// The closing row shows the statement's stored closing balance, not the running
			// balance just computed. If the lines do not add up to it, the last transaction's
			// balance and the closing row differ.
			table.Rows.Add(statement.ClosingDate, "", "Closing balance", DBNull.Value, statement.ClosingBalance);
			AccountDR account = new AccountDR(ClientApplicationManager.Instance.Factory.GetAccountService().GetAccountDataSet(statement.Account));
			this.DataSource = table;
			this.DisplayName = "Statement " + statement.StatementNo + " " + account.Code + " " + statement.ClosingDate.ToString("dd-MMM-yy");
		}
	}
}
