/*
 * Wraps a GarleRix discount group row, or that table of a data set, as typed properties, with the
 * column list built from this class by DBColumnDefinition.From.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A discount group of the price file with the spread of members' discounts.
	/// </summary>
	public class GarleRixDiscountGroupDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(GarleRixDiscountGroupDR));

		public GarleRixDiscountGroupDR(DataRow row) : base(row)
		{
		}

		public GarleRixDiscountGroupDR(DataSet dataSet) : base(dataSet, "GarleRixDiscountGroup")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		/// <summary>
		/// The four discount figures are stored values; nothing here works them out or keeps
		/// LowDiscountPercent at or below HighDiscountPercent.
		/// </summary>
		public decimal LowDiscountPercent { get { return this.GetDecimal("LowDiscountPercent"); } set { this.SetValue("LowDiscountPercent", value); } }
		public decimal HighDiscountPercent { get { return this.GetDecimal("HighDiscountPercent"); } set { this.SetValue("HighDiscountPercent", value); } }
		public decimal MeanDiscountPercent { get { return this.GetDecimal("MeanDiscountPercent"); } set { this.SetValue("MeanDiscountPercent", value); } }
		public decimal ModeDiscountPercent { get { return this.GetDecimal("ModeDiscountPercent"); } set { this.SetValue("ModeDiscountPercent", value); } }
	}
}
