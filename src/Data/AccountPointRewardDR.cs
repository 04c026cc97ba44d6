/*
 * Wraps a point-reward row holding a description, an amount, the entering user and time, and an
 * active flag. It can also build a fresh one-row set for a new reward.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class AccountPointRewardDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(AccountPointRewardDR));

		public AccountPointRewardDR(DataRow row) : base(row)
		{
		}

		public AccountPointRewardDR(DataSet dataSet) : base(dataSet, "AccountPointReward")
		{
		}

		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public decimal Amount { get { return this.GetDecimal("Amount"); } set { this.SetValue("Amount", value); } }
		public int EnteredUser { get { return this.GetInt("EnteredUser"); } set { this.SetValue("EnteredUser", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }

		public static DataSet ConstructDataSet()
		{
			// Reuses AccountDR's builder with this class's own definitions. The table is therefore
			// named "AccountPointReward", matching what the DataSet constructor names, and Active
			// starts false.
			return AccountDR.ConstructDataSet("AccountPointReward", DBColumnDefinitions);
		}
	}
}
