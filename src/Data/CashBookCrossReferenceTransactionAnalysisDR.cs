using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One analysis line of a cross reference: an account (with its transaction type) or a general
	/// ledger account with company, branch and department, the tax and the amount (0: the rest of
	/// the transaction).
	/// </summary>
	public class CashBookCrossReferenceTransactionAnalysisDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(CashBookCrossReferenceTransactionAnalysisDR));

		public CashBookCrossReferenceTransactionAnalysisDR(DataRow row) : base(row)
		{
		}

		public int CashBookCrossReference { get { return this.GetInt("CashBookCrossReference"); } set { this.SetValue("CashBookCrossReference", value); } }
		public int Account { get { return this.GetInt("Account"); } set { this.SetValue("Account", value); } }
		public int AccountTransactionType { get { return this.GetInt("AccountTransactionType"); } set { this.SetValue("AccountTransactionType", value); } }
		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } set { this.SetValue("GeneralLedgerAccount", value); } }
		public int Company { get { return this.GetInt("Company"); } set { this.SetValue("Company", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int Department { get { return this.GetInt("Department"); } set { this.SetValue("Department", value); } }
		public int Tax { get { return this.GetInt("Tax"); } set { this.SetValue("Tax", value); } }
		public decimal Amount { get { return this.GetDecimal("Amount"); } set { this.SetValue("Amount", value); } }
		public string OverrideDescription { get { return this.GetString("OverrideDescription"); } set { this.SetValue("OverrideDescription", value); } }

		/// <summary>
		/// The descriptions the cross reference's grid shows beside the line's own columns.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "AccountDescription", typeof(string));
			AddColumnToTable(table, "AccountTransactionTypeDescription", typeof(string));
			AddColumnToTable(table, "GeneralLedgerAccountDescription", typeof(string));
			AddColumnToTable(table, "CompanyDescription", typeof(string));
			AddColumnToTable(table, "BranchDescription", typeof(string));
			AddColumnToTable(table, "DepartmentDescription", typeof(string));
			AddColumnToTable(table, "TaxDescription", typeof(string));
		}
	}
}
