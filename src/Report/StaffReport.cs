using System;
using System.Collections.Generic;
using System.Data;
using Veldazo;

namespace Veldazo.Report
{
	/// <summary>
	/// The staff list: each staff member with branch, commencement date and birthday, chosen by
	/// branch, commencement anniversary range and birthday range (any year's return of the date
	/// falling in it) and whether only active staff are listed.
	/// </summary>
	public class StaffReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// Runs the query and makes its rows the report's. A range end left at DateTime.MinValue (or
		/// MaxValue) is open.
		/// </summary>
		public void Init(int branch, DateTime commencementBeginDate, DateTime commencementEndDate, DateTime birthdayBeginDate, DateTime birthdayEndDate, bool activeOnly)
		{
			string sql = "SELECT Staff.Oid, Staff.Code, Staff.Description, Branch.Code AS BranchCode, Staff.CommencementDate, Staff.BirthDate,"
				+ " ContactPoint.DeliveryAddress AS EmailAddress, Staff.Active"
				+ " FROM Staff LEFT JOIN Branch ON Branch.Oid = Staff.Branch LEFT JOIN ContactPoint ON ContactPoint.Oid = Staff.EmailContactPoint"
				+ " WHERE Staff.Oid IS NOT NULL";
			List<object> values = new List<object>();
			if (branch > 0)
			{
				sql += " AND Staff.Branch = @p" + values.Count;
				values.Add(branch);
			}
			if (activeOnly)
			{
				sql += " AND Staff.Active = 1";
			}
			sql += " ORDER BY Staff.Code";
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataTable table = commonService.GetDataTableFromSql(sql, values.ToArray());
			RemoveRowsWithoutAnniversaryBetween(table, "CommencementDate", commencementBeginDate, commencementEndDate);
			RemoveRowsWithoutAnniversaryBetween(table, "BirthDate", birthdayBeginDate, birthdayEndDate);
			table.TableName = "Staff";
			this.DataSource = table;
			this.DisplayName = "Staff Report";
		}

		/// <summary>
		/// Keeps only the rows whose date column has a yearly return in the range; a range with
		/// both ends open keeps every row.
		/// </summary>
		private static void RemoveRowsWithoutAnniversaryBetween(DataTable table, string column, DateTime beginDate, DateTime endDate)
		{
			if (IsSet(beginDate) || IsSet(endDate))
			{
				DateTime begin = IsSet(beginDate) ? beginDate.Date : DateTime.MinValue;
				DateTime end = IsSet(endDate) ? endDate.Date : DateTime.MaxValue.Date;
				for (int i = table.Rows.Count - 1; i >= 0; i--)
				{
					if (table.Rows[i][column] == DBNull.Value || !HasAnniversaryBetween(Convert.ToDateTime(table.Rows[i][column]), begin, end))
					{
						table.Rows.RemoveAt(i);
					}
				}
			}
		}

		private static bool IsSet(DateTime date)
		{
			return date != DateTime.MinValue && date.Date != DateTime.MaxValue.Date;
		}

		/// <summary>
		/// Whether a yearly return of the date (a birthday, 29 February kept on 28 February in other
		/// years) falls between begin and end, both inclusive.
		/// </summary>
		public static bool HasAnniversaryBetween(DateTime date, DateTime begin, DateTime end)
		{
			int firstYear = Math.Max(begin.Year, date.Year);
			int lastYear = end == DateTime.MaxValue.Date ? firstYear + 1 : end.Year;
			for (int year = firstYear; year <= lastYear; year++)
			{
				DateTime anniversary = new DateTime(year, date.Month, Math.Min(date.Day, DateTime.DaysInMonth(year, date.Month)));
				if (anniversary >= begin && anniversary <= end)
				{
					return true;
				}
			}
			return false;
		}
	}
}
