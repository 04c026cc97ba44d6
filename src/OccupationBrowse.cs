/*
 * Lists Occupation records filtered by an active switch, a code prefix and keywords, and either
 * returns the highlighted row to a look-up or lets the user add, edit and delete. Each search
 * rebuilds the SQL from the filter boxes and replaces DataTable, which the grid shows. Add and
 * edit open OccupationEdit with a data set. Their accept callbacks re-read the saved record by Oid
 * and copy it into the matching grid row, so the grid reflects the database without a full reload.
 * Delete removes the record in the database, then drops the row from the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Finds Occupation records by code, keywords and active state; in a look-up it hands the chosen
	/// record back, otherwise it adds, edits and deletes them.
	/// </summary>
	public class OccupationBrowse : BaseBrowseForm
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Rows the grid shows; it is null until the first search or add, which the callbacks check
		/// for.
		/// </summary>
		private DataTable DataTable;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Public so a look-up can preset the filters before showing the browse.
		/// </summary>
		public UpperCaseEdit upperCaseEdit_Code;
		public UpperCaseEdit upperCaseEdit_Keywords;
		public SwitchEdit switchEdit_Active;

		public OccupationBrowse()
		{
			this.InitializeComponent();
		}

		private string GetBaseSelectSql()
		{
			return "SELECT Occupation.* FROM Occupation ";
		}

		private void LoadDataSetAndAssignToGrid()
		{
			// Always true for a stored row, so every optional filter can simply append " AND ...".
			string where = " WHERE Occupation.Oid IS NOT NULL ";
			if (this.switchEdit_Active.Checked)
			{
				where += " AND Occupation.Active = 1";
			}
			if (!string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
			{
				where += " AND Occupation.Code LIKE '" + HelperString.SqlSafe(this.upperCaseEdit_Code.Text) + "%'";
			}
			string keywords = this.upperCaseEdit_Keywords.Text;
			// Each field of the keywords must appear somewhere in code, a space and description;
			// for example, "RED CAR" adds LIKE '%RED%' and LIKE '%CAR%', and both must hold.
			for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
			{
				where += " AND COALESCE(Occupation.Code, '') + ' ' + COALESCE(Occupation.Description, '') LIKE '%" + HelperString.SqlSafe(HelperString.Field(keywords, i, ' ')) + "%'";
			}
			CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
			// Replaces the whole table, so rows added by callbacks since the last search are
			// rebuilt from the database.
			this.DataTable = cs.GetDataTableFromSql(this.GetBaseSelectSql() + where + " ORDER BY Occupation.Code");
			this.dataGridViewBase1.DataSource = this.DataTable;
			this.StatusStripText = "Count " + this.DataTable.Rows.Count;
		}

		public override bool HandleAccept()
		{
			// In a look-up, accept wraps the highlighted grid row and passes it back; an error
			// keeps the window open by returning false.
			if (this.InLookup)
			{
				try
				{
					if (this.AcceptHandler != null)
					{
						this.AcceptHandler(new OccupationDR(DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1)));
					}
				}
				catch (Exception e)
				{
					this.StatusStripText = e.Message;
					return false;
				}
				return true;
			}
			// Outside a look-up, accept opens the highlighted record for editing and returns
			// false.
			this.HandleEdit();
			return false;
		}

		public override void HandleClear()
		{
			// Resets every filter to its starting state and runs the search again.
			this.switchEdit_Active.Checked = true;
			this.upperCaseEdit_Code.Text = "";
			this.upperCaseEdit_Keywords.Text = "";
			this.HandleSearch();
		}

		public override void HandleSearch()
		{
			this.LoadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();
		}

		/// <summary>
		/// Refreshes the grid row from the database after an add or edit and shows it.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataTable table = cs.GetDataTableFromSql(this.GetBaseSelectSql() + " WHERE Occupation.Oid = @p0", oid);
			if (table.Rows.Count == 1)
			{
				VeldazoDR.CopyFromOneRowToAnotherRow(table.Rows[0], browseRow);
			}
			DataGridViewBase.SetRowVisibleInDataGridView(this.dataGridViewBase1, browseRow);
		}

		private void AddCompleteCallback(object callbackObject)
		{
			try
			{
				DataSet dataSet = callbackObject as DataSet;
				if (this.IsDisposed || dataSet == null)
				{
					return;
				}
				// An add before any search has no table yet, so an empty one with the Occupation
				// columns is built and bound.
				if (this.DataTable == null)
				{
					this.DataTable = new DataTable();
					VeldazoDR.AddColumnsToTable(this.DataTable, OccupationDR.DBColumnDefinitions);
					this.dataGridViewBase1.DataSource = this.DataTable;
				}
				DataRow browseRow = this.DataTable.NewRow();
				// The row joins the table before it is filled, so SetRowVisibleInDataGridView can
				// find it in the grid.
				this.DataTable.Rows.Add(browseRow);
				int oid = new OccupationDR(dataSet.Tables["Occupation"].Rows[0]).Oid;
				// The Oid is set first, so the row still carries its identity if the re-read finds
				// nothing.
				browseRow["Oid"] = oid;
				this.UpdateRowFromSelectQuery(oid, browseRow);
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
		}

		private void EditCompleteCallback(object callbackObject)
		{
			try
			{
				DataSet dataSet = callbackObject as DataSet;
				// With no table there is no grid row to refresh.
				if (this.IsDisposed || dataSet == null || this.DataTable == null)
				{
					return;
				}
				int oid = new OccupationDR(dataSet.Tables["Occupation"].Rows[0]).Oid;
				// Only the first row with the saved Oid is refreshed.
				foreach (DataRow browseRow in this.DataTable.Rows)
				{
					if (new OccupationDR(browseRow).Oid == oid)
					{
						this.UpdateRowFromSelectQuery(oid, browseRow);
						break;
					}
				}
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
		}

		public override void HandleAdd()
		{
			try
			{
				// The table name "Occupation" is what both callbacks use to find the saved row in
				// the returned data set.
				DataTable table = new DataTable("Occupation");
				VeldazoDR.AddColumnsToTable(table, OccupationDR.DBColumnDefinitions);
				DataRow row = table.NewRow();
				OccupationDR newDR = new OccupationDR(row);
				newDR.Active = true;
				newDR.Code = "NEW";
				newDR.Description = "New";
				table.Rows.Add(row);
				OccupationEdit editForm = new OccupationEdit();
				editForm.MdiParent = this.MdiParent;
				editForm.DataSet = new DataSet();
				editForm.DataSet.Tables.Add(table);
				// Only accept is handled; a cancelled add leaves the grid unchanged.
				editForm.AcceptHandler = new Callback(this.AddCompleteCallback);
				editForm.Show();
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
		}

		public override void HandleEdit()
		{
			try
			{
				DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
				if (row == null)
				{
					// Thrown so the message reaches the status strip through the catch below.
					throw new Exception("Highlighted record not found to edit");
				}
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				OccupationEdit editForm = new OccupationEdit();
				editForm.MdiParent = this.MdiParent;
				editForm.DataSet = cs.GetOccupationDataSet(new OccupationDR(row).Oid);
				editForm.AcceptHandler = new Callback(this.EditCompleteCallback);
				editForm.Show();
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
		}

		public override void HandleDelete()
		{
			try
			{
				DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
				if (row == null)
				{
					throw new Exception("Highlighted record not found to delete");
				}
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The grid row is removed only when the database delete did not throw.
				cs.DeleteOccupation(new OccupationDR(row).Oid);
				this.DataTable.Rows.Remove(row);
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
		}

		private void OccupationBrowse_Load(object sender, EventArgs e)
		{
			// Sets up the grid before the first search fills it.
			this.SetDefaultControlDetails(this.dataGridViewBase1);
			this.LoadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
			this.codeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.activeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase1.AutoGenerateColumns = false;
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.codeDataGridViewTextBoxColumn,
				this.descriptionDataGridViewTextBoxColumn,
				this.activeDataGridViewCheckBoxColumn});
			this.dataGridViewBase1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(592, 276);
			this.dataGridViewBase1.TabIndex = 0;
			this.codeDataGridViewTextBoxColumn.DataPropertyName = "Code";
			this.codeDataGridViewTextBoxColumn.HeaderText = "Code";
			this.codeDataGridViewTextBoxColumn.Name = "codeDataGridViewTextBoxColumn";
			this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
			this.descriptionDataGridViewTextBoxColumn.FillWeight = 300F;
			this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
			this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
			this.activeDataGridViewCheckBoxColumn.DataPropertyName = "Active";
			this.activeDataGridViewCheckBoxColumn.FillWeight = 50F;
			this.activeDataGridViewCheckBoxColumn.HeaderText = "Active";
			this.activeDataGridViewCheckBoxColumn.Name = "activeDataGridViewCheckBoxColumn";
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(7, 279);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(7, 299);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 2;
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(113, 279);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(214, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Keywords";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(113, 299);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
			this.upperCaseEdit_Keywords.TabIndex = 4;
			this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_Active.Checked = true;
			this.switchEdit_Active.Location = new System.Drawing.Point(337, 299);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
			this.switchEdit_Active.TabIndex = 5;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 373);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dataGridViewBase1);
			this.Name = "OccupationBrowse";
			this.Text = "Occupation Browse";
			this.Load += new System.EventHandler(this.OccupationBrowse_Load);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
