using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The amounts of a priced line (purchase order, supplier invoice and job costing lines): the
	/// discounted price, the amount excluding tax and the up to three taxes of the line's tax code,
	/// whose rates SetTax copies into the line's row.
	/// </summary>
	internal static class LineAmounts
	{
		public static readonly string[] TaxColumns = {
			"TaxRate1", "TaxDecimalPlace1", "TaxRate2", "TaxDecimalPlace2", "Tax2IncludesTax1",
			"TaxRate3", "TaxDecimalPlace3", "Tax3IncludesTax1", "Tax3IncludesTax2" };

		/// <summary>
		/// Copies the tax code's Oid and rates into the row; no tax code clears them.
		/// </summary>
		public static void SetTax(DataRow row, VeldazoDR taxDR)
		{
			SetColumn(row, "Tax", taxDR == null ? (object)DBNull.Value : taxDR.Oid, typeof(int));
			foreach (string column in TaxColumns)
			{
				object value = taxDR == null || !taxDR.Row.Table.Columns.Contains(column) ? DBNull.Value : taxDR.Row[column];
				SetColumn(row, column, value, column.Contains("Includes") ? typeof(bool) : typeof(decimal));
			}
		}

		/// <summary>
		/// Works out DiscountedPrice, GrossAmount, DiscountAmount, ExcludingTaxAmount, TaxAmount1-3,
		/// TaxAmount and IncludingTaxAmount from Quantity, Price and DiscountPercent.
		/// </summary>
		public static void Calculate(DataRow row)
		{
			decimal quantity = Decimal(row, "Quantity");
			decimal price = Decimal(row, "Price");
			decimal discountPercent = Decimal(row, "DiscountPercent");
			decimal gross = Math.Round(quantity * price, 2, MidpointRounding.AwayFromZero);
			decimal excluding = Math.Round(quantity * price * (100 - discountPercent) / 100, 2, MidpointRounding.AwayFromZero);
			decimal tax1 = Tax(excluding, Decimal(row, "TaxRate1"), Decimal(row, "TaxDecimalPlace1"));
			decimal tax2 = Tax(excluding + (Bool(row, "Tax2IncludesTax1") ? tax1 : 0), Decimal(row, "TaxRate2"), Decimal(row, "TaxDecimalPlace2"));
			decimal tax3 = Tax(excluding + (Bool(row, "Tax3IncludesTax1") ? tax1 : 0) + (Bool(row, "Tax3IncludesTax2") ? tax2 : 0),
				Decimal(row, "TaxRate3"), Decimal(row, "TaxDecimalPlace3"));
			SetColumn(row, "DiscountedPrice", Math.Round(price * (100 - discountPercent) / 100, 4, MidpointRounding.AwayFromZero), typeof(decimal));
			SetColumn(row, "GrossAmount", gross, typeof(decimal));
			SetColumn(row, "DiscountAmount", gross - excluding, typeof(decimal));
			SetColumn(row, "ExcludingTaxAmount", excluding, typeof(decimal));
			SetColumn(row, "TaxAmount1", tax1, typeof(decimal));
			SetColumn(row, "TaxAmount2", tax2, typeof(decimal));
			SetColumn(row, "TaxAmount3", tax3, typeof(decimal));
			SetColumn(row, "TaxAmount", tax1 + tax2 + tax3, typeof(decimal));
			SetColumn(row, "IncludingTaxAmount", excluding + tax1 + tax2 + tax3, typeof(decimal));
		}

		/// <summary>
		/// The non-database columns Calculate and SetTax write, added to a table that lacks them.
		/// </summary>
		public static void AddColumns(DataTable table)
		{
			foreach (string column in TaxColumns)
			{
				VeldazoDR.AddColumnToTable(table, column, column.Contains("Includes") ? typeof(bool) : typeof(decimal));
			}
			foreach (string column in new string[] { "DiscountedPrice", "GrossAmount", "DiscountAmount", "ExcludingTaxAmount",
				"TaxAmount1", "TaxAmount2", "TaxAmount3", "TaxAmount", "IncludingTaxAmount" })
			{
				VeldazoDR.AddColumnToTable(table, column, typeof(decimal));
			}
		}

		private static decimal Tax(decimal amount, decimal rate, decimal decimalPlaces)
		{
			int places = decimalPlaces <= 0 ? 2 : (int)decimalPlaces;
			return Math.Round(amount * rate / 100, places, MidpointRounding.AwayFromZero);
		}

		private static decimal Decimal(DataRow row, string column)
		{
			return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? Convert.ToDecimal(row[column]) : 0m;
		}

		private static bool Bool(DataRow row, string column)
		{
			return row.Table.Columns.Contains(column) && row[column] != DBNull.Value && Convert.ToBoolean(row[column]);
		}

		private static void SetColumn(DataRow row, string column, object value, Type type)
		{
			VeldazoDR.AddColumnToTable(row.Table, column, type);
			if (!object.Equals(row[column], value))
			{
				row[column] = value;
			}
		}
	}
}
