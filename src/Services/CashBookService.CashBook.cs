/*
 * Holds the cash book's server-side work: the settings row and its security roles, the cross
 * references that analyse bank lines automatically, statement transactions and their analysis
 * lines, importing statement files, reconciling, posting to the account and general ledger
 * subsystems, till receipts and till closures, and direct debit and credit files. Most Get methods
 * return DataSets whose table names the matching Set methods look up, and each Set method saves
 * the header before stamping the header's Oid onto its lines and saving them, then rereads the
 * whole set. Multi-step writes run inside a LedgerWork that is committed once at the end. Security
 * is checked against role Oids read from the CashBookManager row, which GetCashBookManagerDR
 * requires to exist.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;

namespace Veldazo
{
	public partial class CashBookService
	{
		#region Settings and bank accounts

		/// <summary>
		/// The settings row (table CashBookManager) with the user's rights (SecurityCrud).
		/// </summary>
		public DataSet GetCashBookManagerDataSet()
		{
			// The settings row and a SecurityCrud table travel together, so the screen can tell
			// whether the user may update.
			DataSet dataSet = new DataSet();
			DataTable table = this.GetDataTableFromSql("SELECT TOP 1 * FROM CashBookManager ORDER BY Oid");
			table.TableName = "CashBookManager";
			dataSet.Tables.Add(table);
			// The rights table allows everything by default; only a non-administrator has Update
			// switched off, with the reason shown.
			DataTable security = SecurityCrudDR.ConstructTable(0, "the cash book settings");
			if (!ClientApplicationManager.Instance.IsUserAdmin)
			{
				SecurityCrudDR securityDR = new SecurityCrudDR(security.Rows[0]);
				securityDR.Update = false;
				securityDR.UpdateErrorText = "Only administrators change the cash book settings";
			}
			dataSet.Tables.Add(security);
			// Accepting changes marks every row as unchanged, so a later SaveDataSet writes only
			// what the user edits.
			dataSet.AcceptChanges();
			return dataSet;
		}

		public CashBookManagerDR GetCashBookManagerDR()
		{
			// Several methods depend on this row for role Oids, posting rules and dating limits,
			// so its absence is an error rather than an empty result.
			DataTable table = this.GetDataTableFromSql("SELECT TOP 1 * FROM CashBookManager ORDER BY Oid");
			if (table.Rows.Count == 0)
			{
				throw new Exception("The database holds no CashBookManager row");
			}
			return new CashBookManagerDR(table.Rows[0]);
		}

		public DataSet SetCashBookManagerDataSet(DataSet dataSet)
		{
			// The save is allowed for administrators only, matching the Update flag that
			// GetCashBookManagerDataSet turns off for everyone else.
			ClientApplicationManager.Instance.CheckUserIsAdmin();
			AccountService.SetEmptyFlagsFalse(dataSet);
			this.SaveDataSet(dataSet, "CashBookManager");
			// The set is read again, so the caller gets stored values and fresh rights.
			return this.GetCashBookManagerDataSet();
		}

		/// <summary>
		/// Gives each of the cash book's roles that the settings leave empty a standard security role
		/// of its own (made where none of that code exists) and the signed-in user every one of them.
		/// </summary>
		public void MakeStandardSecurityRoles()
		{
			ClientApplicationManager.Instance.CheckUserIsAdmin();
			// Each row gives the CashBookManager column, the role code to find or create, and the
			// description for a role that is created.
			string[,] roles = {
				{ "ViewSecurityRole", "CBVIEW", "Cash book view" },
				{ "MaintenanceSecurityRole", "CBMAINT", "Cash book maintenance" },
				{ "ReportSecurityRole", "CBREPORT", "Cash book reports" },
				{ "CloseTillSecurityRole", "CBCLOSETILL", "Cash book close till" },
				{ "DailyBankingInputSecurityRole", "CBBANKING", "Cash book daily banking input" },
				{ "QuickChequeInputSecurityRole", "CBCHEQUE", "Cash book quick cheque input" },
				{ "InputAndAnalyseSecurityRole", "CBANALYSE", "Cash book statement input and analysis" },
				{ "StatementReportSecurityRole", "CBSTMTRPT", "Cash book statement report" } };
			CashBookManagerDR managerDR = this.GetCashBookManagerDR();
			using (LedgerWork work = new LedgerWork(this.Factory))
			{
				for (int i = 0; i < roles.GetLength(0); i++)
				{
					// A role Oid already set in the settings is used as it is; only a zero falls
					// through to the lookup by code.
					int role = LedgerWork.Int(managerDR.Row[roles[i, 0]]);
					if (role == 0)
					{
						role = LedgerWork.Int(work.Scalar("SELECT Oid FROM SecurityRole WHERE Code = @p0", roles[i, 1]));
					}
					// No role has that code, so a standard, active role is inserted and its new
					// Oid is used.
					if (role == 0)
					{
						Dictionary<string, object> columns = new Dictionary<string, object>();
						columns["Code"] = roles[i, 1];
						columns["Description"] = roles[i, 2];
						columns["IsStandardSecurityRole"] = true;
						columns["Active"] = true;
						role = work.Insert("SecurityRole", columns);
					}
					// The column name comes from the fixed table above, so it is bracketed into
					// the SQL, while the values are parameters. Every setting is written,
					// including the ones that were already set.
					work.Execute("UPDATE CashBookManager SET [" + roles[i, 0] + "] = @p0 WHERE Oid = @p1", role, managerDR.Oid);
					// The current user is linked to each role only once; an existing link is left
					// as it is.
					if (LedgerWork.Int(work.Scalar("SELECT COUNT(*) FROM UserXSecurityRole WHERE [User] = @p0 AND SecurityRole = @p1",
						ClientApplicationManager.Instance.UserOid, role)) == 0)
					{
						Dictionary<string, object> holder = new Dictionary<string, object>();
						holder["User"] = ClientApplicationManager.Instance.UserOid;
						holder["SecurityRole"] = role;
						work.Insert("UserXSecurityRole", holder);
					}
				}
				// All eight roles, settings and links commit together; an error before this point
				// leaves none of them saved.
				work.Commit();
			}
		}

		public DataSet GetCashBookBankAccountDataSet(int cashBookBankAccountOid)
		{
			// The caller gets an error, not an empty set, when the Oid is unknown.
			DataSet dataSet = this.GetRecordDataSet("CashBookBankAccount", cashBookBankAccountOid);
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("Cash book bank account " + cashBookBankAccountOid + " not found");
			}
			return dataSet;
		}

		private CashBookBankAccountDR GetBankAccount(LedgerWork work, int cashBookBankAccountOid)
		{
			// The read uses the caller's LedgerWork, so it sees rows that work has already
			// written.
			DataTable table = work.Table("SELECT * FROM CashBookBankAccount WHERE Oid = @p0", cashBookBankAccountOid);
			if (table.Rows.Count == 0)
			{
				// An Oid of zero lands here too, hence the wording aimed at a missing entry.
				throw new Exception("A Cash Book Bank Account must be entered");
			}
			return new CashBookBankAccountDR(table.Rows[0]);
		}

		#endregion

		#region Cross references

		/// <summary>
		/// The cross reference (CashBookCrossReference), its analysis lines with their descriptions
		/// (CashBookCrossReferenceTransactionAnalysis) and the user's rights (SecurityCrud).
		/// </summary>
		public DataSet GetCashBookCrossReferenceDataSet(int cashBookCrossReferenceOid)
		{
			DataSet dataSet = new DataSet();
			// The left join keeps a header whose bank account has been removed; its code and
			// description columns are then null.
			DataTable header = this.GetDataTableFromSql(@"SELECT X.*, B.Code AS CashBookBankAccountCode, B.Description AS CashBookBankAccountDescription
FROM CashBookCrossReference X LEFT OUTER JOIN CashBookBankAccount B ON B.Oid = X.CashBookBankAccount WHERE X.Oid = @p0", cashBookCrossReferenceOid);
			if (header.Rows.Count == 0)
			{
				throw new Exception("Cash book cross reference " + cashBookCrossReferenceOid + " not found");
			}
			header.TableName = "CashBookCrossReference";
			dataSet.Tables.Add(header);
			// The description columns are read-only extras for the screen, built from left joins,
			// so a line with no account or ledger account still appears.
			DataTable lines = this.GetDataTableFromSql(@"SELECT L.*, COALESCE(E.Description, '') + ' ' + COALESCE(A.Description, '') AS AccountDescription,
T.Description AS AccountTransactionTypeDescription, G.Code + ' ' + COALESCE(G.Description, '') AS GeneralLedgerAccountDescription,
C.Description AS CompanyDescription, BR.Description AS BranchDescription, D.Description AS DepartmentDescription, X.Description AS TaxDescription
FROM CashBookCrossReferenceTransactionAnalysis L
LEFT OUTER JOIN Account A ON A.Oid = L.Account
LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity
LEFT OUTER JOIN AccountTransactionType T ON T.Oid = L.AccountTransactionType
LEFT OUTER JOIN GeneralLedgerAccount G ON G.Oid = L.GeneralLedgerAccount
LEFT OUTER JOIN Company C ON C.Oid = L.Company
LEFT OUTER JOIN Branch BR ON BR.Oid = L.Branch
LEFT OUTER JOIN Department D ON D.Oid = L.Department
LEFT OUTER JOIN V7Tax X ON X.Oid = L.Tax
WHERE L.CashBookCrossReference = @p0 ORDER BY L.Oid", cashBookCrossReferenceOid);
			lines.TableName = "CashBookCrossReferenceTransactionAnalysis";
			dataSet.Tables.Add(lines);
			// Rights come from the maintenance role in the settings, the same role
			// SetCashBookCrossReferenceDataSet checks.
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(this.GetCashBookManagerDR().MaintenanceSecurityRole, "cash book cross references"));
			dataSet.AcceptChanges();
			return dataSet;
		}

		/// <summary>
		/// Saves a cross reference and its analysis lines (the maintenance role); it needs a bank
		/// account and something to match (particulars, code or reference).
		/// </summary>
		public DataSet SetCashBookCrossReferenceDataSet(DataSet dataSet)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetCashBookManagerDR().MaintenanceSecurityRole);
			CashBookCrossReferenceDR crossReferenceDR = new CashBookCrossReferenceDR(dataSet.Tables["CashBookCrossReference"].Rows[0]);
			if (crossReferenceDR.CashBookBankAccount <= 0)
			{
				throw new Exception("A Cash Book Bank Account must be entered");
			}
			// Other party alone is not enough: at least one of particulars, code or reference must
			// have text other than spaces.
			if ((crossReferenceDR.Particulars + crossReferenceDR.Code + crossReferenceDR.Reference).Trim() == "")
			{
				throw new Exception("The particulars, code or reference to match must be entered");
			}
			// The header is saved first, so a new cross reference has its Oid before its lines are
			// pointed at it.
			this.SaveDataSet(dataSet, "CashBookCrossReference");
			foreach (DataRow line in dataSet.Tables["CashBookCrossReferenceTransactionAnalysis"].Rows)
			{
				// Deleted rows are skipped because their values cannot be read or written; they
				// are still removed by the save below.
				if (line.RowState != DataRowState.Deleted && LedgerWork.Int(line["CashBookCrossReference"]) != crossReferenceDR.Oid)
				{
					line["CashBookCrossReference"] = crossReferenceDR.Oid;
				}
			}
			this.SaveDataSet(dataSet, "CashBookCrossReferenceTransactionAnalysis");
			// Rereading gives the caller the saved Oids and the joined description columns.
			return this.GetCashBookCrossReferenceDataSet(crossReferenceDR.Oid);
		}

		public void DeleteCashBookCrossReference(int cashBookCrossReferenceOid)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetCashBookManagerDR().MaintenanceSecurityRole);
			using (LedgerWork work = new LedgerWork(this.Factory))
			{
				// Lines go before their header, inside one committed work, so no line is left
				// pointing at a missing cross reference.
				work.Execute("DELETE FROM CashBookCrossReferenceTransactionAnalysis WHERE CashBookCrossReference = @p0", cashBookCrossReferenceOid);
				work.Execute("DELETE FROM CashBookCrossReference WHERE Oid = @p0", cashBookCrossReferenceOid);
				work.Commit();
			}
		}

		/// <summary>
		/// Analyses a transaction that no analysis covers yet by the first cross reference that
		/// matches it: same bank account, its type or Any, particulars, code, reference and other
		/// party equal where the cross reference gives them other than 'ANYTHING', its amount (either
		/// sign) where it gives one. Lines with an amount
		/// take that amount (the transaction's sign), a line of nil the rest. Returns whether one matched.
		/// </summary>
		public bool AddAnalysisDetailsUsingCrossReference(int cashBookStatementTransactionOid)
		{
			DataSet dataSet = this.GetCashBookStatementTransactionDataSet(cashBookStatementTransactionOid);
			CashBookStatementTransactionDR transactionDR = new CashBookStatementTransactionDR(dataSet);
			// A transaction that already has analysis lines, or whose amount is zero, is left
			// alone and reported as not matched.
			if (dataSet.Tables["CashBookStatementTransactionAnalysis"].Rows.Count > 0 || transactionDR.Amount == 0)
			{
				return false;
			}
			// An empty column, or the word ANYTHING, in a cross reference matches any value; a
			// bank transaction type of 0 or null matches any type. The amount is compared without
			// its sign: a cross reference amount of 50 matches a transaction of 50 or of -50, and
			// an amount of 0 matches any.
			DataTable matches = this.GetDataTableFromSql(@"SELECT Oid FROM CashBookCrossReference
WHERE CashBookBankAccount = @p0 AND (COALESCE(BankTransactionType, 0) = 0 OR BankTransactionType = @p1)
AND (COALESCE(Particulars, '') IN ('', 'ANYTHING') OR Particulars = @p2) AND (COALESCE(Code, '') IN ('', 'ANYTHING') OR Code = @p3)
AND (COALESCE(Reference, '') IN ('', 'ANYTHING') OR Reference = @p4) AND (COALESCE(OtherPartyDescription, '') IN ('', 'ANYTHING') OR OtherPartyDescription = @p6)
AND (COALESCE(Amount, 0) = 0 OR ABS(Amount) = @p5)
ORDER BY Oid", transactionDR.CashBookBankAccount, (int)transactionDR.BankTransactionType, transactionDR.Particulars, transactionDR.Code,
				transactionDR.Reference, Math.Abs(transactionDR.Amount), transactionDR.OtherPartyDescription);
			// Only the lowest Oid among the matches is used.
			if (matches.Rows.Count == 0)
			{
				return false;
			}
			DataTable lines = this.GetDataTableFromSql("SELECT * FROM CashBookCrossReferenceTransactionAnalysis WHERE CashBookCrossReference = @p0 ORDER BY Oid",
				LedgerWork.Int(matches.Rows[0]["Oid"]));
			CommonService commonService = this.Factory.GetCommonService();
			AccountService accountService = this.Factory.GetAccountService();
			// Line amounts are stored positive or negative and take the transaction's sign. For
			// example, a line of 100 on a transaction of -150 gives -100.
			decimal sign = transactionDR.Amount < 0 ? -1 : 1;
			List<DataRow> restLines = new List<DataRow>();
			foreach (DataRow row in lines.Rows)
			{
				// Lines with a nil amount are held back until every fixed line is in, so they can
				// take what remains.
				if (LedgerWork.Dec(row["Amount"]) == 0)
				{
					restLines.Add(row);
					continue;
				}
				this.AddCrossReferenceLine(dataSet, transactionDR, new CashBookCrossReferenceTransactionAnalysisDR(row), sign * Math.Abs(LedgerWork.Dec(row["Amount"])),
					commonService, accountService);
			}
			foreach (DataRow row in restLines)
			{
				// The remainder is worked out again for each nil line from the lines now in the
				// set. For example, a transaction of -150 with one fixed line of 100 leaves -50
				// for the first nil line.
				decimal analysed = 0;
				foreach (DataRow line in dataSet.Tables["CashBookStatementTransactionAnalysis"].Rows)
				{
					analysed += new CashBookStatementTransactionAnalysisDR(line).Amount;
				}
				// A nil line is skipped when nothing remains to analyse.
				if (transactionDR.Amount - analysed != 0)
				{
					this.AddCrossReferenceLine(dataSet, transactionDR, new CashBookCrossReferenceTransactionAnalysisDR(row), transactionDR.Amount - analysed,
						commonService, accountService);
				}
			}
			// Saving through SetCashBookStatementTransactionDataSet applies its line checks and
			// sets FullyAnalysed when the lines add up to the amount.
			this.SetCashBookStatementTransactionDataSet(dataSet);
			return true;
		}

		private void AddCrossReferenceLine(DataSet dataSet, CashBookStatementTransactionDR transactionDR, CashBookCrossReferenceTransactionAnalysisDR crossReferenceLine,
			decimal amount, CommonService commonService, AccountService accountService)
		{
			// Account 0 means a general ledger line, so no account is read and AddAnalysisLine
			// gets a null account.
			AccountDR accountDR = crossReferenceLine.Account == 0 ? null : new AccountDR(accountService.GetAccountDataSet(crossReferenceLine.Account).Tables["Account"].Rows[0]);
			TaxDR taxDR = new TaxDR(commonService.GetTaxDataSet(false, crossReferenceLine.Tax));
			// An override description on the cross reference line wins; otherwise the bank's
			// particulars, code and reference are joined with spaces and trimmed.
			string description = crossReferenceLine.OverrideDescription != "" ? crossReferenceLine.OverrideDescription
				: (transactionDR.Particulars + " " + transactionDR.Code + " " + transactionDR.Reference).Trim();
			decimal analysed = 0;
			// Sums the lines already in the set before the new one is added.
			foreach (DataRow line in dataSet.Tables["CashBookStatementTransactionAnalysis"].Rows)
			{
				analysed += new CashBookStatementTransactionAnalysisDR(line).Amount;
			}
			CashBookStatementTransactionDR.AddAnalysisLine(dataSet, ClientApplicationManager.Instance.StaffOid, transactionDR.TransactionDate, accountDR,
				crossReferenceLine.AccountTransactionType, crossReferenceLine.GeneralLedgerAccount, crossReferenceLine.Company, crossReferenceLine.Branch,
				crossReferenceLine.Department, taxDR, analysed + amount, transactionDR.Reference, description, 0, "");
		}

		#endregion

		#region Statement transactions

		/// <summary>
		/// The transaction (CashBookStatementTransaction, with StillToAnalyseAmount) and its analysis
		/// lines (CashBookStatementTransactionAnalysis, with AccountDescription) in the order entered.
		/// </summary>
		public DataSet GetCashBookStatementTransactionDataSet(int cashBookStatementTransactionOid)
		{
			DataSet dataSet = new DataSet();
			// StillToAnalyseAmount is the amount less the sum of the lines, and ISNULL turns no
			// lines into 0. For example, an amount of 200 with lines of 150 gives 50.
			DataTable header = this.GetDataTableFromSql(@"SELECT C.*, (C.Amount - ISNULL((SELECT SUM(Amount) FROM CashBookStatementTransactionAnalysis A
WHERE A.CashBookStatementTransaction = C.Oid), 0)) AS StillToAnalyseAmount, B.Description AS CashBookBankAccountDescription
FROM CashBookStatementTransaction C LEFT OUTER JOIN CashBookBankAccount B ON B.Oid = C.CashBookBankAccount WHERE C.Oid = @p0", cashBookStatementTransactionOid);
			if (header.Rows.Count == 0)
			{
				throw new Exception("Cash book statement transaction " + cashBookStatementTransactionOid + " not found");
			}
			header.TableName = "CashBookStatementTransaction";
			dataSet.Tables.Add(header);
			// An account line is described by its account code, entity and account; any other line
			// by its general ledger code and description.
			DataTable lines = this.GetDataTableFromSql(@"SELECT L.*, CASE WHEN L.Account IS NOT NULL AND L.Account <> 0
THEN A.Code + ' ' + COALESCE(E.Description, '') + ' ' + COALESCE(A.Description, '') ELSE G.Code + ' ' + COALESCE(G.Description, '') END AS AccountDescription
FROM CashBookStatementTransactionAnalysis L
LEFT OUTER JOIN Account A ON A.Oid = L.Account
LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity
LEFT OUTER JOIN GeneralLedgerAccount G ON G.Oid = L.GeneralLedgerAccount
WHERE L.CashBookStatementTransaction = @p0 ORDER BY L.Oid", cashBookStatementTransactionOid);
			lines.TableName = "CashBookStatementTransactionAnalysis";
			dataSet.Tables.Add(lines);
			return dataSet;
		}

		/// <summary>
		/// Saves a transaction and its analysis lines: a bank account and a transaction date within
		/// the days the settings permit back or forward are needed, each line not yet posted must be
		/// complete, and posted lines cannot change. The transaction is FullyAnalysed when its lines
		/// add up to its amount. Returns the transaction saved.
		/// </summary>
		public DataSet SetCashBookStatementTransactionDataSet(DataSet dataSet)
		{
			CashBookManagerDR managerDR = this.GetCashBookManagerDR();
			DataRow headerRow = dataSet.Tables["CashBookStatementTransaction"].Rows[0];
			CashBookStatementTransactionDR transactionDR = new CashBookStatementTransactionDR(headerRow);
			if (transactionDR.CashBookBankAccount <= 0)
			{
				throw new Exception("A Cash Book Bank Account must be entered");
			}
			if (transactionDR.TransactionDate == DateTime.MinValue)
			{
				throw new Exception("A transaction date must be entered");
			}
			// The dating limits are checked only for a new transaction, so editing an old one does
			// not fail because time has passed.
			if (headerRow.RowState == DataRowState.Added || transactionDR.Oid <= 0)
			{
				// Zero days means no limit. With 7 days, a date seven days before today passes and
				// one eight days before fails.
				if (managerDR.BackDatingPermittedDays > 0 && transactionDR.TransactionDate.Date < DateTime.Today.AddDays(-managerDR.BackDatingPermittedDays))
				{
					throw new Exception("The transaction date is more than " + managerDR.BackDatingPermittedDays + " days back");
				}
				if (managerDR.ForwardDatingPermittedDays > 0 && transactionDR.TransactionDate.Date > DateTime.Today.AddDays(managerDR.ForwardDatingPermittedDays))
				{
					throw new Exception("The transaction date is more than " + managerDR.ForwardDatingPermittedDays + " days ahead");
				}
			}
			DataTable analysis = dataSet.Tables["CashBookStatementTransactionAnalysis"];
			decimal analysed = 0;
			if (analysis != null)
			{
				foreach (DataRow row in analysis.Rows)
				{
					// A line counts as posted only by its original value: an added row has none,
					// and a table without a Posted column has no posted lines.
					bool wasPosted = row.RowState != DataRowState.Added && row.Table.Columns.Contains("Posted")
						&& row["Posted", DataRowVersion.Original] != DBNull.Value && Convert.ToBoolean(row["Posted", DataRowVersion.Original]);
					// Posted lines may stay as they are but cannot be changed or deleted.
					if (wasPosted && (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Modified))
					{
						throw new Exception("Posted analysis details cannot be changed or deleted");
					}
					if (row.RowState == DataRowState.Deleted)
					{
						continue;
					}
					CashBookStatementTransactionAnalysisDR lineDR = new CashBookStatementTransactionAnalysisDR(row);
					// Posted lines are not revalidated, since they cannot change.
					if (!lineDR.Posted)
					{
						string error = lineDR.IsValid();
						if (error != "")
						{
							throw new Exception(error);
						}
					}
					// A line with no date takes the transaction's date, which posting then uses.
					if (lineDR.TransactionDate == DateTime.MinValue)
					{
						lineDR.TransactionDate = transactionDR.TransactionDate;
					}
					analysed += lineDR.Amount;
				}
			}
			// A zero amount is never fully analysed, and neither is a save whose set has no
			// analysis table.
			transactionDR.FullyAnalysed = analysis != null && analysed == transactionDR.Amount && transactionDR.Amount != 0;
			// A zero statement link becomes null, because unreconciled transactions are found by
			// CashBookStatement IS NULL.
			ZeroToNull(headerRow, "CashBookStatement");
			AccountService.SetEmptyFlagsFalse(dataSet);
			// The header is saved first, so a new transaction has its Oid before the lines below
			// are stamped with it.
			this.SaveDataSet(dataSet, "CashBookStatementTransaction");
			if (analysis != null)
			{
				foreach (DataRow row in analysis.Rows)
				{
					// Deleted rows are skipped because their values cannot be read or written;
					// they are still removed by the save below.
					if (row.RowState != DataRowState.Deleted && LedgerWork.Int(row["CashBookStatementTransaction"]) != transactionDR.Oid)
					{
						row["CashBookStatementTransaction"] = transactionDR.Oid;
					}
				}
				this.SaveDataSet(dataSet, "CashBookStatementTransactionAnalysis");
			}
			return this.GetCashBookStatementTransactionDataSet(transactionDR.Oid);
		}

		/// <summary>
		/// Deletes a transaction that is neither reconciled nor posted, with its analysis lines.
		/// </summary>
		public bool DeleteCashBookStatementTransaction(int cashBookStatementTransactionOid)
		{
			CashBookStatementTransactionDR transactionDR = new CashBookStatementTransactionDR(this.GetCashBookStatementTransactionDataSet(cashBookStatementTransactionOid));
			// A transaction that is on a statement is reconciled and stays.
			if (transactionDR.CashBookStatement != 0)
			{
				throw new Exception("The transaction has been reconciled and cannot be deleted");
			}
			// An empty result means no posted line exists.
			if (this.GetStringFromSql("SELECT TOP 1 Oid FROM CashBookStatementTransactionAnalysis WHERE CashBookStatementTransaction = @p0 AND Posted = 1",
				cashBookStatementTransactionOid) != "")
			{
				throw new Exception("The transaction has posted analysis details and cannot be deleted");
			}
			using (LedgerWork work = new LedgerWork(this.Factory))
			{
				// Lines go, till receipts banked by this transaction are unlinked rather than
				// deleted, and then the header goes, all in one committed work.
				work.Execute("DELETE FROM CashBookStatementTransactionAnalysis WHERE CashBookStatementTransaction = @p0", cashBookStatementTransactionOid);
				work.Execute("UPDATE CashBookTillReceipt SET CashBookStatementTransaction = NULL WHERE CashBookStatementTransaction = @p0", cashBookStatementTransactionOid);
				work.Execute("DELETE FROM CashBookStatementTransaction WHERE Oid = @p0", cashBookStatementTransactionOid);
				work.Commit();
			}
			return true;
		}

		/// <summary>
		/// Merges two transactions of one bank account: the one the bank presented (or the second)
		/// goes, the other keeps its analysis, takes the bank's date presented, amount and details,
		/// and the gone one's analysis lines. Returns the Oid kept.
		/// </summary>
		public int Consolidate(int cashBookStatementTransactionOid1, int cashBookStatementTransactionOid2)
		{
			if (cashBookStatementTransactionOid1 == cashBookStatementTransactionOid2)
			{
				throw new Exception("Choose two different transactions to consolidate");
			}
			CashBookStatementTransactionDR first = new CashBookStatementTransactionDR(this.GetCashBookStatementTransactionDataSet(cashBookStatementTransactionOid1));
			CashBookStatementTransactionDR second = new CashBookStatementTransactionDR(this.GetCashBookStatementTransactionDataSet(cashBookStatementTransactionOid2));
			if (first.CashBookBankAccount != second.CashBookBankAccount)
			{
				throw new Exception("Only transactions of one bank account can be consolidated");
			}
			if (first.CashBookStatement != 0 || second.CashBookStatement != 0)
			{
				throw new Exception("Reconciled transactions cannot be consolidated");
			}
			// At most one of the two may carry the bank's presented date; that one is the one
			// removed.
			if (first.PresentedDate != DateTime.MinValue && second.PresentedDate != DateTime.MinValue)
			{
				throw new Exception("Both transactions have been presented by the bank");
			}
			// The transaction not yet presented is kept. When neither has been presented, the
			// first is kept and the second goes.
			CashBookStatementTransactionDR kept = first.PresentedDate == DateTime.MinValue ? first : second;
			CashBookStatementTransactionDR gone = kept == first ? second : first;
			using (LedgerWork work = new LedgerWork(this.Factory))
			{
				// Analysis lines and till receipts move to the kept transaction before the other
				// is deleted, so nothing is left pointing at a missing row.
				work.Execute("UPDATE CashBookStatementTransactionAnalysis SET CashBookStatementTransaction = @p0 WHERE CashBookStatementTransaction = @p1", kept.Oid, gone.Oid);
				work.Execute("UPDATE CashBookTillReceipt SET CashBookStatementTransaction = @p0 WHERE CashBookStatementTransaction = @p1", kept.Oid, gone.Oid);
				// The kept transaction takes the removed one's presented date, or its transaction
				// date when it was not presented, and its amount only when it was presented.
				// Particulars, code and other party are filled only where the kept one has none;
				// its reference stays.
				work.Execute(@"UPDATE CashBookStatementTransaction SET PresentedDate = @p0, Amount = @p1,
Particulars = CASE WHEN COALESCE(Particulars, '') = '' THEN @p2 ELSE Particulars END,
Code = CASE WHEN COALESCE(Code, '') = '' THEN @p3 ELSE Code END,
OtherPartyDescription = CASE WHEN COALESCE(OtherPartyDescription, '') = '' THEN @p4 ELSE OtherPartyDescription END WHERE Oid = @p5",
					gone.PresentedDate != DateTime.MinValue ? gone.PresentedDate : gone.TransactionDate, gone.PresentedDate != DateTime.MinValue ? gone.Amount : kept.Amount,
					gone.Particulars, gone.Code, gone.OtherPartyDescription, kept.Oid);
				work.Execute("DELETE FROM CashBookStatementTransaction WHERE Oid = @p0", gone.Oid);
				// FullyAnalysed is worked out again in SQL, because the lines that moved can
				// change the total.
				work.Execute(@"UPDATE CashBookStatementTransaction SET FullyAnalysed = CASE WHEN Amount <> 0 AND Amount =
(SELECT COALESCE(SUM(Amount), 0) FROM CashBookStatementTransactionAnalysis WHERE CashBookStatementTransaction = @p0) THEN 1 ELSE 0 END WHERE Oid = @p0", kept.Oid);
				work.Commit();
			}
			return kept.Oid;
		}

		/// <summary>
		/// Matches a transaction the bank presented to the one cheque keyed in the cash book, not
		/// yet presented, with its reference (the cheque number) and amount, and consolidates the
		/// two. Returns the Oid kept (0: no single cheque matched).
		/// </summary>
		public int ConsolidateUsingChequeReferenceAndAmount(int cashBookStatementTransactionOid)
		{
			CashBookStatementTransactionDR presented = new CashBookStatementTransactionDR(this.GetCashBookStatementTransactionDataSet(cashBookStatementTransactionOid));
			// Without a reference there is no cheque number to match.
			if (presented.Reference.Trim() == "")
			{
				return 0;
			}
			// Only cheques of the same bank account that are not yet presented, excluding the
			// presented transaction itself, with the same trimmed reference and the exact signed
			// amount, are candidates.
			DataTable cheques = this.GetDataTableFromSql(@"SELECT Oid FROM CashBookStatementTransaction WHERE CashBookBankAccount = @p0 AND Oid <> @p1
AND PresentedDate IS NULL AND Reference = @p2 AND Amount = @p3", presented.CashBookBankAccount, presented.Oid, presented.Reference.Trim(), presented.Amount);
			// Zero matches, or two or more, give no consolidation rather than a guess.
			if (cheques.Rows.Count != 1)
			{
				return 0;
			}
			// The cheque is passed first and has no presented date, so Consolidate keeps it and
			// removes the bank's line.
			return this.Consolidate(LedgerWork.Int(cheques.Rows[0]["Oid"]), presented.Oid);
		}

		/// <summary>
		/// Imports the bank account's statement files: the .csv files in its statement import folder
		/// (those whose name holds the date as yyyyMMdd, when a date is given) with the columns Date,
		/// Amount (money in positive) and any of Type, Particulars, Code, Reference, OtherParty. Each
		/// line not already in the cash book becomes a presented transaction, analysed by the first
		/// cross reference that matches it; the file then moves to the folder's "imported" folder.
		/// Returns how many transactions were added.
		/// </summary>
		public int ImportAndProcessTransactions(int cashBookBankAccountOid, DateTime fileDate)
		{
			// The bank account is read only to get its folders and code; its work holds no writes,
			// so it is not committed.
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetCashBookManagerDR().InputAndAnalyseSecurityRole);
			CashBookBankAccountDR bankDR;
			using (LedgerWork work = new LedgerWork(this.Factory))
			{
				bankDR = this.GetBankAccount(work, cashBookBankAccountOid);
			}
			string folder = bankDR.StatementImportPath;
			if (folder == "" || !Directory.Exists(folder))
			{
				throw new Exception("The statement import folder of bank account " + bankDR.Code + " [" + folder + "] does not exist");
			}
			List<string> files = new List<string>();
			foreach (string file in Directory.GetFiles(folder, "*.csv"))
			{
				// With a date given, only file names that contain it as yyyyMMdd are taken, for
				// example "stmt-20240131.csv" for 31 January 2024. With no date, every .csv file
				// is taken.
				if (fileDate == DateTime.MinValue || Path.GetFileName(file).Contains(fileDate.ToString("yyyyMMdd")))
				{
					files.Add(file);
				}
			}
			if (files.Count == 0)
			{
				throw new Exception("No statement file found in " + folder + (fileDate == DateTime.MinValue ? "" : " for " + fileDate.ToString("dd-MMM-yyyy")));
			}
			// Files are processed in name order, so dated file names import oldest first.
			files.Sort();
			int added = 0;
			foreach (string file in files)
			{
				DataTable lines = HelperImport.LoadTableFromCSV(file, "Statement");
				if (!lines.Columns.Contains("Date") || !lines.Columns.Contains("Amount"))
				{
					throw new Exception("Statement file " + Path.GetFileName(file) + " must have Date and Amount columns");
				}
				List<int> imported = new List<int>();
				int lineNumber = 1;
				foreach (DataRow line in lines.Rows)
				{
					lineNumber++;
					DateTime date;
					decimal amount;
					// The invariant culture is tried first and the machine's culture second.
					if (!DateTime.TryParse(Convert.ToString(line["Date"]), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date)
						&& !DateTime.TryParse(Convert.ToString(line["Date"]), out date))
					{
						throw new Exception("Statement file " + Path.GetFileName(file) + " line " + lineNumber + ": [" + line["Date"] + "] is not a date");
					}
					if (!decimal.TryParse(Convert.ToString(line["Amount"]), System.Globalization.NumberStyles.Number | System.Globalization.NumberStyles.AllowLeadingSign,
						System.Globalization.CultureInfo.InvariantCulture, out amount))
					{
						throw new Exception("Statement file " + Path.GetFileName(file) + " line " + lineNumber + ": [" + line["Amount"] + "] is not an amount");
					}
					string particulars = Field(line, "Particulars");
					string code = Field(line, "Code");
					string reference = Field(line, "Reference");
					// A row whose bank account, presented date, amount, particulars, code and
					// reference all equal an existing transaction counts as already imported and
					// is skipped. This makes re-importing the same file add nothing.
					if (LedgerWork.Int(this.GetScalar(@"SELECT COUNT(*) FROM CashBookStatementTransaction WHERE CashBookBankAccount = @p0 AND PresentedDate = @p1
AND Amount = @p2 AND COALESCE(Particulars, '') = @p3 AND COALESCE(Code, '') = @p4 AND COALESCE(Reference, '') = @p5",
						cashBookBankAccountOid, date.Date, amount, particulars, code, reference)) > 0)
					{
						continue;
					}
					// With no usable Type column, the type follows the sign of the amount.
					enumCashBookStatementTransactionBankTransactionType type = amount < 0 ? enumCashBookStatementTransactionBankTransactionType.Credit
						: enumCashBookStatementTransactionBankTransactionType.Debit;
					// A Type value is used only when it names a member of the enum once spaces are
					// removed; any other value keeps the type chosen from the sign.
					if (Field(line, "Type") != "" && Enum.IsDefined(typeof(enumCashBookStatementTransactionBankTransactionType), Field(line, "Type").Replace(" ", "")))
					{
						type = (enumCashBookStatementTransactionBankTransactionType)Enum.Parse(typeof(enumCashBookStatementTransactionBankTransactionType), Field(line, "Type").Replace(" ", ""));
					}
					// Each row commits on its own, so an error on a later row leaves earlier rows
					// saved and the file unmoved; the duplicate check skips them on the next run.
					using (LedgerWork work = new LedgerWork(this.Factory))
					{
						Dictionary<string, object> transaction = new Dictionary<string, object>();
						transaction["CashBookBankAccount"] = cashBookBankAccountOid;
						transaction["TransactionDate"] = date.Date;
						transaction["PresentedDate"] = date.Date;
						transaction["BankTransactionType"] = (int)type;
						transaction["Particulars"] = particulars;
						transaction["Code"] = code;
						transaction["Reference"] = reference;
						transaction["OtherPartyDescription"] = Field(line, "OtherParty");
						transaction["Amount"] = amount;
						transaction["FullyAnalysed"] = false;
						transaction["EnteredByStaff"] = ClientApplicationManager.Instance.StaffOid;
						transaction["EnteredDateTime"] = DateTime.Now;
						imported.Add(work.Insert("CashBookStatementTransaction", transaction));
						work.Commit();
					}
				}
				// Cross reference analysis runs after every row of the file has been inserted, one
				// transaction at a time.
				foreach (int oid in imported)
				{
					this.AddAnalysisDetailsUsingCrossReference(oid);
				}
				added += imported.Count;
				string done = Path.Combine(folder, "imported");
				Directory.CreateDirectory(done);
				string target = Path.Combine(done, Path.GetFileName(file));
				// A file of the same name already in the imported folder is not overwritten; the
				// moved file gets a yyyyMMddHHmmss suffix.
				if (File.Exists(target))
				{
					target = Path.Combine(done, Path.GetFileNameWithoutExtension(file) + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");
				}
				File.Move(file, target);
			}
			return added;
		}

		/// <summary>
		/// Leaves the links given empty (not 0) where nothing is linked: the screens' SQL asks for
		/// the receipts not banked and the transactions not reconciled by "IS NULL".
		/// </summary>
		private static void ZeroToNull(DataRow row, params string[] columns)
		{
			foreach (string column in columns)
			{
				// Null values and non-zero values are left as they are; absent columns are
				// skipped.
				if (row.Table.Columns.Contains(column) && row[column] != DBNull.Value && Convert.ToInt32(row[column]) == 0)
				{
					row[column] = DBNull.Value;
				}
			}
		}

		private static string Field(DataRow line, string column)
		{
			// A column the file does not have reads as an empty string, so the optional columns
			// can be left out.
			return line.Table.Columns.Contains(column) ? Convert.ToString(line[column]).Trim() : "";
		}

		/// <summary>
		/// Reconciles the bank account's statement: the closing balance must equal the total of
		/// every transaction presented up to the statement date. The presented transactions not yet
		/// on a statement go on this one (CashBookStatement), and the statement number is kept as
		/// the bank account's last.
		/// </summary>
		public int ReconcileCashBookStatement(int cashBookBankAccountOid, DateTime statementDate, int statementNo, decimal closingBalance)
		{
			using (LedgerWork work = new LedgerWork(this.Factory))
			{
				this.GetBankAccount(work, cashBookBankAccountOid);
				// Comparing with the day after includes transactions presented at any time on the
				// statement date.
				DateTime dayAfter = statementDate.Date.AddDays(1);
				// The total covers every presented transaction of the account, already reconciled
				// or not, so the closing balance is the running balance. For example, presented
				// lines of 500 and -120 up to the date need a closing balance of 380.
				decimal presented = LedgerWork.Dec(work.Scalar(@"SELECT SUM(Amount) FROM CashBookStatementTransaction
WHERE CashBookBankAccount = @p0 AND PresentedDate IS NOT NULL AND PresentedDate < @p1", cashBookBankAccountOid, dayAfter));
				// A mismatch throws with the difference worked as closing balance less presented,
				// and nothing is written.
				if (presented != closingBalance)
				{
					throw new Exception("The statement does not reconcile: the transactions presented up to " + statementDate.ToString("dd-MMM-yyyy") + " come to "
						+ presented.ToString("#,##0.00") + ", the closing balance is " + closingBalance.ToString("#,##0.00") + " (a difference of "
						+ (closingBalance - presented).ToString("#,##0.00") + ")");
				}
				Dictionary<string, object> statement = new Dictionary<string, object>();
				statement["CashBookBankAccount"] = cashBookBankAccountOid;
				statement["StatementNo"] = statementNo;
				statement["StatementDate"] = statementDate.Date;
				statement["ClosingBalance"] = closingBalance;
				statement["EnteredByStaff"] = ClientApplicationManager.Instance.StaffOid;
				statement["EnteredDateTime"] = DateTime.Now;
				int statementOid = work.Insert("CashBookStatement", statement);
				// Only presented transactions not already on a statement are linked to the new
				// one.
				work.Execute(@"UPDATE CashBookStatementTransaction SET CashBookStatement = @p0 WHERE CashBookBankAccount = @p1
AND PresentedDate IS NOT NULL AND PresentedDate < @p2 AND CashBookStatement IS NULL", statementOid, cashBookBankAccountOid, dayAfter);
				// A statement number of 0 leaves the bank account's last number unchanged.
				if (statementNo != 0)
				{
					work.Execute("UPDATE CashBookBankAccount SET LastStatementNo = @p0 WHERE Oid = @p1", statementNo, cashBookBankAccountOid);
				}
				work.Commit();
				return statementOid;
			}
		}

		#endregion

		#region Posting

		/// <summary>
		/// Posts the analysis lines of the transaction not yet posted: an account's line becomes the
		/// account's transaction (its amount the opposite of the line's, its ledger side the bank's
		/// general ledger account), and the general ledger lines one journal: the bank's account takes
		/// the amount, each line's account the amount before tax and the tax's account the tax.
		/// Returns the transaction with CreatedAccountTransaction on the account lines.
		/// </summary>
		public DataSet PostCashBookStatementTransactionToSubSystems(int cashBookStatementTransactionOid)
		{
			DataSet dataSet = this.GetCashBookStatementTransactionDataSet(cashBookStatementTransactionOid);
			CashBookStatementTransactionDR transactionDR = new CashBookStatementTransactionDR(dataSet);
			CashBookManagerDR managerDR = this.GetCashBookManagerDR();
			GeneralLedgerService generalLedgerService = this.Factory.GetGeneralLedgerService();
			GeneralLedgerManagerDR generalLedgerManagerDR = generalLedgerService.GetGeneralLedgerManagerDR();
			// The open period starts on the first of the month in CurrentMonthEndDate. For
			// example, a month end of 31 March opens 1 March, so with PostOnlyToOpenPeriod a line
			// dated 28 February is refused.
			DateTime openFrom = generalLedgerManagerDR.CurrentMonthEndDate == DateTime.MinValue ? DateTime.MinValue
				: new DateTime(generalLedgerManagerDR.CurrentMonthEndDate.Year, generalLedgerManagerDR.CurrentMonthEndDate.Month, 1);
			CommonService commonService = this.Factory.GetCommonService();
			AccountService accountService = this.Factory.GetAccountService();
			CashBookBankAccountDR bankDR;
			using (LedgerWork work = new LedgerWork(this.Factory))
			{
				bankDR = this.GetBankAccount(work, transactionDR.CashBookBankAccount);
			}
			// Both kinds of line post against the bank's general ledger account, so it must be
			// set.
			if (bankDR.GeneralLedgerAccount == 0)
			{
				throw new Exception("Cash book bank account " + bankDR.Code + " has no general ledger account");
			}
			DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
			// The bank account's company, branch and department are used when set, and the
			// database defaults otherwise.
			int bankCompany = bankDR.Company != 0 ? bankDR.Company : databaseManagerDR.DefaultCompany;
			int bankBranch = bankDR.Branch != 0 ? bankDR.Branch : databaseManagerDR.DefaultBranch;
			int bankDepartment = bankDR.Department != 0 ? bankDR.Department : databaseManagerDR.DefaultDepartment;
			// A transaction without a reference posts under "CB" and its Oid, for example CB1234.
			string reference = transactionDR.Reference != "" ? transactionDR.Reference : "CB" + transactionDR.Oid;
			DataTable journalLines = GeneralLedgerService.NewJournalLineTable();
			List<int> journalAnalysis = new List<int>();
			foreach (DataRow row in dataSet.Tables["CashBookStatementTransactionAnalysis"].Rows)
			{
				CashBookStatementTransactionAnalysisDR lineDR = new CashBookStatementTransactionAnalysisDR(row);
				// Posted lines are skipped, so running this again posts only what is left.
				if (lineDR.Posted)
				{
					continue;
				}
				string error = lineDR.IsValid();
				if (error != "")
				{
					throw new Exception("Transaction " + reference + ": " + error);
				}
				DateTime lineDate = lineDR.TransactionDate != DateTime.MinValue ? lineDR.TransactionDate : transactionDR.TransactionDate;
				if (managerDR.PostOnlyToOpenPeriod && lineDate.Date < openFrom)
				{
					throw new Exception("Transaction " + reference + " is dated " + lineDate.ToString("dd-MMM-yyyy") + ", in a closed month; correct it before posting");
				}
				string description = lineDR.Description != "" ? lineDR.Description : (transactionDR.Particulars + " " + transactionDR.Code).Trim();
				// Each account line is posted and marked at once, outside the journal work below,
				// so an error on a later line leaves it posted and a rerun skips it. The amount
				// and tax amounts are passed with their signs turned over.
				if (lineDR.Account != 0)
				{
					int created = accountService.CreateSimpleAccountTransaction(lineDR.Account, lineDR.AccountTransactionType,
						lineDR.Reference != "" ? lineDR.Reference : reference, lineDR.YourReference, description, lineDate, lineDate,
						bankDR.GeneralLedgerAccount, bankBranch, bankDepartment, -lineDR.Amount, lineDR.Tax, -lineDR.TaxAmount1, -lineDR.TaxAmount2, -lineDR.TaxAmount3);
					this.ExecuteSql("UPDATE CashBookStatementTransactionAnalysis SET Posted = 1, CreatedAccountTransaction = @p0 WHERE Oid = @p1", created, lineDR.Oid);
					lineDR.CreatedAccountTransaction = created;
					lineDR.Posted = true;
					continue;
				}
				TaxDR taxDR = new TaxDR(commonService.GetTaxDataSet(false, lineDR.Tax));
				decimal tax = lineDR.TotalTax;
				// A line with tax needs the tax's own ledger account before any journal line is
				// built for it.
				if (tax != 0 && taxDR.GeneralLedgerAccount == 0)
				{
					throw new Exception("Tax " + taxDR.Code + " has no general ledger account to post its tax to");
				}
				// The three journal lines of a ledger line balance to zero. For example, an amount
				// of 115 with tax of 15 gives the bank 115, the line's account -100 and the tax
				// account -15.
				GeneralLedgerService.AddJournalLine(journalLines, bankDR.GeneralLedgerAccount, bankCompany, bankBranch, bankDepartment, bankDR.Currency,
					lineDR.Amount, lineDR.Amount, reference, description, 0, 0);
				GeneralLedgerService.AddJournalLine(journalLines, lineDR.GeneralLedgerAccount, lineDR.Company, lineDR.Branch, lineDR.Department, bankDR.Currency,
					-(lineDR.Amount - tax), -(lineDR.Amount - tax), reference, description, lineDR.Tax, -tax);
				if (tax != 0)
				{
					GeneralLedgerService.AddJournalLine(journalLines, taxDR.GeneralLedgerAccount, lineDR.Company, lineDR.Branch, lineDR.Department, bankDR.Currency,
						-tax, -tax, reference, "Tax " + taxDR.Code + " " + description, 0, 0);
				}
				journalAnalysis.Add(lineDR.Oid);
			}
			// All ledger lines of the transaction go into one journal, and the lines are marked
			// posted in the same committed work.
			if (journalAnalysis.Count > 0)
			{
				using (LedgerWork work = new LedgerWork(this.Factory))
				{
					int journalOid = GeneralLedgerService.InsertJournal(work, reference, "Cash book " + bankDR.Code + " " + (transactionDR.Particulars + " " + transactionDR.Reference).Trim(),
						transactionDR.TransactionDate, ClientApplicationManager.Instance.StaffOid, enumGeneralLedgerJournalInstigatorSelector.CashBook, 0, journalLines, true);
					foreach (int analysisOid in journalAnalysis)
					{
						work.Execute("UPDATE CashBookStatementTransactionAnalysis SET Posted = 1, GeneralLedgerJournal = @p0 WHERE Oid = @p1", journalOid, analysisOid);
					}
					work.Commit();
				}
			}
			// The set is reread so the caller sees Posted and CreatedAccountTransaction as stored.
			return this.GetCashBookStatementTransactionDataSet(cashBookStatementTransactionOid);
		}

		/// <summary>
		/// Posts every fully analysed transaction with lines not yet posted (stopping at the first
		/// that cannot post), then the account transactions not yet in the general ledger (what stops
		/// those is told through the progress, the cash book's posting kept).
		/// </summary>
		public void ManagerPostToSubSystems(ProgressDelegate progress)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetCashBookManagerDR().MaintenanceSecurityRole);
			// Only fully analysed transactions that still have unposted lines are chosen, oldest
			// date first.
			DataTable transactions = this.GetDataTableFromSql(@"SELECT DISTINCT C.Oid, C.TransactionDate FROM CashBookStatementTransaction C
INNER JOIN CashBookStatementTransactionAnalysis A ON A.CashBookStatementTransaction = C.Oid
WHERE C.FullyAnalysed = 1 AND A.Posted = 0 ORDER BY C.TransactionDate, C.Oid");
			int done = 0;
			foreach (DataRow row in transactions.Rows)
			{
				if (progress != null)
				{
					progress("Posting cash book transaction " + (++done) + " of " + transactions.Rows.Count);
				}
				// An error here is not caught, so the first transaction that cannot post stops the
				// run and the account transactions are not posted either.
				this.PostCashBookStatementTransactionToSubSystems(LedgerWork.Int(row["Oid"]));
			}
			if (progress != null)
			{
				progress("Posting account transactions to the general ledger");
			}
			int journal = 0;
			string accountPosting = "";
			// A failure in the account posting is caught and added to the final progress message,
			// so the cash book postings already made stand.
			try
			{
				journal = this.Factory.GetAccountService().PostRequiredTransactionsToGeneralLedger(ClientApplicationManager.Instance.StaffOid);
			}
			catch (Exception ex)
			{
				accountPosting = "; account transactions not posted to the general ledger: " + ex.Message;
			}
			if (progress != null)
			{
				progress(done + " cash book transactions posted" + (journal != 0 ? "; account transactions posted in journal " + journal : "") + accountPosting);
			}
		}

		/// <summary>
		/// Revalues the foreign currency bank accounts at the month end: each one's general ledger
		/// balance in its currency at the latest rate on or before the date (local amount = currency
		/// amount / rate) against its local balance; the difference posts to the bank's account and,
		/// the other way, to the exchange variation account.
		/// </summary>
		public int PostExchangeRateVariationForCashBookBankAccounts(DateTime monthEndDate, int generalLedgerAccountOid)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetCashBookManagerDR().MaintenanceSecurityRole);
			if (monthEndDate == DateTime.MinValue)
			{
				throw new Exception("A month end date must be entered");
			}
			if (generalLedgerAccountOid == 0)
			{
				throw new Exception("The exchange rate variation general ledger account must be entered");
			}
			DatabaseManagerDR databaseManagerDR = this.Factory.GetCommonService().GetDatabaseManagerDR();
			// Only active bank accounts in a currency other than the database's default currency
			// are revalued.
			DataTable banks = this.GetDataTableFromSql("SELECT * FROM CashBookBankAccount WHERE Active = 1 AND Currency IS NOT NULL AND Currency <> 0 AND Currency <> @p0",
				databaseManagerDR.DefaultCurrency);
			DateTime dayAfter = monthEndDate.Date.AddDays(1);
			DataTable lines = GeneralLedgerService.NewJournalLineTable();
			foreach (DataRow bank in banks.Rows)
			{
				CashBookBankAccountDR bankDR = new CashBookBankAccountDR(bank);
				// A bank account without a general ledger account is skipped rather than failing
				// the run.
				if (bankDR.GeneralLedgerAccount == 0)
				{
					continue;
				}
				// The rate taken is the latest one dated before the day after the month end, that
				// is, on or before the month end.
				object rate = this.GetScalar("SELECT TOP 1 Rate FROM CurrencyExchangeRate WHERE Currency = @p0 AND Date < @p1 ORDER BY Date DESC", bankDR.Currency, dayAfter);
				if (rate == null || rate == DBNull.Value || Convert.ToDecimal(rate) == 0)
				{
					throw new Exception("No exchange rate for the currency of bank account " + bankDR.Code + " on or before " + monthEndDate.ToString("dd-MMM-yyyy"));
				}
				DataTable balance = this.GetDataTableFromSql(@"SELECT SUM(L.Amount) AS Amount, SUM(L.CurrencyAmount) AS CurrencyAmount
FROM GeneralLedgerJournalLine L INNER JOIN GeneralLedgerJournal J ON J.Oid = L.GeneralLedgerJournal
WHERE L.GeneralLedgerAccount = @p0 AND L.Currency = @p1 AND J.JournalDate < @p2", bankDR.GeneralLedgerAccount, bankDR.Currency, dayAfter);
				// The summed Amount column divided by the rate, rounded to cents, is compared with
				// the summed CurrencyAmount column. For example, an Amount of 1000 at a rate of
				// 0.5 gives 2000, and a CurrencyAmount of 1900 gives a variation of 100.
				decimal revalued = decimal.Round(LedgerWork.Dec(balance.Rows[0]["Amount"]) / Convert.ToDecimal(rate), 2, MidpointRounding.AwayFromZero);
				decimal variation = revalued - LedgerWork.Dec(balance.Rows[0]["CurrencyAmount"]);
				if (variation == 0)
				{
					continue;
				}
				int company = bankDR.Company != 0 ? bankDR.Company : databaseManagerDR.DefaultCompany;
				int branch = bankDR.Branch != 0 ? bankDR.Branch : databaseManagerDR.DefaultBranch;
				int department = bankDR.Department != 0 ? bankDR.Department : databaseManagerDR.DefaultDepartment;
				string description = "Exchange rate variation " + bankDR.Code + " " + monthEndDate.ToString("dd-MMM-yyyy");
				// The bank's line and the variation account's line carry the variation with
				// opposite signs.
				GeneralLedgerService.AddJournalLine(lines, bankDR.GeneralLedgerAccount, company, branch, department, bankDR.Currency, 0, variation, "EXCHANGE", description, 0, 0);
				GeneralLedgerService.AddJournalLine(lines, generalLedgerAccountOid, company, branch, department, databaseManagerDR.DefaultCurrency, -variation, -variation,
					"EXCHANGE", description, 0, 0);
			}
			// When no bank account has a variation, no journal is written and 0 is returned.
			if (lines.Rows.Count == 0)
			{
				return 0;
			}
			using (LedgerWork work = new LedgerWork(this.Factory))
			{
				int journalOid = GeneralLedgerService.InsertJournal(work, "EXCHANGE", "Cash book exchange rate variation " + monthEndDate.ToString("dd-MMM-yyyy"),
					monthEndDate, ClientApplicationManager.Instance.StaffOid, enumGeneralLedgerJournalInstigatorSelector.CashBook, 0, lines, true);
				work.Commit();
				return journalOid;
			}
		}

		#endregion

		#region Till receipts and closing the till

		/// <summary>
		/// The receipt (CashBookTillReceipt) with its branch, staff, account and account transaction
		/// details.
		/// </summary>
		public DataSet GetCashBookTillReceiptDataSet(int cashBookTillReceiptOid)
		{
			// The description columns are read-only extras for the screen, built from left joins,
			// so a receipt with a missing branch, staff or account still loads.
			DataTable table = this.GetDataTableFromSql(@"SELECT R.*, B.Code AS BranchCode, B.Description AS BranchDescription, S.Code AS StaffCode,
S.Description AS StaffDescription, COALESCE(E.Description, '') + ' ' + COALESCE(A.Description, '') AS AccountDescription, T.OurReference
FROM CashBookTillReceipt R
LEFT OUTER JOIN Branch B ON B.Oid = R.Branch
LEFT OUTER JOIN Staff S ON S.Oid = R.EnteredByStaff
LEFT OUTER JOIN Account A ON A.Oid = R.Account
LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity
LEFT OUTER JOIN AccountTransaction T ON T.Oid = R.AccountTransaction
WHERE R.Oid = @p0", cashBookTillReceiptOid);
			if (table.Rows.Count == 0)
			{
				throw new Exception("Till receipt " + cashBookTillReceiptOid + " not found");
			}
			table.TableName = "CashBookTillReceipt";
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(table);
			return dataSet;
		}

		/// <summary>
		/// Saves a till receipt: an account, branch, receipt date and amount are needed. A new
		/// receipt without its account transaction gets one (the account type's cash receipt type,
		/// its tax worked out, the amount as a credit, the bank account's general ledger account on
		/// the other side); a new receipt that names a transaction (a cash sale's invoice) gets its
		/// own in its place, allocated against that one. A banked receipt cannot change, nor can the
		/// account or amount once the account transaction exists.
		/// </summary>
		public DataSet SetCashBookTillReceiptDataSet(DataSet dataSet)
		{
			DataRow row = dataSet.Tables["CashBookTillReceipt"].Rows[0];
			CashBookTillReceiptDR receiptDR = new CashBookTillReceiptDR(row);
			if (receiptDR.Account <= 0)
			{
				throw new Exception("Account must be entered for a till receipt");
			}
			if (receiptDR.Branch <= 0)
			{
				throw new Exception("Branch must be entered for a till receipt");
			}
			if (receiptDR.Amount == 0)
			{
				throw new Exception("Amount must be entered for a till receipt");
			}
			// Receipt date, entry time and staff are filled in when missing, so only account,
			// branch and amount are required.
			if (receiptDR.ReceiptDate == DateTime.MinValue)
			{
				receiptDR.ReceiptDate = DateTime.Today;
			}
			if (receiptDR.EnteredDateTime == DateTime.MinValue)
			{
				receiptDR.EnteredDateTime = DateTime.Now;
			}
			if (receiptDR.EnteredByStaff == 0)
			{
				receiptDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
			}
			// An existing receipt is checked against its saved row, not against the original
			// values in the set.
			if (row.RowState == DataRowState.Modified && receiptDR.Oid > 0)
			{
				DataTable saved = this.GetDataTableFromSql("SELECT Account, Amount, AccountTransaction, CashBookTillClose FROM CashBookTillReceipt WHERE Oid = @p0", receiptDR.Oid);
				if (saved.Rows.Count > 0)
				{
					if (LedgerWork.Int(saved.Rows[0]["CashBookTillClose"]) != 0)
					{
						throw new Exception("The till has been closed for this receipt; it cannot be changed");
					}
					// Once the account transaction exists, the receipt's account and amount are
					// fixed; other fields may still change.
					if (LedgerWork.Int(saved.Rows[0]["AccountTransaction"]) != 0 && (LedgerWork.Int(saved.Rows[0]["Account"]) != receiptDR.Account
						|| LedgerWork.Dec(saved.Rows[0]["Amount"]) != receiptDR.Amount))
					{
						throw new Exception("The account and amount of a receipt cannot change once it is on the account; delete the receipt and enter it again");
					}
				}
			}
			AccountService accountService = this.Factory.GetAccountService();
			// A new receipt that already names an account transaction is settling that one;
			// settledOid holds it, and a fresh transaction for the receipt replaces it below.
			int settledOid = row.RowState == DataRowState.Added ? receiptDR.AccountTransaction : 0;
			if (receiptDR.AccountTransaction == 0 || settledOid != 0)
			{
				DataSet accountDataSet = accountService.GetAccountDataSet(receiptDR.Account);
				AccountTypeDR accountTypeDR = new AccountTypeDR(accountDataSet.Tables["AccountType"].Rows[0]);
				// The bank account comes from the account type group's default when the receipt
				// does not name one.
				if (receiptDR.CashBookBankAccount == 0 && accountDataSet.Tables["AccountTypeGroup"].Rows.Count > 0)
				{
					receiptDR.CashBookBankAccount = new AccountTypeGroupDR(accountDataSet.Tables["AccountTypeGroup"].Rows[0]).DefaultCashBookBankAccount;
				}
				if (receiptDR.CashBookBankAccount == 0)
				{
					throw new Exception("The account's type group has no default cash book bank account");
				}
				if (accountTypeDR.DefaultCashReceiptAccountTransactionType == 0)
				{
					throw new Exception("The account's type has no default cash receipt transaction type");
				}
				CashBookBankAccountDR bankDR;
				using (LedgerWork work = new LedgerWork(this.Factory))
				{
					bankDR = this.GetBankAccount(work, receiptDR.CashBookBankAccount);
				}
				// The tax of the type's cash receipt transaction type splits the amount into net
				// and up to three tax amounts; no tax leaves the whole amount net.
				int taxOid = new AccountTransactionTypeDR(accountService.GetAccountTransactionTypeDataSet(accountTypeDR.DefaultCashReceiptAccountTransactionType)).Tax;
				decimal net = receiptDR.Amount, tax1 = 0, tax2 = 0, tax3 = 0;
				if (taxOid != 0)
				{
					new TaxDR(this.Factory.GetCommonService().GetTaxDataSet(false, taxOid)).CalculateNetTax(receiptDR.Amount, out net, out tax1, out tax2, out tax3);
				}
				// The receipt is a credit on the account, so the amount and tax amounts are turned
				// negative, and the bank's general ledger account is the other side.
				receiptDR.AccountTransaction = accountService.CreateSimpleAccountTransaction(receiptDR.Account, accountTypeDR.DefaultCashReceiptAccountTransactionType,
					"TILL", receiptDR.ChequeDrawer, "Till receipt " + receiptDR.PaymentMethod, receiptDR.ReceiptDate, receiptDR.ReceiptDate, bankDR.GeneralLedgerAccount,
					receiptDR.Branch, 0, -receiptDR.Amount, taxOid, -tax1, -tax2, -tax3);
				if (settledOid != 0)
				{
					// The new receipt is allocated against the transaction it settles, and the
					// account's month totals are worked out again.
					accountService.AllocateTransactions(receiptDR.AccountTransaction, new System.Collections.ArrayList { settledOid }, true, true, false);
					accountService.CalculateAndSaveAccountMonthTotals(receiptDR.Account);
				}
			}
			// Zero links become null, because receipts not yet banked are found by
			// CashBookTillClose IS NULL.
			ZeroToNull(row, "CashBookTillClose", "CashBookStatementTransaction");
			AccountService.SetEmptyFlagsFalse(dataSet);
			this.SaveDataSet(dataSet, "CashBookTillReceipt");
			return this.GetCashBookTillReceiptDataSet(receiptDR.Oid);
		}

		/// <summary>
		/// Deletes a receipt the till has not banked; its account transaction is reversed.
		/// </summary>
		public void DeleteCashBookTillReceipt(int cashBookTillReceiptOid)
		{
			CashBookTillReceiptDR receiptDR = new CashBookTillReceiptDR(this.GetCashBookTillReceiptDataSet(cashBookTillReceiptOid));
			if (receiptDR.CashBookTillClose != 0)
			{
				throw new Exception("The till has been closed for this receipt; it cannot be deleted");
			}
			// The account transaction is reversed before the receipt row goes.
			if (receiptDR.AccountTransaction != 0)
			{
				this.Factory.GetAccountService().ReverseAccountTransaction(receiptDR.AccountTransaction);
			}
			this.DeleteRecord("CashBookTillReceipt", cashBookTillReceiptOid);
		}

		/// <summary>
		/// The payment methods a till closure banks.
		/// </summary>
		internal static int[] GetClosurePaymentMethods(enumCashBookTillClosureType closureType)
		{
			switch (closureType)
			{
				case enumCashBookTillClosureType.CashAndCheques:
					return new int[] { (int)enumPaymentMethod.Cash, (int)enumPaymentMethod.Cheque };
				case enumCashBookTillClosureType.AMEX:
					return new int[] { (int)enumPaymentMethod.AMEX };
				case enumCashBookTillClosureType.DirectCredit:
					return new int[] { (int)enumPaymentMethod.DirectCredit };
				// Every closure type other than the three above banks the card and other non-cash
				// methods listed here.
				default:
					return new int[] { (int)enumPaymentMethod.EFTPOS, (int)enumPaymentMethod.Mastercard, (int)enumPaymentMethod.Visa, (int)enumPaymentMethod.Diners,
						(int)enumPaymentMethod.Credit_Fuel_Account, (int)enumPaymentMethod.Cash_In_Transit, (int)enumPaymentMethod.Freight_Advance };
			}
		}

		/// <summary>
		/// Closes the branch's till for one kind of receipt: the receipts entered up to the date and
		/// time and not yet banked make a closure (CashBookTillClose) and, a bank account each, the
		/// deposit on the statement (a daily banking transaction whose analysis lines are the receipts,
		/// already posted to their accounts). Returns the closure (table CashBookTillClose), null when
		/// there was nothing to bank.
		/// </summary>
		public DataSet CloseTill(DateTime closeDateTime, int branchOid, enumCashBookTillClosureType closureType)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetCashBookManagerDR().CloseTillSecurityRole);
			if (closeDateTime == DateTime.MinValue)
			{
				throw new Exception("A valid date time for closing the till must be entered");
			}
			if (branchOid <= 0)
			{
				throw new Exception("A valid branch must be entered");
			}
			// The payment methods are enum integers, joined into the IN list as numbers, for
			// example "1, 2".
			string methods = string.Join(", ", Array.ConvertAll(GetClosurePaymentMethods(closureType), m => m.ToString()));
			int closeOid;
			using (LedgerWork work = new LedgerWork(this.Factory))
			{
				// Receipts are ordered by bank account, so each bank account's receipts come
				// together and the deposit switch below makes one deposit per account.
				DataTable receipts = work.Table(@"SELECT R.*, A.AccountType, AT.DefaultCashReceiptAccountTransactionType, AT.DefaultTax, B.Code AS BranchCode
FROM CashBookTillReceipt R
LEFT OUTER JOIN Account A ON A.Oid = R.Account
LEFT OUTER JOIN AccountType AT ON AT.Oid = A.AccountType
LEFT OUTER JOIN Branch B ON B.Oid = R.Branch
WHERE R.Branch = @p0 AND R.EnteredDateTime <= @p1 AND R.CashBookTillClose IS NULL AND R.PaymentMethod IN (" + methods + @")
ORDER BY R.CashBookBankAccount, R.Oid", branchOid, closeDateTime);
				// Nothing to bank returns null before anything is written.
				if (receipts.Rows.Count == 0)
				{
					return null;
				}
				decimal total = 0;
				foreach (DataRow receipt in receipts.Rows)
				{
					total += LedgerWork.Dec(receipt["Amount"]);
				}
				Dictionary<string, object> close = new Dictionary<string, object>();
				close["Branch"] = branchOid;
				close["TillCloseDateTime"] = closeDateTime;
				close["ClosureType"] = (int)closureType;
				close["Amount"] = total;
				// The closure records the first bank account in the sorted list; later bank
				// accounts are shown only on their own deposits.
				close["CashBookBankAccount"] = LedgerWork.Int(receipts.Rows[0]["CashBookBankAccount"]);
				close["ClosedByStaff"] = ClientApplicationManager.Instance.StaffOid;
				closeOid = work.Insert("CashBookTillClose", close);
				int firstDeposit = 0;
				int depositOid = 0;
				int depositBank = -1;
				foreach (DataRow receipt in receipts.Rows)
				{
					int bank = LedgerWork.Int(receipt["CashBookBankAccount"]);
					if (bank == 0)
					{
						throw new Exception("Till receipt " + receipt["Oid"] + " has no cash book bank account");
					}
					// A change of bank account starts a new deposit whose amount is that account's
					// receipt total. For example, receipts of 100 and 50 to bank A and 30 to bank
					// B give deposits of 150 and 30.
					if (bank != depositBank)
					{
						decimal bankTotal = 0;
						foreach (DataRow other in receipts.Rows)
						{
							if (LedgerWork.Int(other["CashBookBankAccount"]) == bank)
							{
								bankTotal += LedgerWork.Dec(other["Amount"]);
							}
						}
						Dictionary<string, object> deposit = new Dictionary<string, object>();
						deposit["CashBookBankAccount"] = bank;
						deposit["TransactionDate"] = closeDateTime.Date;
						deposit["BankTransactionType"] = (int)enumCashBookStatementTransactionBankTransactionType.DailyBankingIn;
						deposit["Particulars"] = "TILL " + receipt["BranchCode"];
						deposit["Code"] = closureType.ToString();
						deposit["Reference"] = "BANKING";
						deposit["Amount"] = bankTotal;
						// The deposit is fully analysed from the start, because its lines below
						// add up to its amount.
						deposit["FullyAnalysed"] = true;
						deposit["EnteredByStaff"] = ClientApplicationManager.Instance.StaffOid;
						deposit["EnteredDateTime"] = DateTime.Now;
						depositOid = work.Insert("CashBookStatementTransaction", deposit);
						depositBank = bank;
						if (firstDeposit == 0)
						{
							firstDeposit = depositOid;
						}
					}
					Dictionary<string, object> line = new Dictionary<string, object>();
					line["CashBookStatementTransaction"] = depositOid;
					line["TransactionDate"] = receipt["ReceiptDate"];
					line["Account"] = receipt["Account"];
					line["AccountTransactionType"] = receipt["DefaultCashReceiptAccountTransactionType"];
					line["Company"] = null;
					line["Branch"] = branchOid;
					line["Tax"] = receipt["DefaultTax"];
					line["Amount"] = receipt["Amount"];
					line["TaxAmount1"] = 0m;
					line["TaxAmount2"] = 0m;
					line["TaxAmount3"] = 0m;
					line["Reference"] = "TILL";
					line["Description"] = ((enumPaymentMethod)LedgerWork.Int(receipt["PaymentMethod"])).ToString() + " " + receipt["ChequeDrawer"];
					line["EnteredByStaff"] = ClientApplicationManager.Instance.StaffOid;
					line["EnteredDateTime"] = DateTime.Now;
					// The lines are marked posted and point at each receipt's existing account
					// transaction, so posting never creates a second one.
					line["Posted"] = true;
					line["CreatedAccountTransaction"] = receipt["AccountTransaction"];
					work.Insert("CashBookStatementTransactionAnalysis", line);
					// Each receipt is linked to the closure and to its deposit, so the next
					// closure does not pick it up again.
					work.Execute("UPDATE CashBookTillReceipt SET CashBookTillClose = @p0, CashBookStatementTransaction = @p1 WHERE Oid = @p2",
						closeOid, depositOid, LedgerWork.Int(receipt["Oid"]));
				}
				// The closure points at the first deposit only.
				work.Execute("UPDATE CashBookTillClose SET CashBookStatementTransaction = @p0 WHERE Oid = @p1", firstDeposit, closeOid);
				work.Commit();
			}
			return this.GetRecordDataSet("CashBookTillClose", closeOid);
		}

		#endregion

		#region Direct debits and credits

		/// <summary>
		/// Makes one direct debit transaction for the bank account from the direct debits due by the
		/// date (not yet posted) of the accounts whose type group banks there: a line a direct debit,
		/// the account's receipt type and tax, the account's direct debit bank account. Returns its
		/// Oid (0: nothing due).
		/// </summary>
		public int CreateCashBookTransactionFromDirectDebitGivenCashBookBankAccountAndDate(int cashBookBankAccountOid, DateTime date, ProgressDelegate progress)
		{
			// A direct debit is due when it is not yet posted and dated before the day after the
			// date. Only accounts whose type group banks at this bank account are included.
			DataTable debits = this.GetDataTableFromSql(@"SELECT DD.Oid, DD.Account, DD.Amount, DD.Description, A.Code AS AccountCode, A.Company, A.Branch, A.Department,
A.DirectDebitBankAccount, A.DirectDebitBankReference, AT.DefaultCashReceiptAccountTransactionType, T.Tax
FROM DirectDebit DD
INNER JOIN Account A ON A.Oid = DD.Account
INNER JOIN AccountType AT ON AT.Oid = A.AccountType
INNER JOIN AccountTypeGroup G ON G.Oid = AT.AccountTypeGroup
LEFT OUTER JOIN AccountTransactionType T ON T.Oid = AT.DefaultCashReceiptAccountTransactionType
WHERE DD.PostedDateTime IS NULL AND DD.TransactionDate < @p0 AND G.DefaultCashBookBankAccount = @p1 ORDER BY A.Code", date.Date.AddDays(1), cashBookBankAccountOid);
			// Nothing due returns 0 before anything is written.
			if (debits.Rows.Count == 0)
			{
				return 0;
			}
			decimal total = 0;
			foreach (DataRow debit in debits.Rows)
			{
				total += LedgerWork.Dec(debit["Amount"]);
			}
			using (LedgerWork work = new LedgerWork(this.Factory))
			{
				Dictionary<string, object> header = new Dictionary<string, object>();
				header["CashBookBankAccount"] = cashBookBankAccountOid;
				header["TransactionDate"] = date.Date;
				header["BankTransactionType"] = (int)enumCashBookStatementTransactionBankTransactionType.DirectDebit;
				header["Particulars"] = "DIRECT DEBITS";
				header["Reference"] = "DD" + date.ToString("yyMMdd");
				header["Amount"] = total;
				// The header amount is the sum of the lines below, so it is marked fully analysed,
				// while the lines are left unposted.
				header["FullyAnalysed"] = true;
				header["EnteredByStaff"] = ClientApplicationManager.Instance.StaffOid;
				header["EnteredDateTime"] = DateTime.Now;
				int transactionOid = work.Insert("CashBookStatementTransaction", header);
				// Each tax is read once however many debits use it.
				TaxCache taxes = new TaxCache(this.Factory.GetCommonService());
				int done = 0;
				foreach (DataRow debit in debits.Rows)
				{
					if (progress != null)
					{
						progress("Direct debit " + (++done) + " of " + debits.Rows.Count + " " + debit["AccountCode"]);
					}
					decimal amount = LedgerWork.Dec(debit["Amount"]);
					Dictionary<string, object> line = new Dictionary<string, object>();
					line["CashBookStatementTransaction"] = transactionOid;
					line["TransactionDate"] = date.Date;
					line["Account"] = debit["Account"];
					line["AccountTransactionType"] = debit["DefaultCashReceiptAccountTransactionType"];
					line["Company"] = debit["Company"];
					line["Branch"] = debit["Branch"];
					line["Department"] = debit["Department"];
					line["Tax"] = debit["Tax"];
					line["Amount"] = amount;
					taxes.SetTaxAmounts(line, LedgerWork.Int(debit["Tax"]), amount);
					line["Reference"] = "DD";
					line["Description"] = debit["Description"];
					line["BankAccount"] = debit["DirectDebitBankAccount"];
					line["BankReference"] = debit["DirectDebitBankReference"];
					line["EnteredByStaff"] = ClientApplicationManager.Instance.StaffOid;
					line["EnteredDateTime"] = DateTime.Now;
					line["Posted"] = false;
					work.Insert("CashBookStatementTransactionAnalysis", line);
					// Stamping PostedDateTime keeps the debit out of later runs; everything
					// commits together at the end.
					work.Execute("UPDATE DirectDebit SET PostedDateTime = @p0, CashBookStatementTransaction = @p1 WHERE Oid = @p2", DateTime.Now, transactionOid, LedgerWork.Int(debit["Oid"]));
				}
				work.Commit();
				return transactionOid;
			}
		}

		public DataSet CheckValidDirectDebitTransaction(int cashBookStatementTransactionOid)
		{
			return this.CheckValidPaymentFileTransaction(cashBookStatementTransactionOid, true);
		}

		public DataSet CheckValidDirectCreditTransaction(int cashBookStatementTransactionOid)
		{
			return this.CheckValidPaymentFileTransaction(cashBookStatementTransactionOid, false);
		}

		/// <summary>
		/// The problems of a direct debit (money in) or direct credit (money out) transaction's lines
		/// for the bank's file, as an error set; null when there are none. Each line needs a bank
		/// account with all its numbers, a reference and an amount of the right sign.
		/// </summary>
		private DataSet CheckValidPaymentFileTransaction(int cashBookStatementTransactionOid, bool directDebit)
		{
			DataSet errors = LLErrorDR.ConstructDataSet();
			DataTable lines = this.GetPaymentFileLines(cashBookStatementTransactionOid);
			if (lines.Rows.Count == 0)
			{
				LLErrorDR.AddErrorLine(errors, "The transaction has no analysis lines");
			}
			int number = 0;
			foreach (DataRow line in lines.Rows)
			{
				number++;
				string who = "Line " + number + " (" + line["AccountCode"] + ")";
				decimal amount = LedgerWork.Dec(line["Amount"]);
				// Direct debits must be money in and direct credits money out; a zero amount fails
				// both.
				if (directDebit ? amount <= 0 : amount >= 0)
				{
					LLErrorDR.AddErrorLine(errors, who + ": the amount must be " + (directDebit ? "money in (positive)" : "money out (negative)"));
				}
				// The number check runs only when a bank account is linked, so a missing account
				// gives one message rather than two.
				if (LedgerWork.Int(line["BankAccount"]) == 0)
				{
					LLErrorDR.AddErrorLine(errors, who + ": no bank account");
				}
				else if (Convert.ToString(line["BankNo"]).Trim() == "" || Convert.ToString(line["BranchNo"]).Trim() == "" || Convert.ToString(line["AccountNo"]).Trim() == "")
				{
					LLErrorDR.AddErrorLine(errors, who + ": the bank account's bank, branch and account numbers must all be given");
				}
				// Either the line's bank reference or its reference is enough.
				if ((Convert.ToString(line["BankReference"]) + Convert.ToString(line["Reference"])).Trim() == "")
				{
					LLErrorDR.AddErrorLine(errors, who + ": no reference for the other party's statement");
				}
			}
			// The caller gets null on success, so a non-null result always holds at least one
			// error.
			return LLErrorDR.DataSetContainsErrors(errors) ? errors : null;
		}

		private DataTable GetPaymentFileLines(int cashBookStatementTransactionOid)
		{
			// The account code falls back to the general ledger code for ledger lines; the bank
			// numbers come from the linked bank account.
			return this.GetDataTableFromSql(@"SELECT L.Amount, L.Reference, L.BankReference, L.BankAccount, COALESCE(A.Code, G.Code) AS AccountCode,
BA.AccountName, BA.BankNo, BA.BranchNo, BA.AccountNo, BA.SuffixNo
FROM CashBookStatementTransactionAnalysis L
LEFT OUTER JOIN Account A ON A.Oid = L.Account
LEFT OUTER JOIN GeneralLedgerAccount G ON G.Oid = L.GeneralLedgerAccount
LEFT OUTER JOIN BankAccount BA ON BA.Oid = L.BankAccount
WHERE L.CashBookStatementTransaction = @p0 ORDER BY L.Oid", cashBookStatementTransactionOid);
		}

		public string MakeDirectDebitFile(int cashBookStatementTransactionOid)
		{
			return this.MakePaymentFile(cashBookStatementTransactionOid, "DD");
		}

		public string MakeDirectCreditFile(int cashBookStatementTransactionOid)
		{
			return this.MakePaymentFile(cashBookStatementTransactionOid, "DC");
		}

		/// <summary>
		/// Writes the bank's file of a direct debit or credit transaction to the bank account's
		/// payment file folder (else the ExportFolder setting): a header line, then one comma
		/// separated line a payment (bank, branch, account, suffix, name, amount in cents, reference).
		/// Returns the file's path.
		/// </summary>
		private string MakePaymentFile(int cashBookStatementTransactionOid, string kind)
		{
			CashBookStatementTransactionDR transactionDR = new CashBookStatementTransactionDR(this.GetCashBookStatementTransactionDataSet(cashBookStatementTransactionOid));
			CashBookBankAccountDR bankDR;
			using (LedgerWork work = new LedgerWork(this.Factory))
			{
				bankDR = this.GetBankAccount(work, transactionDR.CashBookBankAccount);
			}
			// The bank account's own folder wins over the ExportFolder application setting; the
			// folder is created when missing.
			string folder = bankDR.PaymentFileExportPath != "" ? bankDR.PaymentFileExportPath : ConfigurationManager.AppSettings["ExportFolder"];
			if (string.IsNullOrEmpty(folder))
			{
				throw new Exception("No folder for the bank's files: set the bank account's payment file path or the ExportFolder setting");
			}
			Directory.CreateDirectory(folder);
			StringBuilder text = new StringBuilder();
			// The header line holds the kind (DD or DC), the bank account code, the transaction
			// date as yyyyMMdd and the transaction Oid.
			text.AppendLine(kind + "," + bankDR.Code + "," + transactionDR.TransactionDate.ToString("yyyyMMdd") + "," + transactionDR.Oid);
			foreach (DataRow line in this.GetPaymentFileLines(cashBookStatementTransactionOid).Rows)
			{
				// Amounts are written as whole cents without sign, rounded half away from zero.
				// For example, -12.345 becomes 1235.
				long cents = (long)decimal.Round(Math.Abs(LedgerWork.Dec(line["Amount"])) * 100, 0, MidpointRounding.AwayFromZero);
				// The bank reference is used when it has text, and the line's reference otherwise.
				string reference = Convert.ToString(line["BankReference"]).Trim() != "" ? Convert.ToString(line["BankReference"]) : Convert.ToString(line["Reference"]);
				// Commas in the name and reference become spaces, so each line keeps exactly seven
				// fields.
				text.AppendLine(string.Join(",", new string[] { Convert.ToString(line["BankNo"]), Convert.ToString(line["BranchNo"]), Convert.ToString(line["AccountNo"]),
					Convert.ToString(line["SuffixNo"]), Convert.ToString(line["AccountName"]).Replace(",", " "), cents.ToString(), reference.Replace(",", " ") }));
			}
			// The Oid and a timestamp in the name keep repeated runs from overwriting each other.
			string path = Path.Combine(folder, kind + transactionDR.Oid + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");
			File.WriteAllText(path, text.ToString());
			return path;
		}

		/// <summary>
		/// The taxes already read, to split amounts into their tax amounts.
		/// </summary>
		private sealed class TaxCache
		{
			private CommonService commonService;
			private Dictionary<int, TaxDR> taxes = new Dictionary<int, TaxDR>();

			public TaxCache(CommonService commonService)
			{
				this.commonService = commonService;
			}

			public void SetTaxAmounts(Dictionary<string, object> line, int taxOid, decimal amount)
			{
				// With no tax, every tax amount is zero, and the whole amount is net.
				decimal net = amount, tax1 = 0, tax2 = 0, tax3 = 0;
				if (taxOid != 0)
				{
					// Each tax is read from the service once and then reused.
					if (!this.taxes.ContainsKey(taxOid))
					{
						this.taxes[taxOid] = new TaxDR(this.commonService.GetTaxDataSet(false, taxOid));
					}
					this.taxes[taxOid].CalculateNetTax(amount, out net, out tax1, out tax2, out tax3);
				}
				line["TaxAmount1"] = tax1;
				line["TaxAmount2"] = tax2;
				line["TaxAmount3"] = tax3;
			}
		}

		#endregion
	}
}
