using System;
using System.Data;
using System.Text;

namespace Veldazo.Report
{
	/// <summary>
	/// A report's title and rows as plain text (a header line of column names, one tab-separated
	/// line a row), as the printed report reads; what a report hands out as its document to send.
	/// </summary>
	internal static class ReportText
	{
		public static byte[] GetBytes(DevExpress.XtraReports.UI.XtraReport report)
		{
			StringBuilder text = new StringBuilder();
			text.AppendLine(report.DisplayName);
			DataTable table = report.DataSource as DataTable;
			if (table != null)
			{
				string[] values = new string[table.Columns.Count];
				for (int i = 0; i < values.Length; i++)
				{
					values[i] = table.Columns[i].ColumnName;
				}
				text.AppendLine(string.Join("\t", values));
				foreach (DataRow row in table.Rows)
				{
					for (int i = 0; i < values.Length; i++)
					{
						values[i] = row[i] is DateTime ? ((DateTime)row[i]).ToString("dd-MMM-yyyy") : Convert.ToString(row[i]);
					}
					text.AppendLine(string.Join("\t", values));
				}
			}
			return Encoding.UTF8.GetBytes(text.ToString());
		}
	}
}
