/*
 * Gives typed access to one DirectDebit row. It holds the account, who entered the debit and when,
 * the transaction date, amount, discount and notes. It also holds the statement, posting time and
 * cash book transaction columns. Building a blank set is left to a shared builder.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class DirectDebitDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(DirectDebitDR));

		public DirectDebitDR(DataRow row) : base(row)
		{
		}

		public DirectDebitDR(DataSet dataSet) : base(dataSet, "DirectDebit")
		{
		}

		public int Account { get { return this.GetInt("Account"); } set { this.SetValue("Account", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		public int EnteredUser { get { return this.GetInt("EnteredUser"); } set { this.SetValue("EnteredUser", value); } }
		public DateTime TransactionDate { get { return this.GetDateTime("TransactionDate"); } set { this.SetValue("TransactionDate", value); } }
		/// <summary>
		/// Amount and DiscountPercent are decimals, and this class applies no range checks to them.
		/// </summary>
		public decimal Amount { get { return this.GetDecimal("Amount"); } set { this.SetValue("Amount", value); } }
		public decimal DiscountPercent { get { return this.GetDecimal("DiscountPercent"); } set { this.SetValue("DiscountPercent", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		public int AccountStatement { get { return this.GetInt("AccountStatement"); } set { this.SetValue("AccountStatement", value); } }
		public DateTime PostedDateTime { get { return this.GetDateTime("PostedDateTime"); } set { this.SetValue("PostedDateTime", value); } }
		public int CashBookStatementTransaction { get { return this.GetInt("CashBookStatementTransaction"); } set { this.SetValue("CashBookStatementTransaction", value); } }

		/// <summary>
		/// Passes the table name and this class's own column list to AccountDR.ConstructDataSet, so
		/// changing the columns here changes what that builder creates.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			return AccountDR.ConstructDataSet("DirectDebit", DBColumnDefinitions);
		}
	}
}
