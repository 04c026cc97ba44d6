/*
 * Base report that turns journal lines and budgets into per-account totals for the trial balances
 * and financial statements built on it. A derived report sets the public filter fields, registers
 * its columns with AddActual and AddBudget, and then calls LoadAccounts. LoadAccounts runs one
 * query for all actual columns, merges budgets in through AddBudgets, drops empty accounts and
 * sorts the result. BuildRows or BuildStatement then shapes that table, and Subtitle supplies the
 * title text. The periods list is the state these share, so every column must be added before
 * LoadAccounts runs.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// What the trial balances and financial statements share: the filters their screens set and
	/// the account totals worked out from the journal lines (and budgets) for the periods a report
	/// asks for. Amounts are debit positive, in local currency unless ReportInLocalCurrency is false.
	/// </summary>
	public class GeneralLedgerBalanceReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// The order of the accounts: GeneralLedgerCode by code, ByCodes by account type then code,
		/// AccountCode by accountant code, AccountCodeDescending by code from the last, Ascending by
		/// description, GeneralLedgerTrialBalance by account group (assets first) then code.
		/// </summary>
		public enum enumSortOrder
		{
			GeneralLedgerCode = 0,
			ByCodes = 1,
			AccountCode = 2,
			AccountCodeDescending = 3,
			Ascending = 4,
			GeneralLedgerTrialBalance = 5
		}

		public CompanyDR Company;
		public BranchDR Branch;
		public DepartmentDR Department;
		public CurrencyDR Currency;
		/// <summary>
		/// When set, every row is labelled with this branch's code and branch splitting is turned
		/// off; it is not used as a journal line filter.
		/// </summary>
		public BranchDR ConsolidationBranch;
		public DepartmentDR ConsolidationDepartment;
		public DateTime MonthEndDate;
		public bool CheckMonthlyOnly;
		public bool GroupAndSubTotalBranches;
		public bool SummaryOnly;
		public bool IncludeZeroBalanceAccounts;
		public bool IncludeGSTCodeColumn;
		/// <summary>
		/// When true the query sums M.CurrencyAmount; when false it sums M.Amount.
		/// </summary>
		public bool ReportInLocalCurrency = true;
		/// <summary>
		/// A null or empty start or end code leaves that end of the code range open.
		/// </summary>
		public string StartAccountCode = "";
		public string EndAccountCode = "";
		public enumSortOrder SortOrder;

		/// <summary>
		/// One report column. Name serves both as the SQL alias and as the DataTable column name.
		/// </summary>
		private class Period
		{
			public string Name;
			public DateTime From;
			public DateTime To;
			public bool WithYearEnd;
			public bool Budget;
		}

		private List<Period> periods = new List<Period>();

		/// <summary>
		/// Throws when no month end is set, so every report that reads it needs MonthEndDate first;
		/// otherwise it returns GeneralLedgerService.MonthEnd of that date.
		/// </summary>
		protected DateTime MonthEnd
		{
			get
			{
				if (this.MonthEndDate == DateTime.MinValue)
				{
					throw new Exception("A month end date must be entered");
				}
				return GeneralLedgerService.MonthEnd(this.MonthEndDate);
			}
		}

		protected DateTime MonthBegin
		{
			get { return new DateTime(this.MonthEnd.Year, this.MonthEnd.Month, 1); }
		}

		/// <summary>
		/// The first day of the financial year that holds MonthEnd. For example, a year end of 31
		/// March goes back one year, is moved to its month end, and then forward one day to 1
		/// April.
		/// </summary>
		protected DateTime YearBegin
		{
			get { return GeneralLedgerService.MonthEnd(ClientApplicationManager.Instance.Factory.GetGeneralLedgerService().GetFinancialYearEndDate(this.MonthEnd).AddYears(-1)).AddDays(1); }
		}

		/// <summary>
		/// A column of the journal lines' total dated from … to (inclusive; MinValue: no bound),
		/// the year end journals left out unless withYearEnd.
		/// </summary>
		protected void AddActual(string name, DateTime from, DateTime to, bool withYearEnd)
		{
			this.periods.Add(new Period { Name = name, From = from, To = to, WithYearEnd = withYearEnd });
		}

		/// <summary>
		/// A column of the budgets of the months ending from … to (inclusive).
		/// </summary>
		protected void AddBudget(string name, DateTime from, DateTime to)
		{
			// Budget rows are keyed by MonthEndDate, so both bounds are turned into month ends and
			// compared inclusively.
			this.periods.Add(new Period { Name = name, From = GeneralLedgerService.MonthEnd(from), To = GeneralLedgerService.MonthEnd(to), Budget = true });
		}

		/// <summary>
		/// Branches get their own rows only when grouping is requested and no consolidation branch
		/// is set.
		/// </summary>
		private bool SplitByBranch
		{
			get { return this.GroupAndSubTotalBranches && this.ConsolidationBranch == null; }
		}

		/// <summary>
		/// One row an account (a branch of it with GroupAndSubTotalBranches) of the account groups
		/// given (none: all) within the filters: AccountOid, AccountCode, AccountDescription,
		/// AccountantCode, AccountTypeCode, AccountTypeDescription, AccountGroup, TaxCode, BranchCode
		/// and a decimal column a period; accounts with nothing in any period are left out unless
		/// IncludeZeroBalanceAccounts. In the report's sort order.
		/// </summary>
		protected DataTable LoadAccounts(params enumGeneralLedgerAccountGroup[] groups)
		{
			List<object> values = new List<object>();
			// p adds a value and returns its placeholder, so placeholders are numbered in the
			// order the SQL text is built.
			Func<object, string> p = delegate (object value)
			{
				values.Add(value);
				return "@p" + (values.Count - 1);
			};
			string amount = this.ReportInLocalCurrency ? "M.CurrencyAmount" : "M.Amount";
			string lineFilter = "";
			if (this.Company != null)
			{
				lineFilter += " AND L.Company = " + p(this.Company.Oid);
			}
			if (this.Branch != null)
			{
				lineFilter += " AND L.Branch = " + p(this.Branch.Oid);
			}
			if (this.Department != null)
			{
				lineFilter += " AND L.Department = " + p(this.Department.Oid);
			}
			if (this.Currency != null)
			{
				lineFilter += " AND L.Currency = " + p(this.Currency.Oid);
			}
			// latest ends as the last To of the actual periods and bounds the subquery, so lines
			// dated after every column are never read.
			DateTime latest = DateTime.MinValue;
			string sums = "";
			foreach (Period period in this.periods)
			{
				if (period.Budget)
				{
					continue;
				}
				latest = period.To > latest ? period.To : latest;
				// To is inclusive, so the bound is the start of the next day. A From of MinValue
				// means no lower bound, which gives a balance to date.
				string condition = "M.JournalDate < " + p(period.To.Date.AddDays(1));
				if (period.From != DateTime.MinValue)
				{
					condition += " AND M.JournalDate >= " + p(period.From.Date);
				}
				if (!period.WithYearEnd)
				{
					// COALESCE compares a journal with no instigator as 0, so the NULL comparison
					// does not drop such journals.
					condition += " AND COALESCE(M.Instigator, 0) <> " + p((int)enumGeneralLedgerJournalInstigatorSelector.YearEnd);
				}
				sums += ", SUM(CASE WHEN " + condition + " THEN " + amount + " ELSE 0 END) AS [" + period.Name + "]";
			}
			// The LEFT OUTER JOIN gives an account with no lines one row with empty sums. The
			// company, branch, department and currency filters sit inside the subquery, so they
			// never remove such accounts.
			string sql = @"SELECT A.Oid AS AccountOid, A.Code AS AccountCode, A.Description AS AccountDescription, A.AccountantCode,
T.Code AS AccountTypeCode, T.Description AS AccountTypeDescription, COALESCE(T.GeneralLedgerAccountGroup, 0) AS AccountGroup, X.Code AS TaxCode,
" + (this.SplitByBranch ? "M.Branch" : "0") + " AS BranchOid" + sums + @"
FROM GeneralLedgerAccount A
LEFT OUTER JOIN GeneralLedgerAccountType T ON T.Oid = A.GeneralLedgerAccountType
LEFT OUTER JOIN V7Tax X ON X.Oid = A.Tax
LEFT OUTER JOIN (SELECT L.GeneralLedgerAccount, L.Branch, L.Amount, L.CurrencyAmount, J.JournalDate, J.Instigator
	FROM GeneralLedgerJournalLine L INNER JOIN GeneralLedgerJournal J ON J.Oid = L.GeneralLedgerJournal
	WHERE J.JournalDate < " + p(latest.Date.AddDays(1)) + lineFilter + @") M ON M.GeneralLedgerAccount = A.Oid
WHERE 1 = 1";
			if (this.StartAccountCode != null && this.StartAccountCode != "")
			{
				sql += " AND A.Code >= " + p(this.StartAccountCode);
			}
			if (this.EndAccountCode != null && this.EndAccountCode != "")
			{
				sql += " AND A.Code <= " + p(this.EndAccountCode);
			}
			if (this.CheckMonthlyOnly)
			{
				sql += " AND A.CheckMonthly = 1";
			}
			// An account type with no group counts as 0 here, the same as in the AccountGroup
			// column.
			if (groups.Length > 0)
			{
				List<string> groupValues = new List<string>();
				foreach (enumGeneralLedgerAccountGroup group in groups)
				{
					groupValues.Add(p((int)group));
				}
				sql += " AND COALESCE(T.GeneralLedgerAccountGroup, 0) IN (" + string.Join(", ", groupValues.ToArray()) + ")";
			}
			sql += " GROUP BY A.Oid, A.Code, A.Description, A.AccountantCode, T.Code, T.Description, T.GeneralLedgerAccountGroup, X.Code"
				+ (this.SplitByBranch ? ", M.Branch" : "");
			DataTable table = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql, values.ToArray());
			// BranchCode is filled later, but adding the column now means the rows that AddBudgets
			// copies carry it too.
			table.Columns.Add("BranchCode", typeof(string));
			foreach (Period period in this.periods)
			{
				// Budget columns are not in the query, so they are added here. Every period value
				// is then passed through LedgerWork.Dec, so later sums read all columns the same
				// way.
				if (!table.Columns.Contains(period.Name))
				{
					table.Columns.Add(period.Name, typeof(decimal));
				}
				foreach (DataRow row in table.Rows)
				{
					row[period.Name] = LedgerWork.Dec(row[period.Name]);
				}
			}
			// Budgets merge in before the empty check, so an account that has only a budget is
			// kept.
			this.AddBudgets(table);
			Dictionary<int, string> branchCodes = new Dictionary<int, string>();
			// The loop walks backwards so that RemoveAt does not shift rows still to be visited.
			// branchCodes caches the branch lookups for this load.
			for (int i = table.Rows.Count - 1; i >= 0; i--)
			{
				DataRow row = table.Rows[i];
				bool empty = true;
				foreach (Period period in this.periods)
				{
					empty = empty && LedgerWork.Dec(row[period.Name]) == 0;
				}
				if (empty && !this.IncludeZeroBalanceAccounts)
				{
					table.Rows.RemoveAt(i);
					continue;
				}
				row["BranchCode"] = this.BranchCode(LedgerWork.Int(row["BranchOid"]), branchCodes);
			}
			DataView view = new DataView(table);
			// Sorting by branch first keeps each branch's rows together for the subtotals in
			// BuildRows. With SummaryOnly, sorting by account type first keeps each type's
			// accounts adjacent, which matters because BuildRows merges only consecutive rows that
			// share a key.
			view.Sort = (this.SplitByBranch ? "BranchCode, " : "") + (this.SummaryOnly ? "AccountTypeCode, " : "") + this.SortExpression();
			return view.ToTable();
		}

		/// <summary>
		/// The code shown for a row: the consolidation branch when one is set; otherwise the filter
		/// branch, or blank, when rows are not split; otherwise the row's own branch, looked up
		/// once per Oid.
		/// </summary>
		private string BranchCode(int branchOid, Dictionary<int, string> branchCodes)
		{
			if (this.ConsolidationBranch != null)
			{
				return this.ConsolidationBranch.Code;
			}
			if (!this.SplitByBranch)
			{
				return this.Branch != null ? this.Branch.Code : "";
			}
			if (!branchCodes.ContainsKey(branchOid))
			{
				branchCodes[branchOid] = ClientApplicationManager.Instance.Factory.GetCommonService().GetStringFromSql("SELECT Code FROM Branch WHERE Oid = @p0", branchOid);
			}
			return branchCodes[branchOid];
		}

		/// <summary>
		/// Sums each budget period per account, and per branch when split, in one query, then adds
		/// the amounts to matching rows of the loaded table. Budgets are filtered by branch, by the
		/// company of their branch, and by department. Budgets for accounts that are not in the
		/// table are skipped.
		/// </summary>
		private void AddBudgets(DataTable table)
		{
			List<Period> budgets = this.periods.FindAll(delegate (Period period) { return period.Budget; });
			if (budgets.Count == 0)
			{
				return;
			}
			List<object> values = new List<object>();
			string sums = "";
			foreach (Period period in budgets)
			{
				// Each budget period takes two placeholders, From and To, and both bounds are
				// inclusive.
				sums += ", SUM(CASE WHEN MonthEndDate >= @p" + values.Count + " AND MonthEndDate <= @p" + (values.Count + 1) + " THEN Amount ELSE 0 END) AS [" + period.Name + "]";
				values.Add(period.From);
				values.Add(period.To);
			}
			string sql = "SELECT GeneralLedgerAccount, " + (this.SplitByBranch ? "Branch" : "0") + " AS BranchOid" + sums
				+ " FROM GeneralLedgerBudget WHERE GeneralLedgerAccount IS NOT NULL AND GeneralLedgerAccount <> 0";
			if (this.Branch != null)
			{
				sql += " AND Branch = @p" + values.Count;
				values.Add(this.Branch.Oid);
			}
			if (this.Company != null)
			{
				sql += " AND Branch IN (SELECT Oid FROM Branch WHERE Company = @p" + values.Count + ")";
				values.Add(this.Company.Oid);
			}
			if (this.Department != null)
			{
				sql += " AND Department = @p" + values.Count;
				values.Add(this.Department.Oid);
			}
			sql += " GROUP BY GeneralLedgerAccount" + (this.SplitByBranch ? ", Branch" : "");
			DataTable amounts = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql, values.ToArray());
			foreach (DataRow amount in amounts.Rows)
			{
				int account = LedgerWork.Int(amount["GeneralLedgerAccount"]);
				int branch = LedgerWork.Int(amount["BranchOid"]);
				DataRow target = null;
				DataRow sameAccount = null;
				// The first row of the account wins when its branch matches, when rows are not
				// split, or when its BranchOid is 0.
				foreach (DataRow row in table.Rows)
				{
					if (LedgerWork.Int(row["AccountOid"]) == account)
					{
						sameAccount = row;
						if (LedgerWork.Int(row["BranchOid"]) == branch || (!this.SplitByBranch) || LedgerWork.Int(row["BranchOid"]) == 0)
						{
							target = row;
							break;
						}
					}
				}
				if (sameAccount == null)
				{
					continue;
				}
				// Example: rows are split by branch, account 5 has a row only for branch 2, and a
				// budget exists for branch 3. No row matches, so the branch 2 row is copied, its
				// period columns are zeroed, and the budget is added to the copy as branch 3.
				if (target == null)
				{
					target = table.NewRow();
					target.ItemArray = sameAccount.ItemArray;
					foreach (Period period in this.periods)
					{
						target[period.Name] = 0m;
					}
					table.Rows.Add(target);
				}
				// Relabelling the target with the budget's branch also claims a BranchOid 0 row,
				// so a budget from a second branch for that account gets its own copy.
				target["BranchOid"] = branch;
				foreach (Period period in budgets)
				{
					target[period.Name] = LedgerWork.Dec(target[period.Name]) + LedgerWork.Dec(amount[period.Name]);
				}
			}
		}

		/// <summary>
		/// GeneralLedgerCode and any value not listed sort by account code alone. Every order
		/// except the descending one ends with AccountCode, so equal keys fall back to code order.
		/// </summary>
		private string SortExpression()
		{
			switch (this.SortOrder)
			{
				case enumSortOrder.ByCodes:
					return "AccountTypeCode, AccountCode";
				case enumSortOrder.AccountCode:
					return "AccountantCode, AccountCode";
				case enumSortOrder.AccountCodeDescending:
					return "AccountCode DESC";
				case enumSortOrder.Ascending:
					return "AccountDescription, AccountCode";
				case enumSortOrder.GeneralLedgerTrialBalance:
					return "AccountGroup, AccountCode";
				default:
					return "AccountCode";
			}
		}

		/// <summary>
		/// The rows for the report's screen: with SummaryOnly one row an account type (a branch of
		/// it when split), else one an account; the columns named (Account, Description, Branch where
		/// split, GST code where asked, then the values), a subtotal a branch where split and a total.
		/// </summary>
		protected DataTable BuildRows(DataTable accounts, params string[] valueColumns)
		{
			DataTable rows = new DataTable(this.DisplayName);
			if (this.SplitByBranch || this.ConsolidationBranch != null)
			{
				rows.Columns.Add("Branch", typeof(string));
			}
			rows.Columns.Add("Account", typeof(string));
			rows.Columns.Add("Description", typeof(string));
			if (this.IncludeGSTCodeColumn && !this.SummaryOnly)
			{
				rows.Columns.Add("GSTCode", typeof(string));
			}
			foreach (string column in valueColumns)
			{
				rows.Columns.Add(column, typeof(decimal));
			}
			// current is the output row being filled, and branchTotals and totals add up the raw
			// values of every account read.
			string lastBranch = null;
			DataRow current = null;
			Dictionary<string, decimal> branchTotals = new Dictionary<string, decimal>();
			Dictionary<string, decimal> totals = new Dictionary<string, decimal>();
			foreach (DataRow account in accounts.Rows)
			{
				string branchCode = Convert.ToString(account["BranchCode"]);
				// A change of branch closes the previous branch with its subtotal and resets
				// current, so the new branch's first row starts afresh even when its key is the
				// same.
				if (this.SplitByBranch && lastBranch != null && branchCode != lastBranch)
				{
					this.AddTotalRow(rows, "Total " + lastBranch, lastBranch, branchTotals, valueColumns);
					branchTotals.Clear();
					current = null;
				}
				lastBranch = branchCode;
				string key = this.SummaryOnly ? Convert.ToString(account["AccountTypeCode"]) : Convert.ToString(account["AccountCode"]);
				// Consecutive accounts with the same key fold into one row. With SummaryOnly the
				// key is the account type code, so two accounts of type INC holding 100 and 50
				// give one INC row of 150.
				if (current == null || Convert.ToString(current["Account"]) != key)
				{
					current = rows.NewRow();
					current["Account"] = key;
					current["Description"] = this.SummaryOnly ? account["AccountTypeDescription"] : account["AccountDescription"];
					if (rows.Columns.Contains("Branch"))
					{
						current["Branch"] = branchCode;
					}
					if (rows.Columns.Contains("GSTCode"))
					{
						current["GSTCode"] = account["TaxCode"];
					}
					foreach (string column in valueColumns)
					{
						current[column] = 0m;
					}
					rows.Rows.Add(current);
				}
				foreach (string column in valueColumns)
				{
					decimal value = LedgerWork.Dec(account[column]);
					current[column] = LedgerWork.Dec(current[column]) + value;
					branchTotals[column] = (branchTotals.ContainsKey(column) ? branchTotals[column] : 0) + value;
					totals[column] = (totals.ContainsKey(column) ? totals[column] : 0) + value;
				}
			}
			if (this.SplitByBranch && lastBranch != null)
			{
				this.AddTotalRow(rows, "Total " + lastBranch, lastBranch, branchTotals, valueColumns);
			}
			// The grand total covers every branch and carries no branch and no account.
			this.AddTotalRow(rows, "Total", null, totals, valueColumns);
			return rows;
		}

		/// <summary>
		/// Account stays empty, which tells a total apart from an account row. Branch is filled
		/// only for branch subtotals.
		/// </summary>
		protected void AddTotalRow(DataTable rows, string description, string branchCode, Dictionary<string, decimal> totals, string[] valueColumns)
		{
			DataRow total = rows.NewRow();
			total["Description"] = description;
			if (branchCode != null && rows.Columns.Contains("Branch"))
			{
				total["Branch"] = branchCode;
			}
			foreach (string column in valueColumns)
			{
				total[column] = totals.ContainsKey(column) ? totals[column] : 0m;
			}
			rows.Rows.Add(total);
		}

		/// <summary>
		/// The rows of a financial statement: the accounts a group at a time (assets, liabilities,
		/// equity, income, cost of sales, expenses) each followed by its total, then the result (the
		/// sum of every group). Amounts are turned to credit positive for the groups given.
		/// </summary>
		protected DataTable BuildStatement(DataTable accounts, string resultDescription, enumGeneralLedgerAccountGroup[] creditPositiveGroups, params string[] valueColumns)
		{
			DataTable rows = new DataTable(this.DisplayName);
			rows.Columns.Add("Group", typeof(string));
			rows.Columns.Add("Account", typeof(string));
			rows.Columns.Add("Description", typeof(string));
			foreach (string column in valueColumns)
			{
				rows.Columns.Add(column, typeof(decimal));
			}
			Dictionary<string, decimal> result = new Dictionary<string, decimal>();
			// Groups come in the enum's declared order, and a group with no accounts gets neither
			// rows nor a total.
			foreach (enumGeneralLedgerAccountGroup group in Enum.GetValues(typeof(enumGeneralLedgerAccountGroup)))
			{
				// sign flips only the amounts shown for credit-positive groups and their group
				// totals. result adds up the unsigned debit-positive amounts, so the result does
				// not depend on creditPositiveGroups.
				decimal sign = Array.IndexOf(creditPositiveGroups, group) >= 0 ? -1 : 1;
				Dictionary<string, decimal> groupTotals = new Dictionary<string, decimal>();
				bool any = false;
				foreach (DataRow account in accounts.Rows)
				{
					if (LedgerWork.Int(account["AccountGroup"]) != (int)group)
					{
						continue;
					}
					any = true;
					DataRow row = rows.NewRow();
					row["Group"] = group.ToString();
					row["Account"] = account["AccountCode"];
					row["Description"] = account["AccountDescription"];
					foreach (string column in valueColumns)
					{
						decimal value = sign * LedgerWork.Dec(account[column]);
						row[column] = value;
						groupTotals[column] = (groupTotals.ContainsKey(column) ? groupTotals[column] : 0) + value;
						result[column] = (result.ContainsKey(column) ? result[column] : 0) + LedgerWork.Dec(account[column]);
					}
					rows.Rows.Add(row);
				}
				if (any)
				{
					DataRow total = rows.NewRow();
					total["Group"] = group.ToString();
					total["Description"] = "Total " + group;
					foreach (string column in valueColumns)
					{
						total[column] = groupTotals.ContainsKey(column) ? groupTotals[column] : 0m;
					}
					rows.Rows.Add(total);
				}
			}
			DataRow resultRow = rows.NewRow();
			resultRow["Description"] = resultDescription;
			foreach (string column in valueColumns)
			{
				// The result is the negated sum of all debit-positive amounts: income of -1000 and
				// expenses of 600 sum to -400, which is shown as 400.
				resultRow[column] = -(result.ContainsKey(column) ? result[column] : 0m);
			}
			rows.Rows.Add(resultRow);
			return rows;
		}

		/// <summary>
		/// The title's filters: the month end and the company, branch, department and currency chosen.
		/// </summary>
		protected string Subtitle()
		{
			// Reading MonthEnd here throws when no month end is set. A consolidation branch or
			// department is shown in place of the filter one.
			string text = " " + this.MonthEnd.ToString("dd-MMM-yyyy");
			text += this.Company != null ? " " + this.Company.Code : "";
			text += this.ConsolidationBranch != null ? " " + this.ConsolidationBranch.Code + " (consolidated)" : (this.Branch != null ? " " + this.Branch.Code : "");
			text += this.ConsolidationDepartment != null ? " " + this.ConsolidationDepartment.Code + " (consolidated)" : (this.Department != null ? " " + this.Department.Code : "");
			text += this.Currency != null ? " " + this.Currency.Code : "";
			return text;
		}
	}
}
