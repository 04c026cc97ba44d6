/*
 * Lists EntityGroup records in a read-only grid, filtered by an active switch, a code prefix and
 * space-separated keywords, and either hands the highlighted row to a lookup caller or opens it
 * for editing. loadDataSetAndAssignToGrid builds the SQL from GetBaseSelectSql plus a WHERE clause
 * and keeps the first result table in the DataTable field. That field is bound to the grid, and
 * edits and deletes work against it. Add and edit open a non-modal EntityGroupEdit with a
 * callback. When that form accepts, the callback re-queries one record by Oid, copies its values
 * into the grid row and selects that row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
	// EntityGroupBrowse
	public class EntityGroupBrowse : BaseBrowseForm
	{
		/// <summary>
		/// Table from the last successful search; EditCompleteCallback and HandleDelete work on its
		/// rows, so it stays null until a search returns a data set.
		/// </summary>
		private DataTable DataTable;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityGroupBrowse));
			this.dataGridView1 = new Veldazo.DataGridViewBase();
			this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Search
			// 
			this.button_Search.BackColor = System.Drawing.Color.White;
			this.button_Search.ForeColor = System.Drawing.Color.Black;
			this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
			this.button_Search.Location = new System.Drawing.Point(143, 338);
			this.button_Search.UseVisualStyleBackColor = false;
			// 
			// button_Clear
			// 
			this.button_Clear.BackColor = System.Drawing.Color.White;
			this.button_Clear.ForeColor = System.Drawing.Color.Black;
			this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
			this.button_Clear.Location = new System.Drawing.Point(253, 338);
			this.button_Clear.UseVisualStyleBackColor = false;
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(473, 338);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(363, 338);
			// 
			// dataGridView1
			// 
			this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCode,
            this.colDescription,
            this.colActive});
			this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.Size = new System.Drawing.Size(585, 288);
			this.dataGridView1.TabIndex = 0;
			// 
			// colCode
			// 
			this.colCode.DataPropertyName = "Code";
			this.colCode.FillWeight = 50F;
			this.colCode.HeaderText = "Code";
			this.colCode.Name = "colCode";
			this.colCode.ReadOnly = true;
			// 
			// colDescription
			// 
			this.colDescription.DataPropertyName = "Description";
			this.colDescription.FillWeight = 200F;
			this.colDescription.HeaderText = "Description";
			this.colDescription.Name = "colDescription";
			this.colDescription.ReadOnly = true;
			// 
			// colActive
			// 
			this.colActive.DataPropertyName = "Active";
			this.colActive.FillWeight = 50F;
			this.colActive.HeaderText = "Active";
			this.colActive.Name = "colActive";
			this.colActive.ReadOnly = true;
			this.colActive.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colActive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_Active.Checked = true;
			this.switchEdit_Active.Location = new System.Drawing.Point(473, 311);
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
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(107, 311);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
			this.upperCaseEdit_Keywords.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(107, 291);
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
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(1, 311);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(1, 291);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// EntityGroupBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(585, 385);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dataGridView1);
			this.Name = "EntityGroupBrowse";
			this.Text = "EntityGroup Browse";
			this.Load += new System.EventHandler(this.EntityGroupBrowse_Load_1);
			this.Controls.SetChildIndex(this.button_Clear, 0);
			this.Controls.SetChildIndex(this.button_Search, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.dataGridView1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        public UpperCaseEdit upperCaseEdit_Keywords;
        public SwitchEdit switchEdit_Active;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colActive;
        private DataGridViewBase dataGridView1;
		#endregion

		#region Construtors
        public EntityGroupBrowse()
        {
            InitializeComponent();
        }
		#endregion
		#region private GetBaseSelectSql
        /// <summary>
        /// Returns only the SELECT and FROM part so each caller appends its own WHERE; the grid
        /// search and the single-row refresh both use it, so a refreshed row has the same columns
        /// as the search result.
        /// </summary>
        private string GetBaseSelectSql()
        {
			string sql = "SELECT ";
			//Columns
			sql += " EntityGroup.*";
			// from
			sql += " FROM EntityGroup ";
			return sql;
		}
		#endregion
		#region private loadDataSetAndAssignToGrid()

		private void loadDataSetAndAssignToGrid()
		{
			// This condition always holds for stored rows and gives every later filter a leading
			// AND to attach to.
			string whereSql = " WHERE EntityGroup.OID is not null ";
			if(switchEdit_Active.Checked)
			{
				whereSql +=" AND EntityGroup.Active = 1";
			}
			// The code box matches as a prefix: typing AB adds Code like 'AB%'.
			if(!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
			{
				string sqlSafeText = HelperString.SqlSafe(upperCaseEdit_Code.Text);
				whereSql +=" AND EntityGroup.Code like '" + sqlSafeText + "%'";
			}

			if(!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				string searchText = upperCaseEdit_Keywords.Text;
				// create a condition for each word
				int numberOfWords = HelperString.FieldCount(searchText,' ');
				for (int i = 0; i < numberOfWords; ++i)
				{
					string sqlSafeText = HelperString.SqlSafe(HelperString.Field(searchText,i,' '));
					whereSql +=" AND coalesce(EntityGroup.Code,'') +' '+ coalesce(Description,'') like '%" + sqlSafeText + "%' ";
				}
			}

			string sql = GetBaseSelectSql();
			sql += whereSql;
			// order by
			sql += " ORDER BY EntityGroup.Code ";

			CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet ds = cs.GetDataSetFromSql(sql);
			// With no data set the grid is emptied, but the DataTable field still holds the
			// previous table.
			if(ds != null)
			{
				this.DataTable = ds.Tables[0];
				dataGridView1.DataSource = this.DataTable;
			}
			else
			{
				dataGridView1.DataSource = null;
			}
		}
		#endregion
		#region public override bool HandleAccept()
		/// <summary>
		/// In lookup mode the highlighted row goes to AcceptHandler and true lets the form close;
		/// an exception shows in the status strip and false keeps it open. Outside lookup, accept
		/// opens the row for editing and returns false so the browse stays open.
		/// </summary>
		public override bool HandleAccept()
		{
			if(InLookup)
			{
				try
				{
					if(this.AcceptHandler != null)
					{
						DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridView1);
						EntityGroupDR myDR = new EntityGroupDR(dr);
						this.AcceptHandler(myDR);
					}
				}
				catch(Exception e)
				{
					this.StatusStripText = e.Message;
					return false;
				}
				// the form is closing so get out of here
				return true;
			}
			// open the highlighted record for editing 
			HandleEdit();
			return false;
		}
		#endregion
		#region public override void HandleClear()
		public override void HandleClear()
		{
			// Resets the filters to their defaults (active only, no code, no keywords) and
			// searches again, so the grid shows every active group.
			switchEdit_Active.Checked = true;
			upperCaseEdit_Code.Text = "";
			upperCaseEdit_Keywords.Text = "";
			this.HandleSearch();
		}
		#endregion
		#region public override void HandleSearch()
		public override void HandleSearch()
		{
			loadDataSetAndAssignToGrid();
			dataGridView1.Focus();
		}
		#endregion
		#region private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		/// <summary>
		/// Re-reads one EntityGroup by oid and copies Active, Code and Description into browseRow,
		/// which is already in the grid's table. If the query does not return exactly one row,
		/// browseRow keeps its old values but is still highlighted. It then finds the grid row
		/// bound to browseRow, scrolls to it when it is off screen, makes its first cell current
		/// and selects it.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			string sqlSelect = GetBaseSelectSql();
			sqlSelect +=" WHERE EntityGroup.Oid=" + oid +" ";

			CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet ds = cs.GetDataSetFromSql(sqlSelect);
			if(ds != null && ds.Tables[0].Rows.Count == 1)
			{
				DataRow dataRowWithInfo = ds.Tables[0].Rows[0];
				EntityGroupDR browseDR = new EntityGroupDR(browseRow);
				EntityGroupDR selectDR = new EntityGroupDR(dataRowWithInfo);

				// update the highlighted row from the latest database view
				browseDR.Active = selectDR.Active;
				browseDR.Code = selectDR.Code;
				browseDR.Description = selectDR.Description;
			}


			// highlight the changed row
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				// The cast expects every grid row to be bound to a DataRowView, which is the case
				// when the grid's source is a DataTable.
				DataRowView oDataRowView = (DataRowView)row.DataBoundItem;
				DataView originatingDataView = oDataRowView.DataView;
				if(oDataRowView.Row == browseRow)
				{
					if (!row.Displayed) dataGridView1.FirstDisplayedScrollingRowIndex = row.Index;
					dataGridView1.CurrentCell = row.Cells[0];
					row.Selected = true;
					row.Cells[0].Selected = true;
					break;
				}
			}
		}
		#endregion
		#region private void AddCompleteCallback(object callBackObject)
		/// <summary>
		/// Receives the add form's result. Anything that is not a DataSet, such as null, means
		/// nothing was saved. The early return for a disposed form covers a browse that was closed
		/// while the add form was open.
		/// </summary>
		private void AddCompleteCallback(object callBackObject)
		{
			try
			{
                if (this.IsDisposed) return;
				// callBackObject will be a DataSet
				DataSet ds = callBackObject as DataSet;
				if(ds == null)
				{
					// just return if no data to update. The user has probably cancelled
					return;
				}

				// The dataGridView might not be populated, so put the data in if not.
				DataTable myBrowseView = dataGridView1.DataSource as System.Data.DataTable;
				// If no search has run, the grid has no table, so one with the EntityGroup column
				// definitions is built and bound.
				if(myBrowseView == null)
				{
					// just create a new data table for the screen, populated from the dataset from the server
					myBrowseView = new  System.Data.DataTable();
					VeldazoDR.AddColumnsToTable(myBrowseView,EntityGroupDR.DBColumnDefinitions); 
					dataGridView1.DataSource = myBrowseView;
				}
				// add a new row to the dataGridView
				DataRow newBrowseRow = myBrowseView.NewRow();
				// The new row gets only its Oid here, taken from the first row of the returned
				// data set. UpdateRowFromSelectQuery then fills the other columns from the
				// database and highlights the row.
				myBrowseView.Rows.Add(newBrowseRow);
				// Get the new EntityGroupDR
				EntityGroupDR myDR = new EntityGroupDR(ds.Tables[0].Rows[0]);
				newBrowseRow["Oid"] = myDR.Oid;
				// Update the view with the new values
				UpdateRowFromSelectQuery(myDR.Oid,newBrowseRow);

			}

			catch(Exception e)
			{
				this.StatusStripText = e.Message;
			}
		}
		#endregion
		#region public override void HandleAdd()
		/// <summary>
		/// Builds a one-row EntityGroup table with the defaults Active true, Code NEW and
		/// Description New, wraps it in a new DataSet, and opens EntityGroupEdit in the same MDI
		/// parent. The saved result arrives later through AddCompleteCallback.
		/// </summary>
		public override void HandleAdd()
		{
			try
			{
				   //set up the datarow
				DataTable myDataTable = new DataTable("EntityGroup");
				VeldazoDR.AddColumnsToTable(myDataTable,EntityGroupDR.DBColumnDefinitions);
				DataRow myDataRow = myDataTable.NewRow();
				EntityGroupDR myDR = new EntityGroupDR(myDataRow);
				myDR.Active = true;
				myDR.Code = "NEW";
				myDR.Description = "New";
				myDataTable.Rows.Add(myDataRow);

				EntityGroupEdit myAddForm = new EntityGroupEdit();
				myAddForm.MdiParent = this.MdiParent;
				myAddForm.DataSet = new DataSet();
				myAddForm.DataSet.Tables.Add(myDataTable);

				myAddForm.AcceptHandler = new Callback(this.AddCompleteCallback);
				myAddForm.Show();
			}
			catch(Exception e)
			{
				this.StatusStripText = e.Message;
			}
		}
		#endregion

		#region private EntityGroupDR GetFromCurrentRow()
		/// <summary>
		/// Maps the grid's current row to its DataRow; each check returns null so callers can
		/// report a missing selection instead of failing on a cast.
		/// </summary>
		private EntityGroupDR GetFromCurrentRow()
		{
			// Work out what row to edit
			DataGridViewRow currentRow = dataGridView1.CurrentRow;
			if(currentRow == null)
			{
				// nothing to edit, perhaps an empty grid
				return null;
			}

			System.Data.DataRowView rowView = currentRow.DataBoundItem as  System.Data.DataRowView;
				if(rowView == null)
			{
				// nothing to edit, perhaps an empty grid
				return null;
			}

			System.Data.DataRow row = rowView.Row;
			if(row == null)
			{
				// nothing to edit, perhaps an empty grid
				return null;
			}
			return new EntityGroupDR(row);
		}
		#endregion
		#region private void EditCompleteCallback(object callbackObject)
		/// <summary>
		/// The Oid in the first row of the returned data set picks the record. A linear scan of the
		/// DataTable finds the matching row and refreshes only that one. A record that is not in
		/// the current search result is not added.
		/// </summary>
		private void EditCompleteCallback(object callbackObject)
		{
            if (this.IsDisposed) return;
			try
			{
                DataSet ds = callbackObject as DataSet;
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // The cast needs the Oid column to hold a boxed int; any other type throws and
                    // is reported in the status strip below.
                    int Oid = (int)ds.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow dr in this.DataTable.Rows)
                    {
                        EntityGroupDR myDR = new EntityGroupDR(dr);
                        if (myDR.Oid == Oid)
                        {
                            // found it, so update and highlight it
                            this.UpdateRowFromSelectQuery(Oid, dr);
                            break;
                        }
                    }
                }
			}
			catch(Exception e)
			{
				this.StatusStripText = e.Message;
			}
		}
		#endregion
		#region public override void HandleEdit()
		/// <summary>
		/// Loads the full EntityGroup data set from the service rather than using the grid row,
		/// then opens the edit form with EditCompleteCallback. If no row is highlighted, the thrown
		/// message shows in the status strip.
		/// </summary>
		public override void HandleEdit()
		{
			try
			{
				EntityGroupDR myDR = GetFromCurrentRow();
				if(myDR == null)
				{
					throw new Exception("Highlighted record not found to edit");
				}
				int Oid = myDR.Oid;

				// retieve the data
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet ds = cs.GetEntityGroupDataSet(Oid);

				// pass the object to open the edit form
				EntityGroupEdit myEditForm = new EntityGroupEdit();
				myEditForm.MdiParent = this.MdiParent;
				myEditForm.DataSet = ds;
				myEditForm.AcceptHandler = new Callback(this.EditCompleteCallback);
				myEditForm.Show();
			}
			catch(Exception e)
			{
				this.StatusStripText = e.Message;
			}
		}
		#endregion
		#region public override void HandleDelete()
		public override void HandleDelete()
		{
			try
			{
				// Get the highlighted record and oid
				EntityGroupDR myDR = GetFromCurrentRow();
				if(myDR == null)
				{
					throw new Exception("Highlighted record not found to delete");
				}
				int Oid = myDR.Oid;

				// delete from the server
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The server delete runs first, so if it throws, the row stays in the grid.
				cs.DeleteEntityGroup(Oid);


				// remove the old datarow from the DataTable
				this.DataTable.Rows.Remove(myDR.Row);

			}
			catch(Exception e)
			{
				this.StatusStripText = e.Message;
			}
		}
		#endregion

		#region private void EntityGroupBrowse_Load_1(object sender, EventArgs e)
		private void EntityGroupBrowse_Load_1(object sender, EventArgs e)
		{
			// define and map the columns
			SetDefaultControlDetails(dataGridView1);
			loadDataSetAndAssignToGrid();
			// put the focus on the grid
			dataGridView1.Focus();
		}
		#endregion
	}
}
