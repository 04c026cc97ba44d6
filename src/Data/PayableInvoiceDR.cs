/*
 * Wraps one supplier invoice row so its columns can be read and written as typed properties. Each
 * getter and setter passes its column name to the base class helpers, so a renamed column must
 * change in both the property and the table. AddNonDBColumnsToTable adds the columns listed in
 * DBColumnDefinitions to a table the caller supplies.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A supplier's invoice or credit: the account transaction it raised and the purchase orders it pays for.
	/// </summary>
	public class PayableInvoiceDR : VeldazoDR
	{
		/// <summary>
		/// Static readonly, so the definitions are built once for the type and shared by every
		/// instance and by every table they are added to.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PayableInvoiceDR));

		public PayableInvoiceDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Reads row 0 of the PayableInvoice table when the set has one, and otherwise of the set's
		/// first table. A set with no tables, or a chosen table with no rows, makes the indexer
		/// throw before the base constructor runs.
		/// </summary>
		public PayableInvoiceDR(DataSet dataSet) : base((dataSet.Tables.Contains("PayableInvoice") ? dataSet.Tables["PayableInvoice"] : dataSet.Tables[0]).Rows[0])
		{
		}

		public int PayableAccount { get { return this.GetInt("PayableAccount"); } set { this.SetValue("PayableAccount", value); } }
		public int AccountTransaction { get { return this.GetInt("AccountTransaction"); } set { this.SetValue("AccountTransaction", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public DateTime InvoiceDate { get { return this.GetDateTime("InvoiceDate"); } set { this.SetValue("InvoiceDate", value); } }
		public string SupplierInvoiceNo { get { return this.GetString("SupplierInvoiceNo"); } set { this.SetValue("SupplierInvoiceNo", value); } }
		public string PurchaseOrderDetails { get { return this.GetString("PurchaseOrderDetails"); } set { this.SetValue("PurchaseOrderDetails", value); } }
		public decimal RoundingAmount { get { return this.GetDecimal("RoundingAmount"); } set { this.SetValue("RoundingAmount", value); } }
		public decimal ExchangeRate { get { return this.GetDecimal("ExchangeRate"); } set { this.SetValue("ExchangeRate", value); } }
		public bool UrgentPayment { get { return this.GetBool("UrgentPayment"); } set { this.SetValue("UrgentPayment", value); } }

		/// <summary>
		/// The columns an invoice's table holds beyond the database's (none so far).
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			VeldazoDR.AddColumnsToTable(table, DBColumnDefinitions);
		}
	}
}
