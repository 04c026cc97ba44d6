/*
 * Wraps the header row of one receivable invoice: its account, branch and other int key columns,
 * its dates and notes, and its amounts. It can be built from a single DataRow or from a whole
 * DataSet. It also adds two display-only account columns to a table of these rows.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class ReceivableInvoiceDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(ReceivableInvoiceDR));

		public ReceivableInvoiceDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Uses the table named ReceivableInvoice when the set has one and otherwise the set's
		/// first table, and always wraps that table's first row. A set with no tables, or an empty
		/// chosen table, makes the indexer throw before the base constructor runs; a null set
		/// throws NullReferenceException.
		/// </summary>
		public ReceivableInvoiceDR(DataSet dataSet) : base((dataSet.Tables.Contains("ReceivableInvoice") ? dataSet.Tables["ReceivableInvoice"] : dataSet.Tables[0]).Rows[0])
		{
		}

		public int AccountTransaction { get { return this.GetInt("AccountTransaction"); } set { this.SetValue("AccountTransaction", value); } }
		public int ReceivableAccount { get { return this.GetInt("ReceivableAccount"); } set { this.SetValue("ReceivableAccount", value); } }
		/// <summary>
		/// BillToReceivableAccount is a separate column from ReceivableAccount, so the two can hold
		/// different account keys.
		/// </summary>
		public int BillToReceivableAccount { get { return this.GetInt("BillToReceivableAccount"); } set { this.SetValue("BillToReceivableAccount", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int Department { get { return this.GetInt("Department"); } set { this.SetValue("Department", value); } }
		public int Staff { get { return this.GetInt("Staff"); } set { this.SetValue("Staff", value); } }
		public int SalesOrder { get { return this.GetInt("SalesOrder"); } set { this.SetValue("SalesOrder", value); } }
		public int SalesPromotion { get { return this.GetInt("SalesPromotion"); } set { this.SetValue("SalesPromotion", value); } }
		public int ReceivableRecurringInvoice { get { return this.GetInt("ReceivableRecurringInvoice"); } set { this.SetValue("ReceivableRecurringInvoice", value); } }
		public DateTime InvoiceDate { get { return this.GetDateTime("InvoiceDate"); } set { this.SetValue("InvoiceDate", value); } }
		public string YourReference { get { return this.GetString("YourReference"); } set { this.SetValue("YourReference", value); } }
		public string PackingSlipNos { get { return this.GetString("PackingSlipNos"); } set { this.SetValue("PackingSlipNos", value); } }
		public string ClientNotes { get { return this.GetString("ClientNotes"); } set { this.SetValue("ClientNotes", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		/// <summary>
		/// The three amount columns are stored separately; setting one leaves the other two
		/// unchanged.
		/// </summary>
		public decimal ExcludingTaxAmount { get { return this.GetDecimal("ExcludingTaxAmount"); } set { this.SetValue("ExcludingTaxAmount", value); } }
		public decimal TaxAmount { get { return this.GetDecimal("TaxAmount"); } set { this.SetValue("TaxAmount", value); } }
		public decimal IncludingTaxAmount { get { return this.GetDecimal("IncludingTaxAmount"); } set { this.SetValue("IncludingTaxAmount", value); } }
		public decimal CostAmount { get { return this.GetDecimal("CostAmount"); } set { this.SetValue("CostAmount", value); } }
		public DateTime InvoiceDeliveredDateTime { get { return this.GetDateTime("InvoiceDeliveredDateTime"); } set { this.SetValue("InvoiceDeliveredDateTime", value); } }

		/// <summary>
		/// The display columns a screen shows beside the record's own.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			// Both display columns are strings and exist only in the in-memory table the caller
			// passes in.
			AddColumnToTable(table, "AccountCode", typeof(string));
			AddColumnToTable(table, "AccountDescription", typeof(string));
		}
	}
}
