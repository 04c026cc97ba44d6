/*
 * Provides a searchable grid of Matrix records that can edit them or act as a lookup picker.
 * loadDataSetAndAssignToGrid builds a filtered SQL query from the Code, Keywords and Active
 * inputs, runs it through the common service and binds the result to the grid. Add and Edit open a
 * MatrixEdit form whose accept callback refreshes a single grid row from the server by Oid, so the
 * grid does not need a full reload. Delete removes the record on the server and then drops the row
 * locally.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace Veldazo
{
	/// <summary>
	/// Summary description for MatrixBrowse.
	/// </summary>
	public class MatrixBrowse : BaseBrowseForm
	{
		private System.Windows.Forms.Label label2;
		public UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Column4;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public UpperCaseEdit upperCaseEdit_Keywords;
		public SwitchEdit switchEdit_Active;

		/// <summary>
		/// Table from the most recent search; the edit and delete paths find and remove rows in
		/// this table.
		/// </summary>
		private DataTable DataTable = null;

		public MatrixBrowse()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatrixBrowse));
			this.switchEdit_Active = new SwitchEdit();
			this.upperCaseEdit_Keywords = new UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGridViewBase1 = new DataGridViewBase();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Search
			// 
			this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
			this.button_Search.Location = new System.Drawing.Point(182, 325);
			// 
			// button_Clear
			// 
			this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
			this.button_Clear.Location = new System.Drawing.Point(292, 325);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(512, 325);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(402, 325);
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_Active.Location = new System.Drawing.Point(495, 292);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
			this.switchEdit_Active.TabIndex = 108;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// upperCaseEdit_Keywords
			// 
			this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(127, 292);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(183, 20);
			this.upperCaseEdit_Keywords.TabIndex = 107;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(127, 272);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(183, 20);
			this.label2.TabIndex = 106;
			this.label2.Text = "Keywords";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit_Code
			// 
			this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 292);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 105;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(12, 272);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.TabIndex = 104;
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
            this.Column1,
            this.Column2,
            this.Column4});
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, -1);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(615, 270);
			this.dataGridViewBase1.TabIndex = 103;
			// 
			// Column1
			// 
			this.Column1.DataPropertyName = "Code";
			this.Column1.HeaderText = "Code";
			this.Column1.Name = "Column1";
			// 
			// Column2
			// 
			this.Column2.DataPropertyName = "Description";
			this.Column2.FillWeight = 200F;
			this.Column2.HeaderText = "Description";
			this.Column2.Name = "Column2";
			// 
			// Column4
			// 
			this.Column4.DataPropertyName = "Active";
			this.Column4.HeaderText = "Active";
			this.Column4.Name = "Column4";
			// 
			// MatrixBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(615, 373);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dataGridViewBase1);
			this.Name = "MatrixBrowse";
			this.Text = "Matrix Browse";
			this.Load += new System.EventHandler(this.MatrixBrowse_Load);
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
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion



		#region Helpers
		private string GetBaseSelectSql()
		{
			string sqlConcat = "SELECT ";
			sqlConcat +=	" Matrix.* ";
			sqlConcat +=	" FROM Matrix ";

			return sqlConcat;
		}

		/// <summary>
		/// Every filter is appended with AND after an always-true base clause, so any mix of
		/// filters yields valid SQL.
		/// </summary>
		private void loadDataSetAndAssignToGrid()
		{
			string lsWhere = " WHERE OID is not null ";

			if (switchEdit_Active.Checked)
			{
				lsWhere += " AND Active = 1";
			}
			
			if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text ))
			{
				// Single quotes are doubled so that a code such as O'B becomes the literal
				// 'O''B%', matched as a prefix.
				string lsCode = upperCaseEdit_Code.Text.Replace("'", "''");
				lsWhere += " AND Code like '" + lsCode + "%'" ; 
			}

			if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				string lsKeywords = upperCaseEdit_Keywords.Text;

				// Each field the helper returns for a space separator adds its own AND clause, so
				// "AB CD" requires both AB and CD to appear somewhere in Code plus Description.
				for (int i=0; i< HelperString.FieldCount(lsKeywords, ' '); i++ )
				{
					string keyword = HelperString.Field(lsKeywords, i, ' ');
					if (keyword != null)
						keyword = keyword.Replace("'", "''");
					// Coalesce keeps a null Code or Description from making the whole
					// concatenation null and hiding the row.
					lsWhere += " AND coalesce(Code,'') +' '+ coalesce(Description,'') like '%" + keyword + "%' " ; 
				}
			}

			string sqlStr = "SELECT ";
			sqlStr +=	" * FROM Matrix ";
			sqlStr += lsWhere;			
			sqlStr +=	" ORDER BY Code ";
			
			CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet ds = cService.GetDataSetFromSql(sqlStr);
			
			DataTable = ds.Tables[0];
			dataGridViewBase1.DataSource = DataTable;
			// The count shown is the grid's row count, which is read after the DataSource is
			// assigned.
			StatusStripText = "Count: " + dataGridViewBase1.Rows.Count.ToString();
		}
		#endregion
		
		#region Form Event Handlers

		/// <summary>
		/// Outside lookup mode, Accept opens the editor and returns false. In lookup mode, the
		/// highlighted row goes to AcceptHandler and true is returned, or false if that throws.
		/// </summary>
		public override bool HandleAccept()
		{
			if (!this.InLookup)
			{
				HandleEdit();
				return false;
			}
			
			try
			{
				if (this.AcceptHandler != null)
				{
					DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
					MatrixDR loDR = new MatrixDR(dr);
					this.AcceptHandler(loDR);
				}
				return true;
			}
			catch (System.Exception v)
			{
				StatusStripText = v.Message;
			}
			return false;
		}

		public override void HandleClear()
		{
			// Resets the filters to active-only with no text and then re-runs the search.
			switchEdit_Active.Checked = true;
			upperCaseEdit_Code.Text = "";
			upperCaseEdit_Keywords.Text = "";
			HandleSearch(); 
		}
		
		public override void HandleSearch()
		{
			this.loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}
		/// <summary>
		/// The row is overwritten only when the query returns exactly one row; otherwise it keeps
		/// its current values. It is scrolled into view either way.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)	
		{
			string sqlStr = GetBaseSelectSql();
			sqlStr += 	" WHERE Matrix.Oid=" + oid + " ";

			CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet ds = cService.GetDataSetFromSql(sqlStr);
			if (ds != null)
			{
				if (ds.Tables[0].Rows.Count ==1)
				{
					DataRow editedDataRow = ds.Tables[0].Rows[0];
					VeldazoDR.CopyFromOneRowToAnotherRow(editedDataRow, browseRow);
				}	
			}
			dataGridViewBase1.SetRowVisibleInDataGridView(browseRow);
		}
		private void AddCompleteCallback(object callBackObject)
		{
			try
			{
				// The editor can finish after this form has closed, so the callback does nothing
				// once the form is disposed.
				if (this.IsDisposed)
					return;

				DataSet ds = callBackObject as DataSet;
				if (ds == null) //if this is not set, the user clicked cancel from the add form
					return;
			
				DataTable dt = dataGridViewBase1.DataSource as DataTable;
				// When no search has run yet, a table with the Matrix column layout is created so
				// the new row has somewhere to go.
				if (dt == null) //if the browse form has no data yet
				{
					dt = new DataTable();
					VeldazoDR.AddColumnsToTable(dt, MatrixDR.DBColumnDefinitions );
					dataGridViewBase1.DataSource = dt;
				}
				DataRow addedRow = dt.NewRow();
				dt.Rows.Add(addedRow);
				MatrixDR serverDR = new MatrixDR(ds.Tables[0].Rows[0]);
				// Only the Oid is set locally; the full row is then reloaded from the server so it
				// shows what was stored.
				addedRow["Oid"] = serverDR.Oid;

				this.UpdateRowFromSelectQuery(serverDR.Oid, addedRow);			
			}
			catch (System.Exception v)
			{
				StatusStripText = v.Message;
			}
		}

		public override void HandleAdd()
		{
			try
			{
				DataSet ds = MatrixDR.ConstructDataSet();

				MatrixEdit loEdit = new MatrixEdit();
				loEdit.MdiParent = this.MdiParent;
				loEdit.DataSet = ds;
				loEdit.AcceptHandler = new Callback(this.AddCompleteCallback);
				loEdit.Show();
			}
			catch (System.Exception v)
			{
				StatusStripText = v.Message;
			}
		}

		private MatrixDR GetFromCurrentRow()
		{
			DataRow foundBrowseRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
			return new MatrixDR(foundBrowseRow);
		}

		private void EditCompleteCallback(object callbackObject)
		{
			if (this.IsDisposed)
				return;

			try
			{
				DataSet ds = callbackObject as DataSet;
				if (ds != null && ds.Tables[0].Rows.Count > 0)
				{
					Int32 editedOid = (Int32)ds.Tables[0].Rows[0]["Oid"];

					// Linear scan for the edited Oid; only the first match is refreshed, and
					// nothing happens if the row was filtered out.
					foreach (DataRow browseRow in this.DataTable.Rows)
					{
						MatrixDR browseRowDR = new MatrixDR(browseRow);
						if (browseRowDR.Oid == editedOid) //we've found the matching browse row
						{
							this.UpdateRowFromSelectQuery(editedOid, browseRow);
							break;
						}
					}							
				}
			}
			catch (System.Exception v)
			{
				StatusStripText = v.Message;
			}
		}

		public override void HandleEdit()
		{
			try
			{
				MatrixDR dr = GetFromCurrentRow();
				if (dr == null)
				{
					throw new System.Exception("Highlighted record not found to edit");
				}

				Int32 Oid = dr.Oid; 
				CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet ds = cService.GetMatrixDataSet(true, Oid );

				MatrixEdit loEdit = new MatrixEdit();
				loEdit.MdiParent = this.MdiParent;
				loEdit.DataSet = ds;
				loEdit.AcceptHandler = new Callback(this.EditCompleteCallback);
				loEdit.Show();
			}
			catch (System.Exception v)
			{
				StatusStripText = v.Message;
			}
		}

		public override void HandleDelete()
		{
			try
			{
				MatrixDR dr = GetFromCurrentRow();
				if (dr == null)
				{
					throw new System.Exception("Highlighted record not found to delete");
				}

				Int32 Oid = dr.Oid; 

				CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The server delete runs first, so if it throws, the grid row stays and the
				// message appears in the status strip.
				cService.DeleteMatrix(Oid);

				this.DataTable.Rows.Remove(dr.Row);
			}
			catch (System.Exception v)
			{
				StatusStripText = v.Message;
			}
		}

		private void MatrixBrowse_Load(object sender, System.EventArgs e)
		{			
			// Grid defaults are applied before the first load so they are in place when the data
			// is bound.
			base.SetDefaultControlDetails(dataGridViewBase1);
			this.loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}

		#endregion

	}
}
