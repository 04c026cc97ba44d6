using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace Veldazo
{
	/// <summary>
	/// The records of the general ledger module that every module reads: taxes, withholding taxes,
	/// budgets, and reading the inter-company databases.
	/// </summary>
	public partial class CommonService
	{
		#region Taxes

		/// <summary>
		/// The tax (table V7Tax); for an edit window (forEdit) with the user's rights (SecurityCrud).
		/// </summary>
		public DataSet GetTaxDataSet(bool forEdit, int taxOid)
		{
			DataSet dataSet = this.GetRecordDataSet("V7Tax", taxOid);
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("Tax " + taxOid + " not found");
			}
			if (forEdit)
			{
				dataSet.Tables.Add(SecurityCrudDR.ConstructTable(this.GetDatabaseManagerDR().DatabaseMaintenanceSecurityRole, "taxes"));
				dataSet.AcceptChanges();
			}
			return dataSet;
		}

		/// <summary>
		/// Saves a tax: a code, and no other tax with it; rates from 0 to 100.
		/// </summary>
		public DataSet SetTaxDataSet(DataSet dataSet)
		{
			DataTable table = dataSet.Tables.Contains("V7Tax") ? dataSet.Tables["V7Tax"] : dataSet.Tables[0];
			table.TableName = "V7Tax";
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				TaxDR taxDR = new TaxDR(row);
				if (taxDR.Code.Trim() == "")
				{
					throw new Exception("A tax code must be entered");
				}
				if (this.GetStringFromSql("SELECT Oid FROM V7Tax WHERE Code = @p0 AND Oid <> @p1", taxDR.Code, taxDR.Oid) != "")
				{
					throw new Exception("Tax code " + taxDR.Code + " is already in use");
				}
				foreach (decimal rate in new decimal[] { taxDR.TaxRate1, taxDR.TaxRate2, taxDR.TaxRate3 })
				{
					if (rate < 0 || rate > 100)
					{
						throw new Exception("A tax rate is a percentage from 0 to 100");
					}
				}
			}
			AccountService.SetEmptyFlagsFalse(dataSet);
			return this.SaveDataSet(dataSet, "V7Tax");
		}

		/// <summary>
		/// Deletes a tax that no general ledger account or posting uses.
		/// </summary>
		public void DeleteTax(int taxOid)
		{
			if (this.GetStringFromSql("SELECT TOP 1 Code FROM GeneralLedgerAccount WHERE Tax = @p0", taxOid) != ""
				|| this.GetStringFromSql("SELECT TOP 1 Oid FROM GeneralLedgerJournalLine WHERE Tax = @p0", taxOid) != "")
			{
				throw new Exception("The tax is in use and cannot be deleted; consolidate it into another instead");
			}
			this.DeleteRecord("V7Tax", taxOid);
		}

		/// <summary>
		/// Merges one tax into another: every tax column (Tax, DefaultTax, TradeTax …) of every table
		/// that holds the deleted tax is pointed at the retained one, then the deleted tax goes.
		/// </summary>
		public void ConsolidateTax(int taxOidToDelete, int taxOidToRetain, ProgressDelegate progress)
		{
			if (taxOidToDelete <= 0 || taxOidToRetain <= 0)
			{
				throw new Exception("Choose both the tax to delete and the one to keep");
			}
			if (taxOidToDelete == taxOidToRetain)
			{
				throw new Exception("The tax to delete and the one to keep are the same");
			}
			DataTable references = this.GetDataTableFromSql(
				"SELECT TABLE_NAME, COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE (COLUMN_NAME = 'Tax' OR COLUMN_NAME LIKE '%Tax') AND COLUMN_NAME <> 'WithholdingTax' AND DATA_TYPE IN ('int', 'integer') ORDER BY TABLE_NAME");
			int done = 0;
			foreach (DataRow reference in references.Rows)
			{
				string table = Convert.ToString(reference["TABLE_NAME"]);
				string column = Convert.ToString(reference["COLUMN_NAME"]);
				if (progress != null)
				{
					progress("Moving " + table + "." + column + " (" + (++done) + " of " + references.Rows.Count + ")");
				}
				this.ExecuteSql("UPDATE [" + table + "] SET [" + column + "] = @p0 WHERE [" + column + "] = @p1", taxOidToRetain, taxOidToDelete);
			}
			this.DeleteRecord("V7Tax", taxOidToDelete);
			if (progress != null)
			{
				progress("Tax consolidated");
			}
		}

		/// <summary>
		/// Splits an amount that includes the tax into the amount before tax and the tax's three
		/// amounts.
		/// </summary>
		public void CalculateNetTax(int taxOid, decimal amount, ref decimal netAmount, ref decimal taxAmount1, ref decimal taxAmount2, ref decimal taxAmount3)
		{
			TaxDR taxDR = new TaxDR(this.GetTaxDataSet(false, taxOid));
			taxDR.CalculateNetTax(amount, out netAmount, out taxAmount1, out taxAmount2, out taxAmount3);
		}

		#endregion

		#region Withholding taxes

		public DataSet GetWithholdingTaxDataSet(int withholdingTaxOid)
		{
			DataSet dataSet = this.GetRecordDataSet("WithholdingTax", withholdingTaxOid);
			if (dataSet.Tables[0].Rows.Count == 0)
			{
				throw new Exception("Withholding tax " + withholdingTaxOid + " not found");
			}
			return dataSet;
		}

		/// <summary>
		/// Saves a withholding tax: a code, no other withholding tax with it, a rate from 0 to 100.
		/// </summary>
		public DataSet SetWithholdingTaxDataSet(DataSet dataSet)
		{
			foreach (DataRow row in dataSet.Tables["WithholdingTax"].Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				WithholdingTaxDR withholdingTaxDR = new WithholdingTaxDR(row);
				if (withholdingTaxDR.Code.Trim() == "")
				{
					throw new Exception("A withholding tax code must be entered");
				}
				if (withholdingTaxDR.Rate < 0 || withholdingTaxDR.Rate > 100)
				{
					throw new Exception("The withholding tax rate is a percentage from 0 to 100");
				}
				if (this.GetStringFromSql("SELECT Oid FROM WithholdingTax WHERE Code = @p0 AND Oid <> @p1", withholdingTaxDR.Code, withholdingTaxDR.Oid) != "")
				{
					throw new Exception("Withholding tax code " + withholdingTaxDR.Code + " is already in use");
				}
			}
			AccountService.SetEmptyFlagsFalse(dataSet);
			return this.SaveDataSet(dataSet, "WithholdingTax");
		}

		/// <summary>
		/// Deletes a withholding tax that no record points at.
		/// </summary>
		public void DeleteWithholdingTax(int withholdingTaxOid)
		{
			DataTable references = this.GetDataTableFromSql("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE COLUMN_NAME = 'WithholdingTax' ORDER BY TABLE_NAME");
			foreach (DataRow reference in references.Rows)
			{
				string table = Convert.ToString(reference["TABLE_NAME"]);
				if (this.GetStringFromSql("SELECT TOP 1 Oid FROM [" + table + "] WHERE WithholdingTax = @p0", withholdingTaxOid) != "")
				{
					throw new Exception("The withholding tax is in use (" + table + ") and cannot be deleted; consolidate it into another instead");
				}
			}
			this.DeleteRecord("WithholdingTax", withholdingTaxOid);
		}

		#endregion

		#region Budgets

		/// <summary>
		/// The branch's sales budget (no general ledger account, no staff) for the financial year
		/// ending on the date and the year before, in one row (see AddBudgetMonthColumns).
		/// </summary>
		public DataTable GetBranchSalesBudget_24MonthSummaryDataTable(DateTime yearEndDate, int branchOid)
		{
			DataTable table = this.GetDataTableFromSql("SELECT 0 AS GeneralLedgerAccount, Description AS BranchDescription, '' AS StaffDescription FROM Branch WHERE Oid = @p0", branchOid);
			if (table.Rows.Count == 0)
			{
				throw new Exception("Branch " + branchOid + " not found");
			}
			AddBudgetMonthColumns(table, branchOid, 0, 0, yearEndDate);
			FillBudgetMonthAmounts(table, GetBudgetAmounts(this,
				"(GeneralLedgerAccount IS NULL OR GeneralLedgerAccount = 0) AND (Staff IS NULL OR Staff = 0) AND Branch = @p2", yearEndDate, branchOid));
			return table;
		}

		/// <summary>
		/// The staff member's sales budget for the financial year ending on the date and the year
		/// before, in one row (see AddBudgetMonthColumns).
		/// </summary>
		public DataTable GetStaffSalesBudget_24MonthSummaryDataTable(DateTime yearEndDate, int staffOid)
		{
			DataTable table = this.GetDataTableFromSql(@"SELECT 0 AS GeneralLedgerAccount, COALESCE(Branch.Description, '') AS BranchDescription,
Staff.Description AS StaffDescription FROM Staff LEFT OUTER JOIN Branch ON Branch.Oid = Staff.Branch WHERE Staff.Oid = @p0", staffOid);
			if (table.Rows.Count == 0)
			{
				throw new Exception("Staff " + staffOid + " not found");
			}
			AddBudgetMonthColumns(table, 0, staffOid, 0, yearEndDate);
			FillBudgetMonthAmounts(table, GetBudgetAmounts(this,
				"(GeneralLedgerAccount IS NULL OR GeneralLedgerAccount = 0) AND Staff = @p2", yearEndDate, staffOid));
			return table;
		}

		/// <summary>
		/// Saves the amounts of a 24 month budget table (the sales budgets' and the general ledger
		/// budget's): each row's Month1Amount … Month24Amount become the budget of its general
		/// ledger account (0: sales), branch, staff and department for the month ending on its
		/// MonthnDate.
		/// </summary>
		public void SetBranchSalesBudget_Given24MonthSummaryDataTable(DataTable dataTable)
		{
			using (LedgerWork work = new LedgerWork(this.Factory))
			{
				foreach (DataRow row in dataTable.Rows)
				{
					if (row.RowState == DataRowState.Deleted)
					{
						continue;
					}
					int account = LedgerWork.Int(row["GeneralLedgerAccount"]);
					int branch = LedgerWork.Int(row["Branch"]);
					int staff = LedgerWork.Int(row["Staff"]);
					int department = LedgerWork.Int(row["Department"]);
					for (int month = 1; month <= 24; month++)
					{
						DateTime monthEnd = Convert.ToDateTime(row["Month" + month + "Date"]);
						decimal amount = LedgerWork.Dec(row["Month" + month + "Amount"]);
						work.Execute(@"DELETE FROM GeneralLedgerBudget WHERE COALESCE(GeneralLedgerAccount, 0) = @p0 AND COALESCE(Branch, 0) = @p1
AND COALESCE(Staff, 0) = @p2 AND COALESCE(Department, 0) = @p3 AND MonthEndDate = @p4", account, branch, staff, department, monthEnd);
						if (amount != 0)
						{
							Dictionary<string, object> budget = new Dictionary<string, object>();
							budget["GeneralLedgerAccount"] = account == 0 ? (object)null : account;
							budget["Branch"] = branch == 0 ? (object)null : branch;
							budget["Staff"] = staff == 0 ? (object)null : staff;
							budget["Department"] = department == 0 ? (object)null : department;
							budget["MonthEndDate"] = monthEnd;
							budget["Amount"] = amount;
							work.Insert("GeneralLedgerBudget", budget);
						}
					}
				}
				work.Commit();
			}
			dataTable.AcceptChanges();
		}

		/// <summary>
		/// Adds the key columns (Branch, Staff, Department) and Month1Date … Month24Date (the month
		/// ends of the 24 months ending on the year end date) with Month1Amount … Month24Amount.
		/// </summary>
		internal static void AddBudgetMonthColumns(DataTable table, int branchOid, int staffOid, int departmentOid, DateTime yearEndDate)
		{
			if (yearEndDate == DateTime.MinValue)
			{
				throw new Exception("A year end date must be entered");
			}
			VeldazoDR.AddColumnToTable(table, "Branch", typeof(int));
			VeldazoDR.AddColumnToTable(table, "Staff", typeof(int));
			VeldazoDR.AddColumnToTable(table, "Department", typeof(int));
			for (int month = 1; month <= 24; month++)
			{
				VeldazoDR.AddColumnToTable(table, "Month" + month + "Date", typeof(DateTime));
				VeldazoDR.AddColumnToTable(table, "Month" + month + "Amount", typeof(decimal));
			}
			DateTime yearEnd = GeneralLedgerService.MonthEnd(yearEndDate);
			foreach (DataRow row in table.Rows)
			{
				row["Branch"] = branchOid;
				row["Staff"] = staffOid;
				row["Department"] = departmentOid;
				for (int month = 1; month <= 24; month++)
				{
					row["Month" + month + "Date"] = GeneralLedgerService.MonthEnd(yearEnd.AddMonths(month - 24));
					row["Month" + month + "Amount"] = 0m;
				}
			}
			table.AcceptChanges();
		}

		/// <summary>
		/// The budget amounts of the 24 months ending on the year end that the condition selects
		/// (its values @p2, @p3 … follow the two dates), keyed by "account|month end".
		/// </summary>
		internal static Dictionary<string, decimal> GetBudgetAmounts(Service service, string condition, DateTime yearEndDate, params object[] conditionValues)
		{
			DateTime yearEnd = GeneralLedgerService.MonthEnd(yearEndDate);
			List<object> values = new List<object> { GeneralLedgerService.MonthEnd(yearEnd.AddMonths(-23)), yearEnd };
			values.AddRange(conditionValues);
			DataTable budgets = service.GetDataTableFromSql("SELECT GeneralLedgerAccount, MonthEndDate, SUM(Amount) AS Amount FROM GeneralLedgerBudget WHERE MonthEndDate >= @p0 AND MonthEndDate <= @p1 AND "
				+ condition + " GROUP BY GeneralLedgerAccount, MonthEndDate", values.ToArray());
			Dictionary<string, decimal> amounts = new Dictionary<string, decimal>();
			foreach (DataRow budget in budgets.Rows)
			{
				amounts[LedgerWork.Int(budget["GeneralLedgerAccount"]) + "|" + Convert.ToDateTime(budget["MonthEndDate"]).ToString("yyyyMMdd")] = LedgerWork.Dec(budget["Amount"]);
			}
			return amounts;
		}

		internal static void FillBudgetMonthAmounts(DataTable table, Dictionary<string, decimal> amounts)
		{
			foreach (DataRow row in table.Rows)
			{
				for (int month = 1; month <= 24; month++)
				{
					decimal amount;
					if (amounts.TryGetValue(LedgerWork.Int(row["GeneralLedgerAccount"]) + "|" + Convert.ToDateTime(row["Month" + month + "Date"]).ToString("yyyyMMdd"), out amount))
					{
						row["Month" + month + "Amount"] = amount;
					}
				}
			}
			table.AcceptChanges();
		}

		#endregion

		#region Other databases

		/// <summary>
		/// Runs a query on another database of the same server (an inter-company database named in
		/// the settings' OtherDatabaseNames), the table named after the first table the query reads
		/// from, as the DR classes find it.
		/// </summary>
		public DataTable GetDataTableFromSqlInOtherDatabase(string sql, string databaseName)
		{
			if (string.IsNullOrEmpty(databaseName))
			{
				throw new Exception("Choose the other database first");
			}
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = this.Factory.ConnectionString;
			builder["Database"] = databaseName;
			using (DbConnection connection = this.Factory.ProviderFactory.CreateConnection())
			{
				connection.ConnectionString = builder.ConnectionString;
				connection.Open();
				DbCommand command = connection.CreateCommand();
				command.CommandText = sql;
				DbDataAdapter adapter = this.Factory.ProviderFactory.CreateDataAdapter();
				adapter.SelectCommand = command;
				Match from = Regex.Match(sql, @"\bFROM\s+\[?(\w+)", RegexOptions.IgnoreCase);
				DataTable table = new DataTable(from.Success ? from.Groups[1].Value : "Table");
				adapter.Fill(table);
				return table;
			}
		}

		#endregion
	}
}
