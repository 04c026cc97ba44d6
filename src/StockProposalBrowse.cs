/*
 * Lists stock proposals in a grid and opens the stock proposal editor to add, edit or delete them.
 * A search builds a SQL SELECT from the top-number, supplier and keyword filters and runs it
 * through the common service. The resulting table is bound to the grid and also kept in the
 * DataTable field. Add and edit open a modeless StockProposalEdit form whose callbacks later patch
 * the grid: new and edited rows are refreshed by re-querying that one proposal by Oid, and deleted
 * rows are removed by Oid. The Handle methods and callbacks catch exceptions and show the message
 * in the status strip instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
    public partial class StockProposalBrowse : BaseBrowseForm
    {
        public StockProposalBrowse()
        {
            // Builds the controls and wires the grid DoubleClick and form Load handlers; the grid
            // is first filled on Load, not here.
            this.InitializeComponent();
        }

        /// <summary>
        /// Accept opens the editor for the highlighted row through HandleEdit; performClose is
        /// never set to true, so this always returns false and the browse form stays open.
        /// </summary>
        public override bool HandleAccept()
        {
            bool performClose = false;

            try
            {
                this.HandleEdit();
            }
            catch (Exception ex)
            {
                performClose = false;
                this.StatusStripText = ex.Message;
            }

            return performClose;
        }

        public override bool HandleCancel()
        {
            bool performClose = false;

            try
            {
                // Nothing in the try can fail, so Cancel in practice returns true.
                performClose = true;
            }
            catch (Exception ex)
            {
                performClose = false;
                this.StatusStripText = ex.Message;
            }

            return performClose;
        }

        public override void HandleSearch()
        {
            try
            {
                // Re-runs the query with the current filter values, replacing the grid's table,
                // then moves focus to the grid so the keyboard works on the results.
                this.loadDataSetAndAssignToGrid();
                this.grdStockProposals.Focus();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        public override void HandleClear()
        {
            try
            {
                // Only the keyword and supplier filters are reset; the top number and the grid
                // contents stay as they are until the next search.
                this.edtKeywords.Text = "";
                this.lkupSupplier.Value = null;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void HandleAddEvent(object sender, EventArgs e)
        {
            HandleAdd();
        }

        private void HandleEditEvent(object sender, EventArgs e)
        {
            this.HandleEdit();
        }

        private void HandleDeleteEvent(object sender, EventArgs e)
        {
            this.HandleDelete();
        }

        // This is a call back when we add a new stock proposal.  We get back the
        // newly create data set and we must copy the data into the rowbrowse
        // in the grid a re-draw it.
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The editor is modeless, so this browse form may already be closed when the
                // callback fires; touching the grid then would fail.
                if (this.IsDisposed)
                {
                    return;

                }
                // The call back object is a data set which contains one row.
                DataSet dataSet = callBackObject as DataSet;

                // A callback object that is not a DataSet is ignored.
                if (dataSet != null)
                {
                    StockProposalDR stockProposalDR = new StockProposalDR(dataSet);

                    DataTable gridDataTable = grdStockProposals.DataSource as DataTable;

                    // With no bound table yet, a one-row table is fetched for the new Oid and
                    // bound directly. GetBaseSelectSql(0) adds no TOP clause.
                    if (gridDataTable == null)
                    {
                        // if we don't have an existing data table
                        // then just go to data grid

                        string sql = GetBaseSelectSql(0);

                        sql += " WHERE StockProposal.Oid = " + stockProposalDR.Oid;
                        sql += " ";

                        CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                        DataSet ds = commonService.GetDataSetFromSql(sql);

                        this.setNonDBFieldsInDataSet(ds);

                        grdStockProposals.DataSource = ds.Tables[0];

                    }
                    else
                    {

                        // The row is added to the table and given its Oid before it is filled, so
                        // it exists in the grid even if the re-query below copies nothing into it.
                        DataRow browseRow = gridDataTable.NewRow();
                        gridDataTable.Rows.Add(browseRow);
                        browseRow["Oid"] = stockProposalDR.Oid;
                        this.UpdateRowFromSelectQuery(stockProposalDR.Oid, browseRow);
                    }
                }
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {

            DataTable dataTable = ds.Tables[0];


            return dataTable;
        }

        // This is called when the user has edited a stock proposal and we
        // need to go to the database to get the current copy.  We
        // pass in the oid of the row we want and then we get all
        // the grid columns from the database, select the row from
        // the data table they relate to and then copy in the new
        // values (from the database).
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            // Passing 0 leaves out TOP; the WHERE on Oid limits the result to the one proposal.
            String sql = GetBaseSelectSql(0);

            sql += " WHERE StockProposal.Oid=" + oid + " ";
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

            DataSet ds = commonService.GetDataSetFromSql(sql);

            if (ds != null)
            {
                this.setNonDBFieldsInDataSet(ds);

                // Values are copied only when exactly one row comes back. With zero rows, for
                // example a proposal deleted elsewhere, browseRow keeps its old values but is
                // still selected and scrolled into view.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    DataRow fromRow = ds.Tables[0].Rows[0];

                    // copy all columns from the source row to the destinationrow
                    VeldazoDR.CopyFromOneRowToAnotherRow(fromRow, browseRow);

                }
            }

            // select the row and scroll inito view
            this.grdStockProposals.SetRowVisibleInDataGridView(browseRow);

        }


        /// <summary>
        /// The new proposal starts as an empty data set whose requester is the signed-in staff
        /// member. The editor shows modelessly, and the grid is only updated once its accept
        /// handler calls AddCompleteCallback.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                DataSet dataSet = StockProposalDR.ConstructDataSet();

                StockProposalDR stockProposalDR = new StockProposalDR(dataSet);

                stockProposalDR.RequestedByStaff = ClientApplicationManager.Instance.StaffOid;

                // Construct a form and set the parameters we always need
                StockProposalEdit form = new StockProposalEdit();
                form.DataSet = dataSet;
                // Sharing this form's MdiParent opens the editor as a sibling window in the same
                // MDI container.
                form.MdiParent = this.MdiParent;

                form.AcceptHandler = new Callback(this.AddCompleteCallback);

                form.Show();

            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        // This is a call back when we have edited a stock proposal.  We get back the
        // newly created data set and we must copy the data into the rowbrowse
        // corresponding to this stock proposal in the grid a re-draw it.
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }

            try
            {
                DataSet dataSet = callbackObject as DataSet;

                if (dataSet != null)
                {

                    // The Oid comes from the first row of the first table in the edited data set.
                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        int oid = (int)dataSet.Tables[0].Rows[0]["Oid"];

                        // This is a linear scan of the table kept by the last search. The first
                        // row with a matching Oid is refreshed from the database, and later rows
                        // are not checked.
                        foreach (DataRow browseRow in DataTable.Rows)
                        {

                            StockProposalDR stockProposalDR = new StockProposalDR(browseRow);

                            if (stockProposalDR.Oid == oid)
                            {
                                UpdateRowFromSelectQuery(oid, browseRow);

                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        private void DeleteCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }

            try
            {


                // The delete callback is expected to pass the deleted DataRow; any other object is
                // ignored.
                DataRow deleteRow = callbackObject as DataRow;

                if (deleteRow != null)
                {
                    int oid = (int)deleteRow["Oid"];

                    foreach (DataRow browseRow in DataTable.Rows)
                    {

                        CommunicationDR communicationDR = new CommunicationDR(browseRow);

                        if (communicationDR.Oid == oid)
                        {
                            // Removing a row invalidates the foreach enumerator over
                            // DataTable.Rows, so the loop must stop immediately afterwards.
                            DataTable.Rows.Remove(browseRow);
                            break;
                        }

                    }

                }
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }


        // Handle edit of a stock proposal via edit button
        public override void HandleEdit()
        {
            try
            {
                // Retrieve data for highlighted row
                DataRow browseRow = grdStockProposals.GetHighlightedDataRowFromDataGridView();

                /* Retrieve corresponding dataset */
                StockProposalDR stockProposalDR = new StockProposalDR(browseRow);

                // The grid row holds only browse columns, so the full proposal data set is fetched
                // by Oid before editing.
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                DataSet dataSet = stockService.GetStockProposalDataSet(stockProposalDR.Oid);

                // Show edit form
                StockProposalEdit form = new StockProposalEdit();
                form.DataSet = dataSet;
                form.MdiParent = this.MdiParent;

                // Accept refreshes the matching grid row from the database. Delete removes the
                // matching grid row.
                form.AcceptHandler = new Callback(this.EditCompleteCallback);
                form.DeleteHandler = new Callback(this.DeleteCompleteCallback);

                form.Show();


            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Deletes the highlighted proposal straight away through the stock service. No
        /// confirmation is asked and no editor is opened.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                // Retrieve data for highlighted row
                DataRow browseRow = grdStockProposals.GetHighlightedDataRowFromDataGridView();

                /* Retrieve corresponding dataset */
                StockProposalDR stockProposalDR = new StockProposalDR(browseRow);

                int oid = stockProposalDR.Oid;

                // delete the stock proposal
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                // The server delete runs first. If it throws, the code jumps to the catch and the
                // grid row stays, so the grid keeps matching the database.
                stockService.DeleteStockProposal(oid);

                // Marks the row deleted, then takes it out of its table so it disappears from the
                // grid.
                browseRow.Delete();

                // Remove the row from the DataTable
                browseRow.Table.Rows.Remove(browseRow);

            }

            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }

        }

        private void StockProposalBrowse_Load(object sender, EventArgs e)
        {
            // Set before the first load, so the initial query is limited to TOP 100.
            this.edtTopNumber.IntValue = 100;
            this.grdStockProposals.SetDefaultsForADataGridView();
            this.loadDataSetAndAssignToGrid();

            // Add, edit and delete entries are appended to the grid's standard context menu, with
            // F8, F12 and Shift+F9 as shortcut keys.
            ContextMenuStrip strip = DataGridViewBase.GetContextMenuStripForADataGridView(grdStockProposals);

            ToolStripMenuItem itemAddStockProposal = new ToolStripMenuItem("Add Stock Proposal", Veldazo.Image.Add, new System.EventHandler(this.HandleAddEvent), System.Windows.Forms.Keys.F8);

            strip.Items.Add(itemAddStockProposal);
            ToolStripMenuItem itemEditStockProposal = new ToolStripMenuItem("Edit Stock Proposal", Veldazo.Image.Edit, new System.EventHandler(this.HandleEditEvent), System.Windows.Forms.Keys.F12);
            strip.Items.Add(itemEditStockProposal);

            ToolStripMenuItem itemDeleteStockProposal = new ToolStripMenuItem("Delete Stock Proposal", Veldazo.Image.Clear, new System.EventHandler(this.HandleDeleteEvent), Keys.F9 | Keys.Shift);
            strip.Items.Add(itemDeleteStockProposal);
        }

        private void grdStockProposals_DoubleClick(object sender, EventArgs e)
        {
            this.HandleEdit();
        }

        ///
        /// Get the select statement used to retrieve the data table for the grid.
        ///
        /// Builds a basic sql with optional top.  It also picks the Code of related tables and names these
        /// StockGroupCode etc.  These are then used in the column assignment in loadDataSetAndAssignToGrid
        /// 
        private string GetBaseSelectSql(int topNumber)
        {
            string selectSql = "SELECT ";

            // topNumber only decides whether a TOP clause appears. The count written into the SQL
            // is read from edtTopNumber, so a search with the edit at 50 gives "SELECT  TOP 50
            // ...". A value of 0 or less gives no TOP and returns every matching row.
            if (topNumber > 0)
            {
                selectSql = selectSql + " TOP " + this.edtTopNumber.IntValue.ToString() + " ";

            }

            selectSql += " StockProposal.*, ";
            // Related codes are aliased, for example StockGroupCode, so the grid columns can bind
            // to them by name in loadDataSetAndAssignToGrid.
            selectSql += " StockGroup.Code AS StockGroupCode, DiscountGroup.Code AS DiscountGroupCode, ";
            selectSql += " Staff.Code AS StaffCode, Branch.Code AS BranchCode, ";
            selectSql += " BinLocation.Description AS BinLocationDescription ";
            selectSql += " FROM StockProposal ";
            // LEFT JOINs keep proposals that have no stock group, discount group, staff, branch or
            // bin location; the aliased code for a missing relation is null. The returned SQL ends
            // with a space and has no WHERE, so callers add their own.
            selectSql += " LEFT JOIN StockGroup ON StockProposal.StockGroup=StockGroup.Oid ";
            selectSql += " LEFT JOIN DiscountGroup ON StockProposal.DiscountGroup=DiscountGroup.Oid ";
            selectSql += " LEFT JOIN Staff ON StockProposal.RequestedByStaff=Staff.Oid ";
            selectSql += " LEFT JOIN Branch ON StockProposal.Branch=Branch.Oid ";
            selectSql += " LEFT JOIN BinLocation ON StockProposal.BinLocation=BinLocation.Oid ";

            return selectSql;
        }

        private void loadDataSetAndAssignToGrid()
        {
            string selectSql = GetBaseSelectSql(this.edtTopNumber.IntValue);

            // Starts a WHERE clause that each later filter extends with AND.
            selectSql += "WHERE StockProposal.OID is not null ";
            
            
            // A supplier IntValue of 0 or less adds no supplier filter.
            if(this.lkupSupplier.IntValue > 0)
            {
                selectSql +=  "AND StockProposal.Supplier=" + this.lkupSupplier.IntValue + " ";
            }
            
            string[] stringBreakDown;
            if (this.edtKeywords.Text.Length > 0)
            {
                // String searches are made on words
                stringBreakDown = this.edtKeywords.Text.Split(' ');

                selectSql += "AND (";

                // Each field gets a group in which every word must match, and the groups are
                // joined with OR. For example, "RED BOLT" becomes AND (((Code LIKE '%RED%') AND
                // (Code LIKE '%BOLT%')) OR ((DescriptionLineOne LIKE '%RED%') AND ...) ...), so
                // all the words must appear in the same field.
                string[] fieldsWithAgeToSearch = { "StockProposal.Code", "StockProposal.DescriptionLineOne", "StockProposal.Brand", "StockProposal.ManufactureMarking" };
                foreach (string fieldName in fieldsWithAgeToSearch)
                {
                    selectSql += "(";

                    foreach (string words in stringBreakDown)
                    {
                        // A single quote in a word is doubled so it stays inside the SQL string
                        // literal.
                        selectSql += "(" + fieldName + " LIKE " + "'%" + words.Replace("'", "''") + "%')";

                        selectSql += " AND ";
                    }

                    // Strips the trailing " AND " (5 characters) left after the last word of a
                    // field.
                    selectSql = selectSql.Remove(selectSql.Length - 5);
                    selectSql += ") OR ";
                }

                // Strips the trailing " OR " (4 characters) left after the last field, then closes
                // the outer parenthesis.
                selectSql = selectSql.Remove(selectSql.Length - 4);
                selectSql += ")";
            }

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

            // The table is kept in the DataTable field because the edit and delete callbacks
            // search it by Oid.
            this.DataTable = commonService.GetDataTableFromSql(selectSql);

            grdStockProposals.DataSource = this.DataTable;

            // The designer already binds Code, Description, ManufactureMarkings, Branch and Staff.
            // These remaining columns are bound here to the StockProposal columns or the aliases
            // built in GetBaseSelectSql.
            grdStockProposals.Columns["Brand"].DataPropertyName = "Brand";
            grdStockProposals.Columns["Unit"].DataPropertyName = "UnitDescription";
            grdStockProposals.Columns["BuyingInstructions"].DataPropertyName = "BuyingInstructions";
            grdStockProposals.Columns["StockGroup"].DataPropertyName = "StockGroupCode";
            grdStockProposals.Columns["DiscountGroup"].DataPropertyName = "DiscountGroupCode";
            grdStockProposals.Columns["CostPrice"].DataPropertyName = "CostPrice";
            grdStockProposals.Columns["SellingPrice"].DataPropertyName = "SellingPrice";
            grdStockProposals.Columns["BinLocation"].DataPropertyName = "BinLocationDescription";
            grdStockProposals.Columns["Quantity"].DataPropertyName = "Quantity";

            // The count shows the rows loaded, which is at most the top number when that is
            // greater than 0.
            this.StatusStripText = "Count: " + DataTable.Rows.Count;
        }
    }
}
