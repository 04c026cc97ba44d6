using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A bill of material: the item it makes, how many, at which branch.
	/// </summary>
	public class StockBillOfMaterialDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockBillOfMaterialDR));

		public StockBillOfMaterialDR(DataRow row) : base(row)
		{
		}

		public StockBillOfMaterialDR(DataSet dataSet) : base(dataSet, "StockBillOfMaterial")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		/// <summary>
		/// A set holding one new, unsaved StockBillOfMaterial row (Oid 0) with every column of the
		/// table, and its (empty) table of lines.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = RecordDataSet.Construct("StockBillOfMaterial", DBColumnDefinitions);
			DataTable lines = dataSet.Tables.Add("StockBillOfMaterialLine");
			AddColumnsToTable(lines, StockBillOfMaterialLineDR.DBColumnDefinitions);
			AddColumnToTable(lines, "StockCode", typeof(string));
			AddColumnToTable(lines, "StockFullDescription", typeof(string));
			return dataSet;
		}
	}
}
