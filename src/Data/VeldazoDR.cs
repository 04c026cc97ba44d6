using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A column of a record's table: its name and .NET type.
	/// </summary>
	public class DBColumnDefinition
	{
		public string Name;
		public Type Type;

		public DBColumnDefinition(string name, Type type)
		{
			this.Name = name;
			this.Type = type;
		}

		/// <summary>
		/// The columns of a DR class: each public read-write property of its own, the Oid first (an enum
		/// property is an int column, a nullable one a column of its type).
		/// </summary>
		public static DBColumnDefinition[] From(Type drType)
		{
			List<DBColumnDefinition> list = new List<DBColumnDefinition>();
			list.Add(new DBColumnDefinition("Oid", typeof(int)));
			foreach (PropertyInfo property in drType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				if (property.CanRead && property.CanWrite && property.Name != "Oid" && property.GetIndexParameters().Length == 0)
				{
					Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
					list.Add(new DBColumnDefinition(property.Name, type.IsEnum ? typeof(int) : type));
				}
			}
			return list.ToArray();
		}
	}

	/// <summary>
	/// Typed access to one record held in a DataRow. Reading a DBNull or a column the table lacks gives
	/// the type's empty value; writing a column the table lacks adds it.
	/// </summary>
	public class VeldazoDR
	{
		protected DataRow row;

		public VeldazoDR(DataRow row)
		{
			this.row = row;
		}

		/// <summary>
		/// The first row of the set's table of that name.
		/// </summary>
		public VeldazoDR(DataSet dataSet, string tableName)
		{
			this.row = dataSet.Tables[tableName].Rows[0];
		}

		public DataRow Row
		{
			get { return this.row; }
		}

		public int Oid
		{
			get { return this.GetInt("Oid"); }
			set { this.SetValue("Oid", value); }
		}

		protected object GetValue(string column)
		{
			if (this.row == null || !this.row.Table.Columns.Contains(column))
			{
				return null;
			}
			object value = this.row.RowState == DataRowState.Deleted ? this.row[column, DataRowVersion.Original] : this.row[column];
			return value == DBNull.Value ? null : value;
		}

		protected int GetInt(string column)
		{
			object value = this.GetValue(column);
			return value == null ? 0 : Convert.ToInt32(value);
		}

		protected decimal GetDecimal(string column)
		{
			object value = this.GetValue(column);
			return value == null ? 0m : Convert.ToDecimal(value);
		}

		protected bool GetBool(string column)
		{
			object value = this.GetValue(column);
			return value != null && Convert.ToBoolean(value);
		}

		protected string GetString(string column)
		{
			object value = this.GetValue(column);
			return value == null ? "" : Convert.ToString(value);
		}

		protected DateTime GetDateTime(string column)
		{
			object value = this.GetValue(column);
			return value == null ? DateTime.MinValue : Convert.ToDateTime(value);
		}

		protected byte[] GetBytes(string column)
		{
			return this.GetValue(column) as byte[];
		}

		/// <summary>
		/// Sets a column; DateTime.MinValue and null are stored as DBNull.
		/// </summary>
		protected void SetValue(string column, object value)
		{
			if (!this.row.Table.Columns.Contains(column))
			{
				AddColumnToTable(this.row.Table, column, value == null ? typeof(string) : value.GetType());
			}
			if (value == null || (value is DateTime && (DateTime)value == DateTime.MinValue))
			{
				value = DBNull.Value;
			}
			if (!object.Equals(this.row[column], value))
			{
				this.row[column] = value;
			}
		}

		public static void AddColumnToTable(DataTable table, string name, Type type)
		{
			if (!table.Columns.Contains(name))
			{
				DataColumn column = table.Columns.Add(name, type);
				// A new row's yes/no value starts as no, as the database's bit columns do; a check box
				// can't show an empty one.
				if (type == typeof(bool))
				{
					column.DefaultValue = false;
				}
			}
		}

		public static void AddColumnsToTable(DataTable table, DBColumnDefinition[] definitions)
		{
			foreach (DBColumnDefinition definition in definitions)
			{
				AddColumnToTable(table, definition.Name, definition.Type);
			}
		}

		/// <summary>
		/// Copies each column that both rows hold.
		/// </summary>
		public static void CopyFromOneRowToAnotherRow(DataRow source, DataRow destination)
		{
			foreach (DataColumn column in source.Table.Columns)
			{
				if (destination.Table.Columns.Contains(column.ColumnName) && !destination.Table.Columns[column.ColumnName].ReadOnly)
				{
					object value = source[column];
					if (value != DBNull.Value && destination.Table.Columns[column.ColumnName].DataType != column.DataType)
					{
						value = Convert.ChangeType(value, destination.Table.Columns[column.ColumnName].DataType);
					}
					if (!object.Equals(destination[column.ColumnName], value))
					{
						destination[column.ColumnName] = value;
					}
				}
			}
		}

		/// <summary>
		/// A new table of the row's columns holding a copy of the row, for an edit window to bind to.
		/// </summary>
		public static DataTable CreateTableAndCloneRow(DataRow row)
		{
			DataTable table = row.Table.Clone();
			table.ImportRow(row);
			return table;
		}

		/// <summary>
		/// Ends the binding source's edit and copies its current row (a row, or a record bound as
		/// itself) back to the row passed in.
		/// </summary>
		public static void CopyFromBindingSourceToRow(BindingSource bindingSource, DataRow row)
		{
			bindingSource.EndEdit();
			DataRowView view = bindingSource.Current as DataRowView;
			VeldazoDR record = bindingSource.Current as VeldazoDR;
			if (view != null)
			{
				CopyFromOneRowToAnotherRow(view.Row, row);
			}
			else if (record != null && record.Row != row)
			{
				CopyFromOneRowToAnotherRow(record.Row, row);
			}
		}
	}
}
