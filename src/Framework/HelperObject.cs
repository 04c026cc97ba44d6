using System;
using System.Globalization;

namespace Veldazo
{
	/// <summary>
	/// Values read from DataRows, grid cells and controls as plain types: null, DBNull and text
	/// that can't be read give the type's empty value.
	/// </summary>
	public static class HelperObject
	{
		private static bool IsEmpty(object value)
		{
			return value == null || value == DBNull.Value;
		}

		public static int ObjectToInt(this object value)
		{
			if (IsEmpty(value))
			{
				return 0;
			}
			if (value is string)
			{
				decimal number;
				return decimal.TryParse((string)value, NumberStyles.Any, CultureInfo.CurrentCulture, out number) ? (int)number : 0;
			}
			return Convert.ToInt32(value, CultureInfo.CurrentCulture);
		}

		public static string ObjectToString(object value)
		{
			return IsEmpty(value) ? "" : value.ToString();
		}

		public static decimal ObjectToDecimal(object value)
		{
			if (IsEmpty(value))
			{
				return 0;
			}
			if (value is string)
			{
				decimal number;
				return decimal.TryParse((string)value, NumberStyles.Any, CultureInfo.CurrentCulture, out number) ? number : 0;
			}
			return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// True for true, a non-zero number, and "true", "yes", "y" or a non-zero number as text.
		/// </summary>
		public static bool ObjectToBool(object value)
		{
			if (IsEmpty(value))
			{
				return false;
			}
			if (value is string)
			{
				string text = ((string)value).Trim().ToUpperInvariant();
				return text == "TRUE" || text == "YES" || text == "Y" || ObjectToDecimal(text) != 0;
			}
			return Convert.ToBoolean(value, CultureInfo.CurrentCulture);
		}

		public static DateTime ObjectToDateTime(object value)
		{
			if (IsEmpty(value))
			{
				return DateTime.MinValue;
			}
			if (value is string)
			{
				DateTime date;
				return DateTime.TryParse((string)value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
			}
			return Convert.ToDateTime(value, CultureInfo.CurrentCulture);
		}
	}
}
