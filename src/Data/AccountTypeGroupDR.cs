/*
 * Wraps one AccountTypeGroup row with its code, description and active flag and two int defaults,
 * an account type and a cash book bank account. It can wrap a given DataRow or let the base class
 * take the row from the set's AccountTypeGroup table.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class AccountTypeGroupDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(AccountTypeGroupDR));

		public AccountTypeGroupDR(DataRow row) : base(row)
		{
		}

		public AccountTypeGroupDR(DataSet dataSet) : base(dataSet, "AccountTypeGroup")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public int DefaultAccountType { get { return this.GetInt("DefaultAccountType"); } set { this.SetValue("DefaultAccountType", value); } }
		public int DefaultCashBookBankAccount { get { return this.GetInt("DefaultCashBookBankAccount"); } set { this.SetValue("DefaultCashBookBankAccount", value); } }
	}
}
