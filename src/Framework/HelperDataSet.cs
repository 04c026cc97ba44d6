using System.Data;

namespace Veldazo
{
	public static class HelperDataSet
	{
		/// <summary>
		/// Adds a column of the name and type to the table unless it has one.
		/// </summary>
		public static void AddColumnToTable(this DataTable table, string name, System.Type type)
		{
			VeldazoDR.AddColumnToTable(table, name, type);
		}

		/// <summary>
		/// What has changed in the set's tables since they were loaded or last saved (see below).
		/// Empty when nothing has changed.
		/// </summary>
		public static string GetMemberChangedDetails(DataSet dataSet)
		{
			string details = "";
			if (dataSet != null)
			{
				foreach (DataTable table in dataSet.Tables)
				{
					details = HelperString.AddLine(details, GetMemberChangedDetails(table, true));
				}
			}
			return details;
		}

		/// <summary>
		/// What has changed in the table since it was loaded or last saved, a line each: a new or
		/// deleted record, and a changed record, with each field whose value differs from the
		/// loaded one when listFields is set (a null read back by a control as its type's empty value,
		/// a look-up's 0 say, is no change). Empty when nothing has changed.
		/// </summary>
		public static string GetMemberChangedDetails(DataTable table, bool listFields)
		{
			string details = "";
			if (table == null)
			{
				return details;
			}
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Added)
				{
					details = HelperString.AddLine(details, table.TableName + ": new record");
				}
				else if (row.RowState == DataRowState.Deleted)
				{
					details = HelperString.AddLine(details, table.TableName + ": record deleted");
				}
				else if (row.RowState == DataRowState.Modified)
				{
					string fields = "";
					foreach (DataColumn column in table.Columns)
					{
						object original = row[column, DataRowVersion.Original];
						object current = row[column, DataRowVersion.Current];
						if (!original.Equals(current) && !(IsEmpty(original) && IsEmpty(current)))
						{
							fields = HelperString.AddLine(fields, table.TableName + "." + column.ColumnName + ": [" + HelperObject.ObjectToString(original) + "] changed to [" + HelperObject.ObjectToString(current) + "]");
						}
					}
					if (fields != "")
					{
						details = HelperString.AddLine(details, listFields ? fields : table.TableName + ": record changed");
					}
				}
			}
			return details;
		}

		private static bool IsEmpty(object value)
		{
			return value == System.DBNull.Value || value.Equals(value.GetType().IsValueType ? System.Activator.CreateInstance(value.GetType()) : "");
		}
	}
}
