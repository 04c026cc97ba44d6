using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A paper tray of a printer and the paper type loaded in it.
	/// </summary>
	public class LLPaperSourceDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(LLPaperSourceDR));

		public LLPaperSourceDR(DataRow row) : base(row)
		{
		}

		public int LLPrinter { get { return this.GetInt("LLPrinter"); } set { this.SetValue("LLPrinter", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public int LLPaperType { get { return this.GetInt("LLPaperType"); } set { this.SetValue("LLPaperType", value); } }

		/// <summary>
		/// Adds the display columns that the screens show beside the table's own.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "PaperTypeDescription", typeof(string));
		}
	}
}
