using System;
using System.Globalization;

namespace Veldazo
{
	/// <summary>
	/// Dates of the month and dates as SQL literals.
	/// </summary>
	public static class HelperDate
	{
		public static DateTime GetMonthBeginDate(DateTime date)
		{
			return new DateTime(date.Year, date.Month, 1);
		}

		public static DateTime GetMonthEndDate(DateTime date)
		{
			return GetMonthBeginDate(date).AddMonths(1).AddDays(-1);
		}

		/// <summary>
		/// The day as a quoted SQL date literal ('2024-03-31').
		/// </summary>
		public static string FormatSQLDate(DateTime date)
		{
			return "'" + date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
		}

		/// <summary>
		/// The date and time as a quoted SQL literal ('2024-03-31T14:05:00').
		/// </summary>
		public static string SqlSafe(DateTime dateTime)
		{
			return "'" + dateTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'";
		}
	}
}
