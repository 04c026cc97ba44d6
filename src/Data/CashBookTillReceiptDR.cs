/*
 * Wraps one till receipt row and builds empty sets for new receipts. ConstructDataSet has
 * RecordDataSet create the CashBookTillReceipt table from the column list and then adds display
 * columns for branch, staff and account text, which is what lets BranchCode and BranchDescription
 * be read. Those two have getters only. Payment method is kept as an int and exposed as
 * enumPaymentMethod by casting each way.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Money taken at a branch's till for an account; its AccountTransaction is the receipt on the
	/// account, CashBookTillClose the closure that banked it.
	/// </summary>
	public class CashBookTillReceiptDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CashBookTillReceiptDR));

		public CashBookTillReceiptDR(DataRow row) : base(row)
		{
		}

		public CashBookTillReceiptDR(DataSet dataSet) : base(dataSet, "CashBookTillReceipt")
		{
		}

		public DateTime ReceiptDate { get { return this.GetDateTime("ReceiptDate"); } set { this.SetValue("ReceiptDate", value); } }
		public int CashBookBankAccount { get { return this.GetInt("CashBookBankAccount"); } set { this.SetValue("CashBookBankAccount", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int Account { get { return this.GetInt("Account"); } set { this.SetValue("Account", value); } }
		public int AccountTransaction { get { return this.GetInt("AccountTransaction"); } set { this.SetValue("AccountTransaction", value); } }
		public enumPaymentMethod PaymentMethod { get { return (enumPaymentMethod)this.GetInt("PaymentMethod"); } set { this.SetValue("PaymentMethod", (int)value); } }
		public decimal Amount { get { return this.GetDecimal("Amount"); } set { this.SetValue("Amount", value); } }
		public string ChequeBank { get { return this.GetString("ChequeBank"); } set { this.SetValue("ChequeBank", value); } }
		public string ChequeBranch { get { return this.GetString("ChequeBranch"); } set { this.SetValue("ChequeBranch", value); } }
		public string ChequeDrawer { get { return this.GetString("ChequeDrawer"); } set { this.SetValue("ChequeDrawer", value); } }
		public string AdditionalNotes { get { return this.GetString("AdditionalNotes"); } set { this.SetValue("AdditionalNotes", value); } }
		public int CashBookTillClose { get { return this.GetInt("CashBookTillClose"); } set { this.SetValue("CashBookTillClose", value); } }
		public int CashBookStatementTransaction { get { return this.GetInt("CashBookStatementTransaction"); } set { this.SetValue("CashBookStatementTransaction", value); } }
		public int EnteredByStaff { get { return this.GetInt("EnteredByStaff"); } set { this.SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }

		public string BranchCode
		{
			get { return this.GetString("BranchCode"); }
		}

		public string BranchDescription
		{
			get { return this.GetString("BranchDescription"); }
		}

		/// <summary>
		/// A column that a query may or may not have added ("" when it is not there).
		/// </summary>
		public string GetStringMayNotExist(string column)
		{
			// Passes straight to GetString, so it gives exactly what GetString gives for that
			// column.
			return this.GetString(column);
		}

		/// <summary>
		/// Adds five text columns; StaffCode, StaffDescription and AccountDescription have no
		/// property here and can be read by column name through GetStringMayNotExist.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "BranchCode", typeof(string));
			AddColumnToTable(table, "BranchDescription", typeof(string));
			AddColumnToTable(table, "StaffCode", typeof(string));
			AddColumnToTable(table, "StaffDescription", typeof(string));
			AddColumnToTable(table, "AccountDescription", typeof(string));
		}

		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = RecordDataSet.Construct("CashBookTillReceipt", DBColumnDefinitions);
			// Tables[0] is taken to be the table Construct just made, and the display columns are
			// added before the set is returned so rows made from it already carry them.
			AddNonDBColumnsToTable(dataSet.Tables[0]);
			return dataSet;
		}
	}
}
