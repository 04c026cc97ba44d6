/*
 * Maps one row of supplier stock data to typed properties: a payable account and a stock item
 * number stored alongside the supplier's own codes, units and groupings. Each property reads or
 * writes its column by name through the base helpers.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A supplier's code and units for a stock item.
	/// </summary>
	public class PayableStockDR : VeldazoDR
	{
		/// <summary>
		/// Set once per type and shared by all instances.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PayableStockDR));

		public PayableStockDR(DataRow row) : base(row)
		{
		}

		public PayableStockDR(DataSet dataSet) : base(dataSet, "PayableStock")
		{
		}

		public int PayableAccount { get { return this.GetInt("PayableAccount"); } set { this.SetValue("PayableAccount", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public string SupplierStockCode { get { return this.GetString("SupplierStockCode"); } set { this.SetValue("SupplierStockCode", value); } }
		public int NationalSupplierOid { get { return this.GetInt("NationalSupplierOid"); } set { this.SetValue("NationalSupplierOid", value); } }
		/// <summary>
		/// BuyingUnit and SellingUnit are decimals, so fractional units survive a round trip; this
		/// class does no conversion between them.
		/// </summary>
		public decimal BuyingUnit { get { return this.GetDecimal("BuyingUnit"); } set { this.SetValue("BuyingUnit", value); } }
		public decimal SellingUnit { get { return this.GetDecimal("SellingUnit"); } set { this.SetValue("SellingUnit", value); } }
		public string SupplierDiscountGroup { get { return this.GetString("SupplierDiscountGroup"); } set { this.SetValue("SupplierDiscountGroup", value); } }
		public string SupplierStockCategory { get { return this.GetString("SupplierStockCategory"); } set { this.SetValue("SupplierStockCategory", value); } }
		public string SupplierStockGroup { get { return this.GetString("SupplierStockGroup"); } set { this.SetValue("SupplierStockGroup", value); } }
		/// <summary>
		/// Kept as one string; this class neither parses nor checks it.
		/// </summary>
		public string SupplierPackSizeOptions { get { return this.GetString("SupplierPackSizeOptions"); } set { this.SetValue("SupplierPackSizeOptions", value); } }
	}
}
