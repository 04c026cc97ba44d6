/*
 * Lists LLPrinter records in a grid and drives adding, editing and deleting them through an
 * LLPrinterEdit child form and the common service. Loading builds a SELECT over LLPrinter ordered
 * by PrinterName, keeps the first result table in the DataTable field and binds it to the grid;
 * form load, search and clear all reload this way. Add and edit pass a callback to the edit form;
 * when it reports back with an Oid, the matching grid row is refreshed from a one-row query, then
 * selected and scrolled into view. In lookup mode, accept hands the highlighted row back through
 * AcceptHandler instead of opening an edit.
 */
namespace Veldazo
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class LLPrinterBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Holds the table most recently bound by loadDataSetAndAssignToGrid; the edit callback
        /// searches it by Oid and delete removes rows from it, so it stays null until a load
        /// returns a data set.
        /// </summary>
        private DataTable DataTable;

        public LLPrinterBrowse() 
        {
            InitializeComponent();
        }

        #region SELECT clause

        /// <summary>
        /// Returns only the SELECT and FROM parts, with no WHERE, so the full load and the
        /// single-row refresh read the same columns; each caller appends its own WHERE.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string baseSql; 
            baseSql = "SELECT ";
            baseSql += " LLPrinter.* ";

            baseSql += " FROM LLPrinter ";
            return baseSql;
        }

        #endregion

        #region SELECT methods

        /// <summary>
        /// Loads the data into the DataSet and assigns it to the DataGrid.
        /// </summary>
        private void loadDataSetAndAssignToGrid()
        {
            //Build the fixed part of the WHERE clause for the SQL
            string whereClause;
            // Keeps only rows whose OID is set.
            whereClause = " WHERE LLPrinter.OID is not null ";

            string selectSql;
            selectSql = GetBaseSelectSql();
            selectSql += whereClause;
            // Sorting by name gives the grid a stable order after every reload.
            selectSql += " ORDER BY LLPrinter.PrinterName ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = commonService.GetDataSetFromSql(selectSql);
            // A null data set unbinds the grid rather than leaving rows from an earlier load on
            // screen.
            if(dataSet != null)
            {
                // Only the first table of the result is used.
                DataTable = dataSet.Tables[0];
                // This string column is not returned by the query and exists only in this
                // client-side table.
                DataTable.Columns.Add("GeneralLedgerAccountGroupString", typeof(string));

                foreach(DataRow dataRow in DataTable.Rows)
                {
                    //Create the record to force calculation of required fields
                    new LLPrinterDR(dataRow);
                }

                // Binding happens after the loop, so the grid first sees the rows once every
                // wrapper has been created.
                dataGridViewBase1.DataSource = DataTable;
            }
            else
            {
                dataGridViewBase1.DataSource = null;
            }
        }
        #endregion
 
        #region BaseForm Methods

        /// <summary>
        /// Returning true closes the browse. In lookup mode the highlighted row is wrapped and
        /// passed to AcceptHandler, and any exception is shown in the status strip with false
        /// returned so the browse stays open; outside lookup mode accept opens the edit form
        /// instead.
        /// </summary>
        public override bool HandleAccept()
        {
            //Check whether behaving as a lookup
            if(InLookup)
            {
                //Pass back the details and close the browse, else carry out the usual HandleAccept code
                try
                {
                    // With no handler set, the browse still closes but passes nothing back.
                    if(AcceptHandler != null)
                    {
                        DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);

                        LLPrinterDR lLPrinterDR = new LLPrinterDR(dataRow);
                        //Call the callback which will carry out return processing on behalf of the browse opener
                        AcceptHandler(lLPrinterDR);
                    }
                }
                catch(Exception exception)
                {
                    StatusStripText = exception.Message;
                    return false;
                }
                //Close the browse
                return true;
            }
            else
            {
                // Outside lookup mode, accept edits the current row, and returning false keeps the
                // browse open while the edit form is shown.
                HandleEdit();
                return false;
            }
        }
        
        /// <summary>
        /// The query takes no user criteria, so clearing amounts to reloading the full list.
        /// </summary>
        public override void HandleClear()
        {
            //Search the database to reset the data
            HandleSearch();
        }

        /// <summary>
        /// Reloads every row; no search criteria are read.
        /// </summary>
        public override void  HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            //Set the focus to the grid so that the down arrow can be pressed to navigate it - hotkeys will not work as
            //the focus is removed from the search panel.
            dataGridViewBase1.Focus();
        }
        #endregion

        #region Add/Edit/Delete
        /// <summary>
        /// Re-reads one printer by Oid, e.g. oid 42 gives " WHERE LLPrinter.Oid=42 ", and copies
        /// only PrinterName into browseRow through the LLPrinterDR wrappers; the other columns keep
        /// their values. If the query returns no rows or more than one, nothing is copied, but the
        /// row is still located and selected. Selecting it sets CurrentCell, which moves the grid's
        /// CurrentRow that GetFromCurrentRow reads for later edits and deletes.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string selectSql;
            selectSql = GetBaseSelectSql();
            selectSql += " WHERE LLPrinter.Oid=" + oid + " ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = commonService.GetDataSetFromSql(selectSql);
            if(dataSet != null && dataSet.Tables[0].Rows.Count == 1)
            {
                DataRow dataRow = dataSet.Tables[0].Rows[0];
                LLPrinterDR browseRowDR = new LLPrinterDR(browseRow);
                LLPrinterDR dataRowDR = new LLPrinterDR(dataRow);
                browseRowDR.PrinterName = dataRowDR.PrinterName;

            }

            //Find the row and select it
            foreach(DataGridViewRow dataGridViewRow in dataGridViewBase1.Rows)
            {
                DataRowView dataRowView = (DataRowView)(dataGridViewRow.DataBoundItem);
                // Compares DataRow references, so it matches the exact row passed in, not any row
                // with the same Oid.
                if(dataRowView.Row == browseRow)
                {
                    if(!dataGridViewRow.Displayed)
                    {
                        // Scrolls only when the row is off screen, so a visible row does not jump
                        // to the top.
                        dataGridViewBase1.FirstDisplayedScrollingRowIndex = dataGridViewRow.Index;
                    }
                    dataGridViewBase1.CurrentCell = dataGridViewRow.Cells[0];
                    dataGridViewRow.Selected = true;
                    dataGridViewRow.Cells[0].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Called by the edit form after an add, with a data set whose first table's first row
        /// holds the new Oid. An empty row is appended to the bound table, which is created from
        /// LLPrinter's column definitions if the grid has nothing bound, then its Oid is set and it
        /// is filled through UpdateRowFromSelectQuery. A table created here is bound to the grid
        /// only; the DataTable field is not changed.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                //Discard any callbacks if the form has been closed
                if(IsDisposed)
                {
                    // The edit form is not closed with the browse, so its callback can arrive
                    // after the browse is disposed.
                    return;
                }
                DataSet dataSet = callBackObject as DataSet;
                if(dataSet == null)
                {
                    // Any callback object other than a DataSet is ignored.
                    return;
                }
                DataTable dataTable = dataGridViewBase1.DataSource as DataTable;
                if(dataTable == null)
                {
                    dataTable = new DataTable();
                    VeldazoDR.AddColumnsToTable(dataTable, LLPrinterDR.DBColumnDefinitions);

                    dataGridViewBase1.DataSource = dataTable;
                }
                DataRow dataRow = dataTable.NewRow();

                // The row is added to the bound table before it is filled, so
                // UpdateRowFromSelectQuery can find it among the grid rows and select it.
                dataTable.Rows.Add(dataRow);

                LLPrinterDR lLPrinterDR = new LLPrinterDR(dataSet.Tables[0].Rows[0]);

                dataRow["Oid"] = lLPrinterDR.Oid;
                UpdateRowFromSelectQuery(lLPrinterDR.Oid, dataRow);
            }
            catch(Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Builds an unsaved data set for a new printer: an LLPrinter table with one row whose
        /// PrinterName is an empty string, and an empty LLPaperSource table with both its database
        /// and non-database columns. The edit form receives it, and the grid changes only when that
        /// form calls AddCompleteCallback.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                DataSet dataSet = new DataSet();
                DataTable dataTable = new DataTable("LLPrinter");

                VeldazoDR.AddColumnsToTable(dataTable, LLPrinterDR.DBColumnDefinitions);

                DataRow dataRow = dataTable.NewRow();
                LLPrinterDR lLPrinterDR = new LLPrinterDR(dataRow);
                lLPrinterDR.PrinterName = "";

                dataTable.Rows.Add(dataRow);
                dataSet.Tables.Add(dataTable);
                
                DataTable LLPaperSourceTable = new DataTable("LLPaperSource");
                VeldazoDR.AddColumnsToTable(LLPaperSourceTable, LLPaperSourceDR.DBColumnDefinitions);
                LLPaperSourceDR.AddNonDBColumnsToTable(LLPaperSourceTable);
                dataSet.Tables.Add(LLPaperSourceTable);

                LLPrinterEdit childForm = new LLPrinterEdit();   
                // Show is non-modal, so HandleAdd returns at once and the result comes back only
                // through the callback.
                childForm.MdiParent = MdiParent;
                childForm.DataSet = dataSet;
                childForm.AcceptHandler = new Callback(AddCompleteCallback);
                childForm.Show();
            }
            catch(Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }
        
        /// <summary>
        /// Returns null when there is no current row, when it is not bound to a DataRowView, or
        /// when that view has no DataRow, so callers can report a clear message instead of failing
        /// on a null.
        /// </summary>
        private LLPrinterDR GetFromCurrentRow()
        {
            DataGridViewRow dataGridViewRow = dataGridViewBase1.CurrentRow;
            if(dataGridViewRow == null)
            {
                return null;
            }
            DataRowView dataRowView = dataGridViewRow.DataBoundItem as DataRowView;
            if(dataRowView == null)
            {
                return null;
            }
            DataRow dataRow = dataRowView.Row;
            if(dataRow == null)
            {
                return null;
            }
            return new LLPrinterDR(dataRow);
        }

        /// <summary>
        /// This is the callback which is called when returning from a valid Edit screen.
        /// The Primary Key returned as the sole row and column in the Data set.
        /// </summary>
        /// <param name="callbackObject"></param>
        private void EditCompleteCallback(object callbackObject)
        {
            //Discard any callbacks if the form has been closed
            if(IsDisposed)
            {
                return;
            }
            try
            {
                // The first row of the first table carries the saved Oid; a null or empty data set
                // leaves the grid unchanged.
                DataSet dataSet = callbackObject as DataSet;
                //A valid dataset is returned if the edit was valid
                if(dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    //Get the Primary Key from the Dataset
                    int oid = (int)dataSet.Tables[0].Rows[0]["Oid"];
                    // If no loaded row has that Oid, nothing is refreshed.
                    foreach(DataRow dataRow in DataTable.Rows)
                    {
                        LLPrinterDR lLPrinterDR = new LLPrinterDR(dataRow);
                        if(lLPrinterDR.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, dataRow);
                            break;
                        }
                    }
                }
            }
            catch(Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Unlike add, the edit data set is fetched fresh from the service by Oid, so the form sees
        /// the stored record rather than the grid's copy.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                LLPrinterDR lLPrinterDR = GetFromCurrentRow();
                if(lLPrinterDR == null)
                {
                    // Thrown so the catch below puts the message in the status strip.
                    throw new Exception("Highlighted record not found to edit");
                }
                int oid = lLPrinterDR.Oid;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSet = commonService.GetLLPrinterDataSet(oid);

                LLPrinterEdit childForm = new LLPrinterEdit();   
                childForm.MdiParent = MdiParent;
                childForm.DataSet = dataSet;
                childForm.AcceptHandler = new Callback(EditCompleteCallback);
                childForm.Show();
            }
            catch(Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }
        /// <summary>
        /// Deletes in the database first and removes the grid row only afterwards, so if the
        /// service call throws, the row stays visible and the message is shown.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                LLPrinterDR lLPrinterDR = GetFromCurrentRow();
                if(lLPrinterDR == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                int oid = lLPrinterDR.Oid;
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                commonService.DeleteLLPrinter(oid);
                //Remove the row from the datatable to update the display
                DataTable.Rows.Remove(lLPrinterDR.Row);
            }
            catch(Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        #endregion

        /// <summary>
        /// Grid defaults are applied once here before the first load; later reloads go through
        /// HandleSearch.
        /// </summary>
        private void LLPrinterBrowse_Load_1(object sender, EventArgs e)
        {
            SetDefaultControlDetails(dataGridViewBase1);

            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

 

    }

}
