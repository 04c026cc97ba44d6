/*
 * Lists supplier transactions due by a date that still have an unallocated amount, with any
 * disputed amount taken off. The inner join to PayableAccount keeps only supplier accounts.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The suppliers' transactions still to be paid by a due date: each unallocated transaction
	/// due by then, less what is disputed, for one supplier account type or all.
	/// </summary>
	public class PayableDetailedPaymentsDueReport : DevExpress.XtraReports.UI.XtraReport
	{
		public DateTime DueDate;
		public string OurReference = "";
		public int PayableAccountTypeOid;

		public void Init()
		{
			PayableReportQuery query = new PayableReportQuery();
			// Taking the day after the due date with a strict less-than keeps transactions due on
			// that day, whatever their time.
			query.Add("AccountTransaction.DueDate < {0}", this.DueDate.Date.AddDays(1));
			query.AddWhen(true, "AccountTransaction.UnallocatedAmount <> 0");
			// The reference is matched as a prefix. With none entered, the empty string goes to
			// Add instead of a bare wildcard.
			query.Add("AccountTransaction.OurReference LIKE {0}", string.IsNullOrEmpty(this.OurReference) ? "" : this.OurReference + "%");
			query.Add("Account.AccountType = {0}", this.PayableAccountTypeOid);
			// AmountDue is the unallocated amount less the disputed amount, with a missing dispute
			// counted as zero. For example, 500 unallocated with 120 disputed shows 380 due.
			DataTable table = query.Run(
				"SELECT Account.Code AS AccountCode, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS Supplier,"
				+ " AccountType.Code AS AccountTypeCode, AccountTransaction.TransactionDate, AccountTransaction.DueDate, AccountTransaction.OurReference,"
				+ " AccountTransaction.YourReference, AccountTransaction.Description, AccountTransaction.Amount, AccountTransaction.UnallocatedAmount,"
				+ " COALESCE(AccountTransaction.DisputedAmount, 0) AS DisputedAmount,"
				+ " AccountTransaction.UnallocatedAmount - COALESCE(AccountTransaction.DisputedAmount, 0) AS AmountDue"
				+ " FROM AccountTransaction INNER JOIN Account ON Account.Oid = AccountTransaction.Account"
				+ " INNER JOIN PayableAccount ON PayableAccount.Oid = Account.Oid LEFT JOIN AccountType ON AccountType.Oid = Account.AccountType"
				+ " LEFT JOIN Entity ON Entity.Oid = Account.MainEntity",
				"ORDER BY Account.Code, AccountTransaction.DueDate, AccountTransaction.Oid");
			this.DataSource = table;
			this.DisplayName = "Payable Detailed Payments Due by " + this.DueDate.ToString("dd-MMM-yyyy");
		}
	}
}
