using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class BinLocationManagementEdit : BaseEditForm
    {
        /// <summary>
        /// Results of the last bin location search. Edit callbacks and the edit screen's column
        /// copy read from this, so it must be set by a search before either runs.
        /// </summary>
        private DataSet BinLocations;
        /// <summary>
        /// Content of the loaded bin location for the chosen branch. Its first table is the grid's
        /// data source and is renamed "StockBranchBinLocation".
        /// </summary>
        private DataSet BinContent;
        /// <summary>
        /// Oid of the loaded bin location. It stays 0 until a load succeeds, and transfer in
        /// refuses to run while it is 0.
        /// </summary>
        private int binLocationOid=0;

        /// <summary>
        /// The security role check runs in the constructor, before the form is shown. The role to
        /// check is read from the first stock manager row.
        /// </summary>
        public BinLocationManagementEdit()
        {
            InitializeComponent();

            // Check user has Quick Bin Location Change Security Role
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            // This assumes the stock manager dataset has at least one row. If it has none,
            // indexing Rows[0] throws during construction.
            StockManagerDR stockManagerDR = new StockManagerDR(stockService.GetStockManagerDataSet().Tables[0].Rows[0]);
            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.QuickBinLocationChangeSecurityRole);
        }




        /// <summary>
        /// This function is used to load all the current content of a stock branch bin location
        /// </summary>
        private void LoadCurrentStock(int branchOid, int binLocationOid)
        {
            // Get standard services
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            // The stock manager settings decide whether manufacturer markings are added to the
            // built description.
            DataSet stockManagerDataSet = stockService.GetStockManagerDataSet();
            StockManagerDR stockManagerDR = new StockManagerDR(stockManagerDataSet);

            // dataset
            string sql = "SELECT StockBranchBinLocation.*, ";
            sql += "Stock.Oid AS Stock, ";
            sql += "StockBranch.StockTake AS StockTake, ";
            sql += "Stock.Code AS StockCode, ";
			// Brand and description are joined with a space, and null parts become empty strings.
			// The outer trim removes the spaces left when a part is missing. For example, a null
			// brand and "Bolt" give "Bolt", not " Bolt".
			sql += "LTRIM(RTRIM(ISNULL(Stock.Brand, '') + ' ' + ISNULL(Stock.DescriptionLineOne, '') ";

            // If StockFullDescriptionOption is set to Include MANUFACTURER MARKINGS then include it
            if (stockManagerDR.StockFullDescriptionOption == enumStockFullDescriptionOption.IncludeManufacturerMarkings)
                // Include the MANUFACTURER MARKING in the DESCRIPTION fields as well
                sql += " + ' ' + ISNULL(Stock.ManufactureMarking,'') ";


			// This closes the LTRIM(RTRIM( opened above, so the optional markings part falls
			// inside the trim.
			sql += ")) AS StockFullDescription ";

            sql += "FROM StockBranchBinLocation ";
            sql += "LEFT JOIN StockBranch ON StockBranchBinLocation.StockBranch=StockBranch.Oid ";
            sql += "LEFT JOIN Stock ON StockBranch.Stock=Stock.Oid ";
            // This always-true condition lets every following filter start with AND.
            sql += "WHERE StockBranchBinLocation.OID is not null ";

            // Both oids are ints, so they are put straight into the SQL text without quoting.
            sql += "AND BinLocation=" + binLocationOid + " ";
            sql += "AND StockBranch.Branch=" + branchOid + " ";

            // The stock code breaks ties between rows with the same SortOrder, so the order is
            // stable.
            sql += "ORDER BY StockBranchBinLocation.SortOrder, Stock.Code ";

            // Do Select and Get Results
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            BinContent = commonService.GetDataSetFromSql(sql);
            // The table is renamed so rows built over it by StockBranchBinLocationDR see the
            // expected table name.
            BinContent.Tables[0].TableName = "StockBranchBinLocation";


            // Set Grid To Current Output
            grdBinContent.DataSource = BinContent.Tables[0];

            // Set Standard Identifier Columns
            grdBinContent.Columns["Code"].DataPropertyName = "StockCode";
            grdBinContent.Columns["Description"].DataPropertyName = "StockFullDescription";
            // Order is the only editable content column. Its values are what Save writes back.
            grdBinContent.Columns["Order"].DataPropertyName = "SortOrder";

            // Sort By Sort Order
            grdBinContent.Sort(grdBinContent.Columns["Order"], System.ComponentModel.ListSortDirection.Ascending);
        }


        // We call BinLocationManagementEdit_Load instead of BaseEditFormLoad
        private void BinLocationManagementEdit_Load(object sender, EventArgs e)
        {
            // IMPORTANT NOTE ON EDTCOMPONENT STANDARD FORM EVENTS
            // BaseEditForm_Load and related events will only AUTOMATICALLY match for edtcomponent events
            // on FORM's thought the DesignTime Designer Editor.
            // We need to create and match the standard events below HERE in our code.

            MoveCancelAndAcceptButton();
            
            // BIN LOCATION GRID
            // -----------------

            // Standard Grid Events and Properties For Nearly Every Grid In System

            grdBinLocations.SetDefaultsForADataGridView();
            // Double-click and F12 on the location grid both open the same edit handler.
            grdBinLocations.DoubleClick += new System.EventHandler(HandleBinLocationEditEvent);
            // Set Context Menu
            ContextMenuStrip menu = DataGridViewBase.GetContextMenuStripForADataGridView(grdBinLocations);
            menu.Items.Add(new ToolStripMenuItem("Edit Bin Location", Image.Edit, HandleBinLocationEditEvent, Keys.F12));


            // BIN CONTENT GRID
            // ----------------

            // Turn Off MultiSelect
            grdBinContent.MultiSelect = false;

            // Set Grid To Fill Window
            grdBinContent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;

            // Turn Off RowHeaders
            grdBinContent.RowHeadersVisible = false;

            // User Navigation
            grdBinContent.AllowUserToAddRows = false;
            grdBinContent.AllowUserToDeleteRows = false;
            grdBinContent.StandardTab = true;
            // This stops the grid adding a column for every query field, so only Code, Description
            // and Order are shown.
            grdBinContent.AutoGenerateColumns = false;
            grdBinContent.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // Set Double Click Event
            grdBinContent.DoubleClick += new System.EventHandler(HandleBinContentEditEvent);

            // Set Context Menu
            menu = DataGridViewBase.GetContextMenuStripForADataGridView(grdBinContent);
            menu.Items.Add(new ToolStripMenuItem("Edit Stock Item", Image.Edit, HandleBinContentEditEvent, Keys.F12));
            // Delete needs Shift+F9, so a single key press cannot remove an entry.
            menu.Items.Add(new ToolStripMenuItem("Delete Stock Item", Image.Clear, HandleBinContentDeleteEvent, (Keys.F9 | Keys.Shift)));
        }

        private void btnSearchBinLocations_Click(object sender, EventArgs e)
        {
            try
            {
                string search = edtBinLocationCode.Text;
                if (string.IsNullOrEmpty(search))
                    throw new System.Exception("Bin location code must be entered");

                // Find Bin Locations
                string sql = "SELECT BinLocation.* FROM BinLocation ";
                // Single quotes are doubled so the code cannot end the string early. The trailing
                // % makes this a prefix match, so "A1" also finds "A10" and "A1B".
                sql += "WHERE Code LIKE '" + search.Replace("'", "''") + "%' ";
                sql += " ORDER By BinLocation.Code ";

                CommonService commonservice = ClientApplicationManager.Instance.Factory.GetCommonService();
                BinLocations = commonservice.GetDataSetFromSql(sql);
                
                // Set Grid To Results
                grdBinLocations.DataSource = BinLocations.Tables[0];

                // Columns
                grdBinLocations.Columns["BinLocationCode"].DataPropertyName = "Code";
                // These mappings must run after DataSource is set, because the grid columns are
                // designer columns bound by name.
                grdBinLocations.Columns["BinLocationDescription"].DataPropertyName = "Description";
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void btnLoadBinLocation_Click(object sender, EventArgs e)
        {
            try
            {
                // The branch is required because content is filtered by branch as well as by
                // location.
                if (lkupBranch.IntValue <= 0)
                    throw new System.Exception("A Branch must be entered");

                // Get Row Highlighted
                if (grdBinLocations.CurrentRow == null)
                    throw new System.Exception("Highlighted bin location not found to load");

                // Get Index Highlighted
                if (grdBinLocations.CurrentRow.Index < 0)
                    throw new System.Exception("Highlighted bin location not found to edit");

                // The field is reset first, so a failed load leaves no earlier location in place
                // for transfer in to use.
                binLocationOid = 0;
                DataGridViewRow dgvLocationRow = grdBinLocations.Rows[grdBinLocations.CurrentRow.Index];
                DataRow dataRow = ((DataRowView)dgvLocationRow.DataBoundItem).Row;
                binLocationOid = HelperObject.ObjectToInt(dataRow["Oid"]);
                // A row with a missing or non-positive Oid is treated as no selection.
                if (binLocationOid <= 0)
                    throw new System.Exception("A Bin Location must be highlighted");

                // Update Detailed Records
                LoadCurrentStock(lkupBranch.IntValue, binLocationOid);
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void btnTransferStockIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Check bin location code entered
                if (binLocationOid == 0)
                    throw new System.Exception("A Bin location has not been loaded.  {Select and load before adding stock items)");

                // Check Branch
                if (lkupBranch.IntValue <= 0)
                    throw new System.Exception("A Branch must be entered");

                // Check Stock and Stock Group
                if (lkupStock.IntValue <= 0)
                    throw new System.Exception("A Stock item must be entered");

                // If no content row is highlighted, or the bin is empty, the lookup below throws
                // and is ignored. The new item is then added with SortOrder 0 and no stock take
                // block.
                int sortOrder = 0;
                int stockTake = 0;

                // Check if the current selected Bin location has a Stock Take in Progress to prevent items being added to it
                // Only need to know the Stock Take field of the Bin Location record - 
                // the actual Stock Take field in the StockBranch record will just be modified in the StockDataSet class anyway

                try
                {
                    // Get Stock Take Check
                    DataRow workRow = grdBinContent.GetHighlightedDataRowFromDataGridView();
                    StockBranchBinLocationDR workStockBranchBinLocationDR = new StockBranchBinLocationDR(workRow);
                    stockTake = HelperObject.ObjectToInt(workRow["StockTake"]);

                    // Get Sort Order
                    sortOrder = workStockBranchBinLocationDR.SortOrder + 1;
                }
                catch
                {
                }

                // Can Only Load New Sorted Order
                if (stockTake > 0)
                    throw new System.Exception("Stock Take in Progress - cannot transfer in to Bin Location");

                // The value 0 is passed for the stock group, so only the single stock item is
                // added.
                AddStockOrStockGroupToBinLocation(lkupStock.IntValue, 0, lkupBranch.IntValue, binLocationOid, sortOrder);

                // Reset Highlight In Grid to New Added Item
                foreach(DataGridViewRow dgr in grdBinContent.Rows)
                {
                    DataRowView rowView = (DataRowView)dgr.DataBoundItem;
                    DataView dataView = rowView.DataView;
                    DataRow dataRow = rowView.Row;

                    // Selected Stock Object
                    if(HelperObject.ObjectToInt(dataRow["Stock"]) == lkupStock.IntValue)
                    {
                        // Ensure Row Displays
                        if (!dgr.Displayed)
                            grdBinContent.FirstDisplayedScrollingRowIndex = dgr.Index;

                        // Highlight Row
                        dgr.Selected = true;
                        dgr.Cells[0].Selected = true;
                        break;
                    }
                }

                // Reset
                lkupStock.IntValue = 0;
                lkupStock.Focus();
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void btnTransferStockOut_Click(object sender, EventArgs e)
        {
            try
            {
                // Check Branch
                if (lkupBranch.IntValue <= 0)
                    throw new System.Exception("A Branch must be entered");

                // Check Out Bin Location
                if (lkupBinLocation.IntValue <= 0)
                    throw new System.Exception("An OUT Bin location must be entered for the stock items you are removing");

                // Check items selected in the grid
                System.Collections.ArrayList itemsToTransferOut = new System.Collections.ArrayList();
                if (grdBinContent.CurrentRow == null)
                    throw new System.Exception("A Bin location must be selected");

                // Get Index Highlighted
                if (grdBinContent.CurrentRow.Index < 0)
                    throw new System.Exception("A Bin location must be selected");

                // The stock take flag is read from the highlighted row in the content grid.
                DataGridViewRow dgvLocationRow = grdBinContent.Rows[grdBinContent.CurrentRow.Index];
                DataRow dataLocationRow = ((DataRowView)dgvLocationRow.DataBoundItem).Row;

                DataGridViewRow dgv = grdBinContent.Rows[grdBinContent.CurrentRow.Index];
                DataRow data = ((DataRowView)dgv.DataBoundItem).Row;

                // Check if the current selected record's Stock Take field loads correctly, if not then throw an exception
                int stockTake = HelperObject.ObjectToInt(dataLocationRow["StockTake"]);

                // Check if Stock Take is in progress - if so we cannot Transfer OUT
                if (stockTake > 0)
                    throw new System.Exception("Stock Take in Progress - cannot transfer out from Bin Location");

                // Get Old Index
                int oldRowIndex = dgv.Index;
                // The moved row leaves the grid after the reload. If it was the last row, the
                // index steps back one so it still points at a row. For example, with 5 rows,
                // index 4 becomes 3. With 1 row it becomes -1, and the restore below is skipped.
                if (oldRowIndex + 1 == grdBinContent.Rows.Count)
                    oldRowIndex--;

                // Get relevant objects
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                // This DR will be checked for the integrity of the relationship between BranchBinLocation and Branch
                StockBranchBinLocationDR workStockDR = new StockBranchBinLocationDR(data);

                // Get DataSet
                StockBranchDR stockBranchDR = new StockBranchDR(stockService.GetStockBranchDataSet(workStockDR.StockBranch).Tables[0].Rows[0]);
                int stockBranchOid = workStockDR.StockBranch;
                // The move only happens when the stock branch record has a branch and a stock.
                // Otherwise nothing changes and no message is shown.
                if (stockBranchOid > 0 && stockBranchDR.Branch > 0)
                {
                    int stockBranchStockOid = stockBranchDR.Stock;
                    if (stockBranchStockOid > 0)
                    {
                        // Move Stock Branch Bin Location Location
                        stockService.SetNewStockBranchBinLocation(workStockDR.Oid, lkupBinLocation.IntValue);

                        // Reload Bin Location Content
                        // Has been Fined Out in Sorted Order
                        LoadCurrentStock(lkupBranch.IntValue, workStockDR.BinLocation);

                        // Restore Old Index
                        if (oldRowIndex >= 0 && oldRowIndex <= grdBinContent.Rows.Count)
                        {
                            grdBinContent.Focus();
                            grdBinContent.CurrentCell = grdBinContent[0, oldRowIndex];
                        }
                    }
                }

                btnTransferStockOut.Focus();
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Exactly one of stock or stock group must be positive. A group adds every stock item in
        /// that group to the location at the same sort order.
        /// </summary>
        private void AddStockOrStockGroupToBinLocation(int stock, int stockGroup, int branch, int location, int sortOrder)
        {
            // Check Branch
            if (branch <= 0)
                throw new System.Exception("A Branch must be entered");

            // Check Bin Location
            if (location <= 0)
                throw new System.Exception("A Bin location must be entered");

            // Check Stock and Stock Group
            if (stock <= 0 && stockGroup <= 0)
                throw new System.Exception("A Stock Item or a Stock Group should be entered");

            // Check Stock and Stock Group Both Set
            if (stock > 0 && stockGroup > 0)
                throw new System.Exception("A Stock Item or a Stock Group should be entered but not both");

            // Get Stock Oids
            // --------------

            // Sql
            string sql = "SELECT * FROM Stock WHERE Stock.OID is not null ";

            // Stock or Stock Group
            if (stock > 0)
                sql += "AND Oid=" + stock + " ";
            // Both ids are ints placed straight into the SQL text.
            if (stockGroup > 0)
                sql += "AND StockGroup=" + stockGroup + " ";

            // Versions
            CommonService commonservice = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

            // Get List Of Stock
            DataSet stockSet = commonservice.GetDataSetFromSql(sql);

            // For each stock code, set its bin location
            foreach (DataRow stockRow in stockSet.Tables[0].Rows)
            {
                // Has no affect not actually used
                // Just setting the database as desired
                DataSet dataSet = stockService.SetBranchBinLocation(HelperObject.ObjectToInt(stockRow["Oid"]), branch, location, sortOrder);
                // The grid is reloaded after each stock item is saved, so a group of N items runs
                // N content queries.
                LoadCurrentStock(branch, location);
            }
        }

        


        // SORT ORDER RECALCULATION

        private void btnRecalculateSortOrder_Click(object sender, EventArgs e)
        {
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

            try
            {
                // Set SortOrder
                grdBinContent.Sort(grdBinContent.Columns["Order"], System.ComponentModel.ListSortDirection.Ascending);

                // Get DRs
                System.Collections.Generic.List<StockBranchBinLocationDR> stockAndBinLocationDRs = new System.Collections.Generic.List<StockBranchBinLocationDR>();
                // The rows are copied into a list before renumbering. Writing SortOrder while
                // enumerating the sorted grid could reorder the rows under the loop.
                for (int i = 0; i < grdBinContent.Rows.Count; i++)
                {
                    DataGridViewRow dgv = grdBinContent.Rows[i];
                    DataRow data = ((DataRowView)dgv.DataBoundItem).Row;
                    StockBranchBinLocationDR stockAndBinLocationDR = new StockBranchBinLocationDR(data);
                    stockAndBinLocationDRs.Add(stockAndBinLocationDR);
                }

                // Recalculate and Save
                int recalculatedOrder = 0;
                foreach (StockBranchBinLocationDR stockAndBinLocationDR in stockAndBinLocationDRs)
                {
                    // New Sort Order
                    recalculatedOrder += 10;
                    stockAndBinLocationDR.SortOrder = recalculatedOrder;

                    // Save Record To Database

                    // Preseve New Label Requirement
                    bool newLabelRequired = stockAndBinLocationDR.NewLabelRequired;

                    // Get Record
                    DataSet dataSet = stockService.GetStockBranchBinLocationDataSet(stockAndBinLocationDR.Oid);
                    StockBranchBinLocationDR stockBranchBinLocationDR = new StockBranchBinLocationDR(dataSet);

                    // Change Record
                    stockBranchBinLocationDR.SortOrder = recalculatedOrder;

                    // Restore New Label To Preserve It
                    stockBranchBinLocationDR.NewLabelRequired = newLabelRequired;

                    // Save Record
                    stockService.SetStockBranchBinLocationDataSet(dataSet);
                }

                // Sort
                grdBinContent.Sort(grdBinContent.Columns["Order"], System.ComponentModel.ListSortDirection.Ascending);

                // Show As Saved
                UpdateTableToRecordSave();
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }


        // Standard

        /// <summary>
        /// Preforms ACCEPT actions for this EDIT SCREEN
        /// </summary>
        /// <returns>boolean</returns>
        public override bool HandleAccept()
        {
            // NOTE: This needs to be SetAccept not Accept via a BinLocationManagerDR object
            // LoadCurrentStock needs to be editable ( NOT] from this screen
            return false;
        }


        /// <summary>
        /// Cancels in-progress form WITH user check
        /// NOTE::::::::
        /// This function is called via code only - for regular user cancel actions use the 
        /// overriden ESC key catch elsewhere
        /// </summary>
        /// <returns>boolean - true if form is to exit - false to prevent form exit</returns>
        public override bool HandleCancel()
        {
            try
            {

                // If Check nothing is to be saved, return as is
                DataTable dataTable = grdBinContent.DataSource as DataTable;
                // If no bin has been loaded, there is nothing to lose, so the form may close.
                if (dataTable == null)
                    return true;

                // Check for changes made and not saved
                string changesMade = HelperDataSet.GetMemberChangedDetails(dataTable, false);

                // ProcessChanges made
                if (!string.IsNullOrEmpty(changesMade))
                {
                    string changesMade2show = "Changes made and not saved.  Quit without saving?";
                    // The default button is No, so pressing Enter keeps the form open.
                    DialogResult dr = System.Windows.Forms.MessageBox.Show(changesMade2show, "WARNING : Changes not saved", 
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Yes)
                        return true;
                    else if (dr == DialogResult.No)
                        return false;
                }
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }

            // An error while checking for changes still lets the form close.
            return true;
        }
        


        private void HandleBinLocationEditEvent(object sender, EventArgs e)
        {
            try
            {

                // Get Row Highlighted
                if (grdBinLocations.CurrentRow == null)
                    throw new System.Exception("Highlighted record not found to edit");

                // Get Index Highlighted
                if (grdBinLocations.CurrentRow.Index < 0)
                    throw new System.Exception("Highlighted record not found to edit");

                DataGridViewRow dgv = grdBinLocations.Rows[grdBinLocations.CurrentRow.Index];
                DataRow data = ((DataRowView)dgv.DataBoundItem).Row;

                // Make New Data Set
                DataSet dataSet = new DataSet();

                // Create new data table within it
                DataTable dataTable = new DataTable("BinLocation");

                // Add Columns
                foreach (DataColumn dc in this.BinLocations.Tables[0].Columns)
                {
                    // Only the name and type of each column are copied. This gives ImportRow a
                    // matching schema without copying the other search rows.
                    dataTable.Columns.Add(dc.ColumnName, dc.DataType);
                }

                // Import one row from grid row
                dataTable.ImportRow(data);

                // Add it to the dataset
                dataSet.Tables.Add(dataTable);

                // Launch Edit Screen
                BinLocationEdit newForm = new BinLocationEdit();
                newForm.DataSet = dataSet;
                newForm.MdiParent = this.MdiParent;
                // The callback refreshes the search row once the edit screen accepts.
                newForm.AcceptHandler = new Callback(BinLocationEditAcceptCallback);
                newForm.Show();
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void HandleBinContentEditEvent(object sender, EventArgs e)
        {
            try
            {
                // Get Row Highlighted
                if (grdBinContent.CurrentRow == null)
                    throw new System.Exception("Highlighted record not found to edit");

                // Get Index Highlighted
                if (grdBinContent.CurrentRow.Index < 0)
                    throw new System.Exception("Highlighted record not found to edit");

                DataGridViewRow dgv = grdBinContent.Rows[grdBinContent.CurrentRow.Index];
                DataRow data = ((DataRowView)dgv.DataBoundItem).Row;

                StockBranchBinLocationEdit activeEditForm = new StockBranchBinLocationEdit();

                // Check if the current selected record's Stock Take field loads correctly, if not then throw an exception
                int stockTake = HelperObject.ObjectToInt(data["StockTake"]);

                // Check if Stock Take is in progress - if so then notify user and make grid readonly
                if (stockTake > 0)
                {
                    StatusStripText = "Stock Take in Progress - cannot edit Bin Location";
                    // During a stock take, the content edit form still opens but is read-only.
                    activeEditForm.SetFormReadOnly();
                    // No Save: Copy of Readonly Form will make no changes
                }

                // Open the edit form as an MDI child and set no need for recalculate virtual title as not needed
                // where all controls are read only anyway
                activeEditForm.MdiParent = this.MdiParent;

                // Var
                activeEditForm.DataRowPassed = (DataRow)grdBinContent.GetHighlightedDataRowFromDataGridView();
                activeEditForm.AcceptHandler = new Callback(BinContentEditAcceptCallback);
                activeEditForm.Show();
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void HandleBinContentDeleteEvent(object sender, EventArgs e)
        {
            try
            {
                // Get Row Highlighted
                if (grdBinContent.CurrentRow == null)
                    throw new System.Exception("Highlighted record not found to edit");

                // Get Index Highlighted
                if (grdBinContent.CurrentRow.Index < 0)
                    throw new System.Exception("Highlighted record not found to edit");

                DataGridViewRow dgv = grdBinContent.Rows[grdBinContent.CurrentRow.Index];
                DataRow data = ((DataRowView)dgv.DataBoundItem).Row;

                // If this record is being stock taken then we cannot delete
                // Re-Calculate as rows with duplicate stock oid can be deleted

                // Check if the current selected record's Stock Take field loads correctly, if not then don't allow the record to be deleted
                int stockTake = HelperObject.ObjectToInt(data["StockTake"]);

                // Check if Stock Take is in progress - if so then notify user and the stock code cannot be deleted
                if (stockTake > 0)
                {
                    throw new System.Exception("Stock Take in Progress - cannot delete Bin Location");
                }

                // Get Stock Service
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                // The database row is deleted before the grid row. If the service call throws, the
                // grid is left unchanged.
                stockService.DeleteStockBranchBinLocation(HelperObject.ObjectToInt(data["Oid"]));

                // Delete marks the row, and Remove then takes it out of the table. The table then
                // holds no deleted-row change that would make cancel warn.
                data.Delete();
                BinContent.Tables[0].Rows.Remove(data);




            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void BinLocationEditAcceptCallback(Object dataSet)
        {
            // Check
            if (this.IsDisposed)
                return;

            // Check notes passed object
            try
            {
                DataSet ds = dataSet as DataSet;
                if (ds != null)
                {
                    // Check note in List 
                    int oidMaster = (int)ds.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow dr in BinLocations.Tables[0].Rows)
                    {
                        BinLocationDR dri = new BinLocationDR(dr);
                        if (dri.Oid == oidMaster)
                        {
                            // Update Grid Row
                            UpdateLocationRowFromSelectQuery(oidMaster, dr);
                            break;
                        }
                    }

                    // Accept changes
                    BinLocations.AcceptChanges();
                }
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void UpdateLocationRowFromSelectQuery(int oid, DataRow browseRow)
        {
            // Build Query
            string sql = "SELECT BinLocation.* FROM BinLocation WHERE Oid=" + oid + " ";

            // Do Select and Get Results
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            System.Data.DataSet ds = commonService.GetDataSetFromSql(sql);
            // The row is only overwritten when exactly one record comes back. A missing location
            // leaves the old values in place.
            if (ds != null && ds.Tables[0].Rows.Count == 1)
            {
                // Put returned data back into row clicked
                DataRow dr = ds.Tables[0].Rows[0];
                BinLocationDR dri = new BinLocationDR(dr);

                // Copy Updated Data From Result Back Into Row
                VeldazoDR.CopyFromOneRowToAnotherRow(dr, browseRow);
            }

            // Refresh Grid Row To Show Changes
            DataGridViewBase.SetRowVisibleInDataGridView(grdBinLocations, browseRow);
        }

        private void BinContentEditAcceptCallback(Object dataRowObject)
        {
            // Check
            if (this.IsDisposed)
                return;

            DataRow dr = dataRowObject as DataRow;
            if (dr != null)
            {
                // Refresh Grid Row To Show Changes
                grdBinContent.SetRowVisibleInDataGridView(dr);
            }
        }

        private void button_SaveOnly_Click(object sender, EventArgs e)
        {
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

            try
            {
                DataTable dataTable = grdBinContent.DataSource as DataTable;
                if (dataTable == null)
                    throw new System.Exception("Grid does not contain a data table");

                // Set SortOrder
                foreach(DataRow dr in dataTable.Rows)
                {
                    StockBranchBinLocationDR stockAndBinLocationDR = new StockBranchBinLocationDR(dr);

                    // Save Record To Database

                    // Values Needing Peserving
                    int sortOrder= stockAndBinLocationDR.SortOrder;
                    bool newLabelRequired = stockAndBinLocationDR.NewLabelRequired;

                    // Get Record
                    DataSet dataSet = stockService.GetStockBranchBinLocationDataSet(stockAndBinLocationDR.Oid);
                    StockBranchBinLocationDR stockBranchBinLocationDR = new StockBranchBinLocationDR(dataSet);

                    // Restore
                    stockBranchBinLocationDR.SortOrder = sortOrder;
                    stockBranchBinLocationDR.NewLabelRequired = newLabelRequired;

                    // Save Record
                    stockService.SetStockBranchBinLocationDataSet(dataSet);
                }

                // Sort
                grdBinContent.Sort(grdBinContent.Columns["Order"], System.ComponentModel.ListSortDirection.Ascending);

                // Show As Saved
                UpdateTableToRecordSave();
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void UpdateTableToRecordSave()
        {
            DataTable dataTable = grdBinContent.DataSource as DataTable;
            if (dataTable == null)
                throw new System.Exception("Grid does not contain a data table");

            // This clears change tracking after a save, so HandleCancel no longer asks about
            // unsaved changes.
            dataTable.AcceptChanges();
        }

        private void button_PrintBinLocationDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // Get DR
                DataRow dataRow = grdBinLocations.GetHighlightedDataRowFromDataGridView();

                // Show Report For Highlighted Bin Locations
                Veldazo.Report.StockBinLocationReport report = new Veldazo.Report.StockBinLocationReport();
                report.BranchOid = lkupBranch.IntValue;
                // The same oid is used for the start and end of the report range, so it covers the
                // highlighted location only.
                report.StartBinLocationOid = HelperObject.ObjectToInt(dataRow["Oid"]);   
                report.EndBinLocationOid = HelperObject.ObjectToInt(dataRow["Oid"]);
                report.Init();
                report.ShowPreview();
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
    


    } // End Of Class
} // End Of Namespace
