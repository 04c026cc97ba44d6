/*
 * Wraps a purchase order row with typed properties and keeps its total excluding tax in step with
 * the line rows. The total has no public setter, so SetTotalExcludingTaxAmount is the way shown
 * here to change it. It must be called again after lines are added, edited or deleted for the
 * stored total to match them.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A purchase order to a supplier; its lines, their allocations to sales orders and its delivery notes are the tables of its data set.
	/// </summary>
	public class PurchaseOrderDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PurchaseOrderDR));

		public PurchaseOrderDR(DataRow row) : base(row)
		{
		}

		public PurchaseOrderDR(DataSet dataSet) : base(dataSet, "PurchaseOrder")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string PurchaseOrderNo { get { return this.GetString("PurchaseOrderNo"); } set { this.SetValue("PurchaseOrderNo", value); } }
		public DateTime OrderDate { get { return this.GetDateTime("OrderDate"); } set { this.SetValue("OrderDate", value); } }
		public enumPurchaseOrderStatus PurchaseOrderStatus { get { return (enumPurchaseOrderStatus)this.GetInt("PurchaseOrderStatus"); } set { this.SetValue("PurchaseOrderStatus", (int)value); } }
		public enumPurchaseOrderDeliveryType PurchaseOrderDeliveryType { get { return (enumPurchaseOrderDeliveryType)this.GetInt("PurchaseOrderDeliveryType"); } set { this.SetValue("PurchaseOrderDeliveryType", (int)value); } }
		public int PayableAccount { get { return this.GetInt("PayableAccount"); } set { this.SetValue("PayableAccount", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int Staff { get { return this.GetInt("Staff"); } set { this.SetValue("Staff", value); } }
		public int ReceivableAccount { get { return this.GetInt("ReceivableAccount"); } set { this.SetValue("ReceivableAccount", value); } }
		public string SupplierContractRef { get { return this.GetString("SupplierContractRef"); } set { this.SetValue("SupplierContractRef", value); } }
		public string SupplierNotes { get { return this.GetString("SupplierNotes"); } set { this.SetValue("SupplierNotes", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		public DateTime TransportDateTime { get { return this.GetDateTime("TransportDateTime"); } set { this.SetValue("TransportDateTime", value); } }
		public DateTime ExpectedDeliveryDate { get { return this.GetDateTime("ExpectedDeliveryDate"); } set { this.SetValue("ExpectedDeliveryDate", value); } }
		public string LastSupplierDeliveryNote { get { return this.GetString("LastSupplierDeliveryNote"); } set { this.SetValue("LastSupplierDeliveryNote", value); } }
		public decimal TotalExcludingTaxAmount { get { return this.GetDecimal("TotalExcludingTaxAmount"); } }

		/// <summary>
		/// The order's total excluding tax over its lines that are not deleted, written into the
		/// order's row.
		/// </summary>
		public void SetTotalExcludingTaxAmount(DataTable purchaseOrderLineTable)
		{
			// Starts at zero, so an empty table, or one whose rows are all deleted, stores a total
			// of 0.
			decimal total = 0;
			// Every row in the table is summed with no check of which order it belongs to, so the
			// caller must pass a table holding only this order's lines.
			foreach (DataRow lineRow in purchaseOrderLineTable.Rows)
			{
				// Deleted rows are skipped because their values can no longer be read. With lines
				// of 100, 50 (deleted) and 25.50, the stored total is 125.50.
				if (lineRow.RowState != DataRowState.Deleted)
				{
					total += new PurchaseOrderLineDR(lineRow).ExcludingTaxAmount;
				}
			}
			// Written into the row rather than returned, so callers read it back through
			// TotalExcludingTaxAmount.
			this.SetValue("TotalExcludingTaxAmount", total);
		}
	}
}
