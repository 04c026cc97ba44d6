using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Veldazo
{
	public partial class PayableService
	{
		/// <summary>
		/// Several writes of one job in one transaction: free SQL with values as @p0, @p1 …, and saves
		/// of tables by Oid as Service.SaveDataSet does them, where a new row may keep the Oid it was
		/// given (a record that extends another) and each new Oid is noted against the row's old one.
		/// </summary>
		private sealed class Work : IDisposable
		{
			private readonly PayableService service;
			private readonly DbConnection connection;
			private readonly DbTransaction transaction;

			public Work(PayableService service)
			{
				this.service = service;
				this.connection = service.OpenConnection();
				this.transaction = this.connection.BeginTransaction();
			}

			/// <summary>
			/// Work on another database of the same server, named by its connection string.
			/// </summary>
			public Work(PayableService service, string connectionString)
			{
				this.service = service;
				this.connection = service.Factory.ProviderFactory.CreateConnection();
				this.connection.ConnectionString = connectionString;
				this.connection.Open();
				this.transaction = this.connection.BeginTransaction();
			}

			private DbCommand Command(string sql, object[] values)
			{
				DbCommand command = this.connection.CreateCommand();
				command.Transaction = this.transaction;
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

			public int Execute(string sql, params object[] values)
			{
				return this.Command(sql, values).ExecuteNonQuery();
			}

			public object Scalar(string sql, params object[] values)
			{
				return this.Command(sql, values).ExecuteScalar();
			}

			public DataTable Table(string sql, params object[] values)
			{
				DataTable table = new DataTable();
				DbDataAdapter adapter = this.service.Factory.ProviderFactory.CreateDataAdapter();
				adapter.SelectCommand = this.Command(sql, values);
				adapter.Fill(table);
				return table;
			}

			/// <summary>
			/// Inserts a row of the named table from the values given by column and returns its Oid.
			/// </summary>
			public int Insert(string tableName, Dictionary<string, object> values)
			{
				List<object> list = new List<object>();
				string names = "";
				string parameters = "";
				foreach (KeyValuePair<string, object> pair in values)
				{
					names += (list.Count > 0 ? ", " : "") + "[" + pair.Key + "]";
					parameters += (list.Count > 0 ? ", " : "") + "@p" + list.Count;
					list.Add(pair.Value);
				}
				return Convert.ToInt32(this.Scalar("INSERT INTO [" + tableName + "] (" + names + ") VALUES (" + parameters + "); SELECT CAST(SCOPE_IDENTITY() AS int)", list.ToArray()));
			}

			/// <summary>
			/// Saves the table's changed rows: deleted rows are deleted, new rows (added, or with no
			/// Oid above zero) inserted, changed rows updated, by Oid; only the database's columns are
			/// written. With keepOid a new row is inserted with the Oid it holds. Each new row's old Oid
			/// is noted against its new one in oidMap when one is given.
			/// </summary>
			public void Save(DataTable table, bool keepOid, Dictionary<int, int> oidMap)
			{
				DataTable schema = this.service.GetTableSchema(table.TableName);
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
						object oldOid = row["Oid", DataRowVersion.Original];
						if (oldOid != DBNull.Value && Convert.ToInt32(oldOid) > 0)
						{
							this.Execute("DELETE FROM [" + table.TableName + "] WHERE Oid = @p0", oldOid);
						}
						continue;
					}
					if (row.RowState == DataRowState.Unchanged)
					{
						continue;
					}
					List<object> values = new List<object>();
					foreach (string column in columns)
					{
						values.Add(row[column] == DBNull.Value ? null : row[column]);
					}
					int oid = row["Oid"] == DBNull.Value ? 0 : Convert.ToInt32(row["Oid"]);
					bool isNew = keepOid ? row.RowState == DataRowState.Added : row.RowState == DataRowState.Added || oid <= 0;
					if (isNew)
					{
						// A column left empty is not written, so the database's default applies.
						string names = "";
						string parameters = "";
						List<object> given = new List<object>();
						for (int i = 0; i < columns.Count; i++)
						{
							if (values[i] != null)
							{
								names += ", [" + columns[i] + "]";
								parameters += ", @p" + given.Count;
								given.Add(values[i]);
							}
						}
						values = given;
						if (keepOid)
						{
							values.Add(oid);
							this.Execute("INSERT INTO [" + table.TableName + "] ([Oid]" + names + ") VALUES (@p" + (values.Count - 1) + parameters + ")", values.ToArray());
						}
						else
						{
							string sql = values.Count == 0
								? "INSERT INTO [" + table.TableName + "] DEFAULT VALUES"
								: "INSERT INTO [" + table.TableName + "] (" + names.Substring(2) + ") VALUES (" + parameters.Substring(2) + ")";
							int newOid = Convert.ToInt32(this.Scalar(sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", values.ToArray()));
							if (oidMap != null)
							{
								oidMap[oid] = newOid;
							}
							row["Oid"] = newOid;
						}
					}
					else if (columns.Count > 0)
					{
						string sets = "";
						for (int i = 0; i < columns.Count; i++)
						{
							sets += (i > 0 ? ", " : "") + "[" + columns[i] + "] = @p" + i;
						}
						values.Add(oid);
						this.Execute("UPDATE [" + table.TableName + "] SET " + sets + " WHERE Oid = @p" + columns.Count, values.ToArray());
					}
				}
			}

			public void Commit()
			{
				this.transaction.Commit();
			}

			public void Dispose()
			{
				this.transaction.Dispose();
				this.connection.Dispose();
			}
		}

		/// <summary>
		/// A table of the set with no rows and the database table's columns, named as the table.
		/// </summary>
		private DataTable AddEmptyTable(DataSet dataSet, string tableName)
		{
			DataTable table = this.GetTableSchema(tableName).Clone();
			table.TableName = tableName;
			dataSet.Tables.Add(table);
			return table;
		}

		/// <summary>
		/// Saves the named tables of the set in one transaction as Work.Save does (a new row's empty
		/// columns take the database's defaults); returns the set with its changes accepted.
		/// </summary>
		private DataSet SaveTables(DataSet dataSet, params string[] tableNames)
		{
			using (Work work = new Work(this))
			{
				foreach (string tableName in tableNames)
				{
					work.Save(dataSet.Tables[tableName], false, null);
				}
				work.Commit();
			}
			dataSet.AcceptChanges();
			return dataSet;
		}

		/// <summary>
		/// Adds the user's SecurityCrud row for the kind of record the role guards.
		/// </summary>
		private void AddSecurityCrudTable(DataSet dataSet, int maintenanceSecurityRole, string recordName)
		{
			if (dataSet.Tables.Contains("SecurityCrud"))
			{
				dataSet.Tables.Remove("SecurityCrud");
			}
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(maintenanceSecurityRole, recordName));
		}

		/// <summary>
		/// A new row added to the table, its yes/no columns no (as the database's defaults), so the
		/// switches bound to them show a value.
		/// </summary>
		private static DataRow AddNewRow(DataTable table)
		{
			DataRow row = table.NewRow();
			foreach (DataColumn column in table.Columns)
			{
				if (column.DataType == typeof(bool))
				{
					row[column] = false;
				}
			}
			table.Rows.Add(row);
			return row;
		}

		/// <summary>
		/// Sets each row's column (not deleted) to the new Oid noted for the old Oid it holds.
		/// </summary>
		private static void MapOids(DataTable table, string column, Dictionary<int, int> oidMap)
		{
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState != DataRowState.Deleted && row[column] != DBNull.Value && oidMap.ContainsKey(Convert.ToInt32(row[column])))
				{
					row[column] = oidMap[Convert.ToInt32(row[column])];
				}
			}
		}

		#region Job costing (the receivable service's job costing members save through these)

		/// <summary>
		/// Saves the job, its items and its purchase order links in one transaction; returns the
		/// job's Oid.
		/// </summary>
		internal int SaveJobCostingDataSet(DataSet dataSet)
		{
			using (Work work = new Work(this))
			{
				work.Save(dataSet.Tables["JobCosting"], false, null);
				int oid = new JobCostingDR(dataSet).Oid;
				foreach (string tableName in new string[] { "JobCostingLine", "JobCostingPurchaseOrder" })
				{
					DataTable table = dataSet.Tables[tableName];
					if (table == null)
					{
						continue;
					}
					foreach (DataRow row in table.Rows)
					{
						if (row.RowState != DataRowState.Deleted && HelperInt(row, "JobCosting") != oid)
						{
							row["JobCosting"] = oid;
						}
					}
					work.Save(table, false, null);
				}
				work.Commit();
				dataSet.AcceptChanges();
				return oid;
			}
		}

		internal void DeleteJobCostingRows(int oid)
		{
			using (Work work = new Work(this))
			{
				work.Execute("DELETE FROM JobCostingLine WHERE JobCosting = @p0", oid);
				work.Execute("DELETE FROM JobCostingPurchaseOrder WHERE JobCosting = @p0", oid);
				work.Execute("DELETE FROM JobCosting WHERE Oid = @p0", oid);
				work.Commit();
			}
		}

		/// <summary>
		/// The receivable invoice of an invoiced job (its transaction already posted): the invoice (of the job's branch, else the transaction's), a
		/// line an item, and the job closed naming it, in one transaction.
		/// </summary>
		internal int CreateJobCostingInvoice(DataSet jobDataSet, int accountTransactionOid, decimal excluding, decimal tax)
		{
			JobCostingDR jobCostingDR = new JobCostingDR(jobDataSet);
			using (Work work = new Work(this))
			{
				Dictionary<string, object> invoice = new Dictionary<string, object>();
				invoice["AccountTransaction"] = accountTransactionOid;
				invoice["ReceivableAccount"] = jobCostingDR.ReceivableAccount;
				invoice["BillToReceivableAccount"] = jobCostingDR.ReceivableAccount;
				invoice["Branch"] = jobCostingDR.Branch != 0 ? jobCostingDR.Branch : work.Scalar("SELECT Branch FROM AccountTransaction WHERE Oid = @p0", accountTransactionOid);
				invoice["Staff"] = ClientApplicationManager.Instance.StaffOid == 0 ? (object)null : ClientApplicationManager.Instance.StaffOid;
				invoice["InvoiceDate"] = DateTime.Today;
				invoice["YourReference"] = jobCostingDR.Code;
				invoice["ClientNotes"] = jobCostingDR.Description;
				invoice["ExcludingTaxAmount"] = excluding;
				invoice["TaxAmount"] = tax;
				invoice["IncludingTaxAmount"] = excluding + tax;
				decimal cost = 0;
				foreach (DataRow row in jobDataSet.Tables["JobCostingLine"].Rows)
				{
					JobCostingLineDR lineDR = new JobCostingLineDR(row);
					cost += Math.Round(lineDR.CostPriceMarginReport * lineDR.Quantity, 2);
				}
				invoice["CostAmount"] = cost;
				int invoiceOid = work.Insert("ReceivableInvoice", invoice);
				foreach (DataRow row in jobDataSet.Tables["JobCostingLine"].Rows)
				{
					JobCostingLineDR lineDR = new JobCostingLineDR(row);
					Dictionary<string, object> line = new Dictionary<string, object>();
					line["ReceivableInvoice"] = invoiceOid;
					line["Stock"] = lineDR.Stock == 0 ? (object)null : lineDR.Stock;
					line["Tax"] = lineDR.Tax == 0 ? (object)null : lineDR.Tax;
					line["GeneralLedgerAccount"] = lineDR.GeneralLedgerAccount == 0 ? (object)null : lineDR.GeneralLedgerAccount;
					line["Description"] = string.IsNullOrEmpty(lineDR.ClientNotes) ? lineDR.StockFullDescription : lineDR.StockFullDescription + " " + lineDR.ClientNotes;
					line["OurReference"] = jobCostingDR.Code;
					line["Quantity"] = lineDR.Quantity;
					line["Price"] = lineDR.Price;
					line["DiscountPercent"] = lineDR.DiscountPercent;
					line["DiscountedPrice"] = Math.Round(lineDR.Price * (100 - lineDR.DiscountPercent) / 100, 4);
					line["ExcludingTaxAmount"] = lineDR.ExcludingTaxAmount;
					line["TaxAmount"] = lineDR.TaxAmount;
					line["Cost"] = lineDR.CostPriceMarginReport;
					work.Insert("ReceivableInvoiceLine", line);
				}
				work.Execute("UPDATE JobCosting SET ReceivableInvoice = @p0, Status = @p1 WHERE Oid = @p2", invoiceOid, (int)enumJobCostingStatus.Closed, jobCostingDR.Oid);
				work.Commit();
				return invoiceOid;
			}
		}

		#endregion
	}
}
