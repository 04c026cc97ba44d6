/*
 * Builds a ledger listing for each account. One query fetches every matching line up to the end
 * date and flags the lines dated before the start as Opening. The loop folds each account's
 * flagged lines into an opening balance, lists the rest with a running balance and writes a
 * closing row. Filters are built as SQL text whose values all go through the local p helper into
 * one list, so placeholders and values stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The journal lines of the accounts chosen (up to six, and/or a code range; none: all) in the
	/// date range, within the company, branch, department, currency and instigator chosen: each
	/// account's opening balance, its lines in date order with the running balance, and its closing
	/// balance.
	/// </summary>
	public class GeneralLedgerTransactionReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int GeneralLedgerAccountOid;
		public int GeneralLedgerAccount2Oid;
		public int GeneralLedgerAccount3Oid;
		public int GeneralLedgerAccount4Oid;
		public int GeneralLedgerAccount5Oid;
		public int GeneralLedgerAccount6Oid;
		public int GeneralLedgerAccountStartCodeOid;
		public int GeneralLedgerAccountEndCodeOid;
		public int CompanyOid;
		public int BranchOid;
		public int DepartmentOid;
		public int CurrencyOid;
		public enumGeneralLedgerJournalInstigatorSelector Instigator = enumGeneralLedgerJournalInstigatorSelector.All;
		public DateTime StartDate;
		public DateTime EndDate;

		public void Init()
		{
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			List<object> values = new List<object>();
			// Each call appends the value and returns its placeholder, numbered by position: the
			// first call gives @p0 and the second @p1. The SQL text must therefore be built in the
			// same order the values are added.
			Func<object, string> p = delegate (object value)
			{
				values.Add(value);
				return "@p" + (values.Count - 1);
			};
			string accounts = "";
			List<string> chosen = new List<string>();
			foreach (int oid in new int[] { this.GeneralLedgerAccountOid, this.GeneralLedgerAccount2Oid, this.GeneralLedgerAccount3Oid,
				this.GeneralLedgerAccount4Oid, this.GeneralLedgerAccount5Oid, this.GeneralLedgerAccount6Oid })
			{
				if (oid != 0)
				{
					chosen.Add(p(oid));
				}
			}
			string range = "";
			if (this.GeneralLedgerAccountStartCodeOid != 0)
			{
				range += " AND A.Code >= (SELECT Code FROM GeneralLedgerAccount WHERE Oid = " + p(this.GeneralLedgerAccountStartCodeOid) + ")";
			}
			if (this.GeneralLedgerAccountEndCodeOid != 0)
			{
				range += " AND A.Code <= (SELECT Code FROM GeneralLedgerAccount WHERE Oid = " + p(this.GeneralLedgerAccountEndCodeOid) + ")";
			}
			// With both a list and a code range, an account qualifies by being in either one. The
			// 1 = 1 gives the range's leading AND something to attach to inside the brackets. With
			// neither, accounts stays empty and every account passes.
			if (chosen.Count > 0 && range != "")
			{
				accounts = " AND (A.Oid IN (" + string.Join(", ", chosen.ToArray()) + ") OR (1 = 1" + range + "))";
			}
			else if (chosen.Count > 0)
			{
				accounts = " AND A.Oid IN (" + string.Join(", ", chosen.ToArray()) + ")";
			}
			else
			{
				accounts = range;
			}
			string filter = accounts;
			filter += this.CompanyOid != 0 ? " AND L.Company = " + p(this.CompanyOid) : "";
			filter += this.BranchOid != 0 ? " AND L.Branch = " + p(this.BranchOid) : "";
			filter += this.DepartmentOid != 0 ? " AND L.Department = " + p(this.DepartmentOid) : "";
			filter += this.CurrencyOid != 0 ? " AND L.Currency = " + p(this.CurrencyOid) : "";
			if (this.Instigator != enumGeneralLedgerJournalInstigatorSelector.All && this.Instigator != enumGeneralLedgerJournalInstigatorSelector.Undefined)
			{
				filter += " AND COALESCE(J.Instigator, 0) = " + p((int)this.Instigator);
			}
			// Only the end date limits the query, which still fetches lines before the start date
			// because the opening balances are summed from them.
			if (this.EndDate != DateTime.MinValue)
			{
				filter += " AND J.JournalDate < " + p(this.EndDate.Date.AddDays(1));
			}
			// With no start date the CASE compares with NULL, which is never true. No line is then
			// Opening, every line is listed and each opening balance is 0.
			string start = this.StartDate == DateTime.MinValue ? "NULL" : p(this.StartDate.Date);
			// Ordering by account code first keeps each account's lines together, which the loop's
			// change-of-code test relies on.
			DataTable lines = commonService.GetDataTableFromSql(@"SELECT A.Code AS Account, A.Description AS AccountDescription, J.JournalDate, J.Oid AS Journal,
B.Code AS Branch, L.Reference, L.Description, L.CurrencyAmount AS Amount, CASE WHEN J.JournalDate < " + start + @" THEN 1 ELSE 0 END AS Opening
FROM GeneralLedgerJournalLine L INNER JOIN GeneralLedgerJournal J ON J.Oid = L.GeneralLedgerJournal
INNER JOIN GeneralLedgerAccount A ON A.Oid = L.GeneralLedgerAccount
LEFT OUTER JOIN Branch B ON B.Oid = L.Branch
WHERE 1 = 1" + filter + " ORDER BY A.Code, J.JournalDate, J.Oid, L.Oid", values.ToArray());
			DataTable rows = new DataTable("GeneralLedgerTransactions");
			rows.Columns.Add("Account", typeof(string));
			rows.Columns.Add("JournalDate", typeof(DateTime));
			rows.Columns.Add("Journal", typeof(int));
			rows.Columns.Add("Branch", typeof(string));
			rows.Columns.Add("Reference", typeof(string));
			rows.Columns.Add("Description", typeof(string));
			rows.Columns.Add("Debit", typeof(decimal));
			rows.Columns.Add("Credit", typeof(decimal));
			rows.Columns.Add("Balance", typeof(decimal));
			string account = null;
			decimal balance = 0;
			foreach (DataRow line in lines.Rows)
			{
				string code = Convert.ToString(line["Account"]);
				// On the first line of a new code, the previous account's closing row is written.
				// The new account's opening balance is then summed over all of its Opening lines
				// across the whole table.
				if (code != account)
				{
					if (account != null)
					{
						rows.Rows.Add(account, null, null, null, null, "Closing balance", null, null, balance);
					}
					account = code;
					balance = 0;
					decimal opening = 0;
					foreach (DataRow other in lines.Rows)
					{
						if (Convert.ToString(other["Account"]) == code && LedgerWork.Int(other["Opening"]) == 1)
						{
							opening += LedgerWork.Dec(other["Amount"]);
						}
					}
					balance = opening;
					rows.Rows.Add(code, this.StartDate == DateTime.MinValue ? (object)null : this.StartDate.Date, null, null, null,
						"Opening balance " + line["AccountDescription"], null, null, opening);
				}
				if (LedgerWork.Int(line["Opening"]) == 1)
				{
					continue;
				}
				decimal amount = LedgerWork.Dec(line["Amount"]);
				// Positive amounts go to Debit and negative ones to Credit as a positive figure. A
				// balance of 100 followed by a line of -30 shows Credit 30, Balance 70.
				balance += amount;
				rows.Rows.Add(code, line["JournalDate"], line["Journal"], line["Branch"], line["Reference"], line["Description"],
					amount > 0 ? amount : 0m, amount < 0 ? -amount : 0m, balance);
			}
			// The last account still needs its closing row. With no lines at all the table stays
			// empty.
			if (account != null)
			{
				rows.Rows.Add(account, null, null, null, null, "Closing balance", null, null, balance);
			}
			this.DataSource = rows;
			this.DisplayName = "General Ledger Transactions" + (this.StartDate != DateTime.MinValue ? " from " + this.StartDate.ToString("dd-MMM-yyyy") : "")
				+ (this.EndDate != DateTime.MinValue ? " to " + this.EndDate.ToString("dd-MMM-yyyy") : "");
		}
	}
}
