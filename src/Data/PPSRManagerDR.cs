/*
 * Wraps the PPSR settings row, loaded from a single row or from a data set by the PPSRManager
 * table name. The collateral and term fields share their names with those on
 * PPSRFinanceStatementDR.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The PPSR settings row: who may post finance statements, the secured party, and the collateral wording and term that new statements take.
	/// </summary>
	public class PPSRManagerDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PPSRManagerDR));

		public PPSRManagerDR(DataRow row) : base(row)
		{
		}

		public PPSRManagerDR(DataSet dataSet) : base(dataSet, "PPSRManager")
		{
		}

		/// <summary>
		/// PostStatementSecurityRole holds the int of a security role, kept as a plain number with
		/// no check here.
		/// </summary>
		public int PostStatementSecurityRole { get { return this.GetInt("PostStatementSecurityRole"); } set { this.SetValue("PostStatementSecurityRole", value); } }
		public string SecuredPartyName { get { return this.GetString("SecuredPartyName"); } set { this.SetValue("SecuredPartyName", value); } }
		/// <summary>
		/// SecuredPartyOrganisationNo has no counterpart on PPSRFinanceStatementDR, which keeps
		/// only the secured party's name.
		/// </summary>
		public string SecuredPartyOrganisationNo { get { return this.GetString("SecuredPartyOrganisationNo"); } set { this.SetValue("SecuredPartyOrganisationNo", value); } }
		public string CollateralType { get { return this.GetString("CollateralType"); } set { this.SetValue("CollateralType", value); } }
		public string CollateralDescription { get { return this.GetString("CollateralDescription"); } set { this.SetValue("CollateralDescription", value); } }
		public int TermYears { get { return this.GetInt("TermYears"); } set { this.SetValue("TermYears", value); } }
	}
}
