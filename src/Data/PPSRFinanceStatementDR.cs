/*
 * Wraps a finance statement row, opened from a single row or from a data set by the
 * PPSRFinanceStatement table name. Its fields fall into three groups: what the statement covers
 * (entity, secured party, collateral type and description, term), who created it and when, and the
 * posting fields (posted time, statement id and pin, start and expiry dates, error message).
 * SecuredPartyName, CollateralType, CollateralDescription and TermYears carry the same names as on
 * PPSRManagerDR. Every property reads and writes the column of its own name.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A finance statement over the goods of an entity: made here from the wording of the PPSR manager, then posted to the register.
	/// </summary>
	public class PPSRFinanceStatementDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PPSRFinanceStatementDR));

		public PPSRFinanceStatementDR(DataRow row) : base(row)
		{
		}

		public PPSRFinanceStatementDR(DataSet dataSet) : base(dataSet, "PPSRFinanceStatement")
		{
		}

		/// <summary>
		/// Entity is the int of the entity the statement covers; PPSRDebtorDR rows point back at
		/// this statement and carry an Entity of their own.
		/// </summary>
		public int Entity { get { return this.GetInt("Entity"); } set { this.SetValue("Entity", value); } }
		public string SecuredPartyName { get { return this.GetString("SecuredPartyName"); } set { this.SetValue("SecuredPartyName", value); } }
		public string CollateralType { get { return this.GetString("CollateralType"); } set { this.SetValue("CollateralType", value); } }
		public string CollateralDescription { get { return this.GetString("CollateralDescription"); } set { this.SetValue("CollateralDescription", value); } }
		public int TermYears { get { return this.GetInt("TermYears"); } set { this.SetValue("TermYears", value); } }
		public DateTime CreatedDateTime { get { return this.GetDateTime("CreatedDateTime"); } set { this.SetValue("CreatedDateTime", value); } }
		public int CreatedByStaff { get { return this.GetInt("CreatedByStaff"); } set { this.SetValue("CreatedByStaff", value); } }
		/// <summary>
		/// ActionRequired is a free string column; nothing here limits it to a set of values.
		/// </summary>
		public string ActionRequired { get { return this.GetString("ActionRequired"); } set { this.SetValue("ActionRequired", value); } }
		public DateTime PostedDateTime { get { return this.GetDateTime("PostedDateTime"); } set { this.SetValue("PostedDateTime", value); } }
		public string FinanceStatementId { get { return this.GetString("FinanceStatementId"); } set { this.SetValue("FinanceStatementId", value); } }
		public string FinanceStatementPin { get { return this.GetString("FinanceStatementPin"); } set { this.SetValue("FinanceStatementPin", value); } }
		/// <summary>
		/// StartDate, ExpiryDate and TermYears are stored apart, and nothing in this class works
		/// one out from the others.
		/// </summary>
		public DateTime StartDate { get { return this.GetDateTime("StartDate"); } set { this.SetValue("StartDate", value); } }
		public DateTime ExpiryDate { get { return this.GetDateTime("ExpiryDate"); } set { this.SetValue("ExpiryDate", value); } }
		public string PPSRErrorMessage { get { return this.GetString("PPSRErrorMessage"); } set { this.SetValue("PPSRErrorMessage", value); } }
	}
}
