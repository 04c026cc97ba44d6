using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;

namespace Veldazo
{
	/// <summary>
	/// Tax browse dialog. Use to select a tax code for the current application or look up a tax code
	/// for a user.
	/// </summary>
	public class TaxBrowse : BaseBrowseForm
	{
		/// <summary>
		/// Dataset returned from database holding all Codes to display
		/// </summary>
		DataTable DataTable;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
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
		/// Constructor - create dialog.
		/// </summary>
		public TaxBrowse()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Build the base sql select statement used to retrieve data for the
		/// browse screen.
		/// </summary>
		/// <returns>Browse Sql Statement</returns>
		private string GetBaseSelectSql()
		{
			string sql = "SELECT ";

			// Add the Tax columns to the select statement.
			sql += " V7Tax.* ";

			// Add the Search tables to the sql
			sql += " FROM V7Tax ";

			return sql;
		}

	   /// <summary>
	   /// Load datatable that populates browse screen with data depending 
	   /// on the search criteria.
	   /// </summary>
		private void loadDataSetAndAssignToGrid()
		{
			// Use the where parameter to filter by the search criteria
			string extraWhere =			 
				" WHERE V7Tax.OID is not null ";

			// With the switch on, only active codes are listed; HandleClear turns it back on.
			if (switchEdit_Active.Checked)
			{
				extraWhere += " AND V7Tax.Active = 1";
			}

			// Code searchfield
			if (! string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
			{
				string code = HelperString.SqlSafe(this.upperCaseEdit_Code.Text);
				// The code box matches as a prefix, so "G" finds every code starting with G.
				extraWhere += " AND V7Tax.Code like '" + code + "%'";
			}

			// Keywords - space delimited 
			if (! string.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text))
			{
				string keywords = this.upperCaseEdit_Keywords.Text;;

				// Each space-separated word adds its own AND clause, so a row must contain every
				// keyword somewhere in its code or description; "GST EXEMPT" gives two LIKE
				// conditions.
				for (int i=0;i<HelperString.FieldCount(keywords,' ');i++)
				{
					// get an instance of a keyword
					string keyword = HelperString.SqlSafe(HelperString.Field(keywords,i,' '));
					// Code and Description are wrapped in coalesce so a null in either column does
					// not make the joined text null and drop the row.
					extraWhere += " AND coalesce(V7Tax.Code,'') +' '+ coalesce(Description,'') like '%" + keyword + "%' ";
				}
			}

			// get the base select sql
			string sql = GetBaseSelectSql();

			// Concatenate the custom WHERE to the base select sql
			sql += extraWhere;

			// Append Sort
			sql += " ORDER BY V7Tax.Code ";

			// Get the data
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			// A null dataset clears the grid binding, so later code reading the grid source must
			// allow for null.
			DataSet ds = service.GetDataSetFromSql(sql);
			if (ds != null)
			{
				DataTable = ds.Tables[0];
				this.dataGridViewBase1.DataSource = DataTable;
			}
			else
			{
				this.dataGridViewBase1.DataSource = null;
			}
		}

