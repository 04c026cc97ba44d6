/*
 * Keeps the general ledger: its settings row, accounts and account types, journals and their
 * lines, month-end summaries, budgets and report layouts. Writes that must land together go
 * through LedgerWork, which opens one connection and transaction. The caller runs its statements
 * and calls Commit once before disposing it. Journals are built as DataTables with
 * NewJournalLineTable and AddJournalLine, then passed to InsertJournal, which checks every line
 * with CheckJournalLine before inserting the header and then the lines. Saving settings whose year
 * end moves later first runs CloseFinancialYear, which posts the year end journal through the same
 * InsertJournal path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Veldazo
{
	/// <summary>
	/// A connection with an open transaction, for the ledger's postings that belong together; SQL
	/// takes its values as @p0, @p1 …
	/// </summary>
	internal sealed class LedgerWork : IDisposable
	{
		/// <summary>
		/// Kept so Table can make a data adapter from the same provider that made the connection.
		/// </summary>
		private DbProviderFactory providerFactory;
		private DbConnection connection;
		private DbTransaction transaction;

		/// <summary>
		/// The connection is opened and the transaction begun here. Every command Command makes is
		/// enlisted in it, so nothing written is kept until Commit. Disposing the work uncommitted
		/// rolls it back.
		/// </summary>
		public LedgerWork(ServiceFactory factory)
		{
			this.providerFactory = factory.ProviderFactory;
			this.connection = factory.ProviderFactory.CreateConnection();
			this.connection.ConnectionString = factory.ConnectionString;
			this.connection.Open();
			this.transaction = this.connection.BeginTransaction();
		}

		private DbCommand Command(string sql, object[] values)
		{
			DbCommand command = this.connection.CreateCommand();
			command.Transaction = this.transaction;
			command.CommandText = sql;
			for (int i = 0; i < values.Length; i++)
			{
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = "@p" + i;
				object value = values[i];
				// Both null and DateTime.MinValue are sent as database NULL, so callers can use
				// MinValue for "no date".
				parameter.Value = value == null || (value is DateTime && (DateTime)value == DateTime.MinValue) ? DBNull.Value : value;
				command.Parameters.Add(parameter);
			}
			return command;
		}

		public int Execute(string sql, params object[] values)
		{
			return this.Command(sql, values).ExecuteNonQuery();
		}

		/// <summary>
		/// DBNull comes back as null, so a SUM over no rows or a NULL column reads as null to the
		/// caller.
		/// </summary>
		public object Scalar(string sql, params object[] values)
		{
			object value = this.Command(sql, values).ExecuteScalar();
			return value == DBNull.Value ? null : value;
		}

		/// <summary>
		/// The adapter's select command carries the open transaction, so the read sees rows this
		/// work has already inserted but not yet committed.
		/// </summary>
		public DataTable Table(string sql, params object[] values)
		{
			DataTable table = new DataTable();
			DbDataAdapter adapter = this.providerFactory.CreateDataAdapter();
			adapter.SelectCommand = this.Command(sql, values);
			adapter.Fill(table);
			return table;
		}

		/// <summary>
		/// Inserts the columns given and returns the new Oid.
		/// </summary>
		public int Insert(string tableName, Dictionary<string, object> columns)
		{
			// Names and placeholders are built in the dictionary's enumeration order, each value's
			// list index giving its parameter number. For example, {Code, Amount} gives "[Code],
			// [Amount]" and "@p0, @p1".
			List<object> values = new List<object>();
			string names = "";
			string parameters = "";
			foreach (KeyValuePair<string, object> column in columns)
			{
				names += (values.Count > 0 ? ", " : "") + "[" + column.Key + "]";
				parameters += (values.Count > 0 ? ", " : "") + "@p" + values.Count;
				values.Add(column.Value);
			}
			// The SCOPE_IDENTITY select runs in the same batch as the insert, so it returns the
			// identity created by this insert. Convert.ToInt32 turns a null result into 0.
			return Convert.ToInt32(this.Scalar("INSERT INTO [" + tableName + "] (" + names + ") VALUES (" + parameters + "); SELECT CAST(SCOPE_IDENTITY() AS int)", values.ToArray()));
		}

		/// <summary>
		/// This is the only point where the work becomes permanent. It must come before Dispose.
		/// </summary>
		public void Commit()
		{
			this.transaction.Commit();
		}

		/// <summary>
		/// The transaction is released before the connection it runs on.
		/// </summary>
		public void Dispose()
		{
			this.transaction.Dispose();
			this.connection.Dispose();
		}

		/// <summary>
		/// Int and Dec read null and DBNull as zero. Optional foreign keys and empty sums are
		/// compared against 0 throughout the service.
		/// </summary>
		public static int Int(object value)
		{
			return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
		}

		public static decimal Dec(object value)
		{
			return value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value);
		}
	}

	public partial class GeneralLedgerService
	{
		#region Settings, month and year end

		/// <summary>
		/// The settings are the row with the lowest Oid; any further rows are ignored. The table is
		/// named so SetGeneralLedgerManagerDataSet can find it by name.
		/// </summary>
		public DataSet GetGeneralLedgerManagerDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = this.GetDataTableFromSql("SELECT TOP 1 * FROM GeneralLedgerManager ORDER BY Oid");
			table.TableName = "GeneralLedgerManager";
			dataSet.Tables.Add(table);
			return dataSet;
		}

		/// <summary>
		/// Throws rather than returning null, so callers that read roles or the year end from the
		/// result never need a null test.
		/// </summary>
		public GeneralLedgerManagerDR GetGeneralLedgerManagerDR()
		{
			DataTable table = this.GetGeneralLedgerManagerDataSet().Tables[0];
			if (table.Rows.Count == 0)
			{
				throw new Exception("The database holds no GeneralLedgerManager row");
			}
			return new GeneralLedgerManagerDR(table.Rows[0]);
		}

		/// <summary>
		/// Saves the settings. When the financial year end moves on (the month close passing the
		/// year end), the year that ended is closed first: every profit and loss account's balance
		/// moves to its type's year ending account by a journal dated the first day of the new year.
		/// </summary>
		public DataSet SetGeneralLedgerManagerDataSet(DataSet dataSet)
		{
			// Only the first row of the table is read or checked.
			DataRow row = dataSet.Tables["GeneralLedgerManager"].Rows[0];
			GeneralLedgerManagerDR managerDR = new GeneralLedgerManagerDR(row);
			// The year is closed only when all of these hold: the row is an edit, the column
			// exists, the original year end was set, and the new year end is later. A first
			// setting, an unchanged year end, or a year end moved earlier closes nothing.
			if (row.RowState == DataRowState.Modified && row.Table.Columns.Contains("FinancialEndOfYearDate")
				&& row["FinancialEndOfYearDate", DataRowVersion.Original] != DBNull.Value)
			{
				DateTime endedYear = Convert.ToDateTime(row["FinancialEndOfYearDate", DataRowVersion.Original]);
				if (managerDR.FinancialEndOfYearDate > endedYear)
				{
					// The close is committed in its own work before the settings are saved. If the
					// save is tried again with the same original year end, CloseFinancialYear
					// finds its journal already posted and does nothing.
					using (LedgerWork work = new LedgerWork(this.Factory))
					{
						this.CloseFinancialYear(work, endedYear);
						work.Commit();
					}
				}
			}
			return this.SaveDataSet(dataSet, "GeneralLedgerManager");
		}

		/// <summary>
		/// Posts the year end journal of the financial year ending on the date (once: a year already
		/// closed is left as it is).
		/// </summary>
		private void CloseFinancialYear(LedgerWork work, DateTime yearEnd)
		{
			// The journal is dated the day after the year end. The balances below take lines
			// strictly before that day, so the year's last day is included.
			DateTime closingDate = yearEnd.Date.AddDays(1);
			// A year end journal already dated on the closing day means this year was closed, and
			// it is not posted twice.
			if (Convert.ToInt32(work.Scalar("SELECT COUNT(*) FROM GeneralLedgerJournal WHERE Instigator = @p0 AND JournalDate = @p1",
				(int)enumGeneralLedgerJournalInstigatorSelector.YearEnd, closingDate)) > 0)
			{
				return;
			}
			// Sums lines of the income, cost of sales and expense groups per account, company,
			// branch, department and currency, with the type's year ending account carried in the
			// grouping. The MAX codes serve only the error message below. Once earlier years are
			// closed, their year end journals have already taken those balances out, so the sums
			// leave just the year now ending.
			DataTable balances = work.Table(@"SELECT L.GeneralLedgerAccount, L.Company, L.Branch, L.Department, L.Currency,
T.GeneralLedgerYearEndingAccount, MAX(A.Code) AS AccountCode, MAX(T.Code) AS TypeCode,
SUM(L.Amount) AS Amount, SUM(L.CurrencyAmount) AS CurrencyAmount
FROM GeneralLedgerJournalLine L
INNER JOIN GeneralLedgerJournal J ON J.Oid = L.GeneralLedgerJournal
INNER JOIN GeneralLedgerAccount A ON A.Oid = L.GeneralLedgerAccount
INNER JOIN GeneralLedgerAccountType T ON T.Oid = A.GeneralLedgerAccountType
WHERE J.JournalDate < @p0 AND T.GeneralLedgerAccountGroup IN (@p1, @p2, @p3)
GROUP BY L.GeneralLedgerAccount, L.Company, L.Branch, L.Department, L.Currency, T.GeneralLedgerYearEndingAccount",
				closingDate, (int)enumGeneralLedgerAccountGroup.Income, (int)enumGeneralLedgerAccountGroup.CostOfSales, (int)enumGeneralLedgerAccountGroup.Expense);
			DataTable lines = NewJournalLineTable();
			foreach (DataRow balance in balances.Rows)
			{
				decimal amount = LedgerWork.Dec(balance["Amount"]);
				decimal currencyAmount = LedgerWork.Dec(balance["CurrencyAmount"]);
				// A balance of nil in both amounts needs no closing lines.
				if (amount == 0 && currencyAmount == 0)
				{
					continue;
				}
				int yearEndingAccount = LedgerWork.Int(balance["GeneralLedgerYearEndingAccount"]);
				// A missing year ending account throws before anything is inserted. The whole
				// close is abandoned and the settings are not saved.
				if (yearEndingAccount == 0)
				{
					throw new Exception("General ledger account type " + balance["TypeCode"] + " (account " + balance["AccountCode"]
						+ ") has no year ending account to close the year into");
				}
				int company = LedgerWork.Int(balance["Company"]);
				int branch = LedgerWork.Int(balance["Branch"]);
				int department = LedgerWork.Int(balance["Department"]);
				int currency = LedgerWork.Int(balance["Currency"]);
				string description = "Year end " + yearEnd.ToString("dd-MMM-yyyy");
				// Each balance gives a pair of lines that add up to nil. For example, Amount 1,000
				// and CurrencyAmount 900 post -1,000 and -900 to the profit and loss account,
				// bringing it to nil, and +1,000 and +900 to the year ending account.
				AddJournalLine(lines, LedgerWork.Int(balance["GeneralLedgerAccount"]), company, branch, department, currency, -amount, -currencyAmount, "YEAREND", description, 0, 0);
				AddJournalLine(lines, yearEndingAccount, company, branch, department, currency, amount, currencyAmount, "YEAREND", description, 0, 0);
			}
			// With no balances no journal is posted. A later attempt for the same year will find
			// nothing to skip and simply try again.
			if (lines.Rows.Count == 0)
			{
				return;
			}
			// Posted as a subsystem posting, so control posting accounts are allowed and lines may
			// lack a company, branch or department.
			InsertJournal(work, "YEAREND", "Close the financial year ended " + yearEnd.ToString("dd-MMM-yyyy"), closingDate,
				ClientApplicationManager.Instance.StaffOid, enumGeneralLedgerJournalInstigatorSelector.YearEnd, 0, lines, true);
		}

		/// <summary>
		/// The end of the financial year the date falls in, from the settings' year end.
		/// </summary>
		public DateTime GetFinancialYearEndDate(DateTime date)
		{
			// With no year end set, the calendar year end of the date's year is used. The first
			// loop steps forward a year at a time until the year end is on or after the date. The
			// second loop steps back while the year before still ends on or after it, leaving the
			// first year end not before the date. For example, a year end in month 6 and a date in
			// month 3 of a later year give month 6 of the date's year. MonthEnd after each step
			// keeps the last day of February right across leap years.
			DateTime yearEnd = this.GetGeneralLedgerManagerDR().FinancialEndOfYearDate;
			if (yearEnd == DateTime.MinValue)
			{
				yearEnd = new DateTime(date.Year, 12, 31);
			}
			while (yearEnd < date.Date)
			{
				yearEnd = MonthEnd(yearEnd.AddYears(1));
			}
			while (MonthEnd(yearEnd.AddYears(-1)) >= date.Date)
			{
				yearEnd = MonthEnd(yearEnd.AddYears(-1));
			}
			return yearEnd;
		}

		/// <summary>
		/// Takes the first of the month, adds a month and subtracts a day, which gives the month's
		/// last day whatever its length, from 28 to 31.
		/// </summary>
		internal static DateTime MonthEnd(DateTime date)
		{
			return new DateTime(date.Year, date.Month, 1).AddMonths(1).AddDays(-1);
		}

		#endregion

		#region Accounts and account types

		/// <summary>
		/// The account (table GeneralLedgerAccount); for an edit window (forEdit) with the user's
		/// rights (table SecurityCrud).
		/// </summary>
		public DataSet GetGeneralLedgerAccountDataSet(bool forEdit, int generalLedgerAccountOid)
		{
			// Throws when the record is missing, so the edit window always gets a row.
			DataSet dataSet = this.GetRecordDataSet("GeneralLedgerAccount", generalLedgerAccountOid);
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("General ledger account " + generalLedgerAccountOid + " not found");
			}
			if (forEdit)
			{
				dataSet.Tables.Add(SecurityCrudDR.ConstructTable(this.GetGeneralLedgerManagerDR().MaintenanceSecurityRole, "general ledger accounts"));
				// Accepting the changes keeps the rows of the rights table from reading as changes
				// when the set is saved back.
				dataSet.AcceptChanges();
			}
			return dataSet;
		}

		/// <summary>
		/// The account of that code or accountant code, null when there is none.
		/// </summary>
		public DataSet GetGeneralLedgerAccountDataSet(string code)
		{
			// Code is tried before AccountantCode. A null code is looked up as an empty string,
			// and the lowest Oid comes first when several match.
			DataTable table = this.GetDataTableFromSql("SELECT * FROM GeneralLedgerAccount WHERE Code = @p0 ORDER BY Oid", code ?? "");
			if (table.Rows.Count == 0)
			{
				table = this.GetDataTableFromSql("SELECT * FROM GeneralLedgerAccount WHERE AccountantCode = @p0 ORDER BY Oid", code ?? "");
			}
			if (table.Rows.Count == 0)
			{
				return null;
			}
			table.TableName = "GeneralLedgerAccount";
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(table);
			return dataSet;
		}

		/// <summary>
		/// Saves an account: the code must be given and no other account may hold it, and its type
		/// must be given.
		/// </summary>
		public DataSet SetGeneralLedgerAccountDataSet(DataSet dataSet)
		{
			// Every row that is not deleted is checked before anything is saved, so one bad row
			// throws and saves none.
			foreach (DataRow row in dataSet.Tables["GeneralLedgerAccount"].Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				GeneralLedgerAccountDR accountDR = new GeneralLedgerAccountDR(row);
				if (accountDR.Code.Trim() == "")
				{
					throw new Exception("A general ledger account code must be entered");
				}
				if (accountDR.GeneralLedgerAccountType == 0)
				{
					throw new Exception("A general ledger account type must be entered for account " + accountDR.Code);
				}
				// The database check leaves out the row's own Oid, so re-saving an account with
				// its unchanged code passes.
				if (this.GetStringFromSql("SELECT Oid FROM GeneralLedgerAccount WHERE Code = @p0 AND Oid <> @p1", accountDR.Code, accountDR.Oid) != "")
				{
					throw new Exception("General ledger account code " + accountDR.Code + " is already in use");
				}
			}
			AccountService.SetEmptyFlagsFalse(dataSet);
			return this.SaveDataSet(dataSet, "GeneralLedgerAccount");
		}

		/// <summary>
		/// Deletes an account that nothing has posted to.
		/// </summary>
		public void DeleteGeneralLedgerAccount(int generalLedgerAccountOid)
		{
			// The maintenance role is checked first. A single posting line to the account blocks
			// the delete.
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetGeneralLedgerManagerDR().MaintenanceSecurityRole);
			if (this.GetStringFromSql("SELECT TOP 1 Oid FROM GeneralLedgerJournalLine WHERE GeneralLedgerAccount = @p0", generalLedgerAccountOid) != "")
			{
				throw new Exception("The general ledger account has postings and cannot be deleted");
			}
			this.DeleteRecord("GeneralLedgerAccount", generalLedgerAccountOid);
		}

		/// <summary>
		/// The account type (table GeneralLedgerAccountType) with the user's rights (SecurityCrud).
		/// </summary>
		public DataSet GetGeneralLedgerAccountTypeDataSet(int generalLedgerAccountTypeOid)
		{
			// Throws when the type is missing. The rights table is always added here, not only for
			// edits.
			DataSet dataSet = this.GetRecordDataSet("GeneralLedgerAccountType", generalLedgerAccountTypeOid);
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("General ledger account type " + generalLedgerAccountTypeOid + " not found");
			}
			dataSet.Tables.Add(this.GetGeneralLedgerAccountTypeNewCrudTable());
			dataSet.AcceptChanges();
			return dataSet;
		}

		/// <summary>
		/// What the user may do with account types (the maintenance role).
		/// </summary>
		public DataTable GetGeneralLedgerAccountTypeNewCrudTable()
		{
			return SecurityCrudDR.ConstructTable(this.GetGeneralLedgerManagerDR().MaintenanceSecurityRole, "general ledger account types");
		}

		public DataSet SetGeneralLedgerAccountTypeDataSet(DataSet dataSet)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetGeneralLedgerManagerDR().MaintenanceSecurityRole);
			foreach (DataRow row in dataSet.Tables["GeneralLedgerAccountType"].Rows)
			{
				// Deleted rows are passed over, since their columns can no longer be read.
				if (row.RowState != DataRowState.Deleted && new GeneralLedgerAccountTypeDR(row).Code.Trim() == "")
				{
					throw new Exception("A general ledger account type code must be entered");
				}
			}
			AccountService.SetEmptyFlagsFalse(dataSet);
			return this.SaveDataSet(dataSet, "GeneralLedgerAccountType");
		}

		/// <summary>
		/// Deletes an account type that no account has.
		/// </summary>
		public void DeleteGeneralLedgerAccountType(int generalLedgerAccountTypeOid)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetGeneralLedgerManagerDR().MaintenanceSecurityRole);
			// Any account of the type, active or not, blocks the delete.
			if (this.GetStringFromSql("SELECT TOP 1 Code FROM GeneralLedgerAccount WHERE GeneralLedgerAccountType = @p0", generalLedgerAccountTypeOid) != "")
			{
				throw new Exception("General ledger accounts are of this type; it cannot be deleted");
			}
			this.DeleteRecord("GeneralLedgerAccountType", generalLedgerAccountTypeOid);
		}

		#endregion

		#region Journals

		/// <summary>
		/// Columns come from GeneralLedgerJournalLineDR's definitions, so rows made here can be
		/// wrapped by that class and passed to InsertJournal.
		/// </summary>
		internal static DataTable NewJournalLineTable()
		{
			DataTable table = new DataTable("GeneralLedgerJournalLine");
			VeldazoDR.AddColumnsToTable(table, GeneralLedgerJournalLineDR.DBColumnDefinitions);
			return table;
		}

		/// <summary>
		/// Null reference and description are stored as empty strings. The row is added to the
		/// table, so InsertJournal sees it as not deleted.
		/// </summary>
		internal static void AddJournalLine(DataTable lines, int generalLedgerAccount, int company, int branch, int department, int currency,
			decimal amount, decimal currencyAmount, string reference, string description, int tax, decimal taxAmount)
		{
			GeneralLedgerJournalLineDR line = new GeneralLedgerJournalLineDR(lines.NewRow());
			line.GeneralLedgerAccount = generalLedgerAccount;
			line.Company = company;
			line.Branch = branch;
			line.Department = department;
			line.Currency = currency;
			line.Amount = amount;
			line.CurrencyAmount = currencyAmount;
			line.Reference = reference ?? "";
			line.Description = description ?? "";
			line.Tax = tax;
			line.TaxAmount = taxAmount;
			lines.Rows.Add(line.Row);
		}

		/// <summary>
		/// Checks the lines and inserts the journal and its lines (lines of nil left out); returns
		/// the journal's Oid. The lines must add up to nil in local currency; each posts to an active
		/// account that takes postings, for the branch and department the account is limited to; a
		/// journal keyed by hand posts only to accounts that allow input, with a company, branch and
		/// department on each line.
		/// </summary>
		internal static int InsertJournal(LedgerWork work, string code, string description, DateTime journalDate, int staffOid,
			enumGeneralLedgerJournalInstigatorSelector instigator, int reversalOfJournal, DataTable lines, bool subSystemPosting)
		{
			// The first loop checks every line and totals it before the header is written. Any
			// failure throws with nothing inserted, and the work is left uncommitted.
			if (journalDate == DateTime.MinValue)
			{
				throw new Exception("A journal date must be entered");
			}
			decimal total = 0;
			decimal currencyTotal = 0;
			int count = 0;
			foreach (DataRow row in lines.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				GeneralLedgerJournalLineDR line = new GeneralLedgerJournalLineDR(row);
				CheckJournalLine(work, line, subSystemPosting);
				total += line.Amount;
				// CheckJournalLine has already thrown when CurrencyAmount is null, so Value is
				// present here.
				currencyTotal += line.CurrencyAmount.Value;
				count++;
			}
			// The count includes lines of nil. A journal whose lines are all nil passes both
			// tests, and its header is inserted with no lines.
			if (count == 0)
			{
				throw new Exception("The journal has no lines");
			}
			// The local currency total must be exactly nil. For example, lines of 100.00 and
			// -99.99 throw, reporting 0.01.
			if (currencyTotal != 0)
			{
				throw new Exception("The journal does not balance: its lines add up to " + currencyTotal.ToString("#,##0.00") + " and debits must equal credits");
			}
			Dictionary<string, object> header = new Dictionary<string, object>();
			header["Code"] = code ?? "";
			header["Description"] = description ?? "";
			header["JournalDate"] = journalDate.Date;
			header["EnterByStaff"] = staffOid;
			header["EnteredDateTime"] = DateTime.Now;
			header["Instigator"] = (int)instigator;
			// A zero Oid is stored as NULL rather than 0, because Command sends null as DBNull.
			header["ReversalOfJournal"] = reversalOfJournal == 0 ? (object)null : reversalOfJournal;
			int journalOid = work.Insert("GeneralLedgerJournal", header);
			foreach (DataRow row in lines.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				GeneralLedgerJournalLineDR line = new GeneralLedgerJournalLineDR(row);
				// Lines of nil in both amounts are checked but not stored.
				if (line.Amount == 0 && line.CurrencyAmount == 0)
				{
					continue;
				}
				Dictionary<string, object> columns = new Dictionary<string, object>();
				columns["GeneralLedgerJournal"] = journalOid;
				columns["GeneralLedgerAccount"] = line.GeneralLedgerAccount;
				// Company, branch, department and tax of 0 become NULL. Currency is stored as it
				// is.
				columns["Company"] = line.Company == 0 ? (object)null : line.Company;
				columns["Branch"] = line.Branch == 0 ? (object)null : line.Branch;
				columns["Department"] = line.Department == 0 ? (object)null : line.Department;
				columns["Currency"] = line.Currency;
				columns["Amount"] = line.Amount;
				columns["CurrencyAmount"] = line.CurrencyAmount;
				columns["Reference"] = line.Reference;
				columns["Description"] = line.Description;
				columns["Tax"] = line.Tax == 0 ? (object)null : line.Tax;
				columns["TaxAmount"] = line.TaxAmount;
				work.Insert("GeneralLedgerJournalLine", columns);
			}
			return journalOid;
		}

		/// <summary>
		/// Checks run in this order: account given, account exists, active, input indicator,
		/// company/branch/department on hand-keyed lines, local amount worked out, then branch and
		/// department limits. The first failure throws.
		/// </summary>
		private static void CheckJournalLine(LedgerWork work, GeneralLedgerJournalLineDR line, bool subSystemPosting)
		{
			if (line.GeneralLedgerAccount == 0)
			{
				throw new Exception("General Ledger Account must be entered on every journal line");
			}
			DataTable account = work.Table("SELECT Code, Active, InputIndicator, OnlyPostBranch, OnlyPostDepartment FROM GeneralLedgerAccount WHERE Oid = @p0",
				line.GeneralLedgerAccount);
			if (account.Rows.Count == 0)
			{
				throw new Exception("General ledger account " + line.GeneralLedgerAccount + " not found");
			}
			DataRow accountRow = account.Rows[0];
			string code = Convert.ToString(accountRow["Code"]);
			// A NULL Active counts as active; only an explicit false rejects the line.
			if (accountRow["Active"] != DBNull.Value && !Convert.ToBoolean(accountRow["Active"]))
			{
				throw new Exception("General ledger account " + code + " is not active");
			}
			enumGeneralLedgerInputIndicator indicator = (enumGeneralLedgerInputIndicator)LedgerWork.Int(accountRow["InputIndicator"]);
			// NotAllowed rejects every posting. CONTROL_POSTING rejects only hand-keyed journals,
			// so subsystem postings such as the year end may still use it.
			if (indicator == enumGeneralLedgerInputIndicator.NotAllowed
				|| (indicator == enumGeneralLedgerInputIndicator.CONTROL_POSTING && !subSystemPosting))
			{
				throw new Exception("General ledger account " + code + " does not take "
					+ (indicator == enumGeneralLedgerInputIndicator.CONTROL_POSTING ? "journals: it is a control posting account" : "postings"));
			}
			if (!subSystemPosting && (line.Company == 0 || line.Branch == 0 || line.Department == 0))
			{
				throw new Exception("A company, branch and department must be entered for the line to account " + code);
			}
			if (line.CurrencyAmount == null)
			{
				throw new Exception("The local currency amount of the line to account " + code + " could not be worked out");
			}
			// An OnlyPostBranch or OnlyPostDepartment of 0 (or NULL) allows any. Otherwise the
			// line's value must match exactly.
			int onlyBranch = LedgerWork.Int(accountRow["OnlyPostBranch"]);
			if (onlyBranch != 0 && onlyBranch != line.Branch)
			{
				throw new Exception("General ledger account " + code + " only takes postings for its own branch");
			}
			int onlyDepartment = LedgerWork.Int(accountRow["OnlyPostDepartment"]);
			if (onlyDepartment != 0 && onlyDepartment != line.Department)
			{
				throw new Exception("General ledger account " + code + " only takes postings for its own department");
			}
		}

		/// <summary>
		/// Posts a journal keyed by hand (the journal role): a code, description and date, and lines
		/// that balance. With reverse, a second journal
		/// dated the next day takes the lines back; it is the Oid after the journal's. Returns the
		/// journal saved.
		/// </summary>
		public DataSet SaveGeneralLedgerJournal(DataSet dataSet, bool reverse)
		{
			// The journal role is checked and the code, description and date are required before
			// any database work starts.
			GeneralLedgerManagerDR managerDR = this.GetGeneralLedgerManagerDR();
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(managerDR.JournalSecurityRole);
			GeneralLedgerJournalDR journalDR = new GeneralLedgerJournalDR(dataSet);
			if (journalDR.Code.Trim() == "")
			{
				throw new Exception("A journal code must be entered");
			}
			if (journalDR.Description.Trim() == "")
			{
				throw new Exception("A journal description must be entered");
			}
			if (journalDR.JournalDate == DateTime.MinValue)
			{
				throw new Exception("A journal date must be entered");
			}
			DataTable lines = dataSet.Tables["GeneralLedgerJournalLine"];
			int journalOid;
			using (LedgerWork work = new LedgerWork(this.Factory))
			{
				// Posted with subSystemPosting false, so the hand-keyed rules of CheckJournalLine
				// apply to every line.
				journalOid = InsertJournal(work, journalDR.Code, journalDR.Description, journalDR.JournalDate, journalDR.EnterByStaff,
					journalDR.Instigator, 0, lines, false);
				if (reverse)
				{
					// The reversal copies each line with amount, local amount and tax amount
					// negated. The copied lines keep account, company, branch, department,
					// currency, tax, reference and description. It is linked to the first journal
					// by ReversalOfJournal and marked with the Reversal instigator.
					DataTable reversal = NewJournalLineTable();
					foreach (DataRow row in lines.Rows)
					{
						if (row.RowState == DataRowState.Deleted)
						{
							continue;
						}
						GeneralLedgerJournalLineDR line = new GeneralLedgerJournalLineDR(row);
						AddJournalLine(reversal, line.GeneralLedgerAccount, line.Company, line.Branch, line.Department, line.Currency,
							-line.Amount, -(line.CurrencyAmount ?? 0), line.Reference, line.Description, line.Tax, -line.TaxAmount);
					}
					InsertJournal(work, journalDR.Code, "Reversal of " + journalDR.Description, journalDR.JournalDate.Date.AddDays(1), journalDR.EnterByStaff,
						enumGeneralLedgerJournalInstigatorSelector.Reversal, journalOid, reversal, false);
				}
				// One commit covers both journals, so either both are kept or neither is.
				work.Commit();
			}
			// The journal is read back from the database after the commit, so the caller gets the
			// saved lines with their codes.
			return this.GetGeneralLedgerJournalDataSet(journalOid);
		}

		/// <summary>
		/// The journal (GeneralLedgerJournal) and its lines (GeneralLedgerJournalLine, with the codes
		/// the journal screen shows).
		/// </summary>
		public DataSet GetGeneralLedgerJournalDataSet(int generalLedgerJournalOid)
		{
			// Left joins keep a line whose account, company, branch, department or currency row is
			// missing, with NULL codes. COALESCE keeps a NULL description from blanking the
			// account text.
			DataSet dataSet = this.GetRecordDataSet("GeneralLedgerJournal", generalLedgerJournalOid);
			DataTable lines = this.GetDataTableFromSql(@"SELECT L.*, A.Code AS GeneralLedgerAccountCode, A.Code + ' ' + COALESCE(A.Description, '') AS GeneralLedgerAccountDescription,
C.Code AS CompanyCode, B.Code AS BranchCode, D.Code AS DepartmentCode, CU.Code AS CurrencyCode
FROM GeneralLedgerJournalLine L
LEFT OUTER JOIN GeneralLedgerAccount A ON A.Oid = L.GeneralLedgerAccount
LEFT OUTER JOIN Company C ON C.Oid = L.Company
LEFT OUTER JOIN Branch B ON B.Oid = L.Branch
LEFT OUTER JOIN Department D ON D.Oid = L.Department
LEFT OUTER JOIN Currency CU ON CU.Oid = L.Currency
WHERE L.GeneralLedgerJournal = @p0 ORDER BY L.Oid", generalLedgerJournalOid);
			lines.TableName = "GeneralLedgerJournalLine";
			dataSet.Tables.Add(lines);
			return dataSet;
		}

		/// <summary>
		/// The totals of the account (and of the company, branch, department and currency where
		/// given, 0: all) at the month end, one a company, branch, department and currency: the
		/// month's movement, the year to date's (the year end journal left out), last year's, the
		/// budgets and the closing balance. In local currency (the lines' CurrencyAmount) unless
		/// reportInLocalCurrency is false; consolidationBranch (0: none) reports every branch as that one.
		/// </summary>
		public ArrayList GetSummariesForMonthEnding(int generalLedgerAccountOid, int companyOid, int branchOid, int departmentOid, int currencyOid,
			DateTime monthEndDate, int generalLedgerAccountTypeOid, int consolidationBranchOid, bool reportInLocalCurrency)
		{
			if (monthEndDate == DateTime.MinValue)
			{
				throw new Exception("A month end date must be entered");
			}
			// The date is moved to its month end and the financial year is found from it.
			// yearBegin is the day after the previous year end. For example, a month end in month
			// 3 with a year end in month 6 gives a year beginning on the first of month 7 of the
			// year before.
			DateTime monthEnd = MonthEnd(monthEndDate);
			DateTime yearEnd = this.GetFinancialYearEndDate(monthEnd);
			DateTime yearBegin = MonthEnd(yearEnd.AddYears(-1)).AddDays(1);
			// This choice of column decides which amount every sum below adds.
			string amount = reportInLocalCurrency ? "L.CurrencyAmount" : "L.Amount";
			// With a consolidation branch, its Oid is written into the select as a constant and
			// L.Branch is left out of the GROUP BY. All branches then merge into one row per
			// account, company, department and currency.
			string branch = consolidationBranchOid != 0 ? consolidationBranchOid.ToString() : "L.Branch";
			// Every date range is half open, from its start up to @p1 or @p6, which is the first
			// day after the month. The four period columns leave year end journals out, and
			// COALESCE counts journals with no instigator. The closing balance takes every line
			// before @p1, year end journals included.
			string sql = @"SELECT L.GeneralLedgerAccount, L.Company, " + branch + @" AS Branch, L.Department, L.Currency,
SUM(CASE WHEN J.JournalDate >= @p0 AND J.JournalDate < @p1 AND COALESCE(J.Instigator, 0) <> @p4 THEN " + amount + @" ELSE 0 END) AS ThisYearMonthActual,
SUM(CASE WHEN J.JournalDate >= @p2 AND J.JournalDate < @p1 AND COALESCE(J.Instigator, 0) <> @p4 THEN " + amount + @" ELSE 0 END) AS ThisYearToDateActual,
SUM(CASE WHEN J.JournalDate >= @p5 AND J.JournalDate < @p6 AND COALESCE(J.Instigator, 0) <> @p4 THEN " + amount + @" ELSE 0 END) AS LastYearMonthActual,
SUM(CASE WHEN J.JournalDate >= @p7 AND J.JournalDate < @p6 AND COALESCE(J.Instigator, 0) <> @p4 THEN " + amount + @" ELSE 0 END) AS LastYearToDateActual,
SUM(CASE WHEN J.JournalDate < @p1 THEN " + amount + @" ELSE 0 END) AS ClosingBalance
FROM GeneralLedgerJournalLine L
INNER JOIN GeneralLedgerJournal J ON J.Oid = L.GeneralLedgerJournal
INNER JOIN GeneralLedgerAccount A ON A.Oid = L.GeneralLedgerAccount
WHERE J.JournalDate < @p1";
			// @p0 and @p1 are the first day of the month and of the next month. @p2 is the year's
			// first day. @p4 is the year end instigator. @p5 to @p7 are the same month, month end
			// and year beginning a year earlier. @p8 onwards are the filters.
			List<object> values = new List<object> { monthEnd.AddDays(1).AddMonths(-1), monthEnd.AddDays(1), yearBegin, 0,
				(int)enumGeneralLedgerJournalInstigatorSelector.YearEnd, MonthEnd(monthEnd.AddYears(-1)).AddDays(1).AddMonths(-1),
				MonthEnd(monthEnd.AddYears(-1)).AddDays(1), yearBegin.AddYears(-1), generalLedgerAccountOid, companyOid, branchOid,
				departmentOid, currencyOid, consolidationBranchOid, generalLedgerAccountTypeOid };
			// Each filter is appended only when its Oid is not 0, so 0 means every value. Its
			// parameter is bound in any case.
			sql += generalLedgerAccountOid != 0 ? " AND L.GeneralLedgerAccount = @p8" : "";
			sql += companyOid != 0 ? " AND L.Company = @p9" : "";
			sql += branchOid != 0 ? " AND L.Branch = @p10" : "";
			sql += departmentOid != 0 ? " AND L.Department = @p11" : "";
			sql += currencyOid != 0 ? " AND L.Currency = @p12" : "";
			sql += generalLedgerAccountTypeOid != 0 ? " AND A.GeneralLedgerAccountType = @p14" : "";
			sql += " GROUP BY L.GeneralLedgerAccount, L.Company, " + (consolidationBranchOid != 0 ? "" : "L.Branch, ") + "L.Department, L.Currency ORDER BY L.GeneralLedgerAccount";
			DataTable table = this.GetDataTableFromSql(sql, values.ToArray());
			// The budget and date columns are added after the query, then filled row by row before
			// each row is wrapped in a GeneralLedgerSummaryDR.
			VeldazoDR.AddColumnToTable(table, "MonthEndDate", typeof(DateTime));
			VeldazoDR.AddColumnToTable(table, "ThisYearMonthBudget", typeof(decimal));
			VeldazoDR.AddColumnToTable(table, "ThisYearToDateBudget", typeof(decimal));
			ArrayList summaries = new ArrayList();
			Dictionary<int, BranchDR> branches = new Dictionary<int, BranchDR>();
			foreach (DataRow row in table.Rows)
			{
				row["MonthEndDate"] = monthEnd;
				int rowBranch = LedgerWork.Int(row["Branch"]);
				// Budgets use the row's branch, which is the consolidation branch when one is
				// given. The month budget spans the month end alone; the year to date spans the
				// year's first month end to this one.
				row["ThisYearMonthBudget"] = this.GetBudgetAmount(LedgerWork.Int(row["GeneralLedgerAccount"]), rowBranch, LedgerWork.Int(row["Department"]), monthEnd, monthEnd);
				row["ThisYearToDateBudget"] = this.GetBudgetAmount(LedgerWork.Int(row["GeneralLedgerAccount"]), rowBranch, LedgerWork.Int(row["Department"]), MonthEnd(yearBegin), monthEnd);
				GeneralLedgerSummaryDR summaryDR = new GeneralLedgerSummaryDR(row);
				// Each branch is read once per call and cached. A branch Oid with no record caches
				// null, which the summaries then carry.
				if (!branches.ContainsKey(rowBranch))
				{
					DataSet branchDataSet = this.GetRecordDataSet("Branch", rowBranch);
					branches[rowBranch] = branchDataSet.Tables[0].Rows.Count > 0 ? new BranchDR(branchDataSet.Tables[0].Rows[0]) : null;
				}
				summaryDR.BranchDR = branches[rowBranch];
				summaries.Add(summaryDR);
			}
			return summaries;
		}

		private decimal GetBudgetAmount(int generalLedgerAccountOid, int branchOid, int departmentOid, DateTime fromMonthEnd, DateTime toMonthEnd)
		{
			// A department of 0 sums every department, but the branch must match exactly. Both
			// month end bounds are inclusive, and no rows give 0.
			object value = this.GetScalar(@"SELECT SUM(Amount) FROM GeneralLedgerBudget WHERE GeneralLedgerAccount = @p0 AND Branch = @p1
AND (Department = @p2 OR @p2 = 0) AND MonthEndDate >= @p3 AND MonthEndDate <= @p4", generalLedgerAccountOid, branchOid, departmentOid, fromMonthEnd, toMonthEnd);
			return value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value);
		}

		#endregion

		#region Budgets

		/// <summary>
		/// The budgets of every active account for the branch and department: one row an account
		/// with the account's and its type's codes and descriptions, Month1Date … Month24Date (the
		/// month ends of the financial year before and of the year ending on the date) and
		/// Month1Amount … Month24Amount; saved by CommonService.SetBranchSalesBudget_Given24MonthSummaryDataTable.
		/// </summary>
		public DataTable GetGeneralLedgerBudgetForBranchAndDepartment(int branchOid, int departmentOid, DateTime yearEndDate)
		{
			// Only active accounts are listed. The left join keeps accounts without a type, with
			// NULL type code and description, and they sort first by type code.
			DataTable table = this.GetDataTableFromSql(@"SELECT A.Oid AS GeneralLedgerAccount, A.Code AS GeneralLedgerAccountCode,
A.Description AS GeneralLedgerAccountDescription, T.Code AS GeneralLedgerAccountTypeCode, T.Description AS GeneralLedgerAccountTypeDescription
FROM GeneralLedgerAccount A LEFT OUTER JOIN GeneralLedgerAccountType T ON T.Oid = A.GeneralLedgerAccountType
WHERE A.Active = 1 ORDER BY T.Code, A.Code");
			// The month columns and their amounts are added and filled by CommonService from this
			// table, the branch, the department and the year end date.
			CommonService.AddBudgetMonthColumns(table, branchOid, 0, departmentOid, yearEndDate);
			Dictionary<string, decimal> budgets = CommonService.GetBudgetAmounts(this, "GeneralLedgerAccount IS NOT NULL AND GeneralLedgerAccount <> 0 AND Branch = @p2 AND Department = @p3",
				yearEndDate, branchOid, departmentOid);
			CommonService.FillBudgetMonthAmounts(table, budgets);
			return table;
		}

		#endregion

		#region Financial reports

		/// <summary>
		/// The report (GeneralLedgerReport) and its lines (GeneralLedgerReportLine, in SortOrder).
		/// </summary>
		public DataSet GetGeneralLedgerReportDataSet(int generalLedgerReportOid)
		{
			DataSet dataSet = this.GetRecordDataSet("GeneralLedgerReport", generalLedgerReportOid);
			// Lines with the same SortOrder fall back to Oid, so their order is stable from one
			// read to the next.
			DataTable lines = this.GetDataTableFromSql("SELECT * FROM GeneralLedgerReportLine WHERE GeneralLedgerReport = @p0 ORDER BY SortOrder, Oid", generalLedgerReportOid);
			lines.TableName = "GeneralLedgerReportLine";
			dataSet.Tables.Add(lines);
			return dataSet;
		}

		/// <summary>
		/// Saves the report and its lines (the maintenance role); a code must be given.
		/// </summary>
		public DataSet SetGeneralLedgerReportDataSet(DataSet dataSet)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetGeneralLedgerManagerDR().MaintenanceSecurityRole);
			GeneralLedgerReportDR reportDR = new GeneralLedgerReportDR(dataSet);
			if (reportDR.Code.Trim() == "")
			{
				throw new Exception("A report code must be entered");
			}
			AccountService.SetEmptyFlagsFalse(dataSet);
			// The report is saved before its lines, so each line can be pointed at reportDR.Oid as
			// it reads after the save.
			this.SaveDataSet(dataSet, "GeneralLedgerReport");
			DataTable lines = dataSet.Tables["GeneralLedgerReportLine"];
			// A set without a lines table saves just the report.
			if (lines != null)
			{
				foreach (DataRow line in lines.Rows)
				{
					// Deleted lines are not touched, since their columns can no longer be set.
					if (line.RowState != DataRowState.Deleted && LedgerWork.Int(line["GeneralLedgerReport"]) != reportDR.Oid)
					{
						line["GeneralLedgerReport"] = reportDR.Oid;
					}
				}
				this.SaveDataSet(dataSet, "GeneralLedgerReportLine");
			}
			return this.GetGeneralLedgerReportDataSet(reportDR.Oid);
		}

		public void DeleteGeneralLedgerReport(int generalLedgerReportOid)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetGeneralLedgerManagerDR().MaintenanceSecurityRole);
			// The lines are deleted before the report they belong to, and both deletes are
			// committed together.
			using (LedgerWork work = new LedgerWork(this.Factory))
			{
				work.Execute("DELETE FROM GeneralLedgerReportLine WHERE GeneralLedgerReport = @p0", generalLedgerReportOid);
				work.Execute("DELETE FROM GeneralLedgerReport WHERE Oid = @p0", generalLedgerReportOid);
				work.Commit();
			}
		}

		#endregion
	}
}
