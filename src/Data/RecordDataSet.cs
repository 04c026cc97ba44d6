using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// New records for edit windows: a set with one unsaved row of a record's table.
	/// </summary>
	public static class RecordDataSet
	{
		/// <summary>
		/// A set whose table of that name holds the columns given and one added row: Oid 0, numbers
		/// 0, flags false but Active true, so the row saves into columns that refuse nulls.
		/// </summary>
		public static DataSet Construct(string tableName, DBColumnDefinition[] definitions)
		{
			DataTable table = new DataTable(tableName);
			VeldazoDR.AddColumnsToTable(table, definitions);
			DataRow row = table.NewRow();
			foreach (DataColumn column in table.Columns)
			{
				if (column.DataType == typeof(bool))
				{
					row[column] = column.ColumnName == "Active";
				}
				else if (column.DataType == typeof(int) || column.DataType == typeof(decimal))
				{
					row[column] = Convert.ChangeType(0, column.DataType);
				}
			}
			table.Rows.Add(row);
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(table);
			return dataSet;
		}
	}
}
