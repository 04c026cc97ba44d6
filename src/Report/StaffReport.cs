using System;
using System.Collections.Generic;
using System.Data;
using Veldazo;

namespace Veldazo.Report
{
	/// <summary>
	/// The staff list: each staff member with branch, commencement date and birthday, chosen by
	/// branch, commencement date range, birthday range (any year's birthday falling in it) and
	/// whether only active staff are listed.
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
			if (IsSet(commencementBeginDate))
			{
				sql += " AND Staff.CommencementDate >= @p" + values.Count;
				values.Add(commencementBeginDate.Date);
			}
			if (IsSet(commencementEndDate))
			{
				sql += " AND Staff.CommencementDate < @p" + values.Count;
				values.Add(commencementEndDate.Date.AddDays(1));
			}
			sql += " ORDER BY Staff.Code";
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataTable table = commonService.GetDataTableFromSql(sql, values.ToArray());
			if (IsSet(birthdayBeginDate) || IsSet(birthdayEndDate))
			{
				DateTime begin = IsSet(birthdayBeginDate) ? birthdayBeginDate.Date : DateTime.MinValue;
				DateTime end = IsSet(birthdayEndDate) ? birthdayEndDate.Date : DateTime.MaxValue.Date;
				for (int i = table.Rows.Count - 1; i >= 0; i--)
				{
					if (table.Rows[i]["BirthDate"] == DBNull.Value || !HasAnniversaryBetween(Convert.ToDateTime(table.Rows[i]["BirthDate"]), begin, end))
					{
						table.Rows.RemoveAt(i);
					}
				}
			}
			table.TableName = "Staff";
			this.DataSource = table;
			this.DisplayName = "Staff Report";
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
