/*
 * Gives typed access to a WithholdingTax row, and builds a new record's data set with that record
 * already marked active.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A withholding tax: the rate (a percentage) withheld from payments, on the amount before or
	/// after goods and services tax (Type).
	/// </summary>
	public class WithholdingTaxDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(WithholdingTaxDR));

		public WithholdingTaxDR(DataRow row) : base(row)
		{
		}

		public WithholdingTaxDR(DataSet dataSet) : base(dataSet, "WithholdingTax")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public decimal Rate { get { return this.GetDecimal("Rate"); } set { this.SetValue("Rate", value); } }
		/// <summary>
		/// Type is stored as an int column and cast to and from the enum, so an empty value reads
		/// as the enum's zero member.
		/// </summary>
		public enumWithholdingTaxType Type { get { return (enumWithholdingTaxType)this.GetInt("Type"); } set { this.SetValue("Type", (int)value); } }

		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = RecordDataSet.Construct("WithholdingTax", DBColumnDefinitions);
			// Sets Active on the table's first row, so a new tax starts active instead of reading
			// false.
			new WithholdingTaxDR(dataSet).Active = true;
			return dataSet;
		}
	}
}
