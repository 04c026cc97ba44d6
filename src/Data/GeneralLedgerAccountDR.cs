/*
 * Gives a general ledger account's row typed properties and builds the data set for adding a new
 * account. ConstructDataSet has RecordDataSet.Construct lay out the GeneralLedgerAccount table
 * from DBColumnDefinitions, then wraps that set in this class to mark the account active.
 */
using System.Data;

namespace Veldazo
{
	public class GeneralLedgerAccountDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(GeneralLedgerAccountDR));

		public GeneralLedgerAccountDR(DataRow row) : base(row)
		{
		}

		public GeneralLedgerAccountDR(DataSet dataSet) : base(dataSet, "GeneralLedgerAccount")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public string AccountantCode { get { return this.GetString("AccountantCode"); } set { this.SetValue("AccountantCode", value); } }
		public int GeneralLedgerAccountType { get { return this.GetInt("GeneralLedgerAccountType"); } set { this.SetValue("GeneralLedgerAccountType", value); } }
		public int Tax { get { return this.GetInt("Tax"); } set { this.SetValue("Tax", value); } }
		/// <summary>
		/// Stored as an int and cast to enumGeneralLedgerInputIndicator without a check, so an
		/// unknown number passes through.
		/// </summary>
		public enumGeneralLedgerInputIndicator InputIndicator { get { return (enumGeneralLedgerInputIndicator)this.GetInt("InputIndicator"); } set { this.SetValue("InputIndicator", (int)value); } }
		public bool CheckMonthly { get { return this.GetBool("CheckMonthly"); } set { this.SetValue("CheckMonthly", value); } }
		/// <summary>
		/// OnlyPostBranch and OnlyPostDepartment are plain integers here; nothing in this class
		/// applies them to postings.
		/// </summary>
		public int OnlyPostBranch { get { return this.GetInt("OnlyPostBranch"); } set { this.SetValue("OnlyPostBranch", value); } }
		public int OnlyPostDepartment { get { return this.GetInt("OnlyPostDepartment"); } set { this.SetValue("OnlyPostDepartment", value); } }
		public bool RemoteCashBookSelectionPermitted { get { return this.GetBool("RemoteCashBookSelectionPermitted"); } set { this.SetValue("RemoteCashBookSelectionPermitted", value); } }

		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = RecordDataSet.Construct("GeneralLedgerAccount", DBColumnDefinitions);
			// The wrapper is discarded; the true it sets stays in the set's row, so each new
			// account starts active.
			new GeneralLedgerAccountDR(dataSet).Active = true;
			return dataSet;
		}
	}
}
