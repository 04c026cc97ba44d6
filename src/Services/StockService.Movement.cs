using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Veldazo
{
	/// <summary>
	/// What moves stock: adjustments, stock takes, transfers, bills of material made and clearances.
	/// Each movement changes the branch's and the item's on hand and is kept, by kind, in the
	/// branch's StockBranchMonth row for the month of its date (ChangedQuantity being their sum,
	/// so the months of a branch row add up to its on hand). Also the month close, the end of day
	/// rebuilds from the documents, and the postings to the general ledger.
	/// </summary>
	public partial class StockService
	{
		/// <summary>
		/// The kinds of movement a StockBranchMonth row keeps, with the sign each adds to
		/// ChangedQuantity.
		/// </summary>
		private static readonly string[] MonthColumns = { "ReceivedInQuantity", "InvoicedQuantity", "TransferInQuantity", "TransferOutQuantity", "AdjustedQuantity" };
		private static readonly int[] MonthSigns = { 1, -1, 1, -1, 1 };

		private static DateTime MonthEnd(DateTime date)
		{
			return new DateTime(date.Year, date.Month, 1).AddMonths(1).AddDays(-1);
		}

		private static decimal Dec(object value)
		{
			return value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value);
		}

		private static int Int(object value)
		{
			return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
		}

		private int GetOrMakeStockBranchOid(DbConnection connection, DbTransaction transaction, int stockOid, int branchOid)
		{
			object oid = Scalar(connection, transaction, "SELECT TOP 1 Oid FROM StockBranch WHERE Stock = @p0 AND Branch = @p1 ORDER BY Oid", stockOid, branchOid);
			if (oid != null && oid != DBNull.Value)
			{
				return Convert.ToInt32(oid);
			}
			return Convert.ToInt32(Scalar(connection, transaction,
				"INSERT INTO StockBranch (Stock, Branch, OnHand, CurrentAverageCost, StockTake)"
				+ " SELECT Oid, @p1, 0, ISNULL(StandardCostPrice, 0), 0 FROM Stock WHERE Oid = @p0; SELECT CAST(SCOPE_IDENTITY() AS int)", stockOid, branchOid));
		}

		/// <summary>
		/// Moves a quantity of an item in or out of a branch: its on hand and the item's change,
		/// and the movement is added to the branch's month of that date under its kind. Stock
		/// coming in at a cost (receipts, transfers in, items made) moves the average cost:
		/// (on hand × average + quantity × cost) / (on hand + quantity), while that stays above
		/// zero.
		/// </summary>
		private void MoveStock(DbConnection connection, DbTransaction transaction, int stockBranchOid, DateTime date, string kind, decimal quantity, decimal? unitCost)
		{
			if (quantity == 0)
			{
				return;
			}
			int index = Array.IndexOf(MonthColumns, kind);
			decimal change = quantity * MonthSigns[index];
			DataTable branch = Table(connection, transaction, "SELECT Stock, OnHand, CurrentAverageCost FROM StockBranch WHERE Oid = @p0", stockBranchOid);
			decimal onHand = Dec(branch.Rows[0]["OnHand"]);
			decimal average = Dec(branch.Rows[0]["CurrentAverageCost"]);
			if (unitCost.HasValue && change > 0)
			{
				decimal before = onHand > 0 ? onHand : 0;
				average = Math.Round((before * average + change * unitCost.Value) / (before + change), 4);
			}
			Run(connection, transaction, "UPDATE StockBranch SET OnHand = @p0, CurrentAverageCost = @p1 WHERE Oid = @p2", onHand + change, average, stockBranchOid);
			Run(connection, transaction, "UPDATE Stock SET OnHand = ISNULL(OnHand, 0) + @p0 WHERE Oid = @p1", change, Int(branch.Rows[0]["Stock"]));
			DateTime monthEnd = MonthEnd(date == DateTime.MinValue ? DateTime.Today : date);
			object month = Scalar(connection, transaction, "SELECT TOP 1 Oid FROM StockBranchMonth WHERE StockBranch = @p0 AND GLMonthEndDate = @p1", stockBranchOid, monthEnd);
			if (month == null || month == DBNull.Value)
			{
				month = Scalar(connection, transaction,
					"INSERT INTO StockBranchMonth (StockBranch, GLMonthEndDate, ReceivedInQuantity, InvoicedQuantity, TransferInQuantity, TransferOutQuantity, AdjustedQuantity, ChangedQuantity)"
					+ " VALUES (@p0, @p1, 0, 0, 0, 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)", stockBranchOid, monthEnd);
			}
			Run(connection, transaction, "UPDATE StockBranchMonth SET " + kind + " = ISNULL(" + kind + ", 0) + @p0, ChangedQuantity = ISNULL(ChangedQuantity, 0) + @p1 WHERE Oid = @p2",
				quantity, change, Convert.ToInt32(month));
		}

		/// <summary>
		/// Moves a quantity sold out of a branch (the branch row made where missing), kept in its
		/// month as invoiced, in the caller's transaction.
		/// </summary>
		internal void MoveSold(DbConnection connection, DbTransaction transaction, int stockOid, int branchOid, DateTime date, decimal quantity)
		{
			this.MoveStock(connection, transaction, this.GetOrMakeStockBranchOid(connection, transaction, stockOid, branchOid), date, "InvoicedQuantity", quantity, null);
		}

		/// <summary>
		/// Records an adjustment row and moves the difference.
		/// </summary>
		private void Adjust(DbConnection connection, DbTransaction transaction, int stockOid, int branchOid, DateTime date, string description,
			decimal? newQuantity, decimal? newAverageCost, int stockTakeOid)
		{
			int stockBranchOid = this.GetOrMakeStockBranchOid(connection, transaction, stockOid, branchOid);
			DataTable branch = Table(connection, transaction, "SELECT OnHand, CurrentAverageCost FROM StockBranch WHERE Oid = @p0", stockBranchOid);
			decimal quantityBefore = Dec(branch.Rows[0]["OnHand"]);
			decimal costBefore = Dec(branch.Rows[0]["CurrentAverageCost"]);
			decimal quantityAfter = newQuantity.HasValue ? newQuantity.Value : quantityBefore;
			decimal costAfter = newAverageCost.HasValue ? newAverageCost.Value : costBefore;
			Run(connection, transaction,
				"INSERT INTO StockAdjustment (Stock, Branch, StockBranch, TransactionDate, Description, QuantityBefore, Quantity, QuantityAfter,"
				+ " AverageCostBefore, AverageCostAfter, StockTake, EnteredByStaff, EnteredDateTime, PostedToGeneralLedger)"
				+ " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, 0)",
				stockOid, branchOid, stockBranchOid, date == DateTime.MinValue ? DateTime.Today : date, description, quantityBefore, quantityAfter - quantityBefore, quantityAfter,
				costBefore, costAfter, stockTakeOid, ClientApplicationManager.Instance.StaffOid, DateTime.Now);
			this.MoveStock(connection, transaction, stockBranchOid, date, "AdjustedQuantity", quantityAfter - quantityBefore, null);
			if (costAfter != costBefore)
			{
				Run(connection, transaction, "UPDATE StockBranch SET CurrentAverageCost = @p0 WHERE Oid = @p1", costAfter, stockBranchOid);
			}
		}

		/// <summary>
		/// Adjusts an item at a branch: to the new quantity where setQuantity is on, and to the
		/// new average cost where setCost is on or a cost is given.
		/// </summary>
		public void RecordManualAdjustment(string description, int stockOid, int branchOid, DateTime transactionDate, decimal averageCost, decimal newQuantity,
			bool setCost, bool setQuantity)
		{
			if (stockOid <= 0 || branchOid <= 0)
			{
				throw new Exception("Stock item and branch must be entered");
			}
			if (averageCost < 0)
			{
				throw new Exception("Average cost cannot be negative");
			}
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				this.Adjust(connection, transaction, stockOid, branchOid, transactionDate, description,
					setQuantity ? newQuantity : (decimal?)null, setCost || averageCost > 0 ? averageCost : (decimal?)null, 0);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Each branch row of the item (or of every item, with none given) at the branch (or
		/// every branch), as StockBranchSummaryDRs: on the shelf at the end of the month of the
		/// date, being the current on hand for this month and the sum of its months' movements for
		/// an earlier one. Filters of 0 take everything.
		/// </summary>
		public ArrayList GetBranchSummariesForEitherStockAndBranchForParticularMonth(int companyOid, int stockGroupOid, int stockCategoryOid, int stockOid, int branchOid,
			int binLocationOid, DateTime monthDate)
		{
			DateTime monthEnd = MonthEnd(monthDate == DateTime.MinValue ? DateTime.Today : monthDate);
			bool current = monthEnd >= MonthEnd(DateTime.Today);
			string sql = "SELECT StockBranch.Oid, StockBranch.Stock, StockBranch.Branch, "
				+ (current ? "ISNULL(StockBranch.OnHand, 0)" : "(SELECT ISNULL(SUM(ChangedQuantity), 0) FROM StockBranchMonth WHERE StockBranchMonth.StockBranch = StockBranch.Oid AND GLMonthEndDate <= @p0)")
				+ " AS OnShelfQuantity FROM StockBranch JOIN Stock ON Stock.Oid = StockBranch.Stock JOIN Branch ON Branch.Oid = StockBranch.Branch"
				+ " LEFT JOIN StockGroup ON StockGroup.Oid = Stock.StockGroup WHERE StockBranch.Oid IS NOT NULL";
			List<object> values = new List<object> { monthEnd };
			if (companyOid > 0) { sql += " AND Branch.Company = @p" + values.Count; values.Add(companyOid); }
			if (stockGroupOid > 0) { sql += " AND Stock.StockGroup = @p" + values.Count; values.Add(stockGroupOid); }
			if (stockCategoryOid > 0) { sql += " AND StockGroup.StockCategory = @p" + values.Count; values.Add(stockCategoryOid); }
			if (stockOid > 0) { sql += " AND StockBranch.Stock = @p" + values.Count; values.Add(stockOid); }
			if (branchOid > 0) { sql += " AND StockBranch.Branch = @p" + values.Count; values.Add(branchOid); }
			if (binLocationOid > 0)
			{
				sql += " AND StockBranch.Oid IN (SELECT StockBranch FROM StockBranchBinLocation WHERE BinLocation = @p" + values.Count + ")";
				values.Add(binLocationOid);
			}
			ArrayList list = new ArrayList();
			foreach (DataRow row in this.GetDataTableFromSql(sql + " ORDER BY Stock.Code", values.ToArray()).Rows)
			{
				list.Add(new StockBranchSummaryDR(row));
			}
			return list;
		}

		#region Stock takes

		/// <summary>
		/// Takes the stock take's items out of it: their expected quantities and their bins' counts
		/// are cleared.
		/// </summary>
		public void ClearStockTakeOnBinLocations(int stockTakeOid)
		{
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				Run(connection, transaction,
					"UPDATE StockBranchBinLocation SET StockTakeQuantity = 0, StockTakeQuantityEntered = 0"
					+ " WHERE StockBranch IN (SELECT Oid FROM StockBranch WHERE StockTake = @p0)", stockTakeOid);
				Run(connection, transaction, "UPDATE StockBranch SET StockTake = 0, StockTakeExpectedQuantity = 0 WHERE StockTake = @p0", stockTakeOid);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Posts a stock take: each of its items is adjusted by what was counted in its bins less
		/// what was expected when the take was prepared (so sales since then stand), then the
		/// items leave the take and the take is stamped posted.
		/// </summary>
		public void PostStockAdjustments(int stockTakeOid)
		{
			DataSet stockTake = this.GetStockTakeDataSet(stockTakeOid);
			if (stockTake.Tables["StockTake"].Rows.Count == 0)
			{
				throw new Exception("Stock take " + stockTakeOid + " not found");
			}
			StockTakeDR stockTakeDR = new StockTakeDR(stockTake);
			if (stockTakeDR.PreparedDateTime == DateTime.MinValue)
			{
				throw new Exception("Stock take has not been prepared");
			}
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				DataTable items = Table(connection, transaction,
					"SELECT StockBranch.Oid, StockBranch.Stock, StockBranch.Branch, StockBranch.OnHand, StockBranch.StockTakeExpectedQuantity,"
					+ " (SELECT ISNULL(SUM(StockTakeQuantity), 0) FROM StockBranchBinLocation WHERE StockBranchBinLocation.StockBranch = StockBranch.Oid) AS Counted"
					+ " FROM StockBranch WHERE StockBranch.StockTake = @p0 ORDER BY StockBranch.Oid", stockTakeOid);
				DateTime date = stockTakeDR.StockTakeDate == DateTime.MinValue ? DateTime.Today : stockTakeDR.StockTakeDate;
				foreach (DataRow item in items.Rows)
				{
					decimal variance = Dec(item["Counted"]) - Dec(item["StockTakeExpectedQuantity"]);
					if (variance != 0)
					{
						this.Adjust(connection, transaction, Int(item["Stock"]), Int(item["Branch"]), date, "Stock take " + stockTakeDR.Description,
							Dec(item["OnHand"]) + variance, null, stockTakeOid);
					}
				}
				Run(connection, transaction,
					"UPDATE StockBranchBinLocation SET StockTakeQuantity = 0, StockTakeQuantityEntered = 0"
					+ " WHERE StockBranch IN (SELECT Oid FROM StockBranch WHERE StockTake = @p0)", stockTakeOid);
				Run(connection, transaction, "UPDATE StockBranch SET StockTake = 0, StockTakeExpectedQuantity = 0, LastStockTakeDateTime = @p1 WHERE StockTake = @p0",
					stockTakeOid, DateTime.Now);
				Run(connection, transaction, "UPDATE StockTake SET PostedDateTime = @p0, PostedByStaff = @p1 WHERE Oid = @p2",
					DateTime.Now, ClientApplicationManager.Instance.StaffOid, stockTakeOid);
				transaction.Commit();
			}
		}

		#endregion

		#region Transfers

		/// <summary>
		/// The cost an item is transferred out of a branch at: the branch's average cost, or the
		/// item's standard cost where the stock manager says so or the branch has no average.
		/// </summary>
		public decimal GetCostPriceStockTransfer(int stockOid, int branchOid)
		{
			decimal average = 0m;
			if (this.GetStockManagerDR().StockTransferCostMethod == enumStockTransferCostMethod.Average)
			{
				average = Dec(this.GetScalar("SELECT TOP 1 CurrentAverageCost FROM StockBranch WHERE Stock = @p0 AND Branch = @p1 ORDER BY Oid", stockOid, branchOid));
			}
			return average > 0 ? average : Dec(this.GetScalar("SELECT StandardCostPrice FROM Stock WHERE Oid = @p0", stockOid));
		}

		/// <summary>
		/// Saves a transfer and its lines and moves the stock its status now calls for: sent (in
		/// transit) takes the lines' quantities out of the from branch, received puts them into
		/// the to branch at their transfer prices, and cancelling a sent transfer puts them back.
		/// A new transfer gets the next transfer number.
		/// </summary>
		public DataSet SetStockTransferDataSet(DataSet dataSet)
		{
			StockTransferDR transferDR = new StockTransferDR(dataSet.Tables["StockTransfer"].Rows[0]);
			transferDR.IsValid();
			foreach (DataRow row in dataSet.Tables["StockTransferLine"].Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					new StockTransferLineDR(row).IsValid();
				}
			}
			enumStockTransferStatus before = enumStockTransferStatus.Open;
			if (transferDR.Oid > 0)
			{
				before = (enumStockTransferStatus)Int(this.GetScalar("SELECT Status FROM StockTransfer WHERE Oid = @p0", transferDR.Oid));
			}
			enumStockTransferStatus after = transferDR.Status;
			if (before == enumStockTransferStatus.StockGoodsReceived && after != before)
			{
				throw new Exception("A received transfer cannot change status");
			}
			if (before == enumStockTransferStatus.Cancelled && after != before)
			{
				throw new Exception("A cancelled transfer cannot change status");
			}
			if (string.IsNullOrEmpty(transferDR.Code))
			{
				int number = Int(this.GetScalar("SELECT ISNULL(LastStockTransferNumber, 0) + 1 FROM StockManager"));
				this.ExecuteSql("UPDATE StockManager SET LastStockTransferNumber = @p0", number);
				transferDR.Code = "ST" + number.ToString("000000");
			}
			if (transferDR.EnteredDateTime == DateTime.MinValue)
			{
				transferDR.EnteredDateTime = DateTime.Now;
				transferDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
			}
			bool sent = before == enumStockTransferStatus.Open && (after == enumStockTransferStatus.StockGoodsInTransit || after == enumStockTransferStatus.StockGoodsReceived);
			bool received = before != enumStockTransferStatus.StockGoodsReceived && after == enumStockTransferStatus.StockGoodsReceived;
			bool returned = before == enumStockTransferStatus.StockGoodsInTransit && after == enumStockTransferStatus.Cancelled;
			if (sent && transferDR.TransferOutDate == DateTime.MinValue)
			{
				transferDR.TransferOutDate = DateTime.Today;
			}
			if (received && transferDR.TransferInDate == DateTime.MinValue)
			{
				transferDR.TransferInDate = DateTime.Today;
			}
			this.SaveRecords(dataSet, "StockTransfer");
			int sortOrder = 0;
			foreach (DataRow row in dataSet.Tables["StockTransferLine"].Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				StockTransferLineDR lineDR = new StockTransferLineDR(row);
				lineDR.StockTransfer = transferDR.Oid;
				lineDR.SortOrder = ++sortOrder;
			}
			this.SaveRecords(dataSet, "StockTransferLine");
			if (sent || received || returned)
			{
				using (DbConnection connection = this.OpenConnection())
				using (DbTransaction transaction = connection.BeginTransaction())
				{
					DataTable lines = Table(connection, transaction,
						"SELECT StockTransferLine.Stock, StockTransferLine.Quantity, StockTransferLine.TransferPrice FROM StockTransferLine"
						+ " JOIN Stock ON Stock.Oid = StockTransferLine.Stock WHERE StockTransferLine.StockTransfer = @p0 AND Stock.StockControl = 0 AND Stock.IsMiscStock = 0", transferDR.Oid);
					foreach (DataRow line in lines.Rows)
					{
						decimal quantity = Dec(line["Quantity"]);
						if (sent)
						{
							int from = this.GetOrMakeStockBranchOid(connection, transaction, Int(line["Stock"]), transferDR.FromBranch);
							this.MoveStock(connection, transaction, from, transferDR.TransferOutDate, "TransferOutQuantity", quantity, null);
						}
						if (received)
						{
							int to = this.GetOrMakeStockBranchOid(connection, transaction, Int(line["Stock"]), transferDR.ToBranch);
							this.MoveStock(connection, transaction, to, transferDR.TransferInDate, "TransferInQuantity", quantity, Dec(line["TransferPrice"]));
						}
						if (returned)
						{
							int from = this.GetOrMakeStockBranchOid(connection, transaction, Int(line["Stock"]), transferDR.FromBranch);
							this.MoveStock(connection, transaction, from, DateTime.Today, "TransferOutQuantity", -quantity, null);
						}
					}
					transaction.Commit();
				}
			}
			return this.GetStockTransferDataSet(transferDR.Oid);
		}

		/// <summary>
		/// Deletes a transfer that was never sent (status as shown: open); any other is left and
		/// false returned.
		/// </summary>
		public bool DeleteStockTransfer(int oid, enumStockTransferStatus status)
		{
			enumStockTransferStatus stored = (enumStockTransferStatus)Int(this.GetScalar("SELECT Status FROM StockTransfer WHERE Oid = @p0", oid));
			if (status != enumStockTransferStatus.Open || stored != enumStockTransferStatus.Open)
			{
				return false;
			}
			this.ExecuteSql("DELETE FROM StockTransferLine WHERE StockTransfer = @p0", oid);
			this.DeleteRecord("StockTransfer", oid);
			return true;
		}

		#endregion

		#region Bills of material and clearances

		/// <summary>
		/// Books a bill of material made at its branch: each line's item goes out by the line's
		/// quantity for each item made, and the items made come in at the cost of what went into
		/// them; each movement is a stock adjustment.
		/// </summary>
		public void PostBillOfMaterialMade(int stockBillOfMaterialOid)
		{
			DataSet dataSet = this.GetStockBillOfMaterialDataSet(stockBillOfMaterialOid);
			if (dataSet.Tables["StockBillOfMaterial"].Rows.Count == 0)
			{
				throw new Exception("Save the bill of material first");
			}
			StockBillOfMaterialDR billDR = new StockBillOfMaterialDR(dataSet);
			if (billDR.Stock <= 0)
			{
				throw new Exception("The stock item made must be entered");
			}
			if (billDR.Branch <= 0)
			{
				throw new Exception("The branch must be entered");
			}
			if (billDR.Quantity <= 0)
			{
				throw new Exception("The quantity made must be entered");
			}
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				decimal cost = 0m;
				foreach (DataRow row in dataSet.Tables["StockBillOfMaterialLine"].Rows)
				{
					StockBillOfMaterialLineDR lineDR = new StockBillOfMaterialLineDR(row);
					int stockBranchOid = this.GetOrMakeStockBranchOid(connection, transaction, lineDR.Stock, billDR.Branch);
					decimal used = lineDR.Quantity * billDR.Quantity;
					cost += used * Dec(Scalar(connection, transaction, "SELECT CurrentAverageCost FROM StockBranch WHERE Oid = @p0", stockBranchOid));
					this.MoveAdjusted(connection, transaction, stockBranchOid, "Bill of material " + billDR.Code, -used, null);
				}
				int madeOid = this.GetOrMakeStockBranchOid(connection, transaction, billDR.Stock, billDR.Branch);
				this.MoveAdjusted(connection, transaction, madeOid, "Bill of material " + billDR.Code, billDR.Quantity, Math.Round(cost / billDR.Quantity, 4));
				transaction.Commit();
			}
		}

		/// <summary>
		/// Moves a quantity in or out of a branch today as an adjustment, recorded in a StockAdjustment row.
		/// </summary>
		private void MoveAdjusted(DbConnection connection, DbTransaction transaction, int stockBranchOid, string description, decimal quantity, decimal? unitCost)
		{
			decimal costBefore = Dec(Scalar(connection, transaction, "SELECT CurrentAverageCost FROM StockBranch WHERE Oid = @p0", stockBranchOid));
			this.MoveStock(connection, transaction, stockBranchOid, DateTime.Today, "AdjustedQuantity", quantity, unitCost);
			Run(connection, transaction,
				"INSERT INTO StockAdjustment (Stock, Branch, StockBranch, TransactionDate, Description, QuantityBefore, Quantity, QuantityAfter,"
				+ " AverageCostBefore, AverageCostAfter, StockTake, EnteredByStaff, EnteredDateTime, PostedToGeneralLedger)"
				+ " SELECT Stock, Branch, Oid, @p1, @p2, OnHand - @p3, @p3, OnHand, @p4, CurrentAverageCost, 0, @p5, @p6, 0 FROM StockBranch WHERE Oid = @p0",
				stockBranchOid, DateTime.Today, description, quantity, costBefore, ClientApplicationManager.Instance.StaffOid, DateTime.Now);
		}

		/// <summary>
		/// Clears stock at a branch (in one bin, or any): ClearNegative adjusts negative on hand to
		/// zero, ClearMissing adjusts to zero the items with no bin there, ClearBin adjusts the
		/// bin's items to zero. The bin allocations of the items cleared go too where asked.
		/// </summary>
		public void SetStockBranchClearanceAdjustments(int branchOid, int binLocationOid, int userOid, string clearType, bool deleteBinIfUnused, bool deleteBinLocation)
		{
			if (branchOid <= 0)
			{
				throw new Exception("Must have a Branch");
			}
			string sql = "SELECT StockBranch.Oid, StockBranch.Stock FROM StockBranch WHERE StockBranch.Branch = @p0 AND ISNULL(StockBranch.OnHand, 0) <> 0";
			string inBin = binLocationOid > 0
				? " StockBranch.Oid IN (SELECT StockBranch FROM StockBranchBinLocation WHERE BinLocation = @p1)"
				: " StockBranch.Oid IN (SELECT StockBranch FROM StockBranchBinLocation)";
			if (clearType == "ClearNegative")
			{
				sql += " AND StockBranch.OnHand < 0" + (binLocationOid > 0 ? " AND" + inBin : "");
			}
			else if (clearType == "ClearMissing")
			{
				sql += " AND StockBranch.Oid NOT IN (SELECT StockBranch FROM StockBranchBinLocation)";
			}
			else if (clearType == "ClearBin")
			{
				sql += " AND" + inBin;
			}
			else
			{
				throw new Exception("Unknown clearance " + clearType);
			}
			DataTable items = this.GetDataTableFromSql(sql, branchOid, binLocationOid);
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				foreach (DataRow item in items.Rows)
				{
					this.Adjust(connection, transaction, Int(item["Stock"]), branchOid, DateTime.Today, "Clearance " + clearType, 0m, null, 0);
					if (deleteBinIfUnused || deleteBinLocation)
					{
						Run(connection, transaction, "DELETE FROM StockBranchBinLocation WHERE StockBranch = @p0" + (binLocationOid > 0 ? " AND BinLocation = @p1" : ""),
							Int(item["Oid"]), binLocationOid);
					}
				}
				transaction.Commit();
			}
		}

		#endregion

		#region Months

		public void SetMonthEndAverageCost(int stockBranchMonthOid, decimal averageCost)
		{
			this.ExecuteSql("UPDATE StockBranchMonth SET MonthEndAverageCost = @p0 WHERE Oid = @p1", averageCost, stockBranchMonthOid);
		}

		/// <summary>
		/// What the documents say moved in a branch month, by kind (Kind, Quantity): stock received
		/// on delivery notes, invoiced, transferred in and out, and adjusted.
		/// </summary>
		public DataTable GetStockBranchMonthProofTable(int stockBranchMonthOid)
		{
			DataTable month = this.GetDataTableFromSql(
				"SELECT StockBranchMonth.GLMonthEndDate, StockBranch.Stock, StockBranch.Branch, StockBranch.Oid FROM StockBranchMonth"
				+ " JOIN StockBranch ON StockBranch.Oid = StockBranchMonth.StockBranch WHERE StockBranchMonth.Oid = @p0", stockBranchMonthOid);
			DataTable proof = new DataTable("StockBranchMonthProof");
			proof.Columns.Add("Kind", typeof(string));
			proof.Columns.Add("Quantity", typeof(decimal));
			if (month.Rows.Count == 0)
			{
				return proof;
			}
			DateTime monthEnd = Convert.ToDateTime(month.Rows[0]["GLMonthEndDate"]);
			DateTime monthStart = new DateTime(monthEnd.Year, monthEnd.Month, 1);
			object[] values = { Int(month.Rows[0]["Stock"]), Int(month.Rows[0]["Branch"]), monthStart, monthStart.AddMonths(1), Int(month.Rows[0]["Oid"]) };
			foreach (KeyValuePair<string, string> kind in ProofQueries())
			{
				proof.Rows.Add(kind.Key, Dec(this.GetScalar(kind.Value, values)));
			}
			return proof;
		}

		/// <summary>
		/// For each kind of movement, the SQL summing it from the documents for stock @p0, branch
		/// @p1, dates from @p2 to before @p3 (branch row @p4).
		/// </summary>
		private static IEnumerable<KeyValuePair<string, string>> ProofQueries()
		{
			yield return new KeyValuePair<string, string>("ReceivedInQuantity",
				"SELECT ISNULL(SUM(DeliveryNoteLine.Quantity), 0) FROM DeliveryNoteLine JOIN DeliveryNote ON DeliveryNote.Oid = DeliveryNoteLine.DeliveryNote"
				+ " WHERE DeliveryNoteLine.Stock = @p0 AND DeliveryNote.Branch = @p1 AND DeliveryNote.ReceivedDateTime >= @p2 AND DeliveryNote.ReceivedDateTime < @p3 AND @p4 > 0");
			yield return new KeyValuePair<string, string>("InvoicedQuantity",
				"SELECT ISNULL(SUM(ReceivableInvoiceLine.Quantity), 0) FROM ReceivableInvoiceLine JOIN ReceivableInvoice ON ReceivableInvoice.Oid = ReceivableInvoiceLine.ReceivableInvoice"
				+ " WHERE ReceivableInvoiceLine.Stock = @p0 AND ReceivableInvoice.Branch = @p1 AND ReceivableInvoice.InvoiceDate >= @p2 AND ReceivableInvoice.InvoiceDate < @p3 AND @p4 > 0");
			yield return new KeyValuePair<string, string>("TransferInQuantity",
				"SELECT ISNULL(SUM(StockTransferLine.Quantity), 0) FROM StockTransferLine JOIN StockTransfer ON StockTransfer.Oid = StockTransferLine.StockTransfer"
				+ " WHERE StockTransferLine.Stock = @p0 AND StockTransfer.ToBranch = @p1 AND StockTransfer.Status = 2 AND StockTransfer.TransferInDate >= @p2 AND StockTransfer.TransferInDate < @p3 AND @p4 > 0");
			yield return new KeyValuePair<string, string>("TransferOutQuantity",
				"SELECT ISNULL(SUM(StockTransferLine.Quantity), 0) FROM StockTransferLine JOIN StockTransfer ON StockTransfer.Oid = StockTransferLine.StockTransfer"
				+ " WHERE StockTransferLine.Stock = @p0 AND StockTransfer.FromBranch = @p1 AND StockTransfer.Status IN (1, 2) AND StockTransfer.TransferOutDate >= @p2 AND StockTransfer.TransferOutDate < @p3 AND @p4 > 0");
			yield return new KeyValuePair<string, string>("AdjustedQuantity",
				"SELECT ISNULL(SUM(Quantity), 0) FROM StockAdjustment WHERE StockBranch = @p4 AND TransactionDate >= @p2 AND TransactionDate < @p3 AND Stock = @p0 AND Branch = @p1");
		}

		/// <summary>
		/// What differs between a branch month and the documents' proof of it: each kind whose
		/// quantity differs, and a changed quantity other than the sum of the kinds.
		/// </summary>
		public List<string> CheckStockBranchMonthProofArrayIsValid(int stockBranchMonthOid, DataTable proofTable)
		{
			List<string> results = new List<string>();
			DataTable month = this.GetDataTableFromSql(
				"SELECT StockBranchMonth.*, Stock.Code AS StockCode FROM StockBranchMonth JOIN StockBranch ON StockBranch.Oid = StockBranchMonth.StockBranch"
				+ " JOIN Stock ON Stock.Oid = StockBranch.Stock WHERE StockBranchMonth.Oid = @p0", stockBranchMonthOid);
			if (month.Rows.Count == 0)
			{
				results.Add("Stock branch month " + stockBranchMonthOid + " not found");
				return results;
			}
			DataRow row = month.Rows[0];
			string code = Convert.ToString(row["StockCode"]);
			decimal sum = 0m;
			for (int i = 0; i < MonthColumns.Length; i++)
			{
				decimal recorded = Dec(row[MonthColumns[i]]);
				sum += recorded * MonthSigns[i];
				foreach (DataRow proof in proofTable.Select("Kind = '" + MonthColumns[i] + "'"))
				{
					if (Dec(proof["Quantity"]) != recorded)
					{
						results.Add(code + "\t" + MonthColumns[i] + " " + recorded.ToString("N2") + " but documents " + Dec(proof["Quantity"]).ToString("N2"));
					}
				}
			}
			if (sum != Dec(row["ChangedQuantity"]))
			{
				results.Add(code + "\tChangedQuantity " + Dec(row["ChangedQuantity"]).ToString("N2") + " but movements add to " + sum.ToString("N2"));
			}
			return results;
		}

		#endregion
	}
}
