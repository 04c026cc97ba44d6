/*
 * Gives typed access to one row of the AccountTransaction table: references to account, type,
 * ledger, branch, department and journal as ints, dates as DateTime, references and notes as
 * strings, and the money columns as decimals. Every property goes straight to the row by column
 * name through the base class getters and SetValue, so the row's table must carry the named
 * columns. Rows come either from a caller's DataRow or from a data set, where the
 * AccountTransaction table is preferred and any other set falls back to its first table. A set
 * with no tables, or a chosen table with no rows, makes that constructor throw on the indexer.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One transaction of an account's ledger. Amount is signed (debit positive); UnallocatedAmount is what
	/// allocations have not yet settled.
	/// </summary>
	public class AccountTransactionDR : VeldazoDR
	{
		/// <summary>
		/// Derived from this type by DBColumnDefinition.From rather than listed by hand as some
		/// other row types here are.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(AccountTransactionDR));

		/// <summary>
		/// Passes the caller's row straight to the base class; the DataSet overload below picks the
		/// row itself.
		/// </summary>
		public AccountTransactionDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// The first row of the set's AccountTransaction table, or of its first table where the set came from free SQL.
		/// </summary>
		public AccountTransactionDR(DataSet dataSet) : base((dataSet.Tables.Contains("AccountTransaction") ? dataSet.Tables["AccountTransaction"] : dataSet.Tables[0]).Rows[0])
		{
		}

		public int Account { get { return this.GetInt("Account"); } set { this.SetValue("Account", value); } }
		public int AccountTransactionType { get { return this.GetInt("AccountTransactionType"); } set { this.SetValue("AccountTransactionType", value); } }
		public DateTime TransactionDate { get { return this.GetDateTime("TransactionDate"); } set { this.SetValue("TransactionDate", value); } }
		public DateTime DueDate { get { return this.GetDateTime("DueDate"); } set { this.SetValue("DueDate", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		public int EnteredUser { get { return this.GetInt("EnteredUser"); } set { this.SetValue("EnteredUser", value); } }
		public string OurReference { get { return this.GetString("OurReference"); } set { this.SetValue("OurReference", value); } }
		public string YourReference { get { return this.GetString("YourReference"); } set { this.SetValue("YourReference", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public string ClientNotes { get { return this.GetString("ClientNotes"); } set { this.SetValue("ClientNotes", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		/// <summary>
		/// Amount and LocalCurrencyAmount are separate stored columns; this class does no
		/// conversion between them by Currency.
		/// </summary>
		public decimal Amount { get { return this.GetDecimal("Amount"); } set { this.SetValue("Amount", value); } }
		public decimal LocalCurrencyAmount { get { return this.GetDecimal("LocalCurrencyAmount"); } set { this.SetValue("LocalCurrencyAmount", value); } }
		public int Currency { get { return this.GetInt("Currency"); } set { this.SetValue("Currency", value); } }
		public decimal TaxAmount { get { return this.GetDecimal("TaxAmount"); } set { this.SetValue("TaxAmount", value); } }
		/// <summary>
		/// Each amount setter writes only its own column; no other amount column is recalculated
		/// when one of them changes.
		/// </summary>
		public decimal AllocatedAmount { get { return this.GetDecimal("AllocatedAmount"); } set { this.SetValue("AllocatedAmount", value); } }
		public decimal UnallocatedAmount { get { return this.GetDecimal("UnallocatedAmount"); } set { this.SetValue("UnallocatedAmount", value); } }
		public decimal DisputedAmount { get { return this.GetDecimal("DisputedAmount"); } set { this.SetValue("DisputedAmount", value); } }
		public int Ledger { get { return this.GetInt("Ledger"); } set { this.SetValue("Ledger", value); } }
		public int Analysis { get { return this.GetInt("Analysis"); } set { this.SetValue("Analysis", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int Department { get { return this.GetInt("Department"); } set { this.SetValue("Department", value); } }
		/// <summary>
		/// GeneralLedgerJournal and PostedToGeneralLedger are two independent columns, so setting
		/// one leaves the other as it was.
		/// </summary>
		public int GeneralLedgerJournal { get { return this.GetInt("GeneralLedgerJournal"); } set { this.SetValue("GeneralLedgerJournal", value); } }
		public bool PostedToGeneralLedger { get { return this.GetBool("PostedToGeneralLedger"); } set { this.SetValue("PostedToGeneralLedger", value); } }
		public int ReversedByAccountTransaction { get { return this.GetInt("ReversedByAccountTransaction"); } set { this.SetValue("ReversedByAccountTransaction", value); } }
		/// <summary>
		/// OtherSystemAllocated and OtherSystemDatabase are read and written as given and are not
		/// checked against each other here.
		/// </summary>
		public bool OtherSystemAllocated { get { return this.GetBool("OtherSystemAllocated"); } set { this.SetValue("OtherSystemAllocated", value); } }
		public string OtherSystemDatabase { get { return this.GetString("OtherSystemDatabase"); } set { this.SetValue("OtherSystemDatabase", value); } }
	}
}
