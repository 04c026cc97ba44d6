/*
 * Wraps one line of a receivable invoice: the invoice it belongs to, its stock, sales order line,
 * tax and ledger account keys, its description and references, and its quantity, prices, amounts
 * and cost. Every value is read and written by column name through the base class, and no amount
 * is worked out here.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class ReceivableInvoiceLineDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(ReceivableInvoiceLineDR));

		public ReceivableInvoiceLineDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Holds the int key of the header row; the column shares its name with the
		/// ReceivableInvoiceDR record.
		/// </summary>
		public int ReceivableInvoice { get { return this.GetInt("ReceivableInvoice"); } set { this.SetValue("ReceivableInvoice", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public int SalesOrderLine { get { return this.GetInt("SalesOrderLine"); } set { this.SetValue("SalesOrderLine", value); } }
		public int Tax { get { return this.GetInt("Tax"); } set { this.SetValue("Tax", value); } }
		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } set { this.SetValue("GeneralLedgerAccount", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public string OurReference { get { return this.GetString("OurReference"); } set { this.SetValue("OurReference", value); } }
		public string YourReference { get { return this.GetString("YourReference"); } set { this.SetValue("YourReference", value); } }
		public string PricingReference { get { return this.GetString("PricingReference"); } set { this.SetValue("PricingReference", value); } }
		/// <summary>
		/// Price, DiscountPercent and DiscountedPrice are three separate columns. Changing Price or
		/// DiscountPercent leaves DiscountedPrice and the line amounts as they were until something
		/// else sets them.
		/// </summary>
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); } }
		public decimal Price { get { return this.GetDecimal("Price"); } set { this.SetValue("Price", value); } }
		public decimal DiscountPercent { get { return this.GetDecimal("DiscountPercent"); } set { this.SetValue("DiscountPercent", value); } }
		public decimal DiscountedPrice { get { return this.GetDecimal("DiscountedPrice"); } set { this.SetValue("DiscountedPrice", value); } }
		public decimal ExcludingTaxAmount { get { return this.GetDecimal("ExcludingTaxAmount"); } set { this.SetValue("ExcludingTaxAmount", value); } }
		public decimal TaxAmount { get { return this.GetDecimal("TaxAmount"); } set { this.SetValue("TaxAmount", value); } }
		public decimal Cost { get { return this.GetDecimal("Cost"); } set { this.SetValue("Cost", value); } }
	}
}
