/*
 * Builds the secondary points statement by reusing the summary report's PointStatement with the
 * PointsSecondary ledger and no texts. The report holds only the opening row, the period's lines
 * and the closing row.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// An account's secondary points statement for a period.
	/// </summary>
	public class AccountPointSecondaryStatementReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int accountOid, DateTime monthStart, DateTime monthEnd, bool isReceivableAccount, bool isDepositAccount, bool isFixedLoanAccount,
			bool isVariableLoanAccount, bool emailCopy, string emailAddress)
		{
			// Passing null for both texts means the text loop in PointStatement adds no rows.
			this.DataSource = AccountPointRewardSummaryStatementReport.PointStatement(accountOid, monthStart, monthEnd, enumAccountTransactionLedger.PointsSecondary, null, null);
			this.DisplayName = "Point Secondary Statement " + AccountPointRewardSummaryStatementReport.AccountCode(accountOid) + " " + monthEnd.ToString("dd-MMM-yy");
		}
	}
}
