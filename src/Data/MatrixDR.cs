using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A rate matrix: bands of amounts, each with its rate, base, minimum and maximum.
	/// </summary>
	public class MatrixDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(MatrixDR));

		public MatrixDR(DataRow row) : base(row)
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }

		/// <summary>
		/// A set holding a new active Matrix row and an empty MatrixLine table.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = new DataTable("Matrix");
			AddColumnsToTable(table, DBColumnDefinitions);
			dataSet.Tables.Add(table);
			DataTable lineTable = new DataTable("MatrixLine");
			AddColumnsToTable(lineTable, MatrixLineDR.DBColumnDefinitions);
			dataSet.Tables.Add(lineTable);
			DataRow row = table.NewRow();
			table.Rows.Add(row);
			MatrixDR matrixDR = new MatrixDR(row);
			matrixDR.Code = "NEW";
			matrixDR.Description = "New";
			matrixDR.Active = true;
			return dataSet;
		}
	}
}
