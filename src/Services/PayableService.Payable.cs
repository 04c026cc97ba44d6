/*
 * Keeps supplier master data: the payables settings row, supplier accounts with their stock codes,
 * and supplier account types. A supplier is an Account row plus a PayableAccount row that share
 * one Oid, and a type is an AccountType row plus a PayableAccountType row. The Get methods read
 * both halves and throw when either is missing. The Set methods save the general row first so its
 * Oid can be copied to the payable row within one Work. Deletes refuse records still in use, and
 * consolidation repoints every Account or PayableAccount column before removing the merged
 * supplier.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Veldazo
{
	public partial class PayableService
	{
		/// <summary>
		/// The kind of a supplier contract, stored in PayableContract.PayableContractType: a contract
		/// tied to a supplier's contract reference, or a standard buy contract.
		/// </summary>
		public enum enumPayableContractType
		{
			/// <summary>
			/// These numbers are what PayableContract.PayableContractType stores, so stored rows
			/// depend on them.
			/// </summary>
			StockSupplier = 0,
			StandardBuy = 100
		}

		public DataSet GetPayableManagerDataSet()
		{
			DataSet dataSet = new DataSet();
			// Only the settings row with the lowest Oid is read; the table comes back empty when
			// there is none.
			DataTable table = this.GetDataTableFromSql("SELECT TOP 1 * FROM PayableManager ORDER BY Oid");
			table.TableName = "PayableManager";
			dataSet.Tables.Add(table);
			return dataSet;
		}

		public PayableManagerDR GetPayableManagerDR()
		{
			DataTable table = this.GetPayableManagerDataSet().Tables[0];
			// An empty settings table throws here instead of returning a wrapper with no row.
			if (table.Rows.Count == 0)
			{
				throw new Exception("The database holds no PayableManager row");
			}
			return new PayableManagerDR(table.Rows[0]);
		}

		/// <summary>
		/// Saves the settings row; the flag asks for the set to be read again after the save.
		/// </summary>
		public DataSet SetPayableManagerDataSet(bool returnDataSet, DataSet dataSet)
		{
			this.SaveDataSet(dataSet, "PayableManager");
			// With the flag false, the set passed in is returned as it stands after the save; with
			// true, a fresh copy is read.
			return returnDataSet ? this.GetPayableManagerDataSet() : dataSet;
		}

		#region Payable accounts

		/// <summary>
		/// A new supplier: a new Account row (active, opened today, in the default company, branch,
		/// department and currency, of the first active payable account type) and its new
		/// PayableAccount row, with their empty PayableStock table.
		/// </summary>
		public DataSet GetNewPayableAccountDataSet()
		{
			DatabaseManagerDR databaseManagerDR = this.Factory.GetCommonService().GetDatabaseManagerDR();
			DataSet dataSet = new DataSet();
			DataTable accountTable = this.AddEmptyTable(dataSet, "Account");
			DataRow accountRow = AddNewRow(accountTable);
			accountRow["Active"] = true;
			accountRow["OpenedDate"] = DateTime.Today;
			accountRow["Company"] = databaseManagerDR.DefaultCompany;
			accountRow["Branch"] = databaseManagerDR.DefaultBranch;
			accountRow["Department"] = databaseManagerDR.DefaultDepartment;
			accountRow["Currency"] = databaseManagerDR.DefaultCurrency;
			// The active payable account type with the lowest Code is the default; when there is
			// none, AccountType stays unset.
			object accountType = this.GetScalar("SELECT TOP 1 AccountType.Oid FROM PayableAccountType INNER JOIN AccountType ON AccountType.Oid = PayableAccountType.Oid WHERE AccountType.Active = 1 ORDER BY AccountType.Code");
			if (accountType != null && accountType != DBNull.Value)
			{
				accountRow["AccountType"] = accountType;
			}
			DataTable payableTable = this.AddEmptyTable(dataSet, "PayableAccount");
			DataRow payableRow = AddNewRow(payableTable);
			PayableAccountDR payableAccountDR = new PayableAccountDR(payableRow);
			// These terms make PostPayableInvoice give the supplier's invoices a due date on the
			// 20th of the following month.
			payableAccountDR.PayablePaymentTerms = enumPayablePaymentTerms.TwentiethOfTheFollowingMonth;
			payableAccountDR.DefaultPurchaseOrderDeliveryType = enumPurchaseOrderDeliveryType.Normal;
			// Oid 0 gives the new supplier's set the same PayableStock columns, joined ones
			// included, that a stored supplier's set has.
			this.AddPayableStockTable(dataSet, 0);
			return dataSet;
		}

		/// <summary>
		/// The supplier's Account and PayableAccount rows; with its details also its PayableStock rows
		/// (the supplier's codes for stock items). Throws when the account is no payable account.
		/// </summary>
		public DataSet GetPayableAccountDataSet(bool includeDetails, int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("Account", oid);
			DataTable payableTable = this.AddRecordTable(dataSet, "PayableAccount", "Oid", oid);
			// Both halves must exist, so an unknown Oid, or an account that is not a supplier,
			// throws.
			if (dataSet.Tables["Account"].Rows.Count == 0 || payableTable.Rows.Count == 0)
			{
				throw new Exception("Account " + oid + " is not a payable account");
			}
			if (includeDetails)
			{
				this.AddPayableStockTable(dataSet, oid);
			}
			return dataSet;
		}

		private DataTable AddPayableStockTable(DataSet dataSet, int payableAccountOid)
		{
			// Each stock code row carries the stock item's code and description, and the entity
			// and account descriptions joined by a space, with nulls read as empty; the LEFT JOINs
			// keep rows whose stock item or account is missing.
			DataTable table = this.GetDataTableFromSql(
				"SELECT PayableStock.*, Stock.Code AS StockCode, Stock.FullDescription AS StockFullDescription,"
				+ " COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS PayableAccountString"
				+ " FROM PayableStock LEFT JOIN Stock ON Stock.Oid = PayableStock.Stock"
				+ " LEFT JOIN Account ON Account.Oid = PayableStock.PayableAccount LEFT JOIN Entity ON Entity.Oid = Account.MainEntity"
				+ " WHERE PayableStock.PayableAccount = @p0 ORDER BY Stock.Code", payableAccountOid);
			table.TableName = "PayableStock";
			dataSet.Tables.Add(table);
			return table;
		}

		/// <summary>
		/// Saves a supplier in one transaction: its Account row (a new one gets its Oid), the
		/// PayableAccount row under the same Oid and its PayableStock rows, noting when its direct credit
		/// bank account was set or changed. The account's code must be given and not be another account's.
		/// </summary>
		public DataSet SetPayableAccountDataSet(DataSet dataSet)
		{
			DataRow accountRow = dataSet.Tables["Account"].Rows[0];
			// Convert.ToString turns a null code into an empty string, so a missing or blank code
			// throws.
			string code = Convert.ToString(accountRow["Code"]).Trim();
			if (code.Length == 0)
			{
				throw new Exception("The account code must be entered");
			}
			// A new row has no Oid yet and uses 0, so the uniqueness check compares against every
			// account; a stored account excludes itself.
			int oid = accountRow["Oid"] == DBNull.Value ? 0 : Convert.ToInt32(accountRow["Oid"]);
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM Account WHERE Code = @p0 AND Oid <> @p1", code, oid)) > 0)
			{
				throw new Exception("Another account has the code " + code);
			}
			// The change time is stamped when a new account has a direct credit bank account, or
			// when a stored account's value differs from the one it was read with, for example 0
			// changed to 12.
			if (accountRow.RowState == DataRowState.Added ? new AccountDR(accountRow).DirectCreditBankAccount != 0
				: accountRow.RowState == DataRowState.Modified && !object.Equals(accountRow["DirectCreditBankAccount", DataRowVersion.Original], accountRow["DirectCreditBankAccount"]))
			{
				new AccountDR(accountRow).DirectCreditBankAccountChangedDateTime = DateTime.Now;
			}
			using (Work work = new Work(this))
			{
				work.Save(dataSet.Tables["Account"], false, null);
				// The Oid is read back after the save, because a new account only has it from that
				// point.
				oid = Convert.ToInt32(accountRow["Oid"]);
				DataRow payableRow = dataSet.Tables["PayableAccount"].Rows[0];
				// The payable row takes the account's Oid when it is new, or when no
				// PayableAccount row exists yet for this account.
				if (payableRow.RowState == DataRowState.Added || Convert.ToInt32(work.Scalar("SELECT COUNT(*) FROM PayableAccount WHERE Oid = @p0", oid)) == 0)
				{
					payableRow["Oid"] = oid;
					if (payableRow.RowState != DataRowState.Added)
					{
						// A modified row with no stored counterpart is turned into an added one so
						// the save treats it as new; SetAdded accepts only an Unchanged row, which
						// is why AcceptChanges comes first.
						payableRow.AcceptChanges();
						payableRow.SetAdded();
					}
				}
				work.Save(dataSet.Tables["PayableAccount"], true, null);
				if (dataSet.Tables.Contains("PayableStock"))
				{
					// Stock code rows, including new ones, are pointed at the supplier's Oid;
					// deleted rows are skipped because their fields cannot be read or written.
					foreach (DataRow row in dataSet.Tables["PayableStock"].Rows)
					{
						if (row.RowState != DataRowState.Deleted && HelperInt(row, "PayableAccount") != oid)
						{
							row["PayableAccount"] = oid;
						}
					}
					work.Save(dataSet.Tables["PayableStock"], false, null);
				}
				work.Commit();
			}
			// Rows are marked Unchanged only after the commit has succeeded.
			dataSet.AcceptChanges();
			return dataSet;
		}

		/// <summary>
		/// Deletes a supplier that has no transactions and no purchase orders, with its stock codes
		/// and contracts.
		/// </summary>
		public void DeletePayableAccount(int oid)
		{
			// Any transaction or purchase order on the account stops the delete before anything is
			// removed.
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM AccountTransaction WHERE Account = @p0", oid)) > 0)
			{
				throw new Exception("The payable account has transactions and cannot be deleted; make it inactive instead");
			}
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM PurchaseOrder WHERE PayableAccount = @p0", oid)) > 0)
			{
				throw new Exception("The payable account has purchase orders and cannot be deleted; make it inactive instead");
			}
			using (Work work = new Work(this))
			{
				// Stock codes and contracts go first, then the PayableAccount half, then the
				// Account row that shares its Oid.
				work.Execute("DELETE FROM PayableStock WHERE PayableAccount = @p0", oid);
				work.Execute("DELETE FROM PayableContract WHERE PayableAccount = @p0", oid);
				work.Execute("DELETE FROM PayableAccount WHERE Oid = @p0", oid);
				work.Execute("DELETE FROM Account WHERE Oid = @p0", oid);
				work.Commit();
			}
		}

		/// <summary>
		/// Merges one supplier into another in one transaction: every column that points at an
		/// account or payable account (by its name, Account or PayableAccount) is pointed at the
		/// account kept, its balance taken over, and the deleted supplier's rows go.
		/// </summary>
		public void ConsolidatePayableAccount(int oidToDelete, int oidToRetain, ProgressDelegate progress)
		{
			// Both Oids must be positive, different from each other and payable accounts before
			// anything is read or changed.
			if (oidToDelete <= 0 || oidToRetain <= 0)
			{
				throw new Exception("Choose both the payable account to delete and the one to consolidate into");
			}
			if (oidToDelete == oidToRetain)
			{
				throw new Exception("The payable account to delete and the one to consolidate into are the same");
			}
			foreach (int oid in new int[] { oidToDelete, oidToRetain })
			{
				if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM PayableAccount WHERE Oid = @p0", oid)) == 0)
				{
					throw new Exception("Account " + oid + " is not a payable account");
				}
			}
			// Lists every column named Account or PayableAccount in the database schema, in
			// whatever table it sits; key columns named Oid are not among them, so both suppliers'
			// own rows survive the loop.
			DataTable references = this.GetDataTableFromSql(
				"SELECT TABLE_NAME, COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = @p0 OR COLUMN_NAME = @p1 ORDER BY TABLE_NAME",
				"Account", "PayableAccount");
			using (Work work = new Work(this))
			{
				int done = 0;
				foreach (DataRow reference in references.Rows)
				{
					string table = Convert.ToString(reference["TABLE_NAME"]);
					string column = Convert.ToString(reference["COLUMN_NAME"]);
					if (progress != null)
					{
						// The progress text counts up, for example "Moving
						// PurchaseOrder.PayableAccount (3 of 12)".
						progress("Moving " + table + "." + column + " (" + (++done) + " of " + references.Rows.Count + ")");
					}
					// Table and column names come from the schema list and are bracketed; each
					// statement moves every row that points at the deleted supplier in that column
					// to the supplier kept.
					work.Execute("UPDATE [" + table + "] SET [" + column + "] = @p0 WHERE [" + column + "] = @p1", oidToRetain, oidToDelete);
				}
				// The kept account's balance gains the deleted one's, with null as 0: 150.00 plus
				// 40.00 gives 190.00. This must run before the delete below, or the subquery would
				// find nothing to add.
				work.Execute("UPDATE Account SET Balance = COALESCE(Balance, 0) + COALESCE((SELECT Balance FROM Account WHERE Oid = @p1), 0) WHERE Oid = @p0", oidToRetain, oidToDelete);
				// The PayableAccount half is removed before the Account row it shares its Oid
				// with.
				work.Execute("DELETE FROM PayableAccount WHERE Oid = @p0", oidToDelete);
				work.Execute("DELETE FROM Account WHERE Oid = @p0", oidToDelete);
				work.Commit();
			}
			if (progress != null)
			{
				progress("Payable account consolidated");
			}
		}

		/// <summary>
		/// A page of HTML on the supplier: its details, balance, open purchase orders and last
		/// transactions.
		/// </summary>
		public string GetPayableAccountSummaryHtml(int oid)
		{
			DataTable account = this.GetDataTableFromSql(
				"SELECT Account.Code, Account.Description, Account.Balance, Account.LastPrimaryInitiatorTransactionDate, Account.LastSettlorTransactionDate,"
				+ " Account.InternalNotes, Entity.Description AS EntityDescription, PayableAccount.SpecialBuyingInstructions"
				+ " FROM Account INNER JOIN PayableAccount ON PayableAccount.Oid = Account.Oid LEFT JOIN Entity ON Entity.Oid = Account.MainEntity"
				+ " WHERE Account.Oid = @p0", oid);
			if (account.Rows.Count == 0)
			{
				throw new Exception("Account " + oid + " is not a payable account");
			}
			DataRow row = account.Rows[0];
			StringBuilder html = new StringBuilder();
			// Every text value passes through Html, so markup in codes, names or notes is shown as
			// text.
			html.Append("<html><body><h2>").Append(Html(row["Code"])).Append(" ").Append(Html(row["EntityDescription"])).Append(" ").Append(Html(row["Description"])).Append("</h2>");
			html.Append("<table>");
			html.Append("<tr><td>Balance</td><td>").Append(Money(row["Balance"])).Append("</td></tr>");
			html.Append("<tr><td>Last purchase</td><td>").Append(Date(row["LastPrimaryInitiatorTransactionDate"])).Append("</td></tr>");
			html.Append("<tr><td>Last payment</td><td>").Append(Date(row["LastSettlorTransactionDate"])).Append("</td></tr>");
			html.Append("<tr><td>Buying instructions</td><td>").Append(Html(row["SpecialBuyingInstructions"])).Append("</td></tr>");
			html.Append("<tr><td>Internal notes</td><td>").Append(Html(row["InternalNotes"])).Append("</td></tr>");
			html.Append("</table>");
			// Open orders are those with a status below Invoiced. The value is quantity times
			// price less the discount percent, so 10 at 5.00 with 20% gives 40.00; an order with
			// no lines gives null, shown as 0.00.
			DataTable orders = this.GetDataTableFromSql(
				"SELECT PurchaseOrder.Code, PurchaseOrder.OrderDate, PurchaseOrder.PurchaseOrderStatus,"
				+ " (SELECT SUM(Quantity * Price * (100 - COALESCE(DiscountPercent, 0)) / 100) FROM PurchaseOrderLine WHERE PurchaseOrderLine.PurchaseOrder = PurchaseOrder.Oid) AS OrderValue"
				+ " FROM PurchaseOrder WHERE PurchaseOrder.PayableAccount = @p0 AND PurchaseOrder.PurchaseOrderStatus < @p1 ORDER BY PurchaseOrder.OrderDate",
				oid, (int)enumPurchaseOrderStatus.Invoiced);
			html.Append("<h3>Purchase orders not fully invoiced (").Append(orders.Rows.Count).Append(")</h3><table>");
			foreach (DataRow order in orders.Rows)
			{
				html.Append("<tr><td>").Append(Html(order["Code"])).Append("</td><td>").Append(Date(order["OrderDate"])).Append("</td><td>")
					.Append(((enumPurchaseOrderStatus)Convert.ToInt32(order["PurchaseOrderStatus"])).ToString()).Append("</td><td>").Append(Money(order["OrderValue"])).Append("</td></tr>");
			}
			html.Append("</table>");
			// Lists the ten most recent transactions, with a higher Oid first among those on the
			// same date.
			DataTable transactions = this.GetDataTableFromSql(
				"SELECT TOP 10 TransactionDate, OurReference, YourReference, Description, Amount, UnallocatedAmount FROM AccountTransaction"
				+ " WHERE Account = @p0 ORDER BY TransactionDate DESC, Oid DESC", oid);
			html.Append("<h3>Last transactions</h3><table><tr><th>Date</th><th>Our ref</th><th>Your ref</th><th>Description</th><th>Amount</th><th>Unallocated</th></tr>");
			foreach (DataRow transaction in transactions.Rows)
			{
				html.Append("<tr><td>").Append(Date(transaction["TransactionDate"])).Append("</td><td>").Append(Html(transaction["OurReference"]))
					.Append("</td><td>").Append(Html(transaction["YourReference"])).Append("</td><td>").Append(Html(transaction["Description"]))
					.Append("</td><td>").Append(Money(transaction["Amount"])).Append("</td><td>").Append(Money(transaction["UnallocatedAmount"])).Append("</td></tr>");
			}
			html.Append("</table></body></html>");
			return html.ToString();
		}

		private static string Html(object value)
		{
			// Null and DBNull become an empty string; anything else is converted to text and then
			// HTML-encoded.
			return System.Net.WebUtility.HtmlEncode(value == null || value == DBNull.Value ? "" : Convert.ToString(value));
		}

		private static string Money(object value)
		{
			// Null shows as 0.00; any other value gets two decimals and the current culture's
			// group separator, so 1234.5 becomes 1,234.50 under a culture that groups with commas.
			return value == null || value == DBNull.Value ? "0.00" : Convert.ToDecimal(value).ToString("N2");
		}

		private static string Date(object value)
		{
			// Dates print as day, abbreviated month and two-digit year; null prints nothing.
			return value == null || value == DBNull.Value ? "" : Convert.ToDateTime(value).ToString("dd-MMM-yy");
		}

		private static int HelperInt(DataRow row, string column)
		{
			// DBNull reads as 0; the column must exist in the row's table.
			return row[column] == DBNull.Value ? 0 : Convert.ToInt32(row[column]);
		}

		private static decimal HelperDecimal(DataRow row, string column)
		{
			// Unlike HelperInt, a column the table lacks also gives 0, which lets
			// PostPayableInvoice read TaxAmount1 to 3 from line tables that do not have them.
			return !row.Table.Columns.Contains(column) || row[column] == DBNull.Value ? 0m : Convert.ToDecimal(row[column]);
		}

		#endregion

		#region Payable account types

		/// <summary>
		/// The supplier account type's PayableAccountType and AccountType rows.
		/// </summary>
		public DataSet GetPayableAccountTypeDataSet(bool includeDetails, int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("PayableAccountType", oid);
			this.AddRecordTable(dataSet, "AccountType", "Oid", oid);
			// Both halves must exist, so an unknown Oid, or a type that is not a payable type,
			// throws.
			if (dataSet.Tables["PayableAccountType"].Rows.Count == 0 || dataSet.Tables["AccountType"].Rows.Count == 0)
			{
				throw new Exception("Account type " + oid + " is not a payable account type");
			}
			return dataSet;
		}

		/// <summary>
		/// Saves a supplier account type in one transaction: its AccountType row (a new one gets its
		/// Oid) and the PayableAccountType row under the same Oid. The code must be given and unique.
		/// </summary>
		public DataSet SetPayableAccountTypeDataSet(DataSet dataSet)
		{
			DataRow typeRow = dataSet.Tables["AccountType"].Rows[0];
			string code = Convert.ToString(typeRow["Code"]).Trim();
			if (code.Length == 0)
			{
				throw new Exception("The account type code must be entered");
			}
			int oid = typeRow["Oid"] == DBNull.Value ? 0 : Convert.ToInt32(typeRow["Oid"]);
			// A new type has no Oid yet and uses 0, so its code is checked against every type.
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM AccountType WHERE Code = @p0 AND Oid <> @p1", code, oid)) > 0)
			{
				throw new Exception("Another account type has the code " + code);
			}
			using (Work work = new Work(this))
			{
				work.Save(dataSet.Tables["AccountType"], false, null);
				DataRow payableRow = dataSet.Tables["PayableAccountType"].Rows[0];
				// Only a new payable row takes the AccountType's Oid, which the save just before
				// it has filled in.
				if (payableRow.RowState == DataRowState.Added)
				{
					payableRow["Oid"] = typeRow["Oid"];
				}
				work.Save(dataSet.Tables["PayableAccountType"], true, null);
				work.Commit();
			}
			dataSet.AcceptChanges();
			return dataSet;
		}

		/// <summary>
		/// Deletes a supplier account type no account uses.
		/// </summary>
		public void DeletePayableAccountType(int oid)
		{
			// Any account of this type, whether a supplier or not, blocks the delete.
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM Account WHERE AccountType = @p0", oid)) > 0)
			{
				throw new Exception("Accounts are of this account type, so it cannot be deleted; make it inactive instead");
			}
			using (Work work = new Work(this))
			{
				// The PayableAccountType half goes before the AccountType row it shares its Oid
				// with.
				work.Execute("DELETE FROM PayableAccountType WHERE Oid = @p0", oid);
				work.Execute("DELETE FROM AccountType WHERE Oid = @p0", oid);
				work.Commit();
			}
		}

		#endregion
	}
}
