/*
 * Compares each invoice line's net unit cost with the lowest contract price in force. Init builds
 * the shared filters through NewQuery, using this class's own dates and branch, and selects lines
 * with both unit costs. It then works out each variance and its Y or N mark in memory, removes the
 * rows the chosen flags exclude, and, for a summary, folds the remaining rows into one row per
 * supplier.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Supplier invoice lines against the supplier's contracts on the invoice date: what the line
	/// cost per unit, the best contract price for the stock item and the variance over the line's
	/// quantity. A line qualifies when it cost no more than the contract.
	/// </summary>
	public class PayableInvoiceContractVarianceReport : PayableInvoiceAnalysisReport
	{
		public DateTime StartDate;
		public DateTime EndDate;
		public bool NoPayableContract;
		public bool NotQualifying;
		public bool Qualifying;
		public decimal MinimumVarianceAmount;
		public int CurrencyOid;
		public int BranchOid;
		public bool NegotiatedOnly;
		public bool ShowAll;

		public override void Init()
		{
			PayableReportQuery query = this.NewQuery(this.StartDate, this.EndDate, this.BranchOid);
			query.Add("Account.Currency = {0}", this.CurrencyOid);
			query.AddWhen(this.NegotiatedOnly, "Stock.NegotiatedCostPrice IS NOT NULL AND Stock.NegotiatedCostPrice <> 0");
			// Unit cost after discount, to four places: 12.00 with 12.5% off gives 10.5000.
			string unitCost = "ROUND(PayableInvoiceLine.Price * (100 - COALESCE(PayableInvoiceLine.DiscountPercent, 0)) / 100, 4)";
			// The lowest price of the supplier's contracts on the stock item in force on the invoice
			// date (price less discount, or the stock's selling price less discount).
			string contractPrice = "(SELECT MIN(ROUND(CASE WHEN COALESCE(PC.Price, 0) <> 0 THEN PC.Price ELSE COALESCE(Stock.SellingPrice, 0) END"
				+ " * (100 - COALESCE(PC.DiscountPercent, 0)) / 100, 4)) FROM PayableContract PC WHERE PC.PayableAccount = PayableInvoice.PayableAccount"
				+ " AND (PC.Stock = PayableInvoiceLine.Stock OR PC.StockGroup = Stock.StockGroup OR PC.StockCategory = StockGroup.StockCategory"
				+ " OR PC.DiscountGroup = " + PayableService.StockDiscountGroup + ")"
				+ " AND (PC.EffectiveDate IS NULL OR PC.EffectiveDate <= PayableInvoice.InvoiceDate) AND (PC.ExpiryDate IS NULL OR PC.ExpiryDate >= PayableInvoice.InvoiceDate))";
			// VarianceAmount and Qualifies start as placeholders, zero and empty text, for the
			// loops below to fill. ContractUnitCost is null when no contract matches the line.
			DataTable table = query.Run("SELECT Account.Code AS SupplierCode, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS Supplier,"
				+ " PayableInvoice.SupplierInvoiceNo, PayableInvoice.InvoiceDate, Branch.Code AS BranchCode, Stock.Code AS StockCode,"
				+ " COALESCE(PayableInvoiceLine.Description, Stock.FullDescription) AS Description, PayableInvoiceLine.Quantity,"
				+ " " + unitCost + " AS InvoiceUnitCost, " + contractPrice + " AS ContractUnitCost, CAST(0 AS decimal(18,4)) AS VarianceAmount,"
				+ " '' AS Qualifies" + From, "ORDER BY Account.Code, PayableInvoice.InvoiceDate, PayableInvoiceLine.Oid");
			foreach (DataRow row in table.Rows)
			{
				decimal quantity = row["Quantity"] == DBNull.Value ? 0 : Convert.ToDecimal(row["Quantity"]);
				decimal invoiceCost = row["InvoiceUnitCost"] == DBNull.Value ? 0 : Convert.ToDecimal(row["InvoiceUnitCost"]);
				if (row["ContractUnitCost"] != DBNull.Value)
				{
					// The variance is the cost above contract over the whole quantity. For
					// example, 10.50 against 10.00 on 4 units gives 2.00, which does not qualify;
					// a line at or under the contract price qualifies. Lines without a contract
					// keep zero and an empty mark.
					decimal variance = Math.Round((invoiceCost - Convert.ToDecimal(row["ContractUnitCost"])) * quantity, 2);
					row["VarianceAmount"] = variance;
					row["Qualifies"] = variance <= 0 ? "Y" : "N";
				}
			}
			// Select returns a separate array of rows, so rows can be removed while looping.
			// Removing from table.Rows inside a foreach over that same collection would end the
			// loop with an error.
			foreach (DataRow row in table.Select())
			{
				bool hasContract = row["ContractUnitCost"] != DBNull.Value;
				bool qualifies = Convert.ToString(row["Qualifies"]) == "Y";
				decimal variance = Convert.ToDecimal(row["VarianceAmount"]);
				// With no flag set, only contracted lines that do not qualify are kept. ShowAll
				// keeps every line, though the minimum below still applies to them.
				bool keep = this.ShowAll
					|| (this.NoPayableContract && !hasContract)
					|| (this.NotQualifying && hasContract && !qualifies)
					|| (this.Qualifying && hasContract && qualifies)
					|| (!this.NoPayableContract && !this.NotQualifying && !this.Qualifying && hasContract && !qualifies);
				// The test uses the absolute variance, so a minimum of 5 drops the 2.00 line above
				// but keeps a saving of 6.00.
				if (keep && this.MinimumVarianceAmount != 0 && Math.Abs(variance) < this.MinimumVarianceAmount)
				{
					keep = false;
				}
				if (!keep)
				{
					table.Rows.Remove(row);
				}
			}
			if (this.SummaryOnly)
			{
				DataTable summary = new DataTable("Summary");
				summary.Columns.Add("SupplierCode", typeof(string));
				summary.Columns.Add("Supplier", typeof(string));
				summary.Columns.Add("Lines", typeof(int));
				summary.Columns.Add("VarianceAmount", typeof(decimal));
				foreach (DataRow row in table.Rows)
				{
					// Apostrophes in the code are doubled so that it fits inside the quoted filter
					// text. Rows.Add returns the new row, which starts at zero lines and zero
					// variance before this line is counted.
					DataRow[] found = summary.Select("SupplierCode = '" + Convert.ToString(row["SupplierCode"]).Replace("'", "''") + "'");
					DataRow target = found.Length > 0 ? found[0] : summary.Rows.Add(row["SupplierCode"], row["Supplier"], 0, 0m);
					target["Lines"] = Convert.ToInt32(target["Lines"]) + 1;
					target["VarianceAmount"] = Convert.ToDecimal(target["VarianceAmount"]) + Convert.ToDecimal(row["VarianceAmount"]);
				}
				table = summary;
			}
			this.DataSource = table;
			this.DisplayName = "Payable Invoice Contract Variance" + (this.SummaryOnly ? " (Summary)" : "");
		}
	}
}
