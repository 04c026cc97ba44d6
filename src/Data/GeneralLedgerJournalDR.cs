using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A journal's header; its lines (GeneralLedgerJournalLine) hold the postings, debits positive,
	/// and add up to nil.
	/// </summary>
	public class GeneralLedgerJournalDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(GeneralLedgerJournalDR));

		public GeneralLedgerJournalDR(DataRow row) : base(row)
		{
		}

		public GeneralLedgerJournalDR(DataSet dataSet) : base(dataSet, "GeneralLedgerJournal")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public DateTime JournalDate { get { return this.GetDateTime("JournalDate"); } set { this.SetValue("JournalDate", value); } }
		public int EnterByStaff { get { return this.GetInt("EnterByStaff"); } set { this.SetValue("EnterByStaff", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		public enumGeneralLedgerJournalInstigatorSelector Instigator { get { return (enumGeneralLedgerJournalInstigatorSelector)this.GetInt("Instigator"); } set { this.SetValue("Instigator", (int)value); } }
		public int ReversalOfJournal { get { return this.GetInt("ReversalOfJournal"); } set { this.SetValue("ReversalOfJournal", value); } }

		/// <summary>
		/// A new journal: its header row and an empty GeneralLedgerJournalLine table with the codes
		/// the journal screen shows.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = RecordDataSet.Construct("GeneralLedgerJournal", DBColumnDefinitions);
			DataTable lines = dataSet.Tables.Add("GeneralLedgerJournalLine");
			AddColumnsToTable(lines, GeneralLedgerJournalLineDR.DBColumnDefinitions);
			GeneralLedgerJournalLineDR.AddNonDBColumnsToTable(lines);
			return dataSet;
		}
	}
}
