/*
 * Gives typed access to one statement row of an account: its number, opening and closing dates and
 * balances, six overdue amounts, and when and to which contact point it was sent. It is built from
 * a DataRow, or from a DataSet whose "AccountStatement" table the base uses, and each property
 * maps to the column of the same name.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class AccountStatementDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(AccountStatementDR));

		public AccountStatementDR(DataRow row) : base(row)
		{
		}

		public AccountStatementDR(DataSet dataSet) : base(dataSet, "AccountStatement")
		{
		}

		public int Account { get { return this.GetInt("Account"); } set { this.SetValue("Account", value); } }
		/// <summary>
		/// StatementNo is its own column. This class doesn't read or advance
		/// AccountDR.StatementLastNo.
		/// </summary>
		public int StatementNo { get { return this.GetInt("StatementNo"); } set { this.SetValue("StatementNo", value); } }
		public DateTime OpeningDate { get { return this.GetDateTime("OpeningDate"); } set { this.SetValue("OpeningDate", value); } }
		public decimal OpeningBalance { get { return this.GetDecimal("OpeningBalance"); } set { this.SetValue("OpeningBalance", value); } }
		public DateTime ClosingDate { get { return this.GetDateTime("ClosingDate"); } set { this.SetValue("ClosingDate", value); } }
		/// <summary>
		/// Stored as given and not computed from OpeningBalance here.
		/// </summary>
		public decimal ClosingBalance { get { return this.GetDecimal("ClosingBalance"); } set { this.SetValue("ClosingBalance", value); } }
		/// <summary>
		/// Overdue1 to Overdue6 are six independent columns with no total in this class.
		/// </summary>
		public decimal Overdue1 { get { return this.GetDecimal("Overdue1"); } set { this.SetValue("Overdue1", value); } }
		public decimal Overdue2 { get { return this.GetDecimal("Overdue2"); } set { this.SetValue("Overdue2", value); } }
		public decimal Overdue3 { get { return this.GetDecimal("Overdue3"); } set { this.SetValue("Overdue3", value); } }
		public decimal Overdue4 { get { return this.GetDecimal("Overdue4"); } set { this.SetValue("Overdue4", value); } }
		public decimal Overdue5 { get { return this.GetDecimal("Overdue5"); } set { this.SetValue("Overdue5", value); } }
		public decimal Overdue6 { get { return this.GetDecimal("Overdue6"); } set { this.SetValue("Overdue6", value); } }
		/// <summary>
		/// CreatedDateTime and TransportDateTime are separate columns, and setting
		/// TransportContactPoint updates neither.
		/// </summary>
		public DateTime CreatedDateTime { get { return this.GetDateTime("CreatedDateTime"); } set { this.SetValue("CreatedDateTime", value); } }
		public int TransportContactPoint { get { return this.GetInt("TransportContactPoint"); } set { this.SetValue("TransportContactPoint", value); } }
		public DateTime TransportDateTime { get { return this.GetDateTime("TransportDateTime"); } set { this.SetValue("TransportDateTime", value); } }
	}
}
