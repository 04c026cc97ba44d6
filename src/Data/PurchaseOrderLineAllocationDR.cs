/*
 * Wraps one allocation row that ties a purchase order line to what it is being bought for, with
 * the receivable side's quantities and pricing. Most properties map to database columns by name;
 * three text properties carry codes for display. SetSalesOrderLine sets the link and its display
 * code together, so the grid text stays matched to the stored line.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// What a purchase order line is ordered for: a sales order line, or a customer's new or existing sales order.
	/// </summary>
	public class PurchaseOrderLineAllocationDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PurchaseOrderLineAllocationDR));

		public PurchaseOrderLineAllocationDR(DataRow row) : base(row)
		{
		}

		public PurchaseOrderLineAllocationDR(DataSet dataSet) : base(dataSet, "PurchaseOrderLineAllocation")
		{
		}

		public int PurchaseOrderLine { get { return this.GetInt("PurchaseOrderLine"); } set { this.SetValue("PurchaseOrderLine", value); } }
		public int SalesOrderLine { get { return this.GetInt("SalesOrderLine"); } set { this.SetValue("SalesOrderLine", value); } }
		/// <summary>
		/// Required and supplied quantities are separate decimals, and nothing here keeps supplied
		/// within required.
		/// </summary>
		public decimal SalesOrderLineQuantityRequired { get { return this.GetDecimal("SalesOrderLineQuantityRequired"); } set { this.SetValue("SalesOrderLineQuantityRequired", value); } }
		public decimal SalesOrderLineQuantitySupplied { get { return this.GetDecimal("SalesOrderLineQuantitySupplied"); } set { this.SetValue("SalesOrderLineQuantitySupplied", value); } }
		public int ReceivableAccount { get { return this.GetInt("ReceivableAccount"); } set { this.SetValue("ReceivableAccount", value); } }
		public int ReceivableSalesOrder { get { return this.GetInt("ReceivableSalesOrder"); } set { this.SetValue("ReceivableSalesOrder", value); } }
		public string ReceivableClientOrderNo { get { return this.GetString("ReceivableClientOrderNo"); } set { this.SetValue("ReceivableClientOrderNo", value); } }
		/// <summary>
		/// These receivable values are stored independently of SalesOrderLine; setting one does not
		/// clear or update the other.
		/// </summary>
		public decimal ReceivableQuantityRequired { get { return this.GetDecimal("ReceivableQuantityRequired"); } set { this.SetValue("ReceivableQuantityRequired", value); } }
		public decimal ReceivableQuantitySupplied { get { return this.GetDecimal("ReceivableQuantitySupplied"); } set { this.SetValue("ReceivableQuantitySupplied", value); } }
		public decimal ReceivablePrice { get { return this.GetDecimal("ReceivablePrice"); } set { this.SetValue("ReceivablePrice", value); } }
		public decimal ReceivableDiscountPercent { get { return this.GetDecimal("ReceivableDiscountPercent"); } set { this.SetValue("ReceivableDiscountPercent", value); } }
		public decimal ReceivableMargin { get { return this.GetDecimal("ReceivableMargin"); } set { this.SetValue("ReceivableMargin", value); } }
		//Not in the database: codes shown in the purchase order's allocation grid
		public string SalesOrderCode { get { return this.GetString("SalesOrderCode"); } set { this.SetValue("SalesOrderCode", value); } }
		public string ReceivableAccountDescription { get { return this.GetString("ReceivableAccountDescription"); } set { this.SetValue("ReceivableAccountDescription", value); } }
		public string ReceivableAccountSalesOrderCode { get { return this.GetString("ReceivableAccountSalesOrderCode"); } set { this.SetValue("ReceivableAccountSalesOrderCode", value); } }

		/// <summary>
		/// Allocates the line to a line of the sales order (a SalesOrderDR) and shows the order's code.
		/// </summary>
		public void SetSalesOrderLine(VeldazoDR salesOrderDR, int salesOrderLine)
		{
			// The line number is stored as given and is not checked against the order passed in,
			// so callers must pass a line that belongs to salesOrderDR.
			this.SalesOrderLine = salesOrderLine;
			// Accepts any row wrapper and reads its Code column only if the table has one, so a
			// row without that column leaves an empty code. Convert.ToString also turns a DBNull
			// code into an empty string.
			this.SalesOrderCode = salesOrderDR.Row.Table.Columns.Contains("Code") ? Convert.ToString(salesOrderDR.Row["Code"]) : "";
		}
	}
}
