using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The printed invoices: each line of the listed invoices under its invoice's number, date,
	/// customer and totals.
	/// </summary>
	public class ReceivableInvoiceReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// Reads the invoices; copy marks a reprint, watermark is printed on each line when given.
		/// </summary>
		public void Init(List<int> receivableInvoiceOids, bool copy, string watermark)
		{
			ReceivableReportQuery query = new ReceivableReportQuery();
			List<string> names = new List<string>();
			foreach (int oid in receivableInvoiceOids)
			{
				names.Add(query.Value(oid));
			}
			query.AndIf(true, names.Count == 0 ? "1 = 0" : "RI.Oid IN (" + string.Join(", ", names.ToArray()) + ")");
			DataTable table = query.Run(ReceivableReportQuery.InvoiceLineSelect.Replace("SELECT ",
				"SELECT RI.YourReference AS InvoiceYourReference, RI.ClientNotes, RI.IncludingTaxAmount AS InvoiceTotal, RIL.TaxAmount, "), "ORDER BY RI.Oid, RIL.Oid");
			if (!string.IsNullOrEmpty(watermark) || copy)
			{
				table.Columns.Add("Watermark", typeof(string));
				foreach (DataRow row in table.Rows)
				{
					row["Watermark"] = string.IsNullOrEmpty(watermark) ? "COPY" : watermark;
				}
			}
			this.DataSource = table;
			this.DisplayName = (copy ? "Copy " : "") + "Tax Invoice";
		}

		/// <summary>
		/// The report as a document (its title and rows as text).
		/// </summary>
		public byte[] GetPDF()
		{
			return ReceivableReportQuery.GetText(this.DisplayName, (DataTable)this.DataSource);
		}
	}
}
