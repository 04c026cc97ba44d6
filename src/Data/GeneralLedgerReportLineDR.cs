using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One line of a general ledger report. A line either adds up the accounts it selects (a code
	/// range and/or an account type) or, with GetFromTotal (1-9), shows that running total; a line
	/// with neither is a heading. AddToTotal (1-9) adds the line's amounts to a running total;
	/// ReverseSign shows credits as positive.
	/// </summary>
	public class GeneralLedgerReportLineDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(GeneralLedgerReportLineDR));

		public GeneralLedgerReportLineDR(DataRow row) : base(row)
		{
		}

		public int GeneralLedgerReport { get { return this.GetInt("GeneralLedgerReport"); } set { this.SetValue("GeneralLedgerReport", value); } }
		public int SortOrder { get { return this.GetInt("SortOrder"); } set { this.SetValue("SortOrder", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public string Notes { get { return this.GetString("Notes"); } set { this.SetValue("Notes", value); } }
		public string StartGeneralLedgerAccountCode { get { return this.GetString("StartGeneralLedgerAccountCode"); } set { this.SetValue("StartGeneralLedgerAccountCode", value); } }
		public string EndGeneralLedgerAccountCode { get { return this.GetString("EndGeneralLedgerAccountCode"); } set { this.SetValue("EndGeneralLedgerAccountCode", value); } }
		public int GeneralLedgerAccountType { get { return this.GetInt("GeneralLedgerAccountType"); } set { this.SetValue("GeneralLedgerAccountType", value); } }
		public int AddToTotal { get { return this.GetInt("AddToTotal"); } set { this.SetValue("AddToTotal", value); } }
		public int GetFromTotal { get { return this.GetInt("GetFromTotal"); } set { this.SetValue("GetFromTotal", value); } }
		public bool ReverseSign { get { return this.GetBool("ReverseSign"); } set { this.SetValue("ReverseSign", value); } }

		public string LastError
		{
			get { return this.GetString("LastError"); }
		}

		public bool SelectsAccounts
		{
			get { return this.StartGeneralLedgerAccountCode != "" || this.EndGeneralLedgerAccountCode != "" || this.GeneralLedgerAccountType != 0; }
		}

		/// <summary>
		/// Checks the line, keeps the reason in its LastError column ("" when valid) and throws it.
		/// </summary>
		public void CheckValidAndSetLastError()
		{
			string error = "";
			if (this.Description.Trim() == "")
			{
				error = "A description must be entered";
			}
			else if (this.AddToTotal < 0 || this.AddToTotal > 9 || this.GetFromTotal < 0 || this.GetFromTotal > 9)
			{
				error = "Totals are numbered 1 to 9 (0: none)";
			}
			else if (this.GetFromTotal != 0 && this.SelectsAccounts)
			{
				error = "A line shows either a total or accounts, not both";
			}
			else if (this.GetFromTotal != 0 && this.GetFromTotal == this.AddToTotal)
			{
				error = "A line cannot add to the total it shows";
			}
			else if (this.StartGeneralLedgerAccountCode != "" && this.EndGeneralLedgerAccountCode != ""
				&& string.Compare(this.StartGeneralLedgerAccountCode, this.EndGeneralLedgerAccountCode, StringComparison.OrdinalIgnoreCase) > 0)
			{
				error = "The start account code is after the end account code";
			}
			this.SetValue("LastError", error);
			if (error != "")
			{
				throw new Exception(error);
			}
		}
	}
}
