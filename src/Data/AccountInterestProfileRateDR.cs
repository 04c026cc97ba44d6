/*
 * Wraps one rate row that pairs an AccountInterestProfile value with an InitiationDate and a
 * RateMatrix value. Unlike the profile class, it can be built only from a DataRow and has no
 * DataSet constructor.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class AccountInterestProfileRateDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(AccountInterestProfileRateDR));

		public AccountInterestProfileRateDR(DataRow row) : base(row)
		{
		}

		public int AccountInterestProfile { get { return this.GetInt("AccountInterestProfile"); } set { this.SetValue("AccountInterestProfile", value); } }
		public DateTime InitiationDate { get { return this.GetDateTime("InitiationDate"); } set { this.SetValue("InitiationDate", value); } }
		public int RateMatrix { get { return this.GetInt("RateMatrix"); } set { this.SetValue("RateMatrix", value); } }
	}
}
