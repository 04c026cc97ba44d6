/*
 * Wraps one AccountTransactionType row: its code, description and active flag, how its
 * transactions are input, its ledger, analysis and allocation type, flags for interest posting,
 * tax department reporting and client display, and its general ledger account, tax, letter and
 * audit references. Unlike most row types here its column list is written out by hand. Four int
 * columns are exposed as enums by casting the stored number each way. The nested
 * enumAllocationType gives the allocation numbers a second enum type.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class AccountTransactionTypeDR : VeldazoDR
	{
		/// <summary>
		/// Written out by hand rather than built with DBColumnDefinition.From; every column a
		/// property below reads or writes appears here, and Oid is listed although no property in
		/// this class exposes it.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = new DBColumnDefinition[]
		{
			new DBColumnDefinition("Oid", typeof(int)),
			new DBColumnDefinition("Code", typeof(string)),
			new DBColumnDefinition("Description", typeof(string)),
			new DBColumnDefinition("Active", typeof(bool)),
			new DBColumnDefinition("InputType", typeof(int)),
			new DBColumnDefinition("Ledger", typeof(int)),
			new DBColumnDefinition("Analysis", typeof(int)),
			new DBColumnDefinition("AllocationType", typeof(int)),
			new DBColumnDefinition("ShowClient", typeof(bool)),
			new DBColumnDefinition("PostInterestPaid", typeof(bool)),
			new DBColumnDefinition("PostInterestCharged", typeof(bool)),
			new DBColumnDefinition("ReportTaxDepartmentInterest", typeof(bool)),
			new DBColumnDefinition("ReportTaxDepartmentWithholdTax", typeof(bool)),
			new DBColumnDefinition("GeneralLedgerAccount", typeof(int)),
			new DBColumnDefinition("Tax", typeof(int)),
			new DBColumnDefinition("CreateLetterMaster", typeof(int)),
			new DBColumnDefinition("Audit", typeof(int))
		};

		public AccountTransactionTypeDR(DataRow row) : base(row)
		{
		}

		public AccountTransactionTypeDR(DataSet dataSet) : base(dataSet, "AccountTransactionType")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		/// <summary>
		/// The enum properties cast the stored int in both directions without a range check, so an
		/// int with no named member still comes back typed as that enum.
		/// </summary>
		public enumAccountTransactionInputType InputType { get { return (enumAccountTransactionInputType)this.GetInt("InputType"); } set { this.SetValue("InputType", (int)value); } }
		public enumAccountTransactionLedger Ledger { get { return (enumAccountTransactionLedger)this.GetInt("Ledger"); } set { this.SetValue("Ledger", (int)value); } }
		public enumAccountTransactionAnalysis Analysis { get { return (enumAccountTransactionAnalysis)this.GetInt("Analysis"); } set { this.SetValue("Analysis", (int)value); } }
		public enumAccountTransactionAllocationType AllocationType { get { return (enumAccountTransactionAllocationType)this.GetInt("AllocationType"); } set { this.SetValue("AllocationType", (int)value); } }
		public bool ShowClient { get { return this.GetBool("ShowClient"); } set { this.SetValue("ShowClient", value); } }
		public bool PostInterestPaid { get { return this.GetBool("PostInterestPaid"); } set { this.SetValue("PostInterestPaid", value); } }
		public bool PostInterestCharged { get { return this.GetBool("PostInterestCharged"); } set { this.SetValue("PostInterestCharged", value); } }
		public bool ReportTaxDepartmentInterest { get { return this.GetBool("ReportTaxDepartmentInterest"); } set { this.SetValue("ReportTaxDepartmentInterest", value); } }
		public bool ReportTaxDepartmentWithholdTax { get { return this.GetBool("ReportTaxDepartmentWithholdTax"); } set { this.SetValue("ReportTaxDepartmentWithholdTax", value); } }
		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } set { this.SetValue("GeneralLedgerAccount", value); } }
		public int Tax { get { return this.GetInt("Tax"); } set { this.SetValue("Tax", value); } }
		public int CreateLetterMaster { get { return this.GetInt("CreateLetterMaster"); } set { this.SetValue("CreateLetterMaster", value); } }
		public int Audit { get { return this.GetInt("Audit"); } set { this.SetValue("Audit", value); } }

		/// <summary>
		/// The allocation types as the import reads them (same values as enumAccountTransactionAllocationType).
		/// </summary>
		public enum enumAllocationType
		{
			/// <summary>
			/// A value moves between the two allocation enums by casting through int, so an
			/// AllocationType of CREDIT_ALLOCATION read as (enumAllocationType)(int)AllocationType
			/// gives 2 and maps to CREDIT_ALLOCATION here.
			/// </summary>
			NONE = 0,
			DEBIT_ALLOCATION = 1,
			CREDIT_ALLOCATION = 2
		}
	}
}
