/*
 * Wraps a packing slip row for a sales order, loaded from a single row or from a data set by the
 * PackingSlip table name. It holds the slip number, the invoice, staff and branch links, the
 * dispatch time, who took it and two sets of notes. AddNonDBColumnsToTable adds extra display
 * columns, which must be on the table before any row holds values for them.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class PackingSlipDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PackingSlipDR));

		public PackingSlipDR(DataRow row) : base(row)
		{
		}

		public PackingSlipDR(DataSet dataSet) : base(dataSet, "PackingSlip")
		{
		}

		public int SalesOrder { get { return this.GetInt("SalesOrder"); } set { this.SetValue("SalesOrder", value); } }
		public int PackingSlipNo { get { return this.GetInt("PackingSlipNo"); } set { this.SetValue("PackingSlipNo", value); } }
		/// <summary>
		/// ReceivableInvoice holds an int link to an invoice; the InvoiceStatus display column sits
		/// beside it.
		/// </summary>
		public int ReceivableInvoice { get { return this.GetInt("ReceivableInvoice"); } set { this.SetValue("ReceivableInvoice", value); } }
		public int Staff { get { return this.GetInt("Staff"); } set { this.SetValue("Staff", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public DateTime DispatchedDateTime { get { return this.GetDateTime("DispatchedDateTime"); } set { this.SetValue("DispatchedDateTime", value); } }
		public string TakenBy { get { return this.GetString("TakenBy"); } set { this.SetValue("TakenBy", value); } }
		public string PackingSlipNotes { get { return this.GetString("PackingSlipNotes"); } set { this.SetValue("PackingSlipNotes", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }

		/// <summary>
		/// The display columns a screen shows beside the record's own.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			// Both columns are added as strings through the base AddColumnToTable.
			AddColumnToTable(table, "InvoiceStatus", typeof(string));
			// PackingSlipNoString is a string kept beside the int PackingSlipNo, so a formatted
			// slip number can be shown while the stored number stays unchanged.
			AddColumnToTable(table, "PackingSlipNoString", typeof(string));
		}
	}
}
