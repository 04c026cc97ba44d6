/*
 * Runs a browse window over CommunicationType records: it builds a filtered SELECT from the Active
 * switch and the Code and Keywords boxes, and binds the first returned table to the grid.
 * Searches, clears and the load handler all end in the same grid reload. In lookup mode, Accept
 * hands the highlighted row to the caller's AcceptHandler; otherwise it opens the edit window. Add
 * and Edit open a CommunicationTypeEdit whose callback re-reads the saved record by Oid into the
 * grid row and highlights it. Delete calls the service and then drops the row from the shared
 * DataTable field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Veldazo;

namespace Veldazo
{
    //-----------------------------------------------------------------------
    //-----------------------------------------------------------------------
    //  Class Declaration
    //-----------------------------------------------------------------------
    //-----------------------------------------------------------------------
    public partial class CommunicationTypeBrowse : Veldazo.BaseBrowseForm
    {
        /// <summary>
        /// Holds the table last bound to the grid by a search; the edit callback and Delete look
        /// rows up in it, so it stays null until the first successful load.
        /// </summary>
        private DataTable DataTable = null;

        //-----------------------------------------------------------------------
        //  Constructor and Close/Dispose routines
        //-----------------------------------------------------------------------
        public CommunicationTypeBrowse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives the shared SELECT prefix; callers append either the search WHERE clause or a
        /// single-Oid WHERE clause, so both queries return the same columns.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string strCmd = "SELECT ";
            strCmd = strCmd + " CommunicationType.*";
            strCmd = strCmd + " FROM CommunicationType ";
            return strCmd;
        }
        /// <summary>
        /// Builds the WHERE clause from the search controls, runs the query through the common
        /// service, and rebinds the grid; the always-true OID test lets every later filter start
        /// with AND.
        /// </summary>
        private void loadDataSetAndAssignToGrid()
        {
            //--------------------------
            // load dataset to send to grid
            //--------------------------
            string WhereClause = " WHERE CommunicationType.OID is not null ";
            // active only ?
            if (this.switchEdit_Active.Checked)
            {
                // Applied only while the switch is on, which HandleClear and the designer both set
                // as the default.
                WhereClause = WhereClause + " AND CommunicationType.Active = 1";
            }
            if (!String.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
            {
                string val = HelperString.SqlSafe(this.upperCaseEdit_Code.Text);
                // A prefix match: Code "EM" adds Code like 'EM%'.
                WhereClause = WhereClause + " AND CommunicationType.Code like '" + val + "%'";
            }
            if (!String.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text))
            {
                string searchString = this.upperCaseEdit_Keywords.Text;
                // Each field that HelperString splits out on the space character adds its own AND
                // clause, so all words must appear; "RED PHONE" gives two LIKE tests against Code
                // plus a space plus Description.
                for (int i = 0; i < HelperString.FieldCount(searchString, ' '); i++)
                {
                    string val = HelperString.SqlSafe(HelperString.Field(searchString, i, ' '));
                    // coalesce keeps a null Code or Description from making the whole
                    // concatenation null and dropping the row.
                    WhereClause = WhereClause + " AND coalesce(CommunicationType.Code,'') +' '+ coalesce(Description,'') like '%" + val + "%' ";
                }
            }
            string SelectStatement = GetBaseSelectSql();
            SelectStatement = SelectStatement + WhereClause;
            // Ordering by Code keeps the grid in code order after each reload.
            SelectStatement = SelectStatement + " ORDER BY CommunicationType.Code ";
            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

            DataSet dataSet = service.GetDataSetFromSql(SelectStatement);
            // With no DataSet the grid is unbound and shows no rows, but the DataTable field keeps
            // the previous table.
            if (dataSet != null)
            {
                this.DataTable = dataSet.Tables[0];
                this.dataGridView1.DataSource = DataTable;
            }
            else
            {
                this.dataGridView1.DataSource = null;
            }
        }
        /// <summary>
        /// Returns true only when a lookup accept got through without an exception; any error is
        /// shown in the status strip and gives false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (this.InLookup)
            {
                try
                {
                    if (this.AcceptHandler != null)
                    {
                        // Build our Data Record object to return
                        DataRow currentRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridView1);
                        // The record is built from whatever row the grid highlights; if the
                        // handler is null, nothing is built and the result is still true.
                        CommunicationTypeDR dataRecord = new CommunicationTypeDR(currentRow);
                        // Set the return value
                        this.AcceptHandler.Invoke(dataRecord);
                    }
                }
                catch (Exception ex)
                {
                    this.StatusStripText = ex.Message;
                    return false;
                }
                return true;
            }
            else
            {
                // Outside lookup mode Accept acts as Edit and returns false.
                this.HandleEdit();
                return false;
            }
        }
        /// <summary>
        /// Restores the default filters (active only, empty code and keywords) and reloads the
        /// grid.
        /// </summary>
        public override void HandleClear()
        {
            //--------------------------
            // clear the screen
            //--------------------------
            this.switchEdit_Active.Checked = true;
            this.upperCaseEdit_Code.Text = "";
            this.upperCaseEdit_Keywords.Text = "";
            // The search runs only after all three controls are reset, so the reload sees the
            // cleared filters.
            this.HandleSearch();
        }
        public override void HandleSearch()
        {
            //--------------------------
            // load the data and set SearchText
            //--------------------------
            this.loadDataSetAndAssignToGrid();
            // Focus goes to the grid so keyboard navigation starts on the results.
            this.dataGridView1.Focus();
        }
        /// <summary>
        /// Re-reads one record by Oid and copies Active, Code and Description into browseRow, then
        /// scrolls to that row and selects it.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            // get the specific record
            string SelectStatement = GetBaseSelectSql();
            // The Oid is an int, so it is concatenated directly with no quoting.
            SelectStatement = SelectStatement + " WHERE CommunicationType.Oid=" + oid + " ";
            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

            DataSet dataSet = service.GetDataSetFromSql(SelectStatement);
            // Remember the list will have the full row so update the existing row
            if ((dataSet != null) && (dataSet.Tables[0].Rows.Count == 1))
            {
                // The copy happens only when exactly one row comes back; with zero or several rows
                // browseRow keeps its old values, but the highlight below still runs.
                DataRow dataRow = dataSet.Tables[0].Rows[0];
                CommunicationTypeDR LocalBrowseDataRecord = new CommunicationTypeDR(browseRow);
                CommunicationTypeDR SelectDataRecord = new CommunicationTypeDR(dataRow);

                // The values are assigned through a record built over browseRow, so the row
                // already shown in the grid is what changes.
                LocalBrowseDataRecord.Active = SelectDataRecord.Active;
                LocalBrowseDataRecord.Code = SelectDataRecord.Code;
                LocalBrowseDataRecord.Description = SelectDataRecord.Description;
            }
            // intialize the highlight
            foreach (DataGridViewRow dataGridViewRow in dataGridView1.Rows)
            {
                //get the underlying datarow
                DataRowView dataRowView = (DataRowView)dataGridViewRow.DataBoundItem;
                DataView dataView = dataRowView.DataView;
                DataRow thisRow = dataRowView.Row;

                // Rows are matched by reference to the DataRow, not by Oid, and the loop stops at
                // the first match.
                if (thisRow == browseRow)
                {
                    // scroll the row into view
                    if (!dataGridViewRow.Displayed)
                    {
                        // Scrolls only when the row is off screen, so a visible row leaves the
                        // scroll position alone.
                        dataGridView1.FirstDisplayedScrollingRowIndex = dataGridViewRow.Index;
                    }
                    // Setting CurrentCell moves the grid's current row, which GetFromCurrentRow
                    // later reads.
                    dataGridView1.CurrentCell = dataGridViewRow.Cells[0];
                    dataGridViewRow.Selected = true;
                    dataGridViewRow.Cells[0].Selected = true;
                    break;
                }
            }
        }
        /// <summary>
        /// Called by the edit window after an Add; it appends a row for the new record, then fills
        /// it by re-querying its Oid.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            // The edit window can outlive this browse form, so a disposed form ignores the
            // callback.
            if (this.IsDisposed)
            {
                return;
            }
            try
            {
                DataSet dataSet = callBackObject as DataSet;
                if (dataSet == null)
                {
                    return;
                }
                DataTable dataTable = this.dataGridView1.DataSource as DataTable;
                // When no search has bound a table yet, an empty one with the record's column
                // definitions is created and bound first.
                if (dataTable == null)
                {
                    dataTable = new DataTable();
                    VeldazoDR.AddColumnsToTable(dataTable, CommunicationTypeDR.DBColumnDefinitions);
                    this.dataGridView1.DataSource = dataTable;
                }
                // The row is added before the re-query so the highlight loop can find it among the
                // grid rows.
                DataRow browseRow = dataTable.NewRow();
                dataTable.Rows.Add(browseRow);

                CommunicationTypeDR SelectDataRecord = new CommunicationTypeDR(dataSet.Tables[0].Rows[0]);
                // Only the Oid comes from the returned DataSet; the other columns are loaded by
                // UpdateRowFromSelectQuery.
                browseRow["Oid"] = SelectDataRecord.Oid;
                this.UpdateRowFromSelectQuery(SelectDataRecord.Oid, browseRow);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Builds a one-row DataSet with defaults (active, code NEW, description New) and opens it
        /// in a CommunicationTypeEdit whose accept goes to AddCompleteCallback.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                // build the dataset to pass to CommunicationTypeEdit
                DataTable table = new DataTable("CommunicationType");
                VeldazoDR.AddColumnsToTable(table, CommunicationTypeDR.DBColumnDefinitions);
                DataRow record = table.NewRow();
                CommunicationTypeDR dataRecord = new CommunicationTypeDR(record);
                dataRecord.Active = true;
                dataRecord.Code = "NEW";
                dataRecord.Description = "New";
                table.Rows.Add(record);
                // now pass this data set to CommunicationTypeEdit
                CommunicationTypeEdit communicationTypeEdit = new CommunicationTypeEdit();
                // Shares this form's MDI parent so the edit window opens in the same container.
                communicationTypeEdit.MdiParent = MdiParent;
                communicationTypeEdit.DataSet = new DataSet();
                communicationTypeEdit.DataSet.Tables.Add(table);
                // set the onAccept handler
                communicationTypeEdit.AcceptHandler = new Callback(AddCompleteCallback);
                communicationTypeEdit.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Returns null when there is no current row or it is not bound to a DataRowView, so
        /// callers can report that nothing is highlighted.
        /// </summary>
        private CommunicationTypeDR GetFromCurrentRow()
        {
            // get table, record and Oid from the highlighted row
            DataGridViewRow dataGridViewRow = this.dataGridView1.CurrentRow;
            if (dataGridViewRow == null)
            {
                return null;
            }
            DataRowView dataRowView = dataGridViewRow.DataBoundItem as DataRowView;
            if (dataRowView == null)
            {
                return null;
            }
            DataRow dataRow = dataRowView.Row;
            if (dataRow == null)
            {
                return null;
            }
            return new CommunicationTypeDR(dataRow);
        }
        /// <summary>
        /// Called by the edit window after an Edit; it finds the row with the saved Oid in the
        /// DataTable field and refreshes it from the database.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }
            try
            {
                DataSet dataSet = callbackObject as DataSet;
                if ((dataSet != null) && (dataSet.Tables[0].Rows.Count > 0))
                {
                    // Only the first row of the first table is used to find the Oid.
                    int oid = (int)dataSet.Tables[0].Rows[0]["Oid"];
                    // find the dataRow in my datatable to Update
                    foreach (DataRow dataRow in this.DataTable.Rows)
                    {
                        CommunicationTypeDR browseRow = new CommunicationTypeDR(dataRow);
                        // Rows with no matching Oid are left as they are; if the record is not in
                        // the current search results, nothing changes.
                        if (browseRow.Oid == oid)
                        {
                            this.UpdateRowFromSelectQuery(oid, dataRow);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Loads the full record from the server by the highlighted row's Oid and opens it for
        /// editing; a missing highlight is thrown and ends up in the status strip.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                CommunicationTypeDR dataRecord = this.GetFromCurrentRow();
                if (dataRecord == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }
                int Oid = dataRecord.Oid;

                // get the dataset from the server for this record
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The edit window gets the server's DataSet, not the grid row, so unsaved grid
                // data never reaches it.
                DataSet dataSet = service.GetCommunicationTypeDataSet(Oid);
                CommunicationTypeEdit communicationTypeEdit = new CommunicationTypeEdit();
                communicationTypeEdit.MdiParent = this.MdiParent;
                communicationTypeEdit.DataSet = dataSet;
                communicationTypeEdit.AcceptHandler = new Callback(EditCompleteCallback);
                communicationTypeEdit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Deletes on the server first, then removes the local row; if the service call throws, the
        /// grid row stays and the message is shown.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                CommunicationTypeDR dataRecord = this.GetFromCurrentRow();
                if (dataRecord == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                int Oid = dataRecord.Oid;

                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                service.DeleteCommunicationType(Oid);
                // remove it from DataTable 
                this.DataTable.Rows.Remove(dataRecord.Row);
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Applies the base form's default grid settings, then runs the first search with the
        /// designer's default filters (active only).
        /// </summary>
        private void CommunicationTypeBrowse_Load_1(object sender, EventArgs e)
        {
            this.SetDefaultControlDetails(this.dataGridView1);
            //--------------------------
            // load the data and set SearchText
            //--------------------------
            this.loadDataSetAndAssignToGrid();
            this.dataGridView1.Focus();
        }
    }
}
