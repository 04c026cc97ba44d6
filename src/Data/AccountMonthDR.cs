/*
 * Gives typed access to one month's row for an account, with Account and GLMonthEndDate columns,
 * opening and closing balances, change columns, and Month1 to Month6. Each property reads and
 * writes the same-named column through VeldazoDR. Only a DataRow constructor exists, so rows come
 * from an existing table.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class AccountMonthDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(AccountMonthDR));

		public AccountMonthDR(DataRow row) : base(row)
		{
		}

		public int Account { get { return this.GetInt("Account"); } set { this.SetValue("Account", value); } }
		public DateTime GLMonthEndDate { get { return this.GetDateTime("GLMonthEndDate"); } set { this.SetValue("GLMonthEndDate", value); } }
		/// <summary>
		/// ClosingBalance is stored, not derived. Setting OpeningBalance or a Change column leaves
		/// ClosingBalance as it was.
		/// </summary>
		public decimal OpeningBalance { get { return this.GetDecimal("OpeningBalance"); } set { this.SetValue("OpeningBalance", value); } }
		/// <summary>
		/// ChangeAnalysis1 to 4, ChangeTaxAmount, ChangeCurrent and ChangeFuture are separate
		/// columns, and this class keeps no total across them.
		/// </summary>
		public decimal ChangeAnalysis1 { get { return this.GetDecimal("ChangeAnalysis1"); } set { this.SetValue("ChangeAnalysis1", value); } }
		public decimal ChangeAnalysis2 { get { return this.GetDecimal("ChangeAnalysis2"); } set { this.SetValue("ChangeAnalysis2", value); } }
		public decimal ChangeAnalysis3 { get { return this.GetDecimal("ChangeAnalysis3"); } set { this.SetValue("ChangeAnalysis3", value); } }
		public decimal ChangeAnalysis4 { get { return this.GetDecimal("ChangeAnalysis4"); } set { this.SetValue("ChangeAnalysis4", value); } }
		public decimal ChangeTaxAmount { get { return this.GetDecimal("ChangeTaxAmount"); } set { this.SetValue("ChangeTaxAmount", value); } }
		public decimal ChangeCurrent { get { return this.GetDecimal("ChangeCurrent"); } set { this.SetValue("ChangeCurrent", value); } }
		public decimal ChangeFuture { get { return this.GetDecimal("ChangeFuture"); } set { this.SetValue("ChangeFuture", value); } }
		public decimal ClosingBalance { get { return this.GetDecimal("ClosingBalance"); } set { this.SetValue("ClosingBalance", value); } }
		/// <summary>
		/// These share their names with AccountDR's Month1 to Month6, but nothing here copies
		/// values between the two classes.
		/// </summary>
		public decimal Month1 { get { return this.GetDecimal("Month1"); } set { this.SetValue("Month1", value); } }
		public decimal Month2 { get { return this.GetDecimal("Month2"); } set { this.SetValue("Month2", value); } }
		public decimal Month3 { get { return this.GetDecimal("Month3"); } set { this.SetValue("Month3", value); } }
		public decimal Month4 { get { return this.GetDecimal("Month4"); } set { this.SetValue("Month4", value); } }
		public decimal Month5 { get { return this.GetDecimal("Month5"); } set { this.SetValue("Month5", value); } }
		public decimal Month6 { get { return this.GetDecimal("Month6"); } set { this.SetValue("Month6", value); } }
	}
}
