/*
 * Searches stock items and acts on the highlighted one. A search builds one parameterised query
 * from the filter fields and binds the returned table to the grid; the branch is always the first
 * parameter. After an edit window saves, the same base query, without a row limit, re-reads the
 * one item so its grid row is refreshed in place or appended. Edit, Add, Delete, summary and the
 * look-up Accept all start from the highlighted row. Each of them, and the search, reports a
 * failure in the status strip instead of raising it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Lists stock items by code prefix, keywords (all in the code, alternate code or
	/// description) and supplier's code, with the on hand at the branch chosen (the user's at
	/// the start). In a look-up, Accept hands back the highlighted item as a StockDR, or, to a
	/// stock branch look-up, its record at that branch as a StockBranchDR. Otherwise Accept
	/// edits the item; Add makes a new one, Delete deletes it.
	/// </summary>
	public class StockBrowse : BaseBrowseForm
	{
		public UpperCaseEdit upperCaseEdit_Code;
		public UpperCaseEdit upperCaseEdit_Keywords;
		public UpperCaseEdit upperCaseEdit_SupplierCode;
		public BranchLookUp branchLookUp_Branch;
		private DataGridViewBase dataGridViewBase1;

		/// <summary>
		/// A search returns at most this many rows. When the count equals it, the status strip says
		/// only the first rows are shown.
		/// </summary>
		private const int MaximumRows = 1000;

		public StockBrowse()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Every control except the grid, the buttons and the status strip is anchored bottom-left,
		/// so the filter fields and their labels stay under the grid when the window is resized.
		/// The grid shows only the columns added here, because AutoGenerateColumns is off.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.dataGridViewBase1 = ScreenLayout.Grid(this, "dataGridViewBase1", 12, 12, 756, 330, 0);
			this.dataGridViewBase1.AutoGenerateColumns = false;
			this.AddColumn("Code", "Code", 90);
			this.AddColumn("FullDescription", "Description", 280);
			this.AddColumn("StockGroupCode", "Group", 80);
			this.AddColumn("SellingPrice", "Selling Price", 80);
			this.AddColumn("OnHand", "On Hand", 70);
			this.AddColumn("BranchOnHand", "Branch On Hand", 80);
			this.AddColumn("AlternateCode", "Alternate Code", 90);
			this.upperCaseEdit_Code = ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_Code", "Code", 12, 348, 110, 1);
			this.upperCaseEdit_Keywords = ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_Keywords", "Keywords", 130, 348, 220, 2);
			this.upperCaseEdit_SupplierCode = ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_SupplierCode", "Supplier's Code", 358, 348, 110, 3);
			this.branchLookUp_Branch = ScreenLayout.Field(this, new BranchLookUp(), "branchLookUp_Branch", "Branch (on hand)", 476, 348, 200, 4);
			foreach (Control control in this.Controls)
			{
				if (control != this.dataGridViewBase1 && !(control is System.Windows.Forms.Button) && !(control is StatusStrip))
				{
					control.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				}
			}
			this.ClientSize = new System.Drawing.Size(780, 440);
			this.Name = "StockBrowse";
			this.Text = "Stock Browse";
			this.Load += new EventHandler(this.StockBrowse_Load);
			ScreenLayout.ButtonsToFront(this);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// DataPropertyName ties the column to a result column of the same name, such as
		/// BranchOnHand from the base query.
		/// </summary>
		private void AddColumn(string property, string header, int width)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = property;
			column.HeaderText = header;
			column.Name = "Column_" + property;
			column.Width = width;
			this.dataGridViewBase1.Columns.Add(column);
		}

		private void StockBrowse_Load(object sender, EventArgs e)
		{
			// Zero means no branch is chosen yet, so a branch set by a caller before the window
			// loads is kept.
			if (this.branchLookUp_Branch.IntValue == 0)
			{
				this.branchLookUp_Branch.IntValue = ClientApplicationManager.Instance.StaffBranchOid;
			}
			this.SetDefaultControlDetails(this.dataGridViewBase1);
		}

		/// <summary>
		/// The query of the grid: every Stock column, the group's code and the item's record at
		/// the branch chosen, for the conditions added after it.
		/// </summary>
		private string GetBaseSelectSql(int top)
		{
			// A top of 0 leaves out TOP, which the one-item refresh uses. @p0 is always the
			// branch, so every caller must pass the branch as its first value. Both joins are
			// outer, and the branch test sits in the ON clause. Items with no group or no record
			// at the branch are therefore still listed, with StockBranchOid and BranchOnHand null.
			return "SELECT " + (top > 0 ? "TOP " + top + " " : "") + "Stock.*, StockGroup.Code AS StockGroupCode,"
				+ " StockBranch.Oid AS StockBranchOid, StockBranch.OnHand AS BranchOnHand"
				+ " FROM Stock LEFT OUTER JOIN StockGroup ON StockGroup.Oid = Stock.StockGroup"
				+ " LEFT OUTER JOIN StockBranch ON StockBranch.Stock = Stock.Oid AND StockBranch.Branch = @p0";
		}

		/// <summary>
		/// Fills the grid from the filters (at most MaximumRows rows, by code).
		/// </summary>
		public void LoadDataSetAndAssignToGrid()
		{
			// The branch goes first so it is @p0. Each later placeholder takes values.Count before
			// its value is added, so numbers and positions always match. For example, code "AB"
			// and keywords "red bolt" give @p1 = "AB%", @p2 = "%red%" and @p3 = "%bolt%".
			List<object> values = new List<object>();
			values.Add(this.branchLookUp_Branch.IntValue);
			// This condition gives the query its WHERE, so each filter below can simply start with
			// AND. It also drops rows whose Oid is 0 or below.
			string sql = this.GetBaseSelectSql(MaximumRows) + " WHERE Stock.Oid > 0";
			if (!string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
			{
				sql += " AND Stock.Code LIKE @p" + values.Count;
				values.Add(this.upperCaseEdit_Code.Text + "%");
			}
			// Runs of spaces give no empty words, so blank keywords add no condition. Each word is
			// its own AND, so all must appear somewhere in the joined text.
			foreach (string word in this.upperCaseEdit_Keywords.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				// COALESCE keeps a null column from turning the whole joined text into null, which
				// would fail every LIKE.
				sql += " AND COALESCE(Stock.Code, '') + ' ' + COALESCE(Stock.AlternateCode, '') + ' ' + COALESCE(Stock.FullDescription, '') LIKE @p" + values.Count;
				values.Add("%" + word + "%");
			}
			if (!string.IsNullOrEmpty(this.upperCaseEdit_SupplierCode.Text))
			{
				// An item matches when any of its supplier codes starts with the text typed.
				sql += " AND Stock.Oid IN (SELECT PayableStock.Stock FROM PayableStock WHERE PayableStock.SupplierStockCode LIKE @p" + values.Count + ")";
				values.Add(this.upperCaseEdit_SupplierCode.Text + "%");
			}
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			// ORDER BY comes after all the conditions. With TOP, this yields the first rows in
			// code order.
			DataTable table = service.GetDataTableFromSql(sql + " ORDER BY Stock.Code", values.ToArray());
			this.dataGridViewBase1.DataSource = table;
			this.StatusStripText = "Count: " + table.Rows.Count + (table.Rows.Count == MaximumRows ? " (the first " + MaximumRows + ")" : "");
		}

		public override void HandleSearch()
		{
			try
			{
				// The grid takes focus only after a successful load. A query failure leaves the
				// old rows and shows the message.
				this.LoadDataSetAndAssignToGrid();
				this.dataGridViewBase1.Focus();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleClear()
		{
			// The branch is kept. The search that follows then lists the first items by code at
			// that branch.
			this.upperCaseEdit_Code.Text = "";
			this.upperCaseEdit_Keywords.Text = "";
			this.upperCaseEdit_SupplierCode.Text = "";
			this.HandleSearch();
		}

		private DataRow HighlightedRow
		{
			get
			{
				// The exception's message reaches the user through the status strip in each
				// caller's catch.
				DataRow row = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				if (row == null)
				{
					throw new Exception("Highlight a stock item first");
				}
				return row;
			}
		}

		public override bool HandleAccept()
		{
			// Outside a look-up, Accept opens the edit window instead and returns false.
			if (!this.InLookup)
			{
				this.HandleEdit();
				return false;
			}
			try
			{
				DataRow row = this.HighlightedRow;
				if (this.AcceptHandler != null)
				{
					// Target is the object whose method the handler is. A stock branch look-up
					// gets the branch record, and every other caller gets the item.
					if (this.AcceptHandler.Target is StockBranchLookUp)
					{
						int stockBranchOid = HelperObject.ObjectToInt(row["StockBranchOid"]);
						// A zero id is refused with a message instead of being handed on.
						if (stockBranchOid == 0)
						{
							throw new Exception("Stock item " + row["Code"] + " has no record at the branch chosen");
						}
						// The grid row holds only the id and on hand of the branch record, so the
						// whole record is read again by its id.
						DataTable stockBranch = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql("SELECT * FROM StockBranch WHERE Oid = @p0", stockBranchOid);
						this.AcceptHandler(new StockBranchDR(stockBranch.Rows[0]));
					}
					else
					{
						this.AcceptHandler(new StockDR(row));
					}
				}
				// True also when no handler is set.
				return true;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
				return false;
			}
		}

		public override void HandleEdit()
		{
			try
			{
				// The edit window gets a fresh data set from the service, not the grid row.
				// EditCompleteCallback then refreshes the row after a save.
				int oid = HelperObject.ObjectToInt(this.HighlightedRow["Oid"]);
				StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
				StockEdit form = new StockEdit();
				form.MdiParent = this.MdiParent;
				form.DataSet = service.GetStockDataSet(true, oid, false, true, true, true, false, true, true, false);
				form.AcceptHandler = this.EditCompleteCallback;
				form.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// A new item: the user needs the stock manager's role for new items; the group and
		/// discount group start as the stock manager's defaults.
		/// </summary>
		public override void HandleAdd()
		{
			// The role check throws before anything is built, so a user without the role sees only
			// its message.
			try
			{
				StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
				StockManagerDR stockManagerDR = service.GetStockManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.CreateNewStockItemSecurityRole);
				DataSet dataSet = RecordDataSet.Construct("Stock", StockDR.DBColumnDefinitions);
				StockDR stockDR = new StockDR(dataSet);
				stockDR.StockGroup = stockManagerDR.DefaultStockGroup;
				stockDR.OverrideDiscountGroup = stockManagerDR.DefaultDiscountGroup;
				// Whatever is in the Code filter becomes the new item's starting code.
				stockDR.Code = this.upperCaseEdit_Code.Text;
				StockEdit form = new StockEdit();
				form.MdiParent = this.MdiParent;
				form.DataSet = dataSet;
				form.AcceptHandler = this.EditCompleteCallback;
				form.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// The item saved shows in the grid with its new values (a new one is added to it).
		/// </summary>
		private void EditCompleteCallback(object callbackObject)
		{
			// The browse may have been closed while the edit window stayed open.
			if (this.IsDisposed)
			{
				return;
			}
			try
			{
				DataSet dataSet = callbackObject as DataSet;
				DataTable table = this.dataGridViewBase1.DataSource as DataTable;
				// Nothing is done when the callback carries no data set or the grid has never been
				// loaded.
				if (dataSet == null || table == null)
				{
					return;
				}
				int oid = new StockDR(dataSet.Tables["Stock"].Rows[0]).Oid;
				// The arguments follow the placeholders: @p0 is the branch and @p1 is the item.
				// Without TOP, the one row always comes back.
				DataTable fresh = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(this.GetBaseSelectSql(0) + " WHERE Stock.Oid = @p1", this.branchLookUp_Branch.IntValue, oid);
				// With no single matching row, the grid is left as it is.
				if (fresh.Rows.Count != 1)
				{
					return;
				}
				DataRow target = null;
				foreach (DataRow row in table.Rows)
				{
					if (HelperObject.ObjectToInt(row["Oid"]) == oid)
					{
						target = row;
						break;
					}
				}
				// An item not in the grid, such as a new one or one outside the filters, is added
				// at the end, not in code order.
				if (target == null)
				{
					target = table.NewRow();
					table.Rows.Add(target);
				}
				VeldazoDR.CopyFromOneRowToAnotherRow(fresh.Rows[0], target);
				DataGridViewBase.SetRowVisibleInDataGridView(this.dataGridViewBase1, target);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Deletes the item once the user has said yes (it needs the stock manager's role for
		/// deleting); what refers to it is pointed at the item for deleted stock.
		/// </summary>
		public override void HandleDelete()
		{
			try
			{
				DataRow row = this.HighlightedRow;
				StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
				// The role is checked before the question, so a user without it is never asked.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(service.GetStockManagerDR().DeleteStockSecurityRole);
				if (MessageBox.Show("Delete stock item " + row["Code"] + "?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}
				// The service delete runs first, so a failure leaves the row in the grid. The row
				// is then removed from its table, not marked deleted.
				service.DeleteStock(HelperObject.ObjectToInt(row["Oid"]));
				row.Table.Rows.Remove(row);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleViewSummary()
		{
			try
			{
				int oid = HelperObject.ObjectToInt(this.HighlightedRow["Oid"]);
				BaseDisplayHtmlForm display = new BaseDisplayHtmlForm();
				// The summary HTML comes from the service and shows in a modal 800 by 600 window
				// at the centre of the screen.
				display.Initialise(ClientApplicationManager.Instance.Factory.GetStockService().GetStockSummaryHtml(oid));
				display.StartPosition = FormStartPosition.CenterScreen;
				display.Size = new System.Drawing.Size(800, 600);
				display.ShowDialog();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}
	}
}
