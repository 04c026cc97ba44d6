/*
 * Lists stock takes in a grid and opens the stock take editor to add or change one, or deletes the
 * highlighted one. The form's Load event sets the row limit to 100, runs the query and adds a
 * context menu to the grid. Search, Clear and the edit callback all go through
 * LoadDataSetAndAssignToGrid, which replaces the shared DataSet field and rebinds the grid. Errors
 * in each handler are caught and shown in the status strip instead of being thrown.
 */
namespace Veldazo
{
	using System; 
	using System.Collections.Generic; 
	using System.Linq; 
	using System.Windows.Forms;

	using System.ComponentModel; 
	using System.Drawing; 
	using System.Data; 
	

	public class StockTakeBrowse : BaseBrowseForm
	{
		#region "Windows generated code"

		public StockTakeBrowse() : base()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();

            // Both stock take role ids come from the stock manager settings, and access is decided
            // by CheckUserContainsSecurityRole before the form is shown.
            List<int> requiredSecurityRoles = new List<int>();

            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
            requiredSecurityRoles.Add(stockManagerDR.StockTakeDataEntrySecurityRole);
            requiredSecurityRoles.Add(stockManagerDR.StockTakeMaintenanceSecurityRole);
            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(requiredSecurityRoles);

		} 
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing) 
		{ 
			// disposing is true only for an explicit Dispose call, so the component container is
			// released only on that path.
			if (disposing) 
			{ 
				if (object.ReferenceEquals(components, null)  == false) 
				{ 
					components.Dispose(); 
				}
			}
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components;
		private DataGridViewBase grdStockTake;
		private System.Windows.Forms.DataGridViewTextBoxColumn StockTakeDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewTextBoxColumn Branch;
		private System.Windows.Forms.DataGridViewTextBoxColumn StartBinLocation;
		private System.Windows.Forms.DataGridViewTextBoxColumn EndBinLocation;
		private System.Windows.Forms.DataGridViewTextBoxColumn EnteredDateTime;
		private IntegerEdit edtTopNumber;
		private System.Windows.Forms.Label label1;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent() 
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(StockTakeBrowse));
			this.grdStockTake = new DataGridViewBase();
			this.StockTakeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StartBinLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EndBinLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EnteredDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.edtTopNumber = new IntegerEdit();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)this.grdStockTake).BeginInit();
			this.SuspendLayout();
			// 
			// button_Search
			// 
			this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
			this.button_Search.Location = new System.Drawing.Point(242, 416);
			// 
			// button_Clear
			// 
			this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
			this.button_Clear.Location = new System.Drawing.Point(352, 416);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(572, 416);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(462, 416);
			// 
			// grdStockTake
			// 
			this.grdStockTake.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.grdStockTake.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdStockTake.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.StockTakeDate, this.Description, this.Branch, this.StartBinLocation, this.EndBinLocation, this.EnteredDateTime });
			this.grdStockTake.Location = new System.Drawing.Point(0, 12);
			this.grdStockTake.Name = "grdStockTake";
			this.grdStockTake.Size = new System.Drawing.Size(675, 366);
			this.grdStockTake.TabIndex = 103;
			// 
			// StockTakeDate
			// 
			this.StockTakeDate.HeaderText = "Stock Take Date";
			this.StockTakeDate.Name = "StockTakeDate";
			// 
			// Description
			// 
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			// 
			// Branch
			// 
			this.Branch.HeaderText = "Branch";
			this.Branch.Name = "Branch";
			// 
			// StartBinLocation
			// 
			this.StartBinLocation.HeaderText = "Start Bin Location";
			this.StartBinLocation.Name = "StartBinLocation";
			// 
			// EndBinLocation
			// 
			this.EndBinLocation.HeaderText = "End Bin Location";
			this.EndBinLocation.Name = "EndBinLocation";
			// 
			// EnteredDateTime
			// 
			this.EnteredDateTime.HeaderText = "Entered Date Time";
			this.EnteredDateTime.Name = "EnteredDateTime";
			// 
			// edtTopNumber
			// 
			this.edtTopNumber.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.edtTopNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.edtTopNumber.Location = new System.Drawing.Point(545, 384);
			this.edtTopNumber.Name = "edtTopNumber";
			this.edtTopNumber.Size = new System.Drawing.Size(118, 20);
			this.edtTopNumber.TabIndex = 104;
			// 
			// label1
			// 
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(473, 387);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 13);
			this.label1.TabIndex = 105;
			this.label1.Text = "Top Number";
			// 
			// StockTakeBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(675, 464);
			this.Controls.Add(this.grdStockTake);
			this.Controls.Add(this.edtTopNumber);
			this.Controls.Add(this.label1);
			this.Name = "StockTakeBrowse";
			this.Text = "Stock Take Browse";
			this.Load += new System.EventHandler(this.StockTakeBrowse_Load);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.edtTopNumber, 0);
			this.Controls.SetChildIndex(this.grdStockTake, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Search, 0);
			this.Controls.SetChildIndex(this.button_Clear, 0);
			((System.ComponentModel.ISupportInitialize)this.grdStockTake).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion






		/// <summary>
		/// With topNumber 0 no TOP clause is added; with 100 the text becomes "SELECT  TOP 100
		/// StockTake.*, ...". The leading SQL Server setting makes concatenation with NULL act as
		/// an empty string for this batch.
		/// </summary>
		private string GetBaseSelectSql(int topNumber)
		{
			string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
			if (topNumber != 0)
			{
				sql += " TOP " + topNumber;
			}
			sql += " StockTake.*, ";
			sql += "Branch.Description AS BranchDescription, ";
			sql += "StartBinLocation.Code AS StartBinLocationCode, ";
			sql += "EndBinLocation.Code AS EndBinLocationCode ";
			sql += "FROM StockTake ";
			// BinLocation is joined twice under two aliases so start and end codes come back as
			// separate columns, and LEFT JOIN keeps stock takes whose branch or bin is not set.
			sql += "LEFT JOIN BinLocation StartBinLocation ON StockTake.StartBinLocation=StartBinLocation.Oid ";
			sql += "LEFT JOIN BinLocation EndBinLocation ON StockTake.EndBinLocation=EndBinLocation.Oid ";
			sql += "LEFT JOIN Branch ON StockTake.Branch=Branch.Oid ";
			sql += "WHERE StockTake.OID is not null ";
			return sql;
		}

		/// <summary>
		/// Holds the last loaded result, replaced by each load and by HandleAdd, so it is not
		/// always the table the grid shows.
		/// </summary>
		private DataSet DataSet;
		private void LoadDataSetAndAssignToGrid()
		{
			// The current Top Number value is read on every call, so a search uses whatever the
			// user typed.
			string sql = this.GetBaseSelectSql(this.edtTopNumber.IntValue);

			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataSet = commonService.GetDataSetFromSql(sql);
			// The table is renamed so the count below can find it by name.
			DataSet.Tables[0].TableName = "StockTake";
			this.grdStockTake.DataSource = DataSet.Tables[0];

			// The designer columns are bound to the query's column names, and the three lookup
			// columns use the aliases from GetBaseSelectSql.
			this.grdStockTake.Columns["StockTakeDate"].DataPropertyName = "StockTakeDate";
			this.grdStockTake.Columns["Description"].DataPropertyName = "Description";
			this.grdStockTake.Columns["Branch"].DataPropertyName = "BranchDescription";
			this.grdStockTake.Columns["StartBinLocation"].DataPropertyName = "StartBinLocationCode";
			this.grdStockTake.Columns["EndBinLocation"].DataPropertyName = "EndBinLocationCode";
			this.grdStockTake.Columns["EnteredDateTime"].DataPropertyName = "EnteredDateTime";

			StatusStripText = "Count: " + DataSet.Tables["StockTake"].Rows.Count;
		}

		private void StockTakeBrowse_Load(System.Object sender, System.EventArgs e)
		{
			// Set before the first load so the opening query is limited to 100 rows.
			this.edtTopNumber.IntValue = 100;

			try
			{
				SetDefaultControlDetails(grdStockTake);
				LoadDataSetAndAssignToGrid();

				DataGridViewBase.SetDefaultsForADataGridView(grdStockTake);
				ContextMenuStrip contextMenu = DataGridViewBase.GetContextMenuStripForADataGridView(grdStockTake);

				// Shortcuts are F8 to add, F12 to edit and Shift+F9 to delete.
				contextMenu.Items.Add(new ToolStripMenuItem("Add Stock Take", Image.Add, HandleAddEvent, Keys.F8));
				contextMenu.Items.Add(new ToolStripMenuItem("Edit Stock Take", Image.Edit, HandleEditEvent, Keys.F12));
				contextMenu.Items.Add(new ToolStripMenuItem("Delete Stock Take", Image.Clear, HandleDeleteEvent, Keys.F9 | Keys.Shift));
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Opens the editor for the current row and returns false, both when it succeeds and when
		/// an exception is caught.
		/// </summary>
		public override bool HandleAccept()
		{
			bool functionReturnValue = false;

			try
			{
				this.HandleEdit();
			}
			catch (Exception ex)
			{
				functionReturnValue = false;
				StatusStripText = ex.Message;
			}
			return functionReturnValue;
		}

		public override void HandleSearch()
		{
			try
			{
				LoadDataSetAndAssignToGrid();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Returns true, so cancelling needs no check on this form.
		/// </summary>
		public override bool HandleCancel()
		{
			bool functionReturnValue = false;

			try
			{
				functionReturnValue = true;
			}
			catch (Exception ex)
			{
				functionReturnValue = false;
				StatusStripText = ex.Message;
			}

			return functionReturnValue;
		}

		/// <summary>
		/// Resets the row limit to its starting value of 100 and reloads the grid.
		/// </summary>
		public override void HandleClear()
		{
			try
			{
				this.edtTopNumber.IntValue = 100;
				LoadDataSetAndAssignToGrid();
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
				DataRow dataRow = this.grdStockTake.GetHighlightedDataRowFromDataGridView();
				DataGridViewRow gridRow = this.grdStockTake.Rows[this.grdStockTake.GetHighlightedDataViewIndexFromDataGridView()];
				// An Oid of 0 is treated as no row selected and reported in the status strip.
				int stockTakeOid = HelperObject.ObjectToInt(dataRow["Oid"]);
				if (stockTakeOid == 0)
				{
					throw new Exception("Highlighted record not found to delete");
				}

				StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

				stockService.DeleteStockTake(stockTakeOid);

                
				// The row is removed from the local table after the service call, so the grid
				// updates without a new query, and a failed service call leaves the row in place.
				dataRow.Table.Rows.Remove(dataRow);
				dataRow.Delete();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}


		public override void HandleAdd()
		{
			try
			{
				// A new DataSet with one blank StockTake row is built here, so the editor works on
				// a new record and not on the grid's table.
				DataSet = new DataSet();
				DataTable dataTable = new DataTable("StockTake");
				VeldazoDR.AddColumnsToTable(dataTable, StockTakeDR.DBColumnDefinitions);
				StockTakeDR.AddNonDBColumnsToTable(dataTable);
				// the next line is to create a blank record
				dataTable.Rows.Add(dataTable.NewRow());
				DataSet.Tables.Add(dataTable);
				StockTakeDR stockTakeDR = new StockTakeDR(dataTable.Rows[0]);

				// Defaults are the current staff member, today's date and the current time.
				stockTakeDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
				stockTakeDR.StockTakeDate = DateTime.Today;
				stockTakeDR.EnteredDateTime = DateTime.Now;

				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet staffDataSet = commonService.GetStaffDataSet(false, stockTakeDR.EnteredByStaff, false, true, true);
				StaffDR staffDR = new StaffDR(staffDataSet);
				stockTakeDR.Branch = staffDR.Branch;
				DataTable staffInputBranchTable = staffDataSet.Tables["StaffInputBranch"];
				// The staff member's own branch is the default, and the first StaffInputBranch
				// row, if there is one, replaces it.
				if (staffInputBranchTable.Rows.Count > 0)
				{
					StaffInputBranchDR staffInputBranchDR = new StaffInputBranchDR(staffInputBranchTable.Rows[0]);
					stockTakeDR.Branch = staffInputBranchDR.Branch;
				}

				// The editor opens without blocking as a child of the same MDI parent, and the
				// callback reloads this grid when the editor accepts.
				StockTakeEdit stockTakeEdit = new StockTakeEdit();
				stockTakeEdit.DataSet = DataSet;
				stockTakeEdit.MdiParent = this.MdiParent;
				stockTakeEdit.AcceptHandler = new Callback(StockTakeAddAcceptCallback);
				stockTakeEdit.Show();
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
				// A grid with no rows, or no row selected, gives a null CurrentRow, and that case
				// is reported instead of being indexed.
				if (this.grdStockTake.CurrentRow == null)
				{
					throw new Exception("Highlighted record not found to edit");
				}
				if (this.grdStockTake.CurrentRow.Index < 0)
				{
					throw new Exception("Highlighted record not found to edit");
				}

				DataGridViewRow gridRow = this.grdStockTake.Rows[this.grdStockTake.CurrentRow.Index];
				DataRow dataRow = ((DataRowView)(gridRow.DataBoundItem)).Row;
				int stockTakeOid = HelperObject.ObjectToInt(dataRow["Oid"]);
				StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

				// The full stock take is fetched again by Oid rather than taken from the grid row,
				// because the grid holds only the browse columns.
				DataSet stockTakeDataSet = stockService.GetStockTakeDataSet(stockTakeOid);

				StockTakeEdit stockTakeEdit = new StockTakeEdit();
				stockTakeEdit.DataSet = stockTakeDataSet;
				stockTakeEdit.MdiParent = this.MdiParent;
				stockTakeEdit.AcceptHandler = new Callback(StockTakeAddAcceptCallback);
				stockTakeEdit.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// These wrappers adapt the menu's event handler signature to the parameterless handlers.
		/// </summary>
		private void HandleAddEvent(object sender, EventArgs e)
		{
			this.HandleAdd();
		}

		private void HandleEditEvent(object sender, EventArgs e)
		{
			this.HandleEdit();
		}

		private void HandleDeleteEvent(object sender, EventArgs e)
		{
			this.HandleDelete();
		}

		/// <summary>
		/// The editor can call back after this browse form has closed, so a disposed form returns
		/// early, and the altered argument is not used.
		/// </summary>
		private void StockTakeAddAcceptCallback(object altered)
		{
			// check that the form has not been disposed, called after disposal
			if (this.IsDisposed)
			{
				return;
			}

			try
			{
				// Reloads with the current Top Number value, so an added or edited record shows
				// only if it falls within that limit.
				LoadDataSetAndAssignToGrid();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}
	}
}
