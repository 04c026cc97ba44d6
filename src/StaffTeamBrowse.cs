/*
 * Browses StaffTeam rows in a grid, filtered by an Active switch, a code prefix and
 * space-separated keywords. When opened as a lookup, accept hands the highlighted row back to the
 * caller; otherwise it opens StaffTeamEdit. Each search builds a SQL string, loads the result
 * through the common service and binds its first table to the grid. Add and edit open the edit
 * form without blocking and pass it a callback. When the form is accepted, the callback re-reads
 * that one row by Oid and copies its values into the grid, appending a new row for adds. Delete
 * calls the service and then removes the row locally.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using Veldazo;
using System.Data.SqlClient;

namespace Veldazo
{
	/// <summary>
	/// Summary description for StaffTeamBrowse.
	/// </summary>
	public class StaffTeamBrowse : BaseBrowseForm
	{
		private System.ComponentModel.IContainer components;
		public SwitchEdit switchEdit_Active;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private System.Windows.Forms.Label label2;
		public UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Code;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
		/// <summary>
		/// Holds the first table of the last search that returned a data set; EditCompleteCallback
		/// and HandleDelete search and change this table.
		/// </summary>
		private System.Data.DataTable DataTable;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaffTeamBrowse));
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
			this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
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
			this.switchEdit_Active.Location = new System.Drawing.Point(342, 294);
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
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(118, 294);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
			this.upperCaseEdit_Keywords.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(118, 274);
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
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 294);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(12, 274);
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
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.Description,
            this.Active});
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(592, 276);
			this.dataGridViewBase1.TabIndex = 0;
			// 
			// Code
			// 
			this.Code.DataPropertyName = "Code";
			this.Code.HeaderText = "Code";
			this.Code.Name = "Code";
			// 
			// Description
			// 
			this.Description.DataPropertyName = "Description";
			this.Description.FillWeight = 300F;
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			// 
			// Active
			// 
			this.Active.DataPropertyName = "Active";
			this.Active.HeaderText = "Active";
			this.Active.Name = "Active";
			this.Active.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// StaffTeamBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 373);
			this.Controls.Add(this.dataGridViewBase1);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Name = "StaffTeamBrowse";
			this.Text = "StaffTeam Browse";
			this.Load += new System.EventHandler(this.StaffTeamBrowse_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Search, 0);
			this.Controls.SetChildIndex(this.button_Clear, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public StaffTeamBrowse()
		{
			InitializeComponent();
		}


		/// <summary>
		/// The full search and the single-row refresh both build on this, so they select the same
		/// StaffTeam columns.
		/// </summary>
		private string GetBaseSelectSql()
		{
			string sql;

			sql = "SELECT ";
			sql += " StaffTeam.* ";
			sql += " FROM StaffTeam ";

			return sql;
		}


		private void loadDataSetAndAssignToGrid()
		{
			string sql;
			string whereClause;
			string keywords;
			CommonService commonService;
			DataSet ds;
			int i;

			// Construct where clause

			whereClause = " WHERE StaffTeam.OID is not null ";
	
			// Because the base condition on OID always holds, every filter can be appended with a
			// leading AND, whichever filters are set.
			if (this.switchEdit_Active.Checked == true)
			{
				whereClause= whereClause + " AND StaffTeam.Active = 1";
			}
			// Code is matched as a prefix: typing AB adds StaffTeam.Code like 'AB%'.
			if (!string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
			{
				string eCode;
				eCode = HelperString.SqlSafe(this.upperCaseEdit_Code.Text);
				whereClause = whereClause + " AND StaffTeam.Code like '" + eCode + "%'";
			}
			if (!(this.upperCaseEdit_Keywords.Text == null || this.upperCaseEdit_Keywords.Text == ""))
			{
				string keyword; 
				keywords = this.upperCaseEdit_Keywords.Text;
				// Each space-separated keyword adds its own AND clause against code and
				// description joined by a space, so every keyword must match somewhere. For
				// example, RED TEAM gives one LIKE '%RED%' clause and one LIKE '%TEAM%' clause.
				// The coalesce calls stop a null Code or Description from making the whole
				// concatenation null.
				for (i=0; i < HelperString.FieldCount(keywords, ' '); i++)
				{
					keyword = HelperString.SqlSafe(HelperString.Field(keywords, i, ' '));
					whereClause = whereClause + " AND coalesce(StaffTeam.Code,'') +' '+ coalesce(StaffTeam.Description,'') like '%" + keyword + "%' ";
				}
			}

			// Construct Sql

			sql = GetBaseSelectSql();
			sql += whereClause;
			sql += " ORDER BY StaffTeam.Code ";

			commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			ds = commonService.GetDataSetFromSql(sql); //GET THE DATASET HERE

			// If the service returns no data set, the grid is unbound but DataTable keeps its
			// earlier table.
			if (ds != null)
			{
				DataTable = ds.Tables[0];

				dataGridViewBase1.DataSource = this.DataTable;
			}
			else
			{
				dataGridViewBase1.DataSource = null;
			}
		}



		/// <summary>
		/// Handles the Accept button being pressed.
		/// Ie. assigns _instance var from selected row in grid.
		/// </summary>
		public override bool HandleAccept()
		{
			// In lookup mode the highlighted row is wrapped as a StaffTeamDR and passed to
			// AcceptHandler, and the method returns true. Otherwise the row is opened for editing
			// and the method returns false.
			if (InLookup == true)
			{
				try
				{
					if (this.AcceptHandler != null)
					{
						DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
						StaffTeamDR dr = new StaffTeamDR(row);
						this.AcceptHandler(dr); // Did not use this.Visible = false in this line of code due to ContinuousForm invoking Accept after Exit
					}
				}
				catch (Exception ex)
				{
					// Any failure in lookup mode is shown on the status strip and returns false.
					this.StatusStripText = ex.Message;
					return false;
				}

				return true;
			}
			else
			{
				this.HandleEdit();
				return false;
			}
		}



		/// <summary>
		/// Handles clicking the Clear button
		/// </summary>
		public override void HandleClear()
		{
			// Clear puts the filters back to their designer defaults, with Active checked and both
			// text boxes empty, then searches again.
			this.switchEdit_Active.Checked = true;
			this.upperCaseEdit_Code.Text = "";
			this.upperCaseEdit_Keywords.Text = "";
			this.HandleSearch();
		}



		/// <summary>
		/// Handles clicking the Search button
		/// </summary>
		public override void HandleSearch()
		{
			this.loadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();
		}



		/// <summary>
		/// Copies the current Active, Code and Description for one Oid into browseRow. If the query
		/// finds no row, or more than one, browseRow is left as it was. In every case the row is
		/// then scrolled into view and selected.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			// Updates a single row in grid in browse screen after an edit

			string sql = GetBaseSelectSql();
			sql += " WHERE StaffTeam.Oid=" + oid + " ";

			CommonService commonService;
			DataSet ds;
			DataRow dr;

			commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			ds = commonService.GetDataSetFromSql(sql);
			if (ds != null) {
				if (ds.Tables[0].Rows.Count == 1)
				{
					dr = ds.Tables[0].Rows[0];
					StaffTeamDR myDR = new StaffTeamDR(browseRow);
					StaffTeamDR sourceDR = new StaffTeamDR(dr);
					myDR.Active = sourceDR.Active;
					myDR.Code = sourceDR.Code;
					myDR.Description = sourceDR.Description;
				}
			}

			// Scroll browseRow to visible and highlight it

			foreach (DataGridViewRow row in this.dataGridViewBase1.Rows )
			{
				DataRowView dataBoundItem = (DataRowView)row.DataBoundItem;
				DataView dataView = dataBoundItem.DataView;
				DataRow rowInBrowse = dataBoundItem.Row;

				// Rows are matched by reference, so browseRow must belong to the table the grid is
				// bound to.
				if (rowInBrowse == browseRow)
				{
					// The grid scrolls only when the row is off-screen, so a visible row does not
					// move the view.
					if (!row.Displayed)
					{
						dataGridViewBase1.FirstDisplayedScrollingRowIndex = row.Index;
					}
	
					// Setting CurrentCell moves the grid's current row, which GetFromCurrentRow
					// reads for later edits and deletes.
					dataGridViewBase1.CurrentCell = row.Cells[0];
					row.Selected = true;
					row.Cells[0].Selected = true;
					break;
				}
			}
		}



		/// <summary>
		/// Handles the completion of edit Form when ok is accepted
		/// </summary>
		private void AddCompleteCallback(object callBackObject)
		{
			// The edit form does not block this window and can be accepted after the browser has
			// closed, so the callback does nothing once disposed.
			if (this.IsDisposed == true)
			{
				return;
			}

			try
			{
				DataSet completeDataSet = callBackObject as DataSet;

				if (completeDataSet != null)
				{
					DataTable dataTable = dataGridViewBase1.DataSource as DataTable;
					if (dataTable == null)
					{
						dataTable = new DataTable();
						dataGridViewBase1.DataSource = dataTable;
					}

					DataRow newDataRow = dataTable.NewRow();
					// The row is added first with only Oid filled in; UpdateRowFromSelectQuery
					// then fills in the rest from the database.
					dataTable.Rows.Add(newDataRow);

					StaffTeamDR existingStaffTeangDR = new StaffTeamDR(completeDataSet.Tables[0].Rows[0]);

					newDataRow["Oid"] = existingStaffTeangDR.Oid;

					UpdateRowFromSelectQuery(existingStaffTeangDR.Oid, newDataRow);
				}
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}



		/// <summary>
		/// Handles adding a StaffTeam
		/// </summary>
		public override void HandleAdd()
		{
			try
			{
				DataSet ds = StaffTeamDR.ConstructDataSet();

				StaffTeamDR dr = new StaffTeamDR(ds);
				// The new record is stamped with the entering user's Oid and the current time
				// before the edit form receives it.
				dr.EnteredByUser = ClientApplicationManager.Instance.UserOid;
				dr.EnteredDateTime = System.DateTime.Now;

				StaffTeamEdit frm = new StaffTeamEdit();
				frm.MdiParent = this.MdiParent;
				frm.DataSet = ds;
				frm.AcceptHandler = new Callback(this.AddCompleteCallback);
				frm.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}


		/// <summary>
		/// Gets the StaffTeamDR for the current highlighted row in the browser.
		/// Returns null if no row highlighted
		/// </summary>
		private StaffTeamDR GetFromCurrentRow()
		{
			// Returns null in three cases: there is no current row, the row is not bound to a
			// DataRowView, or the view has no DataRow.
			DataGridViewRow row = this.dataGridViewBase1.CurrentRow;
			if (row == null)
			{
				return null;
			}

			DataRowView dataRowView = row.DataBoundItem as DataRowView;
			if (dataRowView == null)
			{
				return null;
			}

			DataRow dataRow = dataRowView.Row;
			if (dataRow == null)
			{
				return null;
			}

			return new StaffTeamDR(dataRow);
		}



		/// <summary>
		/// Handles the completion of the Staff Team Edit Form
		/// </summary>
		private void EditCompleteCallback(object callbackObject)
		{
			if (this.IsDisposed == true)
			{
				return;
			}
			try
			{
				DataSet completeDataSet = callbackObject as DataSet;
				if (completeDataSet != null)
				{
					// Only the first row's Oid is used. If that Oid is not in the loaded table,
					// for example because the current filters excluded it, no grid row is
					// refreshed.
					if (completeDataSet.Tables[0].Rows.Count > 0)
					{
						int oid = (int)completeDataSet.Tables[0].Rows[0]["Oid"];

						foreach (DataRow dataRow in this.DataTable.Rows)
						{
							StaffTeamDR staffTeamDR = new StaffTeamDR(dataRow);
							if (staffTeamDR.Oid == oid)
							{
								// Update this row with completeDataSet value
								UpdateRowFromSelectQuery(oid, dataRow);
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}



		/// <summary>
		/// Handles clicking the Edit button
		/// </summary>
		public override void HandleEdit()
		{
			try
			{
				StaffTeamDR staffTeamRow = this.GetFromCurrentRow();

				if (staffTeamRow == null)
				{
					// Throwing sends a missing selection to the same status-strip message that
					// service errors use.
					throw new Exception("Highlighted record not found to edit");
				}

				int oid = staffTeamRow.Oid;

				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet ds = commonService.GetStaffTeamDataSet(true, oid); // Get the records for the combobox lookupTables

				// Form to display item
				StaffTeamEdit frm = new StaffTeamEdit();
				frm.MdiParent = this.MdiParent;
				frm.DataSet = ds;
				frm.AcceptHandler = new Callback(this.EditCompleteCallback);
				frm.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}



		/// <summary>
		/// Handles clicking the Delete button
		/// </summary>
		public override void HandleDelete()
		{
			try
			{
				StaffTeamDR staffTeamRow = this.GetFromCurrentRow();

				if (staffTeamRow == null)
				{
					throw new Exception("Highlighted record not found to delete");
				}

                int oid = staffTeamRow.Oid;
				
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				commonService.DeleteStaffTeam(oid);
				// The local row is removed only after DeleteStaffTeam returns, so a failed delete
				// leaves the grid unchanged.
				this.DataTable.Rows.Remove(staffTeamRow.Row);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void StaffTeamBrowse_Load(object sender, EventArgs e)
		{
			// On load the grid defaults are applied first, then the first search runs with the
			// designer's filter values.
			SetDefaultControlDetails(this.dataGridViewBase1);
		
			loadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();		
		}


	}
}
