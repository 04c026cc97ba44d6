/*
 * Lists Rebate records in a grid, filtered by the Active and Public switches, a code prefix and
 * keywords, and opens PayableRebateEdit to add or change one. The Load handler fetches the two
 * services every query needs, then runs the first search. Each search builds SQL text from the
 * filters, runs it through the common service and binds the first table to the grid, keeping it in
 * DataTable. When the edit form reports back, the affected grid row is refreshed by re-running the
 * base select for that one Oid; in lookup mode Accept hands the highlighted row to AcceptHandler
 * instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;




namespace Veldazo
{
    public partial class PayableRebateBrowse : BaseBrowseForm
    {

        /// <summary>
        /// Table currently bound to the grid; only loadDataSetAndAssignToGrid assigns it, while
        /// EditCompleteCallback and HandleDelete search and change it, so it is null until the
        /// first search.
        /// </summary>
        private DataTable DataTable;

        /// <summary>
        /// Both services stay null until PayableRebateBrowse_Load runs, so no search or action
        /// works before the form has loaded.
        /// </summary>
        private CommonService cService;
        private PayableService pService;

        // Constructors

        public PayableRebateBrowse()
        {
            InitializeComponent();
        }

        // Helper functions for datagridview filling

        private string GetBaseSelectSql()
        {
            // SET CONCAT_NULL_YIELDS_NULL OFF in the same batch makes SQL Server treat NULL as
            // empty text in + concatenation; callers append their own WHERE and ORDER BY to this
            // text.
            string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
            sql += " Rebate.* ";
            sql += " FROM Rebate ";

            return sql;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // Starts with a condition every row meets so that each filter below can be appended
            // with a leading AND, whichever filters are active.
            string sql = " WHERE Rebate.OID is not null ";

            // active flag
            if (switchEdit_Active.Checked)
            {
                sql += " AND Rebate.Active = 1";
            }

            // code

            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                // The code filter is a prefix match: text ABC becomes LIKE 'ABC%', matching ABC1
                // and ABCD but not XABC; the editor uppercases what is typed.
                string code = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                sql += " AND Rebate.Code like '" + code + "%'";
            }

            // keywords

            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string wordString = upperCaseEdit_Keywords.Text;

                // Each space-delimited word adds its own AND clause, so every word must appear
                // somewhere in code or description: RED BOX gives LIKE '%RED%' and LIKE '%BOX%',
                // matching a row with both words in any order.
                for (int i = 0; i < HelperString.FieldCount(wordString, ' '); i++)
                {
                    string theWord = HelperString.SqlSafe(HelperString.Field(wordString, i, ' '));

                    // coalesce keeps a NULL Code or Description from turning the whole
                    // concatenation into NULL, which would make LIKE fail for that row.
                    sql += " AND coalesce(Rebate.Code,'') +' '+ coalesce(Rebate.Description,'') like '%" + theWord + "%' ";
                }
            }

            // public
            if (switchEdit_Public.Checked)
            {
                // The Public switch only narrows the list when checked; unchecked shows public and
                // non-public rows alike.
                sql += " AND Rebate.PublicBrowseAndLookup = 1";
            }


            // now get the dataset using the above base sql statement
            string fullSql = GetBaseSelectSql();
            fullSql += sql;
            fullSql += " ORDER BY Rebate.Code ";

            // Rows pass through setNonDBFieldsInDataSet before the table is kept and bound, the
            // same order the single-row refreshes below follow.
            DataSet ds = cService.GetDataSetFromSql(fullSql);

            setNonDBFieldsInDataSet(ds);

            DataTable = ds.Tables[0];

            dataGridViewBase1.DataSource = DataTable;


            StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;

            // Focus goes to the grid when anything matched, otherwise back to the code box so the
            // filter can be changed.
            if (DataTable.Rows.Count > 0)
            {
                dataGridViewBase1.Focus();
                return;
            }

            // only gets here if no records found
            upperCaseEdit_Code.Focus();

            return;
        }

        /// <summary>
        /// Returns true only in lookup mode when nothing threw, including when AcceptHandler is
        /// null; an exception puts its message in the status strip and returns false, and outside
        /// lookup mode the edit form opens and false is returned.
        /// </summary>
        public override bool HandleAccept()
        {
            // when this form is being used in lookup mode, the parent form, i.e. the form that called
            // this one and it is waiting for this one to respond with the criteria selected, has a callback
            // which will accept the object set in the callback
            // so this function, when used in lookup mode, gets the highlighted datarow from
            // the gridview and calls the callback

            // when not in lookup mode, the accept button runs 'HandleEdit',
            // which basically opens the edit window for the highlighted row
            // so as to open the record for editing


            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);

                        // access the selected OID when using
                        RebateDR pDR = new RebateDR(row);

                        //accept
                        AcceptHandler(pDR);

                    }
                    return true;
                }
                catch (Exception e)
                {
                    StatusStripText = e.Message;
                    return false;
                }

            }
            else
            {
                HandleEdit();
                return false;
            }

        }

        // click clear to clear any search criteria
        public override void HandleClear()
        {

            // Resets Active to checked and empties code and keywords before searching again; the
            // Public switch keeps its state.
            switchEdit_Active.Checked = true;

            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";

            HandleSearch();

        }

        // click search to update the grid with filters
        public override void HandleSearch()
        {

            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();

        }

        /// <summary>
        /// If the query does not return exactly one row, browseRow keeps its old values, but it is
        /// still scrolled into view.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            // Basically, what this does is to run the select query, asking for the one record passed as a parameter, 
            // and then copies the data row returned into the parameter browseRow
            // Therefore, the contents of the row in the browse section will change to the data as copied

            string sql = GetBaseSelectSql();

            // The integer Oid is concatenated into the WHERE clause, so only that record is
            // selected.
            sql += " WHERE Rebate.Oid=" + oid + " ";

            DataSet ds = cService.GetDataSetFromSql(sql);

            setNonDBFieldsInDataSet(ds);

            if (ds.Tables[0].Rows.Count == 1)
            {
                DataRow sourceDR = ds.Tables[0].Rows[0];

                // this function copies from one datarow to another. They have to be of the same table definition
                // here they are - it is just that values in target row may have changed
                VeldazoDR.CopyFromOneRowToAnotherRow(sourceDR, browseRow);
            }
            dataGridViewBase1.SetRowVisibleInDataGridView(browseRow);
        }

        /// <summary>
        /// Wraps each row in a RebateDR and discards the wrapper, so any effect on the rows comes
        /// from RebateDR's constructor; callers ignore the returned table.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            DataTable dt = ds.Tables[0];

            foreach (DataRow dr in dt.Rows)
            {
                RebateDR PayableRebateDR = new RebateDR(dr);
            }
            return dt;
        }

        private void AddCompleteCallback(object callBackObject)
        {
            // The edit form can call back after this browse has closed, and a disposed form must
            // not touch its grid.
            if (IsDisposed)
                return;
            try
            {
                // the callback will be passed back an object which is presumbably a dataset of the
                // new record added - lets see ...

                DataSet ds = callBackObject as DataSet;

                // Anything other than a DataSet is ignored; the first row of its first table must
                // exist, since an empty table throws and the message goes to the status strip.
                if (ds == null)
                {
                    return;
                }

                RebateDR PayableRebateDR = new RebateDR(ds.Tables[0].Rows[0]);
                // declare the datagridview as the browses' table and get the browse datatable
                // to add a new row into ...

                DataTable dt = dataGridViewBase1.DataSource as DataTable;

                //dt is null then the new row will be visible anyway since all records are to be shown
                // in which case just repopulate the whole browse table ...
                if (dt == null)
                {

                    // so dt is null; therefore the datagridview has not been populated yet; meaning
                    // that there is no browse table to add a new blank row into.

                    // do the base select statement in fact like a 'populate the grid from scratch' procedure, 
                    // limiting to oid of new Payable record
                    // remember to set non db fields in the associated lookups

                    string sql = GetBaseSelectSql();

                    // With no table bound yet, the grid is bound to a fresh one-row result for the
                    // new Oid instead; the DataTable field keeps its previous value.
                    sql += " WHERE Rebate.Oid = " + PayableRebateDR.Oid;

                    // now set the result set of this procedure to be the datatable of the datagridview
                    DataSet ds2 = cService.GetDataSetFromSql(sql);
                    setNonDBFieldsInDataSet(ds2);
                    dataGridViewBase1.DataSource = ds2.Tables[0];

                }
                else
                {

                    // create a new row which will be basically the blank row the datagridview
                    // uses to enter a new record with
                    DataRow dr = dt.NewRow();

                    // add the blank row into the datatable
                    dt.Rows.Add(dr);

                    // now at least there is one single new blank row, set the primary key=index
                    // = new Payable record oid, so that the function can update the blank row
                    // into reflecting the new record
                    dr["Oid"] = PayableRebateDR.Oid;

                    // update the browse row to reflect new details
                    UpdateRowFromSelectQuery(PayableRebateDR.Oid, dr);
                }

            }
            catch (Exception e)
            {

                StatusStripText = e.Message;
            }
        }

        // clicking the add new record button on the browse form
        public override void HandleAdd()
        {
            try
            {
                // first want to make sure the logged in user has got permission to create a new record
                DataTable dt = pService.GetRebateNewCrudTable();
                // Creation is checked against the user's CRUD table before anything is built; if
                // the check throws, its message is shown and no edit form opens.
                SecurityCrudDR.CheckCreatePermitted(dt);

                // so at this stage we know the user was authorised to add a new Payable Rebate
                // We need to construct a dataset for the new dataset and set the iniitialisation
                // values, custom to the record being edited.
                DataSet ds = RebateDR.ConstructDataSet();

                // there is only one record in the dataset, so get it
                RebateDR payableRebateDR = new RebateDR(ds);

                // we set initial values for these fields
                payableRebateDR.Active = true;
                // New records open with Active set, code NEW and description New for the user to
                // overwrite.
                payableRebateDR.Code = "NEW";
                payableRebateDR.Description = "New";


                // instantiate the edit form
                PayableRebateEdit frmEdit = new PayableRebateEdit();

                // set its dataset to our dataset
                frmEdit.MdiParent = this.MdiParent;
                // Dataset and callback are attached before Show, so the edit form has both when it
                // appears; AddCompleteCallback later adds the saved record to the grid.
                frmEdit.DataSet = ds;

                // here we are passing to the edit form a callback
                frmEdit.AcceptHandler = new Callback(AddCompleteCallback);

                // launch the edit from
                frmEdit.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }

        }

        private void EditCompleteCallback(object callbackObject)
        {
            if (IsDisposed)
                return;
            try
            {
                // want to update the highlighted row in the datagridview with what has been updated
                DataSet ds = callbackObject as DataSet;

                // ie if we are here then the save operation has returned a dataset which ought to contain an oid
                // which we can use to retrieve the browse row to which the edit row corresponds to.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // The saved dataset's first row supplies the Oid; a non-int Oid makes this
                    // cast throw, which the catch reports.
                    int oid = (int)ds.Tables[0].Rows[0]["Oid"];

                    // loop through the browse datatable rows, get the oid of the edited dr to match with the oid of the
                    // browse rows found in the loop, until they match - in other words - find the browse row corresponding
                    // to the edited row - we need to update the datagridview row corresponding to the edited record
                    foreach (DataRow mydr in this.DataTable.Rows)
                    {
                        // Linear search of the bound table by Oid; only the first match is
                        // refreshed, and an edited record not in the current list is left out.
                        RebateDR apdr = new RebateDR(mydr);
                        if (apdr.Oid == oid)
                        {
                            //Once the matching row has been found, call updateRowFromQuery, passing it the row found
                            UpdateRowFromSelectQuery(oid, mydr);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        // when the user highlights a row and clicks accept, this gets run
        public override void HandleEdit()
        {
            // The grid row only supplies the Oid; the edit form gets a full dataset freshly loaded
            // from the payable service, and any failure leaves a status-strip message and no form.
            try
            {
                // get the selected row from the datagridview
                DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();

                RebateDR pDR = new RebateDR(row);

                int oid = pDR.Oid;

                // we want to edit an existing PayableRebate
                DataSet ds = pService.GetRebateDataSet(oid);

                // instantiate the edit form
                PayableRebateEdit frmEdit = new PayableRebateEdit();

                // set its dataset to our dataset
                frmEdit.MdiParent = this.MdiParent;

                frmEdit.DataSet = ds;

                // here we are passing to the edit form a callback
                frmEdit.AcceptHandler = new Callback(EditCompleteCallback);

                // launch the edit from
                frmEdit.Show();
            }
            catch (System.Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        public override void HandleDelete()
        {

            // The server delete runs first, so the row leaves the local table only if DeleteRebate
            // did not throw, and no re-query is needed.
            try
            {
                // lets find the oid of the item highlighted in the datagridview in the work area
                DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();

                RebateDR pDR = new RebateDR(row);

                int oid = pDR.Oid;

                // do it...
                pService.DeleteRebate(oid);

                // and then just remove row from datatable
                DataTable.Rows.Remove(pDR.Row);
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }

        }

        // ----------------------- default event handlers
        private void PayableRebateBrowse_Load(object sender, EventArgs e)
        {
            // Services must be set before the first load, which uses cService.
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            pService = ClientApplicationManager.Instance.Factory.GetPayableService();

            SetDefaultControlDetails(dataGridViewBase1);

            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }


    }
}
