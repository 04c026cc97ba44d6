using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Builds the parameterised WHERE clause of an account report from the filters the report
	/// screen set: a filter left empty (0, "" or no date) adds nothing.
	/// </summary>
	internal class AccountReportQuery
	{
		private string where = " WHERE 1 = 1";
		private List<object> values = new List<object>();

		/// <summary>
		/// Adds the condition when the value is set; {0} in the condition stands for the value.
		/// </summary>
		public AccountReportQuery And(string condition, object value)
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
		public AccountReportQuery And(string condition)
		{
			this.where += " AND " + condition;
			return this;
		}

		public object Value(object value)
		{
			this.values.Add(value);
			return "@p" + (this.values.Count - 1);
		}

		public string Where
		{
			get { return this.where; }
		}

		/// <summary>
		/// Runs select + the WHERE clause + the tail (GROUP BY / ORDER BY).
		/// </summary>
		public DataTable Run(string select, string tail)
		{
			return ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(select + this.where + " " + tail, this.values.ToArray());
		}
	}
}
