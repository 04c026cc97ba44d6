using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A goods and services tax code (table V7Tax): up to three rates (percentages) each rounded to
	/// its own decimal places, the later ones optionally charged on the earlier ones too; the tax
	/// posts to GeneralLedgerAccount.
	/// </summary>
	public class TaxDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(TaxDR));

		public TaxDR(DataRow row) : base(row)
		{
		}

		public TaxDR(DataSet dataSet) : base(dataSet.Tables.Contains("V7Tax") ? dataSet.Tables["V7Tax"].Rows[0] : dataSet.Tables[0].Rows[0])
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public decimal TaxRate1 { get { return this.GetDecimal("TaxRate1"); } set { this.SetValue("TaxRate1", value); } }
		public int TaxDecimalPlace1 { get { return this.GetInt("TaxDecimalPlace1"); } set { this.SetValue("TaxDecimalPlace1", value); } }
		public decimal TaxRate2 { get { return this.GetDecimal("TaxRate2"); } set { this.SetValue("TaxRate2", value); } }
		public int TaxDecimalPlace2 { get { return this.GetInt("TaxDecimalPlace2"); } set { this.SetValue("TaxDecimalPlace2", value); } }
		public bool Tax2IncludesTax1 { get { return this.GetBool("Tax2IncludesTax1"); } set { this.SetValue("Tax2IncludesTax1", value); } }
		public decimal TaxRate3 { get { return this.GetDecimal("TaxRate3"); } set { this.SetValue("TaxRate3", value); } }
		public int TaxDecimalPlace3 { get { return this.GetInt("TaxDecimalPlace3"); } set { this.SetValue("TaxDecimalPlace3", value); } }
		public bool Tax3IncludesTax1 { get { return this.GetBool("Tax3IncludesTax1"); } set { this.SetValue("Tax3IncludesTax1", value); } }
		public bool Tax3IncludesTax2 { get { return this.GetBool("Tax3IncludesTax2"); } set { this.SetValue("Tax3IncludesTax2", value); } }
		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } set { this.SetValue("GeneralLedgerAccount", value); } }

		/// <summary>
		/// The three taxes on an amount before tax, each rounded to its decimal places.
		/// </summary>
		public void CalculateTax(decimal netAmount, out decimal taxAmount1, out decimal taxAmount2, out decimal taxAmount3)
		{
			taxAmount1 = decimal.Round(netAmount * this.TaxRate1 / 100, this.TaxDecimalPlace1, MidpointRounding.AwayFromZero);
			taxAmount2 = decimal.Round((netAmount + (this.Tax2IncludesTax1 ? taxAmount1 : 0)) * this.TaxRate2 / 100, this.TaxDecimalPlace2, MidpointRounding.AwayFromZero);
			taxAmount3 = decimal.Round((netAmount + (this.Tax3IncludesTax1 ? taxAmount1 : 0) + (this.Tax3IncludesTax2 ? taxAmount2 : 0)) * this.TaxRate3 / 100,
				this.TaxDecimalPlace3, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Splits an amount that includes tax into the amount before tax and the three taxes, which
		/// add up to it again.
		/// </summary>
		public void CalculateNetTax(decimal amount, out decimal netAmount, out decimal taxAmount1, out decimal taxAmount2, out decimal taxAmount3)
		{
			decimal rate1 = this.TaxRate1 / 100;
			decimal rate2 = this.TaxRate2 / 100 * (1 + (this.Tax2IncludesTax1 ? rate1 : 0));
			decimal rate3 = this.TaxRate3 / 100 * (1 + (this.Tax3IncludesTax1 ? rate1 : 0) + (this.Tax3IncludesTax2 ? rate2 : 0));
			this.CalculateTax(amount / (1 + rate1 + rate2 + rate3), out taxAmount1, out taxAmount2, out taxAmount3);
			netAmount = amount - taxAmount1 - taxAmount2 - taxAmount3;
		}

		/// <summary>
		/// Checks one tax department (IRD) number by its check digit: 8 or 9 digits (dashes and
		/// spaces ignored) between 10-000-000 and 150-000-000, the last digit the weighted sum of
		/// the others modulo 11 (primary weights, else secondary weights when the first gives 10).
		/// checkDigit receives the digit worked out (-1 when there is none).
		/// </summary>
		public static bool CheckSingleValidIRD(string irdNumber, ref int checkDigit)
		{
			checkDigit = -1;
			string digits = (irdNumber ?? "").Replace("-", "").Replace(" ", "").Trim();
			if (digits.Length < 8 || digits.Length > 9)
			{
				return false;
			}
			foreach (char c in digits)
			{
				if (c < '0' || c > '9')
				{
					return false;
				}
			}
			long number = long.Parse(digits);
			if (number < 10000000 || number > 150000000)
			{
				return false;
			}
			digits = digits.PadLeft(9, '0');
			int[] primary = { 3, 2, 7, 6, 5, 4, 3, 2 };
			int[] secondary = { 7, 4, 3, 2, 5, 2, 7, 6 };
			int digit = IRDCheckDigit(digits, primary);
			if (digit == 10)
			{
				digit = IRDCheckDigit(digits, secondary);
			}
			if (digit == 10)
			{
				return false;
			}
			checkDigit = digit;
			return digit == digits[8] - '0';
		}

		private static int IRDCheckDigit(string digits, int[] weights)
		{
			int sum = 0;
			for (int i = 0; i < 8; i++)
			{
				sum += (digits[i] - '0') * weights[i];
			}
			int remainder = sum % 11;
			return remainder == 0 ? 0 : 11 - remainder;
		}
	}
}
