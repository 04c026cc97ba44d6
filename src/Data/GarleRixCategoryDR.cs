/*
 * Wraps a GarleRix category row, or the GarleRixCategory table of a data set, as typed Code and
 * Description properties, with the column list built from this class by DBColumnDefinition.From.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A category of the price file's groups.
	/// </summary>
	public class GarleRixCategoryDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(GarleRixCategoryDR));

		public GarleRixCategoryDR(DataRow row) : base(row)
		{
		}

		public GarleRixCategoryDR(DataSet dataSet) : base(dataSet, "GarleRixCategory")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
	}
}
