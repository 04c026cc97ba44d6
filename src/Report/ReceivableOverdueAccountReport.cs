/*
 * Lists receivable accounts with their stored aged balance buckets, narrowed by branch, account
 * type, the staff member's reporting branches, credit limit, payment terms and how far overdue
 * they are. The conditions are collected on a ReceivableReportQuery and run against a fixed
 * account select. The resulting rows are either shown as they are or summed per branch code.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The receivable accounts' aged balances, filtered by how far overdue they are, account type,
	/// payment terms and credit limit; in detail or summed by branch.
	/// </summary>
	public class ReceivableOverdueAccountReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int BranchOid { get; set; }
		public enumAccountOverdueSelection OverdueSelection { get; set; }
		public int receivableAccountTypeOid { get; set; }
		public bool SummaryOnly { get; set; }
		public bool HasCreditLimit { get; set; }
		public bool HasNoCreditLimit { get; set; }
		public bool ExceedsCreditLimit { get; set; }
		public DataTable StaffReportingBranchDT { get; set; }
		public enumReceivableAccountPaymentTermsSelection PaymentTermsSelection { get; set; }

		public void Init()
		{
			ReceivableReportQuery query = new ReceivableReportQuery();
			// The credit-limit checks can be combined. Turning on both HasCreditLimit and
			// HasNoCreditLimit asks for a limit that is both non-zero and zero, so no account can
			// match.
			query.And("A.Branch = {0}", this.BranchOid)
				.And("A.AccountType = {0}", this.receivableAccountTypeOid)
				.InBranches("A.Branch", this.StaffReportingBranchDT)
				.AndIf(this.HasCreditLimit, "A.CreditLimit <> 0")
				.AndIf(this.HasNoCreditLimit, "ISNULL(A.CreditLimit, 0) = 0")
				.AndIf(this.ExceedsCreditLimit, "A.CreditLimit <> 0 AND A.Balance > A.CreditLimit")
				.AndIf((int)this.PaymentTermsSelection >= 0, "RA.PaymentTerms = " + (int)this.PaymentTermsSelection)
				.AndIf(this.OverdueSelection == enumAccountOverdueSelection.NoSelection, "1 = 1")
				.AndIf(this.OverdueSelection == enumAccountOverdueSelection.Anyoverdue, "(A.Month2 + A.Month3 + A.Month4 + A.Month5 + A.Month6 + A.Unallocated) > 0")
				.AndIf(this.OverdueSelection == enumAccountOverdueSelection.Over1Overdue, "(A.Month3 + A.Month4 + A.Month5 + A.Month6 + A.Unallocated) > 0")
				.AndIf(this.OverdueSelection == enumAccountOverdueSelection.Over2Overdue, "(A.Month4 + A.Month5 + A.Month6 + A.Unallocated) > 0")
				.AndIf(this.OverdueSelection == enumAccountOverdueSelection.Over3Overdue, "(A.Month5 + A.Month6 + A.Unallocated) > 0")
				.AndIf(this.OverdueSelection == enumAccountOverdueSelection.OnlyOverdue30, "A.Month2 > 0 AND (A.Month3 + A.Month4 + A.Month5 + A.Month6 + A.Unallocated) <= 0");
			DataTable detail = query.Run("SELECT B.Code AS BranchCode, A.Code AS AccountCode, E.Description AS EntityName, AT.Code AS AccountTypeCode, A.CreditLimit, " +
				"A.Balance, A.MonthThis AS CurrentMonth, A.Month1, A.Month2, A.Month3, A.Month4, A.Month5, A.Month6, A.Unallocated, A.OverdueNextActionDate " +
				"FROM ReceivableAccount RA INNER JOIN Account A ON A.Oid = RA.Oid LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity " +
				"LEFT OUTER JOIN Branch B ON B.Oid = A.Branch LEFT OUTER JOIN AccountType AT ON AT.Oid = A.AccountType", "ORDER BY B.Code, A.Code");
			// The summary hands the detail to Summarise with BranchCode as the grouping column and
			// the balance and nine bucket columns as the amounts to add.
			this.DataSource = !this.SummaryOnly ? detail : ReceivableReportQuery.Summarise(detail, new string[] { "BranchCode" },
				new string[] { "Balance", "CurrentMonth", "Month1", "Month2", "Month3", "Month4", "Month5", "Month6", "Unallocated" });
			this.DisplayName = "Overdue Receivable Accounts";
		}
	}
}
