/*
 * Wraps one data row of an account transaction's analysis lines, each property reading and writing
 * the column of the same name through the base class's typed getters and SetValue. The column list
 * comes from DBColumnDefinition.From on this class, and only a DataRow constructor is given, so
 * callers pick the row themselves.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class AccountTransactionAnalysisDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(AccountTransactionAnalysisDR));

		public AccountTransactionAnalysisDR(DataRow row) : base(row)
		{
		}

		public int AccountTransaction { get { return this.GetInt("AccountTransaction"); } set { this.SetValue("AccountTransaction", value); } }
		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } set { this.SetValue("GeneralLedgerAccount", value); } }
		public int OverrideBranch { get { return this.GetInt("OverrideBranch"); } set { this.SetValue("OverrideBranch", value); } }
		public int OverrideDepartment { get { return this.GetInt("OverrideDepartment"); } set { this.SetValue("OverrideDepartment", value); } }
		public int Tax { get { return this.GetInt("Tax"); } set { this.SetValue("Tax", value); } }
		public decimal Amount { get { return this.GetDecimal("Amount"); } set { this.SetValue("Amount", value); } }
		/// <summary>
		/// TaxAmount1 to TaxAmount3 are three separate columns, each read and set on its own;
		/// nothing here relates them to Amount or Tax.
		/// </summary>
		public decimal TaxAmount1 { get { return this.GetDecimal("TaxAmount1"); } set { this.SetValue("TaxAmount1", value); } }
		public decimal TaxAmount2 { get { return this.GetDecimal("TaxAmount2"); } set { this.SetValue("TaxAmount2", value); } }
		public decimal TaxAmount3 { get { return this.GetDecimal("TaxAmount3"); } set { this.SetValue("TaxAmount3", value); } }
	}
}
