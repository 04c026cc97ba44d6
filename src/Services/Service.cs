using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Veldazo
{
	/// <summary>
	/// What every service shares: the database of its factory, reached through DbProviderFactories
	/// with the provider and connection string from App.config. Parameters are named @p0, @p1 … in
	/// the order of the values given.
	/// </summary>
	public class Service
	{
		protected ServiceFactory Factory;

		private static Dictionary<string, DataTable> tableSchemas = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);

		public Service(ServiceFactory factory)
		{
			this.Factory = factory;
		}

		protected DbConnection OpenConnection()
		{
			DbConnection connection = this.Factory.ProviderFactory.CreateConnection();
			connection.ConnectionString = this.Factory.ConnectionString;
			connection.Open();
			return connection;
		}

		private DbCommand CreateCommand(DbConnection connection, DbTransaction transaction, string sql, object[] values)
		{
			DbCommand command = connection.CreateCommand();
			command.Transaction = transaction;
			command.CommandText = sql;
			for (int i = 0; i < values.Length; i++)
			{
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = "@p" + i;
				object value = values[i];
				parameter.Value = value == null || (value is DateTime && (DateTime)value == DateTime.MinValue) ? DBNull.Value : value;
				command.Parameters.Add(parameter);
			}
			return command;
		}

		private DataSet Fill(DbConnection connection, DbTransaction transaction, string sql, object[] values)
		{
			DataSet dataSet = new DataSet();
			DbDataAdapter adapter = this.Factory.ProviderFactory.CreateDataAdapter();
			adapter.SelectCommand = this.CreateCommand(connection, transaction, sql, values);
			adapter.Fill(dataSet);
			return dataSet;
		}

		/// <summary>
		/// Runs the SQL; each result set is a table of the set (Table, Table1 …).
		/// </summary>
		public DataSet GetDataSetFromSql(string sql, params object[] values)
		{
			using (DbConnection connection = this.OpenConnection())
			{
				return this.Fill(connection, null, sql, values);
			}
		}

		public DataTable GetDataTableFromSql(string sql, params object[] values)
		{
			DataSet dataSet = this.GetDataSetFromSql(sql, values);
			if (dataSet.Tables.Count == 0)
			{
				return new DataTable();
			}
			DataTable table = dataSet.Tables[0];
			dataSet.Tables.Remove(table);
			return table;
		}

		/// <summary>
		/// The first column of the first row as a string, "" where there is none.
		/// </summary>
		public string GetStringFromSql(string sql, params object[] values)
		{
			object value = this.GetScalar(sql, values);
			return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
		}

		protected object GetScalar(string sql, params object[] values)
		{
			using (DbConnection connection = this.OpenConnection())
			{
				return this.CreateCommand(connection, null, sql, values).ExecuteScalar();
			}
		}

		protected int ExecuteSql(string sql, params object[] values)
		{
			using (DbConnection connection = this.OpenConnection())
			{
				return this.CreateCommand(connection, null, sql, values).ExecuteNonQuery();
			}
		}

		/// <summary>
		/// A set holding the table's rows whose column equals the value, the table named as in the
		/// database.
		/// </summary>
		protected DataSet GetRecordDataSet(string tableName, string column, object value)
		{
			DataSet dataSet = new DataSet();
			this.AddRecordTable(dataSet, tableName, column, value);
			return dataSet;
		}

		protected DataSet GetRecordDataSet(string tableName, int oid)
		{
			return this.GetRecordDataSet(tableName, "Oid", oid);
		}

		protected DataTable AddRecordTable(DataSet dataSet, string tableName, string column, object value)
		{
			DataTable table = this.GetDataTableFromSql("SELECT * FROM [" + tableName + "] WHERE [" + column + "] = @p0 ORDER BY Oid", value);
			table.TableName = tableName;
			dataSet.Tables.Add(table);
			return table;
		}

		/// <summary>
		/// The table's columns as the database holds them (no rows).
		/// </summary>
		protected DataTable GetTableSchema(string tableName)
		{
			lock (tableSchemas)
			{
				DataTable schema;
				if (!tableSchemas.TryGetValue(this.Factory.ConnectionString + "|" + tableName, out schema))
				{
					schema = this.GetDataTableFromSql("SELECT * FROM [" + tableName + "] WHERE 1 = 0");
					tableSchemas[this.Factory.ConnectionString + "|" + tableName] = schema;
				}
				return schema;
			}
		}

		/// <summary>
		/// Saves the changed rows of the named tables (all tables of the set when none are named) in
		/// one transaction: added rows are inserted and get their new Oid, changed rows are updated and
		/// deleted rows deleted, by Oid. Only the columns the database table holds are written. Returns
		/// the set with its changes accepted.
		/// </summary>
		protected DataSet SaveDataSet(DataSet dataSet, params string[] tableNames)
		{
			if (tableNames.Length == 0)
			{
				List<string> names = new List<string>();
				foreach (DataTable table in dataSet.Tables)
				{
					names.Add(table.TableName);
				}
				tableNames = names.ToArray();
			}
			using (DbConnection connection = this.OpenConnection())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				foreach (string tableName in tableNames)
				{
					DataTable table = dataSet.Tables[tableName];
					if (table != null)
					{
						this.SaveTable(connection, transaction, table);
					}
				}
				transaction.Commit();
			}
			foreach (string tableName in tableNames)
			{
				if (dataSet.Tables[tableName] != null)
				{
					dataSet.Tables[tableName].AcceptChanges();
				}
			}
			return dataSet;
		}

		private void SaveTable(DbConnection connection, DbTransaction transaction, DataTable table)
		{
			DataTable schema = this.GetTableSchema(table.TableName);
			List<string> columns = new List<string>();
			foreach (DataColumn column in schema.Columns)
			{
				if (string.Compare(column.ColumnName, "Oid", true) != 0 && table.Columns.Contains(column.ColumnName))
				{
					columns.Add(column.ColumnName);
				}
			}
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					object oid = row["Oid", DataRowVersion.Original];
					if (oid != DBNull.Value && Convert.ToInt32(oid) > 0)
					{
						this.CreateCommand(connection, transaction, "DELETE FROM [" + table.TableName + "] WHERE Oid = @p0", new object[] { oid }).ExecuteNonQuery();
					}
					continue;
				}
				List<object> values = new List<object>();
				foreach (string column in columns)
				{
					values.Add(row[column] == DBNull.Value ? null : row[column]);
				}
				int rowOid = row["Oid"] == DBNull.Value ? 0 : Convert.ToInt32(row["Oid"]);
				if (row.RowState == DataRowState.Added || rowOid <= 0)
				{
					// Empty values are left out, so the table's defaults apply to them.
					string names = "";
					string parameters = "";
					List<object> insertValues = new List<object>();
					for (int i = 0; i < columns.Count; i++)
					{
						if (values[i] != null)
						{
							names += (insertValues.Count > 0 ? ", " : "") + "[" + columns[i] + "]";
							parameters += (insertValues.Count > 0 ? ", " : "") + "@p" + insertValues.Count;
							insertValues.Add(values[i]);
						}
					}
					string sql = insertValues.Count == 0
						? "INSERT INTO [" + table.TableName + "] DEFAULT VALUES"
						: "INSERT INTO [" + table.TableName + "] (" + names + ") VALUES (" + parameters + ")";
					sql += "; SELECT CAST(SCOPE_IDENTITY() AS int)";
					row["Oid"] = Convert.ToInt32(this.CreateCommand(connection, transaction, sql, insertValues.ToArray()).ExecuteScalar());
				}
				else if (row.RowState == DataRowState.Modified)
				{
					string sets = "";
					for (int i = 0; i < columns.Count; i++)
					{
						sets += (i > 0 ? ", " : "") + "[" + columns[i] + "] = @p" + i;
					}
					values.Add(rowOid);
					if (columns.Count > 0)
					{
						this.CreateCommand(connection, transaction, "UPDATE [" + table.TableName + "] SET " + sets + " WHERE Oid = @p" + columns.Count, values.ToArray()).ExecuteNonQuery();
					}
				}
			}
		}

		protected void DeleteRecord(string tableName, int oid)
		{
			this.ExecuteSql("DELETE FROM [" + tableName + "] WHERE Oid = @p0", oid);
		}
	}
}
