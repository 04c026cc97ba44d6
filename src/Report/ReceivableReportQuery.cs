using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Veldazo.Report
{
	/// <summary>
	/// Builds the parameterised WHERE clause of a receivable report from the filters the report
	/// screen set: a filter left empty (0, "" or no date) adds nothing.
	/// </summary>
	internal class ReceivableReportQuery
	{
		private string where = " WHERE 1 = 1";
		private List<object> values = new List<object>();

		/// <summary>
		/// Adds the condition when the value is set; {0} in the condition stands for the value.
		/// </summary>
		public ReceivableReportQuery And(string condition, object value)
		{
			if (value == null || (value is int && (int)value == 0) || (value is decimal && (decimal)value == 0)
				|| (value is string && (string)value == "") || (value is DateTime && ((DateTime)value == DateTime.MinValue || ((DateTime)value).Year >= 9999)))
			{
				return this;
			}
			this.where += " AND " + string.Format(condition, this.Value(value));
			return this;
		}

		/// <summary>
		/// Adds the condition when the test holds.
		/// </summary>
		public ReceivableReportQuery AndIf(bool test, string condition)
		{
			if (test)
			{
				this.where += " AND " + condition;
			}
			return this;
		}

		/// <summary>
		/// Dates from start to end, both days included.
		/// </summary>
		public ReceivableReportQuery Between(string column, DateTime start, DateTime end)
		{
			this.And(column + " >= {0}", start == DateTime.MinValue ? start : start.Date);
			if (end != DateTime.MinValue && end.Year < 9999)
			{
				this.And(column + " < {0}", end.Date.AddDays(1));
			}
			return this;
		}

		/// <summary>
		/// Limits the branch column to the branches of the staff member's reporting branch table
		/// (a column named Branch), when that table holds any.
		/// </summary>
		public ReceivableReportQuery InBranches(string column, DataTable staffReportingBranches)
		{
			if (staffReportingBranches == null || staffReportingBranches.Rows.Count == 0 || !staffReportingBranches.Columns.Contains("Branch"))
			{
				return this;
			}
			List<string> names = new List<string>();
			foreach (DataRow row in staffReportingBranches.Rows)
			{
				if (row["Branch"] != DBNull.Value)
				{
					names.Add(this.Value(Convert.ToInt32(row["Branch"])));
				}
			}
			return this.AndIf(names.Count > 0, column + " IN (" + string.Join(", ", names.ToArray()) + ")");
		}

		public string Value(object value)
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

		/// <summary>
		/// The report's title and rows as plain text (tab-separated lines), as a document's bytes.
		/// </summary>
		public static byte[] GetText(string title, DataTable table)
		{
			StringBuilder text = new StringBuilder(title + "\r\n");
			List<string> names = new List<string>();
			foreach (DataColumn column in table.Columns)
			{
				names.Add(column.ColumnName);
			}
			text.Append(string.Join("\t", names.ToArray()) + "\r\n");
			foreach (DataRow row in table.Rows)
			{
				List<string> cells = new List<string>();
				foreach (object value in row.ItemArray)
				{
					cells.Add(Convert.ToString(value));
				}
				text.Append(string.Join("\t", cells.ToArray()) + "\r\n");
			}
			return Encoding.UTF8.GetBytes(text.ToString());
		}

		/// <summary>
		/// One row for each distinct value of the key columns, the sum columns added up.
		/// </summary>
		public static DataTable Summarise(DataTable detail, string[] keyColumns, string[] sumColumns)
		{
			DataTable summary = new DataTable(detail.TableName);
			foreach (string key in keyColumns)
			{
				summary.Columns.Add(key, detail.Columns[key].DataType);
			}
			foreach (string sum in sumColumns)
			{
				summary.Columns.Add(sum, typeof(decimal));
			}
			Dictionary<string, DataRow> rows = new Dictionary<string, DataRow>();
			foreach (DataRow row in detail.Rows)
			{
				StringBuilder key = new StringBuilder();
				foreach (string column in keyColumns)
				{
					key.Append(Convert.ToString(row[column])).Append('\u0001');
				}
				DataRow total;
				if (!rows.TryGetValue(key.ToString(), out total))
				{
					total = summary.NewRow();
					foreach (string column in keyColumns)
					{
						total[column] = row[column];
					}
					foreach (string column in sumColumns)
					{
						total[column] = 0m;
					}
					summary.Rows.Add(total);
					rows.Add(key.ToString(), total);
				}
				foreach (string column in sumColumns)
				{
					if (row[column] != DBNull.Value)
					{
						total[column] = (decimal)total[column] + Convert.ToDecimal(row[column]);
					}
				}
			}
			return summary;
		}

		/// <summary>
		/// The SQL that joins an invoice line to its invoice, transaction, account, entity and stock
		/// (aliases RIL, RI, AT, A, E, S, SG), with the line's analysis columns.
		/// </summary>
		public const string InvoiceLineSelect =
			"SELECT RI.Oid AS ReceivableInvoice, RI.InvoiceDate, AT.OurReference AS InvoiceNo, B.Code AS BranchCode, " +
			"A.Code AS AccountCode, E.Description AS EntityName, A.Description AS AccountDescription, " +
			"S.Code AS StockCode, RIL.Description, RIL.Quantity, RIL.Price, RIL.DiscountPercent, RIL.ExcludingTaxAmount, " +
			"RIL.Quantity * RIL.Cost AS CostAmount, RIL.ExcludingTaxAmount - RIL.Quantity * RIL.Cost AS MarginAmount " +
			"FROM ReceivableInvoiceLine RIL " +
			"INNER JOIN ReceivableInvoice RI ON RI.Oid = RIL.ReceivableInvoice " +
			"LEFT OUTER JOIN AccountTransaction AT ON AT.Oid = RI.AccountTransaction " +
			"INNER JOIN Account A ON A.Oid = RI.ReceivableAccount " +
			"LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity " +
			"LEFT OUTER JOIN Branch B ON B.Oid = RI.Branch " +
			"LEFT OUTER JOIN Stock S ON S.Oid = RIL.Stock " +
			"LEFT OUTER JOIN StockGroup SG ON SG.Oid = S.StockGroup ";

		/// <summary>
		/// The invoice line filters shared by the invoice analysis reports.
		/// </summary>
		public ReceivableReportQuery InvoiceLineFilters(int receivableAccountOid, int billToReceivableAccountOid, int entityStaffOid,
			int accountStaffOid, int regionOid, int departmentOid, int preferredPayableAccountOid, int receivableContractGroupOid,
			int discountGroupOid, int stockCategoryOid, int stockGroupOid, int stockOid, int industryOid, int channelOid,
			int tradingChainOid, int stockListOid)
		{
			return this.And("RI.ReceivableAccount = {0}", receivableAccountOid)
				.And("RI.BillToReceivableAccount = {0}", billToReceivableAccountOid)
				.And("E.Staff = {0}", entityStaffOid)
				.And("A.AccountStaff = {0}", accountStaffOid)
				.And("A.Region = {0}", regionOid)
				.And("RI.Department = {0}", departmentOid)
				.And("S.PreferredPayableAccount = {0}", preferredPayableAccountOid)
				.And("RI.ReceivableAccount IN (SELECT Oid FROM ReceivableAccount WHERE {0} IN (ReceivableContractGroup, SecondaryReceivableContractGroup, ThirdReceivableContractGroup, FourthReceivableContractGroup, FifthReceivableContractGroup, SixthReceivableContractGroup, SeventhReceivableContractGroup, EighthReceivableContractGroup))", receivableContractGroupOid)
				.And("COALESCE(S.OverrideDiscountGroup, SG.OverrideDiscountGroup) = {0}", discountGroupOid)
				.And("SG.StockCategory = {0}", stockCategoryOid)
				.And("S.StockGroup = {0}", stockGroupOid)
				.And("RIL.Stock = {0}", stockOid)
				.And("A.Industry = {0}", industryOid)
				.And("A.Channel = {0}", channelOid)
				.And("A.TradingChain = {0}", tradingChainOid)
				.And("RIL.Stock IN (SELECT Stock FROM StockListItem WHERE StockList = {0})", stockListOid);
		}
	}
}
