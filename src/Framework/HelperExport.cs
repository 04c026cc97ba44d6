using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace Veldazo
{
	public static class HelperExport
	{
		/// <summary>
		/// Writes the table to a comma separated file, its column names on the first line; a value
		/// holding a comma, a quote or a line break goes in double quotes.
		/// </summary>
		public static void SaveTableToCSV(string pathAndFilename, DataTable table)
		{
			File.WriteAllText(pathAndFilename, TableToCSV(table));
		}

		internal static string TableToCSV(DataTable table)
		{
			StringBuilder csv = new StringBuilder();
			List<string> fields = new List<string>();
			foreach (DataColumn column in table.Columns)
			{
				fields.Add(CSVField(column.ColumnName));
			}
			csv.Append(string.Join(",", fields.ToArray())).Append("\r\n");
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				fields.Clear();
				foreach (DataColumn column in table.Columns)
				{
					fields.Add(CSVField(HelperObject.ObjectToString(row[column])));
				}
				csv.Append(string.Join(",", fields.ToArray())).Append("\r\n");
			}
			return csv.ToString();
		}

		private static string CSVField(string value)
		{
			if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
			{
				return value;
			}
			return "\"" + value.Replace("\"", "\"\"") + "\"";
		}
	}
}
