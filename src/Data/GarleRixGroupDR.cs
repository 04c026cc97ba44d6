/*
 * Wraps a GarleRix group row, or that table of a data set, as typed properties, with a column list
 * built from this class.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A group of the price file's items, within a category.
	/// </summary>
	public class GarleRixGroupDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(GarleRixGroupDR));

		public GarleRixGroupDR(DataRow row) : base(row)
		{
		}

		public GarleRixGroupDR(DataSet dataSet) : base(dataSet, "GarleRixGroup")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		/// <summary>
		/// Integer reference to the category; nothing here checks that it exists.
		/// </summary>
		public int GarleRixCategory { get { return this.GetInt("GarleRixCategory"); } set { this.SetValue("GarleRixCategory", value); } }
	}
}
