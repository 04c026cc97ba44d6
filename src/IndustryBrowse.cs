/*
 * Lists Industry records in a grid filtered by an Active switch, a code prefix and keywords, and
 * drives lookup selection, add, edit and delete from that grid. Each search builds a SQL query,
 * runs it through CommonService, binds the first result table to the grid and keeps that table in
 * the DataTable field. Add and edit open an IndustryEdit form with a callback. When that form
 * accepts, the callback re-reads the single Industry row by Oid, copies its Active, Code and
 * Description into the grid row, then scrolls to and selects that row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// IndustryBrowse
	/// Provides the browse form for the Industry Class
	/// </summary>
	public class IndustryBrowse : BaseBrowseForm
	{
		#region Private Fields...
		/// <summary>
		/// Last result table bound to the grid. It stays null until a search returns a data set,
		/// and it is the row source that the edit callback searches and delete removes from.
		/// </summary>
		private System.Data.DataTable DataTable = null;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Designer Fields...
		public SwitchEdit switchEdit_Active;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private System.Windows.Forms.Label label2;
		public UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private Veldazo.DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn;
		#endregion

		#region Constructors...
		public IndustryBrowse()
			: base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();  
		}
		#endregion

		#region Event Handlers...
		private void IndustryBrowse_Load(object sender, System.EventArgs e)
		{
			// The first search runs with the designer defaults: Active checked, with empty code
			// and keywords.
			SetDefaultControlDetails(dataGridViewBase1);
			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Full-list and single-row queries share this select, so both return the same columns for
		/// UpdateRowFromSelectQuery to copy.
		/// </summary>
		private string GetBaseSelectSql()
		{
			string sBaseSql;
			sBaseSql = "SELECT ";
			sBaseSql += " Industry.*";
			sBaseSql += " FROM Industry ";
			return sBaseSql;
		}

		private void loadDataSetAndAssignToGrid()
		{
			// The always-true OID test lets every later filter be appended with a leading AND.
			string sWhere = " WHERE Industry.OID is not null ";
			if (switchEdit_Active.Checked)
				sWhere += " AND Industry.Active = 1";
			if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
			{
				string sCode = HelperString.SqlSafe(upperCaseEdit_Code.Text);
				sWhere += " AND Industry.Code like '" + sCode + "%'";
			}
			if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				string sKeywords = upperCaseEdit_Keywords.Text;
				// Each space-separated keyword adds its own AND clause, so a row must contain
				// every keyword somewhere in Code, a space and Description. For example, keywords
				// "STEEL PIPE" add two LIKE '%...%' clauses. coalesce keeps a null Code or
				// Description from nulling the whole concatenation.
				for (int nKeyword = 0; nKeyword < HelperString.FieldCount(sKeywords, ' '); nKeyword++)
				{
					string sKeyword = HelperString.SqlSafe(HelperString.Field(sKeywords, nKeyword, ' '));
					sWhere += " AND coalesce(Industry.Code,'') +' '+ coalesce(Description,'') like '%" + sKeyword + "%' ";
				}
			}
			string sSql = GetBaseSelectSql();
			sSql += sWhere;
			sSql += " ORDER BY Industry.Code ";
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet browseDataset = commonService.GetDataSetFromSql(sSql);
			// On a null result the grid is cleared, but the DataTable field keeps the previous
			// table.
			if (browseDataset != null)
			{
				this.DataTable = browseDataset.Tables[0];
				dataGridViewBase1.DataSource = this.DataTable;
			}
			else
				dataGridViewBase1.DataSource = null;
		}

		/// <summary>
		/// Refreshes one grid row from the database by Oid, then makes that row the current,
		/// selected and visible row.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			string sBaseSql = GetBaseSelectSql();
			sBaseSql += " WHERE Industry.Oid=" + oid + " ";
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet browseDataset = commonService.GetDataSetFromSql(sBaseSql);
			// Fields are copied only when exactly one row comes back. Otherwise the browse row
			// keeps its old values but is still scrolled to.
			if ((browseDataset != null) && (browseDataset.Tables[0].Rows.Count == 1))
			{
				DataRow selectRow = browseDataset.Tables[0].Rows[0];
				IndustryDR browseVeldazoRow = new IndustryDR(browseRow);
				IndustryDR selectVeldazoRow = new IndustryDR(selectRow);
				browseVeldazoRow.Active = selectVeldazoRow.Active;
				browseVeldazoRow.Code = selectVeldazoRow.Code;
				browseVeldazoRow.Description = selectVeldazoRow.Description;
			}
			//Scroll to DataRow

			foreach (DataGridViewRow dgvr in dataGridViewBase1.Rows)
			{
				DataRowView drv = (DataRowView)dgvr.DataBoundItem;
				DataRow dr = drv.Row;
				if (dr == browseRow)
				{
					// The grid scrolls only when the row is off screen, so a visible row keeps the
					// view where it is.
					if (!dgvr.Displayed)
						dataGridViewBase1.FirstDisplayedScrollingRowIndex = dgvr.Index;

					dataGridViewBase1.CurrentCell = dgvr.Cells[0];
					dgvr.Selected = true;
					dgvr.Cells[0].Selected = true;
					break;
				}
			}
		}
		#endregion
		
		#region Overrides...
		/// <summary>
		/// In lookup mode, the highlighted row goes to AcceptHandler. This returns true even with
		/// no handler, and false if anything throws. Outside lookup mode it opens the editor and
		/// returns false.
		/// </summary>
		public override bool HandleAccept()
		{
			if (this.InLookup)
			{
				try
				{
					if (this.AcceptHandler != null)
					{
						DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
						IndustryDR industryDR = new IndustryDR(dataRow);
						AcceptHandler(industryDR);
					}
				}
				catch (Exception ex)
				{
					StatusStripText = ex.Message;
					return false;
				}
				return true;
			}
			else
				HandleEdit();
			return false;
		}

		public override void HandleClear()
		{
			// Resets the filters to the same values the designer sets, then searches again.
			switchEdit_Active.Checked = true;
			upperCaseEdit_Code.Text = "";
			upperCaseEdit_Keywords.Text = "";
			HandleSearch();
		}

		public override void HandleSearch()
		{
			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}

		/// <summary>
		/// Called by the IndustryEdit form opened from HandleAdd with its accepted data set. It
		/// appends a grid row for the new Industry.
		/// </summary>
		private void AddCompleteCallback(object callBackObject)
		{
			try
			{
				// The browse form may have been closed while the edit form was open.
				if (IsDisposed)
					return;

				DataSet transactionDataSet = callBackObject as DataSet;
				if (transactionDataSet == null)
					return;

				DataTable dataTable = dataGridViewBase1.DataSource as DataTable;
				if (dataTable == null)
				{
					dataTable = new DataTable();
					dataGridViewBase1.DataSource = dataTable;
				}
				DataRow browseRow = dataTable.NewRow();
				dataTable.Rows.Add(browseRow);
				IndustryDR veldazoDR = new IndustryDR(transactionDataSet.Tables[0].Rows[0]);

				// Only Oid is set here. UpdateRowFromSelectQuery fills the other columns from the
				// database and selects the row.
				browseRow["Oid"] = veldazoDR.Oid;
				UpdateRowFromSelectQuery(veldazoDR.Oid, browseRow);
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// HandleAdd: Step 1 in the lifecycle of creating a new Industry
		/// </summary>
		public override void HandleAdd()
		{
			try
			{
				// Builds an unsaved one-row table using the IndustryDR column definitions, with
				// Active true and placeholder Code and Description values. The edit form receives
				// this table and reports back through AddCompleteCallback.
				DataTable dataTable = new DataTable("Industry");
				VeldazoDR.AddColumnsToTable(dataTable, IndustryDR.DBColumnDefinitions);
				DataRow industryRow = dataTable.NewRow();
				IndustryDR industryDR = new IndustryDR(industryRow);
				industryDR.Active = true;
				industryDR.Code = "NEW";
				industryDR.Description = "New";
				dataTable.Rows.Add(industryRow);

				IndustryEdit industryEdit = new IndustryEdit();
				industryEdit.MdiParent = this.MdiParent;
				industryEdit.DataSet = new DataSet();
				industryEdit.DataSet.Tables.Add(dataTable);
				industryEdit.AcceptHandler = new Callback(AddCompleteCallback);
				industryEdit.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Gets the highlighted Industry, null if none
		/// </summary>
		/// <returns></returns>
		private IndustryDR GetFromCurrentRow()
		{
			// This uses the grid's current row, not its selection, and returns null at each step
			// where there is no bound row.
			DataGridViewRow dataGridViewRow = dataGridViewBase1.CurrentRow;
			if (dataGridViewRow == null)
				return null;
			DataRowView dataRowView = dataGridViewRow.DataBoundItem as DataRowView;
			if (dataRowView == null)
				return null;
			DataRow dataRow = dataRowView.Row;
			if (dataRow == null)
				return null;
			return new IndustryDR(dataRow);
		}

		/// <summary>
		/// Called by the IndustryEdit form when it accepts. The form's data set comes from the
		/// service rather than from the grid, so the matching browse row is found by Oid.
		/// </summary>
		private void EditCompleteCallback(object callbackObject)
		{
			if (IsDisposed)
				return;
			try
			{
				DataSet dataset = callbackObject as DataSet;
				if ((dataset != null) && (dataset.Tables[0].Rows.Count > 0))
				{
					DataRow veldazoRow = dataset.Tables[0].Rows[0];
					int oid = (int)veldazoRow["Oid"];
					foreach (DataRow browseRow in this.DataTable.Rows)
					{
						IndustryDR veldazoDR = new IndustryDR(browseRow);
						if (veldazoDR.Oid == oid)
						{
							UpdateRowFromSelectQuery(oid, browseRow);
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		public override void HandleEdit()
		{
			try
			{
				IndustryDR currentDR = GetFromCurrentRow();
				if (currentDR == null)
					throw new Exception("Highlighted record not found to edit");
				int oid = currentDR.Oid;
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The editor gets a data set fetched fresh by Oid, not the grid row itself.
				DataSet dataset = commonService.GetIndustryDataSet(oid);
				IndustryEdit formEdit = new IndustryEdit();
				formEdit.MdiParent = this.MdiParent;
				formEdit.DataSet = dataset;
				formEdit.AcceptHandler = new Callback(EditCompleteCallback);
				formEdit.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		public override void HandleDelete()
		{
			try
			{
				IndustryDR currentDR = GetFromCurrentRow();
				if (currentDR == null)
					throw new Exception("Highlighted record not found to delete");
				int oid = currentDR.Oid;
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The server delete runs first. The grid row is removed only if that call does not
				// throw, so a failure leaves the grid unchanged and shows the message.
				commonService.DeleteIndustry(oid);
				DataTable.Rows.Remove(currentDR.Row);
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}
		#endregion
		
		#region Designer Code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid does not auto-generate columns. Its three columns bind by DataPropertyName to
		/// Code, Description and Active, and cells are not edited by typing. The loader later
		/// replaces the bindingSource1 data source with the query's DataTable.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndustryBrowse));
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
			this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
			this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(113, 299);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
			this.upperCaseEdit_Keywords.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(113, 279);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(214, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Keywords";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit_Code
			// 
			this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(7, 299);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
			this.bindingSource1.DataSource = typeof(Veldazo.IndustryDR);
			// 
			// IndustryBrowse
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
			this.Name = "IndustryBrowse";
			this.Text = "Industry Browse";
			this.Load += new System.EventHandler(this.IndustryBrowse_Load);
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
		#endregion
	}
}
