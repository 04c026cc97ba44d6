/*
 * Browse of general ledger journals. HandleSearch builds a parameterised query from the journal
 * number, code prefix and keywords, and shows up to 500 matches newest first with their instigator
 * name and debit total. Accept either returns the highlighted row to a look-up's AcceptHandler or
 * previews the journal report, and Add opens a blank journal form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// Lists the general ledger journals by number, code and keywords (newest first); shows the one
	/// highlighted (a posted journal does not change) or hands it to the journal look-up; Add keys a
	/// new journal.
	/// </summary>
	public class GeneralLedgerJournalBrowse : BaseBrowseForm
	{
		public IntegerEdit integerEdit_Journal;
		public UpperCaseEdit upperCaseEdit_Code;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private DataGridViewBase dataGridViewBase1;
		/// <summary>
		/// The last search result, replaced by each HandleSearch.
		/// </summary>
		private DataTable DataTable;

		public GeneralLedgerJournalBrowse()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.dataGridViewBase1 = ScreenLayout.Grid(this, "dataGridViewBase1", 12, 12, 566, 250, 0);
			this.integerEdit_Journal = ScreenLayout.Field(this, new IntegerEdit(), "integerEdit_Journal", "Journal", 12, 268, 80, 1);
			this.upperCaseEdit_Code = ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_Code", "Code", 100, 268, 120, 2);
			this.upperCaseEdit_Keywords = ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_Keywords", "Keywords", 228, 268, 250, 3);
			foreach (Control control in this.Controls)
			{
				if (control != this.dataGridViewBase1 && !(control is System.Windows.Forms.Button) && !(control is StatusStrip))
				{
					control.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				}
			}
			this.dataGridViewBase1.DoubleClick += delegate { this.button_Accept.PerformClick(); };
			this.Name = "GeneralLedgerJournalBrowse";
			this.Text = "General Ledger Journals";
			this.Load += new EventHandler(this.GeneralLedgerJournalBrowse_Load);
			ScreenLayout.ButtonsToFront(this);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void GeneralLedgerJournalBrowse_Load(object sender, EventArgs e)
		{
			// Grid defaults are set before the first search fills the grid.
			this.SetDefaultControlDetails(this.dataGridViewBase1);
			this.HandleSearch();
		}

		public override void HandleSearch()
		{
			try
			{
				// Debits sums only the positive line amounts, so a journal with lines of +100 and
				// -100 shows 100. "WHERE 1 = 1" lets each filter be appended as " AND ...".
				string sql = @"SELECT TOP 500 J.Oid, J.JournalDate, J.Code, J.Description, J.Instigator, S.Code AS EnteredBy,
(SELECT SUM(CASE WHEN L.Amount > 0 THEN L.Amount ELSE 0 END) FROM GeneralLedgerJournalLine L WHERE L.GeneralLedgerJournal = J.Oid) AS Debits
FROM GeneralLedgerJournal J LEFT OUTER JOIN Staff S ON S.Oid = J.EnterByStaff WHERE 1 = 1";
				// A journal number of 0 means no filter on the number.
				if (this.integerEdit_Journal.IntValue != 0)
				{
					sql += " AND J.Oid = @p0";
				}
				if (this.upperCaseEdit_Code.Text != "")
				{
					// The code is matched as a prefix; for example, "SAL" is sent as "SAL%".
					sql += " AND J.Code LIKE @p1";
				}
				string[] keywords = this.upperCaseEdit_Keywords.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				// All values are always passed, including @p0 and @p1 when their filters are off,
				// so keyword k always maps to @p(k+2). For example, the keywords "RENT MAY" add
				// @p2 "%RENT%" and @p3 "%MAY%", and both must appear in the code and description
				// joined.
				object[] values = new object[keywords.Length + 2];
				values[0] = this.integerEdit_Journal.IntValue;
				values[1] = this.upperCaseEdit_Code.Text + "%";
				for (int i = 0; i < keywords.Length; i++)
				{
					sql += " AND COALESCE(J.Code, '') + ' ' + COALESCE(J.Description, '') LIKE @p" + (i + 2);
					values[i + 2] = "%" + keywords[i] + "%";
				}
				this.DataTable = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql + " ORDER BY J.Oid DESC", values);
				// Instigator holds a number. Its enum name goes into this added text column, and
				// the number column is hidden.
				this.DataTable.Columns.Add("InstigatorDescription", typeof(string));
				foreach (DataRow row in this.DataTable.Rows)
				{
					// A number with no enum member shows as the number itself, as enum ToString
					// gives it.
					row["InstigatorDescription"] = ((enumGeneralLedgerJournalInstigatorSelector)LedgerWork.Int(row["Instigator"])).ToString();
				}
				this.dataGridViewBase1.DataSource = this.DataTable;
				this.dataGridViewBase1.Columns["Instigator"].Visible = false;
				this.StatusStripText = "Count: " + this.DataTable.Rows.Count;
			}
			catch (Exception ex)
			{
				// Any failure, including in the query, becomes the status text and leaves the grid
				// as it was.
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleClear()
		{
			// Setting IntValue to 0 also rewrites the number box's text to "0".
			this.integerEdit_Journal.IntValue = 0;
			this.upperCaseEdit_Code.Text = "";
			this.upperCaseEdit_Keywords.Text = "";
			this.HandleSearch();
		}

		public override bool HandleAccept()
		{
			try
			{
				DataRow row = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				if (row == null)
				{
					throw new Exception("Highlight a journal first");
				}
				// In a look-up, the row goes back wrapped in GeneralLedgerJournalDR and true is
				// returned. Otherwise the report preview opens and false is returned.
				if (this.InLookup)
				{
					if (this.AcceptHandler != null)
					{
						this.AcceptHandler(new GeneralLedgerJournalDR(row));
					}
					return true;
				}
				this.HandleEdit();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			return false;
		}

		public override void HandleEdit()
		{
			try
			{
				DataRow row = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				if (row == null)
				{
					throw new Exception("Highlighted record not found to show");
				}
				// The journal is shown as a report preview, not in an edit form, so it cannot be
				// changed from here.
				GeneralLedgerJournalReport report = new GeneralLedgerJournalReport();
				report.Init(LedgerWork.Int(row["Oid"]));
				report.ShowPreview();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleAdd()
		{
			try
			{
				// A new, empty GeneralLedgerJournalEdit opens in the same MDI parent as this
				// browse.
				GeneralLedgerJournalEdit edit = new GeneralLedgerJournalEdit();
				edit.MdiParent = this.MdiParent;
				edit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}
	}
}
