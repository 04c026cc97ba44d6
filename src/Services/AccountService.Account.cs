/*
 * Keeps the account ledger's stored figures in step with its transactions by running SQL through
 * the private Work class, which holds one connection and one database transaction per operation
 * and commits only after every step has succeeded. InsertTransaction, AllocatePair and
 * UnallocateTransaction are the shared posting steps: the public create, reverse, transfer and
 * allocate methods call them inside a Work, and most then call CalculateAndSaveAccountMonthTotals
 * once their own Work has committed, which rebuilds balances, aging and AccountMonth rows from the
 * transactions. Statements, point levels and general ledger journals are built from the same
 * AccountTransaction rows. Plainer record reads and saves go through GetRecordDataSet,
 * AddRecordTable and Save, and Save sets empty flags to false before saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net.Mail;

namespace Veldazo
{
	/// <summary>
	/// The account ledger: accounts and their records, the transactions the receivable, payable and
	/// cash book modules post, their allocation, month totals, statements, points, direct debits and
	/// posting to the general ledger. Amounts are signed (a debit positive); a transaction's
	/// UnallocatedAmount is the part that no allocation has settled yet, and an allocation row moves
	/// Amount from its ToTransaction's unallocated amount to its FromTransaction's.
	/// </summary>
	public partial class AccountService
	{
		#region Database work in one transaction

		/// <summary>
		/// A connection with an open transaction; SQL takes its values as @p0, @p1 …
		/// </summary>
		private sealed class Work : IDisposable
		{
			/// <summary>
			/// Kept so Table can create a data adapter of the same provider as the connection.
			/// </summary>
			private DbProviderFactory providerFactory;
			/// <summary>
			/// Opened in the constructor and held open until Dispose, so every command of one Work
			/// shares it.
			/// </summary>
			private DbConnection connection;
			/// <summary>
			/// Begun in the constructor and given to every command. Leaving a using block without
			/// Commit disposes it uncommitted, so none of that block's statements take effect.
			/// </summary>
			private DbTransaction transaction;

			/// <summary>
			/// Opens the connection and begins the transaction at once, so a Work is usable as soon
			/// as it exists.
			/// </summary>
			public Work(DbProviderFactory providerFactory, string connectionString)
			{
				this.providerFactory = providerFactory;
				this.connection = providerFactory.CreateConnection();
				this.connection.ConnectionString = connectionString;
				this.connection.Open();
				this.transaction = this.connection.BeginTransaction();
			}

			private DbCommand Command(string sql, object[] values)
			{
				DbCommand command = this.connection.CreateCommand();
				// Every command must join the open transaction; otherwise it would run outside the
				// work that Commit or Dispose settles.
				command.Transaction = this.transaction;
				command.CommandText = sql;
				for (int i = 0; i < values.Length; i++)
				{
					DbParameter parameter = command.CreateParameter();
					parameter.ParameterName = "@p" + i;
					object value = values[i];
					// Both null and DateTime.MinValue are sent as NULL, so callers can pass an
					// unset DateTime for an empty date column. For example, InsertTransaction's
					// DueDate falls back only when the date is MinValue.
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
			/// Gives the first column of the first row.
			/// </summary>
			public object Scalar(string sql, params object[] values)
			{
				object value = this.Command(sql, values).ExecuteScalar();
				// Maps DBNull to null, so callers only need a null check and Dec and Int turn
				// either into 0.
				return value == DBNull.Value ? null : value;
			}

			/// <summary>
			/// Filled through an adapter whose select command carries the open transaction, so the
			/// result sees rows written earlier in the same Work.
			/// </summary>
			public DataTable Table(string sql, params object[] values)
			{
				DataTable table = new DataTable();
				// The adapter comes from the same provider factory as the connection.
				DbDataAdapter adapter = this.providerFactory.CreateDataAdapter();
				adapter.SelectCommand = this.Command(sql, values);
				adapter.Fill(table);
				return table;
			}

			/// <summary>
			/// Inserts the row's columns that the table holds, returns the new Oid.
			/// </summary>
			public int Insert(string tableName, Dictionary<string, object> columns)
			{
				// Columns are taken in the dictionary's enumeration order. Each name and its @pN
				// are built in the same pass, so the Nth name always lines up with @pN and
				// values[N].
				List<object> values = new List<object>();
				string names = "";
				string parameters = "";
				foreach (KeyValuePair<string, object> column in columns)
				{
					// Column names are bracketed so that names which are SQL words still parse.
					names += (values.Count > 0 ? ", " : "") + "[" + column.Key + "]";
					parameters += (values.Count > 0 ? ", " : "") + "@p" + values.Count;
					values.Add(column.Value);
				}
				// SCOPE_IDENTITY returns the identity made by this INSERT in this scope. A table
				// without an identity gives NULL, which Scalar turns into null and Convert.ToInt32
				// then turns into 0.
				return Convert.ToInt32(this.Scalar("INSERT INTO [" + tableName + "] (" + names + ") VALUES (" + parameters + "); SELECT CAST(SCOPE_IDENTITY() AS int)", values.ToArray()));
			}

			/// <summary>
			/// Must be the last call of a successful block, before Dispose.
			/// </summary>
			public void Commit()
			{
				this.transaction.Commit();
			}

			/// <summary>
			/// Disposes the transaction before the connection it belongs to.
			/// </summary>
			public void Dispose()
			{
				this.transaction.Dispose();
				this.connection.Dispose();
			}
		}

		/// <summary>
		/// Uses the service's own connection string, so the work runs against this database.
		/// </summary>
		private Work BeginWork()
		{
			return new Work(this.Factory.ProviderFactory, this.Factory.ConnectionString);
		}

		/// <summary>
		/// Work on another database of the same server (the inter-company databases).
		/// </summary>
		private Work BeginWork(string databaseName)
		{
			// Copies the service's connection string and changes only its Database key, so server,
			// credentials and other options stay as they are.
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = this.Factory.ConnectionString;
			builder["Database"] = databaseName;
			return new Work(this.Factory.ProviderFactory, builder.ConnectionString);
		}

		/// <summary>
		/// Flags (bit columns) that a new or edited row left empty are saved as false.
		/// </summary>
		internal static void SetEmptyFlagsFalse(DataSet dataSet)
		{
			// Covers every table of the set, including tables other than the ones a later Save
			// names.
			foreach (DataTable table in dataSet.Tables)
			{
				foreach (DataRow row in table.Rows)
				{
					// A deleted row's current values cannot be read, so deleted rows are skipped
					// before any column is touched.
					if (row.RowState == DataRowState.Deleted)
					{
						continue;
					}
					foreach (DataColumn column in table.Columns)
					{
						// Only writable bool columns still holding DBNull are changed. Values
						// already true or false are kept, and computed or read-only columns are
						// left alone.
						if (column.DataType == typeof(bool) && !column.ReadOnly && row[column] == DBNull.Value)
						{
							row[column] = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Each table name must be a table of the set; the set is returned as SaveDataSet gives it.
		/// </summary>
		private DataSet Save(DataSet dataSet, params string[] tableNames)
		{
			// Runs before saving so a new row whose switches the user never touched is stored with
			// false instead of NULL.
			SetEmptyFlagsFalse(dataSet);
			return this.SaveDataSet(dataSet, tableNames);
		}

		/// <summary>
		/// Null and DBNull read as 0. For example, an empty SUM over no rows adds nothing to a
		/// total.
		/// </summary>
		private static decimal Dec(object value)
		{
			return value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value);
		}

		/// <summary>
		/// Null and DBNull read as 0. Callers treat 0 as "no record", as with a COUNT(*) or an
		/// unset foreign key.
		/// </summary>
		private static int Int(object value)
		{
			return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
		}

		#endregion

		#region Accounts, account types and groups

		/// <summary>
		/// The account with its account type and account type group (tables Account, AccountType,
		/// AccountTypeGroup), its account type's default tax (V7Tax) and, for a supplier, its
		/// supplier account type (PayableAccountType).
		/// </summary>
		public DataSet GetAccountDataSet(int accountOid)
		{
			// GetRecordDataSet is expected to return the table even when the row is missing, so an
			// empty table is how a missing account shows.
			DataSet dataSet = this.GetRecordDataSet("Account", accountOid);
			if (dataSet.Tables["Account"].Rows.Count == 0)
			{
				throw new Exception("Account " + accountOid + " not found");
			}
			AccountDR accountDR = new AccountDR(dataSet);
			// The account's AccountType value is the key of the AccountType row added here.
			this.AddRecordTable(dataSet, "AccountType", "Oid", accountDR.AccountType);
			// With no account type row, the group key and the default tax fall back to 0.
			AccountTypeDR accountTypeDR = dataSet.Tables["AccountType"].Rows.Count > 0 ? new AccountTypeDR(dataSet) : null;
			// The group is looked up through the account type, so it is 0 when the account has no
			// type.
			this.AddRecordTable(dataSet, "AccountTypeGroup", "Oid", accountTypeDR == null ? 0 : accountTypeDR.AccountTypeGroup);
			// the tax the account's transactions carry: a customer's trade tax, else its account type's
			int tax = HelperObject.ObjectToInt(this.GetScalar("SELECT COALESCE((SELECT TradeTax FROM ReceivableAccount WHERE Oid = @p0), @p1)", accountOid,
				accountTypeDR == null ? 0 : accountTypeDR.DefaultTax));
			// The tax table's key is the Oid worked out just above, so it holds at most the one
			// tax row that applies.
			this.AddRecordTable(dataSet, "V7Tax", "Oid", tax);
			// Receivable and payable account types share their Oid with the AccountType row.
			// Looking up the account type's Oid here therefore finds a row only when the account's
			// type is a payable type.
			this.AddRecordTable(dataSet, "PayableAccountType", "Oid", accountDR.AccountType);
			return dataSet;
		}

		/// <summary>
		/// The account of that code as GetAccountDataSet(oid) gives it; null when no account has it.
		/// </summary>
		public DataSet GetAccountDataSet(string accountCode)
		{
			// Codes are looked up exactly as given.
			object oid = this.GetScalar("SELECT Oid FROM Account WHERE Code = @p0", accountCode);
			return oid == null || oid == DBNull.Value ? null : this.GetAccountDataSet(Convert.ToInt32(oid));
		}

		/// <summary>
		/// Saves the account, noting when its direct credit bank account was set or changed.
		/// </summary>
		public DataSet SetAccountDataSet(DataSet dataSet)
		{
			// Each row is checked on its own, so a set holding several accounts stamps only those
			// whose bank account changed.
			foreach (DataRow row in dataSet.Tables["Account"].Rows)
			{
				// A new account counts when it has any bank account. An edited one counts only
				// when the column exists and its Original and current values differ, so re-saving
				// the same value leaves the stamp unchanged.
				if ((row.RowState == DataRowState.Added && new AccountDR(row).DirectCreditBankAccount != 0)
					|| (row.RowState == DataRowState.Modified && row.Table.Columns.Contains("DirectCreditBankAccount")
						&& !object.Equals(row["DirectCreditBankAccount", DataRowVersion.Original], row["DirectCreditBankAccount"])))
				{
					// The comparison needs RowState and the Original version, so this stamp is set
					// before Save is called.
					new AccountDR(row).DirectCreditBankAccountChangedDateTime = DateTime.Now;
				}
			}
			return this.Save(dataSet, "Account");
		}

		public DataSet GetAccountTypeDataSet(int accountTypeOid)
		{
			return this.GetRecordDataSet("AccountType", accountTypeOid);
		}

		/// <summary>
		/// The group (table AccountTypeGroup) and, with includeAccountTypes, its account types.
		/// </summary>
		public DataSet GetAccountTypeGroupDataSet(bool includeAccountTypes, int accountTypeGroupOid)
		{
			// Without includeAccountTypes the set holds only the group.
			DataSet dataSet = this.GetRecordDataSet("AccountTypeGroup", accountTypeGroupOid);
			if (includeAccountTypes)
			{
				this.AddRecordTable(dataSet, "AccountType", "AccountTypeGroup", accountTypeGroupOid);
			}
			return dataSet;
		}

		public DataSet SetAccountTypeGroupDataSet(DataSet dataSet)
		{
			return this.Save(dataSet, "AccountTypeGroup");
		}

		public void DeleteAccountTypeGroup(int accountTypeGroupOid)
		{
			// Refuses while any account type still points at the group, so no type is left with a
			// dangling group.
			if (Int(this.GetScalar("SELECT COUNT(*) FROM AccountType WHERE AccountTypeGroup = @p0", accountTypeGroupOid)) > 0)
			{
				throw new Exception("The account type group is used by account types and cannot be deleted");
			}
			this.DeleteRecord("AccountTypeGroup", accountTypeGroupOid);
		}

		/// <summary>
		/// Moves every account (and every other record) of one account type to another, then deletes it.
		/// </summary>
		public void ConsolidateAccountType(int accountTypeOidToDelete, int accountTypeOidToRetain, ProgressDelegate progress)
		{
			// A receivable or payable account type is the AccountType row plus a row of the same Oid
			// in ReceivableAccountType or PayableAccountType: both types must be of one ledger, and
			// the deleted type's ledger row goes with it.
			List<string> ledgerTables = new List<string>();
			// Each ledger table is tested for existence first, so a database without one of the
			// ledgers skips it.
			foreach (string ledgerTable in new string[] { "ReceivableAccountType", "PayableAccountType" })
			{
				// INFORMATION_SCHEMA.TABLES matches on the table name alone.
				if (Int(this.GetScalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @p0", ledgerTable)) == 0)
				{
					continue;
				}
				// Counts how many of the two Oids have a row in this ledger table: 0 means neither
				// belongs to it, 2 means both do, and 1 means only one does.
				int found = Int(this.GetScalar("SELECT COUNT(*) FROM [" + ledgerTable + "] WHERE Oid IN (@p0, @p1)", accountTypeOidToDelete, accountTypeOidToRetain));
				// A count of 1 means the two types belong to different ledgers, so consolidating
				// them is refused. When the two Oids are the same, one row is the expected count
				// and is allowed.
				if (found == 1 && accountTypeOidToDelete != accountTypeOidToRetain)
				{
					throw new Exception("Both account types must be " + ledgerTable.Replace("AccountType", "").ToLower() + " account types");
				}
				// Added even when neither type is in this ledger; the later DELETE then finds no
				// row.
				ledgerTables.Add(ledgerTable);
			}
			// The move of references from one account type to the other is done by CommonService.
			// The ledger rows are removed only after it returns.
			CommonService commonService = this.Factory.GetCommonService();
			commonService.ConsolidateDataTableRow("AccountType", accountTypeOidToDelete, accountTypeOidToRetain, progress);
			foreach (string ledgerTable in ledgerTables)
			{
				// Removes the deleted type's row in each ledger table, which stands for the same
				// Oid as the AccountType row.
				this.ExecuteSql("DELETE FROM [" + ledgerTable + "] WHERE Oid = @p0", accountTypeOidToDelete);
			}
		}

		/// <summary>
		/// What the account has ordered and been supplied but not yet been invoiced for (one row:
		/// SuppliedNotYetInvoicedAmount, NotYetSuppliedAmount).
		/// </summary>
		public DataTable GetAccountCreditDetails(int accountOid)
		{
			// Supplied amounts come from packing slip lines with no receivable invoice, priced net
			// of discount: 5 units at 20 with 10 percent give 5 × 20 × 90 / 100 = 90.
			// Not-yet-supplied amounts are each sales order line's ordered quantity less all
			// shipped quantities, priced the same way.
			return this.GetDataTableFromSql(@"SELECT
	(SELECT ISNULL(SUM(PSL.Quantity * SOL.Price * (100 - ISNULL(SOL.DiscountPercent, 0)) / 100), 0)
		FROM PackingSlipLine PSL
		INNER JOIN PackingSlip PS ON PS.Oid = PSL.PackingSlip
		INNER JOIN SalesOrderLine SOL ON SOL.Oid = PSL.SalesOrderLine
		INNER JOIN SalesOrder SO ON SO.Oid = SOL.SalesOrder
		WHERE SO.ReceivableAccount = @p0 AND ISNULL(PS.ReceivableInvoice, 0) = 0) AS SuppliedNotYetInvoicedAmount,
	(SELECT ISNULL(SUM((SOL.Quantity - ISNULL((SELECT SUM(PSL.Quantity) FROM PackingSlipLine PSL WHERE PSL.SalesOrderLine = SOL.Oid), 0)) * SOL.Price * (100 - ISNULL(SOL.DiscountPercent, 0)) / 100), 0)
		FROM SalesOrderLine SOL
		INNER JOIN SalesOrder SO ON SO.Oid = SOL.SalesOrder
		WHERE SO.ReceivableAccount = @p0) AS NotYetSuppliedAmount", accountOid);
		}

		/// <summary>
		/// Clears the date each account signed its reward agreement (a new reward year).
		/// </summary>
		public void ResetAccountDateRewardAgreementSigned()
		{
			// Only rows that hold a date are updated.
			this.ExecuteSql("UPDATE Account SET DateRewardAgreementSigned = NULL WHERE DateRewardAgreementSigned IS NOT NULL");
		}

		#endregion

		#region Transaction types, interest profiles, point rewards

		public DataSet GetAccountTransactionTypeDataSet(int accountTransactionTypeOid)
		{
			return this.GetRecordDataSet("AccountTransactionType", accountTransactionTypeOid);
		}

		public DataSet SetAccountTransactionTypeDataSet(DataSet dataSet)
		{
			// Only the first row of the table is checked.
			AccountTransactionTypeDR dr = new AccountTransactionTypeDR(dataSet.Tables["AccountTransactionType"].Rows[0]);
			// Null and empty codes are both refused.
			if (string.IsNullOrEmpty(dr.Code))
			{
				throw new Exception("A code must be entered");
			}
			// Excludes the row's own Oid, so saving an unchanged code on an existing type does not
			// clash with itself.
			if (Int(this.GetScalar("SELECT COUNT(*) FROM AccountTransactionType WHERE Code = @p0 AND Oid <> @p1", dr.Code, dr.Oid)) > 0)
			{
				throw new Exception("The code " + dr.Code + " is already used by another transaction type");
			}
			return this.Save(dataSet, "AccountTransactionType");
		}

		public void DeleteAccountTransactionType(int accountTransactionTypeOid)
		{
			if (Int(this.GetScalar("SELECT COUNT(*) FROM AccountTransaction WHERE AccountTransactionType = @p0", accountTransactionTypeOid)) > 0)
			{
				throw new Exception("The transaction type is used by transactions and cannot be deleted");
			}
			this.DeleteRecord("AccountTransactionType", accountTransactionTypeOid);
		}

		/// <summary>
		/// The profile (AccountInterestProfile) and its rates (AccountInterestProfileRate, with the
		/// rate matrix's MatrixCode and MatrixDescription), newest first.
		/// </summary>
		public DataSet GetAccountInterestProfileDataSet(int accountInterestProfileOid)
		{
			DataSet dataSet = this.GetRecordDataSet("AccountInterestProfile", accountInterestProfileOid);
			DataTable rates = this.GetDataTableFromSql(@"SELECT AccountInterestProfileRate.*, Matrix.Code AS MatrixCode, Matrix.Description AS MatrixDescription
FROM AccountInterestProfileRate LEFT OUTER JOIN Matrix ON Matrix.Oid = AccountInterestProfileRate.RateMatrix
WHERE AccountInterestProfileRate.AccountInterestProfile = @p0 ORDER BY AccountInterestProfileRate.InitiationDate DESC", accountInterestProfileOid);
			rates.TableName = "AccountInterestProfileRate";
			dataSet.Tables.Add(rates);
			return dataSet;
		}

		/// <summary>
		/// Saves the profile, then its rates pointed at it.
		/// </summary>
		public DataSet SetAccountInterestProfileDataSet(DataSet dataSet)
		{
			this.Save(dataSet, "AccountInterestProfile");
			// The Oid is read after the profile has been saved, and then copied into each rate
			// row.
			int profileOid = new AccountInterestProfileDR(dataSet).Oid;
			DataTable rates = dataSet.Tables["AccountInterestProfileRate"];
			if (rates != null)
			{
				// The foreign key is only written when it differs, so unchanged rates keep their
				// Unchanged state.
				foreach (DataRow row in rates.Rows)
				{
					// Deleted rates are skipped because their values cannot be read.
					if (row.RowState != DataRowState.Deleted && new AccountInterestProfileRateDR(row).AccountInterestProfile != profileOid)
					{
						new AccountInterestProfileRateDR(row).AccountInterestProfile = profileOid;
					}
				}
				// Rates are saved after the profile, so the profile row they point at is saved
				// first.
				this.Save(dataSet, "AccountInterestProfileRate");
			}
			return dataSet;
		}

		public void DeleteAccountInterestProfile(int accountInterestProfileOid)
		{
			if (Int(this.GetScalar("SELECT COUNT(*) FROM Account WHERE AccountInterestProfile = @p0", accountInterestProfileOid)) > 0)
			{
				throw new Exception("The interest profile is used by accounts and cannot be deleted");
			}
			// Rates are removed before the profile itself because they reference it.
			this.ExecuteSql("DELETE FROM AccountInterestProfileRate WHERE AccountInterestProfile = @p0", accountInterestProfileOid);
			this.DeleteRecord("AccountInterestProfile", accountInterestProfileOid);
		}

		public DataSet GetAccountPointRewardDataSet(bool forEdit, int accountPointRewardOid)
		{
			return this.GetRecordDataSet("AccountPointReward", accountPointRewardOid);
		}

		public DataSet SetAccountPointRewardDataSet(DataSet dataSet)
		{
			return this.Save(dataSet, "AccountPointReward");
		}

		/// <summary>
		/// Whether the user may create point rewards: the receivable manager's points maintenance role.
		/// </summary>
		public DataTable GetAccountPointRewardNewCrudTable()
		{
			// The role comes from the receivable manager; the text names the records in what
			// ConstructTable builds.
			return SecurityCrudDR.ConstructTable(this.Factory.GetReceivableService().GetReceivableManagerDR().PointsMaintenanceSecurityRole, "account point rewards");
		}

		public void DeleteAccountPointReward(int accountPointRewardOid)
		{
			this.DeleteRecord("AccountPointReward", accountPointRewardOid);
		}

		/// <summary>
		/// For each receivable (or payable) account, the three point levels of the year after the
		/// year end: each tier's target is the year's purchases raised by the tier's percent, earning
		/// points at the tier's rate. Replaces levels already made for that year.
		/// </summary>
		public void AccountPointLevelAutoCreate(bool isReceivableAccount, bool isPayableAccount, DateTime yearEndDate,
			decimal tierOneIncrease, decimal tierOneRate, decimal tierTwoIncrease, decimal tierTwoRate,
			decimal tierThreeIncrease, decimal tierThreeRate, ProgressDelegate progress)
		{
			// MinValue is the unset date, so the year's range cannot be built without a real date.
			if (yearEndDate == DateTime.MinValue)
			{
				throw new Exception("Year End Date Must be entered");
			}
			// Any call without isReceivableAccount uses the payable account table.
			string accountTable = isReceivableAccount ? "ReceivableAccount" : "PayableAccount";
			// Levels are made for the year after the one measured. A year end of 30 June 2023
			// measures July 2022 to June 2023 and writes levels dated 30 June 2024.
			DateTime levelYearEnd = yearEndDate.AddYears(1);
			decimal[] increases = { tierOneIncrease, tierTwoIncrease, tierThreeIncrease };
			decimal[] rates = { tierOneRate, tierTwoRate, tierThreeRate };
			using (Work work = this.BeginWork())
			{
				// Sums the main ledger's Debit and Credit analysis amounts over the year ending on
				// the year end date. The lower bound is exclusive, so a transaction dated exactly
				// one year earlier belongs to the previous year.
				DataTable accounts = work.Table("SELECT Account.Oid, Account.Code, (SELECT ISNULL(SUM(Amount), 0) FROM AccountTransaction WHERE AccountTransaction.Account = Account.Oid"
					+ " AND Ledger = @p0 AND Analysis IN (@p1, @p2) AND TransactionDate > @p3 AND TransactionDate <= @p4) AS YearAmount"
					+ " FROM Account INNER JOIN [" + accountTable + "] ON [" + accountTable + "].Oid = Account.Oid WHERE Account.Active = 1 ORDER BY Account.Code",
					(int)enumAccountTransactionLedger.Main, (int)enumAccountTransactionAnalysis.Debit, (int)enumAccountTransactionAnalysis.Credit,
					yearEndDate.AddYears(-1), yearEndDate);
				int count = 0;
				foreach (DataRow account in accounts.Rows)
				{
					int accountOid = Int(account["Oid"]);
					// The sum is made positive, so a payable account's negative purchases give
					// positive targets too.
					decimal yearAmount = Math.Abs(Dec(account["YearAmount"]));
					// Old levels of that account and year are deleted in the same Work, so a rerun
					// replaces them and never doubles them.
					work.Execute("DELETE FROM AccountPointLevel WHERE Account = @p0 AND YearEndDate = @p1", accountOid, levelYearEnd);
					for (int tier = 0; tier < 3; tier++)
					{
						Dictionary<string, object> level = new Dictionary<string, object>();
						level["Account"] = accountOid;
						level["YearEndDate"] = levelYearEnd;
						level["Tier"] = tier + 1;
						// The target is the year's amount raised by the tier's percent and rounded
						// to cents. For example, 12,000 with a 10 percent increase gives 12,000 ×
						// 110 / 100 = 13,200.00.
						level["TargetAmount"] = Math.Round(yearAmount * (100 + increases[tier]) / 100, 2);
						level["Rate"] = rates[tier];
						work.Insert("AccountPointLevel", level);
					}
					count++;
					if (progress != null)
					{
						progress("Levels created for " + account["Code"] + " (year's purchases " + yearAmount.ToString("n2") + ")");
					}
				}
				// All accounts are committed together, so a failure on any account leaves every
				// account's levels as they were.
				work.Commit();
				if (progress != null)
				{
					progress("Point levels created for " + count + " accounts");
				}
			}
		}

		#endregion

		#region Transactions: reading, saving, creating

		/// <summary>
		/// The transaction (table AccountTransaction) and its analysis lines (AccountTransactionAnalysis).
		/// </summary>
		public DataSet GetAccountTransactionDataSet(int accountTransactionOid)
		{
			// The transaction row is required; a missing Oid throws before any analysis lines are
			// read.
			DataSet dataSet = this.GetRecordDataSet("AccountTransaction", accountTransactionOid);
			if (dataSet.Tables["AccountTransaction"].Rows.Count == 0)
			{
				throw new Exception("Account transaction " + accountTransactionOid + " not found");
			}
			this.AddRecordTable(dataSet, "AccountTransactionAnalysis", "AccountTransaction", accountTransactionOid);
			return dataSet;
		}

		/// <summary>
		/// Saves the transaction's changed header (references, notes, dates, disputed amount) and
		/// brings its account's totals up to date.
		/// </summary>
		public DataSet SetAccountTransactionDataSet(DataSet dataSet)
		{
			// Falls back to the set's first table when none is named AccountTransaction.
			DataTable table = dataSet.Tables["AccountTransaction"] ?? dataSet.Tables[0];
			AccountTransactionDR dr = new AccountTransactionDR(table.Rows[0]);
			// The unallocated amount must be zero or have the amount's sign and be no larger. For
			// an amount of 100, an unallocated amount of 40 passes, while 120 or −10 are refused.
			if (Math.Abs(dr.UnallocatedAmount) > Math.Abs(dr.Amount) || (dr.UnallocatedAmount != 0 && Math.Sign(dr.UnallocatedAmount) != Math.Sign(dr.Amount)))
			{
				throw new Exception("The unallocated amount must lie between zero and the amount");
			}
			// Only an edited header has its allocated amount rebuilt; with an amount of 100 and 40
			// unallocated it becomes 60.
			if (table.Rows[0].RowState == DataRowState.Modified)
			{
				// This keeps AllocatedAmount equal to Amount less UnallocatedAmount, the same rule
				// the allocation SQL keeps.
				dr.AllocatedAmount = dr.Amount - dr.UnallocatedAmount;
			}
			this.Save(dataSet, table.TableName);
			// Totals are recalculated after saving because the changed header can move the
			// account's balance and aging.
			this.CalculateAndSaveAccountMonthTotals(dr.Account);
			return dataSet;
		}

		/// <summary>
		/// The analysis line for an amount posted to a general ledger account, with its tax split
		/// out of the (tax inclusive) amount at the tax's rates.
		/// </summary>
		public AccountTransactionAnalysisDR GetAccountTransactionAnalysisDetails(int accountOid, DateTime transactionDate, decimal amount,
			int generalLedgerAccountOid, int overrideBranchOid, int taxOid)
		{
			if (amount == 0)
			{
				throw new Exception("An amount must be entered");
			}
			if (generalLedgerAccountOid == 0)
			{
				throw new Exception("A general ledger account must be entered");
			}
			// A stand-alone table with the analysis columns gives the line a typed row without
			// loading anything from the database.
			DataTable table = new DataTable("AccountTransactionAnalysis");
			VeldazoDR.AddColumnsToTable(table, AccountTransactionAnalysisDR.DBColumnDefinitions);
			// Each returned line lives in its own new table.
			AccountTransactionAnalysisDR dr = new AccountTransactionAnalysisDR(table.NewRow());
			dr.Amount = amount;
			dr.GeneralLedgerAccount = generalLedgerAccountOid;
			dr.OverrideBranch = overrideBranchOid;
			dr.Tax = taxOid;
			// The tax is split out of the tax inclusive amount, so the line's Amount itself stays
			// unchanged.
			decimal[] taxAmounts = this.SplitTax(taxOid, amount);
			dr.TaxAmount1 = taxAmounts[0];
			dr.TaxAmount2 = taxAmounts[1];
			dr.TaxAmount3 = taxAmounts[2];
			// The row is added to its table before it is returned.
			table.Rows.Add(dr.Row);
			return dr;
		}

		/// <summary>
		/// The tax held in a tax inclusive amount, by the tax's three rates (percent).
		/// </summary>
		private decimal[] SplitTax(int taxOid, decimal amount)
		{
			// Zeros are returned both when no tax is given and when the tax is not found.
			decimal[] taxAmounts = new decimal[3];
			if (taxOid == 0)
			{
				return taxAmounts;
			}
			// Only the tax rate columns are read from the row.
			DataTable tax = this.GetDataTableFromSql("SELECT * FROM V7Tax WHERE Oid = @p0", taxOid);
			if (tax.Rows.Count == 0)
			{
				return taxAmounts;
			}
			decimal totalRate = 0;
			decimal[] rates = new decimal[3];
			for (int i = 0; i < 3; i++)
			{
				// A missing TaxRateN column counts as a rate of 0.
				rates[i] = tax.Columns.Contains("TaxRate" + (i + 1)) ? Dec(tax.Rows[0]["TaxRate" + (i + 1)]) : 0;
				totalRate += rates[i];
			}
			for (int i = 0; i < 3; i++)
			{
				// Each part is the amount times its rate over 100 plus all the rates, rounded on
				// its own. With rates 10 and 5 on 115: 115 × 10 / 115 = 10 and 115 × 5 / 115 = 5,
				// leaving 100 net.
				taxAmounts[i] = Math.Round(amount * rates[i] / (100 + totalRate), 2);
			}
			return taxAmounts;
		}

		/// <summary>
		/// Posts the adjustment lines of the add table as a new transaction on the account of the
		/// set's transaction (same type, date and references), allocated against it where the
		/// signs are opposite. Nothing happens without lines.
		/// </summary>
		public void CreateNewAccountTransaction(DataSet dataSet, DataTable addTable)
		{
			// With no lines nothing is posted and the totals are not recalculated.
			if (addTable == null || addTable.Rows.Count == 0)
			{
				return;
			}
			AccountTransactionDR header = new AccountTransactionDR((dataSet.Tables["AccountTransaction"] ?? dataSet.Tables[0]).Rows[0]);
			List<AccountTransactionAnalysisDR> lines = new List<AccountTransactionAnalysisDR>();
			// The new transaction's amount is the sum of the line amounts.
			decimal amount = 0;
			foreach (DataRow row in addTable.Rows)
			{
				AccountTransactionAnalysisDR line = new AccountTransactionAnalysisDR(row);
				lines.Add(line);
				amount += line.Amount;
			}
			int newOid;
			using (Work work = this.BeginWork())
			{
				// Type, account, references and dates are copied from the header held in the set,
				// not reread from the database.
				newOid = this.InsertTransaction(work, header.Account, header.AccountTransactionType, header.OurReference, header.YourReference,
					"Adjustment to " + header.OurReference, header.TransactionDate, header.DueDate, amount, lines);
				// Allocation happens only when the adjustment has the opposite sign to the
				// header's unallocated amount and that amount is not zero.
				if (Math.Sign(amount) == -Math.Sign(header.UnallocatedAmount) && header.UnallocatedAmount != 0)
				{
					// The allocation is capped by the smaller size and takes the adjustment's
					// sign. With the header unallocated at 200 and an adjustment of −50, it
					// allocates −50, leaving 150. An adjustment of −300 allocates −200 and keeps
					// −100 open. AllocatePair checks the stored amounts, so a smaller stored
					// figure throws and nothing is posted.
					this.AllocatePair(work, newOid, header.Oid, Math.Sign(amount) * Math.Min(Math.Abs(amount), Math.Abs(header.UnallocatedAmount)), false);
				}
				work.Commit();
			}
			// Cleared only after the commit, so a failed post leaves the lines for another try and
			// a repeated call after success posts nothing.
			addTable.Rows.Clear();
			// Runs after the commit, in its own Work.
			this.CalculateAndSaveAccountMonthTotals(header.Account);
		}

		/// <summary>
		/// Posts one transaction with one analysis line (the tax amounts given) and returns its Oid.
		/// A type that allocates on entry allocates it when the account auto-allocates.
		/// </summary>
		public int CreateSimpleAccountTransaction(int accountOid, int accountTransactionTypeOid, string ourReference, string yourReference,
			string description, DateTime transactionDate, DateTime dueDate, int generalLedgerAccountOid, int overrideBranchOid,
			int overrideDepartmentOid, decimal amount, int taxOid, decimal taxAmount1, decimal taxAmount2, decimal taxAmount3)
		{
			// A zero transaction is refused before anything is built.
			if (amount == 0)
			{
				throw new Exception("The amount must not be zero");
			}
			// A typed row of its own table carries the one line into InsertTransaction.
			DataTable table = new DataTable("AccountTransactionAnalysis");
			VeldazoDR.AddColumnsToTable(table, AccountTransactionAnalysisDR.DBColumnDefinitions);
			AccountTransactionAnalysisDR line = new AccountTransactionAnalysisDR(table.NewRow());
			line.GeneralLedgerAccount = generalLedgerAccountOid;
			line.OverrideBranch = overrideBranchOid;
			line.OverrideDepartment = overrideDepartmentOid;
			line.Tax = taxOid;
			line.Amount = amount;
			line.TaxAmount1 = taxAmount1;
			line.TaxAmount2 = taxAmount2;
			line.TaxAmount3 = taxAmount3;
			int oid;
			using (Work work = this.BeginWork())
			{
				// The one line carries the full amount, so the line and the transaction agree.
				oid = this.InsertTransaction(work, accountOid, accountTransactionTypeOid, ourReference, yourReference, description,
					transactionDate, dueDate, amount, new List<AccountTransactionAnalysisDR> { line });
				work.Commit();
			}
			// Type and account are read after the commit, so a failure here leaves the transaction
			// posted.
			AccountTransactionTypeDR typeDR = new AccountTransactionTypeDR(this.GetAccountTransactionTypeDataSet(accountTransactionTypeOid));
			AccountDR accountDR = new AccountDR(this.GetAccountDataSet(accountOid));
			// The whole account is auto-allocated, not just the new transaction, so other open
			// items may be settled too.
			if (typeDR.AllocationType != enumAccountTransactionAllocationType.None && accountDR.AutoAllocateTransactions)
			{
				// Runs in its own Work after the transaction is committed.
				this.AutoAllocateTransactionsForAccount(accountOid, false, false);
			}
			this.CalculateAndSaveAccountMonthTotals(accountOid);
			return oid;
		}

		/// <summary>
		/// Inserts a transaction (unallocated, its ledger and analysis from its type, branch and
		/// department from its account) and its analysis lines; returns its Oid.
		/// </summary>
		private int InsertTransaction(Work work, int accountOid, int accountTransactionTypeOid, string ourReference, string yourReference,
			string description, DateTime transactionDate, DateTime dueDate, decimal amount, List<AccountTransactionAnalysisDR> lines)
		{
			// Branch, department and currency are copied from the account at posting time.
			DataTable account = work.Table("SELECT Branch, Department, Currency FROM Account WHERE Oid = @p0", accountOid);
			if (account.Rows.Count == 0)
			{
				throw new Exception("Account " + accountOid + " not found");
			}
			DataTable type = work.Table("SELECT Ledger, Analysis FROM AccountTransactionType WHERE Oid = @p0", accountTransactionTypeOid);
			if (type.Rows.Count == 0)
			{
				throw new Exception("A valid account transaction type must be entered");
			}
			// Checked after the account and type, so an unknown account is reported first.
			if (transactionDate == DateTime.MinValue)
			{
				throw new Exception("A transaction date must be entered");
			}
			// The header's tax is the sum of all three tax amounts over every line.
			decimal taxAmount = 0;
			foreach (AccountTransactionAnalysisDR line in lines)
			{
				taxAmount += line.TaxAmount1 + line.TaxAmount2 + line.TaxAmount3;
			}
			Dictionary<string, object> columns = new Dictionary<string, object>();
			columns["Account"] = accountOid;
			columns["AccountTransactionType"] = accountTransactionTypeOid;
			columns["TransactionDate"] = transactionDate.Date;
			// The due date falls back to the transaction date, and the time of day is dropped from
			// both.
			columns["DueDate"] = dueDate == DateTime.MinValue ? transactionDate.Date : dueDate.Date;
			// Uses the client clock's current time.
			columns["EnteredDateTime"] = DateTime.Now;
			columns["EnteredUser"] = ClientApplicationManager.Instance.UserOid;
			columns["OurReference"] = ourReference ?? "";
			columns["YourReference"] = yourReference ?? "";
			columns["Description"] = description ?? "";
			columns["Amount"] = amount;
			// The local currency amount is the amount itself, with no conversion.
			columns["LocalCurrencyAmount"] = amount;
			columns["Currency"] = account.Rows[0]["Currency"];
			columns["TaxAmount"] = taxAmount;
			columns["AllocatedAmount"] = 0m;
			// A new transaction starts fully open; allocations later move this figure toward zero.
			columns["UnallocatedAmount"] = amount;
			columns["DisputedAmount"] = 0m;
			columns["Ledger"] = Int(type.Rows[0]["Ledger"]);
			columns["Analysis"] = Int(type.Rows[0]["Analysis"]);
			columns["Branch"] = account.Rows[0]["Branch"];
			columns["Department"] = account.Rows[0]["Department"];
			columns["PostedToGeneralLedger"] = false;
			columns["OtherSystemAllocated"] = false;
			int oid = work.Insert("AccountTransaction", columns);
			foreach (AccountTransactionAnalysisDR line in lines)
			{
				Dictionary<string, object> analysis = new Dictionary<string, object>();
				analysis["AccountTransaction"] = oid;
				analysis["GeneralLedgerAccount"] = line.GeneralLedgerAccount;
				// Zero keys are stored as NULL rather than as a reference to Oid 0.
				analysis["OverrideBranch"] = line.OverrideBranch == 0 ? (object)null : line.OverrideBranch;
				analysis["OverrideDepartment"] = line.OverrideDepartment == 0 ? (object)null : line.OverrideDepartment;
				analysis["Tax"] = line.Tax == 0 ? (object)null : line.Tax;
				analysis["Amount"] = line.Amount;
				analysis["TaxAmount1"] = line.TaxAmount1;
				analysis["TaxAmount2"] = line.TaxAmount2;
				analysis["TaxAmount3"] = line.TaxAmount3;
				work.Insert("AccountTransactionAnalysis", analysis);
			}
			return oid;
		}

		/// <summary>
		/// Posts the opposite of a transaction (amount and analysis negated) dated today and settles
		/// the two against each other; the original's earlier allocations are undone first.
		/// </summary>
		public int ReverseAccountTransaction(int accountTransactionOid)
		{
			// Throws when the transaction does not exist.
			DataSet dataSet = this.GetAccountTransactionDataSet(accountTransactionOid);
			AccountTransactionDR original = new AccountTransactionDR(dataSet);
			// The stamp set below makes a second reversal of the same transaction throw here.
			if (original.ReversedByAccountTransaction != 0)
			{
				throw new Exception("The transaction has already been reversed");
			}
			// The loaded analysis rows themselves are negated, so the reversal lines mirror the
			// original ones, tax included.
			List<AccountTransactionAnalysisDR> lines = new List<AccountTransactionAnalysisDR>();
			foreach (DataRow row in dataSet.Tables["AccountTransactionAnalysis"].Rows)
			{
				AccountTransactionAnalysisDR line = new AccountTransactionAnalysisDR(row);
				line.Amount = -line.Amount;
				line.TaxAmount1 = -line.TaxAmount1;
				line.TaxAmount2 = -line.TaxAmount2;
				line.TaxAmount3 = -line.TaxAmount3;
				lines.Add(line);
			}
			int reversalOid;
			using (Work work = this.BeginWork())
			{
				// Undoes the original's allocations first, which gives the other transactions back
				// their allocated parts and returns the original's unallocated amount to its full
				// Amount.
				this.UnallocateTransaction(work, accountTransactionOid);
				// The reversal is dated and due today and carries the negated amount.
				reversalOid = this.InsertTransaction(work, original.Account, original.AccountTransactionType, original.OurReference, original.YourReference,
					"Reversal of " + original.Description, DateTime.Today, DateTime.Today, -original.Amount, lines);
				// A zero original is not allocated, because AllocatePair refuses a zero amount.
				if (original.Amount != 0)
				{
					this.AllocatePair(work, reversalOid, accountTransactionOid, -original.Amount, false);
				}
				// Records which transaction reversed this one, in the same Work as the reversal
				// itself.
				work.Execute("UPDATE AccountTransaction SET ReversedByAccountTransaction = @p0 WHERE Oid = @p1", reversalOid, accountTransactionOid);
				work.Commit();
			}
			// Only the original's account is recalculated; the reversal is posted on the same
			// account.
			this.CalculateAndSaveAccountMonthTotals(original.Account);
			return reversalOid;
		}

		/// <summary>
		/// Moves a transaction to another account, its allocations undone first.
		/// </summary>
		public void TransferAccountTransaction(int accountTransactionOid, int toAccountOid)
		{
			// Throws when the transaction does not exist.
			AccountTransactionDR transaction = new AccountTransactionDR(this.GetAccountTransactionDataSet(accountTransactionOid));
			if (transaction.Account == toAccountOid)
			{
				throw new Exception("Cannot transfer to the same account");
			}
			// Checks only that the target account exists.
			if (Int(this.GetScalar("SELECT COUNT(*) FROM Account WHERE Oid = @p0", toAccountOid)) == 0)
			{
				throw new Exception("The account to transfer to was not found");
			}
			using (Work work = this.BeginWork())
			{
				// Allocations are undone first because allocations belong to one account's
				// transactions.
				this.UnallocateTransaction(work, accountTransactionOid);
				work.Execute("UPDATE AccountTransaction SET Account = @p0 WHERE Oid = @p1", toAccountOid, accountTransactionOid);
				work.Commit();
			}
			this.CalculateAndSaveAccountMonthTotals(transaction.Account);
			this.CalculateAndSaveAccountMonthTotals(toAccountOid);
		}

		/// <summary>
		/// Marks a transaction as allocated in the other company's system, in this database or in
		/// the named other database of the same server.
		/// </summary>
		public void AccountTransactionMarkOtherSystemAllocated(int accountTransactionOid)
		{
			// Sets the flag in this database.
			this.ExecuteSql("UPDATE AccountTransaction SET OtherSystemAllocated = 1 WHERE Oid = @p0", accountTransactionOid);
		}

		public void AccountTransactionMarkOtherSystemAllocated(int accountTransactionOid, string otherDatabase)
		{
			// Runs against the named database on the same server, with the transaction's Oid as
			// that database knows it.
			using (Work work = this.BeginWork(otherDatabase))
			{
				work.Execute("UPDATE AccountTransaction SET OtherSystemAllocated = 1 WHERE Oid = @p0", accountTransactionOid);
				work.Commit();
			}
		}

		#endregion

		#region Allocation

		/// <summary>
		/// Settles amount (signed as the settlor) of the settlor against the instigator.
		/// checkSameAccount and checkOppositeSigns refuse pairs of two accounts or of one sign;
		/// updateLastSettlor records the settlor as the account's last settling transaction;
		/// recalculateTotals brings the accounts' totals up to date; allowOverAllocation lets the
		/// amount pass either transaction's unallocated amount.
		/// </summary>
		public void AllocateTransaction(int settlorOid, int instigatorOid, bool checkSameAccount, bool checkOppositeSigns, decimal amount,
			bool updateLastSettlor, bool recalculateTotals, bool allowOverAllocation)
		{
			List<int> accounts = new List<int>();
			using (Work work = this.BeginWork())
			{
				// Both rows are read in one query; the checks below use their amounts, not their
				// unallocated parts.
				DataTable pair = work.Table("SELECT Oid, Account, Amount, UnallocatedAmount, TransactionDate FROM AccountTransaction WHERE Oid IN (@p0, @p1)", settlorOid, instigatorOid);
				if (pair.Rows.Count != 2)
				{
					throw new Exception("Both transactions must exist to allocate them");
				}
				// IN returns rows in no set order, so each row is matched to its role by Oid. When
				// both Oids are equal only one row comes back, and the count check above throws.
				DataRow settlor = Int(pair.Rows[0]["Oid"]) == settlorOid ? pair.Rows[0] : pair.Rows[1];
				DataRow instigator = settlor == pair.Rows[0] ? pair.Rows[1] : pair.Rows[0];
				if (checkSameAccount && Int(settlor["Account"]) != Int(instigator["Account"]))
				{
					throw new Exception("Only transactions of one account can be allocated together");
				}
				// Compares the signs of the full amounts, so a zero amount counts as a sign of its
				// own.
				if (checkOppositeSigns && Math.Sign(Dec(settlor["Amount"])) == Math.Sign(Dec(instigator["Amount"])))
				{
					throw new Exception("Only a debit and a credit can be allocated together");
				}
				this.AllocatePair(work, settlorOid, instigatorOid, amount, allowOverAllocation);
				if (updateLastSettlor)
				{
					// The settlor's date and full amount become the account's last settlement
					// details.
					work.Execute("UPDATE Account SET LastSettlorTransactionDate = @p0, LastSettlorTransactionAmount = @p1 WHERE Oid = @p2",
						settlor["TransactionDate"], Dec(settlor["Amount"]), Int(settlor["Account"]));
				}
				work.Commit();
				// The accounts are collected once each, so a pair on one account is recalculated
				// only once.
				accounts.Add(Int(settlor["Account"]));
				if (!accounts.Contains(Int(instigator["Account"])))
				{
					accounts.Add(Int(instigator["Account"]));
				}
			}
			// Recalculation runs after the commit, one Work per account.
			if (recalculateTotals)
			{
				foreach (int accountOid in accounts)
				{
					this.CalculateAndSaveAccountMonthTotals(accountOid);
				}
			}
		}

		/// <summary>
		/// Settles the settlor against each instigator in turn, as far as both reach; without
		/// allowPartAllocation an instigator the settlor cannot settle in full is left. Both must be
		/// of one account and of opposite signs. Returns how many instigators were allocated.
		/// </summary>
		public int AllocateTransactions(int settlorOid, ArrayList instigatorOids, bool allowPartAllocation, bool isReceivableAccount, bool isPayableAccount)
		{
			int allocated = 0;
			int accountOid;
			using (Work work = this.BeginWork())
			{
				// Only the settlor's opening unallocated amount is read; after that it is tracked
				// in memory in remaining.
				DataTable settlor = work.Table("SELECT Account, Amount, UnallocatedAmount FROM AccountTransaction WHERE Oid = @p0", settlorOid);
				if (settlor.Rows.Count == 0)
				{
					throw new Exception("The settling transaction was not found");
				}
				accountOid = Int(settlor.Rows[0]["Account"]);
				// remaining is signed like the settlor's unallocated amount and shrinks toward
				// zero with each allocation.
				decimal remaining = Dec(settlor.Rows[0]["UnallocatedAmount"]);
				foreach (object instigatorObject in instigatorOids)
				{
					// Each instigator is reread inside this Work. An Oid listed twice therefore
					// shows what is left after its first allocation and is skipped once that
					// reaches zero.
					int instigatorOid = Convert.ToInt32(instigatorObject);
					DataTable instigator = work.Table("SELECT Account, Amount, UnallocatedAmount FROM AccountTransaction WHERE Oid = @p0", instigatorOid);
					if (instigator.Rows.Count == 0)
					{
						throw new Exception("Transaction " + instigatorOid + " was not found");
					}
					if (Int(instigator.Rows[0]["Account"]) != accountOid)
					{
						throw new Exception("Only transactions of one account can be allocated together");
					}
					decimal instigatorRemaining = Dec(instigator.Rows[0]["UnallocatedAmount"]);
					// A spent settlor or an already settled instigator is passed over; the account
					// check above still runs for it.
					if (remaining == 0 || instigatorRemaining == 0)
					{
						continue;
					}
					// Equal signs on the open parts are refused, which also stops the settlor
					// appearing among its own instigators.
					if (Math.Sign(remaining) == Math.Sign(instigatorRemaining))
					{
						throw new Exception("Only a debit and a credit can be allocated together");
					}
					// Without part allocation, an instigator larger than what remains is skipped,
					// and later smaller ones may still be settled.
					if (!allowPartAllocation && Math.Abs(remaining) < Math.Abs(instigatorRemaining))
					{
						continue;
					}
					// The settlor's sign with the smaller size. For example, −100 remaining
					// against +60 allocates −60 and leaves −40.
					decimal amount = Math.Sign(remaining) * Math.Min(Math.Abs(remaining), Math.Abs(instigatorRemaining));
					this.AllocatePair(work, settlorOid, instigatorOid, amount, false);
					// Subtracting the signed amount moves remaining toward zero: −100 − (−60) =
					// −40.
					remaining -= amount;
					allocated++;
				}
				work.Commit();
			}
			return allocated;
		}

		/// <summary>
		/// Moves amount (signed as the settlor's unallocated amount) off both transactions'
		/// unallocated amounts and records the allocation.
		/// </summary>
		private void AllocatePair(Work work, int settlorOid, int instigatorOid, decimal amount, bool allowOverAllocation)
		{
			// A transaction cannot settle itself, since its unallocated amount would rise and fall
			// by the same figure.
			if (settlorOid == instigatorOid)
			{
				throw new Exception("A transaction cannot be allocated against itself");
			}
			// Zero is refused so that no empty allocation row is written.
			if (amount == 0)
			{
				throw new Exception("The amount to allocate must not be zero");
			}
			DataTable settlor = work.Table("SELECT UnallocatedAmount FROM AccountTransaction WHERE Oid = @p0", settlorOid);
			DataTable instigator = work.Table("SELECT UnallocatedAmount FROM AccountTransaction WHERE Oid = @p0", instigatorOid);
			if (settlor.Rows.Count == 0 || instigator.Rows.Count == 0)
			{
				throw new Exception("Both transactions must exist to allocate them");
			}
			decimal settlorUnallocated = Dec(settlor.Rows[0][0]);
			decimal instigatorUnallocated = Dec(instigator.Rows[0][0]);
			// Unless over-allocation is allowed, the amount must have the settlor's sign and the
			// opposite sign to the instigator, and must not exceed either open part. For a settlor
			// at −100 and an instigator at 60, −60 passes but −70 fails.
			if (!allowOverAllocation && (Math.Sign(amount) != Math.Sign(settlorUnallocated) || Math.Abs(amount) > Math.Abs(settlorUnallocated)
				|| Math.Sign(amount) != -Math.Sign(instigatorUnallocated) || Math.Abs(amount) > Math.Abs(instigatorUnallocated)))
			{
				throw new Exception("The amount " + amount.ToString("n2") + " is more than the transactions have unallocated ("
					+ settlorUnallocated.ToString("n2") + " and " + instigatorUnallocated.ToString("n2") + ")");
			}
			// SQL Server evaluates every right-hand side against the row's values before the
			// update, so AllocatedAmount uses the new open part: Amount − (old − amount).
			work.Execute("UPDATE AccountTransaction SET UnallocatedAmount = UnallocatedAmount - @p0, AllocatedAmount = Amount - (UnallocatedAmount - @p0) WHERE Oid = @p1", amount, settlorOid);
			// The instigator moves the other way. Because the amount has the opposite sign to its
			// open part, this still brings the open part toward zero: 60 + (−60) = 0.
			work.Execute("UPDATE AccountTransaction SET UnallocatedAmount = UnallocatedAmount + @p0, AllocatedAmount = Amount - (UnallocatedAmount + @p0) WHERE Oid = @p1", amount, instigatorOid);
			Dictionary<string, object> allocation = new Dictionary<string, object>();
			allocation["FromTransaction"] = settlorOid;
			allocation["ToTransaction"] = instigatorOid;
			// The row stores the negated amount, which UnallocateTransaction negates back to
			// reverse both updates exactly.
			allocation["Amount"] = -amount;
			allocation["AllocatedDateTime"] = DateTime.Now;
			allocation["EnteredUser"] = ClientApplicationManager.Instance.UserOid;
			work.Insert("AccountTransactionAllocation", allocation);
		}

		/// <summary>
		/// Undoes every allocation the transaction takes part in.
		/// </summary>
		public void UnallocateTransaction(int accountTransactionOid)
		{
			using (Work work = this.BeginWork())
			{
				if (this.UnallocateTransaction(work, accountTransactionOid) == 0)
				{
					throw new Exception("The transaction has no allocations to undo");
				}
				work.Commit();
			}
		}

		private int UnallocateTransaction(Work work, int accountTransactionOid)
		{
			// Finds the transaction's allocations on either side, so undoing covers what it
			// settled and what settled it.
			DataTable allocations = work.Table("SELECT Oid, FromTransaction, ToTransaction, Amount FROM AccountTransactionAllocation WHERE FromTransaction = @p0 OR ToTransaction = @p0", accountTransactionOid);
			foreach (DataRow allocation in allocations.Rows)
			{
				// Back to the amount AllocatePair used, signed like the settlor's open part.
				decimal amount = -Dec(allocation["Amount"]);
				work.Execute("UPDATE AccountTransaction SET UnallocatedAmount = UnallocatedAmount + @p0, AllocatedAmount = Amount - (UnallocatedAmount + @p0) WHERE Oid = @p1", amount, Int(allocation["FromTransaction"]));
				work.Execute("UPDATE AccountTransaction SET UnallocatedAmount = UnallocatedAmount - @p0, AllocatedAmount = Amount - (UnallocatedAmount - @p0) WHERE Oid = @p1", amount, Int(allocation["ToTransaction"]));
				work.Execute("DELETE FROM AccountTransactionAllocation WHERE Oid = @p0", Int(allocation["Oid"]));
			}
			// The count lets the public overload tell "nothing to undo" apart from success.
			return allocations.Rows.Count;
		}

		/// <summary>
		/// Settles the account's unallocated credits against its unallocated debits of the same
		/// ledger, oldest first on both sides.
		/// </summary>
		public void AutoAllocateTransactionsForAccount(int accountOid, bool isReceivableAccount, bool isPayableAccount)
		{
			using (Work work = this.BeginWork())
			{
				// Ordered by due date, then date, then Oid, so the oldest items are settled first
				// on both sides.
				DataTable open = work.Table("SELECT Oid, Ledger, UnallocatedAmount FROM AccountTransaction WHERE Account = @p0 AND UnallocatedAmount <> 0 ORDER BY DueDate, TransactionDate, Oid", accountOid);
				List<DataRow> credits = new List<DataRow>();
				List<DataRow> debits = new List<DataRow>();
				// Negative open parts are credits and positive ones are debits; zero never appears
				// because of the query's filter.
				foreach (DataRow row in open.Rows)
				{
					(Dec(row["UnallocatedAmount"]) < 0 ? credits : debits).Add(row);
				}
				foreach (DataRow credit in credits)
				{
					foreach (DataRow debit in debits)
					{
						// Read from the in-memory rows, which are updated after each allocation so
						// later passes see what is left.
						decimal creditRemaining = Dec(credit["UnallocatedAmount"]);
						decimal debitRemaining = Dec(debit["UnallocatedAmount"]);
						// Checked before each debit, so a credit that is used up stops its inner
						// loop.
						if (creditRemaining == 0)
						{
							break;
						}
						// Settled debits and debits of another ledger are skipped.
						if (debitRemaining == 0 || Int(credit["Ledger"]) != Int(debit["Ledger"]))
						{
							continue;
						}
						// The smaller size with the credit's sign. A credit of −100 against a
						// debit of 60 gives −60, leaving the credit at −40 and the debit at 0.
						decimal amount = -Math.Min(-creditRemaining, debitRemaining);
						this.AllocatePair(work, Int(credit["Oid"]), Int(debit["Oid"]), amount, false);
						// Mirrors AllocatePair's updates in memory, matching what the database now
						// holds.
						credit["UnallocatedAmount"] = creditRemaining - amount;
						debit["UnallocatedAmount"] = debitRemaining + amount;
					}
				}
				work.Commit();
			}
		}

		/// <summary>
		/// Auto-allocates each account of the group that auto-allocates and holds unallocated
		/// transactions, then brings its totals up to date.
		/// </summary>
		public void AutoAllocateTransactionsForAccountTypeGroup(bool isReceivableAccount, bool isPayableAccount, int accountTypeGroupOid, ProgressDelegate progress)
		{
			// Only accounts set to auto-allocate that still have an open transaction are listed,
			// ordered by code.
			DataTable accounts = this.GetDataTableFromSql(@"SELECT Account.Oid, Account.Code FROM Account
INNER JOIN AccountType ON AccountType.Oid = Account.AccountType
WHERE AccountType.AccountTypeGroup = @p0 AND Account.AutoAllocateTransactions = 1
AND EXISTS (SELECT Oid FROM AccountTransaction WHERE AccountTransaction.Account = Account.Oid AND UnallocatedAmount <> 0)
ORDER BY Account.Code", accountTypeGroupOid);
			int count = 0;
			foreach (DataRow account in accounts.Rows)
			{
				count++;
				if (progress != null)
				{
					progress("Allocating " + count + " of " + accounts.Rows.Count + " account " + account["Code"]);
				}
				// Each account gets its own Work and commits on its own, so a failure part way
				// leaves the earlier accounts allocated.
				this.AutoAllocateTransactionsForAccount(Int(account["Oid"]), isReceivableAccount, isPayableAccount);
				this.CalculateAndSaveAccountMonthTotals(Int(account["Oid"]));
			}
		}

		#endregion

		#region Totals: balances, aging, month totals

		/// <summary>
		/// Recomputes the account's totals from its transactions: Balance (main ledger), its current
		/// and future parts, the aging of unallocated debits by months since their date (MonthThis,
		/// Month1 … Month6, older ones in Month6), the unallocated credits, the two point balances,
		/// the statement's count of new transactions, and one AccountMonth row a month from the first
		/// transaction's on, its closing balance aged (Month1 … Month6) by the latest debits it holds.
		/// </summary>
		public void CalculateAndSaveAccountMonthTotals(int accountOid)
		{
			// Aging and current versus future are measured against today's date.
			DateTime today = DateTime.Today;
			using (Work work = this.BeginWork())
			{
				DataTable account = work.Table("SELECT StatementLastDate FROM Account WHERE Oid = @p0", accountOid);
				if (account.Rows.Count == 0)
				{
					throw new Exception("Account " + accountOid + " not found");
				}
				// An account that has never had a statement uses MinValue, so every transaction
				// counts as new.
				DateTime statementLastDate = account.Rows[0][0] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(account.Rows[0][0]);
				// Ordered by date, so the debits list below is oldest first; the closing-balance
				// aging walks it from the end.
				DataTable transactions = work.Table("SELECT TransactionDate, DueDate, Amount, UnallocatedAmount, TaxAmount, Ledger, Analysis FROM AccountTransaction WHERE Account = @p0 ORDER BY TransactionDate", accountOid);
				decimal balance = 0, current = 0, future = 0, unallocated = 0, points = 0, pointsSecondary = 0;
				decimal[] aging = new decimal[7];
				int sinceStatement = 0;
				SortedDictionary<DateTime, decimal[]> months = new SortedDictionary<DateTime, decimal[]>();
				List<KeyValuePair<DateTime, decimal>> debits = new List<KeyValuePair<DateTime, decimal>>();
				foreach (DataRow row in transactions.Rows)
				{
					DateTime date = Convert.ToDateTime(row["TransactionDate"]).Date;
					DateTime due = row["DueDate"] == DBNull.Value ? date : Convert.ToDateTime(row["DueDate"]).Date;
					decimal amount = Dec(row["Amount"]);
					decimal open = Dec(row["UnallocatedAmount"]);
					int ledger = Int(row["Ledger"]);
					// Point ledgers feed only their own balances and are left out of the money
					// totals, aging and month rows.
					if (ledger == (int)enumAccountTransactionLedger.Points)
					{
						points += amount;
						continue;
					}
					if (ledger == (int)enumAccountTransactionLedger.PointsSecondary)
					{
						pointsSecondary += amount;
						continue;
					}
					// Every other ledger adds to the balance.
					balance += amount;
					// Positive amounts are kept with their dates to age each month's closing
					// balance later.
					if (amount > 0)
					{
						debits.Add(new KeyValuePair<DateTime, decimal>(date, amount));
					}
					// Dated after today counts as future, today or earlier as current.
					if (date > today)
					{
						future += amount;
					}
					else
					{
						current += amount;
					}
					// Counts transactions dated after the last statement's date.
					if (date > statementLastDate)
					{
						sinceStatement++;
					}
					// Only open debits are aged; zero and negative open parts add to the
					// unallocated credits.
					if (open > 0)
					{
						// Whole calendar months between the dates. On 15 March, a debit of 20
						// January is 3 − 1 = 2, going to Month2; a future date gives a negative
						// age and goes to MonthThis.
						int age = (today.Year - date.Year) * 12 + today.Month - date.Month;
						aging[Math.Max(0, Math.Min(6, age))] += open;
					}
					else
					{
						// Adds open credits, which are zero or negative.
						unallocated += open;
					}
					// The last day of the transaction's month: 10 February 2024 → 1 March − 1 day
					// = 29 February.
					DateTime monthEnd = new DateTime(date.Year, date.Month, 1).AddMonths(1).AddDays(-1);
					decimal[] month;
					if (!months.TryGetValue(monthEnd, out month))
					{
						month = new decimal[7];
						months[monthEnd] = month;
					}
					int analysis = Int(row["Analysis"]);
					// Credit, Journal and Cash take columns 1, 2 and 3; Debit and any other
					// analysis take column 0.
					int column = analysis == (int)enumAccountTransactionAnalysis.Credit ? 1 : analysis == (int)enumAccountTransactionAnalysis.Journal ? 2
						: analysis == (int)enumAccountTransactionAnalysis.Cash ? 3 : 0;
					month[column] += amount;
					month[4] += Dec(row["TaxAmount"]);
					// Each amount goes to either the current or the future column, so those two
					// together give the month's change.
					month[due > monthEnd ? 6 : 5] += amount;
				}
				work.Execute(@"UPDATE Account SET Balance = @p0, BalanceCurrent = @p1, BalanceFuture = @p2, MonthThis = @p3, Month1 = @p4, Month2 = @p5,
Month3 = @p6, Month4 = @p7, Month5 = @p8, Month6 = @p9, Unallocated = @p10, PointBalance = @p11, PointSecondaryBalance = @p12,
StatementTransactionCountSinceLastStatement = @p13 WHERE Oid = @p14",
					balance, current, future, aging[0], aging[1], aging[2], aging[3], aging[4], aging[5], aging[6], unallocated, points, pointsSecondary,
					sinceStatement, accountOid);
				// The month rows are rebuilt from scratch, so earlier rows never linger.
				work.Execute("DELETE FROM AccountMonth WHERE Account = @p0", accountOid);
				// every month from the first transaction's to this one (or a later transaction's) has its row
				if (months.Count > 0)
				{
					// The range ends at this month's end, or at a later month that holds a
					// transaction, so the rows reach at least today's month.
					DateTime lastMonthEnd = months.Keys.Last() > today ? months.Keys.Last() : HelperDate.GetMonthEndDate(today);
					// Gaps are filled with zero rows, so months without transactions still carry
					// the balance forward. The loop steps by the day after each month end.
					for (DateTime monthEnd = months.Keys.First(); monthEnd <= lastMonthEnd; monthEnd = HelperDate.GetMonthEndDate(monthEnd.AddDays(1)))
					{
						if (!months.ContainsKey(monthEnd))
						{
							months[monthEnd] = new decimal[7];
						}
					}
				}
				// The running balance starts at zero before the first month and becomes each
				// month's opening balance.
				decimal running = 0;
				foreach (KeyValuePair<DateTime, decimal[]> month in months)
				{
					// Current plus future is the whole month's change.
					decimal change = month.Value[5] + month.Value[6];
					Dictionary<string, object> row = new Dictionary<string, object>();
					row["Account"] = accountOid;
					row["GLMonthEndDate"] = month.Key;
					row["OpeningBalance"] = running;
					row["ChangeAnalysis1"] = month.Value[0];
					row["ChangeAnalysis2"] = month.Value[1];
					row["ChangeAnalysis3"] = month.Value[2];
					row["ChangeAnalysis4"] = month.Value[3];
					row["ChangeTaxAmount"] = month.Value[4];
					row["ChangeCurrent"] = month.Value[5];
					row["ChangeFuture"] = month.Value[6];
					running += change;
					row["ClosingBalance"] = running;
					decimal[] aged = new decimal[7];
					decimal owing = running;
					// Walks the debits from the latest back, taking up to what is owed, until the
					// closing balance is used. With a closing balance of 150 at the end of March
					// and debits of 80 in February and 100 in January, 80 goes to Month1 and 70 to
					// Month2. A balance of zero or less ages nothing.
					for (int i = debits.Count - 1; i >= 0 && owing > 0; i--)
					{
						if (debits[i].Key <= month.Key)
						{
							decimal part = Math.Min(owing, debits[i].Value);
							// Debits dated after the month end are skipped, and ages of six months
							// or more are capped at 6.
							aged[Math.Min(6, (month.Key.Year - debits[i].Key.Year) * 12 + month.Key.Month - debits[i].Key.Month)] += part;
							owing -= part;
						}
					}
					// Index 0, the month's own debits, is worked out but only Month1 to Month6 are
					// stored.
					for (int i = 1; i <= 6; i++)
					{
						row["Month" + i] = aged[i];
					}
					work.Insert("AccountMonth", row);
				}
				work.Commit();
			}
		}

		/// <summary>
		/// Finds accounts whose stored balance differs from their transactions, e-mails the list to
		/// the configuration issue address and rebuilds their totals.
		/// </summary>
		public void CheckAccountTotalsEmailExceptionAnRebuild()
		{
			// Compares the stored balance with the sum of main-ledger amounts, treating NULL on
			// either side as 0; accounts with no transactions compare against 0.
			DataTable wrong = this.GetDataTableFromSql(@"SELECT Account.Oid, Account.Code, ISNULL(Account.Balance, 0) AS Balance, ISNULL(T.Amount, 0) AS TransactionTotal
FROM Account LEFT JOIN (SELECT Account, SUM(Amount) AS Amount FROM AccountTransaction WHERE Ledger = @p0 GROUP BY Account) T ON T.Account = Account.Oid
WHERE ISNULL(Account.Balance, 0) <> ISNULL(T.Amount, 0) ORDER BY Account.Code", (int)enumAccountTransactionLedger.Main);
			if (wrong.Rows.Count == 0)
			{
				return;
			}
			string body = "Account balances that differed from their transactions and were rebuilt:\r\n";
			foreach (DataRow row in wrong.Rows)
			{
				body += row["Code"] + " balance " + Dec(row["Balance"]).ToString("n2") + " transactions " + Dec(row["TransactionTotal"]).ToString("n2") + "\r\n";
				// Each account is rebuilt in its own Work while the message is being built, so the
				// mail reports the figures from before the rebuild.
				this.CalculateAndSaveAccountMonthTotals(Int(row["Oid"]));
			}
			string address = this.Factory.GetCommonService().GetDatabaseManagerDR().ConfigurationIssueEmailAddress;
			// The rebuild still happens when no address is configured; only the mail is skipped.
			if (!string.IsNullOrEmpty(address))
			{
				SendMail(address, "Account totals rebuilt", body, null, null);
			}
		}

		/// <summary>
		/// Sends a message through the pickup folder that App.config names (EmailPickupFolder).
		/// </summary>
		internal static void SendMail(string to, string subject, string body, string attachmentName, byte[] attachment)
		{
			// Read on each call, so a changed setting takes effect without a restart.
			string folder = ConfigurationManager.AppSettings["EmailPickupFolder"];
			if (string.IsNullOrEmpty(folder))
			{
				throw new Exception("The appSetting EmailPickupFolder is not set");
			}
			// Creates the folder when it is missing; an existing folder is left as it is.
			Directory.CreateDirectory(folder);
			using (MailMessage message = new MailMessage("accounts@localhost", to, subject, body))
			using (SmtpClient client = new SmtpClient("localhost"))
			{
				if (attachment != null)
				{
					message.Attachments.Add(new Attachment(new MemoryStream(attachment), attachmentName));
				}
				// With a pickup directory the message is written as a file into the folder rather
				// than sent over a network connection.
				client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
				// A relative setting is turned into an absolute path, resolved against the
				// process's current directory.
				client.PickupDirectoryLocation = Path.GetFullPath(folder);
				client.Send(message);
			}
		}

		/// <summary>
		/// The account (table Account) and its main-ledger transactions due by the date with an
		/// amount still unallocated (table AccountTransactionDue).
		/// </summary>
		public DataSet GetAccountSummaryDataSet(int accountOid, DateTime dueDate)
		{
			// Transactions are due when their due date, or their transaction date if there is
			// none, falls on or before the given date.
			DataSet dataSet = this.GetRecordDataSet("Account", accountOid);
			DataTable due = this.GetDataTableFromSql(@"SELECT AccountTransaction.*, AccountTransactionType.Description AS AccountTransactionTypeString
FROM AccountTransaction LEFT OUTER JOIN AccountTransactionType ON AccountTransactionType.Oid = AccountTransaction.AccountTransactionType
WHERE AccountTransaction.Account = @p0 AND AccountTransaction.Ledger = @p1 AND AccountTransaction.UnallocatedAmount <> 0
AND ISNULL(AccountTransaction.DueDate, AccountTransaction.TransactionDate) <= @p2
ORDER BY AccountTransaction.DueDate, AccountTransaction.TransactionDate", accountOid, (int)enumAccountTransactionLedger.Main,
				dueDate == DateTime.MinValue ? DateTime.MaxValue.Date : dueDate.Date);
			due.TableName = "AccountTransactionDue";
			dataSet.Tables.Add(due);
			return dataSet;
		}

		#endregion

		#region Statements and direct debits

		/// <summary>
		/// The statement (table AccountStatement) and the account's transactions of its period
		/// (table AccountTransaction).
		/// </summary>
		public DataSet GetAccountStatement(int accountStatementOid)
		{
			DataSet dataSet = this.GetRecordDataSet("AccountStatement", accountStatementOid);
			if (dataSet.Tables["AccountStatement"].Rows.Count == 0)
			{
				throw new Exception("Account statement " + accountStatementOid + " not found");
			}
			AccountStatementDR statement = new AccountStatementDR(dataSet);
			// Both ends of the period are inclusive, and transactions are listed in date order,
			// then by Oid.
			DataTable transactions = this.GetDataTableFromSql(@"SELECT AccountTransaction.*, AccountTransactionType.Description AS AccountTransactionTypeString
FROM AccountTransaction LEFT OUTER JOIN AccountTransactionType ON AccountTransactionType.Oid = AccountTransaction.AccountTransactionType
WHERE AccountTransaction.Account = @p0 AND AccountTransaction.Ledger = @p1 AND AccountTransaction.TransactionDate >= @p2 AND AccountTransaction.TransactionDate <= @p3
ORDER BY AccountTransaction.TransactionDate, AccountTransaction.Oid", statement.Account, (int)enumAccountTransactionLedger.Main, statement.OpeningDate, statement.ClosingDate);
			transactions.TableName = "AccountTransaction";
			dataSet.Tables.Add(transactions);
			return dataSet;
		}

		/// <summary>
		/// Makes the account's statement for the month ending on the closing date (opening and
		/// closing balances, the closing balance aged by month) unless it has one; moves the
		/// account's statement dates on. Returns the statement's Oid.
		/// </summary>
		public int CreateStatementForAccount(int accountOid, DateTime closingDate, bool isReceivableAccount, bool isPayableAccount)
		{
			// A statement already made for that closing date is returned as it is, so repeating
			// the run makes no duplicate.
			object existing = this.GetScalar("SELECT Oid FROM AccountStatement WHERE Account = @p0 AND ClosingDate = @p1", accountOid, closingDate.Date);
			if (existing != null && existing != DBNull.Value)
			{
				return Convert.ToInt32(existing);
			}
			// The time of day is dropped, so the lookup above and the insert use the same date.
			return this.CreateStatement(accountOid, closingDate.Date, true);
		}

		/// <summary>
		/// A statement from the start of the date's month to the date, outside the monthly run
		/// (the account's statement dates stay as they are).
		/// </summary>
		public int CreateOneOffStatementForAccount(int accountOid, DateTime closingDate, bool isReceivableAccount, bool isPayableAccount)
		{
			// No check for an existing statement is made, so each call adds a statement.
			return this.CreateStatement(accountOid, closingDate.Date, false);
		}

		private int CreateStatement(int accountOid, DateTime closingDate, bool moveStatementDates)
		{
			// The period always starts on the first of the closing date's month.
			DateTime openingDate = new DateTime(closingDate.Year, closingDate.Month, 1);
			using (Work work = this.BeginWork())
			{
				DataTable account = work.Table("SELECT StatementLastNo FROM Account WHERE Oid = @p0", accountOid);
				if (account.Rows.Count == 0)
				{
					throw new Exception("Account " + accountOid + " not found");
				}
				// Every main-ledger transaction up to the closing date; those dated before the
				// first of the month also make up the opening balance.
				DataTable transactions = work.Table("SELECT TransactionDate, Amount FROM AccountTransaction WHERE Account = @p0 AND Ledger = @p1 AND TransactionDate <= @p2",
					accountOid, (int)enumAccountTransactionLedger.Main, closingDate);
				decimal opening = 0, closing = 0;
				decimal[] overdue = new decimal[6];
				foreach (DataRow row in transactions.Rows)
				{
					DateTime date = Convert.ToDateTime(row["TransactionDate"]);
					decimal amount = Dec(row["Amount"]);
					closing += amount;
					// The closing balance includes every amount up to the closing date, while the
					// opening balance stops before the period.
					if (date < openingDate)
					{
						opening += amount;
					}
				}
				// The closing balance is aged by the unallocated part of each debit at the closing date.
				DataTable open = work.Table(@"SELECT TransactionDate, UnallocatedAmount FROM AccountTransaction WHERE Account = @p0 AND Ledger = @p1
AND TransactionDate <= @p2 AND UnallocatedAmount > 0", accountOid, (int)enumAccountTransactionLedger.Main, closingDate);
				foreach (DataRow row in open.Rows)
				{
					DateTime date = Convert.ToDateTime(row["TransactionDate"]);
					// The same calendar-month count as the account aging, measured to the closing
					// date.
					int age = (closingDate.Year - date.Year) * 12 + closingDate.Month - date.Month;
					// Six buckets capped at 5, so Overdue1 is the closing month and Overdue6 holds
					// anything five or more months old.
					overdue[Math.Max(0, Math.Min(5, age))] += Dec(row["UnallocatedAmount"]);
				}
				// The statement number follows the account's last one, and an empty last number
				// counts as 0.
				int statementNo = Int(account.Rows[0]["StatementLastNo"]) + 1;
				Dictionary<string, object> statement = new Dictionary<string, object>();
				statement["Account"] = accountOid;
				statement["StatementNo"] = statementNo;
				statement["OpeningDate"] = openingDate;
				statement["OpeningBalance"] = opening;
				statement["ClosingDate"] = closingDate;
				statement["ClosingBalance"] = closing;
				for (int i = 0; i < 6; i++)
				{
					statement["Overdue" + (i + 1)] = overdue[i];
				}
				statement["CreatedDateTime"] = DateTime.Now;
				int oid = work.Insert("AccountStatement", statement);
				if (moveStatementDates)
				{
					// The next statement date is the end of the following month: a closing date of
					// 31 March gives 1 March + 2 months − 1 day = 30 April. The count of new
					// transactions is reset.
					work.Execute("UPDATE Account SET StatementLastNo = @p0, StatementLastDate = @p1, StatementNextDate = @p2, StatementTransactionCountSinceLastStatement = 0 WHERE Oid = @p3",
						statementNo, closingDate, openingDate.AddMonths(2).AddDays(-1), accountOid);
				}
				work.Commit();
				return oid;
			}
		}

		public void AccountStatementMarkAsTransported(int accountStatementOid)
		{
			// Uses the client clock's current time.
			this.ExecuteSql("UPDATE AccountStatement SET TransportDateTime = @p0 WHERE Oid = @p1", DateTime.Now, accountStatementOid);
		}

		/// <summary>
		/// The statement as a text attachment: title, balances and the period's transactions.
		/// </summary>
		private byte[] StatementText(int accountStatementOid, out AccountStatementDR statement, out string accountCode)
		{
			DataSet dataSet = this.GetAccountStatement(accountStatementOid);
			statement = new AccountStatementDR(dataSet);
			AccountDR account = new AccountDR(this.GetAccountDataSet(statement.Account));
			accountCode = account.Code;
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			// Text lines are joined with the environment's newline.
			text.AppendLine("Statement " + statement.StatementNo + " for " + account.Code + " " + account.Description);
			text.AppendLine("Period " + statement.OpeningDate.ToString("dd-MMM-yy") + " to " + statement.ClosingDate.ToString("dd-MMM-yy"));
			text.AppendLine("Opening balance " + statement.OpeningBalance.ToString("n2"));
			foreach (DataRow row in dataSet.Tables["AccountTransaction"].Rows)
			{
				AccountTransactionDR transaction = new AccountTransactionDR(row);
				text.AppendLine(transaction.TransactionDate.ToString("dd-MMM-yy") + "\t" + transaction.OurReference + "\t" + transaction.Description + "\t" + transaction.Amount.ToString("n2"));
			}
			text.AppendLine("Closing balance " + statement.ClosingBalance.ToString("n2"));
			// Encoded as UTF-8 for the attachment.
			return System.Text.Encoding.UTF8.GetBytes(text.ToString());
		}

		/// <summary>
		/// E-mails a copy of the statement to the contact point's address.
		/// </summary>
		public void EmailStatementCopyForAccount(int accountStatementOid, VeldazoDR contactPointDR, bool isReceivableAccount, bool isDepositAccount,
			bool isFixedLoanAccount, bool isVariableLoanAccount)
		{
			// The address comes from the contact point's columns; a contact point without one
			// throws before the statement is read.
			string address = this.ContactPointAddress(contactPointDR.Oid);
			AccountStatementDR statement;
			string accountCode;
			byte[] text = this.StatementText(accountStatementOid, out statement, out accountCode);
			SendMail(address, "Statement " + statement.ClosingDate.ToString("dd-MMM-yy") + " " + accountCode, "Your statement is attached.",
				"Statement " + accountCode + ".txt", text);
		}

		/// <summary>
		/// Sends the statement to its transport contact point (or the account's statement contact
		/// point) and marks it transported.
		/// </summary>
		public void TransportStatementForAccount(int staffOid, int accountStatementOid, bool isReceivableAccount, bool isDepositAccount,
			bool isFixedLoanAccount, bool isVariableLoanAccount, bool markAsTransported, string overrideAddress, ProgressDelegate progress)
		{
			// An override address wins over any contact point.
			string address = overrideAddress;
			if (string.IsNullOrEmpty(address))
			{
				// The statement's transport contact point is used first, then the account's
				// statement contact point. When both are empty Int gives 0, and
				// ContactPointAddress throws.
				int contactPointOid = Int(this.GetScalar(@"SELECT COALESCE(AccountStatement.TransportContactPoint, Account.StatementContactPoint)
FROM AccountStatement INNER JOIN Account ON Account.Oid = AccountStatement.Account WHERE AccountStatement.Oid = @p0", accountStatementOid));
				address = this.ContactPointAddress(contactPointOid);
			}
			AccountStatementDR statement;
			string accountCode;
			// Built after the address is settled, so a missing address stops the call before any
			// text is made.
			byte[] text = this.StatementText(accountStatementOid, out statement, out accountCode);
			SendMail(address, "Statement " + statement.ClosingDate.ToString("dd-MMM-yy") + " " + accountCode, "Your statement is attached.",
				"Statement " + accountCode + ".txt", text);
			// Marked only after SendMail returns, so a failed send leaves the statement
			// untransported.
			if (markAsTransported)
			{
				this.AccountStatementMarkAsTransported(accountStatementOid);
			}
			if (progress != null)
			{
				progress("Statement for " + accountCode + " sent to " + address);
			}
		}

		private string ContactPointAddress(int contactPointOid)
		{
			// Zero means no contact point was set.
			if (contactPointOid == 0)
			{
				throw new Exception("The statement has no contact point to send it to");
			}
			DataTable contactPoint = this.GetDataTableFromSql("SELECT * FROM ContactPoint WHERE Oid = @p0", contactPointOid);
			if (contactPoint.Rows.Count == 0)
			{
				throw new Exception("Contact point " + contactPointOid + " not found");
			}
			// The first of these columns whose text contains "@" is taken, checked in this order,
			// and returned trimmed.
			foreach (string column in new string[] { "EmailAddress", "Value", "Description" })
			{
				if (contactPoint.Columns.Contains(column) && Convert.ToString(contactPoint.Rows[0][column]).Contains("@"))
				{
					return Convert.ToString(contactPoint.Rows[0][column]).Trim();
				}
			}
			throw new Exception("The contact point holds no e-mail address");
		}

		/// <summary>
		/// A direct debit of the amount less the discount percent, due on the date, for the
		/// account (from its statement when one is given). Returns its Oid.
		/// </summary>
		public int CreateDirectDebitForSpecificAmountAndDate(int accountOid, DateTime dueDate, decimal amount, decimal discountPercent,
			int accountStatementOid, string description, bool postNow)
		{
			// A new, empty set whose one row becomes the direct debit.
			DataSet dataSet = DirectDebitDR.ConstructDataSet();
			DirectDebitDR dr = new DirectDebitDR(dataSet);
			dr.Account = accountOid;
			dr.EnteredDateTime = DateTime.Now;
			dr.EnteredUser = ClientApplicationManager.Instance.UserOid;
			dr.TransactionDate = dueDate.Date;
			dr.DiscountPercent = discountPercent;
			// The amount is net of the discount and rounded to cents: 500 with 2 percent gives 500
			// × 98 / 100 = 490.00.
			dr.Amount = Math.Round(amount * (100 - discountPercent) / 100, 2);
			dr.AccountStatement = accountStatementOid;
			dr.Description = description;
			// The Oid returned is the one the row holds after SaveDataSet.
			this.SaveDataSet(dataSet, "DirectDebit");
			return dr.Oid;
		}

		#endregion

		#region Posting to the general ledger

		/// <summary>
		/// Posts every main-ledger transaction not yet posted to one general ledger journal: each
		/// transaction's amount to its account type's control account and each analysis line's
		/// amount (negated) to its general ledger account. Returns the journal's Oid (0: nothing to post).
		/// </summary>
		public int PostRequiredTransactionsToGeneralLedger(int staffOid)
		{
			// The whole post runs in one Work, so either every listed transaction is posted into
			// one journal or none is.
			using (Work work = this.BeginWork())
			{
				DataTable transactions = work.Table(@"SELECT AccountTransaction.Oid, AccountTransaction.Amount, AccountTransaction.OurReference, AccountTransaction.Description,
AccountTransaction.Branch, AccountTransaction.Department, AccountTransaction.Currency, Account.Company, Account.Code AS AccountCode,
AccountType.ControlGeneralLedgerAccount
FROM AccountTransaction INNER JOIN Account ON Account.Oid = AccountTransaction.Account
INNER JOIN AccountType ON AccountType.Oid = Account.AccountType
WHERE AccountTransaction.PostedToGeneralLedger = 0 AND AccountTransaction.Ledger = @p0
ORDER BY AccountTransaction.Oid", (int)enumAccountTransactionLedger.Main);
				// Returning inside the using block still disposes the Work; nothing has been
				// written.
				if (transactions.Rows.Count == 0)
				{
					return 0;
				}
				Dictionary<string, object> journal = new Dictionary<string, object>();
				// The journal code is built from the current time down to the minute.
				journal["Code"] = "AT" + DateTime.Now.ToString("yyMMddHHmm");
				journal["Description"] = "Account transactions posted";
				journal["JournalDate"] = DateTime.Today;
				journal["EnterByStaff"] = staffOid;
				journal["EnteredDateTime"] = DateTime.Now;
				// The journal header is inserted first so each line can reference it.
				int journalOid = work.Insert("GeneralLedgerJournal", journal);
				foreach (DataRow transaction in transactions.Rows)
				{
					int transactionOid = Int(transaction["Oid"]);
					// A missing control account throws and leaves the Work uncommitted, so the
					// journal and any lines already written are discarded.
					if (Int(transaction["ControlGeneralLedgerAccount"]) == 0)
					{
						throw new Exception("The account type of account " + transaction["AccountCode"] + " has no control general ledger account");
					}
					// The control account gets the transaction's amount with its sign, with the
					// branch taken from the transaction.
					this.InsertJournalLine(work, journalOid, transaction, Int(transaction["ControlGeneralLedgerAccount"]), Int(transaction["Branch"]), Dec(transaction["Amount"]));
					foreach (DataRow line in work.Table("SELECT AccountTransactionAnalysis.GeneralLedgerAccount, OverrideBranch, Amount, V7Tax.GeneralLedgerAccount AS TaxGeneralLedgerAccount,"
						+ " ISNULL(TaxAmount1, 0) + ISNULL(TaxAmount2, 0) + ISNULL(TaxAmount3, 0) AS TaxAmount"
						+ " FROM AccountTransactionAnalysis LEFT JOIN V7Tax ON V7Tax.Oid = AccountTransactionAnalysis.Tax WHERE AccountTransaction = @p0", transactionOid).Rows)
					{
						// A line's own branch overrides the transaction's.
						int branch = Int(line["OverrideBranch"]) != 0 ? Int(line["OverrideBranch"]) : Int(transaction["Branch"]);
						// The line's amount includes its tax, which goes to the tax's own account where it has one.
						decimal tax = Int(line["TaxGeneralLedgerAccount"]) != 0 ? Dec(line["TaxAmount"]) : 0m;
						// The line's account takes the negated amount net of tax. With 115
						// including 15 tax the lines are: control +115, this account −100, tax
						// account −15, which sum to zero. When the tax has no account, this line
						// takes the full −115.
						this.InsertJournalLine(work, journalOid, transaction, Int(line["GeneralLedgerAccount"]), branch, tax - Dec(line["Amount"]));
						// A tax line is written only when the tax has an account and the tax is
						// not zero.
						if (tax != 0)
						{
							this.InsertJournalLine(work, journalOid, transaction, Int(line["TaxGeneralLedgerAccount"]), branch, -tax);
						}
					}
					// Stamped with the journal, so the next run's filter no longer finds this
					// transaction.
					work.Execute("UPDATE AccountTransaction SET PostedToGeneralLedger = 1, GeneralLedgerJournal = @p0 WHERE Oid = @p1", journalOid, transactionOid);
				}
				// Committed only after every transaction has its lines and stamp.
				work.Commit();
				return journalOid;
			}
		}

		private void InsertJournalLine(Work work, int journalOid, DataRow transaction, int generalLedgerAccountOid, int branchOid, decimal amount)
		{
			Dictionary<string, object> line = new Dictionary<string, object>();
			line["GeneralLedgerJournal"] = journalOid;
			line["GeneralLedgerAccount"] = generalLedgerAccountOid;
			// Company, department and currency come from the transaction row that the post query
			// read.
			line["Company"] = transaction["Company"];
			line["Branch"] = branchOid;
			line["Department"] = transaction["Department"];
			line["Currency"] = transaction["Currency"];
			line["Amount"] = amount;
			// The currency amount equals the amount, with no conversion.
			line["CurrencyAmount"] = amount;
			line["Description"] = transaction["Description"];
			line["Reference"] = transaction["OurReference"];
			work.Insert("GeneralLedgerJournalLine", line);
		}

		#endregion
	}
}
