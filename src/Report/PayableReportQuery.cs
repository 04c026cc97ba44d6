using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Veldazo.Report
{
	/// <summary>
	/// The WHERE clause of a report's query, its values given as parameters @p0, @p1 …; a condition
	/// names its value {0}. Conditions on a value left empty (0, "", no date, false) are skipped.
	/// </summary>
	internal class PayableReportQuery
	{
		private readonly StringBuilder where = new StringBuilder(" WHERE 1 = 1");
		private readonly List<object> values = new List<object>();

		public void Add(string condition, object value)
		{
			if (value == null || (value is int && (int)value == 0) || (value is string && ((string)value).Length == 0)
				|| (value is DateTime && (DateTime)value == DateTime.MinValue) || (value is decimal && (decimal)value == 0))
			{
				return;
			}
			this.where.Append(" AND (").Append(string.Format(condition, "@p" + this.values.Count)).Append(")");
			this.values.Add(value);
		}

		/// <summary>
		/// A condition with no value, added when the switch is on.
		/// </summary>
		public void AddWhen(bool on, string condition)
		{
			if (on)
			{
				this.where.Append(" AND (").Append(condition).Append(")");
			}
		}

		/// <summary>
		/// From the first day (inclusive) to the last day (inclusive) of a date range.
		/// </summary>
		public void AddDateRange(string column, DateTime start, DateTime end)
		{
			this.Add(column + " >= {0}", start == DateTime.MinValue ? DateTime.MinValue : start.Date);
			this.Add(column + " < {0}", end == DateTime.MinValue ? DateTime.MinValue : end.Date.AddDays(1));
		}

		/// <summary>
		/// A parameter for a value the select itself uses: its name, @pN.
		/// </summary>
		public string Value(object value)
		{
			this.values.Add(value);
			return "@p" + (this.values.Count - 1);
		}

		public string Where
		{
			get { return this.where.ToString(); }
		}

		/// <summary>
		/// Runs the select with this WHERE clause and the ending (GROUP BY, ORDER BY …).
		/// </summary>
		public DataTable Run(string select, string ending)
		{
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			return service.GetDataTableFromSql(select + this.Where + " " + ending, this.values.ToArray());
		}
	}
}
