using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One transaction of a bank account's statement (money in positive), keyed, imported or made
	/// by a till closure or payment run; its CashBookStatementTransactionAnalysis lines say what it
	/// was for and add up to its Amount when it is FullyAnalysed. CashBookStatement is the statement
	/// it was reconciled on.
	/// </summary>
	public class CashBookStatementTransactionDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CashBookStatementTransactionDR));

		public CashBookStatementTransactionDR(DataRow row) : base(row)
		{
		}

		public CashBookStatementTransactionDR(DataSet dataSet) : base(dataSet, "CashBookStatementTransaction")
		{
		}

		public int CashBookBankAccount { get { return this.GetInt("CashBookBankAccount"); } set { this.SetValue("CashBookBankAccount", value); } }
		public DateTime TransactionDate { get { return this.GetDateTime("TransactionDate"); } set { this.SetValue("TransactionDate", value); } }
		public DateTime PresentedDate { get { return this.GetDateTime("PresentedDate"); } set { this.SetValue("PresentedDate", value); } }
		public enumCashBookStatementTransactionBankTransactionType BankTransactionType { get { return (enumCashBookStatementTransactionBankTransactionType)this.GetInt("BankTransactionType"); } set { this.SetValue("BankTransactionType", (int)value); } }
		public string Particulars { get { return this.GetString("Particulars"); } set { this.SetValue("Particulars", value); } }
		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Reference { get { return this.GetString("Reference"); } set { this.SetValue("Reference", value); } }
		public string OtherPartyDescription { get { return this.GetString("OtherPartyDescription"); } set { this.SetValue("OtherPartyDescription", value); } }
		public decimal Amount { get { return this.GetDecimal("Amount"); } set { this.SetValue("Amount", value); } }
		public bool FullyAnalysed { get { return this.GetBool("FullyAnalysed"); } set { this.SetValue("FullyAnalysed", value); } }
		public int CashBookStatement { get { return this.GetInt("CashBookStatement"); } set { this.SetValue("CashBookStatement", value); } }
		public int EnteredByStaff { get { return this.GetInt("EnteredByStaff"); } set { this.SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }

		/// <summary>
		/// The part of the amount no analysis line covers yet, as the browses' SQL works it out.
		/// </summary>
		public decimal StillToAnalyseAmount
		{
			get { return this.GetDecimal("StillToAnalyseAmount"); }
		}

		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "StillToAnalyseAmount", typeof(decimal));
			AddColumnToTable(table, "CashBookBankAccountDescription", typeof(string));
		}
	}
}
