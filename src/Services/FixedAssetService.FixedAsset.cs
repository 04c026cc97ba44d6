/*
 * Keeps the fixed asset ledger: one settings row, asset types, assets and their transactions.
 * Saving a new or sold asset writes its Purchase or Sale transaction in the same database
 * transaction as the asset row. Month-end depreciation adds Depreciation transactions and moves
 * each asset's provision on. An opening load wipes all assets and reloads them from a table.
 * Posting then gathers every unposted transaction into one general ledger journal and flags them
 * posted. Most methods first read the settings row through GetFixedAssetManagerDR, which supplies
 * the maintenance role, the date check, the journal date and the ledger accounts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace Veldazo
{
	/// <summary>
	/// The fixed asset module: the settings row, asset types and assets, the month's depreciation, the
	/// opening assets loaded from a file, and the transactions posted to the general ledger.
	/// </summary>
	public partial class FixedAssetService
	{
		#region Settings

		/// <summary>
		/// Takes the lowest-Oid row only, so any further settings rows are ignored; with no row the
		/// table is empty.
		/// </summary>
		public DataSet GetFixedAssetManagerDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = this.GetDataTableFromSql("SELECT TOP 1 * FROM FixedAssetManager ORDER BY Oid");
			// The table name must match the one SetFixedAssetManagerDataSet passes to SaveDataSet,
			// or the save would not find the table.
			table.TableName = "FixedAssetManager";
			dataSet.Tables.Add(table);
			return dataSet;
		}

		/// <summary>
		/// Throws when the table is empty, so callers needing the maintenance role or ledger
		/// accounts fail before reading or writing anything else.
		/// </summary>
		public FixedAssetManagerDR GetFixedAssetManagerDR()
		{
			DataSet dataSet = this.GetFixedAssetManagerDataSet();
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("The database holds no FixedAssetManager row");
			}
			return new FixedAssetManagerDR(dataSet);
		}

		public DataSet SetFixedAssetManagerDataSet(DataSet dataSet)
		{
			return this.SaveDataSet(dataSet, "FixedAssetManager");
		}

		/// <summary>
		/// Makes the view, maintenance and report security roles of fixed assets (where the settings
		/// row has none yet), gives them to the signed-in user and sets them on the settings row.
		/// </summary>
		public void MakeStandardSecurityRoles()
		{
			// The admin check comes first, so a non-admin creates no role rows and no links.
			ClientApplicationManager.Instance.CheckUserIsAdmin();
			DataSet dataSet = this.GetFixedAssetManagerDataSet();
			FixedAssetManagerDR manager = new FixedAssetManagerDR(dataSet);
			// Each role keeps its current Oid while that role still exists, so running this again
			// changes nothing but missing links.
			manager.ViewSecurityRole = this.MakeSecurityRole(manager.ViewSecurityRole, "FIAVIEW", "Fixed assets - view");
			manager.MaintenanceSecurityRole = this.MakeSecurityRole(manager.MaintenanceSecurityRole, "FIAMAINT", "Fixed assets - maintenance");
			manager.ReportSecurityRole = this.MakeSecurityRole(manager.ReportSecurityRole, "FIAREPORT", "Fixed assets - reports");
			// Saving the settings row is what makes the three role Oids stick; the role rows and
			// user links are already written by then.
			this.SetFixedAssetManagerDataSet(dataSet);
		}

		/// <summary>
		/// Picks the role in three steps: the stored Oid if that row still exists, else a role
		/// already holding the code, else a new standard, active role whose identity is read back.
		/// The current user is then linked to it. Example: ViewSecurityRole 0 and no FIAVIEW row
		/// inserts a role and returns its new Oid.
		/// </summary>
		private int MakeSecurityRole(int securityRole, string code, string description)
		{
			// A role of 0 or less skips the lookup by Oid, since || stops at the first true test.
			if (securityRole <= 0 || this.GetStringFromSql("SELECT Oid FROM SecurityRole WHERE Oid = @p0", securityRole).Length == 0)
			{
				string existing = this.GetStringFromSql("SELECT Oid FROM SecurityRole WHERE Code = @p0", code);
				securityRole = existing.Length > 0 ? Convert.ToInt32(existing)
					: Convert.ToInt32(this.GetScalar("INSERT INTO SecurityRole (Code, Description, IsStandardSecurityRole, Active) VALUES (@p0, @p1, 1, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", code, description));
			}
			int user = ClientApplicationManager.Instance.UserOid;
			// The existence check keeps one link per user and role, so repeated calls add no
			// duplicate links.
			if (this.GetStringFromSql("SELECT Oid FROM UserXSecurityRole WHERE [User] = @p0 AND SecurityRole = @p1", user, securityRole).Length == 0)
			{
				this.ExecuteSql("INSERT INTO UserXSecurityRole ([User], SecurityRole) VALUES (@p0, @p1)", user, securityRole);
			}
			return securityRole;
		}

		private DataTable GetNewCrudTable(string recordName)
		{
			// Reads the settings row on every call, so it throws when that row is missing.
			return SecurityCrudDR.ConstructTable(this.GetFixedAssetManagerDR().MaintenanceSecurityRole, recordName);
		}

		#endregion

		#region Types

		public DataSet GetFixedAssetTypeDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("FixedAssetType", oid);
			VeldazoDR.AddColumnsToTable(dataSet.Tables[0], FixedAssetTypeDR.DBColumnDefinitions);
			return dataSet;
		}

		public DataTable GetFixedAssetTypeNewCrudTable()
		{
			return this.GetNewCrudTable("fixed asset types");
		}

		/// <summary>
		/// Checks run in order: maintenance role, code, then rate. Only the first FixedAssetType
		/// row is checked, though SaveDataSet gets the whole set.
		/// </summary>
		public DataSet SetFixedAssetTypeDataSet(DataSet dataSet)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetFixedAssetManagerDR().MaintenanceSecurityRole);
			FixedAssetTypeDR type = new FixedAssetTypeDR(dataSet.Tables["FixedAssetType"].Rows[0]);
			this.CheckCode("FixedAssetType", type.Oid, type.Code);
			// Both bounds are allowed: 0 and 100 pass, while 100.5 or -1 throws.
			if (type.DepreciationRate < 0 || type.DepreciationRate > 100)
			{
				throw new Exception("The Depreciation Rate must be a percentage between 0 and 100");
			}
			// A null Active is stored as false, so a new type saved without the flag starts
			// inactive.
			if (type.Row["Active"] == DBNull.Value)
			{
				type.Active = false;
			}
			return this.SaveDataSet(dataSet, "FixedAssetType");
		}

		public void DeleteFixedAssetType(int oid)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetFixedAssetManagerDR().MaintenanceSecurityRole);
			// Any asset of the type blocks the delete, whatever the asset's status.
			if (this.GetStringFromSql("SELECT TOP 1 Code FROM FixedAsset WHERE FixedAssetType = @p0", oid).Length > 0)
			{
				throw new Exception("Fixed assets of this type exist; make the type inactive instead");
			}
			this.DeleteRecord("FixedAssetType", oid);
		}

		/// <summary>
		/// Throws unless the code is entered and no other record of the table holds it.
		/// </summary>
		private void CheckCode(string tableName, int oid, string code)
		{
			// IsNullOrEmpty runs first so Trim is never called on null; a code of only spaces is
			// also rejected.
			if (string.IsNullOrEmpty(code) || code.Trim().Length == 0)
			{
				throw new Exception("A Code must be entered");
			}
			// The trimmed code is compared with every other record, and the record's own Oid is
			// left out, so re-saving a record with its own code passes. Example: saving Oid 7 as
			// "VAN" while Oid 9 holds "VAN" with description "Delivery van" throws "The code VAN
			// is already used by Delivery van".
			string other = this.GetStringFromSql("SELECT Description FROM [" + tableName + "] WHERE Code = @p0 AND Oid <> @p1", code.Trim(), oid);
			if (other.Length > 0)
			{
				throw new Exception("The code " + code + " is already used by " + other);
			}
		}

		#endregion

		#region Assets

		/// <summary>
		/// An asset with its transactions, newest first.
		/// </summary>
		public DataSet GetFixedAssetDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("FixedAsset", oid);
			VeldazoDR.AddColumnsToTable(dataSet.Tables[0], FixedAssetDR.DBColumnDefinitions);
			// Same-day transactions are ordered by descending Oid, so the newest insert comes
			// first.
			DataTable transactions = this.GetDataTableFromSql("SELECT * FROM FixedAssetTransaction WHERE FixedAsset = @p0 ORDER BY TransactionDate DESC, Oid DESC", oid);
			transactions.TableName = "FixedAssetTransaction";
			VeldazoDR.AddColumnsToTable(transactions, FixedAssetTransactionDR.DBColumnDefinitions);
			dataSet.Tables.Add(transactions);
			return dataSet;
		}

		public DataTable GetFixedAssetNewCrudTable()
		{
			return this.GetNewCrudTable("fixed assets");
		}

		/// <summary>
		/// Saves an asset. A new asset's purchase becomes a Purchase transaction (to be posted to the
		/// ledger), and a sale a Sale transaction of its book value.
		/// </summary>
		public DataSet SetFixedAssetDataSet(DataSet dataSet)
		{
			FixedAssetManagerDR manager = this.GetFixedAssetManagerDR();
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(manager.MaintenanceSecurityRole);
			DataRow row = dataSet.Tables["FixedAsset"].Rows[0];
			FixedAssetDR asset = new FixedAssetDR(row);
			this.CheckCode("FixedAsset", asset.Oid, asset.Code);
			if (asset.FixedAssetType <= 0)
			{
				throw new Exception("A Fixed Asset Type must be entered");
			}
			if (asset.Branch <= 0)
			{
				throw new Exception("A Branch must be entered");
			}
			if (asset.PurchasePrice < 0)
			{
				throw new Exception("The Purchase Price cannot be negative");
			}
			// A row counts as new when it is Added or when its Oid is not positive.
			bool isNew = row.RowState == DataRowState.Added || asset.Oid <= 0;
			// a sale or write off is recorded once, as the status leaves Active
			bool wasActive = isNew || row.RowState == DataRowState.Modified && object.Equals(row["FixedAssetStatus", DataRowVersion.Original], (int)enumFixedAssetStatus.Active);
			// The status must leave Active and a sale date must be set in the same save; any
			// non-Active status counts, including a write off.
			bool isSold = wasActive && asset.FixedAssetStatus != enumFixedAssetStatus.Active && asset.SaleDate != DateTime.MinValue;
			// Dates are checked before the connection opens, so a rejected date writes nothing.
			if (isNew && asset.PurchaseDate != DateTime.MinValue)
			{
				manager.CheckTransactionDateIsValid(asset.PurchaseDate);
			}
			if (isSold)
			{
				manager.CheckTransactionDateIsValid(asset.SaleDate);
			}
			// The asset row and its transactions share one database transaction; if anything
			// throws before Commit, none of them is committed.
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				List<string> columns = new List<string>();
				List<object> values = new List<object>();
				// Every defined column found in the table is written, except Oid, which is the
				// identity. values[i] becomes @p{i} for columns[i].
				foreach (DBColumnDefinition definition in FixedAssetDR.DBColumnDefinitions)
				{
					if (definition.Name != "Oid" && row.Table.Columns.Contains(definition.Name))
					{
						columns.Add(definition.Name);
						values.Add(row[definition.Name]);
					}
				}
				if (isNew)
				{
					// Example: columns Code and Description give "[Code], [Description]" and "@p0,
					// @p1".
					string names = "[" + string.Join("], [", columns.ToArray()) + "]";
					string parameters = "";
					for (int i = 0; i < columns.Count; i++)
					{
						parameters += (i > 0 ? ", " : "") + "@p" + i;
					}
					// asset wraps this row, so writing the new identity back is what gives
					// AddTransaction the new asset's Oid.
					row["Oid"] = Convert.ToInt32(Run(connection, transaction, "INSERT INTO FixedAsset (" + names + ") VALUES (" + parameters + "); SELECT CAST(SCOPE_IDENTITY() AS int)", values.ToArray()));
					// A zero price gives no Purchase transaction. A missing purchase date dates
					// the transaction today.
					if (asset.PurchasePrice != 0)
					{
						AddTransaction(connection, transaction, asset.Oid, asset.PurchaseDate == DateTime.MinValue ? DateTime.Today : asset.PurchaseDate,
							enumFixedAssetTransactionType.Purchase, asset.PurchasePrice, "Purchase of " + asset.Code, false);
					}
				}
				else
				{
					string sets = "";
					for (int i = 0; i < columns.Count; i++)
					{
						sets += (i > 0 ? ", " : "") + "[" + columns[i] + "] = @p" + i;
					}
					// The Oid goes after the column values, so it is parameter @p{columns.Count};
					// with 10 columns the filter is "WHERE Oid = @p10".
					values.Add(asset.Oid);
					Run(connection, transaction, "UPDATE FixedAsset SET " + sets + " WHERE Oid = @p" + columns.Count, values.ToArray());
				}
				if (isSold)
				{
					// The amount is the book value; the sale price appears only in the
					// description. Posting reads SalePrice from the asset row as the proceeds.
					AddTransaction(connection, transaction, asset.Oid, asset.SaleDate, enumFixedAssetTransactionType.Sale, asset.BookValue,
						(asset.FixedAssetStatus == enumFixedAssetStatus.Sold ? "Sale of " : "Write off of ") + asset.Code + " for " + asset.SalePrice.ToString("0.00"), false);
				}
				transaction.Commit();
			}
			// After AcceptChanges the row is Unchanged with a real Oid, so saving the returned set
			// again is not treated as new or as a sale.
			dataSet.AcceptChanges();
			return dataSet;
		}

		public void DeleteFixedAsset(int oid)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.GetFixedAssetManagerDR().MaintenanceSecurityRole);
			// Once any transaction is posted to the ledger the asset cannot be deleted. Before
			// that, its unposted transactions are deleted first, then the asset.
			if (this.GetStringFromSql("SELECT TOP 1 Oid FROM FixedAssetTransaction WHERE FixedAsset = @p0 AND PostedToGeneralLedger = 1", oid).Length > 0)
			{
				throw new Exception("The asset has transactions posted to the general ledger; sell or write it off instead");
			}
			this.ExecuteSql("DELETE FROM FixedAssetTransaction WHERE FixedAsset = @p0", oid);
			this.DeleteRecord("FixedAsset", oid);
		}

		#endregion

		#region Depreciation

		/// <summary>
		/// One month's depreciation of an asset as its type says, never more than its book value:
		/// straight line a twelfth of the yearly rate on cost, diminishing value a twelfth of the
		/// yearly rate on book value, e1_Monthly the rate on cost.
		/// </summary>
		public static decimal CalculateMonthlyDepreciation(enumDepreciationMethod method, decimal rate, decimal cost, decimal provision)
		{
			decimal bookValue = cost - provision;
			if (bookValue <= 0 || rate <= 0)
			{
				return 0m;
			}
			decimal amount;
			switch (method)
			{
				case enumDepreciationMethod.DiminishingValue:
					// Example: book value 6000 at 24% gives 6000*24/100/12 = 120, and the amount
					// falls as the provision grows.
					amount = bookValue * rate / 100m / 12m;
					break;
				// Here the rate is a monthly percentage of cost: cost 1000 at 2 gives 20.
				case enumDepreciationMethod.e1_Monthly:
					amount = cost * rate / 100m;
					break;
				// Straight line and any other method value land here.
				default:
					amount = cost * rate / 100m / 12m;
					break;
			}
			// Rounds to cents before the cap, with halves away from zero: 0.125 becomes 0.13.
			amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
			return amount > bookValue ? bookValue : amount;
		}

		/// <summary>
		/// Depreciates every active asset bought by the month end and not yet depreciated for that
		/// month: a Depreciation transaction each, and the asset's provision and last depreciation
		/// date moved on, all in one transaction.
		/// </summary>
		public void PostDepreciationForAMonth(DateTime monthEndDate, ProgressDelegate progress)
		{
			FixedAssetManagerDR manager = this.GetFixedAssetManagerDR();
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(manager.MaintenanceSecurityRole);
			// Any day becomes the last day of its month; the 10th of a 30-day month gives the
			// 30th.
			DateTime monthEnd = new DateTime(monthEndDate.Year, monthEndDate.Month, 1).AddMonths(1).AddDays(-1);
			// Skips assets already depreciated to this month end or later, so a rerun for the same
			// month, or an earlier one, adds nothing. Assets with no purchase date are included.
			// The rows are read before the transaction opens.
			DataTable assets = this.GetDataTableFromSql(
				"SELECT FixedAsset.*, FixedAssetType.DepreciationMethod AS FixedAssetTypeDepreciationMethod, FixedAssetType.DepreciationRate AS FixedAssetTypeDepreciationRate"
				+ " FROM FixedAsset JOIN FixedAssetType ON FixedAssetType.Oid = FixedAsset.FixedAssetType"
				+ " WHERE FixedAsset.FixedAssetStatus = @p0 AND (FixedAsset.PurchaseDate IS NULL OR FixedAsset.PurchaseDate <= @p1)"
				+ " AND (FixedAsset.LastDepreciationDate IS NULL OR FixedAsset.LastDepreciationDate < @p1) ORDER BY FixedAsset.Code",
				(int)enumFixedAssetStatus.Active, monthEnd);
			int count = 0;
			decimal total = 0m;
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				foreach (DataRow row in assets.Rows)
				{
					FixedAssetDR asset = new FixedAssetDR(row);
					// A null type rate counts as 0, which gives a zero amount, so the asset is
					// skipped.
					decimal rate = row["FixedAssetTypeDepreciationRate"] == DBNull.Value ? 0m : Convert.ToDecimal(row["FixedAssetTypeDepreciationRate"]);
					decimal amount = CalculateMonthlyDepreciation(asset.FixedAssetTypeDepreciationMethod, rate, asset.PurchasePrice, asset.DepreciationProvision);
					// Fully depreciated assets get no transaction and keep their old
					// LastDepreciationDate.
					if (amount <= 0)
					{
						continue;
					}
					AddTransaction(connection, transaction, asset.Oid, monthEnd, enumFixedAssetTransactionType.Depreciation, amount,
						"Depreciation " + monthEnd.ToString("MMM yyyy", CultureInfo.InvariantCulture) + " " + asset.Code, false);
					// The new provision is the value read plus this month's amount; each asset
					// appears once, so 1100 plus 100 stores 1200.
					Run(connection, transaction, "UPDATE FixedAsset SET DepreciationProvision = @p0, LastDepreciationDate = @p1 WHERE Oid = @p2",
						asset.DepreciationProvision + amount, monthEnd, asset.Oid);
					count++;
					total += amount;
					if (progress != null)
					{
						progress(asset.Code + " " + asset.Description + " depreciated " + amount.ToString("0.00"));
					}
				}
				// One commit covers every asset: if any step throws, no asset of the month is
				// depreciated.
				transaction.Commit();
			}
			if (progress != null)
			{
				progress("Depreciation for " + monthEnd.ToShortDateString() + ": " + count + " assets, " + total.ToString("0.00"));
			}
		}

		private static void AddTransaction(DbConnection connection, DbTransaction transaction, int asset, DateTime date, enumFixedAssetTransactionType type, decimal amount, string description, bool posted)
		{
			// A posted transaction is stamped with the current time. An unposted one passes null,
			// which Run sends as DBNull.
			Run(connection, transaction, "INSERT INTO FixedAssetTransaction (FixedAsset, TransactionDate, TransactionType, Amount, Description, PostedToGeneralLedger, PostedDateTime) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
				asset, date, (int)type, amount, description, posted, posted ? (object)DateTime.Now : null);
		}

		/// <summary>
		/// Runs the SQL in the transaction with the values as @p0, @p1 …; gives the first column of the
		/// first row.
		/// </summary>
		private static object Run(DbConnection connection, DbTransaction transaction, string sql, params object[] values)
		{
			// The values fill @p0, @p1 … in order, so the SQL's parameter numbers must follow the
			// argument order.
			DbCommand command = connection.CreateCommand();
			command.Transaction = transaction;
			command.CommandText = sql;
			for (int i = 0; i < values.Length; i++)
			{
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = "@p" + i;
				object value = values[i];
				// Both null and DateTime.MinValue become DBNull, so a date never set is stored as
				// NULL.
				parameter.Value = value == null || (value is DateTime && (DateTime)value == DateTime.MinValue) ? DBNull.Value : value;
				command.Parameters.Add(parameter);
			}
			// ExecuteScalar gives the SELECT after an INSERT its identity; for a plain UPDATE or
			// DELETE the result is not used.
			return command.ExecuteScalar();
		}

		#endregion

		#region Opening assets

		/// <summary>
		/// Replaces every asset and transaction with the assets of the file's table (columns
		/// BranchCode, AssetCode, Description, PurchaseDate, CostPrice, DepreciationProvision,
		/// AssetTypeCode). Every line is checked first; any error loads nothing. Each asset gets an
		/// Opening transaction of its cost, already in the ledger.
		/// </summary>
		public void LoadOpeningFixedAssetsCsv(DataTable table, ProgressDelegate progress)
		{
			// Only an admin may load, since the load deletes every asset and transaction.
			ClientApplicationManager.Instance.CheckUserIsAdmin();
			// All seven columns must exist before any row is read; extra columns are ignored.
			foreach (string column in new string[] { "BranchCode", "AssetCode", "Description", "PurchaseDate", "CostPrice", "DepreciationProvision", "AssetTypeCode" })
			{
				if (!table.Columns.Contains(column))
				{
					throw new Exception("The file has no " + column + " column");
				}
			}
			DatabaseManagerDR databaseManager = ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDR();
			List<object[]> assets = new List<object[]>();
			List<string> errors = new List<string>();
			// Codes repeat regardless of case, so "A1" and "a1" are a duplicate.
			HashSet<string> codes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			int line = 1;
			foreach (DataRow row in table.Rows)
			{
				line++;
				string branchCode = Convert.ToString(row["BranchCode"]).Trim();
				string code = Convert.ToString(row["AssetCode"]).Trim();
				string typeCode = Convert.ToString(row["AssetTypeCode"]).Trim();
				// The branch code must match exactly one branch; none, or more than one, is an
				// error.
				DataTable branch = this.GetDataTableFromSql("SELECT Oid, Company FROM Branch WHERE Code = @p0", branchCode);
				string type = this.GetStringFromSql("SELECT Oid FROM FixedAssetType WHERE Code = @p0", typeCode);
				DateTime purchaseDate;
				decimal cost, provision;
				if (code.Length == 0)
				{
					errors.Add("Line " + line + " AssetCode is not entered");
				}
				else if (!codes.Add(code))
				{
					errors.Add("Line " + line + " AssetCode [" + code + "] is repeated");
				}
				if (branch.Rows.Count != 1)
				{
					errors.Add("Line " + line + " BranchCode [" + branchCode + "] is invalid");
				}
				if (type.Length == 0)
				{
					errors.Add("Line " + line + " AssetTypeCode [" + typeCode + "] is invalid");
				}
				// The date uses the current culture, while the amounts below use the invariant
				// culture, where "1,234.50" reads as 1234.50.
				if (!DateTime.TryParse(Convert.ToString(row["PurchaseDate"]), out purchaseDate))
				{
					errors.Add("Line " + line + " PurchaseDate [" + row["PurchaseDate"] + "] is invalid");
				}
				if (!decimal.TryParse(Convert.ToString(row["CostPrice"]), NumberStyles.Number, CultureInfo.InvariantCulture, out cost))
				{
					errors.Add("Line " + line + " CostPrice [" + row["CostPrice"] + "] is invalid");
				}
				string provisionText = Convert.ToString(row["DepreciationProvision"]).Trim();
				// A blank provision means 0 and is not an error.
				if (provisionText.Length == 0)
				{
					provision = 0m;
				}
				else if (!decimal.TryParse(provisionText, NumberStyles.Number, CultureInfo.InvariantCulture, out provision))
				{
					errors.Add("Line " + line + " DepreciationProvision [" + provisionText + "] is invalid");
				}
				// A row is kept only while the file has no error so far, but checking goes on so
				// every error is reported. The array order is code, description, type, branch,
				// company, date, cost, provision.
				if (errors.Count == 0)
				{
					assets.Add(new object[] { code, Convert.ToString(row["Description"]).Trim(), Convert.ToInt32(type), branch.Rows[0]["Oid"], branch.Rows[0]["Company"],
						purchaseDate, cost, provision });
				}
			}
			// Each error goes to progress before the throw, and the database has not been touched.
			if (errors.Count > 0)
			{
				if (progress != null)
				{
					foreach (string error in errors)
					{
						progress(error);
					}
				}
				throw new Exception(errors.Count + " errors in the file; nothing was loaded");
			}
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				// Transactions go before assets, and both tables are emptied inside the same
				// transaction as the new rows.
				Run(connection, transaction, "DELETE FROM FixedAssetTransaction");
				Run(connection, transaction, "DELETE FROM FixedAsset");
				foreach (object[] asset in assets)
				{
					// Every loaded asset is Active, in the default department, and stamped with
					// the current time.
					int oid = Convert.ToInt32(Run(connection, transaction,
						"INSERT INTO FixedAsset (Code, Description, FixedAssetType, Branch, Company, Department, FixedAssetStatus, PurchaseDate, PurchasePrice, DepreciationProvision, EnteredDateTime)"
						+ " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10); SELECT CAST(SCOPE_IDENTITY() AS int)",
						asset[0], asset[1], asset[2], asset[3], asset[4], databaseManager.DefaultDepartment, (int)enumFixedAssetStatus.Active, asset[5], asset[6], asset[7], DateTime.Now));
					// The Opening transaction is already flagged posted, so posting never sends it
					// to the ledger. The loaded provision gets no transaction.
					AddTransaction(connection, transaction, oid, (DateTime)asset[5], enumFixedAssetTransactionType.Opening, (decimal)asset[6], "Opening " + asset[0], true);
					if (progress != null)
					{
						progress("Loaded " + asset[0] + " " + asset[1]);
					}
				}
				transaction.Commit();
			}
			if (progress != null)
			{
				progress(assets.Count + " fixed assets loaded");
			}
		}

		#endregion

		#region Posting to the general ledger

		/// <summary>
		/// Posts every fixed asset transaction not yet posted as one fixed asset general ledger journal
		/// dated at the open month end: a purchase debits the asset account and credits the contra account;
		/// a month's depreciation debits the expense and credits the provision; a sale or write off
		/// takes the cost out of the asset account and the depreciation out of the provision, puts the
		/// proceeds in the contra account, a loss or gain up to the cost in the loss or gain on sale
		/// account and any proceeds above the cost in the capital profit account. Then marks them
		/// posted.
		/// </summary>
		public void PostTransactionsToGeneralLedger(ProgressDelegate progress)
		{
			FixedAssetManagerDR manager = this.GetFixedAssetManagerDR();
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(manager.MaintenanceSecurityRole);
			// Only unposted rows are read, oldest first, joined with their asset for the cost,
			// sale price and ledger dimensions.
			DataTable transactions = this.GetDataTableFromSql(
				"SELECT FixedAssetTransaction.*, FixedAsset.Code AS AssetCode, FixedAsset.Company, FixedAsset.Branch, FixedAsset.Department,"
				+ " FixedAsset.PurchasePrice, FixedAsset.DepreciationProvision, FixedAsset.SalePrice"
				+ " FROM FixedAssetTransaction JOIN FixedAsset ON FixedAsset.Oid = FixedAssetTransaction.FixedAsset"
				+ " WHERE FixedAssetTransaction.PostedToGeneralLedger = 0 ORDER BY FixedAssetTransaction.TransactionDate, FixedAssetTransaction.Oid");
			// With nothing to post, no journal is saved.
			if (transactions.Rows.Count == 0)
			{
				if (progress != null)
				{
					progress("No fixed asset transactions to post");
				}
				return;
			}
			DatabaseManagerDR databaseManager = ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDR();
			DataSet journal = GeneralLedgerJournalDR.ConstructDataSet();
			GeneralLedgerJournalDR journalDR = new GeneralLedgerJournalDR(journal);
			DataTable lines = journal.Tables["GeneralLedgerJournalLine"];
			// The journal is dated at the settings month end, whatever the transaction dates.
			DateTime journalDate = manager.MonthEndDate;
			List<int> posted = new List<int>();
			foreach (DataRow row in transactions.Rows)
			{
				FixedAssetTransactionDR transaction = new FixedAssetTransactionDR(row);
				string code = Convert.ToString(row["AssetCode"]);
				// A missing company falls back to the default, a missing branch becomes 0, and a
				// missing or zero department uses the default department.
				int company = row["Company"] == DBNull.Value ? databaseManager.DefaultCompany : Convert.ToInt32(row["Company"]);
				int branch = row["Branch"] == DBNull.Value ? 0 : Convert.ToInt32(row["Branch"]);
				int department = row["Department"] == DBNull.Value || Convert.ToInt32(row["Department"]) == 0 ? databaseManager.DefaultDepartment : Convert.ToInt32(row["Department"]);
				decimal amount = transaction.Amount;
				// Positive amounts debit and negative amounts credit, and each transaction's lines
				// sum to zero. Other types add no lines but are still flagged posted.
				switch (transaction.TransactionType)
				{
					case enumFixedAssetTransactionType.Purchase:
						AddLine(lines, Account(manager.BalanceSheetGeneralLedgerAccount, "balance sheet"), company, branch, department, databaseManager.DefaultCurrency, amount, code, transaction.Description);
						AddLine(lines, Account(manager.ContraGeneralLedgerAccount, "contra"), company, branch, department, databaseManager.DefaultCurrency, -amount, code, transaction.Description);
						break;
					case enumFixedAssetTransactionType.Depreciation:
						AddLine(lines, Account(manager.DepreciationExpenseGeneralLedgerAccount, "depreciation expense"), company, branch, department, databaseManager.DefaultCurrency, amount, code, transaction.Description);
						AddLine(lines, Account(manager.DepreciationProvisionGeneralLedgerAccount, "depreciation provision"), company, branch, department, databaseManager.DefaultCurrency, -amount, code, transaction.Description);
						break;
					// Example: cost 1000, book value 300 and proceeds 250 give provision +700,
					// asset -1000, contra +250 and loss +50, which sum to zero.
					case enumFixedAssetTransactionType.Sale:
						decimal cost = Convert.ToDecimal(row["PurchasePrice"] == DBNull.Value ? 0m : row["PurchasePrice"]);
						// The provision released is cost less the book value saved on the Sale
						// transaction.
						decimal provision = cost - amount;
						decimal proceeds = Convert.ToDecimal(row["SalePrice"] == DBNull.Value ? 0m : row["SalePrice"]);
						// Example: cost 1000, book value 300 and proceeds 1200 give capital profit
						// 200 and a loss or gain line of 300 - 1200 + 200 = -700, so only the gain
						// up to cost goes there.
						decimal capitalProfit = proceeds > cost ? proceeds - cost : 0m;
						AddLine(lines, Account(manager.BalanceSheetGeneralLedgerAccount, "balance sheet"), company, branch, department, databaseManager.DefaultCurrency, -cost, code, transaction.Description);
						AddLine(lines, Account(manager.DepreciationProvisionGeneralLedgerAccount, "depreciation provision"), company, branch, department, databaseManager.DefaultCurrency, provision, code, transaction.Description);
						AddLine(lines, Account(manager.ContraGeneralLedgerAccount, "contra"), company, branch, department, databaseManager.DefaultCurrency, proceeds, code, transaction.Description);
						AddLine(lines, Account(manager.LossOrGainOnSaleGeneralLedgerAccount, "loss or gain on sale"), company, branch, department, databaseManager.DefaultCurrency, amount - proceeds + capitalProfit, code, transaction.Description);
						if (capitalProfit != 0)
						{
							AddLine(lines, Account(manager.CapitalProfitOnSaleGeneralLedgerAccount, "capital profit on sale"), company, branch, department, databaseManager.DefaultCurrency, -capitalProfit, code, transaction.Description);
						}
						break;
				}
				posted.Add(transaction.Oid);
				if (progress != null)
				{
					progress("Posting " + transaction.Description + " " + amount.ToString("0.00"));
				}
			}
			journalDR.Code = "FIXEDASSET";
			journalDR.Description = "Fixed asset transactions to " + journalDate.ToShortDateString();
			journalDR.JournalDate = journalDate;
			journalDR.Instigator = enumGeneralLedgerJournalInstigatorSelector.FixedAsset;
			journalDR.EnterByStaff = ClientApplicationManager.Instance.StaffOid;
			journalDR.EnteredDateTime = DateTime.Now;
			// The journal is saved first; the flags are set only after it returns, so a failed
			// save leaves every transaction unposted for the next run.
			ClientApplicationManager.Instance.Factory.GetGeneralLedgerService().SaveGeneralLedgerJournal(journal, false);
			// The Oid list is built from integers only, for example "12,15,18".
			this.ExecuteSql("UPDATE FixedAssetTransaction SET PostedToGeneralLedger = 1, PostedDateTime = @p0 WHERE Oid IN ("
				+ string.Join(",", posted.ConvertAll(x => x.ToString()).ToArray()) + ")", DateTime.Now);
			if (progress != null)
			{
				progress(posted.Count + " fixed asset transactions posted to the general ledger");
			}
		}

		private static int Account(int generalLedgerAccount, string name)
		{
			// A missing account throws while the lines are still being built, before any journal
			// is saved.
			if (generalLedgerAccount <= 0)
			{
				throw new Exception("The fixed asset " + name + " general ledger account is not set on the Fixed Asset Manager");
			}
			return generalLedgerAccount;
		}

		private static void AddLine(DataTable lines, int account, int company, int branch, int department, int currency, decimal amount, string reference, string description)
		{
			// The line is filled before it is added to the journal's lines table. CurrencyAmount
			// equals Amount because every line uses the default currency.
			GeneralLedgerJournalLineDR line = new GeneralLedgerJournalLineDR(lines.NewRow());
			line.GeneralLedgerAccount = account;
			line.Company = company;
			line.Branch = branch;
			line.Department = department;
			line.Currency = currency;
			line.Amount = amount;
			line.CurrencyAmount = amount;
			line.Reference = reference;
			line.Description = description;
			lines.Rows.Add(line.Row);
		}

		#endregion
	}
}
