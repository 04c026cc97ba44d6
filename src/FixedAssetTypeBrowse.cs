using System;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Veldazo
{
	/// <summary>
	/// Browse Class for FixedAssetType
	/// </summary>
	public class FixedAssetTypeBrowse : BaseBrowseForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource bindingSource1;
		public SwitchEdit switchEdit_Active;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private System.Windows.Forms.Label label2;
		public UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;


		#region "Class variables"

		private System.Data.DataTable DataTable;
		private CommonService cService;
		private FixedAssetService gService;
		#endregion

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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager NameResources = new System.ComponentModel.ComponentResourceManager(typeof(FixedAssetTypeBrowse));
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
			this.codeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Search
			// 
			this.button_Search.Image = ((System.Drawing.Image)(NameResources.GetObject("button_Search.Image")));
			// 
			// button_Clear
			// 
			this.button_Clear.Image = ((System.Drawing.Image)(NameResources.GetObject("button_Clear.Image")));
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.FixedAssetTypeDR);
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_Active.Checked = true;
			this.switchEdit_Active.Location = new System.Drawing.Point(337, 298);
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
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(113, 298);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
			this.upperCaseEdit_Keywords.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(113, 278);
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
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(7, 298);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(7, 278);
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
            this.Column2,
            this.Column1});
			this.dataGridViewBase1.DataSource = this.bindingSource1;
			this.dataGridViewBase1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, -1);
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
			// Column2
			// 
			this.Column2.DataPropertyName = "DepreciationMethodString";
			this.Column2.HeaderText = "Depreciation Method";
			this.Column2.Name = "Column2";
			// 
			// Column1
			// 
			this.Column1.DataPropertyName = "Active";
			this.Column1.HeaderText = "Active";
			this.Column1.Name = "Column1";
			this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// FixedAssetTypeBrowse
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
			this.Name = "FixedAssetTypeBrowse";
			this.Text = "Fixed Asset Type Browse";
			this.Load += new System.EventHandler(this.FixedAssetTypeBrowse_Load);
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
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public FixedAssetTypeBrowse() : base()
		{
			InitializeComponent();		
		}

		#region Event methods

		/// <summary>
		/// Shared select for the full load and the single-row reloads, so both give the same
		/// columns. DepreciationMethodString is a blank placeholder column filled on the client by
		/// setNonDBFieldsInDataSet.
		/// </summary>
		private string GetBaseSelectSql()
		{
			string sql = "SELECT ";
			sql += " FixedAssetType.*, ";
			sql += " ' ' as DepreciationMethodString ";
			sql += " FROM FixedAssetType ";

			return (sql);
		}

		private void loadDataSetAndAssignToGrid()
		{
			// "Oid is not null" matches every row and gives the following criteria a WHERE to
			// append " AND" to.
			string whereClause = " WHERE FixedAssetType.Oid is not null ";

			// Active is checked by default and after Clear, so inactive types show only when the
			// user unchecks it.
			if (switchEdit_Active.Checked)
			{
				whereClause += " AND FixedAssetType.Active = 1";
			}

			//
			// Build up the 'AND' statement for each criteria that has
			// been entered on the form
			// 
			if (! string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
			{
				string searchString = HelperString.SqlSafe(this.upperCaseEdit_Code.Text);
				whereClause += " AND FixedAssetType.Code like '" + searchString + "%'";
			}

			if (!string.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text))
			{
				string key = this.upperCaseEdit_Keywords.Text;

				// Build up a number of 'AND' statements to locate items containing all the words in the string
				for (int n = 0; n < HelperString.FieldCount(key, ' '); n++)
				{
					string directoryCriterion = HelperString.SqlSafe(HelperString.Field(key, n, ' '));

					// All entered words must appear; coalesce stops a null code or description
					// from blanking the combined text.
					whereClause += " AND coalesce(FixedAssetType.Code,'') +' '+ coalesce(FixedAssetType.Description,'') like '%" + directoryCriterion + "%' ";
				}
			}
			//
			// Load the contents of the FixedAssetType table to show on the browse form
			//
			string sqlstr = GetBaseSelectSql();
			sqlstr += whereClause;
			sqlstr += " ORDER BY FixedAssetType.Code ";

			//
			// Load the DataSet
			//
			System.Data.DataSet dataSet = cService.GetDataSetFromSql(sqlstr);

			// Must run before the table is bound, or the depreciation method column shows the
			// blank placeholder.
			setNonDBFieldsInDataSet(dataSet);

			DataTable = dataSet.Tables[0];
			this.dataGridViewBase1.DataSource = DataTable;

			//
			// Show the row count in the status strip
			//
			this.StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;

			// With no rows, focus goes back to the code box so the user can change the search.
			if (DataTable.Rows.Count > 0)
			{
				// Set the focus to the first column of the first row
				dataGridViewBase1.Focus();
			}
			else
			{
				this.upperCaseEdit_Code.Focus();
			}
		}


		/// <summary>
		/// Accept to just return the record back to the base class
		/// </summary>
		//
		// Accept
		//
		public override bool HandleAccept()
		{
			//
			// What you do when the 'Accept' button is clicked depends
			// on the manner that this browse form was invoked - if in 'lookup', then
			// the 'Accept' button allows you to return this record to the parent form.
			// If the 'Accept' button is clicked when the browse form is opened in a normal
			// (non lookup) manner, the represents the 'Edit' button being clicked - in other
			// words, you are editing a member of this browse list
			//
			if (this.InLookup)
			{
				try
				{
					if (AcceptHandler != null)
					{
						DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
						FixedAssetTypeDR dr = new FixedAssetTypeDR(row);
						AcceptHandler(dr);
					}
				}
				catch (Exception exception)
				{
					//
					// Feedback onscreen about what happened
					//
					this.StatusStripText = exception.Message;
					// In lookup mode a failure keeps the form open and shows the message instead
					// of returning true.
					return (false);
				}

				return (true);
			}

			HandleEdit();

			return (false);
		}

		public override void HandleClear()
		{
			//
			// Erase any search criteria
			//
			this.switchEdit_Active.Checked = true;
			this.upperCaseEdit_Code.Text = "";
			this.upperCaseEdit_Keywords.Text = "";

			HandleSearch();
		}

		public override void HandleSearch()
		{
			//
			// Load the dataset that stores the list of 
			// records currently shown in the grid
			//
			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}

		/// <summary>
		/// Update the specified row with the sql that you know gets all the fields displayed on the browse form
		/// </summary>
		/// <param name="oid">Key value of row to update</param>
		/// <param name="browseRow">Row to update</param>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			string sql = GetBaseSelectSql();

			// Oid is an int, so concatenating it cannot add quotes to the statement.
			sql += " WHERE FixedAssetType.Oid=" + oid + " ";

			System.Data.DataSet dataSet = cService.GetDataSetFromSql(sql);

			setNonDBFieldsInDataSet(dataSet);

			//
			// If the select finds the row, copy the contents to the row passed in
			//
			if (dataSet.Tables[0].Rows.Count == 1)
			{
				DataRow newRow = dataSet.Tables[0].Rows[0];

				VeldazoDR.CopyFromOneRowToAnotherRow(newRow, browseRow);
			}

			DataGridViewBase.SetRowVisibleInDataGridView(this.dataGridViewBase1, browseRow);
		}

		private System.Data.DataTable setNonDBFieldsInDataSet(System.Data.DataSet ds)
		{
			DataTable table = ds.Tables[0];

			foreach (DataRow row in table.Rows)
			{
				//
				// The depreciation method that should be displayed is held in a 
				// field already provided in the datatable, however. it does mean that
				// we will need to remember to update it if we call this method.
				//
				FixedAssetTypeDR dr = new FixedAssetTypeDR(row);
				// Has to be repeated on every freshly selected dataset, since the database only
				// returns the placeholder.
				row["DepreciationMethodString"] = dr.DepreciationMethod.ToString();
			}

			return table;
		}

		/// <summary>
		/// Called by the edit form after a new type is saved; the form may already be closed by
		/// then, so the disposed check comes first.
		/// </summary>
		private void AddCompleteCallback(object callBackObject)
		{
			try
			{
				if (this.IsDisposed)
				{
					return;
				}

				// A null dataset means the edit was not accepted, so nothing is added.
				DataSet dataSet = callBackObject as DataSet;
				if (dataSet == null)
				{
					return;
				}

				//
				// Retrieve the key value of the added row
				//
				FixedAssetTypeDR gDR = new FixedAssetTypeDR(dataSet.Tables[0].Rows[0]);

				DataTable dt = this.dataGridViewBase1.DataSource as DataTable;
				// With no table bound yet, the grid is bound to a table holding only the new row.
				if (dt == null)
				{
					// 
					// If we added the first row, we need to reload the datatable
					//
					string sql = GetBaseSelectSql();
					sql += " WHERE FixedAssetType.Oid = " + gDR.Oid;
					System.Data.DataSet dSet = cService.GetDataSetFromSql(sql);
					setNonDBFieldsInDataSet(dSet);

					this.dataGridViewBase1.DataSource = dSet.Tables[0];
				}
				else
				{
					//
					// Reload the row from the database on the server
					//
					DataRow row = dt.NewRow();
					// The row is added with just its Oid and then filled from the database, so
					// calculated columns match the other rows.
					dt.Rows.Add(row);
					row["Oid"] = gDR.Oid;
					UpdateRowFromSelectQuery(gDR.Oid, row);
				}
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		public override void HandleAdd()
		{
			try
			{
				//
				// See if the current user has permission to edit this
				// data
				//
				DataTable clientCrudTable = this.gService.GetFixedAssetTypeNewCrudTable();
				// Throws when the user may not create, and the catch shows the message, so no edit
				// form opens.
				SecurityCrudDR.CheckCreatePermitted(clientCrudTable);

				//
				// Create the data table that will be passed between
				// the client and the server and contains the 
				// new FixedAssetType row - the fact that the row is not 
				// referenced first triggers the construction of a new
				// row
				//
				DataTable dtFixedAssetType = new DataTable("FixedAssetType");
				VeldazoDR.AddColumnsToTable(dtFixedAssetType, FixedAssetTypeDR.DBColumnDefinitions);

				DataRow rFixedAssetType = dtFixedAssetType.NewRow();
				FixedAssetTypeDR dr = new FixedAssetTypeDR(rFixedAssetType);

				// Defaults shown in the edit form for a new type: active, code "NEW", monthly
				// depreciation.
				dr.Active = true;
				dr.Code = "NEW";
				dr.Description = "New";
				dr.DepreciationMethod = enumDepreciationMethod.e1_Monthly;

				// The row goes into the table only after the defaults are set, so the table never
				// holds a row without them.
				dtFixedAssetType.Rows.Add(rFixedAssetType);

				FixedAssetTypeEdit edit = new FixedAssetTypeEdit();
				edit.MdiParent = this.MdiParent;
				edit.DataSet = new DataSet();
				edit.DataSet.Tables.Add(dtFixedAssetType);
				edit.AcceptHandler = new Callback(AddCompleteCallback);
				edit.Show();
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		// 
		//	Equivalent to a callback
		//
		private void EditCompleteCallback(object callbackObject)
		{
			//
			//  "If the object has been closed before we retrieve the results we will throw an exception (ObjectDisposedException)"
			//
			if (this.IsDisposed)
			{
				return;
			}

			try
			{
				//  Check if the user has cancelled and not pressed 'Accept'
				DataSet InputDataSet = callbackObject as DataSet;
				// A null dataset or empty table means the edit was cancelled and the grid stays as
				// it is.
				if (InputDataSet != null)
				{
					if (InputDataSet.Tables[0].Rows.Count > 0)
					{
						int oid = (int)InputDataSet.Tables[0].Rows[0]["Oid"];

						// Only the first row with the matching Oid is reloaded; a row filtered out
						// of the grid is not added.
						foreach (DataRow row in DataTable.Rows)
						{
							FixedAssetTypeDR dr = new FixedAssetTypeDR(row);

							if (dr.Oid == oid)
							{
								//
								// Reload the row from the database on the server
								//
								UpdateRowFromSelectQuery(oid, row);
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

		public override void HandleEdit()
		{
			try
			{
				DataRow row = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				FixedAssetTypeDR dr = new FixedAssetTypeDR(row);
				int key = dr.Oid;

				// The edit form gets a fresh copy from the service, not the grid row, so unsaved
				// grid values are never edited.
				DataSet dataSet = this.gService.GetFixedAssetTypeDataSet(key);

				FixedAssetTypeEdit edit = new FixedAssetTypeEdit();
				edit.MdiParent = this.MdiParent;
				edit.DataSet = dataSet;
				edit.AcceptHandler = new Callback(EditCompleteCallback);
				edit.Show();
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		public override void HandleDelete()
		{
			try
			{
				//
				// Retrieve the contents of the current row
				//
				DataRow row = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				FixedAssetTypeDR dr = new FixedAssetTypeDR(row);
				int key = dr.Oid;

				//
				// Ask for the delete to be performed
				//
				this.gService.DeleteFixedAssetType(key);

				//
				// Remove the deleted row from the datatable
				//
				DataTable.Rows.Remove(dr.Row);
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		private void FixedAssetTypeBrowse_Load(object sender, System.EventArgs e)
		{
			// Both services are fetched here, not in the constructor, and every search and handler
			// relies on them being set first.
			cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			gService = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
			SetDefaultControlDetails(this.dataGridViewBase1);

			loadDataSetAndAssignToGrid();
			dataGridViewBase1.Focus();
		}
		#endregion
	}
}
