/*
 * Builds a bank reconciliation for one cash book bank account as of the end of a day. It takes the
 * cash book transactions still unpresented at that time and sums them. It then appends summary
 * rows for the general ledger balance, the unpresented total, the presented total and, when there
 * is one, the latest statement's closing balance. All the date tests use the midnight after the
 * reconciliation date as an exclusive bound.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The bank reconciliation of a cash book bank account at a date: the balance of the general
	/// ledger's bank account, the transactions in the cash book not yet presented by the bank, and
	/// the statement balance they give, against the last reconciled statement's closing balance.
	/// </summary>
	public class CashBookReconciliationReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int cashBookBankAccountOid, DateTime reconciliationDate)
		{
			// Both checks run before any service call, so a missing account or date fails at once
			// with a message.
			if (cashBookBankAccountOid == 0)
			{
				throw new Exception("A cash book bank account must be entered");
			}
			if (reconciliationDate == DateTime.MinValue)
			{
				throw new Exception("A reconciliation date must be entered");
			}
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			CashBookBankAccountDR bankDR = new CashBookBankAccountDR(ClientApplicationManager.Instance.Factory.GetCashBookService().GetCashBookBankAccountDataSet(cashBookBankAccountOid));
			// Example: a reconciliation date at 14:30 gives dayAfter as midnight starting the next
			// day, so everything dated on the reconciliation day itself is counted.
			DateTime dayAfter = reconciliationDate.Date.AddDays(1);
			// A transaction counts as unpresented if it is dated by the reconciliation date and
			// either has no presented date or was presented after that day.
			DataTable rows = service.GetDataTableFromSql(@"SELECT TransactionDate, Reference, Particulars, Code, Amount FROM CashBookStatementTransaction
WHERE CashBookBankAccount = @p0 AND TransactionDate < @p1 AND (PresentedDate IS NULL OR PresentedDate >= @p1) ORDER BY TransactionDate, Oid",
				cashBookBankAccountOid, dayAfter);
			decimal unpresented = 0;
			foreach (DataRow row in rows.Rows)
			{
				unpresented += LedgerWork.Dec(row["Amount"]);
			}
			// The ledger balance sums the currency amounts of journal lines on the bank account's
			// general ledger account, across all journals dated before dayAfter.
			DataTable ledger = service.GetDataTableFromSql(@"SELECT SUM(L.CurrencyAmount) FROM GeneralLedgerJournalLine L INNER JOIN GeneralLedgerJournal J ON J.Oid = L.GeneralLedgerJournal
WHERE L.GeneralLedgerAccount = @p0 AND J.JournalDate < @p1", bankDR.GeneralLedgerAccount, dayAfter);
			decimal ledgerBalance = ledger.Rows.Count == 0 ? 0 : LedgerWork.Dec(ledger.Rows[0][0]);
			DataTable presented = service.GetDataTableFromSql(@"SELECT SUM(Amount) FROM CashBookStatementTransaction
WHERE CashBookBankAccount = @p0 AND PresentedDate IS NOT NULL AND PresentedDate < @p1", cashBookBankAccountOid, dayAfter);
			decimal presentedTotal = presented.Rows.Count == 0 ? 0 : LedgerWork.Dec(presented.Rows[0][0]);
			DataTable statement = service.GetDataTableFromSql(@"SELECT TOP 1 StatementNo, StatementDate, ClosingBalance FROM CashBookStatement
WHERE CashBookBankAccount = @p0 AND StatementDate < @p1 ORDER BY StatementDate DESC, Oid DESC", cashBookBankAccountOid, dayAfter);
			// The summary rows follow the select's column order, so each label goes in Particulars
			// and each value in Amount. The unpresented total is shown negated as a deduction.
			// Example: a ledger balance of 1000 with 150 unpresented shows 1000 and -150.
			rows.Rows.Add(reconciliationDate.Date, "", "General ledger balance", "", ledgerBalance);
			rows.Rows.Add(reconciliationDate.Date, "", "Less not yet presented", "", -unpresented);
			rows.Rows.Add(reconciliationDate.Date, "", "Bank balance (presented)", "", presentedTotal);
			// Only the latest statement dated by the reconciliation date is fetched. With none,
			// that row is left out.
			if (statement.Rows.Count > 0)
			{
				rows.Rows.Add(statement.Rows[0]["StatementDate"], "Statement " + statement.Rows[0]["StatementNo"], "Last statement closing balance", "",
					LedgerWork.Dec(statement.Rows[0]["ClosingBalance"]));
			}
			this.DataSource = rows;
			this.DisplayName = "Cash Book Reconciliation " + bankDR.Code + " " + reconciliationDate.ToString("dd-MMM-yyyy");
		}
	}
}
