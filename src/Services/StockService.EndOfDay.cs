using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Veldazo
{
	/// <summary>
	/// The stock jobs of the end of day and the month close: rebuilding totals from the documents,
	/// tidying barcodes, groups and life cycles, reorder suggestions, kit costs, the price file
	/// links, and the postings to the general ledger.
	/// </summary>
	public partial class StockService
	{
		#region Rebuilds from the documents

		/// <summary>
		/// Sets one kind of movement of every branch month of the date's month from the documents
		/// (SQL giving Stock, Branch, Quantity), then each month's changed quantity as the sum of
		/// its kinds.
		/// </summary>
		private void RebuildMonthKind(DateTime date, string kind, string documentsSql)
		{
			DateTime monthEnd = MonthEnd(date);
			DateTime monthStart = new DateTime(monthEnd.Year, monthEnd.Month, 1);
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				Run(connection, transaction, "UPDATE StockBranchMonth SET " + kind + " = 0 WHERE GLMonthEndDate = @p0", monthEnd);
				foreach (DataRow row in Table(connection, transaction, documentsSql, monthStart, monthStart.AddMonths(1)).Rows)
				{
					if (Int(row["Stock"]) <= 0 || Int(row["Branch"]) <= 0)
					{
						continue;
					}
					int stockBranchOid = this.GetOrMakeStockBranchOid(connection, transaction, Int(row["Stock"]), Int(row["Branch"]));
					if (Int(Scalar(connection, transaction, "SELECT COUNT(*) FROM StockBranchMonth WHERE StockBranch = @p0 AND GLMonthEndDate = @p1", stockBranchOid, monthEnd)) == 0)
					{
						Run(connection, transaction,
							"INSERT INTO StockBranchMonth (StockBranch, GLMonthEndDate, ReceivedInQuantity, InvoicedQuantity, TransferInQuantity, TransferOutQuantity, AdjustedQuantity, ChangedQuantity)"
							+ " VALUES (@p0, @p1, 0, 0, 0, 0, 0, 0)", stockBranchOid, monthEnd);
					}
					Run(connection, transaction, "UPDATE StockBranchMonth SET " + kind + " = @p0 WHERE StockBranch = @p1 AND GLMonthEndDate = @p2",
						Dec(row["Quantity"]), stockBranchOid, monthEnd);
				}
				Run(connection, transaction,
					"UPDATE StockBranchMonth SET ChangedQuantity = ISNULL(ReceivedInQuantity, 0) - ISNULL(InvoicedQuantity, 0) + ISNULL(TransferInQuantity, 0)"
					+ " - ISNULL(TransferOutQuantity, 0) + ISNULL(AdjustedQuantity, 0) WHERE GLMonthEndDate = @p0", monthEnd);
				transaction.Commit();
			}
		}

		public void EndOfDayStockRebuildInvoicedAndDispatched(DateTime date)
		{
			this.RebuildMonthKind(date, "InvoicedQuantity",
				"SELECT ReceivableInvoiceLine.Stock, ReceivableInvoice.Branch, SUM(ReceivableInvoiceLine.Quantity) AS Quantity FROM ReceivableInvoiceLine"
				+ " JOIN ReceivableInvoice ON ReceivableInvoice.Oid = ReceivableInvoiceLine.ReceivableInvoice"
				+ " JOIN Stock ON Stock.Oid = ReceivableInvoiceLine.Stock AND Stock.StockControl = 0"
				+ " WHERE ReceivableInvoice.InvoiceDate >= @p0 AND ReceivableInvoice.InvoiceDate < @p1 GROUP BY ReceivableInvoiceLine.Stock, ReceivableInvoice.Branch");
		}

		public void EndOfDayStockRebuildReceivedIn(DateTime date)
		{
			this.RebuildMonthKind(date, "ReceivedInQuantity",
				"SELECT DeliveryNoteLine.Stock, DeliveryNote.Branch, SUM(DeliveryNoteLine.Quantity) AS Quantity FROM DeliveryNoteLine"
				+ " JOIN DeliveryNote ON DeliveryNote.Oid = DeliveryNoteLine.DeliveryNote"
				+ " JOIN Stock ON Stock.Oid = DeliveryNoteLine.Stock AND Stock.StockControl = 0"
				+ " WHERE DeliveryNote.ReceivedDateTime >= @p0 AND DeliveryNote.ReceivedDateTime < @p1 GROUP BY DeliveryNoteLine.Stock, DeliveryNote.Branch");
		}

		public void EndOfDayStockRebuildTransfers(DateTime date)
		{
			this.RebuildMonthKind(date, "TransferInQuantity",
				"SELECT StockTransferLine.Stock, StockTransfer.ToBranch AS Branch, SUM(StockTransferLine.Quantity) AS Quantity FROM StockTransferLine"
				+ " JOIN StockTransfer ON StockTransfer.Oid = StockTransferLine.StockTransfer"
				+ " JOIN Stock ON Stock.Oid = StockTransferLine.Stock AND Stock.StockControl = 0 AND Stock.IsMiscStock = 0"
				+ " WHERE StockTransfer.Status = 2 AND StockTransfer.TransferInDate >= @p0 AND StockTransfer.TransferInDate < @p1 GROUP BY StockTransferLine.Stock, StockTransfer.ToBranch");
			this.RebuildMonthKind(date, "TransferOutQuantity",
				"SELECT StockTransferLine.Stock, StockTransfer.FromBranch AS Branch, SUM(StockTransferLine.Quantity) AS Quantity FROM StockTransferLine"
				+ " JOIN StockTransfer ON StockTransfer.Oid = StockTransferLine.StockTransfer"
				+ " JOIN Stock ON Stock.Oid = StockTransferLine.Stock AND Stock.StockControl = 0 AND Stock.IsMiscStock = 0"
				+ " WHERE StockTransfer.Status IN (1, 2) AND StockTransfer.TransferOutDate >= @p0 AND StockTransfer.TransferOutDate < @p1 GROUP BY StockTransferLine.Stock, StockTransfer.FromBranch");
		}

		/// <summary>
		/// Each branch row's on hand becomes the sum of its months' movements, and each item's the
		/// sum of its branches.
		/// </summary>
		public void EndOfDayStockRebuildOnHand()
		{
			this.ExecuteSql("UPDATE StockBranch SET OnHand = (SELECT ISNULL(SUM(ChangedQuantity), 0) FROM StockBranchMonth WHERE StockBranchMonth.StockBranch = StockBranch.Oid)");
			this.ExecuteSql("UPDATE Stock SET OnHand = (SELECT ISNULL(SUM(OnHand), 0) FROM StockBranch WHERE StockBranch.Stock = Stock.Oid)");
		}

		/// <summary>
		/// Each branch row's quantity on order: what its branch's purchase orders have yet to
		/// receive.
		/// </summary>
		public void EndOfDayStockRebuildPendingAndOnOrderTotals()
		{
			this.ExecuteSql(
				"UPDATE StockBranch SET OnOrderQuantity = (SELECT ISNULL(SUM(PurchaseOrderLine.NotYetSuppliedQuantity), 0) FROM PurchaseOrderLine"
				+ " JOIN PurchaseOrder ON PurchaseOrder.Oid = PurchaseOrderLine.PurchaseOrder"
				+ " WHERE PurchaseOrderLine.Stock = StockBranch.Stock AND PurchaseOrder.Branch = StockBranch.Branch AND PurchaseOrderLine.NotYetSuppliedQuantity > 0)");
		}

		/// <summary>
		/// What the branch should order of each item: where on hand and on order have fallen to
		/// the reorder level, the reorder quantity or what brings it up to the maximum, whichever
		/// is more; otherwise nothing.
		/// </summary>
		public void EndOfDayStockSetStockBranchShouldOrderDetails(int branchOid)
		{
			this.ExecuteSql(
				"UPDATE StockBranch SET ShouldOrderQuantity = CASE"
				+ " WHEN ISNULL(ReorderLevel, 0) <= 0 AND ISNULL(MaximumQuantity, 0) <= 0 THEN 0"
				+ " WHEN ISNULL(OnHand, 0) + ISNULL(OnOrderQuantity, 0) > ISNULL(ReorderLevel, 0) THEN 0"
				+ " WHEN ISNULL(ReorderQuantity, 0) > ISNULL(MaximumQuantity, 0) - ISNULL(OnHand, 0) - ISNULL(OnOrderQuantity, 0) THEN ISNULL(ReorderQuantity, 0)"
				+ " ELSE ISNULL(MaximumQuantity, 0) - ISNULL(OnHand, 0) - ISNULL(OnOrderQuantity, 0) END WHERE Branch = @p0", branchOid);
		}

		#endregion

		#region Tidying

		public void EndOfDayCheckStockCategoryOnStockGroup()
		{
			this.AssignOrphanStockGroupsToDefaultStockCategory();
		}

		/// <summary>
		/// Gives each stock group without a category the stock manager's default category.
		/// </summary>
		public void AssignOrphanStockGroupsToDefaultStockCategory()
		{
			int category = this.GetStockManagerDR().DefaultStockCategory;
			if (category > 0)
			{
				this.ExecuteSql("UPDATE StockGroup SET StockCategory = @p0 WHERE StockCategory IS NULL OR StockCategory = 0", category);
			}
		}

		/// <summary>
		/// Items with a bin location somewhere are normally stocked: their policy becomes hold stock.
		/// </summary>
		public void ResetStockWithBinLocationToNormallyStocked()
		{
			this.ExecuteSql("UPDATE Stock SET StockPolicy = @p0 WHERE StockPolicy <> @p0 AND Oid IN"
				+ " (SELECT StockBranch.Stock FROM StockBranchBinLocation JOIN StockBranch ON StockBranch.Oid = StockBranchBinLocation.StockBranch)",
				(int)enumStockPolicy.HoldStock);
		}

		/// <summary>
		/// Ranks the items by what they sold over the past twelve months (quantity invoiced ×
		/// selling price): the first fifth become key product indicator 0 (top 20%), the next fifths
		/// 1, 2 and 4 (top 40, 60, 80%), the rest and items that sold nothing 5.
		/// </summary>
		public void ResetStockKeyProductIndicatior(ProgressDelegate progress)
		{
			DataTable sales = this.GetDataTableFromSql(
				"SELECT StockBranch.Stock, SUM(StockBranchMonth.InvoicedQuantity * ISNULL(Stock.SellingPrice, 0)) AS Sold FROM StockBranchMonth"
				+ " JOIN StockBranch ON StockBranch.Oid = StockBranchMonth.StockBranch JOIN Stock ON Stock.Oid = StockBranch.Stock"
				+ " WHERE StockBranchMonth.GLMonthEndDate > @p0 GROUP BY StockBranch.Stock HAVING SUM(StockBranchMonth.InvoicedQuantity * ISNULL(Stock.SellingPrice, 0)) > 0"
				+ " ORDER BY Sold DESC", DateTime.Today.AddMonths(-12));
			this.ExecuteSql("UPDATE Stock SET KeyProductIndicator = 5");
			int[] indicators = { 0, 1, 2, 4, 5 };
			for (int i = 0; i < sales.Rows.Count; i++)
			{
				this.ExecuteSql("UPDATE Stock SET KeyProductIndicator = @p0 WHERE Oid = @p1", indicators[i * 5 / sales.Rows.Count], Int(sales.Rows[i]["Stock"]));
			}
			if (progress != null)
			{
				progress("Key product indicators set on " + sales.Rows.Count + " items that sold");
			}
		}

		/// <summary>
		/// Makes a security role for each stock manager role not set yet (named after the job it
		/// guards) and sets it on the stock manager.
		/// </summary>
		public void MakeStandardSecurityRoles()
		{
			ClientApplicationManager.Instance.CheckUserIsAdmin();
			StockManagerDR stockManagerDR = this.GetStockManagerDR();
			foreach (DBColumnDefinition definition in StockManagerDR.DBColumnDefinitions)
			{
				if (!definition.Name.EndsWith("SecurityRole") || Int(stockManagerDR.Row[definition.Name]) != 0)
				{
					continue;
				}
				string description = "Stock " + System.Text.RegularExpressions.Regex.Replace(definition.Name.Substring(0, definition.Name.Length - "SecurityRole".Length), "(?<=[a-z])(?=[A-Z])", " ");
				int role = Int(this.GetScalar("INSERT INTO SecurityRole (Code, Description, Active) VALUES (@p0, @p1, 1); SELECT CAST(SCOPE_IDENTITY() AS int)",
					"STK-" + definition.Name.Substring(0, Math.Min(definition.Name.Length - "SecurityRole".Length, 40)).ToUpper(), description));
				this.ExecuteSql("UPDATE StockManager SET [" + definition.Name + "] = @p0 WHERE Oid = @p1", role, stockManagerDR.Oid);
			}
		}

		/// <summary>
		/// Obsolete items lose their barcodes, so a scan finds the item that replaced them.
		/// </summary>
		public void EndOfDayStockDeleteBarcodesOnObsoleteStockItems()
		{
			this.ExecuteSql("DELETE FROM StockBarcode WHERE Stock IN (SELECT Oid FROM Stock WHERE LifeCycle = @p0)", (int)enumStockLifeCycleSelection.Obsolete);
		}

		/// <summary>
		/// Barcodes that are blank or belong to no item go.
		/// </summary>
		public void EndOfDayStockDeleteInvalidBarcodes()
		{
			this.ExecuteSql("DELETE FROM StockBarcode WHERE Code IS NULL OR LTRIM(RTRIM(Code)) = '' OR Stock NOT IN (SELECT Oid FROM Stock)");
		}

		/// <summary>
		/// Items past their obsolete date become obsolete; new items available for three months
		/// become current.
		/// </summary>
		public void EndOfDayStockReviewLifeCycle()
		{
			this.ExecuteSql("UPDATE Stock SET LifeCycle = @p0 WHERE ObsoleteDate IS NOT NULL AND ObsoleteDate <= @p1 AND LifeCycle <> @p0",
				(int)enumStockLifeCycleSelection.Obsolete, DateTime.Today);
			this.ExecuteSql("UPDATE Stock SET LifeCycle = @p0 WHERE LifeCycle = @p1 AND InitialAvailabilityDate IS NOT NULL AND InitialAvailabilityDate <= @p2",
				(int)enumStockLifeCycleSelection.Current, (int)enumStockLifeCycleSelection.New, DateTime.Today.AddMonths(-3));
		}

		/// <summary>
		/// Where an item's preferred supplier's code for it is linked to the price file, the other
		/// suppliers' codes for it are no longer linked, so the file updates the item once.
		/// </summary>
		public void EndOfDayStockUnlinkNonPreferredWithLinkedPreferred()
		{
			this.ExecuteSql(
				"UPDATE PayableStock SET NationalSupplierOid = 0 WHERE ISNULL(NationalSupplierOid, 0) > 0"
				+ " AND PayableAccount <> (SELECT ISNULL(PreferredPayableAccount, 0) FROM Stock WHERE Stock.Oid = PayableStock.Stock)"
				+ " AND Stock IN (SELECT Preferred.Stock FROM PayableStock Preferred JOIN Stock ON Stock.Oid = Preferred.Stock"
				+ " WHERE Preferred.PayableAccount = Stock.PreferredPayableAccount AND ISNULL(Preferred.NationalSupplierOid, 0) > 0)");
		}

		/// <summary>
		/// A kit's standard cost becomes the sum of its components' standard costs.
		/// </summary>
		public void EndOfDayUpdateKitCostPrices()
		{
			this.ExecuteSql(
				"UPDATE Stock SET StandardCostPrice = (SELECT ISNULL(SUM(StockComponent.Quantity * Component.StandardCostPrice), 0) FROM StockComponent"
				+ " JOIN Stock Component ON Component.Oid = StockComponent.Component WHERE StockComponent.Stock = Stock.Oid)"
				+ " WHERE IsKit = 1 AND Oid IN (SELECT Stock FROM StockComponent)");
		}

		/// <summary>
		/// Marks the items that have a supplier code linked to the price file.
		/// </summary>
		public void SyncIsLinkedToNationalPriceFile()
		{
			this.ExecuteSql("UPDATE Stock SET IsLinkedToGarleRixFile = 0 WHERE IsLinkedToGarleRixFile = 1 AND Oid NOT IN"
				+ " (SELECT Stock FROM PayableStock WHERE ISNULL(NationalSupplierOid, 0) > 0 AND Stock IS NOT NULL)");
			this.ExecuteSql("UPDATE Stock SET IsLinkedToGarleRixFile = 1 WHERE IsLinkedToGarleRixFile = 0 AND Oid IN"
				+ " (SELECT Stock FROM PayableStock WHERE ISNULL(NationalSupplierOid, 0) > 0 AND Stock IS NOT NULL)");
		}

		/// <summary>
		/// Where the stock manager says so, takes the national supplier's suffix ("-SUFFIX") off the
		/// codes of items linked to the price file, where the code without it is free. At most
		/// maximumItems items (0: all).
		/// </summary>
		public void StripStockCodeSuffix(ProgressDelegate progress, int maximumItems)
		{
			if (!this.GetStockManagerDR().StripStockCodeTaldazaSuffix)
			{
				return;
			}
			List<string> suffixes = new List<string>();
			ClientApplicationManager.Instance.LoginGarleRix();
			foreach (DataRow row in ClientApplicationManager.Instance.GarleRixFactory.GetCommonService()
				.GetDataTableFromSql("SELECT StockCodeSuffix FROM NationalSupplier WHERE StockCodeSuffix IS NOT NULL AND StockCodeSuffix <> ''").Rows)
			{
				suffixes.Add("-" + Convert.ToString(row["StockCodeSuffix"]));
			}
			int done = 0;
			foreach (string suffix in suffixes)
			{
				DataTable items = this.GetDataTableFromSql("SELECT Oid, Code FROM Stock WHERE IsLinkedToGarleRixFile = 1 AND Code LIKE @p0 ORDER BY Code", "%" + suffix);
				foreach (DataRow item in items.Rows)
				{
					if (maximumItems > 0 && done >= maximumItems)
					{
						return;
					}
					string code = Convert.ToString(item["Code"]);
					string stripped = code.Substring(0, code.Length - suffix.Length);
					if (stripped == "" || this.GetStringFromSql("SELECT COUNT(*) FROM Stock WHERE Code = @p0", stripped) != "0")
					{
						continue;
					}
					this.ExecuteSql("UPDATE Stock SET Code = @p0, CodeAndFullDescription = @p0 + ' ' + ISNULL(FullDescription, '') WHERE Oid = @p1", stripped, Int(item["Oid"]));
					done++;
					if (progress != null)
					{
						progress("Stock code " + code + " is now " + stripped);
					}
				}
			}
		}

		/// <summary>
		/// The item linked to the price file item (its national supplier's payable account's code
		/// for it); failing that, where the stock manager makes stock on import, a new item made
		/// from the price file item, linked to it; else 0.
		/// </summary>
		public int GetOrMakeStockItemFromGarleRixOrZero(GarleRixDR garleRixDR, NationalSupplierDR nationalSupplierDR, bool useNationalPrices)
		{
			string linked = this.GetStringFromSql(
				"SELECT TOP 1 PayableStock.Stock FROM PayableStock JOIN Stock ON Stock.Oid = PayableStock.Stock"
				+ " WHERE PayableStock.NationalSupplierOid = @p0 AND PayableStock.SupplierStockCode = @p1 ORDER BY PayableStock.Oid", garleRixDR.NationalSupplier, garleRixDR.Code);
			if (linked != "")
			{
				return Convert.ToInt32(linked);
			}
			StockManagerDR stockManagerDR = this.GetStockManagerDR();
			if (!stockManagerDR.GarleRixMakeNewStockWhenImporting)
			{
				return 0;
			}
			DataTable payableAccounts = this.GetDataTableFromSql("SELECT Oid FROM PayableAccount WHERE NationalSupplier = @p0", garleRixDR.NationalSupplier);
			int payableAccountOid = payableAccounts.Rows.Count == 1 ? Int(payableAccounts.Rows[0]["Oid"]) : 0;
			string code = string.IsNullOrEmpty(garleRixDR.StandardisedCode) ? garleRixDR.Code : garleRixDR.StandardisedCode;
			if (nationalSupplierDR != null && !string.IsNullOrEmpty(nationalSupplierDR.StockCodeSuffix) && !stockManagerDR.StripStockCodeTaldazaSuffix)
			{
				code += "-" + nationalSupplierDR.StockCodeSuffix;
			}
			if (this.GetStringFromSql("SELECT COUNT(*) FROM Stock WHERE Code = @p0", code) != "0")
			{
				return 0;
			}
			DataSet dataSet = RecordDataSet.Construct("Stock", StockDR.DBColumnDefinitions);
			StockDR stockDR = new StockDR(dataSet);
			stockDR.Code = code;
			stockDR.AlternateCode = garleRixDR.ReplacementAlternateCode;
			stockDR.DescriptionLineOne = garleRixDR.DescriptionForCLientDocuments;
			stockDR.Brand = garleRixDR.Brand;
			stockDR.ManufactureMarking = garleRixDR.ManufactureMarking;
			stockDR.UnitDescription = garleRixDR.UnitDescription;
			stockDR.SellingPrice = garleRixDR.Price;
			stockDR.StandardCostPrice = useNationalPrices && garleRixDR.BuyPrice > 0 ? garleRixDR.BuyPrice : Math.Round(garleRixDR.Price * (100m - garleRixDR.DiscountPercent) / 100m, 4);
			stockDR.StockGroup = Int(this.GetScalar("SELECT TOP 1 Oid FROM StockGroup WHERE Code = @p0", garleRixDR.GarleRixGroupCode));
			if (stockDR.StockGroup == 0)
			{
				stockDR.StockGroup = stockManagerDR.DefaultStockGroup;
			}
			stockDR.OverrideDiscountGroup = Int(this.GetScalar("SELECT TOP 1 Oid FROM DiscountGroup WHERE Code = @p0", garleRixDR.GarleRixDiscountGroupCode));
			if (stockDR.OverrideDiscountGroup == 0)
			{
				stockDR.OverrideDiscountGroup = stockManagerDR.DefaultDiscountGroup;
			}
			stockDR.PreferredPayableAccount = payableAccountOid;
			stockDR.ObsoleteDate = garleRixDR.ObsoleteDate;
			stockDR.IsLinkedToGarleRixFile = true;
			stockDR.LastPriceFeedCheckedDateTime = DateTime.Now;
			this.SetStockDataSet(dataSet);
			this.ExecuteSql("INSERT INTO PayableStock (PayableAccount, Stock, SupplierStockCode, NationalSupplierOid) VALUES (@p0, @p1, @p2, @p3)",
				payableAccountOid, stockDR.Oid, garleRixDR.Code, garleRixDR.NationalSupplier);
			if (!string.IsNullOrEmpty(garleRixDR.Barcode) && this.GetStringFromSql("SELECT COUNT(*) FROM StockBarcode WHERE Code = @p0", garleRixDR.Barcode) == "0")
			{
				this.ExecuteSql("INSERT INTO StockBarcode (Stock, Code, Quantity) VALUES (@p0, @p1, 1)", stockDR.Oid, garleRixDR.Barcode);
			}
			return stockDR.Oid;
		}

		#endregion

		#region General ledger

		/// <summary>
		/// A journal of the lines given (account, branch, amount, description), when any amount is
		/// not zero; returns its Oid or 0.
		/// </summary>
		private int PostJournal(DbConnection connection, DbTransaction transaction, string code, string description, DateTime journalDate, int staffOid,
			List<object[]> lines)
		{
			bool any = false;
			foreach (object[] line in lines)
			{
				if ((decimal)line[2] != 0)
				{
					any = true;
				}
			}
			if (!any)
			{
				return 0;
			}
			int journalOid = Int(Scalar(connection, transaction,
				"INSERT INTO GeneralLedgerJournal (Code, Description, JournalDate, EnterByStaff, EnteredDateTime) VALUES (@p0, @p1, @p2, @p3, @p4);"
				+ " SELECT CAST(SCOPE_IDENTITY() AS int)", code, description, journalDate, staffOid, DateTime.Now));
			foreach (object[] line in lines)
			{
				if ((decimal)line[2] == 0)
				{
					continue;
				}
				if ((int)line[0] <= 0)
				{
					throw new Exception("A general ledger account for " + line[3] + " is not set on the stock manager");
				}
				Run(connection, transaction,
					"INSERT INTO GeneralLedgerJournalLine (GeneralLedgerJournal, GeneralLedgerAccount, Company, Branch, Department, Currency, Amount, CurrencyAmount, Description, Reference)"
					+ " SELECT @p0, @p1, Company, Oid, (SELECT TOP 1 DefaultDepartment FROM DatabaseManager), (SELECT TOP 1 DefaultCurrency FROM DatabaseManager), @p3, @p3, @p4, @p5 FROM Branch WHERE Oid = @p2",
					journalOid, line[0], line[1], line[2], line[3], code);
			}
			return journalOid;
		}

		/// <summary>
		/// Posts each received transfer not yet posted: its value (quantity × transfer price) goes
		/// out of the sending branch's transfer out account and into the receiving branch's
		/// transfer in account, in one journal.
		/// </summary>
		public void PostStockTransfersToGeneralLedger(int staffOid, ProgressDelegate progress)
		{
			StockManagerDR stockManagerDR = this.GetStockManagerDR();
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				DataTable transfers = Table(connection, transaction,
					"SELECT StockTransfer.Oid, StockTransfer.Code, StockTransfer.FromBranch, StockTransfer.ToBranch,"
					+ " (SELECT ISNULL(SUM(Quantity * TransferPrice), 0) FROM StockTransferLine WHERE StockTransferLine.StockTransfer = StockTransfer.Oid) AS Amount"
					+ " FROM StockTransfer WHERE StockTransfer.Status = 2 AND StockTransfer.PostedToGeneralLedger = 0 ORDER BY StockTransfer.Oid");
				if (progress != null)
				{
					progress(transfers.Rows.Count + " stock transfers to post to the general ledger");
				}
				if (transfers.Rows.Count == 0)
				{
					return;
				}
				List<object[]> lines = new List<object[]>();
				foreach (DataRow transfer in transfers.Rows)
				{
					decimal amount = Math.Round(Dec(transfer["Amount"]), 2);
					lines.Add(new object[] { stockManagerDR.TransferOutGeneralLedgerAccount, Int(transfer["FromBranch"]), -amount, "Transfer out " + transfer["Code"] });
					lines.Add(new object[] { stockManagerDR.TransferInGeneralLedgerAccount, Int(transfer["ToBranch"]), amount, "Transfer in " + transfer["Code"] });
				}
				int journalOid = this.PostJournal(connection, transaction, "ST" + DateTime.Now.ToString("yyMMddHHmm"), "Stock transfers", DateTime.Today, staffOid, lines);
				foreach (DataRow transfer in transfers.Rows)
				{
					Run(connection, transaction, "UPDATE StockTransfer SET PostedToGeneralLedger = 1, GeneralLedgerJournal = @p0 WHERE Oid = @p1", journalOid, Int(transfer["Oid"]));
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Brings the general ledger's stock on hand up to date for each branch: the value of its
		/// stock (on hand × average cost) less what the balance sheet stock account already holds
		/// for the branch up to the date is journalled to the balance sheet account against the
		/// trading account.
		/// </summary>
		public void PostStockValuationBalancingJournal(DateTime journalDate, string code, ProgressDelegate progress)
		{
			StockManagerDR stockManagerDR = this.GetStockManagerDR();
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				DataTable branches = Table(connection, transaction,
					"SELECT Branch, SUM(ISNULL(OnHand, 0) * ISNULL(CurrentAverageCost, 0)) AS Value FROM StockBranch GROUP BY Branch ORDER BY Branch");
				List<object[]> lines = new List<object[]>();
				foreach (DataRow branch in branches.Rows)
				{
					decimal held = Dec(Scalar(connection, transaction,
						"SELECT ISNULL(SUM(GeneralLedgerJournalLine.Amount), 0) FROM GeneralLedgerJournalLine"
						+ " JOIN GeneralLedgerJournal ON GeneralLedgerJournal.Oid = GeneralLedgerJournalLine.GeneralLedgerJournal"
						+ " WHERE GeneralLedgerJournalLine.GeneralLedgerAccount = @p0 AND GeneralLedgerJournalLine.Branch = @p1 AND GeneralLedgerJournal.JournalDate <= @p2",
						stockManagerDR.BalanceSheetClosingGeneralLedgerAccount, Int(branch["Branch"]), journalDate));
					decimal change = Math.Round(Dec(branch["Value"]) - held, 2);
					lines.Add(new object[] { stockManagerDR.BalanceSheetClosingGeneralLedgerAccount, Int(branch["Branch"]), change, "Stock on hand" });
					lines.Add(new object[] { stockManagerDR.TradingAccountClosingBalanceGeneralLedgerAccount, Int(branch["Branch"]), -change, "Stock on hand" });
				}
				int journalOid = this.PostJournal(connection, transaction, code, "Stock valuation at " + journalDate.ToString("dd-MMM-yy"), journalDate,
					ClientApplicationManager.Instance.StaffOid, lines);
				if (progress != null)
				{
					progress(journalOid == 0 ? "Stock valuation needs no journal" : "Stock valuation journal posted");
				}
				transaction.Commit();
			}
		}

		#endregion
	}
}
