/*
 * Lists CashBookBankAccount rows with their general ledger account code, filtered by Active, a
 * Code prefix and keywords. The filters are built into parameterized SQL. The grid loads with a
 * search as soon as the form opens. Clear resets the filters and searches again. In lookup mode,
 * Accept hands the highlighted row to AcceptHandler as a CashBookBankAccountDR.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Lists the cash book's bank accounts by code and keywords, for the bank account look-up to
	/// pick one.
	/// </summary>
	public class CashBookBankAccountBrowse : BaseBrowseForm
	{
		/// <summary>
		/// These filter fields are public, so a caller can preset them before the form loads and
		/// runs its first search.
		/// </summary>
		public SwitchEdit switchEdit_Active;
		public UpperCaseEdit upperCaseEdit_Code;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private DataGridViewBase dataGridViewBase1;

		public CashBookBankAccountBrowse()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Every control except the grid, buttons and status strip is anchored bottom-left, so the
		/// filters stay below the grid when the form resizes. Double-clicking the grid acts as
		/// Accept.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.dataGridViewBase1 = ScreenLayout.Grid(this, "dataGridViewBase1", 12, 12, 566, 250, 0);
			this.upperCaseEdit_Code = ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_Code", "Code", 12, 268, 120, 1);
			this.upperCaseEdit_Keywords = ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_Keywords", "Keywords", 140, 268, 250, 2);
			this.switchEdit_Active = ScreenLayout.Place(this, new SwitchEdit(), "switchEdit_Active", 400, 286, 100, 3);
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.Checked = true;
			foreach (Control control in this.Controls)
			{
				if (control != this.dataGridViewBase1 && !(control is Button) && !(control is StatusStrip))
				{
					control.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				}
			}
			this.dataGridViewBase1.DoubleClick += delegate { this.button_Accept.PerformClick(); };
			this.Name = "CashBookBankAccountBrowse";
			this.Text = "Cash Book Bank Accounts";
			this.Load += new EventHandler(this.CashBookBankAccountBrowse_Load);
			ScreenLayout.ButtonsToFront(this);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void CashBookBankAccountBrowse_Load(object sender, EventArgs e)
		{
			this.SetDefaultControlDetails(this.dataGridViewBase1);
			this.HandleSearch();
		}

		public override void HandleSearch()
		{
			try
			{
				// The left outer join keeps bank accounts that have no general ledger account,
				// which show a null code. WHERE 1 = 1 lets each filter simply append an AND.
				string sql = @"SELECT B.Oid, B.Code, B.Description, G.Code AS GeneralLedgerAccount, B.LastStatementNo, B.Active
FROM CashBookBankAccount B LEFT OUTER JOIN GeneralLedgerAccount G ON G.Oid = B.GeneralLedgerAccount WHERE 1 = 1";
				if (this.switchEdit_Active.Checked)
				{
					sql += " AND B.Active = 1";
				}
				if (this.upperCaseEdit_Code.Text != "")
				{
					sql += " AND B.Code LIKE @p0";
				}
				// @p0 always holds the code prefix, even when Code is empty. Take keywords "WEST
				// 02": they become @p1 = '%WEST%' and @p2 = '%02%', and both must match within
				// code plus description.
				string[] keywords = this.upperCaseEdit_Keywords.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				object[] values = new object[keywords.Length + 1];
				values[0] = this.upperCaseEdit_Code.Text + "%";
				for (int i = 0; i < keywords.Length; i++)
				{
					sql += " AND COALESCE(B.Code, '') + ' ' + COALESCE(B.Description, '') LIKE @p" + (i + 1);
					values[i + 1] = "%" + keywords[i] + "%";
				}
				DataTable table = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql + " ORDER BY B.Code", values);
				this.dataGridViewBase1.DataSource = table;
				// Oid is selected only so HandleAccept can build the DR from the row; the column
				// is hidden from view.
				this.dataGridViewBase1.Columns["Oid"].Visible = false;
				this.StatusStripText = "Count: " + table.Rows.Count;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleClear()
		{
			this.switchEdit_Active.Checked = true;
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
					throw new Exception("Highlight a bank account first");
				}
				if (this.InLookup && this.AcceptHandler != null)
				{
					this.AcceptHandler(new CashBookBankAccountDR(row));
				}
				// Outside lookup mode nothing is handed on, and the method returns false.
				return this.InLookup;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
				return false;
			}
		}
	}
}
