using System;
using System.Data;
using System.Linq;

namespace Veldazo
{
	/// <summary>
	/// Reads, saves and operations shared by every module: free SQL from the screens, the database
	/// settings, and the records that belong to no one module.
	/// </summary>
	public partial class CommonService : Service
	{
		public CommonService(ServiceFactory factory) : base(factory)
		{
		}

		public DataSet GetDatabaseManagerDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = this.GetDataTableFromSql("SELECT TOP 1 * FROM DatabaseManager ORDER BY Oid");
			table.TableName = "DatabaseManager";
			dataSet.Tables.Add(table);
			return dataSet;
		}

		public DatabaseManagerDR GetDatabaseManagerDR()
		{
			DataTable table = this.GetDatabaseManagerDataSet().Tables[0];
			if (table.Rows.Count == 0)
			{
				throw new Exception("The database holds no DatabaseManager row");
			}
			return new DatabaseManagerDR(table.Rows[0]);
		}

		/// <summary>
		/// Merges one record into another: every whole-number column of every table that is named
		/// after the table, alone or after a word saying what it is for (Account.DirectCreditBankAccount),
		/// and holds the deleted record's Oid is pointed at the retained record, then the deleted
		/// record goes. A column whose name ends in a longer table's name (DefaultCashBookBankAccount)
		/// points at that table instead.
		/// </summary>
		public void ConsolidateDataTableRow(string tableName, int oidToDelete, int oidToRetain, ProgressDelegate progress)
		{
			if (oidToDelete <= 0 || oidToRetain <= 0)
			{
				throw new Exception("Choose both the " + tableName + " to delete and the one to keep");
			}
			if (oidToDelete == oidToRetain)
			{
				throw new Exception("The " + tableName + " to delete and the one to keep are the same");
			}
			DataTable references = this.GetDataTableFromSql(
				"SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME LIKE @p0 ORDER BY TABLE_NAME", "%" + tableName);
			DataTable longerTables = this.GetDataTableFromSql(
				"SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME LIKE @p0 AND LEN(TABLE_NAME) > LEN(@p1)", "%" + tableName, tableName);
			foreach (DataRow reference in references.Select())
			{
				string name = Convert.ToString(reference["COLUMN_NAME"]);
				bool isLongerTable = longerTables.Select().Any(longer => name.EndsWith(Convert.ToString(longer["TABLE_NAME"]), StringComparison.OrdinalIgnoreCase));
				if (!name.EndsWith(tableName, StringComparison.OrdinalIgnoreCase) || isLongerTable
					|| !Convert.ToString(reference["DATA_TYPE"]).StartsWith("int", StringComparison.OrdinalIgnoreCase))
				{
					references.Rows.Remove(reference);
				}
			}
			int done = 0;
			foreach (DataRow reference in references.Rows)
			{
				string table = Convert.ToString(reference["TABLE_NAME"]);
				string column = Convert.ToString(reference["COLUMN_NAME"]);
				if (progress != null)
				{
					progress("Moving " + table + "." + column + " (" + (++done) + " of " + references.Rows.Count + ")");
				}
				this.ExecuteSql("UPDATE [" + table + "] SET [" + column + "] = @p0 WHERE [" + column + "] = @p1", oidToRetain, oidToDelete);
			}
			this.DeleteRecord(tableName, oidToDelete);
		}

		public DataSet GetCountryDataSet(int oid)
		{
			return this.GetRecordDataSet("Country", oid);
		}

		public DataSet SetCountryDataSet(DataSet dataSet)
		{
			return this.SaveDataSet(dataSet, "Country");
		}

		public void DeleteCountry(int oid)
		{
			this.DeleteRecord("Country", oid);
		}

		public DataSet GetRegionDataSet(int oid)
		{
			return this.GetRecordDataSet("Region", oid);
		}

		public DataSet SetRegionDataSet(DataSet dataSet)
		{
			return this.SaveDataSet(dataSet, "Region");
		}

		public void DeleteRegion(int oid)
		{
			this.DeleteRecord("Region", oid);
		}
	}
}
