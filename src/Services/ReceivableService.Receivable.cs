using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace Veldazo
{
	/// <summary>
	/// The Receivable module's records: the settings row, accounts and their types, delivery addresses,
	/// contracts and contract groups, discount groups, sales promotions, client stock codes and
	/// recurring invoices.
	/// </summary>
	public partial class ReceivableService
	{
		#region Helpers

		/// <summary>
		/// A bit column left empty is saved as false (the database holds no nulls in bit columns); a
		/// new record's empty Active as true, the column's default.
		/// </summary>
		protected static void SetEmptyBoolsToFalse(DataTable table)
		{
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				foreach (DataColumn column in table.Columns)
				{
					if (column.DataType == typeof(bool) && row[column] == DBNull.Value && !column.ReadOnly)
					{
						row[column] = row.RowState == DataRowState.Added && column.ColumnName == "Active";
					}
				}
			}
		}

		private static HashSet<string> tableNames;

		/// <summary>
		/// Whether the column points at a record: an int column named after a table, or ending in
		/// a table's name (BillToReceivableAccount).
		/// </summary>
		private bool IsReference(DataColumn column)
		{
			if (column.DataType != typeof(int) || column.ColumnName == "Oid")
			{
				return false;
			}
			if (tableNames == null)
			{
				HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
				foreach (DataRow row in this.GetDataTableFromSql("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES").Rows)
				{
					names.Add(Convert.ToString(row[0]));
				}
				tableNames = names;
			}
			foreach (string table in tableNames)
			{
				if (column.ColumnName.EndsWith(table, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Gives each empty yes/no value of the set's rows false (a check box bound to an empty value
		/// cannot show it).
		/// </summary>
		public static void FillEmptyBools(DataSet dataSet)
		{
			foreach (DataTable table in dataSet.Tables)
			{
				foreach (DataRow row in table.Rows)
				{
					foreach (DataColumn column in table.Columns)
					{
						if (row.RowState != DataRowState.Deleted && column.DataType == typeof(bool) && row[column] == DBNull.Value && !column.ReadOnly)
						{
							row[column] = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Saves the named tables of the set, each bit column left empty saved as false and each
		/// reference of 0 (none) saved as null.
		/// </summary>
		protected DataSet SaveRecords(DataSet dataSet, params string[] tableNames)
		{
			foreach (string tableName in tableNames)
			{
				if (dataSet.Tables.Contains(tableName))
				{
					DataTable table = dataSet.Tables[tableName];
					SetEmptyBoolsToFalse(table);
					foreach (DataColumn column in table.Columns)
					{
						if (!column.ReadOnly && this.IsReference(column))
						{
							foreach (DataRow row in table.Rows)
							{
								if (row.RowState != DataRowState.Deleted && row[column] != DBNull.Value && Convert.ToInt32(row[column]) == 0)
								{
									row[column] = DBNull.Value;
								}
							}
						}
					}
				}
			}
			return this.SaveDataSet(dataSet, tableNames);
		}

		/// <summary>
		/// Saves a table whose Oid is that of its base record (ReceivableAccount over Account,
		/// ReceivableAccountType over AccountType): the base row is saved first, a new extension row
		/// takes the base row's Oid.
		/// </summary>
		protected void SaveExtensionRecord(DataSet dataSet, string baseTable, string extensionTable)
		{
			DataTable table = dataSet.Tables[extensionTable];
			if (dataSet.Tables.Contains(baseTable))
			{
				this.SaveRecords(dataSet, baseTable);
			}
			if (table == null)
			{
				return;
			}
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState != DataRowState.Added)
				{
					continue;
				}
				if (dataSet.Tables.Contains(baseTable) && dataSet.Tables[baseTable].Rows.Count > 0)
				{
					row["Oid"] = dataSet.Tables[baseTable].Rows[0]["Oid"];
				}
				int oid = row["Oid"] == DBNull.Value ? 0 : Convert.ToInt32(row["Oid"]);
				if (oid <= 0)
				{
					throw new Exception("The " + extensionTable + " has no " + baseTable + " to belong to");
				}
				if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM [" + extensionTable + "] WHERE Oid = @p0", oid)) == 0)
				{
					this.ExecuteSql("INSERT INTO [" + extensionTable + "] (Oid) VALUES (@p0)", oid);
				}
				row.AcceptChanges();
				row.SetModified();
			}
			this.SaveRecords(dataSet, extensionTable);
		}

		/// <summary>
		/// The SecurityCrud table the screens read: whether the user may create, read, update and
		/// delete, from the roles that allow viewing and maintaining.
		/// </summary>
		protected static DataTable NewSecurityCrudTable(int viewRole, int maintenanceRole, string what)
		{
			ClientApplicationManager manager = ClientApplicationManager.Instance;
			bool maintain = manager.DoesUserContainSecurityRole(maintenanceRole);
			bool read = maintain || manager.DoesUserContainSecurityRole(viewRole);
			DataTable table = new DataTable("SecurityCrud");
			table.Columns.Add("Create", typeof(bool));
			table.Columns.Add("Read", typeof(bool));
			table.Columns.Add("Update", typeof(bool));
			table.Columns.Add("Delete", typeof(bool));
			table.Columns.Add("CreateErrorText", typeof(string));
			table.Columns.Add("ReadErrorText", typeof(string));
			table.Columns.Add("UpdateErrorText", typeof(string));
			table.Columns.Add("DeleteErrorText", typeof(string));
			table.Rows.Add(maintain, read, maintain, maintain,
				"You may not add " + what, "You may not view " + what, "You may not change " + what, "You may not delete " + what);
			table.AcceptChanges();
			return table;
		}

		private static void CheckRole(int role)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(role);
		}

		#endregion

		#region ReceivableManager

		public DataSet GetReceivableManagerDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = this.GetDataTableFromSql("SELECT TOP 1 * FROM ReceivableManager ORDER BY Oid");
			table.TableName = "ReceivableManager";
			dataSet.Tables.Add(table);
			return dataSet;
		}

		public ReceivableManagerDR GetReceivableManagerDR()
		{
			DataTable table = this.GetReceivableManagerDataSet().Tables[0];
			if (table.Rows.Count == 0)
			{
				throw new Exception("The database holds no ReceivableManager row");
			}
			return new ReceivableManagerDR(table.Rows[0]);
		}

		public DataSet SetReceivableManagerDataSet(bool returnDataSet, DataSet dataSet)
		{
			return this.SaveRecords(dataSet, "ReceivableManager");
		}

		#endregion

		#region ReceivableAccount

		/// <summary>
		/// The account: its ReceivableAccount and Account rows, its account type (AccountType and
		/// ReceivableAccountType), its tax (V7Tax), the SecurityCrud table when withSecurity and its
		/// delivery addresses when withChildren (withDetails asks for nothing more).
		/// </summary>
		public DataSet GetReceivableAccountDataSet(bool withSecurity, int oid, bool withDetails, bool withChildren)
		{
			DataSet dataSet = this.GetRecordDataSet("ReceivableAccount", oid);
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("Receivable account " + oid + " not found");
			}
			AccountDR account = new AccountDR(this.AddRecordTable(dataSet, "Account", "Oid", oid));
			this.AddRecordTable(dataSet, "AccountType", "Oid", account.AccountType);
			this.AddRecordTable(dataSet, "ReceivableAccountType", "Oid", account.AccountType);
			// the tax its lines carry: the account's trade tax, else its account type's
			this.AddRecordTable(dataSet, "V7Tax", "Oid", this.GetAccountTax(oid));
			if (withChildren)
			{
				DataTable addresses = this.AddRecordTable(dataSet, "ReceivableAccountDeliveryAddress", "ReceivableAccount", oid);
				ReceivableAccountDeliveryAddressDR.AddNonDBColumnsToTable(addresses);
			}
			if (withSecurity)
			{
				ReceivableManagerDR manager = this.GetReceivableManagerDR();
				dataSet.Tables.Add(NewSecurityCrudTable(manager.ViewSecurityRole, manager.MaintenanceSecurityRole, "receivable accounts"));
			}
			return dataSet;
		}

		/// <summary>
		/// A set holding a new Account row and its new ReceivableAccount row, not yet saved.
		/// </summary>
		public DataSet GetNewReceivableAccountDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable account = this.GetTableSchema("Account").Clone();
			account.TableName = "Account";
			DataTable receivableAccount = new DataTable("ReceivableAccount");
			VeldazoDR.AddColumnsToTable(receivableAccount, ReceivableAccountDR.DBColumnDefinitions);
			dataSet.Tables.Add(account);
			dataSet.Tables.Add(receivableAccount);
			account.Rows.Add(account.NewRow());
			account.Rows[0]["PointsType"] = 0;
			receivableAccount.Rows.Add(receivableAccount.NewRow());
			FillEmptyBools(dataSet);
			return dataSet;
		}

		/// <summary>
		/// Saves the account's Account and ReceivableAccount rows and its delivery addresses; a new
		/// account gets its Oid from the Account row.
		/// </summary>
		public DataSet SetReceivableAccountDataSet(bool returnDataSet, DataSet dataSet)
		{
			this.SaveExtensionRecord(dataSet, "Account", "ReceivableAccount");
			if (dataSet.Tables.Contains("ReceivableAccountDeliveryAddress"))
			{
				this.SaveRecords(dataSet, "ReceivableAccountDeliveryAddress");
			}
			return dataSet;
		}

		private static readonly string[] contractGroupColumns = {
			"ReceivableContractGroup", "SecondaryReceivableContractGroup", "ThirdReceivableContractGroup",
			"FourthReceivableContractGroup", "FifthReceivableContractGroup", "SixthReceivableContractGroup",
			"SeventhReceivableContractGroup", "EighthReceivableContractGroup" };

		/// <summary>
		/// Saves only the account's eight contract groups (for a user who may amend them but not the
		/// rest of the account).
		/// </summary>
		public DataSet SetReceivableAccountContractGroups(DataSet dataSet)
		{
			CheckRole(this.GetReceivableManagerDR().AccountContractGroupAmendSecurityRole);
			DataRow row = dataSet.Tables["ReceivableAccount"].Rows[0];
			foreach (string column in contractGroupColumns)
			{
				this.ExecuteSql("UPDATE ReceivableAccount SET [" + column + "] = @p0 WHERE Oid = @p1",
					row[column] == DBNull.Value || Convert.ToInt32(row[column]) == 0 ? null : row[column], row["Oid"]);
			}
			dataSet.Tables["ReceivableAccount"].AcceptChanges();
			return dataSet;
		}

		/// <summary>
		/// Saves only the account's overdue management details (next action date and notes).
		/// </summary>
		public DataSet SetReceivableAccountCommunications(DataSet dataSet)
		{
			CheckRole(this.GetReceivableManagerDR().OverdueManagementSecurityRole);
			DataRow row = dataSet.Tables["Account"].Rows[0];
			DataTable schema = this.GetTableSchema("Account");
			foreach (string column in new string[] { "OverdueNextActionDate", "OverdueNotes", "OverdueCreditStaff" })
			{
				if (schema.Columns.Contains(column) && row.Table.Columns.Contains(column))
				{
					this.ExecuteSql("UPDATE Account SET [" + column + "] = @p0 WHERE Oid = @p1",
						row[column] == DBNull.Value ? null : row[column], row["Oid"]);
				}
			}
			dataSet.Tables["Account"].AcceptChanges();
			return dataSet;
		}

		/// <summary>
		/// A short HTML page of the account's balance, ageing and last transactions.
		/// </summary>
		public string GetReceivableAccountSummaryHtml(int oid)
		{
			DataTable account = this.GetDataTableFromSql(
				"SELECT Account.*, Entity.Description AS EntityDescription FROM Account " +
				"LEFT OUTER JOIN Entity ON Entity.Oid = Account.MainEntity WHERE Account.Oid = @p0", oid);
			StringBuilder html = new StringBuilder("<html><body style=\"font-family:Arial;font-size:10pt\">");
			if (account.Rows.Count == 0)
			{
				return html.Append("No account " + oid + "</body></html>").ToString();
			}
			DataRow row = account.Rows[0];
			html.Append("<h3>" + Html(row, "Code") + " " + Html(row, "EntityDescription") + " " + Html(row, "Description") + "</h3><table>");
			foreach (string column in new string[] { "Balance", "CreditLimit", "Month1", "Month2", "Month3", "Month4", "Month5", "Month6", "Unallocated" })
			{
				if (account.Columns.Contains(column))
				{
					html.Append("<tr><td>" + column + "</td><td align=right>" + (row[column] == DBNull.Value ? 0m : Convert.ToDecimal(row[column])).ToString("N2") + "</td></tr>");
				}
			}
			html.Append("</table>");
			DataTable invoices = this.GetDataTableFromSql(
				"SELECT COUNT(*) AS Invoices, MAX(InvoiceDate) AS LastInvoiceDate FROM ReceivableInvoice WHERE ReceivableAccount = @p0", oid);
			html.Append("<p>Invoices: " + Convert.ToInt32(invoices.Rows[0]["Invoices"]));
			if (invoices.Rows[0]["LastInvoiceDate"] != DBNull.Value)
			{
				html.Append(", last " + Convert.ToDateTime(invoices.Rows[0]["LastInvoiceDate"]).ToString("dd-MMM-yyyy"));
			}
			return html.Append("</p></body></html>").ToString();
		}

		private static string Html(DataRow row, string column)
		{
			return row.Table.Columns.Contains(column) ? System.Net.WebUtility.HtmlEncode(Convert.ToString(row[column])) : "";
		}

		#endregion

		#region ReceivableAccountType

		/// <summary>
		/// The account type: its ReceivableAccountType row and its AccountType row, with the
		/// SecurityCrud table when withSecurity.
		/// </summary>
		public DataSet GetReceivableAccountTypeDataSet(bool withSecurity, int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("ReceivableAccountType", oid);
			this.AddRecordTable(dataSet, "AccountType", "Oid", oid);
			if (withSecurity)
			{
				ReceivableManagerDR manager = this.GetReceivableManagerDR();
				dataSet.Tables.Add(NewSecurityCrudTable(manager.ViewSecurityRole, manager.MaintenanceSecurityRole, "account types"));
			}
			return dataSet;
		}

		public DataSet SetReceivableAccountTypeDataSet(DataSet dataSet)
		{
			CheckRole(this.GetReceivableManagerDR().MaintenanceSecurityRole);
			this.SaveExtensionRecord(dataSet, "AccountType", "ReceivableAccountType");
			return dataSet;
		}

		public void DeleteReceivableAccountType(int oid)
		{
			CheckRole(this.GetReceivableManagerDR().MaintenanceSecurityRole);
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM Account WHERE AccountType = @p0", oid)) > 0)
			{
				throw new Exception("Accounts still use this account type");
			}
			this.DeleteRecord("ReceivableAccountType", oid);
			this.DeleteRecord("AccountType", oid);
		}

		#endregion

		#region ReceivableAccountDeliveryAddress

		public DataSet GetReceivableAccountDeliveryAddressDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("ReceivableAccountDeliveryAddress", oid);
			ReceivableAccountDeliveryAddressDR.AddNonDBColumnsToTable(dataSet.Tables[0]);
			return dataSet;
		}

		public DataSet SetReceivableAccountDeliveryAddressDataSet(DataSet dataSet)
		{
			CheckRole(this.GetReceivableManagerDR().ReceivableAccountDeliveryAddressSecurityRole);
			foreach (DataRow row in dataSet.Tables["ReceivableAccountDeliveryAddress"].Rows)
			{
				if (row.RowState != DataRowState.Deleted && new ReceivableAccountDeliveryAddressDR(row).ReceivableAccount == 0)
				{
					throw new Exception("Receivable Account not entered");
				}
			}
			return this.SaveRecords(dataSet, "ReceivableAccountDeliveryAddress");
		}

		public void DeleteReceivableAccountDeliveryAddress(int oid)
		{
			CheckRole(this.GetReceivableManagerDR().ReceivableAccountDeliveryAddressSecurityRole);
			this.DeleteRecord("ReceivableAccountDeliveryAddress", oid);
		}

		#endregion

		#region ReceivableContract and ReceivableContractGroup

		public DataSet GetReceivableContractDataSet(int oid)
		{
			return this.GetRecordDataSet("ReceivableContract", oid);
		}

		/// <summary>
		/// Saves contracts (an account's, a contract group's, or with neither a stock special price);
		/// each must name what it prices (a stock item, stock group, discount group or stock category).
		/// </summary>
		public DataSet SetReceivableContractDataSet(DataSet dataSet)
		{
			CheckRole(this.GetReceivableManagerDR().ContractMaintenanceSecurityRole);
			foreach (DataRow row in dataSet.Tables["ReceivableContract"].Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				ReceivableContractDR contract = new ReceivableContractDR(row);
				if (contract.Stock == 0 && contract.StockGroup == 0 && contract.DiscountGroup == 0 && contract.StockCategory == 0)
				{
					throw new Exception("A contract needs a stock item, stock group, discount group or stock category");
				}
			}
			return this.SaveRecords(dataSet, "ReceivableContract");
		}

		public void DeleteReceivableContract(int oid)
		{
			CheckRole(this.GetReceivableManagerDR().ContractMaintenanceSecurityRole);
			this.DeleteRecord("ReceivableContract", oid);
		}

		public DataTable GetReceivableContractNewCrudTable()
		{
			ReceivableManagerDR manager = this.GetReceivableManagerDR();
			return NewSecurityCrudTable(manager.ContractViewSecurityRole, manager.ContractMaintenanceSecurityRole, "contracts");
		}

		/// <summary>
		/// The contract group, with the SecurityCrud table when withSecurity.
		/// </summary>
		public DataSet GetReceivableContractGroupDataSet(int oid, bool withSecurity)
		{
			DataSet dataSet = this.GetRecordDataSet("ReceivableContractGroup", oid);
			if (withSecurity)
			{
				dataSet.Tables.Add(this.GetReceivableContractGroupNewCrudTable());
			}
			return dataSet;
		}

		public DataSet SetReceivableContractGroupDataSet(DataSet dataSet)
		{
			CheckRole(this.GetReceivableManagerDR().ContractGroupMaintenanceSecurityRole);
			foreach (DataRow row in dataSet.Tables["ReceivableContractGroup"].Rows)
			{
				if (row.RowState != DataRowState.Deleted && string.IsNullOrEmpty(new ReceivableContractGroupDR(row).Code))
				{
					throw new Exception("Code not entered");
				}
			}
			return this.SaveRecords(dataSet, "ReceivableContractGroup");
		}

		public void DeleteReceivableContractGroup(int oid)
		{
			CheckRole(this.GetReceivableManagerDR().ContractGroupMaintenanceSecurityRole);
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM ReceivableContract WHERE ReceivableContractGroup = @p0", oid)) > 0)
			{
				throw new Exception("The contract group still holds contracts");
			}
			this.DeleteRecord("ReceivableContractGroup", oid);
		}

		public DataTable GetReceivableContractGroupNewCrudTable()
		{
			ReceivableManagerDR manager = this.GetReceivableManagerDR();
			return NewSecurityCrudTable(manager.ContractGroupViewSecurityRole, manager.ContractGroupMaintenanceSecurityRole, "contract groups");
		}

		#endregion

		#region DiscountGroup

		public DataSet GetDiscountGroupDataSet(int oid)
		{
			return this.GetRecordDataSet("DiscountGroup", oid);
		}

		public DataSet SetDiscountGroupDataSet(bool returnDataSet, DataSet dataSet)
		{
			foreach (DataRow row in dataSet.Tables["DiscountGroup"].Rows)
			{
				if (row.RowState != DataRowState.Deleted && string.IsNullOrEmpty(new DiscountGroupDR(row).Code))
				{
					throw new Exception("Code not entered");
				}
			}
			return this.SaveRecords(dataSet, "DiscountGroup");
		}

		/// <summary>
		/// Deletes the discount group; one still used by stock or contracts is refused unless
		/// force is set.
		/// </summary>
		public void DeleteDiscountGroup(int oid, bool force)
		{
			if (!force && Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM ReceivableContract WHERE DiscountGroup = @p0", oid)) > 0)
			{
				throw new Exception("Contracts still use this discount group");
			}
			this.DeleteRecord("DiscountGroup", oid);
		}

		/// <summary>
		/// Points every record that names the first discount group at the second, then deletes the
		/// first.
		/// </summary>
		public void ConsolidateDiscountGroup(int oidToDelete, int oidToRetain, ProgressDelegate progress)
		{
			ClientApplicationManager.Instance.Factory.GetCommonService().ConsolidateDataTableRow("DiscountGroup", oidToDelete, oidToRetain, progress);
		}

		#endregion

		#region SalesPromotion

		public DataSet GetSalesPromotionDataSet(int oid)
		{
			return this.GetRecordDataSet("SalesPromotion", oid);
		}

		public DataSet SetSalesPromotionDataSet(DataSet dataSet)
		{
			foreach (DataRow row in dataSet.Tables["SalesPromotion"].Rows)
			{
				if (row.RowState != DataRowState.Deleted && string.IsNullOrEmpty(new SalesPromotionDR(row).Code))
				{
					throw new Exception("Code not entered");
				}
			}
			return this.SaveRecords(dataSet, "SalesPromotion");
		}

		public void DeleteSalesPromotion(int oid)
		{
			this.DeleteRecord("SalesPromotion", oid);
		}

		#endregion

		#region ReceivableStock and ReceivableRecurringInvoice

		public DataSet SetReceivableStockDataSet(DataSet dataSet)
		{
			CheckRole(this.GetReceivableManagerDR().MaintenanceSecurityRole);
			return this.SaveRecords(dataSet, dataSet.Tables[0].TableName);
		}

		public DataSet GetReceivableRecurringInvoiceDataSet(int oid)
		{
			return this.GetRecordDataSet("ReceivableRecurringInvoice", oid);
		}

		public DataSet SetReceivableRecurringInvoiceDataSet(DataSet dataSet)
		{
			CheckRole(this.GetReceivableManagerDR().MaintenanceSecurityRole);
			foreach (DataRow row in dataSet.Tables["ReceivableRecurringInvoice"].Rows)
			{
				if (row.RowState != DataRowState.Deleted && new ReceivableRecurringInvoiceDR(row).ReceivableAccount == 0)
				{
					throw new Exception("Receivable Account not entered");
				}
			}
			return this.SaveRecords(dataSet, "ReceivableRecurringInvoice");
		}

		#endregion

		#region Work in one transaction

		/// <summary>
		/// Runs several statements on one connection in one transaction; Commit keeps them.
		/// </summary>
		protected class ReceivableWork : IDisposable
		{
			internal DbConnection connection;
			internal DbTransaction transaction;

			public ReceivableWork(DbConnection connection)
			{
				this.connection = connection;
				this.transaction = connection.BeginTransaction();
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
					parameter.Value = value == null || (value is DateTime && (DateTime)value == DateTime.MinValue) ? DBNull.Value : value;
					command.Parameters.Add(parameter);
				}
				return command;
			}

			public int Execute(string sql, params object[] values)
			{
				return this.Command(sql, values).ExecuteNonQuery();
			}

			public object Scalar(string sql, params object[] values)
			{
				return this.Command(sql, values).ExecuteScalar();
			}

			/// <summary>
			/// Inserts a row of the named columns and gives its new Oid.
			/// </summary>
			public int Insert(string tableName, Dictionary<string, object> columns)
			{
				List<string> names = new List<string>();
				List<string> parameters = new List<string>();
				List<object> values = new List<object>();
				foreach (KeyValuePair<string, object> column in columns)
				{
					names.Add("[" + column.Key + "]");
					parameters.Add("@p" + values.Count);
					values.Add(column.Value);
				}
				return Convert.ToInt32(this.Scalar("INSERT INTO [" + tableName + "] (" + string.Join(", ", names.ToArray()) + ") VALUES ("
					+ string.Join(", ", parameters.ToArray()) + "); SELECT CAST(SCOPE_IDENTITY() AS int)", values.ToArray()));
			}

			public void Commit()
			{
				this.transaction.Commit();
			}

			public void Dispose()
			{
				this.transaction.Dispose();
				this.connection.Dispose();
			}
		}

		protected ReceivableWork BeginWork()
		{
			return new ReceivableWork(this.OpenConnection());
		}

		private static decimal Dec(object value)
		{
			return value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value);
		}

		private static int Int(object value)
		{
			return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
		}

		private static DateTime MonthEnd(DateTime date)
		{
			return new DateTime(date.Year, date.Month, 1).AddMonths(1).AddDays(-1);
		}

		/// <summary>
		/// When an invoice of the date falls due under the payment terms.
		/// </summary>
		internal static DateTime DueDate(DateTime invoiceDate, enumReceivableAccountPaymentTerms terms)
		{
			DateTime nextMonth = new DateTime(invoiceDate.Year, invoiceDate.Month, 1).AddMonths(1);
			switch (terms)
			{
				case enumReceivableAccountPaymentTerms.SevenDays: return invoiceDate.AddDays(7);
				case enumReceivableAccountPaymentTerms.EndOfThisMonth:
				case enumReceivableAccountPaymentTerms.OfMonth: return MonthEnd(invoiceDate);
				case enumReceivableAccountPaymentTerms.TwentiethNextMonth: return nextMonth.AddDays(19);
				case enumReceivableAccountPaymentTerms.OnInvoice: return invoiceDate;
				case enumReceivableAccountPaymentTerms.TwentiethSecondMonthFollowing: return nextMonth.AddMonths(1).AddDays(19);
				default: return MonthEnd(nextMonth);
			}
		}

		/// <summary>
		/// The first active transaction type of the main ledger with the analysis (an invoice is a
		/// debit, a write-off a journal).
		/// </summary>
		private int GetAccountTransactionType(enumAccountTransactionAnalysis analysis)
		{
			object oid = this.GetScalar("SELECT TOP 1 Oid FROM AccountTransactionType WHERE Active = 1 AND ISNULL(Ledger, 0) = 0 AND Analysis = @p0 ORDER BY Oid", (int)analysis);
			if (oid == null || oid == DBNull.Value)
			{
				throw new Exception("No active account transaction type has the analysis " + analysis);
			}
			return Convert.ToInt32(oid);
		}

		/// <summary>
		/// The tax rate (percent) of the tax, 0 when there is none.
		/// </summary>
		private decimal GetTaxRate(int taxOid)
		{
			return taxOid == 0 ? 0m : Dec(this.GetScalar("SELECT TaxRate1 FROM V7Tax WHERE Oid = @p0", taxOid));
		}

		/// <summary>
		/// The tax an account's invoices carry: its trade tax, else its account type's default tax.
		/// </summary>
		private int GetAccountTax(int receivableAccountOid)
		{
			return Int(this.GetScalar("SELECT COALESCE(RA.TradeTax, AT.DefaultTax) FROM ReceivableAccount RA INNER JOIN Account A ON A.Oid = RA.Oid " +
				"LEFT OUTER JOIN AccountType AT ON AT.Oid = A.AccountType WHERE RA.Oid = @p0", receivableAccountOid));
		}

		#endregion

		#region Month end

		/// <summary>
		/// Makes inactive the active receivable accounts with a nil balance that have had no sale or
		/// payment for a year (and were opened over a year ago); gives how many.
		/// </summary>
		public int InactivateDormantAccounts()
		{
			CheckRole(this.GetReceivableManagerDR().CloseMonthSecurityRole);
			DateTime yearAgo = DateTime.Today.AddYears(-1);
			return this.ExecuteSql("UPDATE Account SET Active = 0, ClosedDate = @p1 WHERE Oid IN (SELECT Oid FROM ReceivableAccount) AND Active = 1 " +
				"AND ISNULL(Balance, 0) = 0 AND (OpenedDate IS NULL OR OpenedDate < @p0) " +
				"AND (LastPrimaryInitiatorTransactionDate IS NULL OR LastPrimaryInitiatorTransactionDate < @p0) " +
				"AND (LastSettlorTransactionDate IS NULL OR LastSettlorTransactionDate < @p0) " +
				"AND NOT EXISTS (SELECT 1 FROM AccountTransaction WHERE AccountTransaction.Account = Account.Oid AND AccountTransaction.TransactionDate >= @p0)",
				yearAgo, DateTime.Today);
		}

		/// <summary>
		/// Brings the account's balances, ageing and month totals up to date for the month that
		/// opens.
		/// </summary>
		public void ReceivableAccountSetAccountMonthEOMDetails(int receivableAccountOid, DateTime openingDate)
		{
			ClientApplicationManager.Instance.Factory.GetAccountService().CalculateAndSaveAccountMonthTotals(receivableAccountOid);
		}

		/// <summary>
		/// Posts the account's reward points for the month: one point a whole dollar of the month's
		/// invoices less credits, to the points ledger, once a month, for accounts that earn points
		/// (PointsType 0, as the point statements take it).
		/// </summary>
		public void ReceivableAccountCalculatePointsAndPost(int receivableAccountOid, DateTime monthEndDate)
		{
			DataTable account = this.GetDataTableFromSql("SELECT PointsType FROM Account WHERE Oid = @p0", receivableAccountOid);
			if (account.Rows.Count == 0 || Int(account.Rows[0]["PointsType"]) != 0)
			{
				return;
			}
			DataTable month = this.GetDataTableFromSql("SELECT ChangeAnalysis1, ChangeAnalysis2 FROM AccountMonth WHERE Account = @p0 AND GLMonthEndDate = @p1",
				receivableAccountOid, monthEndDate.Date);
			if (month.Rows.Count == 0)
			{
				return;
			}
			decimal points = Math.Floor(Dec(month.Rows[0]["ChangeAnalysis1"]) + Dec(month.Rows[0]["ChangeAnalysis2"]));
			string reference = "PTS" + monthEndDate.ToString("yyyyMM");
			using (ReceivableWork work = this.BeginWork())
			{
				if (points == 0 || Int(work.Scalar("SELECT COUNT(*) FROM AccountTransaction WHERE Account = @p0 AND Ledger = @p1 AND OurReference = @p2",
					receivableAccountOid, (int)enumAccountTransactionLedger.Points, reference)) > 0)
				{
					return;
				}
				Dictionary<string, object> row = new Dictionary<string, object>();
				row["Account"] = receivableAccountOid;
				row["TransactionDate"] = monthEndDate.Date;
				row["DueDate"] = monthEndDate.Date;
				row["EnteredDateTime"] = DateTime.Now;
				row["EnteredUser"] = ClientApplicationManager.Instance.UserOid;
				row["OurReference"] = reference;
				row["Description"] = "Points for " + monthEndDate.ToString("MMM yyyy");
				row["Amount"] = points;
				row["LocalCurrencyAmount"] = points;
				row["UnallocatedAmount"] = 0m;
				row["AllocatedAmount"] = 0m;
				row["Ledger"] = (int)enumAccountTransactionLedger.Points;
				work.Insert("AccountTransaction", row);
				work.Commit();
			}
			ClientApplicationManager.Instance.Factory.GetAccountService().CalculateAndSaveAccountMonthTotals(receivableAccountOid);
		}

		/// <summary>
		/// Writes the account's balance off to the general ledger account with a journal of the
		/// opposite amount, allocated against what it clears.
		/// </summary>
		public void ReceivableAccountWriteOffSmallBalance(int receivableAccountOid, int generalLedgerAccountOid)
		{
			CheckRole(this.GetReceivableManagerDR().SmallBalanceWriteOffSecurityRole);
			decimal balance = Dec(this.GetScalar("SELECT Balance FROM Account WHERE Oid = @p0", receivableAccountOid));
			if (balance == 0)
			{
				throw new Exception("The account has no balance to write off");
			}
			AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
			accountService.CreateSimpleAccountTransaction(receivableAccountOid, this.GetAccountTransactionType(enumAccountTransactionAnalysis.Journal),
				"WRITEOFF", "", "Small balance written off", DateTime.Today, DateTime.Today, generalLedgerAccountOid, 0, 0, -balance, 0, 0, 0, 0);
			accountService.AutoAllocateTransactionsForAccount(receivableAccountOid, true, false);
		}

		#endregion

		#region Invoices

		/// <summary>
		/// Creates the sundry invoice a recurring invoice is due for: the account transaction, the
		/// invoice and its line, then moves the recurring invoice to its next date and counts down
		/// its remaining payments.
		/// </summary>
		public int ReceivableInvoiceCreateSundryInvoiceFromRecurringInvoice(int receivableRecurringInvoiceOid)
		{
			CheckRole(this.GetReceivableManagerDR().AccountCreateInvoiceSecurityRole);
			DataSet recurringSet = this.GetReceivableRecurringInvoiceDataSet(receivableRecurringInvoiceOid);
			if (recurringSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("Recurring invoice " + receivableRecurringInvoiceOid + " not found");
			}
			ReceivableRecurringInvoiceDR recurring = new ReceivableRecurringInvoiceDR(recurringSet.Tables[0].Rows[0]);
			if (recurring.RemainingPayments <= 0)
			{
				throw new Exception("Recurring invoice " + recurring.Reference + " has no payments remaining");
			}
			DataSet accountSet = this.GetReceivableAccountDataSet(false, recurring.ReceivableAccount, false, false);
			ReceivableAccountDR account = new ReceivableAccountDR(accountSet);
			DateTime invoiceDate = recurring.NextDate == DateTime.MinValue ? DateTime.Today : recurring.NextDate.Date;
			int taxOid = this.GetAccountTax(recurring.ReceivableAccount);
			decimal excluding = Math.Round(recurring.Quantity * recurring.Price, 2);
			decimal tax = Math.Round(excluding * this.GetTaxRate(taxOid) / 100m, 2);
			int transactionOid = ClientApplicationManager.Instance.Factory.GetAccountService().CreateSimpleAccountTransaction(recurring.ReceivableAccount,
				this.GetAccountTransactionType(enumAccountTransactionAnalysis.Debit), recurring.Reference, recurring.Reference, recurring.Description,
				invoiceDate, DueDate(invoiceDate, account.PaymentTerms), recurring.GeneralLedgerAccount, recurring.Branch, recurring.Department,
				excluding + tax, taxOid, tax, 0, 0);
			int invoiceOid;
			using (ReceivableWork work = this.BeginWork())
			{
				Dictionary<string, object> invoice = new Dictionary<string, object>();
				invoice["AccountTransaction"] = transactionOid;
				invoice["ReceivableAccount"] = recurring.ReceivableAccount;
				invoice["BillToReceivableAccount"] = account.BillToReceivableAccount == 0 ? recurring.ReceivableAccount : account.BillToReceivableAccount;
				invoice["Branch"] = recurring.Branch == 0 ? (object)null : recurring.Branch;
				invoice["Department"] = recurring.Department == 0 ? (object)null : recurring.Department;
				invoice["Staff"] = ClientApplicationManager.Instance.StaffOid == 0 ? (object)null : ClientApplicationManager.Instance.StaffOid;
				invoice["ReceivableRecurringInvoice"] = recurring.Oid;
				invoice["InvoiceDate"] = invoiceDate;
				invoice["YourReference"] = recurring.Reference;
				invoice["ClientNotes"] = recurring.ClientNotes;
				invoice["ExcludingTaxAmount"] = excluding;
				invoice["TaxAmount"] = tax;
				invoice["IncludingTaxAmount"] = excluding + tax;
				invoice["CostAmount"] = 0m;
				invoiceOid = work.Insert("ReceivableInvoice", invoice);
				Dictionary<string, object> line = new Dictionary<string, object>();
				line["ReceivableInvoice"] = invoiceOid;
				line["Description"] = recurring.Description;
				line["GeneralLedgerAccount"] = recurring.GeneralLedgerAccount == 0 ? (object)null : recurring.GeneralLedgerAccount;
				line["Tax"] = taxOid == 0 ? (object)null : taxOid;
				line["Quantity"] = recurring.Quantity;
				line["Price"] = recurring.Price;
				line["DiscountPercent"] = 0m;
				line["DiscountedPrice"] = recurring.Price;
				line["ExcludingTaxAmount"] = excluding;
				line["TaxAmount"] = tax;
				line["Cost"] = 0m;
				work.Insert("ReceivableInvoiceLine", line);
				work.Execute("UPDATE ReceivableRecurringInvoice SET NextDate = @p0, RemainingPayments = @p1 WHERE Oid = @p2",
					HelperDate.GetNextDate(invoiceDate, recurring.Frequency), recurring.RemainingPayments - 1, recurring.Oid);
				work.Commit();
			}
			this.SetLastSale(recurring.ReceivableAccount, invoiceDate, excluding + tax);
			return invoiceOid;
		}

		/// <summary>
		/// Records an invoice (not a credit) as the account's last sale, unless a later one is.
		/// </summary>
		private void SetLastSale(int receivableAccountOid, DateTime invoiceDate, decimal amount)
		{
			if (amount > 0)
			{
				this.ExecuteSql("UPDATE Account SET LastPrimaryInitiatorTransactionDate = @p0, LastPrimaryInitiatorTransactionAmount = @p1 WHERE Oid = @p2"
					+ " AND (LastPrimaryInitiatorTransactionDate IS NULL OR LastPrimaryInitiatorTransactionDate <= @p0)", invoiceDate.Date, amount, receivableAccountOid);
			}
		}

		/// <summary>
		/// Marks the invoices delivered now.
		/// </summary>
		public void MarkInvoicesAsSent(List<int> receivableInvoiceOids)
		{
			foreach (int oid in receivableInvoiceOids)
			{
				this.ExecuteSql("UPDATE ReceivableInvoice SET InvoiceDeliveredDateTime = @p0 WHERE Oid = @p1", DateTime.Now, oid);
			}
		}

		/// <summary>
		/// Sends the invoices to the contact point: an e-mail address gets them attached to one
		/// message (through the SMTP settings of App.config), a PDF folder gets a file of each, a
		/// printer gets them printed; then marks them sent.
		/// </summary>
		public void SendInvoicesAndMarkAsSent(int contactPointOid, List<int> receivableInvoiceOids, string watermarkText)
		{
			CheckRole(this.GetReceivableManagerDR().PrintSendInvoiceSecurityRole);
			DataTable contactPoint = this.GetDataTableFromSql("SELECT * FROM ContactPoint WHERE Oid = @p0", contactPointOid);
			if (contactPoint.Rows.Count == 0)
			{
				throw new Exception("Contact point " + contactPointOid + " not found");
			}
			int type = Int(contactPoint.Rows[0]["Type"]);
			string address = Convert.ToString(contactPoint.Rows[0]["DeliveryAddress"]);
			Veldazo.Report.ReceivableInvoiceReport report = new Veldazo.Report.ReceivableInvoiceReport();
			report.Init(receivableInvoiceOids, false, watermarkText);
			if (type == (int)enumContactPointType.Email)
			{
				int account = receivableInvoiceOids.Count == 0 ? 0 : Int(this.GetScalar("SELECT BillToReceivableAccount FROM ReceivableInvoice WHERE Oid = @p0", receivableInvoiceOids[0]));
				ClientApplicationManager.Instance.Factory.GetCommonService().MakePdfCommunicationAndSend(ClientApplicationManager.Instance.StaffOid, "Tax invoices",
					"Please find attached your tax invoices.", report.GetPDF(), receivableInvoiceOids.Count == 1 ? receivableInvoiceOids[0] : 0, account, contactPointOid, true);
			}
			else if (type == (int)enumContactPointType.PdfDirectory)
			{
				System.IO.Directory.CreateDirectory(address);
				System.IO.File.WriteAllBytes(System.IO.Path.Combine(address, "Invoices " + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".pdf"), report.GetPDF());
			}
			else
			{
				report.Print();
			}
			this.MarkInvoicesAsSent(receivableInvoiceOids);
		}

		#endregion

		#region Pricing

		/// <summary>
		/// The account's price and discount for a stock item on a date: the first contract in force
		/// that covers the item — the account's own, then its contract groups' — for the item, its
		/// stock group, its discount group, then its stock category; else the selling price with the
		/// account's default discount. A contract's price (or cost plus margin) replaces the selling
		/// price; its discount replaces the default.
		/// </summary>
		public ReceivableContractDR ReceivableAccountFindDiscountRateAndPrice(int receivableAccountOid, DateTime date, int stockOid, decimal quantity,
			out decimal price, out decimal discountPercent, out string pricingReference, out string supplierContractReference)
		{
			DataTable stock = this.GetDataTableFromSql("SELECT S.SellingPrice, S.StandardCostPrice, S.StockGroup, SG.StockCategory, " +
				"COALESCE(S.OverrideDiscountGroup, SG.OverrideDiscountGroup, SC.DiscountGroup) AS DiscountGroup " +
				"FROM Stock S LEFT OUTER JOIN StockGroup SG ON SG.Oid = S.StockGroup LEFT OUTER JOIN StockCategory SC ON SC.Oid = SG.StockCategory WHERE S.Oid = @p0", stockOid);
			if (stock.Rows.Count == 0)
			{
				throw new Exception("Stock item " + stockOid + " not found");
			}
			DataRow item = stock.Rows[0];
			decimal costPlusMarginPercent, marginProtectionClaimPercent;
			return this.FindContractPrice(receivableAccountOid, date, quantity, stockOid, Int(item["StockGroup"]), Int(item["DiscountGroup"]), Int(item["StockCategory"]),
				Dec(item["SellingPrice"]), Dec(item["StandardCostPrice"]), out price, out discountPercent, out pricingReference, out supplierContractReference,
				out costPlusMarginPercent, out marginProtectionClaimPercent);
		}

		/// <summary>
		/// The same for an item known only by its discount group and stock group (a buying group
		/// line), its selling price and cost given; the override discount group, when given, stands
		/// in for the discount group.
		/// </summary>
		public ReceivableContractDR ReceivableAccountFindDiscountRateAndPriceGivenDiscountGroupAndOrStockGroup(int receivableAccountOid, DateTime date,
			decimal quantity, int overrideDiscountGroupOid, int discountGroupOid, int stockGroupOid, decimal sellingPrice, decimal costPrice,
			out decimal price, out decimal discountPercent, out string pricingReference, out string supplierContractReference,
			out decimal costPlusMarginPercent, out decimal marginProtectionClaimPercent)
		{
			int categoryOid = stockGroupOid == 0 ? 0 : Int(this.GetScalar("SELECT StockCategory FROM StockGroup WHERE Oid = @p0", stockGroupOid));
			return this.FindContractPrice(receivableAccountOid, date, quantity, 0, stockGroupOid, overrideDiscountGroupOid != 0 ? overrideDiscountGroupOid : discountGroupOid,
				categoryOid, sellingPrice, costPrice, out price, out discountPercent, out pricingReference, out supplierContractReference,
				out costPlusMarginPercent, out marginProtectionClaimPercent);
		}

		private ReceivableContractDR FindContractPrice(int receivableAccountOid, DateTime date, decimal quantity, int stockOid, int stockGroupOid,
			int discountGroupOid, int stockCategoryOid, decimal sellingPrice, decimal costPrice, out decimal price, out decimal discountPercent,
			out string pricingReference, out string supplierContractReference, out decimal costPlusMarginPercent, out decimal marginProtectionClaimPercent)
		{
			price = sellingPrice;
			discountPercent = 0m;
			pricingReference = "";
			supplierContractReference = "";
			costPlusMarginPercent = 0m;
			marginProtectionClaimPercent = 0m;
			DataTable account = this.GetDataTableFromSql("SELECT * FROM ReceivableAccount WHERE Oid = @p0", receivableAccountOid);
			if (account.Rows.Count == 0)
			{
				return null;
			}
			ReceivableAccountDR accountDR = new ReceivableAccountDR(account.Rows[0]);
			discountPercent = accountDR.DefaultDiscountPercent;
			if (accountDR.PricePercentToAdd != 0)
			{
				price = Math.Round(price * (100m + accountDR.PricePercentToAdd) / 100m, 2);
			}
			List<int> owners = new List<int>();
			foreach (string column in contractGroupColumns)
			{
				if (Int(account.Rows[0][column]) != 0)
				{
					owners.Add(Int(account.Rows[0][column]));
				}
			}
			string groups = owners.Count == 0 ? "0" : string.Join(", ", owners.ConvertAll(o => o.ToString()).ToArray());
			DataTable contracts = this.GetDataTableFromSql("SELECT * FROM ReceivableContract WHERE (ReceivableAccount = @p0 OR ReceivableContractGroup IN (" + groups + ")) " +
				"AND (EffectiveDate IS NULL OR EffectiveDate <= @p1) AND (ExpiryDate IS NULL OR ExpiryDate >= @p1) " +
				"AND (ISNULL(MinimumInvoiceQuantity, 0) <= @p2) " +
				"AND (Stock = @p3 OR StockGroup = @p4 OR DiscountGroup = @p5 OR StockCategory = @p6)",
				receivableAccountOid, date.Date, quantity, stockOid, stockGroupOid, discountGroupOid, stockCategoryOid);
			ReceivableContractDR best = null;
			int bestRank = int.MaxValue;
			foreach (DataRow row in contracts.Rows)
			{
				ReceivableContractDR contract = new ReceivableContractDR(row);
				int rank = (contract.ReceivableAccount == receivableAccountOid ? 0 : 10 + owners.IndexOf(contract.ReceivableContractGroup) * 10)
					+ (contract.Stock == stockOid && stockOid != 0 ? 0 : contract.StockGroup != 0 ? 1 : contract.DiscountGroup != 0 ? 2 : 3);
				if (rank < bestRank)
				{
					best = contract;
					bestRank = rank;
				}
			}
			if (best != null)
			{
				if (best.Price != 0)
				{
					price = best.Price;
				}
				else if (best.CostPlusMargin != 0)
				{
					price = Math.Round(costPrice * (100m + best.CostPlusMargin) / 100m, 2);
				}
				discountPercent = best.DiscountPercent;
				pricingReference = best.ContractRef;
				supplierContractReference = best.SupplierContractRef;
				costPlusMarginPercent = best.CostPlusMargin;
				marginProtectionClaimPercent = best.MarginProtectionClaimPercent;
			}
			return best;
		}

		/// <summary>
		/// The same, giving also the kind of contract that priced it and its extra discount (none).
		/// </summary>
		public void ReceivableAccountFindDiscountRateAndPrice(int receivableAccountOid, DateTime date, int stockOid, decimal quantity,
			ref decimal price, ref decimal discountPercent, ref string pricingReference, ref string discountTableType, ref decimal extraDiscountPercent)
		{
			string supplierContractReference;
			ReceivableContractDR contract = this.ReceivableAccountFindDiscountRateAndPrice(receivableAccountOid, date, stockOid, quantity,
				out price, out discountPercent, out pricingReference, out supplierContractReference);
			discountTableType = contract == null ? "Default" : contract.Stock != 0 ? "Stock" : contract.StockGroup != 0 ? "StockGroup"
				: contract.DiscountGroup != 0 ? "DiscountGroup" : "StockCategory";
			extraDiscountPercent = 0m;
		}

		#endregion

		#region Contract groups, web users, codes and files

		/// <summary>
		/// Gives the contract group to every receivable account whose main entity is in the entity
		/// group (in its first free contract group place) and takes it from the accounts whose
		/// entity is not; gives the accounts that had no free place.
		/// </summary>
		public List<AccountDR> SynchronizeContractEntitiesWithEntityGroup(int userOid, int receivableContractGroupOid, int entityGroupOid, ProgressDelegate progress)
		{
			CheckRole(this.GetReceivableManagerDR().AccountContractGroupAmendSecurityRole);
			if (receivableContractGroupOid == 0 || entityGroupOid == 0)
			{
				throw new Exception("Choose both the contract group and the entity group");
			}
			List<AccountDR> rejections = new List<AccountDR>();
			DataTable accounts = this.GetDataTableFromSql("SELECT Account.*, ReceivableAccount." + string.Join(", ReceivableAccount.", contractGroupColumns) +
				", CASE WHEN Account.MainEntity IN (SELECT Entities FROM EntityGroupEntityGroups_EntityEntities WHERE EntityGroups = @p0) THEN 1 ELSE 0 END AS InEntityGroup " +
				"FROM ReceivableAccount INNER JOIN Account ON Account.Oid = ReceivableAccount.Oid ORDER BY Account.Code", entityGroupOid);
			int added = 0, removed = 0;
			using (ReceivableWork work = this.BeginWork())
			{
				foreach (DataRow row in accounts.Rows)
				{
					bool member = Int(row["InEntityGroup"]) == 1;
					string holding = null, free = null;
					foreach (string column in contractGroupColumns)
					{
						if (Int(row[column]) == receivableContractGroupOid && holding == null)
						{
							holding = column;
						}
						if (Int(row[column]) == 0 && free == null)
						{
							free = column;
						}
					}
					if (member && holding == null)
					{
						if (free == null)
						{
							rejections.Add(new AccountDR(row));
							continue;
						}
						work.Execute("UPDATE ReceivableAccount SET [" + free + "] = @p0 WHERE Oid = @p1", receivableContractGroupOid, row["Oid"]);
						added++;
					}
					else if (!member && holding != null)
					{
						work.Execute("UPDATE ReceivableAccount SET [" + holding + "] = NULL WHERE Oid = @p0", row["Oid"]);
						removed++;
					}
				}
				work.Commit();
			}
			if (progress != null)
			{
				progress("Contract group given to " + added + " accounts and taken from " + removed);
			}
			return rejections;
		}

		/// <summary>
		/// Sets up the account's web user: the user of that code (made when new) linked to the
		/// account, its password and active flag, the trade desktop account role when allowed; and
		/// the account's trade tax and company name, its entity's tax number and its place in the
		/// trade entity group.
		/// </summary>
		public void ReceivableAccountResetWebUserAccess(int receivableAccountOid, string username, string encryptedPassword, bool allowAccountAccess,
			bool active, string taxDepartmentNo, int tradeTax, int tradeEntityGroup, string tradeCompanyName)
		{
			CheckRole(this.GetReceivableManagerDR().ResetWebUserSecurityRole);
			if (receivableAccountOid == 0)
			{
				throw new Exception("Receivable account not entered");
			}
			if (string.IsNullOrEmpty(username))
			{
				throw new Exception("Web user code not entered");
			}
			int entityOid = Int(this.GetScalar("SELECT MainEntity FROM Account WHERE Oid = @p0", receivableAccountOid));
			using (ReceivableWork work = this.BeginWork())
			{
				int userOid = Int(work.Scalar("SELECT Oid FROM [User] WHERE Code = @p0", username));
				if (userOid == 0)
				{
					Dictionary<string, object> user = new Dictionary<string, object>();
					user["Code"] = username;
					user["Description"] = string.IsNullOrEmpty(tradeCompanyName) ? username : tradeCompanyName;
					user["IsAdmin"] = false;
					user["Active"] = active;
					userOid = work.Insert("User", user);
				}
				else if (Int(work.Scalar("SELECT COUNT(*) FROM UserXAccount WHERE [User] = @p0 AND Account <> @p1", userOid, receivableAccountOid)) > 0)
				{
					throw new Exception("Web user " + username + " belongs to another account");
				}
				work.Execute("UPDATE [User] SET [Password] = @p0, Active = @p1 WHERE Oid = @p2", encryptedPassword, active, userOid);
				if (Int(work.Scalar("SELECT COUNT(*) FROM UserXAccount WHERE [User] = @p0 AND Account = @p1", userOid, receivableAccountOid)) == 0)
				{
					Dictionary<string, object> link = new Dictionary<string, object>();
					link["User"] = userOid;
					link["Account"] = receivableAccountOid;
					work.Insert("UserXAccount", link);
				}
				int roleOid = Int(work.Scalar("SELECT Oid FROM SecurityRole WHERE Code = 'TDACCTS'"));
				if (roleOid != 0)
				{
					work.Execute("DELETE FROM UserXSecurityRole WHERE [User] = @p0 AND SecurityRole = @p1", userOid, roleOid);
					if (allowAccountAccess)
					{
						Dictionary<string, object> role = new Dictionary<string, object>();
						role["User"] = userOid;
						role["SecurityRole"] = roleOid;
						work.Insert("UserXSecurityRole", role);
					}
				}
				work.Execute("UPDATE ReceivableAccount SET TradeTax = @p0, TradeCompanyName = @p1 WHERE Oid = @p2",
					tradeTax == 0 ? (object)null : tradeTax, tradeCompanyName, receivableAccountOid);
				if (entityOid != 0)
				{
					work.Execute("UPDATE Entity SET TaxDepartmentNo = @p0 WHERE Oid = @p1", taxDepartmentNo, entityOid);
					if (tradeEntityGroup != 0 && Int(work.Scalar("SELECT COUNT(*) FROM EntityGroupEntityGroups_EntityEntities WHERE EntityGroups = @p0 AND Entities = @p1",
						tradeEntityGroup, entityOid)) == 0)
					{
						Dictionary<string, object> member = new Dictionary<string, object>();
						member["EntityGroups"] = tradeEntityGroup;
						member["Entities"] = entityOid;
						work.Insert("EntityGroupEntityGroups_EntityEntities", member);
					}
				}
				work.Commit();
			}
		}

		/// <summary>
		/// The next sales quote code: the last quote's code with its number one up (Q00001 first).
		/// </summary>
		public string SalesQuoteGetNewCode()
		{
			string last = this.GetStringFromSql("SELECT TOP 1 Code FROM SalesQuote ORDER BY Oid DESC");
			int digits = 0;
			while (digits < last.Length && char.IsDigit(last[last.Length - 1 - digits]))
			{
				digits++;
			}
			if (digits == 0)
			{
				return "Q00001";
			}
			long number = long.Parse(last.Substring(last.Length - digits)) + 1;
			return last.Substring(0, last.Length - digits) + number.ToString().PadLeft(digits, '0');
		}

		private static readonly string[] contractCsvColumns = { "StockCode", "StockGroupCode", "DiscountGroupCode", "StockCategoryCode", "ContractRef",
			"SupplierContractRef", "PricingReference", "Price", "DiscountPercent", "CostPlusMargin", "MarginProtectionClaimPercent", "MinimumInvoiceQuantity",
			"EffectiveDate", "ExpiryDate" };

		private static string CsvCell(object value)
		{
			string text = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd") : value is decimal ? ((decimal)value).ToString(System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString(value);
			return text.IndexOfAny(new char[] { ',', '"', '\n' }) >= 0 ? "\"" + text.Replace("\"", "\"\"") + "\"" : text;
		}

		/// <summary>
		/// Writes the account's (or contract group's) contracts to a CSV file, a header line first.
		/// </summary>
		public void ReceivableContractExportAsCsv(int receivableAccountOid, int receivableContractGroupOid, ProgressDelegate progress, string pathFilename)
		{
			DataTable contracts = this.GetDataTableFromSql("SELECT S.Code AS StockCode, SG.Code AS StockGroupCode, DG.Code AS DiscountGroupCode, SC.Code AS StockCategoryCode, " +
				"RC.ContractRef, RC.SupplierContractRef, RC.PricingReference, RC.Price, RC.DiscountPercent, RC.CostPlusMargin, RC.MarginProtectionClaimPercent, " +
				"RC.MinimumInvoiceQuantity, RC.EffectiveDate, RC.ExpiryDate FROM ReceivableContract RC LEFT OUTER JOIN Stock S ON S.Oid = RC.Stock " +
				"LEFT OUTER JOIN StockGroup SG ON SG.Oid = RC.StockGroup LEFT OUTER JOIN DiscountGroup DG ON DG.Oid = RC.DiscountGroup " +
				"LEFT OUTER JOIN StockCategory SC ON SC.Oid = RC.StockCategory WHERE ((@p0 <> 0 AND RC.ReceivableAccount = @p0) OR (@p1 <> 0 AND RC.ReceivableContractGroup = @p1)) ORDER BY RC.Oid",
				receivableAccountOid, receivableContractGroupOid);
			StringBuilder csv = new StringBuilder(string.Join(",", contractCsvColumns) + "\r\n");
			foreach (DataRow row in contracts.Rows)
			{
				List<string> cells = new List<string>();
				foreach (string column in contractCsvColumns)
				{
					cells.Add(CsvCell(row[column]));
				}
				csv.Append(string.Join(",", cells.ToArray()) + "\r\n");
			}
			System.IO.File.WriteAllText(pathFilename, csv.ToString());
			if (progress != null)
			{
				progress(contracts.Rows.Count + " contracts written to " + pathFilename);
			}
		}

		private static List<string> ParseCsvLine(string line)
		{
			List<string> cells = new List<string>();
			StringBuilder cell = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (quoted)
				{
					if (c == '"' && i + 1 < line.Length && line[i + 1] == '"') { cell.Append('"'); i++; }
					else if (c == '"') { quoted = false; }
					else { cell.Append(c); }
				}
				else if (c == '"') { quoted = true; }
				else if (c == ',') { cells.Add(cell.ToString()); cell.Length = 0; }
				else { cell.Append(c); }
			}
			cells.Add(cell.ToString());
			return cells;
		}

		/// <summary>
		/// Reads a CSV file (a header line naming the columns when hasHeader, else the export's
		/// columns in order) into a table.
		/// </summary>
		private static DataTable ReadCsv(string pathFilename, bool hasHeader)
		{
			DataTable table = new DataTable("Csv");
			string[] lines = System.IO.File.ReadAllLines(pathFilename);
			int first = 0;
			List<string> names = hasHeader && lines.Length > 0 ? ParseCsvLine(lines[0]) : new List<string>(contractCsvColumns);
			if (hasHeader)
			{
				first = 1;
			}
			foreach (string name in names)
			{
				table.Columns.Add(name.Trim(), typeof(string));
			}
			for (int i = first; i < lines.Length; i++)
			{
				if (lines[i].Trim().Length == 0)
				{
					continue;
				}
				List<string> cells = ParseCsvLine(lines[i]);
				DataRow row = table.NewRow();
				for (int c = 0; c < cells.Count && c < table.Columns.Count; c++)
				{
					row[c] = cells[c].Trim();
				}
				table.Rows.Add(row);
			}
			return table;
		}

		/// <summary>
		/// Adds contracts to the account (or contract group) from CSV rows of the export's columns
		/// (codes looked up); replaceExisting deletes its contracts first. Each refused row is an
		/// error line of the LLError tables the set holds; the rows taken are saved together.
		/// </summary>
		private DataSet AddContractsFromTable(int receivableAccountOid, int receivableContractGroupOid, DataTable csv, bool replaceExisting)
		{
			CheckRole(this.GetReceivableManagerDR().ContractMaintenanceSecurityRole);
			DataSet result = LLErrorDR.ConstructDataSet();
			DataTable contracts = new DataTable("ReceivableContract");
			VeldazoDR.AddColumnsToTable(contracts, ReceivableContractDR.DBColumnDefinitions);
			int line = 0;
			foreach (DataRow row in csv.Rows)
			{
				line++;
				try
				{
					ReceivableContractDR contract = new ReceivableContractDR(contracts.NewRow());
					contract.ReceivableAccount = receivableAccountOid;
					contract.ReceivableContractGroup = receivableContractGroupOid;
					contract.Stock = this.CodeToOid(csv, row, "StockCode", "Stock");
					contract.StockGroup = this.CodeToOid(csv, row, "StockGroupCode", "StockGroup");
					contract.DiscountGroup = this.CodeToOid(csv, row, "DiscountGroupCode", "DiscountGroup");
					contract.StockCategory = this.CodeToOid(csv, row, "StockCategoryCode", "StockCategory");
					if (contract.Stock == 0 && contract.StockGroup == 0 && contract.DiscountGroup == 0 && contract.StockCategory == 0)
					{
						throw new Exception("names no stock item, stock group, discount group or stock category");
					}
					contract.ContractRef = Cell(csv, row, "ContractRef");
					contract.SupplierContractRef = Cell(csv, row, "SupplierContractRef");
					contract.PricingReference = Cell(csv, row, "PricingReference");
					contract.Price = CellDecimal(csv, row, "Price");
					contract.DiscountPercent = CellDecimal(csv, row, "DiscountPercent");
					contract.CostPlusMargin = CellDecimal(csv, row, "CostPlusMargin");
					contract.MarginProtectionClaimPercent = CellDecimal(csv, row, "MarginProtectionClaimPercent");
					contract.MinimumInvoiceQuantity = CellDecimal(csv, row, "MinimumInvoiceQuantity");
					contract.EffectiveDate = Cell(csv, row, "EffectiveDate") == "" ? DateTime.MinValue : DateTime.Parse(Cell(csv, row, "EffectiveDate"), System.Globalization.CultureInfo.InvariantCulture);
					contract.ExpiryDate = Cell(csv, row, "ExpiryDate") == "" ? DateTime.MinValue : DateTime.Parse(Cell(csv, row, "ExpiryDate"), System.Globalization.CultureInfo.InvariantCulture);
					contracts.Rows.Add(contract.Row);
				}
				catch (Exception exception)
				{
					LLErrorDR.AddErrorLine(result, "Line " + line + ": " + exception.Message);
				}
			}
			if (replaceExisting)
			{
				this.ExecuteSql("DELETE FROM ReceivableContract WHERE (ReceivableAccount = @p0 AND @p0 <> 0) OR (ReceivableContractGroup = @p1 AND @p1 <> 0)",
					receivableAccountOid, receivableContractGroupOid);
			}
			DataSet save = new DataSet();
			save.Tables.Add(contracts);
			this.SaveRecords(save, "ReceivableContract");
			save.Tables.Remove(contracts);
			result.Tables.Add(contracts);
			return result;
		}

		private static string Cell(DataTable csv, DataRow row, string column)
		{
			return csv.Columns.Contains(column) ? Convert.ToString(row[column]).Trim() : "";
		}

		private static decimal CellDecimal(DataTable csv, DataRow row, string column)
		{
			string text = Cell(csv, row, column).TrimEnd('%');
			return text == "" ? 0m : decimal.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
		}

		private int CodeToOid(DataTable csv, DataRow row, string column, string table)
		{
			string code = Cell(csv, row, column);
			if (code == "")
			{
				return 0;
			}
			int oid = Int(this.GetScalar("SELECT Oid FROM [" + table + "] WHERE Code = @p0", code));
			if (oid == 0)
			{
				throw new Exception(table + " " + code + " not found");
			}
			return oid;
		}

		/// <summary>
		/// Loads contracts into the account (or contract group) from a CSV file of the export's
		/// columns.
		/// </summary>
		public DataSet ReceivableContractImportFromCsv(string pathFilename, bool hasHeader, int receivableAccountOid, int receivableContractGroupOid,
			bool replaceExisting, ProgressDelegate progress)
		{
			DataSet result = this.AddContractsFromTable(receivableAccountOid, receivableContractGroupOid, ReadCsv(pathFilename, hasHeader), replaceExisting);
			if (LLErrorDR.DataSetContainsErrors(result))
			{
				throw new Exception(result.Tables["LLErrorLine"].Rows.Count + " lines refused, first: " + new LLErrorLineDR(result.Tables["LLErrorLine"].Rows[0]).Message);
			}
			if (progress != null)
			{
				progress(result.Tables["ReceivableContract"].Rows.Count + " contracts loaded");
			}
			return result;
		}

		/// <summary>
		/// Loads contracts into the account from the rows of a CSV file already read; gives the
		/// contracts taken and the error lines of the rows refused.
		/// </summary>
		public DataSet LoadReceivableContractForReceivableAccount(int receivableAccountOid, DataTable csvData)
		{
			return this.AddContractsFromTable(receivableAccountOid, 0, csvData, false);
		}

		/// <summary>
		/// The stock file for the account: each stock item (all, those under its contracts, or those
		/// it has bought) with its code, the account's code for it, description, price and discount,
		/// as XML.
		/// </summary>
		public string GetReceivableAccountStockFileDetails(int receivableAccountOid, enumStockFileExportSelection selection, enumReceivableAccountStockFileFormat format)
		{
			string where = selection == enumStockFileExportSelection.ContractOnly
				? " WHERE S.Oid IN (SELECT Stock FROM ReceivableContract WHERE ReceivableAccount = @p0) OR S.StockGroup IN (SELECT StockGroup FROM ReceivableContract WHERE ReceivableAccount = @p0)"
				: selection == enumStockFileExportSelection.BoughtOnly
				? " WHERE S.Oid IN (SELECT RIL.Stock FROM ReceivableInvoiceLine RIL INNER JOIN ReceivableInvoice RI ON RI.Oid = RIL.ReceivableInvoice WHERE RI.ReceivableAccount = @p0)"
				: " WHERE @p0 = @p0";
			DataTable stock = this.GetDataTableFromSql("SELECT S.Oid, S.Code, S.FullDescription, RS.ClientCode FROM Stock S " +
				"LEFT OUTER JOIN ReceivableStock RS ON RS.Stock = S.Oid AND RS.ReceivableAccount = @p0" + where + " ORDER BY S.Code", receivableAccountOid);
			StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<StockFile format=\"" + format + "\" account=\"" + receivableAccountOid + "\">\r\n");
			foreach (DataRow row in stock.Rows)
			{
				decimal price, discount;
				string pricingReference, supplierReference;
				this.ReceivableAccountFindDiscountRateAndPrice(receivableAccountOid, DateTime.Today, Int(row["Oid"]), 1, out price, out discount, out pricingReference, out supplierReference);
				xml.Append("  <Item code=\"" + System.Security.SecurityElement.Escape(Convert.ToString(row["Code"])) + "\" clientCode=\""
					+ System.Security.SecurityElement.Escape(Convert.ToString(row["ClientCode"])) + "\" description=\""
					+ System.Security.SecurityElement.Escape(Convert.ToString(row["FullDescription"])) + "\" price=\""
					+ price.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\" discountPercent=\""
					+ discount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\" />\r\n");
			}
			return xml.Append("</StockFile>\r\n").ToString();
		}

		#endregion

		#region Packing slips and end of day

		/// <summary>
		/// The packing slip with its lines.
		/// </summary>
		public DataSet GetPackingSlipDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("PackingSlip", oid);
			PackingSlipDR.AddNonDBColumnsToTable(dataSet.Tables[0]);
			this.AddRecordTable(dataSet, "PackingSlipLine", "PackingSlip", oid);
			return dataSet;
		}

		/// <summary>
		/// The Receivable module's end of day: the sundry invoices of the recurring invoices that
		/// have fallen due (each one as often as it is behind).
		/// </summary>
		public void RunEndOfDayReceivable(ProgressDelegate progress)
		{
			DataTable due = this.GetDataTableFromSql("SELECT Oid, Reference FROM ReceivableRecurringInvoice WHERE NextDate <= @p0 AND RemainingPayments > 0 ORDER BY Oid", DateTime.Today);
			int created = 0;
			foreach (DataRow row in due.Rows)
			{
				try
				{
					while (Int(this.GetScalar("SELECT COUNT(*) FROM ReceivableRecurringInvoice WHERE Oid = @p0 AND NextDate <= @p1 AND RemainingPayments > 0", row["Oid"], DateTime.Today)) > 0)
					{
						this.ReceivableInvoiceCreateSundryInvoiceFromRecurringInvoice(Int(row["Oid"]));
						created++;
					}
				}
				catch (Exception exception)
				{
					if (progress != null)
					{
						progress("Recurring invoice " + row["Reference"] + ": " + exception.Message);
					}
				}
			}
			if (progress != null)
			{
				progress(created + " recurring invoices created");
			}
		}

		#endregion

		#region Invoicing sales orders

		#endregion

		#region Sales orders and quotes

		private void Lock(string table, int oid)
		{
			int user = ClientApplicationManager.Instance.UserOid;
			if (this.ExecuteSql("UPDATE [" + table + "] SET EditLockByUser = @p0, EditLockDateTime = @p1 WHERE Oid = @p2 AND (EditLockByUser IS NULL OR EditLockByUser = @p0)",
				user, DateTime.Now, oid) == 0)
			{
				throw new Exception("The " + table + " is being edited by " + this.GetStringFromSql("SELECT [User].Description FROM [" + table + "] INNER JOIN [User] ON [User].Oid = [" + table + "].EditLockByUser WHERE [" + table + "].Oid = @p0", oid));
			}
		}

		#endregion

		#region Points letters, buying group contracts and other databases

		/// <summary>
		/// Makes a letter (a communication of the letter master's type) to each receivable account
		/// that earned points in the month that ends on the date, for one account, one account type
		/// or all: the letter master's document with [[Month]], [[Points]] (earned) and [[PointBalance]]
		/// filled in. mustPrint keeps them to print; otherwise they are marked to go by e-mail to the
		/// entity's e-mail contact point.
		/// </summary>
		public int CreatePointLetters(DateTime monthEndDate, int letterMasterOid, int accountTypeOid, int receivableAccountOid, bool mustPrint, ProgressDelegate progress)
		{
			CheckRole(this.GetReceivableManagerDR().PointsMaintenanceSecurityRole);
			if (letterMasterOid == 0)
			{
				throw new Exception("Letter not entered");
			}
			DateTime monthStart = new DateTime(monthEndDate.Year, monthEndDate.Month, 1);
			DataTable accounts = this.GetDataTableFromSql("SELECT A.Oid, A.Code, A.MainEntity, A.PointBalance, SUM(T.Amount) AS Earned FROM ReceivableAccount RA " +
				"INNER JOIN Account A ON A.Oid = RA.Oid INNER JOIN AccountTransaction T ON T.Account = A.Oid AND T.Ledger = @p0 AND T.TransactionDate >= @p1 AND T.TransactionDate <= @p2 " +
				"WHERE (@p3 = 0 OR A.AccountType = @p3) AND (@p4 = 0 OR A.Oid = @p4) GROUP BY A.Oid, A.Code, A.MainEntity, A.PointBalance ORDER BY A.Code",
				(int)enumAccountTransactionLedger.Points, monthStart, monthEndDate.Date, accountTypeOid, receivableAccountOid);
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			foreach (DataRow row in accounts.Rows)
			{
				if (progress != null)
				{
					progress("Letter for " + row["Code"]);
				}
				Dictionary<string, string> points = new Dictionary<string, string>();
				points["Month"] = monthEndDate.ToString("MMMM yyyy");
				points["Points"] = Dec(row["Earned"]).ToString("N0");
				points["PointBalance"] = Dec(row["PointBalance"]).ToString("N0");
				string email = this.GetStringFromSql("SELECT ContactPoint.DeliveryAddress FROM Entity INNER JOIN ContactPoint ON ContactPoint.Oid = Entity.EmailContactPoint WHERE Entity.Oid = @p0", Int(row["MainEntity"]));
				commonService.CreateCommunicationFromLetterMaster(letterMasterOid, points, Int(row["Oid"]), Int(row["MainEntity"]), 0, 0, 0,
					mustPrint ? null : email, mustPrint ? enumCommunicationTransportMethod.Printed : enumCommunicationTransportMethod.Email);
			}
			if (progress != null)
			{
				progress(accounts.Rows.Count + " letters made" + (mustPrint ? " to print" : ""));
			}
			return accounts.Rows.Count;
		}

		/// <summary>
		/// Fills the contract group with the national buying group's discounts: a contract line for
		/// each discount group the buying group maintains, at its most common discount (a line
		/// already there is updated).
		/// </summary>
		public void MakeReceivableContractGroupForTALDAZA(int receivableContractGroupOid, ProgressDelegate progress)
		{
			CheckRole(this.GetReceivableManagerDR().ContractGroupMaintenanceSecurityRole);
			if (receivableContractGroupOid == 0)
			{
				throw new Exception("Contract group not entered");
			}
			DataTable groups = this.GetDataTableFromSql("SELECT Oid, Code, TaldazaModeDiscountPercent FROM DiscountGroup WHERE TaldazaMaintained = 1 AND Active = 1 ORDER BY Code");
			int added = 0, changed = 0;
			using (ReceivableWork work = this.BeginWork())
			{
				foreach (DataRow row in groups.Rows)
				{
					int existing = Int(work.Scalar("SELECT Oid FROM ReceivableContract WHERE ReceivableContractGroup = @p0 AND DiscountGroup = @p1", receivableContractGroupOid, row["Oid"]));
					if (existing != 0)
					{
						work.Execute("UPDATE ReceivableContract SET DiscountPercent = @p0 WHERE Oid = @p1", Dec(row["TaldazaModeDiscountPercent"]), existing);
						changed++;
					}
					else
					{
						Dictionary<string, object> contract = new Dictionary<string, object>();
						contract["ReceivableContractGroup"] = receivableContractGroupOid;
						contract["DiscountGroup"] = row["Oid"];
						contract["DiscountPercent"] = Dec(row["TaldazaModeDiscountPercent"]);
						contract["ContractRef"] = "TALDAZA";
						work.Insert("ReceivableContract", contract);
						added++;
					}
				}
				work.Commit();
			}
			if (progress != null)
			{
				progress(added + " contract lines added, " + changed + " updated");
			}
		}

		/// <summary>
		/// The price and discount the account gets for the stock item in another database of the
		/// group (both named by their Oids there), with the item's unit and the account's tax code.
		/// </summary>
		public void ReceivableAccountFindDiscountRateAndPriceInOtherDatabase(int receivableAccountOid, DateTime date, int stockOid, decimal quantity,
			out decimal price, out decimal discountPercent, out string unitOfMeasure, out string taxCode, string otherDatabaseName)
		{
			ReceivableService other = this.Factory.ForDatabase(otherDatabaseName).GetReceivableService();
			string pricingReference, supplierContractReference;
			other.ReceivableAccountFindDiscountRateAndPrice(receivableAccountOid, date, stockOid, quantity, out price, out discountPercent, out pricingReference, out supplierContractReference);
			unitOfMeasure = other.GetStringFromSql("SELECT UnitDescription FROM Stock WHERE Oid = @p0", stockOid);
			taxCode = other.GetStringFromSql("SELECT Code FROM V7Tax WHERE Oid = @p0", other.GetAccountTax(receivableAccountOid));
		}

		/// <summary>
		/// Posts in another database of the group the sundry invoice the set holds (its
		/// ReceivableInvoice row naming the account there and its ReceivableInvoiceLine rows of
		/// description, quantity, price and discount), at that account's tax and of its transaction's branch.
		/// </summary>
		public int ReceivableInvoiceCreateSundryInvoiceInOtherDatabase(DataSet dataSet, string yourReference, string description, DateTime invoiceDate, string otherDatabaseName)
		{
			ReceivableService other = this.Factory.ForDatabase(otherDatabaseName).GetReceivableService();
			ReceivableInvoiceDR header = new ReceivableInvoiceDR(dataSet.Tables["ReceivableInvoice"].Rows[0]);
			int account = header.BillToReceivableAccount != 0 ? header.BillToReceivableAccount : header.ReceivableAccount;
			ReceivableAccountDR accountDR = new ReceivableAccountDR(other.GetReceivableAccountDataSet(false, account, false, false));
			int tax = other.GetAccountTax(account);
			decimal rate = other.GetTaxRate(tax);
			decimal excluding = 0, taxTotal = 0;
			List<Dictionary<string, object>> lines = new List<Dictionary<string, object>>();
			foreach (DataRow row in dataSet.Tables["ReceivableInvoiceLine"].Rows)
			{
				ReceivableInvoiceLineDR source = new ReceivableInvoiceLineDR(row);
				decimal discounted = Math.Round(source.Price * (100m - source.DiscountPercent) / 100m, 4);
				decimal amount = Math.Round(source.Quantity * discounted, 2);
				decimal lineTax = Math.Round(amount * rate / 100m, 2);
				Dictionary<string, object> line = new Dictionary<string, object>();
				line["Description"] = source.Description;
				line["Tax"] = tax == 0 ? (object)null : tax;
				line["Quantity"] = source.Quantity;
				line["Price"] = source.Price;
				line["DiscountPercent"] = source.DiscountPercent;
				line["DiscountedPrice"] = discounted;
				line["ExcludingTaxAmount"] = amount;
				line["TaxAmount"] = lineTax;
				line["Cost"] = 0m;
				lines.Add(line);
				excluding += amount;
				taxTotal += lineTax;
			}
			DateTime date = invoiceDate == DateTime.MinValue ? DateTime.Today : invoiceDate.Date;
			int transactionOid = this.Factory.ForDatabase(otherDatabaseName).GetAccountService().CreateSimpleAccountTransaction(account,
				other.GetAccountTransactionType(excluding + taxTotal >= 0 ? enumAccountTransactionAnalysis.Debit : enumAccountTransactionAnalysis.Credit),
				yourReference, yourReference, description, date, DueDate(date, accountDR.PaymentTerms), 0, 0, 0, excluding + taxTotal, tax, taxTotal, 0, 0);
			other.SetLastSale(account, date, excluding + taxTotal);
			using (ReceivableWork work = other.BeginWork())
			{
				Dictionary<string, object> invoice = new Dictionary<string, object>();
				invoice["AccountTransaction"] = transactionOid;
				invoice["ReceivableAccount"] = account;
				invoice["BillToReceivableAccount"] = account;
				invoice["Branch"] = work.Scalar("SELECT Branch FROM AccountTransaction WHERE Oid = @p0", transactionOid);
				invoice["InvoiceDate"] = date;
				invoice["YourReference"] = yourReference;
				invoice["ClientNotes"] = description;
				invoice["ExcludingTaxAmount"] = excluding;
				invoice["TaxAmount"] = taxTotal;
				invoice["IncludingTaxAmount"] = excluding + taxTotal;
				invoice["CostAmount"] = 0m;
				int invoiceOid = work.Insert("ReceivableInvoice", invoice);
				foreach (Dictionary<string, object> line in lines)
				{
					line["ReceivableInvoice"] = invoiceOid;
					work.Insert("ReceivableInvoiceLine", line);
				}
				work.Commit();
				return invoiceOid;
			}
		}

		#endregion
	}
}
