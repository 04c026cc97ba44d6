using System;
using System.Text.RegularExpressions;

namespace Veldazo
{
	/// <summary>
	/// String work of the screens: SQL literals, delimited fields and joined lists.
	/// </summary>
	public static class HelperString
	{
		/// <summary>
		/// The text to put between single quotes in SQL: each quote doubled.
		/// </summary>
		public static string SqlSafe(string text)
		{
			return text == null ? "" : text.Replace("'", "''");
		}

		/// <summary>
		/// The date and time as a quoted SQL literal, as HelperDate.SqlSafe gives it.
		/// </summary>
		public static string SqlSafe(DateTime dateTime)
		{
			return HelperDate.SqlSafe(dateTime);
		}

		/// <summary>
		/// How many fields the delimiter divides the text into; none for empty text.
		/// </summary>
		public static int FieldCount(string text, char delimiter)
		{
			return string.IsNullOrEmpty(text) ? 0 : text.Split(delimiter).Length;
		}

		/// <summary>
		/// The field at that index (from 0) of the text, or "" past the last one.
		/// </summary>
		public static string Field(string text, int index, char delimiter)
		{
			if (string.IsNullOrEmpty(text) || index < 0)
			{
				return "";
			}
			string[] fields = text.Split(delimiter);
			return index < fields.Length ? fields[index] : "";
		}

		/// <summary>
		/// FieldCount and Field of tab-separated text.
		/// </summary>
		public static int FieldCount(string text)
		{
			return FieldCount(text, '\t');
		}

		public static string Field(string text, int index)
		{
			return Field(text, index, '\t');
		}

		/// <summary>
		/// The text with the line added on a new line of its own.
		/// </summary>
		public static string AddLine(string text, object line)
		{
			return AddWithDelimiter(text, HelperObject.ObjectToString(line), "\r\n");
		}

		public static string AddWithComma(string text, string item)
		{
			return AddWithDelimiter(text, item, ", ");
		}

		public static string AddWithAnd(string text, string item)
		{
			return AddWithDelimiter(text, item, " AND ");
		}

		public static string AddWithOr(string text, string item)
		{
			return AddWithDelimiter(text, item, " OR ");
		}

		public static string AddWithSpace(string text, string item)
		{
			return AddWithDelimiter(text, item, " ");
		}

		/// <summary>
		/// The two joined by the delimiter, or whichever of them is not empty.
		/// </summary>
		public static string AddWithDelimiter(string text, string item, string delimiter)
		{
			if (string.IsNullOrEmpty(text))
			{
				return item ?? "";
			}
			if (string.IsNullOrEmpty(item))
			{
				return text;
			}
			return text + delimiter + item;
		}

		/// <summary>
		/// Words of a Pascal-case name apart: "AddAmountTo1" gives "Add Amount To 1".
		/// </summary>
		public static string ExplodePascalCaseString(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return "";
			}
			return Regex.Replace(text, @"(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])|(?<=[A-Za-z])(?=[0-9])", " ");
		}

		/// <summary>
		/// A control's name as a person reads it: the part after the last underscore, its words
		/// apart ("dateEdit_StartDate" gives "Start Date").
		/// </summary>
		public static string MakePresentationName(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return "";
			}
			return ExplodePascalCaseString(name.Substring(name.LastIndexOf('_') + 1));
		}

		/// <summary>
		/// True for no text, or white space only.
		/// </summary>
		public static bool EmptyTrimmedString(string text)
		{
			return text == null || text.Trim() == "";
		}

		/// <summary>
		/// True for text of digits only.
		/// </summary>
		public static bool IsNumeric(string text)
		{
			return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, "^[0-9]+$");
		}

		/// <summary>
		/// The date and time as a quoted SQL literal.
		/// </summary>
		public static string ConvertDateTimeToSQLDateTime(DateTime dateTime)
		{
			return HelperDate.SqlSafe(dateTime);
		}

		/// <summary>
		/// The text that HelperSecurity.Encrypt made this from.
		/// </summary>
		public static string Decrypt(string encryptedText)
		{
			return HelperSecurity.Decrypt(encryptedText);
		}
	}
}
