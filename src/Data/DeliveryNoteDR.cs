/*
 * Gives typed access to one DeliveryNote row. Its int columns link it to a purchase order, a
 * branch, a payable invoice and the staff member who received the goods. It also holds the
 * supplier's reference texts, return notes and an exchange rate. One extra string property reads a
 * column outside the stored set.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Goods received in from, or returned to, a supplier against a purchase order.
	/// </summary>
	public class DeliveryNoteDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(DeliveryNoteDR));

		public DeliveryNoteDR(DataRow row) : base(row)
		{
		}

		public DeliveryNoteDR(DataSet dataSet) : base(dataSet, "DeliveryNote")
		{
		}

		public int PurchaseOrder { get { return this.GetInt("PurchaseOrder"); } set { this.SetValue("PurchaseOrder", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int PayableInvoice { get { return this.GetInt("PayableInvoice"); } set { this.SetValue("PayableInvoice", value); } }
		public DateTime ReceivedDateTime { get { return this.GetDateTime("ReceivedDateTime"); } set { this.SetValue("ReceivedDateTime", value); } }
		public int ReceivedInByStaff { get { return this.GetInt("ReceivedInByStaff"); } set { this.SetValue("ReceivedInByStaff", value); } }
		public string SupplierDeliveryNote { get { return this.GetString("SupplierDeliveryNote"); } set { this.SetValue("SupplierDeliveryNote", value); } }
		public string SupplierGoodsReturnAuthority { get { return this.GetString("SupplierGoodsReturnAuthority"); } set { this.SetValue("SupplierGoodsReturnAuthority", value); } }
		public string SupplierGoodsReturnedNotes { get { return this.GetString("SupplierGoodsReturnedNotes"); } set { this.SetValue("SupplierGoodsReturnedNotes", value); } }
		public string SupplierGoodsReturnedMethodNotes { get { return this.GetString("SupplierGoodsReturnedMethodNotes"); } set { this.SetValue("SupplierGoodsReturnedMethodNotes", value); } }
		/// <summary>
		/// Stored as an int and cast in both directions; an int with no matching name still comes
		/// back as that enum type.
		/// </summary>
		public enumPurchaseOrderReturnsType PurchaseOrderReturnsType { get { return (enumPurchaseOrderReturnsType)this.GetInt("PurchaseOrderReturnsType"); } set { this.SetValue("PurchaseOrderReturnsType", (int)value); } }
		/// <summary>
		/// This is its own bool column beside the returns type; nothing in this class keeps the two
		/// consistent.
		/// </summary>
		public bool IsGoodsReturn { get { return this.GetBool("IsGoodsReturn"); } set { this.SetValue("IsGoodsReturn", value); } }
		/// <summary>
		/// Held as a decimal, so the rate keeps its exact decimal digits rather than a binary
		/// approximation.
		/// </summary>
		public decimal ExchangeRate { get { return this.GetDecimal("ExchangeRate"); } set { this.SetValue("ExchangeRate", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		//Not in the database
		public string PurchaseOrderCode { get { return this.GetString("PurchaseOrderCode"); } set { this.SetValue("PurchaseOrderCode", value); } }
	}
}
