using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// An error list held in memory (no table): a header row in LLError and one LLErrorLine row a message, as import jobs
	/// collect what they refuse.
	/// </summary>
	public class LLErrorDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(LLErrorDR));

		public LLErrorDR(DataRow row) : base(row)
		{
		}

		public LLErrorDR(DataSet dataSet) : base(dataSet, "LLError")
		{
		}

		public DateTime Date { get { return this.GetDateTime("Date"); } set { this.SetValue("Date", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }

		/// <summary>
		/// An empty error list: its header row dated now and no lines.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = new DataTable("LLError");
			AddColumnsToTable(table, DBColumnDefinitions);
			dataSet.Tables.Add(table);
			DataTable lineTable = new DataTable("LLErrorLine");
			AddColumnsToTable(lineTable, LLErrorLineDR.DBColumnDefinitions);
			dataSet.Tables.Add(lineTable);
			LLErrorDR dr = new LLErrorDR(table.NewRow());
			dr.Date = DateTime.Now;
			dr.Description = "Errors";
			table.Rows.Add(dr.Row);
			return dataSet;
		}

		public static void AddErrorLine(DataSet dataSet, string message)
		{
			DataTable lineTable = dataSet.Tables["LLErrorLine"];
			LLErrorLineDR line = new LLErrorLineDR(lineTable.NewRow());
			line.Message = message;
			lineTable.Rows.Add(line.Row);
		}

		public static bool DataSetContainsErrors(DataSet dataSet)
		{
			return dataSet != null && dataSet.Tables.Contains("LLErrorLine") && dataSet.Tables["LLErrorLine"].Rows.Count > 0;
		}
	}
}
