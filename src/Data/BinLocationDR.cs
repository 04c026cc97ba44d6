using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A bin location (shelf, bay) in a branch.
	/// </summary>
	public class BinLocationDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(BinLocationDR));

		public BinLocationDR(DataRow row) : base(row)
		{
		}

		public BinLocationDR(DataSet dataSet) : base(dataSet, "BinLocation")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		/// <summary>
		/// A set holding one new, unsaved BinLocation row (Oid 0) with every column of the table.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			return RecordDataSet.Construct("BinLocation", DBColumnDefinitions);
		}
	}
}
