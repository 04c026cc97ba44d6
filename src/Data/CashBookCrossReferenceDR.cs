/*
 * Gives typed access to one CashBookCrossReference row, each property reading or writing the
 * column of its own name, and adds to a grid's table the columns that show the row's bank account
 * by code and description.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// How to analyse a bank statement transaction that matches the bank account, type, particulars,
	/// code, reference (and amount, where one is given): its CashBookCrossReferenceTransactionAnalysis
	/// lines are copied onto the transaction.
	/// </summary>
	public class CashBookCrossReferenceDR : VeldazoDR
	{
		/// <summary>
		/// Built once for the type, when the class is first used, and shared by every instance.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CashBookCrossReferenceDR));

		public CashBookCrossReferenceDR(DataRow row) : base(row)
		{
		}

		public int CashBookBankAccount { get { return this.GetInt("CashBookBankAccount"); } set { this.SetValue("CashBookBankAccount", value); } }
		/// <summary>
		/// The column holds the enum's int; the cast doesn't check the value, so a stored number
		/// outside the enum comes back as that number without a name.
		/// </summary>
		public enumCashBookStatementTransactionBankTransactionType BankTransactionType { get { return (enumCashBookStatementTransactionBankTransactionType)this.GetInt("BankTransactionType"); } set { this.SetValue("BankTransactionType", (int)value); } }
		public string Particulars { get { return this.GetString("Particulars"); } set { this.SetValue("Particulars", value); } }
		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Reference { get { return this.GetString("Reference"); } set { this.SetValue("Reference", value); } }
		public string OtherPartyDescription { get { return this.GetString("OtherPartyDescription"); } set { this.SetValue("OtherPartyDescription", value); } }
		public decimal Amount { get { return this.GetDecimal("Amount"); } set { this.SetValue("Amount", value); } }

		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "CashBookBankAccountCode", typeof(string));
			AddColumnToTable(table, "CashBookBankAccountDescription", typeof(string));
		}
	}
}
