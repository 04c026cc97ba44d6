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
		/// The date one period of the frequency on. A month end stays a month end (31 March a month
		/// on is 30 April, and 30 April is 31 May); a frequency without a fixed period of its own
		/// counts as a month.
		/// </summary>
		public static DateTime GetNextDate(DateTime date, enumFrequency frequency)
		{
			return MoveDate(date, frequency, 1);
		}

		/// <summary>
		/// The date one period of the frequency back, as GetNextDate moves it on.
		/// </summary>
		public static DateTime GetPriorDate(DateTime date, enumFrequency frequency)
		{
			return MoveDate(date, frequency, -1);
		}

		private static DateTime MoveDate(DateTime date, enumFrequency frequency, int periods)
		{
			int months;
			switch (frequency)
			{
				case enumFrequency.Weekly:
					return date.AddDays(7 * periods);
				case enumFrequency.Fortnightly:
					return date.AddDays(14 * periods);
				case enumFrequency.TwoMonthly:
					months = 2;
					break;
				case enumFrequency.Quarterly:
					months = 3;
					break;
				case enumFrequency.SixMonthly:
					months = 6;
					break;
				case enumFrequency.Annually:
					months = 12;
					break;
				default:
					months = 1;
					break;
			}
			DateTime moved = date.AddMonths(months * periods);
			return date == GetMonthEndDate(date) ? GetMonthEndDate(moved).Add(date.TimeOfDay) : moved;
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