		/// <summary>
		/// If we are in a lookup select, then handle the enter 
		/// as an accept, else element the enter as an edit
		/// </summary>
		/// <returns></returns>
		public override bool HandleAccept()
		{
			// In lookup mode Accept hands the highlighted row to the caller and closes; otherwise
			// it opens the editor and keeps the browse open.
			if (this.InLookup)
			{
				try
				{
					if( AcceptHandler != null )
					{
						//Get the selected row
						DataRow browseRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
						TaxDR updateDR = new TaxDR(browseRow);

						// Return it to the receiving object via the AcceptHandler;
						AcceptHandler(updateDR);
					}
				}
				catch (Exception b)
				{
					this.StatusStripText = b.Message;
					// Returning false on error keeps the lookup open so the user can pick again.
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
      /// remove all filters.
      /// </summary>
      public override void HandleClear()
      {
			// Clear the search fields
         this.switchEdit_Active.Checked = true;
         this.upperCaseEdit_Code.Text = "";
         this.upperCaseEdit_Keywords.Text = "";
			HandleSearch();
      }

		/// <summary>
		/// Search the browse data, and populate the screen.
		/// </summary>
		public override void HandleSearch()
		{
			loadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();
		}

		/// <summary>
		/// update a row using a select query.
		/// </summary>
		/// <param name="oid">the oid to select</param>
		/// <param name="browseRow">the browse row to participate</param>
		private void UpdateRowFromSelectQuery(int oid,DataRow browseRow)
		{
			// Add the filters to the query
			string updateSql=GetBaseSelectSql();
			// The select is by Oid alone, so at most one row is expected; any other count leaves
			// the browse row unchanged.
			updateSql += @" WHERE V7Tax.Oid=" + oid + @" ";

			// Get the data
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet ds = service.GetDataSetFromSql(updateSql);
			if(ds!=null && ds.Tables[0].Rows.Count==1)
			{
				// populate row from query result
				DataRow row = ds.Tables[0].Rows[0];
				TaxDR browseDR = new TaxDR(browseRow);
            TaxDR updateDR = new TaxDR(row);
				// Only Active, Code and Description are copied back, the columns the grid shows.
				browseDR.Active = updateDR.Active;
				browseDR.Code = updateDR.Code;
				browseDR.Description = updateDR.Description;
			}

			// select the row whose databound item's row matches our browserow.
			foreach (DataGridViewRow gridRow in this.dataGridViewBase1.Rows)
			{
				DataRowView view = (DataRowView) gridRow.DataBoundItem;
				DataRow row = view.Row;
				DataView dataView = view.DataView;
				// Rows are compared by reference, so the grid row is found only if browseRow is
				// the same object bound to the grid.
				if (row == browseRow)
				{
					if (! gridRow.Displayed)
					{
						// Scroll only when the row is off screen, so a visible selection does not
						// jump the view.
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
		/// called when the edit window closes after a successful add or edit
		/// the dataset parameter holds the primary record key.
		/// </summary>
		/// <param name="callBackObject"></param>
		private void AddCompleteCallback(object callBackObject)
		{
			try 
			{
				// when a window is already closed, pressing ok again can cause this.
            if (IsDisposed)
            {
               return;
            }
            
            // get the dataset
            DataSet ds = callBackObject as DataSet;
				if (ds==null)
				{
					return;
				}
				
				// if the data table has been wiped out, make a new one.
				DataTable dt = this.dataGridViewBase1.DataSource as DataTable;
				if (dt == null)
				{
					// If the grid has no table, an empty one is bound so the new row can still be
					// added and shown.
					dt = new DataTable();
					this.dataGridViewBase1.DataSource = dt;
				}

				// create a new row with only the key populated. We use this to select the real info from the db.
				DataRow newRow = dt.NewRow();
				// The row is added with only its Oid set; UpdateRowFromSelectQuery then fills the
				// shown columns from the database.
				dt.Rows.Add(newRow);
				TaxDR returnDR = new TaxDR(ds.Tables[0].Rows[0]);
				newRow["Oid"] = returnDR.Oid;

				UpdateRowFromSelectQuery(returnDR.Oid,newRow);

			}
			catch(Exception x)
			{
				StatusStripText = x.Message;

			}
		}

		/// <summary>
		/// called when we are adding a new item to participate in the lookup.
		/// </summary>
		public override void HandleAdd()
		{
			try 
			{
				//Create a new table with default values
				DataTable table = new DataTable("V7Tax");
				// The table gets the full column set from TaxDR so the edit form sees the same
				// shape as a loaded record.
				VeldazoDR.AddColumnsToTable(table,TaxDR.DBColumnDefinitions);

				//Create a new row
				DataRow newRow = table.NewRow();
            TaxDR taxDR = new TaxDR(newRow);
            taxDR.Active = true;
				// Defaults for a new record: active, code NEW, description New.
				taxDR.Code = "NEW";
				taxDR.Description = "New";
				table.Rows.Add(newRow);

				//Open TaxEdit with new row
				TaxEdit newTaxEdit = new TaxEdit();
				newTaxEdit.MdiParent = this.MdiParent;
				newTaxEdit.DataSet = new DataSet();
				newTaxEdit.DataSet.Tables.Add(table);
				// Adds report back through AddCompleteCallback, which appends the saved record to
				// the grid.
				newTaxEdit.AcceptHandler = new Callback(this.AddCompleteCallback);
				newTaxEdit.Show();
			}
			catch (Exception x)
			{
				StatusStripText = x.Message;
			}
		}

		/// <summary>
		/// get the current record using the highlighted dataview
		/// </summary>
		/// <returns></returns>
		private TaxDR GetFromCurrentRow()
		{
			DataGridViewRow dataGridRow = this.dataGridViewBase1.CurrentRow;
			if (dataGridRow==null) 
			{
				return null; 
			}
			DataRowView dataRowView = dataGridRow.DataBoundItem as DataRowView ;
			if (dataRowView==null)
			{
				return null;
			}
			DataRow dataRow = dataRowView.Row;
			if (dataRow==null)
			{
				return null;
			}
			return new TaxDR(dataRow);
		}

		/// <summary>
		/// When we return from an add or edit, this handler is called. It updates the displayed data depending on the results.
		/// </summary>
		/// <param name="callbackObject"></param>
		private void EditCompleteCallback(object callbackObject)
		{
			// when a window is already closed, pressing ok again can cause this.
			if (IsDisposed)
			{  
				return; 
			}

			try
			{
				DataSet ds= callbackObject as DataSet;
				if (ds!=null && ds.Tables[0].Rows.Count>0) 
				{ 
					// The first returned row's Oid identifies which browse row to refresh; other
					// rows are ignored.
					int oid=(int)ds.Tables[0].Rows[0]["Oid"];
					// Searches the table last loaded by a search, not the grid source, so a record
					// that only exists in a table made by AddCompleteCallback is not refreshed
					// here.
					foreach (DataRow browseRow in DataTable.Rows)
					{
						TaxDR browseDR = new TaxDR(browseRow);
						if (browseDR.Oid==oid)
						{
							UpdateRowFromSelectQuery(oid,browseRow);
							break;
						}
					}				
				}
			}
			catch(Exception x)
			{
				StatusStripText = x.Message;
			}
		}
		
		/// <summary>
		/// handle an edit event (possibly because of a double click some where)
		/// </summary>
		public override void HandleEdit()
		{
			try 
			{
				//Get Data
				TaxDR taxDR = GetFromCurrentRow();
				
				if (taxDR==null)
				{
					throw new Exception("Highlighted record not found to edit");
				}

				int oid = taxDR.Oid;

				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The record is reloaded from the database by Oid so the editor works on current
				// data instead of the grid copy.
				DataSet ds = service.GetTaxDataSet(false,oid); 

				TaxEdit edit = new TaxEdit();
				edit.MdiParent = this.MdiParent;
				edit.DataSet = ds;
				edit.AcceptHandler = new Callback(this.EditCompleteCallback);
				edit.Show();
			}
			catch (Exception x)
			{
				StatusStripText = x.Message;
			}
		}

		/// <summary>
		/// Delete a record
		/// </summary>
		public override void HandleDelete()
		{
			try 
			{
				//Get Data
				TaxDR taxDR = GetFromCurrentRow();
				
				if (taxDR==null)
				{
					throw new Exception("Highlighted record not found to delete");
				}

				int oid = taxDR.Oid;
				
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The database delete runs first; if it throws, the grid row stays and the message
				// shows in the status strip.
				service.DeleteTax(oid); 
				// Removes the row from the table last loaded by a search, which the grid row must
				// belong to.
				DataTable.Rows.Remove(taxDR.Row);
			}
			catch (Exception x)
			{
				StatusStripText = x.Message;
			}
		}

		/// <summary>
		/// When loading the form, load the datasets from the database and bind them to the grid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
      private void TaxBrowse_Load_1(object sender, System.EventArgs e)
      {
         // Grid defaults are applied before the first load so the data binds into a configured
         // grid.
         SetDefaultControlDetails(dataGridViewBase1);
         loadDataSetAndAssignToGrid();
         dataGridViewBase1.Focus();
      }
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxBrowse));
         this.switchEdit_Active = new SwitchEdit();
         this.upperCaseEdit_Keywords = new UpperCaseEdit();
         this.label2 = new System.Windows.Forms.Label();
         this.upperCaseEdit_Code = new UpperCaseEdit();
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
         this.switchEdit_Active.Location = new System.Drawing.Point(340, 296);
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
         this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(116, 296);
         this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
         this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
         this.upperCaseEdit_Keywords.TabIndex = 4;
         // 
         // label2
         // 
         this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.label2.Location = new System.Drawing.Point(116, 276);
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
         this.upperCaseEdit_Code.Location = new System.Drawing.Point(10, 296);
         this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
         this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
         this.upperCaseEdit_Code.TabIndex = 2;
         // 
         // label1
         // 
         this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.label1.Location = new System.Drawing.Point(10, 276);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(100, 20);
         this.label1.TabIndex = 1;
         this.label1.Text = "Code";
         this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
         // 
         // dataGridViewBase1
         // 
         this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
         this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.Description,
            this.Active});
         this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
         this.dataGridViewBase1.Name = "dataGridViewBase1";
         this.dataGridViewBase1.Size = new System.Drawing.Size(589, 273);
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
         // TaxBrowse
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
         this.Name = "TaxBrowse";
         this.Text = "Tax Browse";
         this.Load += new System.EventHandler(this.TaxBrowse_Load_1);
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
	}
}
