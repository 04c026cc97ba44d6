using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A stock take of a branch, or of a range of its bin locations: when it was prepared, entered and posted.
	/// </summary>
	public class StockTakeDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockTakeDR));

		public StockTakeDR(DataRow row) : base(row)
		{
		}

		public StockTakeDR(DataSet dataSet) : base(dataSet, "StockTake")
		{
		}

		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public DateTime StockTakeDate { get { return this.GetDateTime("StockTakeDate"); } set { this.SetValue("StockTakeDate", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int StartBinLocation { get { return this.GetInt("StartBinLocation"); } set { this.SetValue("StartBinLocation", value); } }
		public int EndBinLocation { get { return this.GetInt("EndBinLocation"); } set { this.SetValue("EndBinLocation", value); } }
		public int EnteredByStaff { get { return this.GetInt("EnteredByStaff"); } set { this.SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		public int PreparedByStaff { get { return this.GetInt("PreparedByStaff"); } set { this.SetValue("PreparedByStaff", value); } }
		public DateTime PreparedDateTime { get { return this.GetDateTime("PreparedDateTime"); } set { this.SetValue("PreparedDateTime", value); } }
		public int PostedByStaff { get { return this.GetInt("PostedByStaff"); } set { this.SetValue("PostedByStaff", value); } }
		public DateTime PostedDateTime { get { return this.GetDateTime("PostedDateTime"); } set { this.SetValue("PostedDateTime", value); } }
		/// <summary>
		/// Adds the columns the browse shows beside the table's own: the branch and the bin codes.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "BranchDescription", typeof(string));
			AddColumnToTable(table, "StartBinLocationCode", typeof(string));
			AddColumnToTable(table, "EndBinLocationCode", typeof(string));
		}

		/// <summary>
		/// Throws unless the stock take has a description, a date and a branch.
		/// </summary>
		public void IsValid()
		{
			if (string.IsNullOrEmpty(this.Description))
			{
				throw new Exception("Description must be entered");
			}
			if (this.StockTakeDate == DateTime.MinValue)
			{
				throw new Exception("Stock take date must be entered");
			}
			if (this.Branch <= 0)
			{
				throw new Exception("Branch must be entered");
			}
		}
	}
}
