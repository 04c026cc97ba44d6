/*
 * Shows StockBillOfMaterial records in a grid, filtered by a code prefix and space-separated
 * keywords, by building SQL text and running it through the common service. Load gets the services
 * and runs the first query; Search and Clear rerun the same load. Add and Edit open
 * StockBillOfMaterialEdit without blocking and pass callbacks that, once the edit form accepts,
 * fetch the affected row again by Oid and merge it into the grid's table. Delete calls the stock
 * service and then drops the row from the local table. In lookup mode, Accept passes the
 * highlighted row to AcceptHandler instead of opening the editor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Veldazo;
namespace Veldazo
 {
   public class StockBillOfMaterialBrowse :BaseBrowseForm
	{
		private System.ComponentModel.IContainer components=null;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private System.Windows.Forms.Label label2;
		public UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private Veldazo.DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		/// <summary>
		/// Table from the last load that the grid is bound to; EditCompleteCallback and
		/// HandleDelete work on it, and it stays null until the first load.
		/// </summary>
		private System.Data.DataTable DataTable;
		/// <summary>
		/// Both services stay null until the Load handler assigns them, so any query or service
		/// call made before Load runs will fail.
		/// </summary>
		private CommonService cService;
		private StockService sService;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		 {
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockBillOfMaterialBrowse));
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(259, 425);
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(369, 425);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(589, 425);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(479, 425);
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(109, 393);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
            this.upperCaseEdit_Keywords.TabIndex = 107;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.label2.Location = new System.Drawing.Point(109, 373);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(214, 20);
            this.label2.TabIndex = 106;
            this.label2.Text = "Keywords";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(3, 393);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Code.TabIndex = 105;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.label1.Location = new System.Drawing.Point(3, 373);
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
            this.Column3});
            this.dataGridViewBase1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 2);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(692, 368);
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
            this.Column2.FillWeight = 300F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Quantity";
            this.Column3.HeaderText = "Quantity";
            this.Column3.Name = "Column3";
            // 
            // StockBillOfMaterialBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 473);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Name = "StockBillOfMaterialBrowse";
            this.Text = "Stock Bill Of Material Browse";
            this.Load += new System.EventHandler(this.StockBillOfMaterialBrowse_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
		/// <summary>
		/// Constructor
		/// </summary>
		public StockBillOfMaterialBrowse()
		 {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			}
		// -----------------------------------------------------------------
		// Method: GetBaseSelectSql()
		/// <summary>
		/// Gets the base SQL statement for fetching table data.
		/// </summary>
		private string GetBaseSelectSql()
		 {
			// With CONCAT_NULL_YIELDS_NULL OFF, SQL Server treats NULL as empty in string
			// concatenation. Every query selects all columns, and the grid columns bind to Code,
			// Description and Quantity by name.
			string selectStr = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
			selectStr += " StockBillOfMaterial.* ";
			selectStr += " FROM StockBillOfMaterial ";
			return selectStr;
			}
		// -----------------------------------------------------------------
		// Method: loadDataSetAndAssignToGrid()
		/// <summary>
		/// To fetch the data.
		/// </summary>
		private void loadDataSetAndAssignToGrid()
		 {
			// This condition is true for any saved row, so it acts as a base that each filter
			// below can extend with AND.
			string queryStr = " WHERE StockBillOfMaterial.Oid is not null ";
			if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
				{
				string safeStr = HelperString.SqlSafe(upperCaseEdit_Code.Text);
				// Prefix match: typing AB yields Code like 'AB%'.
				queryStr += " AND StockBillOfMaterial.Code like '" + safeStr + "%'";
				}
			if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
				{
				string keywordsText = upperCaseEdit_Keywords.Text;
				// Each space-separated word adds its own AND clause. For example, STEEL BOLT gives
				// two clauses, so a row must contain both words somewhere in its code and
				// description joined by a space, in any order.
				for (int keywordsNVPCount = 0; keywordsNVPCount < HelperString.FieldCount(keywordsText, ' '); keywordsNVPCount++)
					{
					string safeStr = HelperString.SqlSafe(HelperString.Field(keywordsText, keywordsNVPCount, ' '));
					// Coalesce turns a missing code or description into an empty string, so a word
					// can still match the other column.
					queryStr += " AND coalesce(StockBillOfMaterial.Code,'') +' '+ coalesce(StockBillOfMaterial.Description,'') like '%" + safeStr + "%' ";
					}
				}
			// get select sql statement
			string selectStr = GetBaseSelectSql();
			// add query to sql statement
			selectStr += queryStr;
			// add order by to sql statement
			selectStr += " ORDER BY StockBillOfMaterial.Code ";
			// get dataset
			DataSet dataSet = cService.GetDataSetFromSql(selectStr);
			// call a method to add nonpersisted columns to dataset
			setNonDBFieldsInDataSet(dataSet);
			// assign data to dataGrid
			DataTable = dataSet.Tables[0];
			// Rebinding replaces the previous table; rows added by the callbacks to the old table
			// are dropped.
			dataGridViewBase1.DataSource = DataTable;
			// adjust the caption to show the number of rows displayed
			this.StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;
			// Focus goes to the grid when rows were found and to the code box otherwise;
			// HandleSearch then moves focus to the grid in both cases.
			if (DataTable.Rows.Count > 0)
				{
				dataGridViewBase1.Focus();
				}
			else
				{
				upperCaseEdit_Code.Focus();
				}
			}
		// -----------------------------------------------------------------
		// Method: HandleAccept()
		/// <summary>
		/// Handle the accept button for either lookup or browse
		/// </summary>
		public override bool HandleAccept()
		 {
			// In lookup mode, the highlighted row is returned to the caller instead of being
			// edited.
			if (this.InLookup)
				{
				try
					{
					// If no handler is set, this returns true without passing anything on.
					if (this.AcceptHandler != null)
						{
						DataRow browseRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
						StockBillOfMaterialDR detailRow = new StockBillOfMaterialDR(browseRow);
						this.AcceptHandler(detailRow);
						}
					}
				catch (Exception ex)
					{
					// Any failure, such as no highlighted row, is shown in the status strip and
					// Accept reports false.
					this.StatusStripText = ex.Message;
					return false;
					}
				return true;
				}
			else
				{
				// In browse mode, Accept opens the editor and always returns false.
				HandleEdit();
				}
			return false;
			}
		// -----------------------------------------------------------------
		// Method: HandleClear()
		/// <summary>
		/// Handles the clear button to reset the dataset and datagrid.
		/// </summary>
		public override void HandleClear()
		 {
			// Emptying both filters and searching again reloads every row.
			upperCaseEdit_Code.Text = "";
			upperCaseEdit_Keywords.Text = "";
			HandleSearch();
			}
		// -----------------------------------------------------------------
		// Method: HandleSearch()
		/// <summary>
		/// Handles the search button to fetch the data using the given SQL 
		/// statement.
		/// </summary>
		public override void HandleSearch()
		 {
			loadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();
			}
		// -----------------------------------------------------------------
		// Method: UpdateRowFromSelectQuery()
		/// <summary>
		/// Refreshes the given browse row from the database.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		 {
			string selectStr = GetBaseSelectSql();
			// Fetches the one record with this Oid, using the same column set as the browse query.
			selectStr += " WHERE StockBillOfMaterial.Oid=" + oid + " ";
			DataSet dataSet = cService.GetDataSetFromSql(selectStr);
			// call a method to add nonpersisted columns to dataset
			setNonDBFieldsInDataSet(dataSet);
			// The row is copied only when exactly one match is found. If the record has gone,
			// browseRow keeps its old values but is still scrolled into view.
			if (dataSet.Tables[0].Rows.Count == 1)
				{
				DataRow selectRow = dataSet.Tables[0].Rows[0];
				VeldazoDR.CopyFromOneRowToAnotherRow(selectRow, browseRow);
				}
			this.dataGridViewBase1.SetRowVisibleInDataGridView(browseRow);
			}
		// -----------------------------------------------------------------
		// Method: setNonDBFieldsInDataSet()
		/// <summary>
		/// Add columns to dataset that do not come directly from database.
		/// </summary>
		private DataTable setNonDBFieldsInDataSet( DataSet ds)
		 {
			// Wraps each row in StockBillOfMaterialDR; the returned table is ds.Tables[0] itself.
			DataTable datatable = ds.Tables[0];
			foreach (DataRow dr in datatable.Rows)
				{
				StockBillOfMaterialDR detailrow = new StockBillOfMaterialDR(dr);
				}
			return datatable;
			}
		// -----------------------------------------------------------------
		// Method: AddCompleteCallback()
		/// <summary>
		/// To get call back from service details if any changes occured 
		/// </summary>
		private void AddCompleteCallback(object callBackObject)
		 {
			try
				{
				// The edit form is non-modal, so it can accept after this browse has been closed.
				if (this.IsDisposed)
					{
					return;
					}
				DataSet detailDataSet = callBackObject as DataSet;
				if (detailDataSet == null)
					{
					return;
					}
				// Treats the first row of table 0 as the saved record; an empty table throws here
				// and ends in the catch below.
				StockBillOfMaterialDR StockBillOfMaterialDR = new StockBillOfMaterialDR(detailDataSet.Tables[0].Rows[0]);
				DataTable browseTable = dataGridViewBase1.DataSource as DataTable;
				// If the grid has never been bound, it shows a new one-row table holding only the
				// added record; the DataTable field is left as it was.
				if (browseTable == null)
					{
					string selectStr = GetBaseSelectSql();
					selectStr += " WHERE StockBillOfMaterial.Oid = " + StockBillOfMaterialDR.Oid;
					DataSet dataSet = cService.GetDataSetFromSql(selectStr);
					// call a method to add nonpersisted columns to dataset
					setNonDBFieldsInDataSet(dataSet);
					dataGridViewBase1.DataSource = dataSet.Tables[0];
					}
				else
					{
					// The blank row is added to the table first and given its Oid, then filled by
					// the refetch so it can be scrolled into view.
					DataRow row = browseTable.NewRow();
					browseTable.Rows.Add(row);
					row["Oid"] = StockBillOfMaterialDR.Oid;
					UpdateRowFromSelectQuery(StockBillOfMaterialDR.Oid, row);
					}
				}
			catch (Exception ex)
				{
				this.StatusStripText = ex.Message;
				}
			}
		// -----------------------------------------------------------------
		// Method: HandleAdd()
		/// <summary>
		/// Handles the add button to create a new detail for this table
		/// </summary>
		public override void HandleAdd()
		 {
			try
				{
				// The create permission is checked first; if the check throws, the message goes to
				// the status strip and no form opens.
				DataTable crudTable = sService.GetStockBillOfMaterialNewCrudTable();
				SecurityCrudDR.CheckCreatePermitted(crudTable);
				DataSet detailDataSet = StockBillOfMaterialDR.ConstructDataSet();
				StockBillOfMaterialDR detailDr = new StockBillOfMaterialDR(detailDataSet);
				// Placeholder values for the new record before the user edits it.
				detailDr.Code = "NEW";
				detailDr.Description = "New";
				StockBillOfMaterialEdit detailForm = new StockBillOfMaterialEdit();
				detailForm.MdiParent = this.MdiParent;
				detailForm.DataSet = detailDataSet;
				detailForm.AcceptHandler = new Callback(AddCompleteCallback);
				detailForm.Show();
				}
			catch (Exception ex)
				{
				this.StatusStripText = ex.Message;
				}
			}
		// -----------------------------------------------------------------
		// Method: EditCompleteCallback()
		/// <summary>
		/// To get details from the edited window
		/// </summary>
		private void EditCompleteCallback(object callbackObject)
		 {
			if (this.IsDisposed)
				{
				return;
				}
			try
				{
				DataSet detailDataSet = callbackObject as DataSet;
				if (detailDataSet != null && detailDataSet.Tables[0].Rows.Count > 0)
					{
					// The cast assumes the Oid column holds an int.
					int detailOid = (int)detailDataSet.Tables[0].Rows[0]["Oid"];
					// Scans the loaded rows for the matching Oid and refreshes only the first
					// match. If the current filter hid that record, nothing changes.
					foreach (DataRow row in DataTable.Rows)
						{
						StockBillOfMaterialDR StockBillOfMaterialDR = new StockBillOfMaterialDR(row);
						if (StockBillOfMaterialDR.Oid == detailOid)
							{
							UpdateRowFromSelectQuery(detailOid, row);
							break;
							}
						}
					}
				}
			catch (Exception ex)
				{
				this.StatusStripText = ex.Message;
				}
			}
		// -----------------------------------------------------------------
		// Method: HandleEdit()
		/// <summary>
		/// Handles the Edit
		/// </summary>
		public override void HandleEdit()
		 {
			try
				{
				// The editor gets a fresh dataset from the stock service by Oid rather than the
				// grid row itself.
				DataRow browseRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				StockBillOfMaterialDR detailRow = new StockBillOfMaterialDR(browseRow);
				int detailOid = detailRow.Oid;
				DataSet detailDataSet = sService.GetStockBillOfMaterialDataSet(detailOid);
				StockBillOfMaterialEdit detailForm = new StockBillOfMaterialEdit();
				detailForm.MdiParent = this.MdiParent;
				detailForm.DataSet = detailDataSet;
				detailForm.AcceptHandler = new Callback(EditCompleteCallback);
				detailForm.Show();
				}
			catch (Exception ex)
				{
				this.StatusStripText = ex.Message;
				}
			}
		// -----------------------------------------------------------------
		// Method: HandleDelete()
		/// <summary>
		/// Handles the delete button to delete the given row in datagrid.
		/// </summary>
		public override void HandleDelete()
		 {
			try
				{
				DataRow browseRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				StockBillOfMaterialDR detailRow = new StockBillOfMaterialDR(browseRow);
				int detailOid = detailRow.Oid;
				// The server delete runs first; the row is removed locally only if that call did
				// not throw.
				sService.DeleteStockBillOfMaterial(detailOid);
				DataTable.Rows.Remove(detailRow.Row);
				}
			catch (Exception ex)
				{
				this.StatusStripText = ex.Message;
				}
			}
		// -----------------------------------------------------------------
		// Method: StockBillOfMaterialBrowse_Load()
		/// <summary>
		/// Do basic setup for this component
		/// </summary>
		private void StockBillOfMaterialBrowse_Load(object sender, System.EventArgs e)
		 {
			// The services must be set before loadDataSetAndAssignToGrid, which uses cService.
			cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			sService = ClientApplicationManager.Instance.Factory.GetStockService();
			SetDefaultControlDetails(dataGridViewBase1);
			// The Quantity column takes the cell style supplied by QuantityEdit.
			Column3.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
			loadDataSetAndAssignToGrid();
			this.dataGridViewBase1.Focus();
			}
		
		}
	}
