/*
 * Wraps one line of a packing slip, linking the slip, the sales order line and the stock item by
 * int and holding the quantity as a decimal.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class PackingSlipLineDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PackingSlipLineDR));

		public PackingSlipLineDR(DataRow row) : base(row)
		{
		}

		public int PackingSlip { get { return this.GetInt("PackingSlip"); } set { this.SetValue("PackingSlip", value); } }
		public int SalesOrderLine { get { return this.GetInt("SalesOrderLine"); } set { this.SetValue("SalesOrderLine", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		/// <summary>
		/// Quantity is decimal, so part quantities such as 2.5 are kept exactly.
		/// </summary>
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); } }
	}
}
