/*
 * Gives typed access to one exchange rate row: the int Currency column, the date the rate applies
 * to and a decimal rate. It can only be built from a row the caller supplies.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class CurrencyExchangeRateDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CurrencyExchangeRateDR));

		public CurrencyExchangeRateDR(DataRow row) : base(row)
		{
		}

		public int Currency { get { return this.GetInt("Currency"); } set { this.SetValue("Currency", value); } }
		public DateTime Date { get { return this.GetDateTime("Date"); } set { this.SetValue("Date", value); } }
		public decimal Rate { get { return this.GetDecimal("Rate"); } set { this.SetValue("Rate", value); } }
	}
}
