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
		/// A bit column left empty is saved as false (the database holds no nulls in bit columns).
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
						row[column] = false;
					}
				}
			}
		}

		/// <summary>
		/// Saves the named tables of the set, each bit column left empty saved as false.
		/// </summary>
		protected DataSet SaveRecords(DataSet dataSet, params string[] tableNames)
		{
			foreach (string tableName in tableNames)
			{
				if (dataSet.Tables.Contains(tableName))
				{
					SetEmptyBoolsToFalse(dataSet.Tables[tableName]);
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
		/// The account: its ReceivableAccount row, with its Account row when withAccount, the
		/// SecurityCrud table when withSecurity, and its delivery addresses when withChildren.
		/// </summary>
		public DataSet GetReceivableAccountDataSet(bool withAccount, int oid, bool withSecurity, bool withChildren)
		{
			DataSet dataSet = this.GetRecordDataSet("ReceivableAccount", oid);
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("Receivable account " + oid + " not found");
			}
			if (withAccount)
			{
				this.AddRecordTable(dataSet, "Account", "Oid", oid);
			}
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
			receivableAccount.Rows.Add(receivableAccount.NewRow());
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
		/// Saves contracts; each must belong to an account or a contract group and name what it
		/// prices (a stock item, stock group, discount group or stock category).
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
				if (contract.ReceivableAccount == 0 && contract.ReceivableContractGroup == 0)
				{
					throw new Exception("A contract needs a receivable account or a contract group");
				}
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
	}
}
