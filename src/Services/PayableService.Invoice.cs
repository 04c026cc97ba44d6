/*
 * Posts supplier invoices and credits to the payables ledger. Both public entry points end in
 * PostPayableInvoice inside one Work. SetPayableInvoiceDataSet passes a set the caller has edited,
 * while PayableInvoiceCreateInvoiceInOtherDatabase first builds a one-invoice set against a second
 * database on the same server. PostPayableInvoice checks the set and sums its lines by ledger
 * account, branch, department and tax. It then writes one AccountTransaction with its
 * AccountTransactionAnalysis rows, saves the invoice and then its lines, and updates the purchase
 * orders and delivery notes involved. Commit is reached only when posting returns without
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Veldazo
{
	public partial class PayableService
	{
		/// <summary>
		/// Posts a supplier invoice (or, with a negative total, a credit) from its set (tables
		/// PayableInvoice and PayableInvoiceLine, the lines' tax set) in one transaction: a credit on
		/// the supplier's account for the lines' amount including tax plus rounding, analysed by the
		/// lines' general ledger account, branch, department and tax; the invoice and its lines; the
		/// delivery notes of the set given marked invoiced, and the purchase order lines' invoiced
		/// quantities and orders' statuses. Returns the set with the new Oids.
		/// </summary>
		public DataSet SetPayableInvoiceDataSet(int staffOid, DataSet invoiceDataSet, DataSet deliveryNoteDataSet, decimal exchangeRate, bool urgentPayment,
			string yourReference, string ourReference, string internalNotes, DateTime dueDate, decimal roundingAmount, string purchaseOrderDetails)
		{
			using (Work work = new Work(this))
			{
				this.PostPayableInvoice(work, invoiceDataSet, deliveryNoteDataSet, exchangeRate, urgentPayment, yourReference, ourReference, internalNotes,
					dueDate, roundingAmount, purchaseOrderDetails);
				work.Commit();
			}
			// Marks every row of the set Unchanged only after the commit has succeeded; the Oids
			// filled in by the saves stay in the returned rows.
			invoiceDataSet.AcceptChanges();
			// Month totals for the supplier's account are recalculated after the Work is closed,
			// so this runs outside the posting transaction and sees what was committed.
			int accountOid = new PayableInvoiceDR(invoiceDataSet.Tables["PayableInvoice"].Rows[0]).PayableAccount;
			this.Factory.GetAccountService().CalculateAndSaveAccountMonthTotals(accountOid);
			return invoiceDataSet;
		}

		/// <summary>
		/// Posts a supplier invoice in another database of the group (a database on the same server,
		/// named as given) on its payable account, from lines holding a description, quantity, price
		/// and discount, charged to that database's stock manager's purchases account at its
		/// account type's default tax.
		/// </summary>
		public void PayableInvoiceCreateInvoiceInOtherDatabase(DataTable lineTable, string ourReference, string yourReference, string description,
			DateTime transactionDate, int payableAccountOid, string otherDatabaseName)
		{
			// A null or empty name throws before any connection is made.
			if (string.IsNullOrEmpty(otherDatabaseName))
			{
				throw new Exception("The other database must be named");
			}
			// The current connection string is copied and only its Database key is replaced, so
			// the server and login stay the same and only the database changes.
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = this.Factory.ConnectionString;
			builder["Database"] = otherDatabaseName;
			using (Work work = new Work(this, builder.ConnectionString))
			{
				// The INNER JOIN returns no row unless the Oid is a payable account in the other
				// database; the LEFT JOIN keeps an account that has no type, with DefaultTax null.
				DataTable account = work.Table("SELECT Account.Branch, AccountType.DefaultTax FROM Account INNER JOIN PayableAccount ON PayableAccount.Oid = Account.Oid"
					+ " LEFT JOIN AccountType ON AccountType.Oid = Account.AccountType WHERE Account.Oid = @p0", payableAccountOid);
				if (account.Rows.Count == 0)
				{
					throw new Exception("Account " + payableAccountOid + " is not a payable account in " + otherDatabaseName);
				}
				// A null DefaultTax gives 0, which matches no V7Tax row, so every line then gets
				// SetTax(null).
				int taxOid = HelperInt(account.Rows[0], "DefaultTax");
				DataTable tax = work.Table("SELECT * FROM V7Tax WHERE Oid = @p0", taxOid);
				// The purchases account comes from the StockManager row with the lowest Oid; when
				// there is none, or its value is null, the lines get account 0, which
				// PostPayableInvoice rejects.
				object purchases = work.Scalar("SELECT TOP 1 PurchasesGeneralLedgerAccount FROM StockManager ORDER BY Oid");
				DataSet invoiceDataSet = new DataSet();
				DataTable invoiceTable = new DataTable("PayableInvoice");
				VeldazoDR.AddColumnsToTable(invoiceTable, PayableInvoiceDR.DBColumnDefinitions);
				invoiceDataSet.Tables.Add(invoiceTable);
				// The row is added to its table before its fields are set; the supplier invoice
				// number is yourReference and the invoice date is the transaction date.
				PayableInvoiceDR invoiceDR = new PayableInvoiceDR(invoiceTable.NewRow());
				invoiceTable.Rows.Add(invoiceDR.Row);
				invoiceDR.PayableAccount = payableAccountOid;
				invoiceDR.Branch = HelperInt(account.Rows[0], "Branch");
				invoiceDR.InvoiceDate = transactionDate;
				invoiceDR.SupplierInvoiceNo = yourReference;
				DataTable invoiceLines = new DataTable("PayableInvoiceLine");
				PayableInvoiceLineDR.AddNonDBColumnsToTable(invoiceLines);
				invoiceDataSet.Tables.Add(invoiceLines);
				int sortOrder = 0;
				// Only Description, Price, DiscountPercent and Quantity are taken from each
				// incoming row; ledger account and tax are the same for every line.
				foreach (DataRow row in lineTable.Rows)
				{
					PayableInvoiceLineDR source = new PayableInvoiceLineDR(row);
					PayableInvoiceLineDR lineDR = new PayableInvoiceLineDR(invoiceLines.NewRow());
					invoiceLines.Rows.Add(lineDR.Row);
					lineDR.Description = source.Description;
					// Sort orders step by ten: the first line gets 10 and the third gets 30.
					lineDR.SortOrder = sortOrder += 10;
					lineDR.GeneralLedgerAccount = purchases == null || purchases == DBNull.Value ? 0 : Convert.ToInt32(purchases);
					lineDR.SetTax(tax.Rows.Count == 0 ? null : new VeldazoDR(tax.Rows[0]));
					lineDR.Price = source.Price;
					lineDR.DiscountPercent = source.DiscountPercent;
					lineDR.Quantity = source.Quantity;
				}
				// Posted at exchange rate 1 with no delivery notes, no rounding and no urgent
				// flag; DateTime.MinValue lets the due date follow the supplier's payment terms,
				// and description serves as both internal notes and purchase order details.
				this.PostPayableInvoice(work, invoiceDataSet, null, 1m, false, yourReference, ourReference, description, DateTime.MinValue, 0m, description);
				work.Commit();
			}
		}

		/// <summary>
		/// Does the posting for both public methods inside the caller's Work and leaves the commit
		/// to the caller. It needs a PayableInvoice table whose first row is the invoice, and a
		/// PayableInvoiceLine table. It throws when the supplier is missing, a line has no ledger
		/// account, there are no lines, the total is zero, the account is not payable or no
		/// matching transaction type exists.
		/// </summary>
		private void PostPayableInvoice(Work work, DataSet invoiceDataSet, DataSet deliveryNoteDataSet, decimal exchangeRate, bool urgentPayment,
			string yourReference, string ourReference, string internalNotes, DateTime dueDate, decimal roundingAmount, string purchaseOrderDetails)
		{
			DataRow invoiceRow = invoiceDataSet.Tables["PayableInvoice"].Rows[0];
			PayableInvoiceDR invoiceDR = new PayableInvoiceDR(invoiceRow);
			if (invoiceDR.PayableAccount == 0)
			{
				throw new Exception("The supplier (payable account) must be entered");
			}
			// An unset invoice date becomes today; that date then drives the transaction date and
			// the default due date below.
			if (invoiceDR.InvoiceDate == DateTime.MinValue)
			{
				invoiceDR.InvoiceDate = DateTime.Today;
			}
			DataTable lineTable = invoiceDataSet.Tables["PayableInvoiceLine"];
			// The total starts from the rounding amount: lines of 100.00 and 15.01 including tax,
			// with rounding of -0.01, give 115.00.
			decimal total = roundingAmount;
			decimal taxTotal = 0;
			Dictionary<string, decimal[]> analysis = new Dictionary<string, decimal[]>();
			int lines = 0;
			foreach (DataRow row in lineTable.Rows)
			{
				// Deleted rows are skipped here and in the second pass, because their current
				// values can no longer be read.
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				PayableInvoiceLineDR lineDR = new PayableInvoiceLineDR(row);
				if (lineDR.GeneralLedgerAccount == 0)
				{
					throw new Exception("Each invoice line must have a general ledger account");
				}
				// Runs before any amount is read, so the totals use whatever it leaves in the row.
				LineAmounts.Calculate(row);
				lines++;
				// HelperDecimal gives 0 for a tax column that is missing or null, so a line with
				// only one tax adds nothing for the other two.
				decimal tax1 = HelperDecimal(row, "TaxAmount1"), tax2 = HelperDecimal(row, "TaxAmount2"), tax3 = HelperDecimal(row, "TaxAmount3");
				total += lineDR.IncludingTaxAmount;
				taxTotal += tax1 + tax2 + tax3;
				// Lines that share ledger account, effective branch, department and tax collapse
				// into one analysis. For example, account 4100 with no override branch on an
				// invoice of branch 2, no department and tax 7 gives the key 4100|2|0|7.
				string key = lineDR.GeneralLedgerAccount + "|" + (lineDR.OverrideBranch == 0 ? invoiceDR.Branch : lineDR.OverrideBranch) + "|" + lineDR.OverrideDepartment + "|" + lineDR.Tax;
				decimal[] sums;
				if (!analysis.TryGetValue(key, out sums))
				{
					// The slots hold the amount including tax and then tax amounts 1 to 3, in that
					// order.
					sums = new decimal[4];
					analysis[key] = sums;
				}
				sums[0] += lineDR.IncludingTaxAmount;
				sums[1] += tax1;
				sums[2] += tax2;
				sums[3] += tax3;
			}
			if (lines == 0)
			{
				throw new Exception("The invoice has no lines");
			}
			// A zero total has no sign from which to choose credit or debit, so it is rejected,
			// even when it comes from lines or rounding that cancel each other out.
			if (total == 0)
			{
				throw new Exception("The invoice total must not be zero");
			}
			// The INNER JOIN yields no row unless the invoice's account is a payable account.
			DataTable account = work.Table("SELECT Account.Department, Account.Currency, PayableAccount.PayablePaymentTerms FROM Account"
				+ " INNER JOIN PayableAccount ON PayableAccount.Oid = Account.Oid WHERE Account.Oid = @p0", invoiceDR.PayableAccount);
			if (account.Rows.Count == 0)
			{
				throw new Exception("Account " + invoiceDR.PayableAccount + " is not a payable account");
			}
			// What we owe a supplier is a credit on its account: an invoice is a credit transaction,
			// a supplier's credit note a debit.
			enumAccountTransactionAnalysis kind = total > 0 ? enumAccountTransactionAnalysis.Credit : enumAccountTransactionAnalysis.Debit;
			// Takes the active transaction type with the lowest Oid whose Ledger is null or 0 and
			// whose Analysis matches the credit or debit chosen above.
			object type = work.Scalar("SELECT TOP 1 Oid FROM AccountTransactionType WHERE Active = 1 AND COALESCE(Ledger, 0) = 0 AND Analysis = @p0 ORDER BY Oid", (int)kind);
			if (type == null || type == DBNull.Value)
			{
				throw new Exception("No active account transaction type has the analysis " + kind);
			}
			if (dueDate == DateTime.MinValue)
			{
				// Without a due date, cash on delivery falls due on the invoice date and any other
				// terms fall due on the 20th of the next month; an invoice of 15 March or of 31
				// March is due 20 April.
				dueDate = (enumPayablePaymentTerms)HelperInt(account.Rows[0], "PayablePaymentTerms") == enumPayablePaymentTerms.CashOnDelivery
					? invoiceDR.InvoiceDate.Date
					: new DateTime(invoiceDR.InvoiceDate.Year, invoiceDR.InvoiceDate.Month, 20).AddMonths(1);
			}
			// A rate of 0 is taken as 1. The local amount is the amount divided by the rate and
			// rounded to cents: -115.00 at a rate of 0.5 gives -230.00.
			decimal rate = exchangeRate == 0 ? 1m : exchangeRate;
			Dictionary<string, object> transaction = new Dictionary<string, object>();
			transaction["Account"] = invoiceDR.PayableAccount;
			transaction["AccountTransactionType"] = type;
			transaction["TransactionDate"] = invoiceDR.InvoiceDate.Date;
			transaction["DueDate"] = dueDate.Date;
			transaction["EnteredDateTime"] = DateTime.Now;
			transaction["EnteredUser"] = ClientApplicationManager.Instance.UserOid;
			transaction["OurReference"] = ourReference ?? "";
			// Without yourReference, the supplier's invoice number is used.
			transaction["YourReference"] = string.IsNullOrEmpty(yourReference) ? invoiceDR.SupplierInvoiceNo : yourReference;
			transaction["Description"] = "Supplier invoice " + invoiceDR.SupplierInvoiceNo;
			transaction["InternalNotes"] = internalNotes ?? "";
			// Amounts are stored with the opposite sign to total, so an invoice of 115.00 is
			// -115.00 here, and all of it starts unallocated.
			transaction["Amount"] = -total;
			transaction["LocalCurrencyAmount"] = Math.Round(-total / rate, 2);
			transaction["Currency"] = account.Rows[0]["Currency"];
			transaction["TaxAmount"] = -taxTotal;
			transaction["AllocatedAmount"] = 0m;
			transaction["UnallocatedAmount"] = -total;
			transaction["DisputedAmount"] = 0m;
			transaction["Ledger"] = (int)enumAccountTransactionLedger.Main;
			transaction["Analysis"] = (int)kind;
			// A branch of 0 is stored as null.
			transaction["Branch"] = invoiceDR.Branch == 0 ? (object)null : invoiceDR.Branch;
			transaction["Department"] = account.Rows[0]["Department"];
			transaction["PostedToGeneralLedger"] = false;
			transaction["OtherSystemAllocated"] = false;
			int transactionOid = work.Insert("AccountTransaction", transaction);
			foreach (KeyValuePair<string, decimal[]> pair in analysis)
			{
				// The key is split back into its four parts, and a part of "0" becomes null. The
				// sums are negated like the transaction's amounts, so the analysis rows add up to
				// the transaction's Amount without its rounding.
				string[] key = pair.Key.Split('|');
				Dictionary<string, object> line = new Dictionary<string, object>();
				line["AccountTransaction"] = transactionOid;
				line["GeneralLedgerAccount"] = Convert.ToInt32(key[0]);
				line["OverrideBranch"] = key[1] == "0" ? (object)null : Convert.ToInt32(key[1]);
				line["OverrideDepartment"] = key[2] == "0" ? (object)null : Convert.ToInt32(key[2]);
				line["Tax"] = key[3] == "0" ? (object)null : Convert.ToInt32(key[3]);
				line["Amount"] = -pair.Value[0];
				line["TaxAmount1"] = -pair.Value[1];
				line["TaxAmount2"] = -pair.Value[2];
				line["TaxAmount3"] = -pair.Value[3];
				work.Insert("AccountTransactionAnalysis", line);
			}
			// The invoice points at the new transaction and records the rate actually used, which
			// is 1 when 0 was passed.
			invoiceDR.AccountTransaction = transactionOid;
			invoiceDR.RoundingAmount = roundingAmount;
			invoiceDR.ExchangeRate = rate;
			invoiceDR.UrgentPayment = urgentPayment;
			// An empty purchaseOrderDetails leaves whatever the invoice row already holds.
			if (!string.IsNullOrEmpty(purchaseOrderDetails))
			{
				invoiceDR.PurchaseOrderDetails = purchaseOrderDetails;
			}
			// The invoice is saved before its lines, so its Oid is in the row when the second pass
			// ties each line to it.
			work.Save(invoiceDataSet.Tables["PayableInvoice"], false, null);
			// A set, so an order reached from several lines or delivery notes has its status set
			// only once.
			HashSet<int> orders = new HashSet<int>();
			foreach (DataRow row in lineTable.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				PayableInvoiceLineDR lineDR = new PayableInvoiceLineDR(row);
				if (lineDR.PayableInvoice != invoiceDR.Oid)
				{
					lineDR.PayableInvoice = invoiceDR.Oid;
				}
				if (lineDR.PurchaseOrderLine != 0)
				{
					// Adds the line's quantity to the order line's invoiced quantity, with null
					// counting as 0: 4 already invoiced plus a line of 6 gives 10.
					work.Execute("UPDATE PurchaseOrderLine SET InvoicedQuantity = COALESCE(InvoicedQuantity, 0) + @p0 WHERE Oid = @p1", lineDR.Quantity, lineDR.PurchaseOrderLine);
					object order = work.Scalar("SELECT PurchaseOrder FROM PurchaseOrderLine WHERE Oid = @p0", lineDR.PurchaseOrderLine);
					if (order != null && order != DBNull.Value)
					{
						orders.Add(Convert.ToInt32(order));
					}
				}
			}
			// Lines are saved only after each one carries the invoice's Oid.
			work.Save(lineTable, false, null);
			if (deliveryNoteDataSet != null && deliveryNoteDataSet.Tables.Contains("DeliveryNote"))
			{
				foreach (DataRow row in deliveryNoteDataSet.Tables["DeliveryNote"].Rows)
				{
					if (row.RowState != DataRowState.Deleted)
					{
						// Each delivery note of the set is marked with this invoice, and its
						// purchase order joins those whose status is set.
						work.Execute("UPDATE DeliveryNote SET PayableInvoice = @p0 WHERE Oid = @p1", invoiceDR.Oid, HelperInt(row, "Oid"));
						orders.Add(HelperInt(row, "PurchaseOrder"));
					}
				}
			}
			// Statuses are set last, after all invoiced quantities and delivery notes of this
			// posting have been written in the same Work.
			foreach (int order in orders)
			{
				SetPurchaseOrderStatus(work, order);
			}
		}
	}
}
