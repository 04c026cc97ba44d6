/*
 * Wraps one row pairing an Account with an Entity, each held as an int column; it is built only
 * from a DataRow and does nothing beyond reading and writing those two columns.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class AccountXEntityDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(AccountXEntityDR));

		public AccountXEntityDR(DataRow row) : base(row)
		{
		}

		public int Account { get { return this.GetInt("Account"); } set { this.SetValue("Account", value); } }
		public int Entity { get { return this.GetInt("Entity"); } set { this.SetValue("Entity", value); } }
	}
}
