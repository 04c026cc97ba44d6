using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One posting of a journal: Amount in the line's currency (debit positive), CurrencyAmount
	/// the same in local currency (none while it cannot be worked out); Tax and TaxAmount carry the goods and services tax the amount
	/// includes where the posting came with one.
	/// </summary>
	public class GeneralLedgerJournalLineDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(GeneralLedgerJournalLineDR));

		public GeneralLedgerJournalLineDR(DataRow row) : base(row)
		{
		}

		public int GeneralLedgerJournal { get { return this.GetInt("GeneralLedgerJournal"); } set { this.SetValue("GeneralLedgerJournal", value); } }
		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } set { this.SetValue("GeneralLedgerAccount", value); } }
		public int Company { get { return this.GetInt("Company"); } set { this.SetValue("Company", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int Department { get { return this.GetInt("Department"); } set { this.SetValue("Department", value); } }
		public int Currency { get { return this.GetInt("Currency"); } set { this.SetValue("Currency", value); } }
		public decimal Amount { get { return this.GetDecimal("Amount"); } set { this.SetValue("Amount", value); } }
		public decimal? CurrencyAmount { get { return this.GetValue("CurrencyAmount") == null ? (decimal?)null : this.GetDecimal("CurrencyAmount"); } set { this.SetValue("CurrencyAmount", value); } }
		public string Reference { get { return this.GetString("Reference"); } set { this.SetValue("Reference", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public int Tax { get { return this.GetInt("Tax"); } set { this.SetValue("Tax", value); } }
		public decimal TaxAmount { get { return this.GetDecimal("TaxAmount"); } set { this.SetValue("TaxAmount", value); } }

		/// <summary>
		/// The codes a journal's grid shows beside the line's own columns.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "GeneralLedgerAccountCode", typeof(string));
			AddColumnToTable(table, "GeneralLedgerAccountDescription", typeof(string));
			AddColumnToTable(table, "CompanyCode", typeof(string));
			AddColumnToTable(table, "BranchCode", typeof(string));
			AddColumnToTable(table, "DepartmentCode", typeof(string));
			AddColumnToTable(table, "CurrencyCode", typeof(string));
		}
	}
}
