/*
 * Gives typed access to one CashBookStatementTransactionAnalysis row, each property reading or
 * writing the column of its own name. Beyond the columns, it totals the three tax amounts, checks
 * the line before posting with IsValid, and builds the empty table such lines are loaded into.
 * ConstructDataTable adds the record's columns first and then the display column from
 * AddNonDBColumnsToTable, so every table it makes carries AccountDescription too.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One analysis line of a bank statement transaction: an account (with its transaction type) or
	/// a general ledger account with company, branch and department; the amount (tax included, same
	/// sign as the transaction) and its tax. Posting makes the account's transaction
	/// (CreatedAccountTransaction) or the journal (GeneralLedgerJournal) and marks the line Posted.
	/// </summary>
	public class CashBookStatementTransactionAnalysisDR : VeldazoDR
	{
		/// <summary>
		/// Built once for the type and shared by every instance; ConstructDataTable adds these
		/// columns to each new table.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CashBookStatementTransactionAnalysisDR));

		public CashBookStatementTransactionAnalysisDR(DataRow row) : base(row)
		{
		}

		public int CashBookStatementTransaction { get { return this.GetInt("CashBookStatementTransaction"); } set { this.SetValue("CashBookStatementTransaction", value); } }
		public DateTime TransactionDate { get { return this.GetDateTime("TransactionDate"); } set { this.SetValue("TransactionDate", value); } }
		public int Account { get { return this.GetInt("Account"); } set { this.SetValue("Account", value); } }
		public int AccountTransactionType { get { return this.GetInt("AccountTransactionType"); } set { this.SetValue("AccountTransactionType", value); } }
		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } set { this.SetValue("GeneralLedgerAccount", value); } }
		public int Company { get { return this.GetInt("Company"); } set { this.SetValue("Company", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int Department { get { return this.GetInt("Department"); } set { this.SetValue("Department", value); } }
		public int Tax { get { return this.GetInt("Tax"); } set { this.SetValue("Tax", value); } }
		public decimal Amount { get { return this.GetDecimal("Amount"); } set { this.SetValue("Amount", value); } }
		public decimal TaxAmount1 { get { return this.GetDecimal("TaxAmount1"); } set { this.SetValue("TaxAmount1", value); } }
		public decimal TaxAmount2 { get { return this.GetDecimal("TaxAmount2"); } set { this.SetValue("TaxAmount2", value); } }
		public decimal TaxAmount3 { get { return this.GetDecimal("TaxAmount3"); } set { this.SetValue("TaxAmount3", value); } }
		public decimal OtherCurrencyAmount { get { return this.GetDecimal("OtherCurrencyAmount"); } set { this.SetValue("OtherCurrencyAmount", value); } }
		public string Reference { get { return this.GetString("Reference"); } set { this.SetValue("Reference", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public string YourReference { get { return this.GetString("YourReference"); } set { this.SetValue("YourReference", value); } }
		public int BankAccount { get { return this.GetInt("BankAccount"); } set { this.SetValue("BankAccount", value); } }
		public string BankReference { get { return this.GetString("BankReference"); } set { this.SetValue("BankReference", value); } }
		public int EnteredByStaff { get { return this.GetInt("EnteredByStaff"); } set { this.SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		public bool Posted { get { return this.GetBool("Posted"); } set { this.SetValue("Posted", value); } }
		public int GeneralLedgerJournal { get { return this.GetInt("GeneralLedgerJournal"); } set { this.SetValue("GeneralLedgerJournal", value); } }
		public int CreatedAccountTransaction { get { return this.GetInt("CreatedAccountTransaction"); } set { this.SetValue("CreatedAccountTransaction", value); } }

		/// <summary>
		/// The three tax amounts added together: 1.50, 0 and 0.25 give 1.75.
		/// </summary>
		public decimal TotalTax
		{
			get { return this.TaxAmount1 + this.TaxAmount2 + this.TaxAmount3; }
		}

		/// <summary>
		/// What is wrong with the line ("" when nothing): a tax, either an account with its
		/// transaction type or a general ledger account with company, branch and department, and an
		/// amount are needed.
		/// </summary>
		public string IsValid()
		{
			// Each failed rule appends its own line, so one call reports every problem at once: a
			// line with no tax and a zero amount gets both messages.
			string message = "";
			// Zero or less means no tax was chosen.
			if (this.Tax <= 0)
			{
				message += "Tax must be entered\r\n";
			}
			// Exactly one posting target is allowed: having neither gives this message, having
			// both gives the next one.
			if (this.Account <= 0 && this.GeneralLedgerAccount <= 0)
			{
				message += "Must have an account to post to or a GeneralLedgerAccount\r\n";
			}
			if (this.Account > 0 && this.GeneralLedgerAccount > 0)
			{
				message += "Cannot enter both an Account and General Ledger Account\r\n";
			}
			// Asked only of an account line; a general ledger line needs no transaction type.
			if (this.Account > 0 && this.AccountTransactionType <= 0)
			{
				message += "Must have an account transaction type for this posting\r\n";
			}
			// Any one of the three missing gives this single message; for an account line they
			// aren't checked.
			if (this.GeneralLedgerAccount > 0 && (this.Company <= 0 || this.Branch <= 0 || this.Department <= 0))
			{
				message += "A Company, Branch and Department must be entered\r\n";
			}
			// Only zero fails; a negative amount passes, since the line's sign follows the
			// transaction's.
			if (this.Amount == 0)
			{
				message += "An amount must be entered\r\n";
			}
			// TrimEnd drops the last \r\n, so a caller can test for "" to mean valid, and a single
			// problem comes back as one bare line.
			return message.TrimEnd();
		}

		/// <summary>
		/// Adds the account description column that the grid shows beside the line's own columns.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "AccountDescription", typeof(string));
		}

		/// <summary>
		/// An empty CashBookStatementTransactionAnalysis table with the record's and display columns.
		/// </summary>
		public static DataTable ConstructDataTable()
		{
			// The table takes the record's name, and its columns are added before the display
			// column.
			DataTable table = new DataTable("CashBookStatementTransactionAnalysis");
			AddColumnsToTable(table, DBColumnDefinitions);
			AddNonDBColumnsToTable(table);
			return table;
		}
	}
}
