using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The sales orders and sales quotes: reading and saving them with their lines, their edit
	/// locks and codes, delivering what is delivered today on packing slips (taking it off the
	/// branch's stock) and invoicing the packing slips; a packing slip's and an invoice's details.
	/// </summary>
	public partial class ReceivableService
	{
		private const string SalesOrderLineSelect = "SELECT SalesOrderLine.*, Stock.Code AS StockCode, Stock.FullDescription AS StockFullDescription, "
			+ "V7Tax.TaxRate1, V7Tax.TaxDecimalPlace1, V7Tax.TaxRate2, V7Tax.TaxDecimalPlace2, V7Tax.Tax2IncludesTax1, "
			+ "V7Tax.TaxRate3, V7Tax.TaxDecimalPlace3, V7Tax.Tax3IncludesTax1, V7Tax.Tax3IncludesTax2 "
			+ "FROM SalesOrderLine LEFT JOIN Stock ON Stock.Oid = SalesOrderLine.Stock LEFT JOIN V7Tax ON V7Tax.Oid = SalesOrderLine.Tax ";

		#region Sales orders

		/// <summary>
		/// A sales order (table SalesOrder), its lines with their stock and tax rates and amounts
		/// (SalesOrderLine, in their order), its packing slips (PackingSlip) and, when asked, the
		/// user's SecurityCrud row (viewing and maintaining receivables).
		/// </summary>
		public DataSet GetSalesOrderDataSet(bool includeSecurityCrud, int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("SalesOrder", oid);
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("Sales order " + oid + " not found");
			}
			VeldazoDR.AddColumnsToTable(dataSet.Tables[0], SalesOrderDR.DBColumnDefinitions);
			SalesOrderDR.AddNonDBColumnsToTable(dataSet.Tables[0]);
			DataTable lines = this.GetDataTableFromSql(SalesOrderLineSelect + "WHERE SalesOrderLine.SalesOrder = @p0 ORDER BY SalesOrderLine.SortOrder, SalesOrderLine.Oid", oid);
			lines.TableName = "SalesOrderLine";
			VeldazoDR.AddColumnsToTable(lines, SalesOrderLineDR.DBColumnDefinitions);
			SalesOrderLineDR.AddNonDBColumnsToTable(lines);
			foreach (DataRow row in lines.Rows)
			{
				LineAmounts.Calculate(row);
			}
			dataSet.Tables.Add(lines);
			DataTable slips = this.AddRecordTable(dataSet, "PackingSlip", "SalesOrder", oid);
			VeldazoDR.AddColumnsToTable(slips, PackingSlipDR.DBColumnDefinitions);
			PackingSlipDR.AddNonDBColumnsToTable(slips);
			if (includeSecurityCrud)
			{
				ReceivableManagerDR manager = this.GetReceivableManagerDR();
				dataSet.Tables.Add(NewSecurityCrudTable(manager.ViewSecurityRole, manager.MaintenanceSecurityRole, "sales orders"));
			}
			dataSet.AcceptChanges();
			return dataSet;
		}

		/// <summary>
		/// Saves a sales order and its lines in one transaction, its statuses and margin set from
		/// its lines first (a new order gets a code); returns it read again.
		/// </summary>
		public DataSet SetSalesOrderDataSet(int userOid, DataSet dataSet)
		{
			DataTable table = dataSet.Tables["SalesOrder"];
			SalesOrderDR order = new SalesOrderDR(table.Rows[0]);
			if (order.ReceivableAccount == 0)
			{
				throw new Exception("Receivable Account must be entered");
			}
			if (order.Branch == 0)
			{
				throw new Exception("Branch must be entered");
			}
			if (string.IsNullOrEmpty(order.Code))
			{
				order.Code = this.SalesOrderGetNewCode();
			}
			if (order.EnteredDateTime == DateTime.MinValue)
			{
				order.EnteredDateTime = DateTime.Now;
			}
			foreach (DataRow row in dataSet.Tables["SalesOrderLine"].Rows)
			{
				if (row.RowState != DataRowState.Deleted && new SalesOrderLineDR(row).Stock == 0)
				{
					throw new Exception("Each sales order line must have a stock item");
				}
			}
			ReceivableAccountDR account = new ReceivableAccountDR(this.GetReceivableAccountDataSet(false, order.ReceivableAccount, false, false));
			SalesOrderDR.SetAllStatusDetails(dataSet, this.GetReceivableManagerDR(), account, null);
			SetEmptyBoolsToFalse(table);
			this.SaveSalesRecordAndLines(dataSet, "SalesOrder", "SalesOrderLine");
			int oid = new SalesOrderDR(table.Rows[0]).Oid;
			this.LockSalesOrder(oid);
			return this.GetSalesOrderDataSet(true, oid);
		}

		/// <summary>
		/// Deletes a sales order nothing has been delivered from, with its lines.
		/// </summary>
		public void DeleteSalesOrder(int oid)
		{
			CheckRole(this.GetReceivableManagerDR().MaintenanceSecurityRole);
			if (Int(this.GetScalar("SELECT COUNT(*) FROM PackingSlip WHERE SalesOrder = @p0", oid)) > 0)
			{
				throw new Exception("Goods have been delivered on this sales order; it cannot be deleted");
			}
			using (ReceivableWork work = this.BeginWork())
			{
				work.Execute("DELETE FROM PurchaseOrderLineAllocation WHERE SalesOrderLine IN (SELECT Oid FROM SalesOrderLine WHERE SalesOrder = @p0)", oid);
				work.Execute("DELETE FROM SalesOrderLine WHERE SalesOrder = @p0", oid);
				work.Execute("DELETE FROM SalesOrder WHERE Oid = @p0", oid);
				work.Commit();
			}
		}

		/// <summary>
		/// The next sales order code: the last code's number plus one (SO00001 first).
		/// </summary>
		public string SalesOrderGetNewCode()
		{
			string last = this.GetStringFromSql("SELECT TOP 1 Code FROM SalesOrder WHERE Code IS NOT NULL ORDER BY Oid DESC");
			int digits = 0;
			while (digits < last.Length && char.IsDigit(last[last.Length - 1 - digits]))
			{
				digits++;
			}
			if (digits == 0)
			{
				return "SO00001";
			}
			long number = long.Parse(last.Substring(last.Length - digits)) + 1;
			return last.Substring(0, last.Length - digits) + number.ToString().PadLeft(digits, '0');
		}

		public void LockSalesOrder(int oid)
		{
			if (oid > 0)
			{
				this.ExecuteSql("UPDATE SalesOrder SET EditLockByUser = @p0, EditLockDateTime = @p1 WHERE Oid = @p2", ClientApplicationManager.Instance.UserOid, DateTime.Now, oid);
			}
		}

		public void UnlockSalesOrder(int oid)
		{
			this.ExecuteSql("UPDATE SalesOrder SET EditLockByUser = NULL, EditLockDateTime = NULL WHERE Oid = @p0", oid);
		}

		/// <summary>
		/// Delivers what the saved order's lines deliver today on a new packing slip (numbered on
		/// from the order's last): the lines' supplied quantities grow by it, the branch's and the
		/// item's stock on hand fall by it (kept in the branch's month as invoiced), and the order's delivery dates and statuses follow; in one transaction.
		/// Returns the new packing slips' Oids (none when nothing is delivered today).
		/// </summary>
		public ArrayList SalesOrderCreatePackingSlipsIfRequired(int userOid, DataSet dataSet, bool printed)
		{
			ArrayList packingSlips = new ArrayList();
			int orderOid = new SalesOrderDR(dataSet).Oid;
			DataSet saved = this.GetSalesOrderDataSet(false, orderOid);
			SalesOrderDR order = new SalesOrderDR(saved);
			List<SalesOrderLineDR> delivered = new List<SalesOrderLineDR>();
			foreach (DataRow row in saved.Tables["SalesOrderLine"].Rows)
			{
				if (new SalesOrderLineDR(row).DeliveredToday != 0)
				{
					delivered.Add(new SalesOrderLineDR(row));
				}
			}
			if (delivered.Count == 0)
			{
				return packingSlips;
			}
			int branch = order.Branch;
			int postingBranch = Int(this.GetScalar("SELECT SalesOrderPostingBranch FROM Branch WHERE Oid = @p0", branch));
			if (postingBranch != 0)
			{
				branch = postingBranch;
			}
			DateTime now = DateTime.Now;
			using (ReceivableWork work = this.BeginWork())
			{
				Dictionary<string, object> slip = new Dictionary<string, object>();
				slip["SalesOrder"] = orderOid;
				slip["PackingSlipNo"] = Int(work.Scalar("SELECT MAX(PackingSlipNo) FROM PackingSlip WHERE SalesOrder = @p0", orderOid)) + 1;
				slip["Staff"] = order.ThisPackingSlipStaff == 0 ? (object)null : order.ThisPackingSlipStaff;
				slip["Branch"] = order.Branch;
				slip["DispatchedDateTime"] = now;
				slip["TakenBy"] = order.TakenBy;
				slip["PackingSlipNotes"] = order.PackingSlipNotes;
				int slipOid = work.Insert("PackingSlip", slip);
				foreach (SalesOrderLineDR line in delivered)
				{
					Dictionary<string, object> slipLine = new Dictionary<string, object>();
					slipLine["PackingSlip"] = slipOid;
					slipLine["SalesOrderLine"] = line.Oid;
					slipLine["Stock"] = line.Stock;
					slipLine["Quantity"] = line.DeliveredToday;
					work.Insert("PackingSlipLine", slipLine);
					decimal supplied = line.SuppliedQuantity + line.DeliveredToday;
					work.Execute("UPDATE SalesOrderLine SET SuppliedQuantity = @p0, DeliveredToday = 0, NotYetSuppliedQuantity = @p1 WHERE Oid = @p2",
						supplied, line.Quantity - supplied, line.Oid);
					ClientApplicationManager.Instance.Factory.GetStockService().MoveSold(work.connection, work.transaction, line.Stock, branch, now, line.DeliveredToday);
				}
				work.Execute("UPDATE SalesOrder SET FirstDeliveredDate = ISNULL(FirstDeliveredDate, @p0), LastDeliveredDate = @p0 WHERE Oid = @p1", now, orderOid);
				work.Commit();
				packingSlips.Add(slipOid);
			}
			this.SetSalesOrderStatuses(orderOid);
			return packingSlips;
		}

		/// <summary>
		/// Invoices the order's packing slips not yet invoiced: one invoice to the bill-to account of
		/// their lines at the order lines' prices, discounts and tax, dated as given (else the order's
		/// required invoice date, else today), its account transaction to the stock sales account (a
		/// cash sale's rounding as a line of its own), then marks the slips and lines invoiced and the
		/// order's invoice dates and statuses. Returns the new invoices' Oids.
		/// </summary>
		public ArrayList SalesOrderInvoiceOutstandingPackingSlips(int salesOrderOid, string paidDescription, decimal roundingAmount, DateTime invoiceDate)
		{
			ArrayList invoices = new ArrayList();
			SalesOrderDR order = new SalesOrderDR(this.GetRecordDataSet("SalesOrder", salesOrderOid));
			DataTable slips = this.GetDataTableFromSql("SELECT Oid, PackingSlipNo FROM PackingSlip WHERE SalesOrder = @p0 AND ReceivableInvoice IS NULL ORDER BY PackingSlipNo", salesOrderOid);
			if (slips.Rows.Count == 0)
			{
				return invoices;
			}
			DataTable lines = this.GetDataTableFromSql(SalesOrderLineSelect.Replace("SELECT SalesOrderLine.*,", "SELECT SalesOrderLine.*, PackingSlipLine.Quantity AS PackingSlipQuantity,")
				+ "INNER JOIN PackingSlipLine ON PackingSlipLine.SalesOrderLine = SalesOrderLine.Oid INNER JOIN PackingSlip ON PackingSlip.Oid = PackingSlipLine.PackingSlip "
				+ "WHERE PackingSlip.SalesOrder = @p0 AND PackingSlip.ReceivableInvoice IS NULL ORDER BY SalesOrderLine.SortOrder", salesOrderOid);
			int billTo = order.OverrideBillToReceivableAccount;
			ReceivableAccountDR account = new ReceivableAccountDR(this.GetReceivableAccountDataSet(false, order.ReceivableAccount, false, false));
			if (billTo == 0)
			{
				billTo = account.BillToReceivableAccount != 0 ? account.BillToReceivableAccount : order.ReceivableAccount;
			}
			int salesAccount = Int(this.GetScalar("SELECT TOP 1 SalesGeneralLedgerAccount FROM StockManager"));
			decimal excluding = 0, tax = 0, cost = 0;
			int taxOid = 0;
			List<string> numbers = new List<string>();
			foreach (DataRow slip in slips.Rows)
			{
				numbers.Add(order.Code + "-" + slip["PackingSlipNo"]);
			}
			foreach (DataRow row in lines.Rows)
			{
				SalesOrderLineDR line = new SalesOrderLineDR(row);
				row["Quantity"] = row["PackingSlipQuantity"];
				LineAmounts.Calculate(row);
				excluding += line.ExcludingTaxAmount;
				tax += line.TaxAmount;
				cost += Math.Round(line.Quantity * line.CostPriceMarginReport, 2);
				if (taxOid == 0)
				{
					taxOid = line.Tax;
				}
			}
			if (invoiceDate == DateTime.MinValue)
			{
				invoiceDate = order.RequiredInvoiceDate != DateTime.MinValue ? order.RequiredInvoiceDate : DateTime.Today;
			}
			string reference = string.Join(",", numbers.ToArray());
			int transactionOid = ClientApplicationManager.Instance.Factory.GetAccountService().CreateSimpleAccountTransaction(billTo,
				this.GetAccountTransactionType(enumAccountTransactionAnalysis.Debit), order.Code, order.ClientOrderNo, "Sales order " + order.Code,
				invoiceDate, DueDate(invoiceDate, account.PaymentTerms), salesAccount, order.Branch, 0, excluding + tax + roundingAmount, taxOid, tax, 0, 0);
			this.SetLastSale(billTo, invoiceDate, excluding + tax + roundingAmount);
			using (ReceivableWork work = this.BeginWork())
			{
				Dictionary<string, object> invoice = new Dictionary<string, object>();
				invoice["AccountTransaction"] = transactionOid;
				invoice["ReceivableAccount"] = order.ReceivableAccount;
				invoice["BillToReceivableAccount"] = billTo;
				invoice["Branch"] = order.Branch;
				invoice["Staff"] = order.ThisPackingSlipStaff == 0 ? (object)null : order.ThisPackingSlipStaff;
				invoice["SalesOrder"] = order.Oid;
				invoice["InvoiceDate"] = invoiceDate.Date;
				invoice["YourReference"] = order.ClientOrderNo;
				invoice["PackingSlipNos"] = reference.Length > 100 ? reference.Substring(0, 100) : reference;
				invoice["ClientNotes"] = string.IsNullOrEmpty(paidDescription) ? order.ClientNotes : HelperString.AddLine(order.ClientNotes, paidDescription).Trim();
				invoice["ExcludingTaxAmount"] = excluding + roundingAmount;
				invoice["TaxAmount"] = tax;
				invoice["IncludingTaxAmount"] = excluding + tax + roundingAmount;
				invoice["CostAmount"] = cost;
				int invoiceOid = work.Insert("ReceivableInvoice", invoice);
				foreach (DataRow row in lines.Rows)
				{
					SalesOrderLineDR line = new SalesOrderLineDR(row);
					Dictionary<string, object> invoiceLine = new Dictionary<string, object>();
					invoiceLine["ReceivableInvoice"] = invoiceOid;
					invoiceLine["Stock"] = line.Stock;
					invoiceLine["SalesOrderLine"] = line.Oid;
					invoiceLine["Tax"] = line.Tax == 0 ? (object)null : line.Tax;
					int lineAccount = line.OverrideSalesGeneralLedgerAccount != 0 ? line.OverrideSalesGeneralLedgerAccount : salesAccount;
					invoiceLine["GeneralLedgerAccount"] = lineAccount == 0 ? (object)null : lineAccount;
					invoiceLine["Description"] = (line.StockCode + " " + line.StockFullDescription).Trim();
					invoiceLine["OurReference"] = order.Code;
					invoiceLine["YourReference"] = string.IsNullOrEmpty(line.OverrideClientOrderNo) ? order.ClientOrderNo : line.OverrideClientOrderNo;
					invoiceLine["PricingReference"] = line.PricingReference;
					invoiceLine["Quantity"] = line.Quantity;
					invoiceLine["Price"] = line.Price;
					invoiceLine["DiscountPercent"] = line.DiscountPercent;
					invoiceLine["DiscountedPrice"] = line.DiscountedPrice;
					invoiceLine["ExcludingTaxAmount"] = line.ExcludingTaxAmount;
					invoiceLine["TaxAmount"] = line.TaxAmount;
					invoiceLine["Cost"] = line.CostPriceMarginReport;
					work.Insert("ReceivableInvoiceLine", invoiceLine);
					work.Execute("UPDATE SalesOrderLine SET SomeInvoiced = 1 WHERE Oid = @p0", line.Oid);
				}
				if (roundingAmount != 0)
				{
					Dictionary<string, object> rounding = new Dictionary<string, object>();
					rounding["ReceivableInvoice"] = invoiceOid;
					rounding["GeneralLedgerAccount"] = salesAccount == 0 ? (object)null : salesAccount;
					rounding["Description"] = "Cash rounding";
					rounding["Quantity"] = 1m;
					rounding["Price"] = roundingAmount;
					rounding["ExcludingTaxAmount"] = roundingAmount;
					work.Insert("ReceivableInvoiceLine", rounding);
				}
				foreach (DataRow slip in slips.Rows)
				{
					work.Execute("UPDATE PackingSlip SET ReceivableInvoice = @p0 WHERE Oid = @p1", invoiceOid, slip["Oid"]);
				}
				work.Execute("UPDATE SalesOrder SET FirstInvoicedDate = ISNULL(FirstInvoicedDate, @p0), LastInvoicedDate = @p0 WHERE Oid = @p1", invoiceDate.Date, order.Oid);
				work.Commit();
				invoices.Add(invoiceOid);
			}
			this.SetSalesOrderStatuses(salesOrderOid);
			return invoices;
		}

		/// <summary>
		/// Works the order's statuses out again from its lines as saved and saves them.
		/// </summary>
		private void SetSalesOrderStatuses(int salesOrderOid)
		{
			DataSet dataSet = this.GetSalesOrderDataSet(false, salesOrderOid);
			SalesOrderDR order = new SalesOrderDR(dataSet);
			ReceivableAccountDR account = new ReceivableAccountDR(this.GetReceivableAccountDataSet(false, order.ReceivableAccount, false, false));
			SalesOrderDR.SetAllStatusDetails(dataSet, this.GetReceivableManagerDR(), account, null);
			this.ExecuteSql("UPDATE SalesOrder SET Status = @p0, InvoiceStatus = @p1, PackingSlipStatus = @p2, MarginStatus = @p3, Margin = @p4 WHERE Oid = @p5",
				(int)order.Status, (int)order.InvoiceStatus, (int)order.PackingSlipStatus, (int)order.MarginStatus, order.Margin, salesOrderOid);
		}

		/// <summary>
		/// E-mails the packing slips to the address, from the reply address and staff member given,
		/// through the pickup folder.
		/// </summary>
		public void SalesOrderEmailPackingSlip(List<int> packingSlipOids, bool consolidated, string watermarkText, bool showPrices, bool showBackOrders,
			string replyAddress, string staffName, string toAddress, string customerName, string subject)
		{
			Veldazo.Report.PackingSlipReport report = new Veldazo.Report.PackingSlipReport();
			report.Init(packingSlipOids, false, watermarkText, showPrices, showBackOrders);
			AccountService.SendMail(toAddress, subject, "Dear " + customerName + ",\r\n\r\nPlease find attached the packing slips.\r\n\r\n" + staffName
				+ "\r\nReplies to " + replyAddress, "PackingSlips.txt", report.GetPDF());
		}

		#endregion

		#region Sales quotes

		/// <summary>
		/// A sales quote (SalesQuote), its lines with their stock and tax amounts (SalesQuoteLine),
		/// its attached files (SalesQuoteFileAttachment) and, when asked, the SecurityCrud row.
		/// </summary>
		public DataSet GetSalesQuoteDataSet(bool includeSecurityCrud, int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("SalesQuote", oid);
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("Sales quote " + oid + " not found");
			}
			DataTable lines = this.GetDataTableFromSql("SELECT SalesQuoteLine.*, Stock.Code AS StockCode, Stock.FullDescription AS StockFullDescription, V7Tax.TaxRate1, V7Tax.TaxDecimalPlace1 "
				+ "FROM SalesQuoteLine LEFT JOIN Stock ON Stock.Oid = SalesQuoteLine.Stock LEFT JOIN V7Tax ON V7Tax.Oid = SalesQuoteLine.Tax "
				+ "WHERE SalesQuoteLine.SalesQuote = @p0 ORDER BY SalesQuoteLine.SortOrder, SalesQuoteLine.Oid", oid);
			lines.TableName = "SalesQuoteLine";
			VeldazoDR.AddColumnsToTable(lines, SalesQuoteLineDR.DBColumnDefinitions);
			SalesQuoteLineDR.AddNonDBColumnsToTable(lines);
			foreach (DataRow row in lines.Rows)
			{
				LineAmounts.Calculate(row);
			}
			dataSet.Tables.Add(lines);
			this.AddRecordTable(dataSet, "SalesQuoteFileAttachment", "SalesQuote", oid);
			if (includeSecurityCrud)
			{
				ReceivableManagerDR manager = this.GetReceivableManagerDR();
				dataSet.Tables.Add(NewSecurityCrudTable(manager.ViewSecurityRole, manager.MaintenanceSecurityRole, "sales quotes"));
			}
			dataSet.AcceptChanges();
			return dataSet;
		}

		/// <summary>
		/// Deletes a sales quote with its lines and attached files.
		/// </summary>
		public void DeleteSalesQuote(int oid)
		{
			CheckRole(this.GetReceivableManagerDR().MaintenanceSecurityRole);
			using (ReceivableWork work = this.BeginWork())
			{
				work.Execute("DELETE FROM SalesQuoteLine WHERE SalesQuote = @p0", oid);
				work.Execute("DELETE FROM SalesQuoteFileAttachment WHERE SalesQuote = @p0", oid);
				work.Execute("DELETE FROM SalesQuote WHERE Oid = @p0", oid);
				work.Commit();
			}
		}

		public void UnlockSalesQuote(int oid)
		{
			this.ExecuteSql("UPDATE SalesQuote SET EditLockByUser = NULL, EditLockDateTime = NULL WHERE Oid = @p0", oid);
		}

		#endregion

		/// <summary>
		/// Saves a sales quote with its lines and attached files in one transaction (new lines and
		/// files take the quote's new Oid) and returns the quote read again.
		/// </summary>
		public DataSet SetSalesQuoteDataSet(DataSet dataSet)
		{
			DataTable table = dataSet.Tables["SalesQuote"];
			SalesQuoteDR quote = new SalesQuoteDR(table.Rows[0]);
			if (quote.ReceivableAccount == 0)
			{
				throw new Exception("Receivable Account must be entered");
			}
			if (quote.Branch == 0)
			{
				throw new Exception("Branch must be entered");
			}
			if (string.IsNullOrEmpty(quote.Code))
			{
				quote.Code = this.SalesQuoteGetNewCode();
			}
			SetEmptyBoolsToFalse(table);
			this.SaveSalesRecordAndLines(dataSet, "SalesQuote", "SalesQuoteLine", "SalesQuoteFileAttachment");
			return this.GetSalesQuoteDataSet(true, new SalesQuoteDR(table.Rows[0]).Oid);
		}

		/// <summary>
		/// Marks the sales quote as being edited by the signed-in user.
		/// </summary>
		public void LockSalesQuote(int oid)
		{
			if (oid > 0)
			{
				this.ExecuteSql("UPDATE SalesQuote SET EditLockByUser = @p0, EditLockDateTime = @p1 WHERE Oid = @p2", ClientApplicationManager.Instance.UserOid, DateTime.Now, oid);
			}
		}

		/// <summary>
		/// Saves who dispatched a packing slip, who took it and its notes, unless it is invoiced.
		/// </summary>
		public DataSet SetPackingSlipDataSet(DataSet dataSet)
		{
			PackingSlipDR slip = new PackingSlipDR(dataSet.Tables["PackingSlip"].Rows[0]);
			if (HelperObject.ObjectToInt(this.GetScalar("SELECT ReceivableInvoice FROM PackingSlip WHERE Oid = @p0", slip.Oid)) != 0)
			{
				throw new Exception("The packing slip has been invoiced and cannot be changed");
			}
			this.ExecuteSql("UPDATE PackingSlip SET Staff = @p0, TakenBy = @p1, PackingSlipNotes = @p2, InternalNotes = @p3 WHERE Oid = @p4",
				slip.Staff == 0 ? null : (object)slip.Staff, slip.TakenBy, slip.PackingSlipNotes, slip.InternalNotes, slip.Oid);
			dataSet.AcceptChanges();
			return this.GetPackingSlipDataSet(slip.Oid);
		}

		/// <summary>
		/// Saves an invoice's client and internal notes (its amounts and lines stay as posted).
		/// </summary>
		public DataSet SetReceivableInvoiceDataSet(DataSet dataSet)
		{
			DataTable table = dataSet.Tables.Contains("ReceivableInvoice") ? dataSet.Tables["ReceivableInvoice"] : dataSet.Tables[0];
			ReceivableInvoiceDR invoice = new ReceivableInvoiceDR(table.Rows[0]);
			this.ExecuteSql("UPDATE ReceivableInvoice SET ClientNotes = @p0, InternalNotes = @p1 WHERE Oid = @p2", invoice.ClientNotes, invoice.InternalNotes, invoice.Oid);
			dataSet.AcceptChanges();
			return dataSet;
		}

		/// <summary>
		/// Saves the first row of the parent table and the child tables' rows in one transaction;
		/// child rows point at it through the column named after the parent, so a new parent's
		/// children take its new Oid as it is inserted.
		/// </summary>
		private void SaveSalesRecordAndLines(DataSet dataSet, string parentTableName, params string[] childTableNames)
		{
			DataTable parent = dataSet.Tables[parentTableName];
			DataRow parentRow = parent.Rows[0];
			if (parentRow["Oid"] == DBNull.Value || Convert.ToInt32(parentRow["Oid"]) <= 0)
			{
				parentRow["Oid"] = -1;
			}
			bool enforce = dataSet.EnforceConstraints;
			System.Collections.Generic.List<ForeignKeyConstraint> cascades = new System.Collections.Generic.List<ForeignKeyConstraint>();
			System.Collections.Generic.List<string> tableNames = new System.Collections.Generic.List<string>();
			tableNames.Add(parentTableName);
			try
			{
				foreach (string childTableName in childTableNames)
				{
					DataTable child = dataSet.Tables[childTableName];
					if (child == null)
					{
						continue;
					}
					tableNames.Add(childTableName);
					SetEmptyBoolsToFalse(child);
					VeldazoDR.AddColumnToTable(child, parentTableName, typeof(int));
					foreach (DataRow row in child.Rows)
					{
						if (row.RowState != DataRowState.Deleted && (row[parentTableName] == DBNull.Value || !object.Equals(Convert.ToInt32(row[parentTableName]), parentRow["Oid"])))
						{
							row[parentTableName] = parentRow["Oid"];
						}
					}
					ForeignKeyConstraint cascade = new ForeignKeyConstraint(parent.Columns["Oid"], child.Columns[parentTableName]);
					cascade.UpdateRule = Rule.Cascade;
					cascade.DeleteRule = Rule.None;
					cascade.AcceptRejectRule = AcceptRejectRule.None;
					child.Constraints.Add(cascade);
					cascades.Add(cascade);
				}
				dataSet.EnforceConstraints = true;
				this.SaveDataSet(dataSet, tableNames.ToArray());
			}
			finally
			{
				foreach (ForeignKeyConstraint cascade in cascades)
				{
					cascade.Table.Constraints.Remove(cascade);
				}
				dataSet.EnforceConstraints = enforce;
			}
		}
	}
}
