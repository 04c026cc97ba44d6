/*
 * Wraps one debtor row, linking a finance statement and an entity by int and holding the debtor's
 * name, organisation number and pin as strings.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A debtor named in a PPSR finance statement.
	/// </summary>
	public class PPSRDebtorDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PPSRDebtorDR));

		public PPSRDebtorDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// PPSRFinanceStatement holds the statement's int, so several debtor rows can point at the
		/// same statement.
		/// </summary>
		public int PPSRFinanceStatement { get { return this.GetInt("PPSRFinanceStatement"); } set { this.SetValue("PPSRFinanceStatement", value); } }
		public int Entity { get { return this.GetInt("Entity"); } set { this.SetValue("Entity", value); } }
		public string DebtorName { get { return this.GetString("DebtorName"); } set { this.SetValue("DebtorName", value); } }
		public string DebtorOrganisationNo { get { return this.GetString("DebtorOrganisationNo"); } set { this.SetValue("DebtorOrganisationNo", value); } }
		public string DebtorPin { get { return this.GetString("DebtorPin"); } set { this.SetValue("DebtorPin", value); } }
	}
}
