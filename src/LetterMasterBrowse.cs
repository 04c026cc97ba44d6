/*
 * Shows LetterMaster rows in a grid, filtered by an Active switch, a code prefix and
 * space-separated keywords, by building a SQL string and fetching a DataSet through the common
 * service. Add and Edit open a LetterMasterEdit MDI child whose accept callback comes back here;
 * the callback re-queries that one row by Oid, copies Active, Code and Description into the browse
 * row, then scrolls to and selects it. Delete calls the service and then removes the row locally.
 * In lookup mode, Accept passes the highlighted row to AcceptHandler instead of opening an edit.
 */
namespace Veldazo
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// This form lets the user navigate the browse screen for Letter Master.
	/// </summary>
	public class LetterMasterBrowse : BaseBrowseForm
	{
		/// <summary>
		/// Table from the last successful load; the edit callback searches it and delete removes
		/// rows from it, so a load must have set it before either runs.
		/// </summary>
		DataTable DataTable;
		private System.ComponentModel.IContainer components;
		public SwitchEdit switchEdit_Active;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private System.Windows.Forms.Label label2;
		public UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn;


		/// <summary>
		/// LetterMasterBrowse constructor initializes all the widgets in this form.
		/// </summary>
		public LetterMasterBrowse()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Returns only the SELECT and FROM part, ending in a space, so callers can append a WHERE
		/// clause and ORDER BY directly.
		/// </summary>
		private string GetBaseSelectSql()
		{
			string sqlString = "SELECT ";
			sqlString += " LetterMaster.*";
			sqlString += " FROM LetterMaster ";
			return sqlString;
		}

		private void loadDataSetAndAssignToGrid()
		{
			// Starts with an always-true condition so each filter below can simply append " AND
			// ..." without checking whether it is the first.
			string criteriaWhereSql = " WHERE LetterMaster.OID is not null ";

			if (this.switchEdit_Active.Checked)
			{
				criteriaWhereSql += " AND LetterMaster.Active = 1";
			}

			// Code is a prefix match: typing AB gives Code like 'AB%'; the text goes through
			// HelperString.SqlSafe before it is placed inside quotes.
			if (!string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
			{
				string safeString = HelperString.SqlSafe(this.upperCaseEdit_Code.Text);
				criteriaWhereSql += " AND LetterMaster.Code like '" + safeString + "%'";
			}

			if (!string.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text))
			{
				string keywordString = this.upperCaseEdit_Keywords.Text;
				// Each space-separated field adds its own AND, so every keyword must appear
				// somewhere in code plus description; "RENT NOTICE" yields like '%RENT%' and like
				// '%NOTICE%'. coalesce keeps a null Code or Description from making the whole
				// joined string null.
				for (int i = 0; i < HelperString.FieldCount(keywordString, ' '); i++)
				{
					string safeKeyword = HelperString.SqlSafe(HelperString.Field(keywordString, i, ' '));
					criteriaWhereSql += " AND coalesce(LetterMaster.Code,'') +' '+ coalesce(Description,'') like '%" + safeKeyword + "%' ";
				}
			}

			string sql = GetBaseSelectSql();
			sql += criteriaWhereSql;
			sql += " ORDER BY LetterMaster.Code ";
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet dataSet = service.GetDataSetFromSql(sql);

			// With no data set the grid is emptied, but the DataTable field keeps the table from
			// the previous load.
			if (dataSet != null)
			{
				this.DataTable = dataSet.Tables[0];
				this.dataGridViewBase1.DataSource = DataTable;
			}
			else
			{
				this.dataGridViewBase1.DataSource = null;
			}
		}

		/// <summary>
		/// Tries to do the accept action if the browse is running in a lookup mode.
		/// If it is not running in lookup mode, calls HandleEdit then returns false.
		/// </summary>
		/// <returns>True if browse is closed successfully</returns>
		public override bool HandleAccept()
		{
			if (InLookup)
			{
				try
				{
					if (this.AcceptHandler != null)
					{
						// Any failure here, including no highlighted row, is shown in the status
						// strip and returns false so the browse stays open.
						DataRow currentRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
						LetterMasterDR dr = new LetterMasterDR(currentRow);
						this.AcceptHandler(dr);
					}
				}
				catch (System.Exception ex)
				{
					this.StatusStripText = ex.Message;
					return false;
				}

				return true;
			}
			else
			{
				HandleEdit();
				return false;
			}
		}

		/// <summary>
		/// Handles the clear button event.
		/// </summary>
		public override void HandleClear()
		{
			// Puts the filters back to their designer defaults (Active checked, both texts empty)
			// and reloads, so Clear always runs a fresh query.
			this.switchEdit_Active.Checked = true;
			this.upperCaseEdit_Code.Text = "";
			this.upperCaseEdit_Keywords.Text = "";
			HandleSearch();
		}

		/// <summary>
		/// Handles the search button event.
		/// </summary>
		public override void HandleSearch()
		{
			loadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();
		}

		/// <summary>
		/// Copies the three shown columns only when exactly one row matches the Oid; with zero or
		/// several matches the browse row is left as is but is still located and selected below.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			string sqlString = GetBaseSelectSql();
			sqlString += " WHERE LetterMaster.Oid=" + oid + " ";
			Veldazo.CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet dataSet = service.GetDataSetFromSql(sqlString);
			if (dataSet != null && dataSet.Tables[0].Rows.Count == 1)
			{
				DataRow refreshedRow = dataSet.Tables[0].Rows[0];
				LetterMasterDR dr = new LetterMasterDR(browseRow);
				LetterMasterDR newDr = new LetterMasterDR(refreshedRow);
				dr.Active = newDr.Active;
				dr.Code = newDr.Code;
				dr.Description = newDr.Description;
			}
			// Go to the row on the browse
			foreach (DataGridViewRow gridRow in this.dataGridViewBase1.Rows)
			{
				// Grid rows are matched to the DataRow by reference, so browseRow must be a row of
				// the table currently bound to the grid.
				DataRowView dataRowView = (DataRowView)gridRow.DataBoundItem;
				if (dataRowView.Row == browseRow)
				{
					if (!gridRow.Displayed)
					{
						// Scrolling first brings a row that is off screen into view before it
						// becomes the current cell.
						this.dataGridViewBase1.FirstDisplayedScrollingRowIndex = gridRow.Index;
					}
					this.dataGridViewBase1.CurrentCell = gridRow.Cells[0];
					gridRow.Selected = true;
					gridRow.Cells[0].Selected = true;
					break;
				}
			}
		}

		/// <summary>
		/// Called by the edit form after an add. The IsDisposed check covers the browse being
		/// closed while the edit form was still open.
		/// </summary>
		private void AddCompleteCallback(object callBackObject)
		{
			try
			{
				if (this.IsDisposed)
				{
					return;
				}

				DataSet ds = callBackObject as DataSet;
				if (ds == null)
				{
					return;
				}

				DataTable browseTable = this.dataGridViewBase1.DataSource as DataTable;
				if (browseTable == null)
				{
					browseTable = new DataTable();
					this.dataGridViewBase1.DataSource = browseTable;
				}

				DataRow newDataRow = browseTable.NewRow();
				// The row is added before it is filled so that it is among the grid rows the
				// refresh searches when selecting it.
				browseTable.Rows.Add(newDataRow);
				LetterMasterDR dr = new LetterMasterDR(ds.Tables[0].Rows[0]);
				// Only Oid comes from the returned set; the other columns are read back from the
				// database by the refresh.
				newDataRow["Oid"] = dr.Oid;
				UpdateRowFromSelectQuery(dr.Oid, newDataRow);
			}
			catch (System.Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Get a new record from the user for this table.
		/// </summary>
		public override void HandleAdd()
		{
			try
			{
				// Create an empty data set conforming to matching schema
				DataTable letterTable = new DataTable("LetterMaster");
				// Builds a LetterMaster table holding one default row (Active, code NEW,
				// description New) and an empty LetterMasterDoc table with an extra CompanyCode
				// column ahead of its own columns.
				VeldazoDR.AddColumnsToTable(letterTable, LetterMasterDR.DBColumnDefinitions);
				DataRow letterRow = letterTable.NewRow();
				LetterMasterDR dr = new LetterMasterDR(letterRow);
				dr.Active = true;
				dr.Code = "NEW";
				dr.Description = "New";

				letterTable.Rows.Add(letterRow);

				DataTable letterMasterDocTable = new DataTable("LetterMasterDoc");
				letterMasterDocTable.Columns.Add(new DataColumn("CompanyCode", typeof(string)));
				VeldazoDR.AddColumnsToTable(letterMasterDocTable, LetterMasterDocDR.DBColumnDefinitions);

				// Open the edit form as our own MDI child.
				LetterMasterEdit form = new LetterMasterEdit();
				form.MdiParent = this.MdiParent;

				form.DataSet = new DataSet();
				form.DataSet.Tables.Add(letterTable);
				form.DataSet.Tables.Add(letterMasterDocTable);
				form.AcceptHandler = new Callback(this.AddCompleteCallback);

				// Shown without waiting; the saved result arrives later through
				// AddCompleteCallback.
				form.Show();
			}
			catch (System.Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Returns null rather than throwing at each step where no current row, bound item or
		/// DataRow exists.
		/// </summary>
		private LetterMasterDR GetFromCurrentRow()
		{
			DataGridViewRow dataGridViewRow = dataGridViewBase1.CurrentRow;
			if (dataGridViewRow == null)
			{
				return null;
			}
			DataRowView dataRowView = dataGridViewRow.DataBoundItem as DataRowView;
			if (dataRowView == null)
			{
				return null;
			}
			DataRow currentRow = dataRowView.Row;
			if (currentRow == null)
			{
				return null;
			}
			return new LetterMasterDR(currentRow);
		}

		private void EditCompleteCallback(object callbackObject)
		{
			if (this.IsDisposed)
			{
				return;
			}
			try
			{
				// Refresh the matching browse row from the returned data set
				DataSet ds = callbackObject as DataSet;
				// The cast below needs Oid stored as an int. If no loaded row has that Oid, for
				// example when it was filtered out, nothing is refreshed.
				if (ds != null && ds.Tables[0].Rows.Count > 0)
				{
					int oid = (int)ds.Tables[0].Rows[0]["Oid"];
					foreach (DataRow browseRow in this.DataTable.Rows)
					{
						LetterMasterDR dr = new LetterMasterDR(browseRow);
						if (dr.Oid == oid)
						{
							UpdateRowFromSelectQuery(oid, browseRow);
							break;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Edit the current record in the browser
		/// </summary>
		public override void HandleEdit()
		{
			try
			{
				LetterMasterDR dr = GetFromCurrentRow();
				if (dr == null)
				{
					// Throwing sends this message to the status strip through the catch below.
					throw new System.Exception("Highlighted record not found to edit");
				}
				int oid = dr.Oid;
				Veldazo.CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

				// The edit form gets a fresh data set from the service, not the grid row, so it
				// sees the stored values.
				DataSet ds = service.GetLetterMasterDataSet(oid);

				LetterMasterEdit form = new LetterMasterEdit();
				form.MdiParent = this.MdiParent;
				form.DataSet = ds;
				form.AcceptHandler = new Callback(this.EditCompleteCallback);
				form.Show();
			}
			catch (System.Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Handles the delete button click event.
		/// </summary>
		public override void HandleDelete()
		{
			try
			{
				LetterMasterDR dr = GetFromCurrentRow();
				if (dr == null)
				{
					throw new System.Exception("Highlighted record not found to delete");
				}
				int oid = dr.Oid;
				Veldazo.CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

				// The service delete runs first; if it throws, the local row is kept and the
				// message shown.
				service.DeleteLetterMaster(oid);

				this.DataTable.Rows.Remove(dr.Row);
			}
			catch (System.Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void LetterMasterBrowse_Load(object sender, EventArgs e)
		{
			// I want to set my column widths before loading the data since
			// that takes so much longer.
			SetDefaultControlDetails(dataGridViewBase1);

			// Loading the rows after the grid setup call means the column setup happens before the
			// data arrives.
			this.loadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components holds the binding source created in InitializeComponent.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LetterMasterBrowse));
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
			this.codeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.activeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Search
			// 
			this.button_Search.BackColor = System.Drawing.Color.White;
			this.button_Search.ForeColor = System.Drawing.Color.Black;
			this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
			this.button_Search.UseVisualStyleBackColor = false;
			// 
			// button_Clear
			// 
			this.button_Clear.BackColor = System.Drawing.Color.White;
			this.button_Clear.ForeColor = System.Drawing.Color.Black;
			this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
			this.button_Clear.UseVisualStyleBackColor = false;
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.switchEdit_Active.Checked = true;
			this.switchEdit_Active.Location = new System.Drawing.Point(337, 299);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
			this.switchEdit_Active.TabIndex = 5;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// upperCaseEdit_Keywords
			// 
			this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(113, 299);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
			this.upperCaseEdit_Keywords.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.label2.Location = new System.Drawing.Point(113, 279);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(214, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Keywords";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit_Code
			// 
			this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(7, 299);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.label1.Location = new System.Drawing.Point(7, 279);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dataGridViewBase1
			// 
			this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase1.AutoGenerateColumns = false;
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codeDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.activeDataGridViewCheckBoxColumn});
			this.dataGridViewBase1.DataSource = this.bindingSource1;
			this.dataGridViewBase1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(592, 276);
			this.dataGridViewBase1.TabIndex = 0;
			// 
			// codeDataGridViewTextBoxColumn
			// 
			this.codeDataGridViewTextBoxColumn.DataPropertyName = "Code";
			this.codeDataGridViewTextBoxColumn.HeaderText = "Code";
			this.codeDataGridViewTextBoxColumn.Name = "codeDataGridViewTextBoxColumn";
			// 
			// descriptionDataGridViewTextBoxColumn
			// 
			this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
			this.descriptionDataGridViewTextBoxColumn.FillWeight = 300F;
			this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
			this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
			// 
			// activeDataGridViewCheckBoxColumn
			// 
			this.activeDataGridViewCheckBoxColumn.DataPropertyName = "Active";
			this.activeDataGridViewCheckBoxColumn.FillWeight = 50F;
			this.activeDataGridViewCheckBoxColumn.HeaderText = "Active";
			this.activeDataGridViewCheckBoxColumn.Name = "activeDataGridViewCheckBoxColumn";
			this.activeDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.LetterMasterDR);
			// 
			// LetterMasterBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 373);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dataGridViewBase1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "LetterMasterBrowse";
			this.Text = "Letter Master Browse";
			this.Load += new System.EventHandler(this.LetterMasterBrowse_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Search, 0);
			this.Controls.SetChildIndex(this.button_Clear, 0);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
