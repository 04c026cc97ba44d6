using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A financial report the user lays out: its lines (GeneralLedgerReportLine) in SortOrder pick
	/// accounts and totals, the Layout the columns.
	/// </summary>
	public class GeneralLedgerReportDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(GeneralLedgerReportDR));

		public GeneralLedgerReportDR(DataRow row) : base(row)
		{
		}

		public GeneralLedgerReportDR(DataSet dataSet) : base(dataSet, "GeneralLedgerReport")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public enumGeneralLedgerReportLayout Layout { get { return (enumGeneralLedgerReportLayout)this.GetInt("Layout"); } set { this.SetValue("Layout", (int)value); } }
		public bool UseLocalCurrency { get { return this.GetBool("UseLocalCurrency"); } set { this.SetValue("UseLocalCurrency", value); } }
		public int ConsolidateBranch { get { return this.GetInt("ConsolidateBranch"); } set { this.SetValue("ConsolidateBranch", value); } }

		/// <summary>
		/// A new report for the edit window: a copy of the report and lines in the set given (as
		/// new records), or a blank one when there is none.
		/// </summary>
		public static DataSet ConstructDataSet(DataSet copyFrom)
		{
			DataSet dataSet = RecordDataSet.Construct("GeneralLedgerReport", DBColumnDefinitions);
			GeneralLedgerReportDR reportDR = new GeneralLedgerReportDR(dataSet);
			DataTable lines = dataSet.Tables.Add("GeneralLedgerReportLine");
			AddColumnsToTable(lines, GeneralLedgerReportLineDR.DBColumnDefinitions);
			if (copyFrom == null || copyFrom.Tables["GeneralLedgerReport"] == null || copyFrom.Tables["GeneralLedgerReport"].Rows.Count == 0)
			{
				reportDR.Code = "NEW";
				reportDR.Description = "New";
				reportDR.Active = true;
				reportDR.UseLocalCurrency = true;
				return dataSet;
			}
			CopyFromOneRowToAnotherRow(copyFrom.Tables["GeneralLedgerReport"].Rows[0], reportDR.Row);
			reportDR.Oid = 0;
			if (copyFrom.Tables["GeneralLedgerReportLine"] != null)
			{
				foreach (DataRow source in copyFrom.Tables["GeneralLedgerReportLine"].Rows)
				{
					if (source.RowState == DataRowState.Deleted)
					{
						continue;
					}
					DataRow line = lines.NewRow();
					CopyFromOneRowToAnotherRow(source, line);
					line["Oid"] = 0;
					line["GeneralLedgerReport"] = 0;
					lines.Rows.Add(line);
				}
			}
			return dataSet;
		}
	}
}
