/*
 * Gives a general ledger account type's row typed properties, builds a new-record data set for it,
 * and sorts account groups into profit and loss or not.
 */
using System.Data;

namespace Veldazo
{
	public class GeneralLedgerAccountTypeDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(GeneralLedgerAccountTypeDR));

		public GeneralLedgerAccountTypeDR(DataRow row) : base(row)
		{
		}

		public GeneralLedgerAccountTypeDR(DataSet dataSet) : base(dataSet, "GeneralLedgerAccountType")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public enumGeneralLedgerAccountGroup GeneralLedgerAccountGroup { get { return (enumGeneralLedgerAccountGroup)this.GetInt("GeneralLedgerAccountGroup"); } set { this.SetValue("GeneralLedgerAccountGroup", (int)value); } }
		/// <summary>
		/// Integer reference to an account; nothing here checks that it exists.
		/// </summary>
		public int GeneralLedgerYearEndingAccount { get { return this.GetInt("GeneralLedgerYearEndingAccount"); } set { this.SetValue("GeneralLedgerYearEndingAccount", value); } }

		public static DataSet ConstructDataSet()
		{
			// Unlike GeneralLedgerAccountDR's version, this sets no field on the new record, so
			// Active is left as RecordDataSet.Construct leaves it.
			return RecordDataSet.Construct("GeneralLedgerAccountType", DBColumnDefinitions);
		}

		/// <summary>
		/// True where the group's accounts belong to the profit and loss (closed at year end).
		/// </summary>
		public static bool IsProfitAndLossGroup(enumGeneralLedgerAccountGroup group)
		{
			// Any group but Income, CostOfSales and Expense gives false, including an int with no
			// named member.
			return group == enumGeneralLedgerAccountGroup.Income || group == enumGeneralLedgerAccountGroup.CostOfSales
				|| group == enumGeneralLedgerAccountGroup.Expense;
		}
	}
}
