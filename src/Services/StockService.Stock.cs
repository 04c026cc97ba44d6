using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Veldazo
{
	/// <summary>
	/// The stock records: items and their branch, bin, barcode, component and supplier rows, groups,
	/// categories, bin locations, bills of material, lists, proposals, stock takes, transfers and
	/// the stock manager.
	/// </summary>
	public partial class StockService
	{
		#region Saving and deleting

		/// <summary>
		/// Saves the named tables of the set after giving each unset flag of a new or changed row
		/// the value false, as the tables' flag columns refuse nulls.
		/// </summary>
		private DataSet SaveRecords(DataSet dataSet, params string[] tableNames)
		{
			foreach (string tableName in tableNames)
			{
				DataTable table = dataSet.Tables[tableName];
				if (table == null)
				{
					continue;
				}
				foreach (DataRow row in table.Rows)
				{
					if (row.RowState == DataRowState.Deleted)
					{
						continue;
					}
					foreach (DataColumn column in table.Columns)
					{
						if (column.DataType == typeof(bool) && row[column] == DBNull.Value)
						{
							row[column] = false;
						}
					}
				}
			}
			return this.SaveDataSet(dataSet, tableNames);
		}

		/// <summary>
		/// The tables (other than the record's own) whose column named after the table holds the
		/// record's Oid, with how many rows each.
		/// </summary>
		private List<KeyValuePair<string, int>> GetReferences(string tableName, int oid)
		{
			List<KeyValuePair<string, int>> references = new List<KeyValuePair<string, int>>();
			DataTable columns = this.GetDataTableFromSql(
				"SELECT TABLE_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = @p0 ORDER BY TABLE_NAME", tableName);
			foreach (DataRow column in columns.Rows)
			{
				string table = Convert.ToString(column["TABLE_NAME"]);
				int count = Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM [" + table + "] WHERE [" + tableName + "] = @p0", oid));
				if (count > 0)
				{
					references.Add(new KeyValuePair<string, int>(table, count));
				}
			}
			return references;
		}

		/// <summary>
		/// Deletes the record, refusing while other records point at it.
		/// </summary>
		private void DeleteUnreferencedRecord(string tableName, int oid, string description)
		{
			List<KeyValuePair<string, int>> references = this.GetReferences(tableName, oid);
			if (references.Count > 0)
			{
				throw new Exception(description + " cannot be deleted: " + references[0].Value + " " + references[0].Key + " record(s) use it");
			}
			this.DeleteRecord(tableName, oid);
		}

		private void AddSecurityCrud(DataSet dataSet, int maintenanceSecurityRole, string recordName)
		{
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(maintenanceSecurityRole, recordName));
		}

		#endregion

		#region Stock manager

		public DataSet GetStockManagerDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = this.GetDataTableFromSql("SELECT TOP 1 * FROM StockManager ORDER BY Oid");
			table.TableName = "StockManager";
			dataSet.Tables.Add(table);
			return dataSet;
		}

		public StockManagerDR GetStockManagerDR()
		{
			DataTable table = this.GetStockManagerDataSet().Tables[0];
			if (table.Rows.Count == 0)
			{
				throw new Exception("The database holds no StockManager row");
			}
			return new StockManagerDR(table.Rows[0]);
		}

		/// <summary>
		/// Saves the stock manager; with the check on, only an administrator may.
		/// </summary>
		public DataSet SetStockManagerDataSet(bool checkSecurity, DataSet dataSet)
		{
			if (checkSecurity)
			{
				ClientApplicationManager.Instance.CheckUserIsAdmin();
			}
			return this.SaveRecords(dataSet, "StockManager");
		}

		#endregion

		#region Stock

		/// <summary>
		/// The item (table Stock) with the tables the flags ask for: StockGroup and its Rebate,
		/// StockCategory, StockBranch, StockComponent, StockBranchBinLocation, PayableStock,
		/// ReceivableStock and StockBarcode.
		/// </summary>
		public DataSet GetStockDataSet(bool includeSecurityCrud, int oid, bool includeRebate, bool includeStockGroup, bool includeStockBranch,
			bool includeStockComponent, bool includeStockBranchBinLocation, bool includePayableStock, bool includeReceivableStock, bool includeStockBarcode)
		{
			DataSet dataSet = this.GetRecordDataSet("Stock", oid);
			StockDR stockDR = dataSet.Tables["Stock"].Rows.Count > 0 ? new StockDR(dataSet) : null;
			int stockGroup = stockDR == null ? 0 : stockDR.StockGroup;
			if (includeStockGroup || includeRebate)
			{
				this.AddRecordTable(dataSet, "StockGroup", "Oid", stockGroup);
			}
			if (includeRebate)
			{
				DataTable rebate = this.GetDataTableFromSql("SELECT Rebate.* FROM Rebate JOIN StockGroup ON StockGroup.Rebate = Rebate.Oid WHERE StockGroup.Oid = @p0", stockGroup);
				rebate.TableName = "Rebate";
				dataSet.Tables.Add(rebate);
			}
			if (includeStockGroup)
			{
				DataTable category = this.GetDataTableFromSql(
					"SELECT StockCategory.* FROM StockCategory JOIN StockGroup ON StockGroup.StockCategory = StockCategory.Oid WHERE StockGroup.Oid = @p0", stockGroup);
				category.TableName = "StockCategory";
				dataSet.Tables.Add(category);
			}
			if (includeStockBranch)
			{
				DataTable branches = this.GetDataTableFromSql(
					"SELECT StockBranch.*, Branch.Code AS BranchCode FROM StockBranch LEFT JOIN Branch ON Branch.Oid = StockBranch.Branch WHERE StockBranch.Stock = @p0 ORDER BY Branch.Code", oid);
				branches.TableName = "StockBranch";
				dataSet.Tables.Add(branches);
			}
			if (includeStockComponent)
			{
				DataTable components = this.GetDataTableFromSql(
					"SELECT StockComponent.*, Stock.CodeAndFullDescription AS StockString FROM StockComponent"
					+ " LEFT JOIN Stock ON Stock.Oid = StockComponent.Component WHERE StockComponent.Stock = @p0 ORDER BY StockComponent.Oid", oid);
				components.TableName = "StockComponent";
				dataSet.Tables.Add(components);
			}
			if (includeStockBranchBinLocation)
			{
				DataTable bins = this.GetDataTableFromSql(
					"SELECT StockBranchBinLocation.*, BinLocation.Code AS BinLocationCode, Branch.Code AS BranchCode FROM StockBranchBinLocation"
					+ " JOIN StockBranch ON StockBranch.Oid = StockBranchBinLocation.StockBranch"
					+ " LEFT JOIN BinLocation ON BinLocation.Oid = StockBranchBinLocation.BinLocation"
					+ " LEFT JOIN Branch ON Branch.Oid = StockBranch.Branch"
					+ " WHERE StockBranch.Stock = @p0 ORDER BY Branch.Code, StockBranchBinLocation.SortOrder", oid);
				bins.TableName = "StockBranchBinLocation";
				dataSet.Tables.Add(bins);
			}
			if (includePayableStock)
			{
				this.AddRecordTable(dataSet, "PayableStock", "Stock", oid);
			}
			if (includeReceivableStock)
			{
				this.AddRecordTable(dataSet, "ReceivableStock", "Stock", oid);
			}
			if (includeStockBarcode)
			{
				this.AddRecordTable(dataSet, "StockBarcode", "Stock", oid);
			}
			if (includeSecurityCrud)
			{
				this.AddSecurityCrud(dataSet, this.GetStockManagerDR().MaintenanceSecurityRole, "stock items");
			}
			return dataSet;
		}

		/// <summary>
		/// The item with that code (or, failing that, alternate code), with its components,
		/// supplier codes and barcodes; null when there is none.
		/// </summary>
		public DataSet GetStockDataSet(string code)
		{
			string oid = this.GetStringFromSql("SELECT TOP 1 Oid FROM Stock WHERE Code = @p0 ORDER BY Oid", code);
			if (oid == "")
			{
				oid = this.GetStringFromSql("SELECT TOP 1 Oid FROM Stock WHERE AlternateCode = @p0 ORDER BY Oid", code);
			}
			if (oid == "")
			{
				return null;
			}
			return this.GetStockDataSet(false, Convert.ToInt32(oid), false, false, false, true, false, true, false, true);
		}

		/// <summary>
		/// Saves the item and its child rows. A new or changed item gets its full description
		/// (brand, description and, where the stock manager says, manufacturer markings), and a
		/// change of selling price stamps the date of the change.
		/// </summary>
		public DataSet SetStockDataSet(DataSet dataSet)
		{
			StockManagerDR stockManagerDR = this.GetStockManagerDR();
			foreach (DataRow row in dataSet.Tables["Stock"].Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				StockDR stockDR = new StockDR(row);
				if (string.IsNullOrEmpty(stockDR.Code))
				{
					throw new Exception("Stock code must be entered");
				}
				string others = this.GetStringFromSql("SELECT COUNT(*) FROM Stock WHERE Code = @p0 AND Oid <> @p1", stockDR.Code, stockDR.Oid);
				if (others != "0")
				{
					throw new Exception("Stock code " + stockDR.Code + " is already used by another stock item");
				}
				string fullDescription = (stockDR.Brand + " " + stockDR.DescriptionLineOne).Trim();
				if (stockManagerDR.StockFullDescriptionOption == enumStockFullDescriptionOption.IncludeManufacturerMarkings && stockDR.ManufactureMarking != "")
				{
					fullDescription = (fullDescription + " " + stockDR.ManufactureMarking).Trim();
				}
				stockDR.FullDescription = fullDescription;
				stockDR.CodeAndFullDescription = stockDR.Code + " " + fullDescription;
				if (row.RowState == DataRowState.Added || (row.HasVersion(DataRowVersion.Original) && !object.Equals(row["SellingPrice", DataRowVersion.Original], row["SellingPrice"])))
				{
					stockDR.LastSellingPriceChangeDate = DateTime.Today;
				}
				if (row.RowState == DataRowState.Added && stockDR.InitialAvailabilityDate == DateTime.MinValue)
				{
					stockDR.InitialAvailabilityDate = DateTime.Today;
				}
				if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
				{
					stockDR.LastSignificantChangeDateTime = DateTime.Now;
				}
			}
			this.SaveRecords(dataSet, "Stock");
			int stockOid = new StockDR(dataSet.Tables["Stock"].Rows[0]).Oid;
			foreach (string child in new string[] { "StockComponent", "PayableStock", "ReceivableStock", "StockBarcode", "StockBranch" })
			{
				DataTable table = dataSet.Tables[child];
				if (table == null)
				{
					continue;
				}
				foreach (DataRow row in table.Rows)
				{
					if (row.RowState == DataRowState.Added && table.Columns.Contains("Stock") && (row["Stock"] == DBNull.Value || Convert.ToInt32(row["Stock"]) <= 0))
					{
						row["Stock"] = stockOid;
					}
				}
				this.SaveRecords(dataSet, child);
			}
			return dataSet;
		}

		/// <summary>
		/// Saves the item as the price file update does: as SetStockDataSet, the change being the
		/// file's rather than a user's.
		/// </summary>
		public DataSet SetStockDataSetNoAuditRequired(DataSet dataSet)
		{
			return this.SetStockDataSet(dataSet);
		}

		/// <summary>
		/// Deletes an item: its own branch, bin, barcode, component and code rows go, and what
		/// else refers to it (invoice and order lines) is pointed at the stock manager's item for
		/// deleted stock, the lines that carry a description keeping the item's.
		/// </summary>
		public void DeleteStock(int oid)
		{
			StockManagerDR stockManagerDR = this.GetStockManagerDR();
			if (stockManagerDR.StockToUseWhenDeletingStock <= 0)
			{
				throw new Exception("Stock Manager must contain a Stock item to use when deleting stock");
			}
			if (stockManagerDR.StockToUseWhenDeletingStock == oid)
			{
				throw new Exception("The stock item used in place of deleted stock cannot be deleted");
			}
			DataTable stock = this.GetDataTableFromSql("SELECT Code, FullDescription, OnHand FROM Stock WHERE Oid = @p0", oid);
			if (stock.Rows.Count == 0)
			{
				throw new Exception("Stock item " + oid + " not found");
			}
			string fullDescription = Convert.ToString(stock.Rows[0]["FullDescription"]);
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				Run(connection, transaction, "DELETE FROM StockBranchBinLocation WHERE StockBranch IN (SELECT Oid FROM StockBranch WHERE Stock = @p0)", oid);
				Run(connection, transaction, "DELETE FROM StockBranchMonth WHERE StockBranch IN (SELECT Oid FROM StockBranch WHERE Stock = @p0)", oid);
				Run(connection, transaction, "DELETE FROM StockBranch WHERE Stock = @p0", oid);
				Run(connection, transaction, "DELETE FROM StockBarcode WHERE Stock = @p0", oid);
				Run(connection, transaction, "DELETE FROM StockComponent WHERE Stock = @p0 OR Component = @p0", oid);
				Run(connection, transaction, "DELETE FROM PayableStock WHERE Stock = @p0", oid);
				Run(connection, transaction, "DELETE FROM ReceivableStock WHERE Stock = @p0", oid);
				DataTable columns = Table(connection, transaction,
					"SELECT C.TABLE_NAME, D.COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS C"
					+ " LEFT JOIN INFORMATION_SCHEMA.COLUMNS D ON D.TABLE_NAME = C.TABLE_NAME AND D.COLUMN_NAME = 'Description'"
					+ " WHERE C.COLUMN_NAME = 'Stock' ORDER BY C.TABLE_NAME");
				foreach (DataRow column in columns.Rows)
				{
					string table = Convert.ToString(column["TABLE_NAME"]);
					if (column["COLUMN_NAME"] != DBNull.Value)
					{
						Run(connection, transaction, "UPDATE [" + table + "] SET Description = @p0 WHERE Stock = @p1 AND (Description IS NULL OR Description = '')", fullDescription, oid);
					}
					Run(connection, transaction, "UPDATE [" + table + "] SET Stock = @p0 WHERE Stock = @p1", stockManagerDR.StockToUseWhenDeletingStock, oid);
				}
				Run(connection, transaction, "DELETE FROM Stock WHERE Oid = @p0", oid);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Merges one item into another: everything that refers to the deleted item is pointed at
		/// the kept one (its branch rows then join the kept item's through the duplicated stock
		/// branch consolidation), and the kept item's on hand becomes the sum of its branches.
		/// </summary>
		public void ConsolidateStock(int oidToDelete, int oidToRetain, ProgressDelegate progress)
		{
			this.Factory.GetCommonService().ConsolidateDataTableRow("Stock", oidToDelete, oidToRetain, progress);
			DataTable duplicates = this.GetDataTableFromSql(
				"SELECT Branch FROM StockBranch WHERE Stock = @p0 GROUP BY Branch HAVING COUNT(*) > 1", oidToRetain);
			foreach (DataRow duplicate in duplicates.Rows)
			{
				this.ConsolidateDuplicatedStockBranchRecord(oidToRetain, Convert.ToInt32(duplicate["Branch"]), progress);
			}
			this.ExecuteSql("UPDATE Stock SET OnHand = (SELECT ISNULL(SUM(OnHand), 0) FROM StockBranch WHERE StockBranch.Stock = Stock.Oid) WHERE Oid = @p0", oidToRetain);
		}

		/// <summary>
		/// Where an item has several branch rows for one branch, the first keeps them all: their
		/// quantities are added to it, what refers to the others is pointed at it, and the others go.
		/// </summary>
		public void ConsolidateDuplicatedStockBranchRecord(int stockOid, int branchOid, ProgressDelegate progress)
		{
			DataTable rows = this.GetDataTableFromSql("SELECT Oid, OnHand FROM StockBranch WHERE Stock = @p0 AND Branch = @p1 ORDER BY Oid", stockOid, branchOid);
			if (rows.Rows.Count < 2)
			{
				return;
			}
			int retainOid = Convert.ToInt32(rows.Rows[0]["Oid"]);
			CommonService commonService = this.Factory.GetCommonService();
			for (int i = 1; i < rows.Rows.Count; i++)
			{
				int deleteOid = Convert.ToInt32(rows.Rows[i]["Oid"]);
				decimal onHand = rows.Rows[i]["OnHand"] == DBNull.Value ? 0m : Convert.ToDecimal(rows.Rows[i]["OnHand"]);
				if (progress != null)
				{
					progress("Merging stock branch " + deleteOid + " into " + retainOid);
				}
				this.ExecuteSql("UPDATE StockBranch SET OnHand = ISNULL(OnHand, 0) + @p0 WHERE Oid = @p1", onHand, retainOid);
				commonService.ConsolidateDataTableRow("StockBranch", deleteOid, retainOid, null);
			}
			// Bin allocations that now repeat a bin of the kept row go.
			this.ExecuteSql(
				"DELETE FROM StockBranchBinLocation WHERE StockBranch = @p0 AND Oid NOT IN"
				+ " (SELECT MIN(Oid) FROM StockBranchBinLocation WHERE StockBranch = @p0 GROUP BY BinLocation)", retainOid);
		}

		/// <summary>
		/// A new item made from a stock proposal, not yet saved, in the form StockEdit takes: the
		/// proposal's codes, descriptions, groups, supplier and prices, the stock manager's
		/// defaults where the proposal has none, and a branch row (with the proposal's bin) for its
		/// branch.
		/// </summary>
		public DataSet CreateStockRecord(int stockProposalOid)
		{
			DataSet proposalDataSet = this.GetStockProposalDataSet(stockProposalOid);
			if (proposalDataSet.Tables["StockProposal"].Rows.Count == 0)
			{
				throw new Exception("Stock proposal " + stockProposalOid + " not found");
			}
			StockProposalDR proposalDR = new StockProposalDR(proposalDataSet);
			StockManagerDR stockManagerDR = this.GetStockManagerDR();
			DataSet dataSet = RecordDataSet.Construct("Stock", StockDR.DBColumnDefinitions);
			StockDR stockDR = new StockDR(dataSet);
			stockDR.Code = proposalDR.Code;
			stockDR.DescriptionLineOne = proposalDR.DescriptionLineOne;
			stockDR.Brand = proposalDR.Brand;
			stockDR.ManufactureMarking = proposalDR.ManufactureMarking;
			stockDR.UnitDescription = proposalDR.UnitDescription;
			stockDR.BuyingInstructions = proposalDR.BuyingInstructions;
			stockDR.StockGroup = proposalDR.StockGroup > 0 ? proposalDR.StockGroup : stockManagerDR.DefaultStockGroup;
			stockDR.OverrideDiscountGroup = proposalDR.DiscountGroup > 0 ? proposalDR.DiscountGroup : stockManagerDR.DefaultDiscountGroup;
			stockDR.PreferredPayableAccount = proposalDR.Supplier;
			stockDR.StandardCostPrice = proposalDR.CostPrice;
			stockDR.SellingPrice = proposalDR.SellingPrice;
			stockDR.FullDescription = (proposalDR.Brand + " " + proposalDR.DescriptionLineOne).Trim();
			this.SetStockDataSet(dataSet);
			if (proposalDR.Branch > 0)
			{
				DataSet branchDataSet = this.GetStockBranchDataSetFromStockAndBranch(stockDR.Oid, proposalDR.Branch, false, true);
				if (proposalDR.BinLocation > 0)
				{
					this.SetBranchBinLocation(stockDR.Oid, proposalDR.Branch, proposalDR.BinLocation, proposalDR.StockBranchBinLocationSortOrder);
				}
			}
			return this.GetStockDataSet(true, stockDR.Oid, true, true, true, true, true, true, true, true);
		}

		/// <summary>
		/// The id of a stock item for a line sold or bought without one: a new temporary item
		/// copying the placeholder item (description, unit, price, cost, supplier, replacement
		/// code) when the placeholder is one that makes temporary items, else the item itself.
		/// </summary>
		public int GetStockOidGivenNonStockDetails(int stockOid, string description, string unitDescription, decimal sellingPrice, decimal costPrice,
			int payableAccountOid, string replacementCode)
		{
			DataSet placeholder = this.GetStockDataSet(false, stockOid, false, false, false, false, false, false, false, false);
			if (placeholder.Tables["Stock"].Rows.Count == 0)
			{
				return stockOid;
			}
			StockDR placeholderDR = new StockDR(placeholder);
			if (!placeholderDR.MakeTempStockItem)
			{
				return stockOid;
			}
			DataSet dataSet = RecordDataSet.Construct("Stock", StockDR.DBColumnDefinitions);
			StockDR stockDR = new StockDR(dataSet);
			VeldazoDR.CopyFromOneRowToAnotherRow(placeholderDR.Row, stockDR.Row);
			stockDR.Oid = 0;
			int next = Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM Stock WHERE Code LIKE @p0", placeholderDR.Code + "-%")) + 1;
			stockDR.Code = placeholderDR.Code + "-" + next;
			while (this.GetStringFromSql("SELECT COUNT(*) FROM Stock WHERE Code = @p0", stockDR.Code) != "0")
			{
				stockDR.Code = placeholderDR.Code + "-" + (++next);
			}
			stockDR.AlternateCode = replacementCode;
			stockDR.DescriptionLineOne = string.IsNullOrEmpty(description) ? placeholderDR.DescriptionLineOne : description;
			stockDR.Brand = "";
			stockDR.UnitDescription = string.IsNullOrEmpty(unitDescription) ? placeholderDR.UnitDescription : unitDescription;
			stockDR.SellingPrice = sellingPrice;
			stockDR.StandardCostPrice = costPrice;
			stockDR.PreferredPayableAccount = payableAccountOid > 0 ? payableAccountOid : placeholderDR.PreferredPayableAccount;
			stockDR.MakeTempStockItem = false;
			stockDR.IsTempStockItem = true;
			stockDR.OnHand = 0;
			this.SetStockDataSet(dataSet);
			return stockDR.Oid;
		}

		/// <summary>
		/// Gives the item a barcode standing for that quantity, or the barcode's quantity where the
		/// item has it already; a barcode of another item is refused.
		/// </summary>
		public void SetBarcodeDetails(int stockOid, string barcode, decimal quantity)
		{
			if (string.IsNullOrEmpty(barcode))
			{
				throw new Exception("Barcode must be entered");
			}
			DataTable existing = this.GetDataTableFromSql(
				"SELECT StockBarcode.Oid, StockBarcode.Stock, Stock.Code FROM StockBarcode LEFT JOIN Stock ON Stock.Oid = StockBarcode.Stock WHERE StockBarcode.Code = @p0", barcode);
			foreach (DataRow row in existing.Rows)
			{
				if (Convert.ToInt32(row["Stock"]) != stockOid)
				{
					throw new Exception("Barcode " + barcode + " already belongs to stock item " + Convert.ToString(row["Code"]));
				}
			}
			if (existing.Rows.Count > 0)
			{
				this.ExecuteSql("UPDATE StockBarcode SET Quantity = @p0 WHERE Stock = @p1 AND Code = @p2", quantity, stockOid, barcode);
			}
			else
			{
				this.ExecuteSql("INSERT INTO StockBarcode (Stock, Code, Quantity) VALUES (@p0, @p1, @p2)", stockOid, barcode, quantity);
			}
		}

		public void DeleteStockBarCode(int oid)
		{
			this.DeleteRecord("StockBarcode", oid);
		}

		/// <summary>
		/// Removes a supplier's code for an item; where that supplier was the item's preferred
		/// supplier, the item has none any more.
		/// </summary>
		public void DeletePayableStock(int payableStockOid, int stockOid)
		{
			string payableAccount = this.GetStringFromSql("SELECT PayableAccount FROM PayableStock WHERE Oid = @p0", payableStockOid);
			this.DeleteRecord("PayableStock", payableStockOid);
			if (payableAccount != "")
			{
				this.ExecuteSql("UPDATE Stock SET PreferredPayableAccount = 0 WHERE Oid = @p0 AND PreferredPayableAccount = @p1", stockOid, Convert.ToInt32(payableAccount));
			}
		}

		/// <summary>
		/// Loads client codes for stock from a .csv file with the columns StockCode and ClientCode
		/// into the account's ReceivableStock rows (one code an item); with delete on, the
		/// account's codes are cleared first. Lines whose stock code is not found are reported.
		/// </summary>
		public void ImportReceivableStockFromCsv(string fileName, bool deleteExisting, int receivableAccountOid, ProgressDelegate progress)
		{
			if (receivableAccountOid <= 0)
			{
				throw new Exception("Account must be entered");
			}
			DataTable table = HelperImport.LoadTableFromCSV(fileName, "Table");
			foreach (string column in new string[] { "StockCode", "ClientCode" })
			{
				if (!table.Columns.Contains(column))
				{
					throw new Exception("Column [" + column + "] must be in the csv file");
				}
			}
			if (deleteExisting)
			{
				this.ExecuteSql("DELETE FROM ReceivableStock WHERE ReceivableAccount = @p0", receivableAccountOid);
			}
			int lineNumber = 1;
			int added = 0;
			foreach (DataRow row in table.Rows)
			{
				lineNumber++;
				string stockCode = Convert.ToString(row["StockCode"]).Trim();
				string clientCode = Convert.ToString(row["ClientCode"]).Trim();
				string stockOid = this.GetStringFromSql("SELECT TOP 1 Oid FROM Stock WHERE Code = @p0", stockCode);
				if (stockOid == "" || clientCode == "")
				{
					if (progress != null)
					{
						progress("Line " + lineNumber + ": stock code [" + stockCode + "] not found or no client code");
					}
					continue;
				}
				this.ExecuteSql("DELETE FROM ReceivableStock WHERE ReceivableAccount = @p0 AND Stock = @p1", receivableAccountOid, Convert.ToInt32(stockOid));
				this.ExecuteSql("INSERT INTO ReceivableStock (ReceivableAccount, Stock, ClientCode) VALUES (@p0, @p1, @p2)", receivableAccountOid, Convert.ToInt32(stockOid), clientCode);
				added++;
			}
			if (progress != null)
			{
				progress(added + " client stock codes loaded");
			}
		}

		/// <summary>
		/// Makes the supplier the preferred supplier of every item of the group.
		/// </summary>
		public void SetStockPrimarySupplierForStockGroup(int payableAccountOid, int stockGroupOid)
		{
			if (payableAccountOid <= 0)
			{
				throw new Exception("Supplier must be entered");
			}
			if (stockGroupOid <= 0)
			{
				throw new Exception("Save the stock group first");
			}
			this.ExecuteSql("UPDATE Stock SET PreferredPayableAccount = @p0 WHERE StockGroup = @p1", payableAccountOid, stockGroupOid);
		}

		/// <summary>
		/// A page about the item: codes, description, prices, and on hand and average cost at each
		/// branch.
		/// </summary>
		public string GetStockSummaryHtml(int stockOid)
		{
			DataSet dataSet = this.GetStockDataSet(false, stockOid, false, true, true, false, false, false, false, false);
			if (dataSet.Tables["Stock"].Rows.Count == 0)
			{
				return "<html><body>No stock item selected</body></html>";
			}
			StockDR stockDR = new StockDR(dataSet);
			System.Text.StringBuilder html = new System.Text.StringBuilder("<html><body>");
			html.Append("<h2>").Append(Html(stockDR.Code)).Append(" ").Append(Html(stockDR.FullDescription)).Append("</h2><table>");
			html.Append("<tr><td>Alternate code</td><td>").Append(Html(stockDR.AlternateCode)).Append("</td></tr>");
			html.Append("<tr><td>Unit</td><td>").Append(Html(stockDR.UnitDescription)).Append("</td></tr>");
			html.Append("<tr><td>Selling price</td><td>").Append(stockDR.SellingPrice.ToString("N2")).Append("</td></tr>");
			html.Append("<tr><td>Standard cost</td><td>").Append(stockDR.StandardCostPrice.ToString("N2")).Append("</td></tr>");
			html.Append("<tr><td>Last received in cost</td><td>").Append(stockDR.LastReceivedInCostPrice.ToString("N2")).Append("</td></tr>");
			html.Append("<tr><td>On hand</td><td>").Append(stockDR.OnHand.ToString("N2")).Append("</td></tr></table>");
			html.Append("<table><tr><th>Branch</th><th>On hand</th><th>Average cost</th></tr>");
			foreach (DataRow row in dataSet.Tables["StockBranch"].Rows)
			{
				StockBranchDR branchDR = new StockBranchDR(row);
				html.Append("<tr><td>").Append(Html(row["BranchCode"])).Append("</td><td>").Append(branchDR.OnHand.ToString("N2"))
					.Append("</td><td>").Append(branchDR.CurrentAverageCost.ToString("N2")).Append("</td></tr>");
			}
			html.Append("</table></body></html>");
			return html.ToString();
		}

		private static string Html(object value)
		{
			return System.Net.WebUtility.HtmlEncode(value == null || value == DBNull.Value ? "" : Convert.ToString(value));
		}

		/// <summary>
		/// The cost the margin of a sale of the item at the branch is reckoned on: the branch's
		/// average cost, else the item's expected buy price.
		/// </summary>
		public decimal StockGetCostPriceMarginReport(int stockOid, int branchOid)
		{
			string averageCost = this.GetStringFromSql("SELECT TOP 1 CurrentAverageCost FROM StockBranch WHERE Stock = @p0 AND Branch = @p1 ORDER BY Oid", stockOid, branchOid);
			decimal cost;
			if (decimal.TryParse(averageCost, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out cost) && cost > 0)
			{
				return cost;
			}
			DataSet dataSet = this.GetStockDataSet(false, stockOid, false, false, false, false, false, false, false, false);
			return dataSet.Tables["Stock"].Rows.Count == 0 ? 0m : new StockDR(dataSet).GetExpectedBestBuyPriceExcludingContracts();
		}

		#endregion

		#region Stock branch and bin locations

		/// <summary>
		/// The branch row (with the item's code) and its bin allocations and months.
		/// </summary>
		public DataSet GetStockBranchDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			DataTable table = this.GetDataTableFromSql(
				"SELECT StockBranch.*, Stock.Code AS StockCode FROM StockBranch LEFT JOIN Stock ON Stock.Oid = StockBranch.Stock WHERE StockBranch.Oid = @p0", oid);
			table.TableName = "StockBranch";
			dataSet.Tables.Add(table);
			DataTable bins = this.GetDataTableFromSql("SELECT * FROM StockBranchBinLocation WHERE StockBranch = @p0 ORDER BY SortOrder, Oid", oid);
			bins.TableName = "StockBranchBinLocation";
			dataSet.Tables.Add(bins);
			DataTable months = this.GetDataTableFromSql("SELECT * FROM StockBranchMonth WHERE StockBranch = @p0 ORDER BY GLMonthEndDate", oid);
			months.TableName = "StockBranchMonth";
			dataSet.Tables.Add(months);
			return dataSet;
		}

		/// <summary>
		/// The item's row at the branch, made when the item has none there yet (starting at the
		/// item's standard cost), with its bins and, asked for, its months.
		/// </summary>
		public DataSet GetStockBranchDataSetFromStockAndBranch(int stockOid, int branchOid, bool includeStockBranchMonths, bool includeBinLocations)
		{
			int oid = this.GetOrMakeStockBranchOid(stockOid, branchOid);
			DataSet dataSet = this.GetStockBranchDataSet(oid);
			if (!includeStockBranchMonths)
			{
				dataSet.Tables.Remove("StockBranchMonth");
			}
			return dataSet;
		}

		public StockBranchDR GetStockBranchDRFromStockAndBranch(int stockOid, int branchOid)
		{
			if (stockOid <= 0 || branchOid <= 0)
			{
				return null;
			}
			return new StockBranchDR(this.GetStockBranchDataSetFromStockAndBranch(stockOid, branchOid, false, false).Tables["StockBranch"].Rows[0]);
		}

		private int GetOrMakeStockBranchOid(int stockOid, int branchOid)
		{
			if (stockOid <= 0 || branchOid <= 0)
			{
				throw new Exception("Stock item and branch must be entered");
			}
			string oid = this.GetStringFromSql("SELECT TOP 1 Oid FROM StockBranch WHERE Stock = @p0 AND Branch = @p1 ORDER BY Oid", stockOid, branchOid);
			if (oid != "")
			{
				return Convert.ToInt32(oid);
			}
			return Convert.ToInt32(this.GetScalar(
				"INSERT INTO StockBranch (Stock, Branch, OnHand, CurrentAverageCost, StockTake)"
				+ " SELECT Oid, @p1, 0, ISNULL(StandardCostPrice, 0), 0 FROM Stock WHERE Oid = @p0; SELECT CAST(SCOPE_IDENTITY() AS int)", stockOid, branchOid));
		}

		/// <summary>
		/// Saves the branch rows with their bins and months.
		/// </summary>
		public DataSet SetStockBranchDataSet(DataSet dataSet)
		{
			return this.SaveRecords(dataSet, "StockBranch", "StockBranchBinLocation", "StockBranchMonth");
		}

		public decimal GetOnHandQuantityForABranch(int stockOid, int branchOid)
		{
			string onHand = this.GetStringFromSql("SELECT ISNULL(SUM(OnHand), 0) FROM StockBranch WHERE Stock = @p0 AND Branch = @p1", stockOid, branchOid);
			return decimal.Parse(onHand, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// On hand at the branch; with no branch, the item's total.
		/// </summary>
		public decimal GetStockOnHandQuantity(int stockOid, int branchOid)
		{
			if (branchOid <= 0)
			{
				string total = this.GetStringFromSql("SELECT ISNULL(SUM(OnHand), 0) FROM StockBranch WHERE Stock = @p0", stockOid);
				return decimal.Parse(total, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
			}
			return this.GetOnHandQuantityForABranch(stockOid, branchOid);
		}

		/// <summary>
		/// Sets the branch's reorder level and quantity and the most it should hold.
		/// </summary>
		public void SetStockBranchReorderLevel(int branchOid, int stockOid, decimal reorderLevel, decimal reorderQuantity, decimal maximumQuantity)
		{
			int oid = this.GetOrMakeStockBranchOid(stockOid, branchOid);
			this.ExecuteSql("UPDATE StockBranch SET ReorderLevel = @p0, ReorderQuantity = @p1, MaximumQuantity = @p2 WHERE Oid = @p3",
				reorderLevel, reorderQuantity, maximumQuantity, oid);
		}

		/// <summary>
		/// Branch rows whose average cost is out of line: negative, or more than double or under
		/// half the item's reasonable cost (its expected buy price), the reasonable cost being set
		/// on each row returned. With correct on, their average cost is set to the reasonable cost.
		/// </summary>
		public List<StockBranchDR> GetStockBranchAverageCostInconsistencies(int branchOid, bool correct)
		{
			List<StockBranchDR> list = new List<StockBranchDR>();
			DataTable table = this.GetDataTableFromSql(
				"SELECT StockBranch.*, Stock.Code AS StockCode, Stock.LastPurchaseCostPriceAdjusted, Stock.LastReceivedInCostPrice, Stock.NegotiatedCostPrice,"
				+ " Stock.StandardCostPrice FROM StockBranch JOIN Stock ON Stock.Oid = StockBranch.Stock"
				+ " WHERE StockBranch.Branch = @p0 AND Stock.StockControl = 0 ORDER BY Stock.Code", branchOid);
			table.TableName = "StockBranch";
			foreach (DataRow row in table.Rows)
			{
				StockBranchDR stockBranchDR = new StockBranchDR(row);
				StockDR costs = new StockDR(row);
				decimal reasonable = costs.GetExpectedBestBuyPriceExcludingContracts();
				decimal average = stockBranchDR.CurrentAverageCost;
				if (average < 0 || (reasonable > 0 && (average > reasonable * 2 || average < reasonable / 2)))
				{
					stockBranchDR.ReasonableCostPrice = reasonable;
					list.Add(stockBranchDR);
					if (correct)
					{
						this.ExecuteSql("UPDATE StockBranch SET CurrentAverageCost = @p0 WHERE Oid = @p1", reasonable, stockBranchDR.Oid);
					}
				}
			}
			return list;
		}

		public DataSet GetStockBranchBinLocationDataSet(int oid)
		{
			return this.GetRecordDataSet("StockBranchBinLocation", oid);
		}

		public DataSet SetStockBranchBinLocationDataSet(DataSet dataSet)
		{
			return this.SaveRecords(dataSet, "StockBranchBinLocation");
		}

		public void DeleteStockBranchBinLocation(int oid)
		{
			this.DeleteRecord("StockBranchBinLocation", oid);
		}

		/// <summary>
		/// Puts the item in the bin at the branch at that place in the bin's order: the allocation
		/// to the bin is updated or made (needing a new label). Returns the allocation.
		/// </summary>
		public DataSet SetBranchBinLocation(int stockOid, int branchOid, int binLocationOid, int sortOrder)
		{
			if (binLocationOid <= 0)
			{
				throw new Exception("A bin location must be entered");
			}
			int stockBranchOid = this.GetOrMakeStockBranchOid(stockOid, branchOid);
			string oid = this.GetStringFromSql("SELECT TOP 1 Oid FROM StockBranchBinLocation WHERE StockBranch = @p0 AND BinLocation = @p1", stockBranchOid, binLocationOid);
			if (oid != "")
			{
				this.ExecuteSql("UPDATE StockBranchBinLocation SET SortOrder = @p0 WHERE Oid = @p1", sortOrder, Convert.ToInt32(oid));
				return this.GetStockBranchBinLocationDataSet(Convert.ToInt32(oid));
			}
			int newOid = Convert.ToInt32(this.GetScalar(
				"INSERT INTO StockBranchBinLocation (StockBranch, BinLocation, SortOrder, StockTakeQuantity, StockTakeQuantityEntered, NewLabelRequired)"
				+ " VALUES (@p0, @p1, @p2, 0, 0, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", stockBranchOid, binLocationOid, sortOrder));
			return this.GetStockBranchBinLocationDataSet(newOid);
		}

		/// <summary>
		/// Moves an allocation to another bin, which then needs a new label.
		/// </summary>
		public void SetNewStockBranchBinLocation(int stockBranchBinLocationOid, int binLocationOid)
		{
			if (binLocationOid <= 0)
			{
				throw new Exception("A bin location to move to must be entered");
			}
			this.ExecuteSql("UPDATE StockBranchBinLocation SET BinLocation = @p0, NewLabelRequired = 1 WHERE Oid = @p1", binLocationOid, stockBranchBinLocationOid);
		}

		/// <summary>
		/// Saves the stock take counts of a grid of allocations (rows flagged ActiveNeedsToBeSaved):
		/// a row with an Oid is updated, one without is added. Returns the table, new rows holding
		/// their Oid.
		/// </summary>
		public DataTable SetStockBranchBinLocationsGivenADataTableOfRecords(DataTable dataTable)
		{
			foreach (DataRow row in dataTable.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				if (dataTable.Columns.Contains("ActiveNeedsToBeSaved") && !(row["ActiveNeedsToBeSaved"] is bool && (bool)row["ActiveNeedsToBeSaved"]))
				{
					continue;
				}
				StockBranchBinLocationDR dr = new StockBranchBinLocationDR(row);
				if (dr.Oid > 0)
				{
					this.ExecuteSql("UPDATE StockBranchBinLocation SET SortOrder = @p0, StockTakeQuantity = @p1, StockTakeQuantityEntered = @p2, NewLabelRequired = @p3 WHERE Oid = @p4",
						dr.SortOrder, dr.StockTakeQuantity, dr.StockTakeQuantityEntered, dr.NewLabelRequired, dr.Oid);
				}
				else
				{
					dr.Oid = Convert.ToInt32(this.GetScalar(
						"INSERT INTO StockBranchBinLocation (StockBranch, BinLocation, SortOrder, StockTakeQuantity, StockTakeQuantityEntered, NewLabelRequired)"
						+ " VALUES (@p0, @p1, @p2, @p3, @p4, @p5); SELECT CAST(SCOPE_IDENTITY() AS int)",
						dr.StockBranch, dr.BinLocation, dr.SortOrder, dr.StockTakeQuantity, dr.StockTakeQuantityEntered, dr.NewLabelRequired));
				}
			}
			return dataTable;
		}

		#endregion

		#region Groups, categories, lists, bills of material, proposals

		public DataSet GetStockGroupDataSet(bool includeSecurityCrud, int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("StockGroup", oid);
			if (includeSecurityCrud)
			{
				this.AddSecurityCrud(dataSet, this.GetStockManagerDR().StockGroupMaintenanceSecurityRole, "stock groups");
			}
			return dataSet;
		}

		public DataTable GetStockGroupNewCrudTable()
		{
			return SecurityCrudDR.ConstructTable(this.GetStockManagerDR().StockGroupMaintenanceSecurityRole, "stock groups");
		}

		/// <summary>
		/// Saves the group; with the check on, only a holder of the stock group role may. A code is
		/// needed and may not repeat another group's.
		/// </summary>
		public DataSet SetStockGroupDataSet(bool checkSecurity, DataSet dataSet)
		{
			if (checkSecurity)
			{
				int role = this.GetStockManagerDR().StockGroupMaintenanceSecurityRole;
				if (role != 0)
				{
					ClientApplicationManager.Instance.CheckUserContainsSecurityRole(role);
				}
			}
			foreach (DataRow row in dataSet.Tables["StockGroup"].Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				StockGroupDR dr = new StockGroupDR(row);
				if (string.IsNullOrEmpty(dr.Code))
				{
					throw new Exception("Code must be entered");
				}
				if (this.GetStringFromSql("SELECT COUNT(*) FROM StockGroup WHERE Code = @p0 AND Oid <> @p1", dr.Code, dr.Oid) != "0")
				{
					throw new Exception("Stock group code " + dr.Code + " is already used");
				}
			}
			return this.SaveRecords(dataSet, "StockGroup");
		}

		/// <summary>
		/// Deletes a group no item uses; with deleteContracts on, contracts made for the group go
		/// with it.
		/// </summary>
		public void DeleteStockGroup(int oid, bool deleteContracts)
		{
			this.DeleteWithContracts("StockGroup", oid, deleteContracts, "Stock group");
		}

		private void DeleteWithContracts(string tableName, int oid, bool deleteContracts, string description)
		{
			if (deleteContracts)
			{
				foreach (KeyValuePair<string, int> reference in this.GetReferences(tableName, oid))
				{
					if (reference.Key.EndsWith("Contract"))
					{
						this.ExecuteSql("DELETE FROM [" + reference.Key + "] WHERE [" + tableName + "] = @p0", oid);
					}
				}
			}
			this.DeleteUnreferencedRecord(tableName, oid, description);
		}

		public DataSet GetStockCategoryDataSet(int oid)
		{
			return this.GetRecordDataSet("StockCategory", oid);
		}

		public DataSet SetStockCategoryDataSet(DataSet dataSet)
		{
			foreach (DataRow row in dataSet.Tables["StockCategory"].Rows)
			{
				if (row.RowState != DataRowState.Deleted && string.IsNullOrEmpty(new StockCategoryDR(row).Code))
				{
					throw new Exception("Code must be entered");
				}
			}
			return this.SaveRecords(dataSet, "StockCategory");
		}

		/// <summary>
		/// Deletes a category no group uses; with deleteContracts on, contracts made for the
		/// category go with it.
		/// </summary>
		public void DeleteStockCategory(int oid, bool deleteContracts)
		{
			this.DeleteWithContracts("StockCategory", oid, deleteContracts, "Stock category");
		}

		/// <summary>
		/// The list and its items (with their codes and descriptions).
		/// </summary>
		public DataSet GetStockListDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("StockList", oid);
			DataTable items = this.GetDataTableFromSql(
				"SELECT StockListItem.*, Stock.Code AS StockCode, Stock.FullDescription AS StockFullDescription FROM StockListItem"
				+ " LEFT JOIN Stock ON Stock.Oid = StockListItem.Stock WHERE StockListItem.StockList = @p0 ORDER BY StockListItem.SortOrder, StockListItem.Oid", oid);
			items.TableName = "StockListItem";
			dataSet.Tables.Add(items);
			return dataSet;
		}

		public DataSet SetStockListDataSet(DataSet dataSet)
		{
			StockListDR dr = new StockListDR(dataSet.Tables["StockList"].Rows[0]);
			if (string.IsNullOrEmpty(dr.Code))
			{
				throw new Exception("Code must be entered");
			}
			this.SaveRecords(dataSet, "StockList");
			foreach (DataRow row in dataSet.Tables["StockListItem"].Rows)
			{
				if (row.RowState == DataRowState.Added)
				{
					row["StockList"] = dr.Oid;
				}
			}
			return this.SaveRecords(dataSet, "StockListItem");
		}

		public void DeleteStockList(int oid)
		{
			this.ExecuteSql("DELETE FROM StockListItem WHERE StockList = @p0", oid);
			this.DeleteRecord("StockList", oid);
		}

		/// <summary>
		/// The bill of material and its lines (with their codes and descriptions).
		/// </summary>
		public DataSet GetStockBillOfMaterialDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("StockBillOfMaterial", oid);
			DataTable lines = this.GetDataTableFromSql(
				"SELECT StockBillOfMaterialLine.*, Stock.Code AS StockCode, Stock.FullDescription AS StockFullDescription FROM StockBillOfMaterialLine"
				+ " LEFT JOIN Stock ON Stock.Oid = StockBillOfMaterialLine.Stock WHERE StockBillOfMaterialLine.StockBillOfMaterial = @p0"
				+ " ORDER BY StockBillOfMaterialLine.SortOrder, StockBillOfMaterialLine.Oid", oid);
			lines.TableName = "StockBillOfMaterialLine";
			dataSet.Tables.Add(lines);
			return dataSet;
		}

		public DataTable GetStockBillOfMaterialNewCrudTable()
		{
			return SecurityCrudDR.ConstructTable(this.GetStockManagerDR().MaintenanceSecurityRole, "bills of material");
		}

		/// <summary>
		/// Saves the bill and its lines; the bill needs a code and the item it makes.
		/// </summary>
		public DataSet SetStockBillOfMaterialDataSet(DataSet dataSet)
		{
			StockBillOfMaterialDR dr = new StockBillOfMaterialDR(dataSet.Tables["StockBillOfMaterial"].Rows[0]);
			if (string.IsNullOrEmpty(dr.Code))
			{
				throw new Exception("Code must be entered");
			}
			this.SaveRecords(dataSet, "StockBillOfMaterial");
			if (dataSet.Tables["StockBillOfMaterialLine"] != null)
			{
				foreach (DataRow row in dataSet.Tables["StockBillOfMaterialLine"].Rows)
				{
					if (row.RowState == DataRowState.Added)
					{
						row["StockBillOfMaterial"] = dr.Oid;
					}
				}
				this.SaveRecords(dataSet, "StockBillOfMaterialLine");
			}
			return dataSet;
		}

		public void DeleteStockBillOfMaterial(int oid)
		{
			this.ExecuteSql("DELETE FROM StockBillOfMaterialLine WHERE StockBillOfMaterial = @p0", oid);
			this.DeleteRecord("StockBillOfMaterial", oid);
		}

		public DataSet GetStockProposalDataSet(int oid)
		{
			return this.GetRecordDataSet("StockProposal", oid);
		}

		public DataSet SetStockProposalDataSet(DataSet dataSet)
		{
			StockProposalDR dr = new StockProposalDR(dataSet.Tables["StockProposal"].Rows[0]);
			if (string.IsNullOrEmpty(dr.Code))
			{
				throw new Exception("Code must be entered");
			}
			return this.SaveRecords(dataSet, "StockProposal");
		}

		public void DeleteStockProposal(int oid)
		{
			this.DeleteRecord("StockProposal", oid);
		}

		#endregion

		#region Stock takes and transfers (the records)

		public DataSet GetStockTakeDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("StockTake", oid);
			StockTakeDR.AddNonDBColumnsToTable(dataSet.Tables["StockTake"]);
			return dataSet;
		}

		public DataSet SetStockTakeDataSet(DataSet dataSet)
		{
			new StockTakeDR(dataSet.Tables["StockTake"].Rows[0]).IsValid();
			return this.SaveRecords(dataSet, "StockTake");
		}

		/// <summary>
		/// Deletes a stock take that is not under way: one prepared and not posted must be reset
		/// first.
		/// </summary>
		public void DeleteStockTake(int oid)
		{
			if (this.GetStringFromSql("SELECT COUNT(*) FROM StockBranch WHERE StockTake = @p0", oid) != "0")
			{
				throw new Exception("Stock take is prepared: reset it before deleting it");
			}
			this.DeleteRecord("StockTake", oid);
		}

		/// <summary>
		/// The transfer and its lines (with their codes, descriptions and amounts).
		/// </summary>
		public DataSet GetStockTransferDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("StockTransfer", oid);
			DataTable lines = this.GetDataTableFromSql(
				"SELECT StockTransferLine.*, Stock.Code AS StockCode, Stock.FullDescription AS StockFullDescription,"
				+ " ISNULL(StockTransferLine.Quantity, 0) * ISNULL(StockTransferLine.TransferPrice, 0) AS Amount FROM StockTransferLine"
				+ " LEFT JOIN Stock ON Stock.Oid = StockTransferLine.Stock WHERE StockTransferLine.StockTransfer = @p0"
				+ " ORDER BY StockTransferLine.SortOrder, StockTransferLine.Oid", oid);
			lines.TableName = "StockTransferLine";
			dataSet.Tables.Add(lines);
			return dataSet;
		}

		#endregion

		#region Commands inside a transaction

		private static DbCommand Command(DbConnection connection, DbTransaction transaction, string sql, object[] values)
		{
			DbCommand command = connection.CreateCommand();
			command.Transaction = transaction;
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

		private static int Run(DbConnection connection, DbTransaction transaction, string sql, params object[] values)
		{
			using (DbCommand command = Command(connection, transaction, sql, values))
			{
				return command.ExecuteNonQuery();
			}
		}

		private static object Scalar(DbConnection connection, DbTransaction transaction, string sql, params object[] values)
		{
			using (DbCommand command = Command(connection, transaction, sql, values))
			{
				return command.ExecuteScalar();
			}
		}

		private DataTable Table(DbConnection connection, DbTransaction transaction, string sql, params object[] values)
		{
			DataTable table = new DataTable();
			DbDataAdapter adapter = this.Factory.ProviderFactory.CreateDataAdapter();
			adapter.SelectCommand = Command(connection, transaction, sql, values);
			adapter.Fill(table);
			return table;
		}

		#endregion
	}
}
