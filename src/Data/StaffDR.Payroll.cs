using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The staff member's holiday figures the payroll works out.
	/// </summary>
	public partial class StaffDR
	{
		/// <summary>
		/// The holiday days accrued since the last holiday anniversary up to the date: the days a
		/// year in proportion to the part of the year gone (the anniversary date is the next one).
		/// </summary>
		public static decimal GetAccruedHolidayPayDays(StaffDR staffDR, DateTime date)
		{
			DateTime next = staffDR.PayHolidayAnniversaryDate;
			if (next == DateTime.MinValue || staffDR.PayHolidayDaysPerYear == 0)
			{
				return 0;
			}
			DateTime last = HelperDate.GetPriorDate(next, enumFrequency.Yearly);
			if (date <= last)
			{
				return 0;
			}
			if (date >= next)
			{
				return staffDR.PayHolidayDaysPerYear;
			}
			decimal part = (decimal)(date - last).TotalDays / (decimal)(next - last).TotalDays;
			return Math.Round(staffDR.PayHolidayDaysPerYear * part, 2, MidpointRounding.AwayFromZero);
		}

		public static decimal GetAccruedHolidayPayDays(DataSet dataSet, DateTime date)
		{
			return GetAccruedHolidayPayDays(new StaffDR(dataSet), date);
		}
	}
}
