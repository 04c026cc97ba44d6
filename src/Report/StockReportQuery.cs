using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Builds the parameterised WHERE clause of a stock report from the filters its screen set: a
	/// filter left empty (0, false, "" or no date) adds nothing.
	/// </summary>
	internal class StockReportQuery
	{
		private string where = " WHERE 1 = 1";
		private List<object> values = new List<object>();

		/// <summary>
		/// Adds the condition when the value is set; {0} in the condition stands for the value.
		/// </summary>
		public StockReportQuery And(string condition, object value)
		{
			if (value == null || (value is int && (int)value == 0) || (value is decimal && (decimal)value == 0)
				|| (value is string && (string)value == "") || (value is DateTime && (DateTime)value == DateTime.MinValue))
			{
				return this;
			}
			this.where += " AND " + string.Format(condition, "@p" + this.values.Count);
			this.values.Add(value);
			return this;
		}

		/// <summary>
		/// Adds a condition that needs no value.
		/// </summary>
		public StockReportQuery And(string condition)
		{
			this.where += " AND " + condition;
			return this;
		}

		/// <summary>
		/// The name of a new parameter holding the value, for SQL the query runs.
		/// </summary>
		public string Value(object value)
		{
			this.values.Add(value);
			return "@p" + (this.values.Count - 1);
		}

		/// <summary>
		/// Adds the condition when the switch is on.
		/// </summary>
		public StockReportQuery And(bool on, string condition)
		{
			if (on)
			{
				this.where += " AND " + condition;
			}
			return this;
		}

		/// <summary>
		/// Adds "each word of the text appears in the expression".
		/// </summary>
		public StockReportQuery Keywords(string expression, string text)
		{
			foreach (string word in (text ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				this.And(expression + " LIKE {0}", "%" + word + "%");
			}
			return this;
		}

		/// <summary>
		/// Runs select + the WHERE clause + the tail (GROUP BY / ORDER BY) on the main database, or
		/// on the service given.
		/// </summary>
		public DataTable Run(string select, string tail, CommonService service = null)
		{
			service = service ?? ClientApplicationManager.Instance.Factory.GetCommonService();
			return service.GetDataTableFromSql(select + this.where + " " + tail, this.values.ToArray());
		}

		/// <summary>
		/// Writes the table as comma separated values to the file.
		/// </summary>
		public static void Export(DataTable table, string pathAndFilename)
		{
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			List<string> fields = new List<string>();
			foreach (DataColumn column in table.Columns)
			{
				fields.Add(column.ColumnName);
			}
			text.AppendLine(string.Join(",", fields.ToArray()));
			foreach (DataRow row in table.Rows)
			{
				fields.Clear();
				foreach (DataColumn column in table.Columns)
				{
					string value = Convert.ToString(row[column]);
					fields.Add(value.IndexOfAny(new char[] { ',', '"', '\n' }) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value);
				}
				text.AppendLine(string.Join(",", fields.ToArray()));
			}
			System.IO.File.WriteAllText(pathAndFilename, text.ToString());
		}
	}
}
