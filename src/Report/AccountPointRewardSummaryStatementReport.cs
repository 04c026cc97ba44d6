/*
 * Builds a points statement table for one account and ledger over a period, and gives the account
 * code used in the display names of several reports here. Init fills the report from
 * PointStatement with the Points ledger and both texts. PointStatement asks the common service
 * twice, once for the opening sum and once for the period's lines. It then builds a fresh table
 * with a running balance.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// An account's points statement for a period: the opening points, the period's points
	/// transactions and the closing points, with the promotional and terms texts.
	/// </summary>
	public class AccountPointRewardSummaryStatementReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int accountOid, DateTime monthStart, DateTime monthEnd, bool isReceivableAccount, bool isDepositAccount, bool isFixedLoanAccount,
			bool isVariableLoanAccount, bool emailCopy, string emailAddress, string leftSideText, string bottomText)
		{
			// Of the parameters, only the account, the two dates and the two texts reach the
			// statement.
			this.DataSource = PointStatement(accountOid, monthStart, monthEnd, enumAccountTransactionLedger.Points, leftSideText, bottomText);
			this.DisplayName = "Point Statement " + AccountCode(accountOid) + " " + monthEnd.ToString("dd-MMM-yy");
		}

		/// <summary>
		/// Loads the account's data set through the account service and reads its code. The
		/// remittance, summary and secondary point reports reuse it for their display names.
		/// </summary>
		internal static string AccountCode(int accountOid)
		{
			return new AccountDR(ClientApplicationManager.Instance.Factory.GetAccountService().GetAccountDataSet(accountOid)).Code;
		}

		/// <summary>
		/// The ledger's opening line, its transactions of the period and the closing line (then the
		/// texts, when given).
		/// </summary>
		internal static DataTable PointStatement(int accountOid, DateTime start, DateTime end, enumAccountTransactionLedger ledger, string leftSideText, string bottomText)
		{
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			// Sums every transaction of the ledger dated before the start. ISNULL makes an account
			// with no earlier transactions open at 0 rather than null.
			decimal opening = Convert.ToDecimal(service.GetDataTableFromSql("SELECT ISNULL(SUM(Amount), 0) FROM AccountTransaction WHERE Account = @p0 AND Ledger = @p1 AND TransactionDate < @p2",
				accountOid, (int)ledger, start).Rows[0][0]);
			// Both ends of the period are inclusive. Oid orders transactions that share a date, so
			// the running balance follows the order they were stored.
			DataTable lines = service.GetDataTableFromSql(@"SELECT TransactionDate, OurReference, Description, Amount FROM AccountTransaction
WHERE Account = @p0 AND Ledger = @p1 AND TransactionDate >= @p2 AND TransactionDate <= @p3 ORDER BY TransactionDate, Oid", accountOid, (int)ledger, start, end);
			DataTable table = new DataTable("PointStatement");
			table.Columns.Add("TransactionDate", typeof(DateTime));
			table.Columns.Add("Reference", typeof(string));
			table.Columns.Add("Description", typeof(string));
			table.Columns.Add("Points", typeof(decimal));
			table.Columns.Add("Balance", typeof(decimal));
			// Running balance example: an opening of 200, then lines of +50 and -30, give balances
			// of 250 and 220, and the closing row shows 220.
			decimal balance = opening;
			table.Rows.Add(start, "", "Opening points", DBNull.Value, balance);
			foreach (DataRow line in lines.Rows)
			{
				balance += Convert.ToDecimal(line["Amount"]);
				table.Rows.Add(line["TransactionDate"], line["OurReference"], line["Description"], line["Amount"], balance);
			}
			table.Rows.Add(end, "", "Closing points", DBNull.Value, balance);
			// The left-side text comes before the bottom text. Each is added as a row with only
			// its description set, and only when it is not null or empty.
			foreach (string text in new string[] { leftSideText, bottomText })
			{
				if (!string.IsNullOrEmpty(text))
				{
					table.Rows.Add(DBNull.Value, "", text, DBNull.Value, DBNull.Value);
				}
			}
			return table;
		}
	}
}
