/*
 * A Windows Forms browse screen for Company records. The user filters by the active flag, a code
 * prefix and space-separated keywords; the form builds a SQL query, runs it through the common
 * service and binds the resulting table to the grid. Accept either hands the highlighted row to a
 * lookup caller or opens it for editing. Add and edit open a CompanyEdit form whose accept
 * callback rereads the saved company by Oid, copies its displayed fields into the grid row and
 * reselects that row. Delete calls the service and then removes the row from the shared DataTable
 * field.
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
	/// Summary description for CompanyBrowse.
	/// </summary>
	public class CompanyBrowse : BaseBrowseForm
	{

		public SwitchEdit switchEdit_Active;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private System.Windows.Forms.Label label2;
		public UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private DataGridViewBase dataGridViewBase1;
		private DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn;
		private BindingSource bindingSource1;
		/// <summary>
		/// Holds the table from the most recent successful search. The edit callback scans it by
		/// Oid and delete removes rows from it.
		/// </summary>
		private DataTable DataTable;
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompanyBrowse));
			this.switchEdit_Active = new SwitchEdit();
			this.upperCaseEdit_Keywords = new UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGridViewBase1 = new DataGridViewBase();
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
			this.button_Cancel.Image = (System.Drawing.Image)resources.GetObject("button_Cancel.Image");
			// 
			// button_Accept
			// 
			this.button_Accept.Image = (System.Drawing.Image)resources.GetObject("button_Accept.Image");
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); this.switchEdit_Active.Location = new System.Drawing.Point(489, 299);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
			this.switchEdit_Active.TabIndex = 5;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// upperCaseEdit_Keywords
			// 
			this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(121, 299);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(183, 20);
			this.upperCaseEdit_Keywords.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); this.label2.Location = new System.Drawing.Point(121, 279);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(183, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Keywords";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit_Code
			// 
			this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(6, 299);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); this.label1.Location = new System.Drawing.Point(6, 279);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dataGridViewBase1
			// 
			this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right))); this.dataGridViewBase1.AutoGenerateColumns = false;
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codeDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.activeDataGridViewCheckBoxColumn});
			this.dataGridViewBase1.DataSource = this.bindingSource1;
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
			this.activeDataGridViewCheckBoxColumn.HeaderText = "Active";
			this.activeDataGridViewCheckBoxColumn.Name = "activeDataGridViewCheckBoxColumn";
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.CompanyDR);
			// 
			// CompanyBrowse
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
			this.Name = "CompanyBrowse";
			this.Text = "Company Browse";
			this.Load += new System.EventHandler(this.CompanyBrowse_Load);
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

		public CompanyBrowse()
		{
			InitializeComponent();

		}
		/// <summary>
		/// Returns an unfiltered select over every Company column. UpdateRowFromSelectQuery appends
		/// its own WHERE on Oid.
		/// </summary>
		private string GetBaseSelectSql()
		{
			string sql = "SELECT ";
			sql += " Company.* ";
			sql += " FROM Company ";

			return sql;
		}
		private void loadDataSetAndAssignToGrid()
		{
			// The always-true OID condition lets each later filter begin with AND, whichever
			// filters are set.
			string sql = " WHERE OID is not null ";
			if (switchEdit_Active.Checked)
			{
				sql += " AND Active = 1";
			}
			string criteria;
			if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
			{
				// Doubling single quotes keeps the text inside the SQL literal. For example, O'B
				// becomes O''B and is matched as a prefix with LIKE 'O''B%'.
				criteria = upperCaseEdit_Code.Text.Replace("'", "''");
				sql += " AND Code like '" + criteria + "%'";
			}
			if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				criteria = upperCaseEdit_Keywords.Text;
				// Each space-separated keyword adds its own condition, so all of them must appear
				// in code plus description. For example, "ACME LTD" adds one clause with '%ACME%'
				// and another with '%LTD%'. Coalesce stops a null column from making the whole
				// concatenation null.
				for (int i = 0; i < HelperString.FieldCount(criteria, ' '); i++)
				{
					string keyword = HelperString.Field(criteria, i, ' ').Replace("'", "''");
					sql += " AND coalesce(Code,'') +' '+ coalesce(Description,'') like '%" + keyword + "%' ";
				}
			}
			string selectSql = "SELECT ";
			selectSql += " * FROM Company ";
			selectSql += sql;
			selectSql += " ORDER BY Code ";

			// Now make the database call and assign the result to the grid.
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet dataSet = service.GetDataSetFromSql(selectSql);
			// On a null result the grid is unbound, while the DataTable field and the status text
			// keep their earlier values.
			if (dataSet != null)
			{
				DataTable = dataSet.Tables[0];
				dataGridViewBase1.DataSource = DataTable;
				this.StatusStripText = "Count: " + dataGridViewBase1.Rows.Count.ToString();
			}
			else
			{
				dataGridViewBase1.DataSource = null;
			}
		}
		public override bool HandleAccept()
		{
			// In lookup mode the highlighted row is wrapped and passed to AcceptHandler. The
			// method returns true unless that throws, in which case the message goes to the status
			// strip and it returns false. Outside lookup mode, accept opens the editor and returns
			// false.
			if (InLookup)
			{
				try
				{
					if (AcceptHandler != null)
					{
						DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
						CompanyDR highlightedDR = new CompanyDR(dataRow);
						AcceptHandler(highlightedDR);
					}
				}
				catch (Exception ex)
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

		public override void HandleClear()
		{
			// Clear sets the Active filter to checked, so the refreshed search shows only active
			// companies.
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
		/// Rereads one company by Oid and copies only Active, Code and Description into the given
		/// row. If the reread does not return exactly one row, the row is left unchanged but is
		/// still reselected below.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			// Reread
			string sql = GetBaseSelectSql();
			sql += " WHERE Company.Oid=" + oid + " ";

			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet ds = service.GetDataSetFromSql(sql);

			if (ds != null && ds.Tables[0].Rows.Count == 1)
			{
				DataRow dataRow = ds.Tables[0].Rows[0];
				CompanyDR browseDR = new CompanyDR(browseRow);
				CompanyDR dr = new CompanyDR(dataRow);

				browseDR.Active = dr.Active;
				browseDR.Code = dr.Code;
				browseDR.Description = dr.Description;
			}

			// select the amended row to reset highlight
			foreach (DataGridViewRow row in dataGridViewBase1.Rows)
			{
				DataRowView drv = (DataRowView) row.DataBoundItem;
				DataView view = drv.DataView;
				if (drv.Row == browseRow)
				{
					// The grid scrolls only when the row is off screen, which avoids moving a
					// visible row.
					if (!row.Displayed)
					{
						dataGridViewBase1.FirstDisplayedScrollingRowIndex = row.Index;
					}
					dataGridViewBase1.CurrentCell = row.Cells[0];
					row.Selected = true;
					row.Cells[0].Selected = true;
					break;
				}
			}
		}
		private void AddCompleteCallback(object callBackObject)
		{
			try
			{
				// The edit form is a separate MDI child and can accept after this browse has
				// closed.
				if (this.IsDisposed)
				{
					return;
				}
				DataSet ds = callBackObject as DataSet;
				if (ds == null)
				{
					return;
				}

				// If no search has bound a table yet, one is built with the Company columns plus a
				// GeneralLedgerAccountGroupString column, so the new row has somewhere to go.
				DataTable dt = dataGridViewBase1.DataSource as DataTable;
				if (dt == null)
				{
					dt = new DataTable();
					VeldazoDR.AddColumnsToTable(dt,CompanyDR.DBColumnDefinitions);
					dt.Columns.Add("GeneralLedgerAccountGroupString", typeof(string));
                    dataGridViewBase1.DataSource = dt;
				}

				// The new row takes only its Oid from the saved data set. UpdateRowFromSelectQuery
				// then fills the displayed fields from the database.
				DataRow newDr = dt.NewRow();
				dt.Rows.Add(newDr);

				CompanyDR dr = new CompanyDR(ds.Tables[0].Rows[0]);

				newDr["Oid"] = dr.Oid;

				UpdateRowFromSelectQuery(dr.Oid, newDr);
			}
			catch (Exception ex)
			{
				this.StatusStripText =ex.Message;
			}
		}

		public override void HandleAdd()
		{
			try
			{
				// Builds an in-memory data set: a Company table with one row (active, code NEW,
				// description New) followed by an empty ContactPoint table. The callbacks read the
				// company from Tables[0].
				DataSet ds = new DataSet();

				DataTable dt = new DataTable("Company");
				VeldazoDR.AddColumnsToTable(dt,CompanyDR.DBColumnDefinitions);
				CompanyDR.AddNonDBColumnsToTable(dt);
				DataRow dr = dt.NewRow();
				dt.Rows.Add(dr);
				CompanyDR newDR = new CompanyDR(dr);
				newDR.Active = true;

				newDR.Code = "NEW";
				newDR.Description = "New";

				ds.Tables.Add(dt);

				dt = new DataTable("ContactPoint");
				VeldazoDR.AddColumnsToTable(dt, ContactPointDR.DBColumnDefinitions);
				ContactPointDR.AddNonDBColumnsToTable(dt);
				ds.Tables.Add(dt);

				CompanyEdit form = new CompanyEdit();
				form.MdiParent = MdiParent;
				form.DataSet = ds;
				form.AcceptHandler = AddCompleteCallback;
				form.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		CompanyDR GetFromCurrentRow()
		{
			DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
			return new CompanyDR(dataRow);
		}
		private void EditCompleteCallback(object callbackObject)
		{
			if (this.IsDisposed)
			{
				return;
			}
			try
			{
				DataSet ds = callbackObject as DataSet;
				// Only the first returned row's Oid is used. The scan updates the first browse row
				// carrying that Oid and leaves the grid untouched if none matches.
				if (ds != null && ds.Tables[0].Rows.Count > 0)
				{
					int oid = (Int32)ds.Tables[0].Rows[0]["Oid"];
					foreach (DataRow dataRow in DataTable.Rows)
					{
						CompanyDR browseRow = new CompanyDR(dataRow);

						if (browseRow.Oid == oid)
						{
							UpdateRowFromSelectQuery(oid, dataRow);
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.StatusStripText =ex.Message;
			}
		}
		public override void HandleEdit()
		{
			try
			{ 
				CompanyDR drToEdit = GetFromCurrentRow();
				if (drToEdit == null)
				{
					throw new Exception("Highlighted record not found to edit");
				}
				int oid = drToEdit.Oid;

				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The editor receives a fresh data set from the service for this Oid. Its accept
				// callback then refreshes the matching grid row.
				DataSet ds = service.GetCompanyDataSet(true,oid);
				CompanyEdit form = new CompanyEdit();
				form.MdiParent = MdiParent;
				form.DataSet = ds;
				form.AcceptHandler = EditCompleteCallback;
				form.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleDelete()
		{
			try
			{ 
				CompanyDR drToDelete = GetFromCurrentRow();
				if (drToDelete == null)
				{
					throw new Exception("Highlighted record not found to delete");
				}
				int oid = drToDelete.Oid;
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The row leaves the grid's table only after the service call returns. If
				// DeleteCompany throws, the row stays and the message is shown.
				service.DeleteCompany(oid);
				DataTable.Rows.Remove(drToDelete.Row);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void CompanyBrowse_Load(object sender, EventArgs e)
		{
			// Grid defaults are applied before the first search fills it.
			SetDefaultControlDetails(dataGridViewBase1);
			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}
}
}
