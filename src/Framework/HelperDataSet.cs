using System.Data;

namespace Veldazo
{
	public static class HelperDataSet
	{
		/// <summary>
		/// What has changed in the set since it was loaded or last saved, a line each: a new or
		/// deleted record, and each field whose value differs from the loaded one. Empty when
		/// nothing has changed.
		/// </summary>
		public static string GetMemberChangedDetails(DataSet dataSet)
		{
			string details = "";
			if (dataSet == null)
			{
				return details;
			}
			foreach (DataTable table in dataSet.Tables)
			{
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
						foreach (DataColumn column in table.Columns)
						{
							object original = row[column, DataRowVersion.Original];
							object current = row[column, DataRowVersion.Current];
							if (!original.Equals(current))
							{
								details = HelperString.AddLine(details, table.TableName + "." + column.ColumnName + ": [" + HelperObject.ObjectToString(original) + "] changed to [" + HelperObject.ObjectToString(current) + "]");
							}
						}
					}
				}
			}
			return details;
		}
	}
}
