using System;

namespace Veldazo
{
	/// <summary>
	/// Prices, margins and tax. Rates, discounts and margins are percentages; up to three taxes
	/// apply to an amount, the second and third optionally on top of the taxes before them.
	/// </summary>
	public static class HelperMath
	{
		private static decimal Round(decimal amount, int decimals)
		{
			return decimal.Round(amount, decimals, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// The price less the discount, to the configured price decimal places.
		/// </summary>
		public static decimal GetDiscountedPrice(decimal price, decimal discountPercent)
		{
			return GetDiscountedPrice(price, discountPercent, ClientApplicationManager.Instance.PriceDecimalPlaces);
		}

		public static decimal GetDiscountedPrice(decimal price, decimal discountPercent, int decimals)
		{
			return Round(price * (100 - discountPercent) / 100, decimals);
		}

		/// <summary>
		/// The margin of the selling price over the cost as a percentage of the selling price;
		/// none when there is no selling price.
		/// </summary>
		public static decimal Margin(decimal sellingPrice, decimal cost)
		{
			return sellingPrice == 0 ? 0 : (sellingPrice - cost) * 100 / sellingPrice;
		}

		/// <summary>
		/// The selling price that gives the margin percentage over the cost, to the configured price
		/// decimal places.
		/// </summary>
		public static decimal SalePriceGivenCostAndMargin(decimal cost, decimal marginPercent)
		{
			return Round(cost * 100 / (100 - marginPercent), ClientApplicationManager.Instance.PriceDecimalPlaces);
		}

		/// <summary>
		/// The amount rounded to the decimal places of a numeric format ("N2" gives two).
		/// </summary>
		public static decimal RoundMoney(decimal amount, string format)
		{
			int decimals;
			if (format == null || format.Length < 2 || !int.TryParse(format.Substring(1), out decimals))
			{
				decimals = 2;
			}
			return Round(amount, decimals);
		}

		/// <summary>
		/// The three taxes on an amount before tax, each rounded to its own decimal places.
		/// </summary>
		private static void CalculateTax(decimal netAmount, out decimal taxAmount1, out decimal taxAmount2, out decimal taxAmount3,
			decimal taxRate1, int taxDecimalPlace1,
			decimal taxRate2, int taxDecimalPlace2, bool tax2IncludesTax1,
			decimal taxRate3, int taxDecimalPlace3, bool tax3IncludesTax1, bool tax3IncludesTax2)
		{
			taxAmount1 = Round(netAmount * taxRate1 / 100, taxDecimalPlace1);
			taxAmount2 = Round((netAmount + (tax2IncludesTax1 ? taxAmount1 : 0)) * taxRate2 / 100, taxDecimalPlace2);
			taxAmount3 = Round((netAmount + (tax3IncludesTax1 ? taxAmount1 : 0) + (tax3IncludesTax2 ? taxAmount2 : 0)) * taxRate3 / 100, taxDecimalPlace3);
		}

		/// <summary>
		/// Splits an amount that includes tax into the amount before tax and the three taxes, which
		/// add up to it again.
		/// </summary>
		public static void CalculateNetTax(decimal amount, out decimal netAmount, out decimal taxAmount1, out decimal taxAmount2, out decimal taxAmount3,
			decimal taxRate1, int taxDecimalPlace1,
			decimal taxRate2, int taxDecimalPlace2, bool tax2IncludesTax1,
			decimal taxRate3, int taxDecimalPlace3, bool tax3IncludesTax1, bool tax3IncludesTax2)
		{
			decimal rate1 = taxRate1 / 100;
			decimal rate2 = taxRate2 / 100 * (1 + (tax2IncludesTax1 ? rate1 : 0));
			decimal rate3 = taxRate3 / 100 * (1 + (tax3IncludesTax1 ? rate1 : 0) + (tax3IncludesTax2 ? rate2 : 0));
			CalculateTax(amount / (1 + rate1 + rate2 + rate3), out taxAmount1, out taxAmount2, out taxAmount3,
				taxRate1, taxDecimalPlace1, taxRate2, taxDecimalPlace2, tax2IncludesTax1, taxRate3, taxDecimalPlace3, tax3IncludesTax1, tax3IncludesTax2);
			netAmount = amount - taxAmount1 - taxAmount2 - taxAmount3;
		}

		/// <summary>
		/// The amounts of an invoice line: quantity at the discounted price, its taxes, and the total.
		/// </summary>
		public class LineCalculator
		{
			public readonly decimal DiscountedPrice;
			public readonly decimal ExcludingTaxAmount;
			public readonly decimal TotalTaxAmount;
			public readonly decimal IncludingTaxAmount;

			public LineCalculator(decimal quantity, decimal price, decimal discountPercent,
				decimal taxRate1, int taxDecimalPlace1,
				decimal taxRate2, int taxDecimalPlace2, bool tax2IncludesTax1,
				decimal taxRate3, int taxDecimalPlace3, bool tax3IncludesTax1, bool tax3IncludesTax2)
			{
				decimal taxAmount1;
				decimal taxAmount2;
				decimal taxAmount3;
				this.DiscountedPrice = GetDiscountedPrice(price, discountPercent);
				this.ExcludingTaxAmount = Round(quantity * this.DiscountedPrice, 2);
				CalculateTax(this.ExcludingTaxAmount, out taxAmount1, out taxAmount2, out taxAmount3,
					taxRate1, taxDecimalPlace1, taxRate2, taxDecimalPlace2, tax2IncludesTax1, taxRate3, taxDecimalPlace3, tax3IncludesTax1, tax3IncludesTax2);
				this.TotalTaxAmount = taxAmount1 + taxAmount2 + taxAmount3;
				this.IncludingTaxAmount = this.ExcludingTaxAmount + this.TotalTaxAmount;
			}
		}
	}
}
