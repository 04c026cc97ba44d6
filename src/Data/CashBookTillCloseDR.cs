using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The closing of a branch's till for one kind of receipt: the receipts it banked point at it,
	/// and its CashBookStatementTransaction is the deposit they make on the bank statement.
	/// </summary>
	public class CashBookTillCloseDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CashBookTillCloseDR));

		public CashBookTillCloseDR(DataRow row) : base(row)
		{
		}

		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public DateTime TillCloseDateTime { get { return this.GetDateTime("TillCloseDateTime"); } set { this.SetValue("TillCloseDateTime", value); } }
		public enumCashBookTillClosureType ClosureType { get { return (enumCashBookTillClosureType)this.GetInt("ClosureType"); } set { this.SetValue("ClosureType", (int)value); } }
		public decimal Amount { get { return this.GetDecimal("Amount"); } set { this.SetValue("Amount", value); } }
		public int CashBookBankAccount { get { return this.GetInt("CashBookBankAccount"); } set { this.SetValue("CashBookBankAccount", value); } }
		public int CashBookStatementTransaction { get { return this.GetInt("CashBookStatementTransaction"); } set { this.SetValue("CashBookStatementTransaction", value); } }
		public int ClosedByStaff { get { return this.GetInt("ClosedByStaff"); } set { this.SetValue("ClosedByStaff", value); } }
	}
}
