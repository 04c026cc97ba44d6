/*
 * Gives typed access to one DeliveryNoteLine row. It ties a delivery note to a purchase order line
 * and a stock item, with a decimal quantity, price and discount. It also carries display-only
 * stock and supplier note text.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A purchase order line's quantity received in (or, negative, returned) on a delivery note.
	/// </summary>
	public class DeliveryNoteLineDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(DeliveryNoteLineDR));

		public DeliveryNoteLineDR(DataRow row) : base(row)
		{
		}

		public DeliveryNoteLineDR(DataSet dataSet) : base(dataSet, "DeliveryNoteLine")
		{
		}

		public int DeliveryNote { get { return this.GetInt("DeliveryNote"); } set { this.SetValue("DeliveryNote", value); } }
		public int PurchaseOrderLine { get { return this.GetInt("PurchaseOrderLine"); } set { this.SetValue("PurchaseOrderLine", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		/// <summary>
		/// Decimal, so fractional quantities and negative ones are held as given; nothing here
		/// checks the sign.
		/// </summary>
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); } }
		public decimal Price { get { return this.GetDecimal("Price"); } set { this.SetValue("Price", value); } }
		public decimal DiscountPercent { get { return this.GetDecimal("DiscountPercent"); } set { this.SetValue("DiscountPercent", value); } }
		//Not in the database
		public string StockCode { get { return this.GetString("StockCode"); } set { this.SetValue("StockCode", value); } }
		/// <summary>
		/// Like StockCode, this line and the next sit under the not-in-database marker and read
		/// columns beyond the stored ones.
		/// </summary>
		public string StockFullDescription { get { return this.GetString("StockFullDescription"); } set { this.SetValue("StockFullDescription", value); } }
		public string PurchaseOrderLineSupplierNotes { get { return this.GetString("PurchaseOrderLineSupplierNotes"); } set { this.SetValue("PurchaseOrderLineSupplierNotes", value); } }
	}
}
