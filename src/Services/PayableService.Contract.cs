using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo
{
	public partial class PayableService
	{
		private const string ValidContractSelect =
			"SELECT PayableContract.*, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS PayableAccountDescription,"
			+ " Branch.Code AS BranchCode"
			+ " FROM PayableContract INNER JOIN Account ON Account.Oid = PayableContract.PayableAccount"
			+ " LEFT JOIN Entity ON Entity.Oid = Account.MainEntity LEFT JOIN Branch ON Branch.Oid = PayableContract.Branch"
			+ " WHERE (PayableContract.EffectiveDate IS NULL OR PayableContract.EffectiveDate <= @p0)"
			+ " AND (PayableContract.ExpiryDate IS NULL OR PayableContract.ExpiryDate >= @p0) AND Account.Active = 1";

		/// <summary>
		/// The joins from Stock to its group and category, and the stock's discount group: its own
		/// override, else its group's, else its category's.
		/// </summary>
		internal const string StockGroupJoins = " LEFT JOIN StockGroup ON StockGroup.Oid = Stock.StockGroup LEFT JOIN StockCategory ON StockCategory.Oid = StockGroup.StockCategory";
		internal const string StockDiscountGroup = "COALESCE(NULLIF(Stock.OverrideDiscountGroup, 0), NULLIF(StockGroup.OverrideDiscountGroup, 0), StockCategory.DiscountGroup)";

		#region Contracts

		public DataSet GetPayableContractDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("PayableContract", oid);
			VeldazoDR.AddColumnsToTable(dataSet.Tables["PayableContract"], PayableContractDR.DBColumnDefinitions);
			return dataSet;
		}

		/// <summary>
		/// Saves a contract; it must name its supplier.
		/// </summary>
		public DataSet SetPayableContractDataSet(DataSet dataSet)
		{
			foreach (DataRow row in dataSet.Tables["PayableContract"].Rows)
			{
				if (row.RowState != DataRowState.Deleted && new PayableContractDR(row).PayableAccount == 0)
				{
					throw new Exception("The contract's supplier (payable account) must be entered");
				}
			}
			return this.SaveTables(dataSet, "PayableContract");
		}

		/// <summary>
		/// The contracts in force today that cover the stock item: contracts on the item itself, its
		/// stock group, stock category or discount group, with the supplier, branch and the nett
		/// price (the contract price, or the item's selling price, less the discount).
		/// </summary>
		public DataSet GetDataSetOfValidContractsForStock(int stockOid)
		{
			DataTable table = this.GetDataTableFromSql(
				ValidContractSelect + " AND (PayableContract.Stock = @p1"
				+ " OR PayableContract.StockGroup IN (SELECT StockGroup FROM Stock WHERE Oid = @p1)"
				+ " OR PayableContract.StockCategory IN (SELECT StockGroup.StockCategory FROM Stock INNER JOIN StockGroup ON StockGroup.Oid = Stock.StockGroup WHERE Stock.Oid = @p1)"
				+ " OR PayableContract.DiscountGroup IN (SELECT " + StockDiscountGroup + " FROM Stock " + StockGroupJoins + " WHERE Stock.Oid = @p1))"
				+ " ORDER BY PayableContract.Oid", DateTime.Today, stockOid);
			table.TableName = "PayableContract";
			DataTable stock = this.GetDataTableFromSql("SELECT * FROM Stock WHERE Oid = @p0", stockOid);
			VeldazoDR stockDR = stock.Rows.Count == 0 ? null : new VeldazoDR(stock.Rows[0]);
			SetNettPrices(table, stockDR);
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(table);
			return dataSet;
		}

		/// <summary>
		/// The contracts in force today, for the branch (0 any) or all branches, of the suppliers
		/// linked to the national price file item's supplier that cover the item: by its code as the
		/// stock code of a supplier stock item, by its discount group or its group. The nett price is
		/// worked out from the item's price.
		/// </summary>
		public DataTable GetDataTableOfValidContractsForGarleRix(DataRow garleRixRow, int branchOid)
		{
			int nationalSupplier = HelperInt(garleRixRow, "NationalSupplier");
			string code = Convert.ToString(garleRixRow["Code"]);
			string discountGroup = garleRixRow.Table.Columns.Contains("GarleRixDiscountGroupCode") ? Convert.ToString(garleRixRow["GarleRixDiscountGroupCode"]) : "";
			string stockGroup = garleRixRow.Table.Columns.Contains("GarleRixGroupCode") ? Convert.ToString(garleRixRow["GarleRixGroupCode"]) : "";
			DataTable table = this.GetDataTableFromSql(
				ValidContractSelect + " AND PayableContract.PayableAccount IN (SELECT Oid FROM PayableAccount WHERE NationalSupplier = @p1)"
				+ " AND (@p2 = 0 OR PayableContract.Branch IS NULL OR PayableContract.Branch = 0 OR PayableContract.Branch = @p2)"
				+ " AND (PayableContract.Stock IN (SELECT Stock FROM PayableStock WHERE NationalSupplierOid = @p1 AND SupplierStockCode = @p3)"
				+ " OR (PayableContract.SupplierDiscountGroup <> '' AND PayableContract.SupplierDiscountGroup = @p4)"
				+ " OR (PayableContract.SupplierStockGroup <> '' AND PayableContract.SupplierStockGroup = @p5))"
				+ " ORDER BY PayableContract.Oid", DateTime.Today, nationalSupplier, branchOid, code, discountGroup, stockGroup);
			table.TableName = "PayableContract";
			VeldazoDR garleRixDR = new VeldazoDR(garleRixRow);
			decimal price = HelperDecimal(garleRixRow, "Price");
			VeldazoDR.AddColumnToTable(table, "NettPrice", typeof(decimal));
			foreach (DataRow row in table.Rows)
			{
				PayableContractDR contractDR = new PayableContractDR(row);
				decimal basePrice = contractDR.Price != 0 ? contractDR.Price : price;
				contractDR.NettPrice = Math.Round(basePrice * (100 - contractDR.DiscountPercent) / 100, 4, MidpointRounding.AwayFromZero);
			}
			table.AcceptChanges();
			return table;
		}

		private static void SetNettPrices(DataTable table, VeldazoDR stockDR)
		{
			VeldazoDR.AddColumnToTable(table, "NettPrice", typeof(decimal));
			foreach (DataRow row in table.Rows)
			{
				PayableContractDR contractDR = new PayableContractDR(row);
				contractDR.NettPrice = contractDR.GetBuyPriceGivenAStockDR(stockDR);
			}
			table.AcceptChanges();
		}

		/// <summary>
		/// The payable account linked to the national price file item's supplier.
		/// </summary>
		public int GetPayableAccountForGarleRix(DataRow garleRixRow)
		{
			int nationalSupplier = HelperInt(garleRixRow, "NationalSupplier");
			object oid = this.GetScalar(
				"SELECT TOP 1 PayableAccount.Oid FROM PayableAccount INNER JOIN Account ON Account.Oid = PayableAccount.Oid"
				+ " WHERE PayableAccount.NationalSupplier = @p0 AND Account.Active = 1 ORDER BY Account.Code", nationalSupplier);
			if (oid == null || oid == DBNull.Value)
			{
				throw new Exception("No active payable account is linked to national supplier " + nationalSupplier);
			}
			return Convert.ToInt32(oid);
		}

		/// <summary>
		/// The stock item the supplier knows by that code (its PayableStock row), 0 when none.
		/// </summary>
		public int CheckAndReturnStockItemOidIfGarleRixLinked(int payableAccountOid, string supplierStockCode)
		{
			object oid = this.GetScalar("SELECT TOP 1 Stock FROM PayableStock WHERE PayableAccount = @p0 AND SupplierStockCode = @p1 ORDER BY Oid",
				payableAccountOid, supplierStockCode);
			return oid == null || oid == DBNull.Value ? 0 : Convert.ToInt32(oid);
		}

		public void DeleteAllPayableContractForAllPayableAccounts()
		{
			this.ExecuteSql("DELETE FROM PayableContract");
		}

		/// <summary>
		/// Loads the supplier's contracts from the rows of an imported file (those whose SupplierCode
		/// is the supplier's code; columns as the contract export writes them) in one transaction,
		/// first deleting the supplier's contracts when asked. A row that cannot be read is left out
		/// and named in the returned error list (LLError, LLErrorLine).
		/// </summary>
		public DataSet LoadPayableContractForPayableAccount(int payableAccountOid, bool deleteExisting, DataTable table)
		{
			DataSet errors = new DataSet();
			DataTable errorTable = new DataTable("LLError");
			errorTable.Columns.Add("Oid", typeof(int));
			errorTable.Columns.Add("Date", typeof(DateTime));
			errorTable.Columns.Add("Description", typeof(string));
			errorTable.Rows.Add(0, DateTime.Now, "Errors loading supplier contracts");
			errors.Tables.Add(errorTable);
			DataTable errorLines = new DataTable("LLErrorLine");
			errorLines.Columns.Add("Oid", typeof(int));
			errorLines.Columns.Add("Message", typeof(string));
			errors.Tables.Add(errorLines);

			string supplierCode = Convert.ToString(this.GetScalar("SELECT Code FROM Account WHERE Oid = @p0", payableAccountOid));
			using (Work work = new Work(this))
			{
				if (deleteExisting)
				{
					work.Execute("DELETE FROM PayableContract WHERE PayableAccount = @p0", payableAccountOid);
				}
				int lineNo = 0;
				foreach (DataRow row in table.Rows)
				{
					lineNo++;
					if (string.Compare(Text(row, "SupplierCode"), supplierCode, true) != 0)
					{
						continue;
					}
					try
					{
						Dictionary<string, object> values = new Dictionary<string, object>();
						values["PayableAccount"] = payableAccountOid;
						values["PayableContractType"] = string.Compare(Text(row, "ContractType"), "StandardBuy", true) == 0 || string.Compare(Text(row, "ContractType"), "Standard", true) == 0
							? (int)enumPayableContractType.StandardBuy : (int)enumPayableContractType.StockSupplier;
						values["SupplierContractRef"] = Text(row, "SupplierContractRef");
						values["InternalNotes"] = Text(row, "InternalNotes");
						values["Branch"] = this.OidOfCode(work, "Branch", Text(row, "BranchCode"));
						values["DiscountGroup"] = this.OidOfCode(work, "DiscountGroup", Text(row, "DiscountGroup"));
						values["StockCategory"] = this.OidOfCode(work, "StockCategory", Text(row, "StockCategory"));
						values["StockGroup"] = this.OidOfCode(work, "StockGroup", Text(row, "StockGroup"));
						values["Stock"] = this.OidOfCode(work, "Stock", Text(row, "StockCode"));
						values["SupplierStockCategory"] = Text(row, "SupplierStockCategory");
						values["SupplierStockGroup"] = Text(row, "SupplierStockGroup");
						values["SupplierDiscountGroup"] = Text(row, "SupplierDiscountGroup");
						values["Price"] = Number(row, "Price");
						values["DiscountPercent"] = Number(row, "DiscountPercent");
						values["MinimumOrderQuantity"] = Number(row, "MinimumOrderQuantity");
						values["EffectiveDate"] = DateOf(row, "EffectiveDate");
						values["ExpiryDate"] = DateOf(row, "ExpiryDate");
						values["EnteredDateTime"] = DateTime.Now;
						work.Insert("PayableContract", values);
					}
					catch (Exception exception)
					{
						errorLines.Rows.Add(errorLines.Rows.Count + 1, "Line " + lineNo + " supplier " + supplierCode + ": " + exception.Message);
					}
				}
				work.Commit();
			}
			return errors;
		}

		/// <summary>
		/// The Oid of the table's row with that code; no code gives null, an unknown code an error.
		/// </summary>
		private object OidOfCode(Work work, string tableName, string code)
		{
			if (string.IsNullOrEmpty(code))
			{
				return null;
			}
			object oid = work.Scalar("SELECT TOP 1 Oid FROM [" + tableName + "] WHERE Code = @p0", code);
			if (oid == null || oid == DBNull.Value)
			{
				throw new Exception(tableName + " " + code + " not found");
			}
			return oid;
		}

		private static string Text(DataRow row, string column)
		{
			return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? Convert.ToString(row[column]).Trim() : "";
		}

		private static decimal Number(DataRow row, string column)
		{
			string text = Text(row, column);
			return text.Length == 0 ? 0m : decimal.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
		}

		private static object DateOf(DataRow row, string column)
		{
			string text = Text(row, column);
			if (text.Length == 0)
			{
				return null;
			}
			return DateTime.ParseExact(text, new string[] { "dd/MM/yyyy", "d/M/yyyy", "yyyy-MM-dd" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);
		}

		#endregion

		#region Rebates

		/// <summary>
		/// The user's SecurityCrud row for rebates: creating one needs the rebate maintenance role.
		/// </summary>
		public DataTable GetRebateNewCrudTable()
		{
			return SecurityCrudDR.ConstructTable(this.GetPayableManagerDR().RebateMaintenanceSecurityRole, "rebates");
		}

		public DataSet GetRebateDataSet(int oid)
		{
			return this.GetRecordDataSet("Rebate", oid);
		}

		/// <summary>
		/// Saves a rebate; its code must be given and unique.
		/// </summary>
		public DataSet SetRebateDataSet(DataSet dataSet)
		{
			DataRow row = dataSet.Tables["Rebate"].Rows[0];
			string code = Convert.ToString(row["Code"]).Trim();
			if (code.Length == 0)
			{
				throw new Exception("The rebate code must be entered");
			}
			int oid = row["Oid"] == DBNull.Value ? 0 : Convert.ToInt32(row["Oid"]);
			if (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM Rebate WHERE Code = @p0 AND Oid <> @p1", code, oid)) > 0)
			{
				throw new Exception("Another rebate has the code " + code);
			}
			return this.SaveTables(dataSet, "Rebate");
		}

		/// <summary>
		/// Deletes a rebate no contract or purchase order line uses.
		/// </summary>
		public void DeleteRebate(int oid)
		{
			int uses = Convert.ToInt32(this.GetScalar("SELECT (SELECT COUNT(*) FROM PayableContract WHERE Rebate = @p0) + (SELECT COUNT(*) FROM PurchaseOrderLine WHERE Rebate = @p0)", oid));
			if (uses > 0)
			{
				throw new Exception("The rebate is used by contracts or purchase orders, so it cannot be deleted; make it inactive instead");
			}
			this.DeleteRecord("Rebate", oid);
		}

		#endregion
	}
}
