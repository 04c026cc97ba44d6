/*
 * Lists account interest profiles in a grid, filtered by the Active switch, a code prefix and
 * space-separated keywords, and sends add, edit and delete to the mid tier and to an edit form. A
 * search builds SQL from the filter controls, binds the first returned table to the grid and keeps
 * it in the DataTable field. Add and edit open an AccountInterestProfileEdit form without
 * blocking; its accept handler calls back here, and only the affected grid row is refreshed by
 * re-selecting it by Oid. In lookup mode, accept hands the highlighted row to the caller's
 * AcceptHandler instead of opening an edit.
 */
namespace Veldazo
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    /// <summary>
    /// Summary description for AccountInterestProfileBrowse.
    /// </summary>
    public partial class AccountInterestProfileBrowse :Veldazo.BaseBrowseForm
	{
        /// <summary>
        /// Table most recently bound to the grid by a search; the edit callback and delete work on
        /// its rows, so it stays null until a load returns a data set.
        /// </summary>
        private DataTable DataTable;
        //
        // Constructor
        //
        public AccountInterestProfileBrowse( )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        /// <summary>
        /// Shared SELECT and FROM part: the filtered search and the single-row refresh each append
        /// their own WHERE clause, so the columns selected here must cover what
        /// AccountInterestProfileDR reads and what the grid columns bind to.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string sql = "SELECT ";
            sql += " AccountInterestProfile.* ";
            sql += " FROM AccountInterestProfile ";
            return sql;
        } // GetBaseSql
        private void loadDataSetAndAssignToGrid()
        {
            // Starts with a condition every row meets, so each filter below can be appended the
            // same way with a leading AND.
            string whereClause = " WHERE AccountInterestProfile.OID is not null ";
            // When unchecked no Active condition is added, so active and inactive profiles both
            // appear.
            if (this.switchEdit_Active.Checked)
            {
                whereClause += " AND AccountInterestProfile.Active = 1";
            } // if
            if (!string.IsNullOrEmpty(this.upperCaseEdit_Code.Text))
            {
                string safeStr = HelperString.SqlSafe(this.upperCaseEdit_Code.Text);
                // Code is a prefix match: typing AB finds AB, ABC and AB1 but not XAB.
                whereClause += " AND AccountInterestProfile.Code like '" + safeStr + @"%'";
            } // if
            if (!string.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text))
            {
                string keywordString = this.upperCaseEdit_Keywords.Text;
                // Each space-separated word adds its own AND clause, so every word must occur
                // somewhere in Code or Description; for example FIXED RATE adds two LIKE
                // conditions and matches a row with Code FIXED and Description Standard rate.
                for (int i = 0; i < HelperString.FieldCount(keywordString, ' '); i++)
                {
                    string keyword = HelperString.SqlSafe(HelperString.Field(keywordString, i, ' '));
                    // Code and Description are joined with a space and nulls become empty strings,
                    // so a null Description does not make the whole expression null and drop the
                    // row from the match.
                    whereClause += @" AND coalesce(AccountInterestProfile.Code,'') +' '+ coalesce(Description,'') like '%" + keyword + @"%' ";
                } // for
            } // if
            string sql = GetBaseSelectSql();
            sql += whereClause;
            sql += " ORDER BY AccountInterestProfile.Code ";
            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = service.GetDataSetFromSql(sql);
            // Only the first table of the result is bound; when no data set comes back the grid is
            // unbound and the DataTable field keeps whatever it held before.
            if (ds != null)
            {
                this.DataTable = ds.Tables[0];
                this.dataGridViewBase1.DataSource = this.DataTable;
            } // if
            else
            {
                this.dataGridViewBase1.DataSource = null;
            }
        }
        #region Handle Accept Method
        /// <summary>
        /// In lookup mode, wraps the highlighted row in an AccountInterestProfileDR and passes it
        /// to AcceptHandler, returning true, or shows any exception in the status strip and returns
        /// false. Outside lookup mode it opens the highlighted profile for editing and returns
        /// false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (this.InLookup)
            {
                try
                {
                    if (this.AcceptHandler != null)
                    {
                        DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
                        AccountInterestProfileDR dr = new AccountInterestProfileDR(row);
                        this.AcceptHandler.Invoke(dr);
                    } // if
                }
                catch (Exception ex)
                {
                    this.StatusStripText = ex.Message;
                    return false;
                } // catch
                return true;
            }
            // Otherwise Its a normal edit
            // must select edit as well
            HandleEdit();
            return false;
        }
        #endregion // Handle Accept Method
        /// <summary>
        /// Puts the filters back to the designer's starting state (Active checked, Code and
        /// Keywords empty) and searches again, so the grid shows all active profiles.
        /// </summary>
        public override void HandleClear()
        {
            this.switchEdit_Active.Checked = true;
            this.upperCaseEdit_Code.Text = "";
            this.upperCaseEdit_Keywords.Text = "";
            HandleSearch();
        }
        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            this.dataGridViewBase1.Focus();
        } // HandleSearch
        /// <summary>
        /// Re-reads one profile by Oid and copies Active, Code and Description onto the given grid
        /// row, then makes that row visible in the grid. If the query returns no row or more than
        /// one, the row keeps its old values but is still scrolled into view; other columns of the
        /// row are not copied.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sql = GetBaseSelectSql();
            // Oid is an int, so it is written into the SQL as a number with no quoting.
            sql += " WHERE AccountInterestProfile.Oid=" + oid + " ";
            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = service.GetDataSetFromSql(sql);
            //
            // Method updates the browse row from a selectionquery update run
            // I have a data row and a dataset hwich is the select last performed
            // 
            if (ds != null && ds.Tables[0].Rows.Count == 1)
            {
                DataRow row = ds.Tables[0].Rows[0];
                AccountInterestProfileDR baseRow = new AccountInterestProfileDR(browseRow);
                AccountInterestProfileDR selectRow = new AccountInterestProfileDR(row);
                baseRow.Active = selectRow.Active;
                baseRow.Code = selectRow.Code;
                baseRow.Description = selectRow.Description;
            } // if
            DataGridViewBase.SetRowVisibleInDataGridView(this.dataGridViewBase1, browseRow);
        }
        /// <summary>
        /// Accept handler for the edit form opened by HandleAdd: the argument is expected to be a
        /// DataSet whose first table's first row holds the saved profile. It returns quietly if
        /// this form is disposed or the argument is not a DataSet, and shows any error in the
        /// status strip.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                if (this.IsDisposed == true)
                {
                    return;
                } //if
                //
                // Some grid stuff
                //
                DataSet cbDataSet = callBackObject as DataSet;
                if (cbDataSet == null)
                {
                    return;
                } // if
                DataTable dataTable = this.dataGridViewBase1.DataSource as DataTable;
                // When no search has bound a table yet, a table with the profile's columns is
                // built and bound so the new row has somewhere to go.
                if (dataTable == null)
                {
                    dataTable = new DataTable();
                    //
                    // add columns from entity
                    //
                    VeldazoDR.AddColumnsToTable(dataTable, AccountInterestProfileDR.DBColumnDefinitions);
                    this.dataGridViewBase1.DataSource = dataTable;
                } // if
                //
                // Save the posted object onto a  newlycreated data row
                //
                DataRow row = dataTable.NewRow();
                // The row is added holding only Oid; UpdateRowFromSelectQuery then fills Code,
                // Description and Active from the database and scrolls to it.
                dataTable.Rows.Add(row);
                AccountInterestProfileDR dr = new AccountInterestProfileDR(cbDataSet.Tables[0].Rows[0]);
                row["Oid"] = dr.Oid;
                this.UpdateRowFromSelectQuery(dr.Oid, row);
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
                return;
            } // catch

        } // AddCompleteCallback
        /// <summary>
        /// Builds a new DataSet for the edit form: an AccountInterestProfile table with one row
        /// defaulted to Active, Code NEW and Description New, and an empty
        /// AccountInterestProfileRate table. The edit form is shown as a sibling MDI child and Show
        /// returns at once, so the grid is only updated later when AddCompleteCallback runs on
        /// accept.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                //
                // Create dataset to post with AccountInterestProfile table and AccountInterestProfileRate
                // with some specialised columns added
                // THen call Edit Screen with the created DataSet with accept handler AddCompleteCallback
                //
                DataTable table1 = new DataTable("AccountInterestProfile");
                VeldazoDR.AddColumnsToTable(table1, AccountInterestProfileDR.DBColumnDefinitions);
                DataRow row1 = table1.NewRow();
                AccountInterestProfileDR dr1 = new AccountInterestProfileDR(row1);
                dr1.Active = true;
                dr1.Code = "NEW";
                dr1.Description = "New";
                // The defaults are written through dr1 before the row is added, so the table's
                // single row already holds them.
                table1.Rows.Add(row1);
                DataTable table2 = new DataTable("AccountInterestProfileRate");
                VeldazoDR.AddColumnsToTable(table2, AccountInterestProfileRateDR.DBColumnDefinitions);
                // Two string columns added beyond the rate table's own column definitions, for the
                // edit form to fill.
                table2.Columns.Add(new DataColumn("MatrixCode",typeof(string)));
                table2.Columns.Add(new DataColumn("MatrixDescription", typeof(string)));
                AccountInterestProfileEdit edit = new AccountInterestProfileEdit();
                edit.MdiParent = this.MdiParent;
                edit.DataSet = new DataSet();
                edit.DataSet.Tables.Add(table1);
                edit.DataSet.Tables.Add(table2);
                edit.AcceptHandler = new BaseForm.Callback(AddCompleteCallback);
                edit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
                return;
            } // catch
        } // HandleAdd
        private AccountInterestProfileDR GetFromCurrentRow()
        {
            DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
            return new AccountInterestProfileDR(row);
        } // GetFromCurrentRow
        /// <summary>
        /// Accept handler for edits: takes the Oid from the first row of the returned data set,
        /// finds the grid row with that Oid and refreshes it from the database. The loop stops at
        /// the first match; if no row matches, or the data set is null or empty, the grid is left
        /// unchanged.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed == true)
                return;
            try
            {
                //
                // I will find the base row by the OID
                //
                DataSet cbDataSet = callbackObject as DataSet;
                if (cbDataSet !=null && cbDataSet.Tables[0].Rows.Count > 0)
                {
                    // The unboxing cast needs the Oid column to hold an int; any other type or
                    // DBNull throws and the message goes to the status strip.
                    int oid = (int)cbDataSet.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow baseRow in this.DataTable.Rows)
                    {
                        AccountInterestProfileDR dr1 = new AccountInterestProfileDR(baseRow);
                        if (dr1.Oid == oid)
                        {
                            //
                            // update Browse row
                            //
                            UpdateRowFromSelectQuery(oid, baseRow);
                            break;
                        } // if
                    } // foreach
                } // if
            } // try
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
                return;
            } // catch 
        }
        /// <summary>
        /// Opens the edit form with the profile's data set fetched from AccountService by the
        /// highlighted row's Oid, not with the grid row itself; EditCompleteCallback refreshes the
        /// grid row when the edit is accepted.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                AccountInterestProfileDR dr = this.GetFromCurrentRow();
                if (dr == null)
                {
                    // The thrown exception is caught below, so the message shows in the status
                    // strip and no form opens.
                    throw new Exception("Highlighted record not found to edit");
                }
                //
                // Get the entity from data base and post to the base browse form
                //
                int oid = dr.Oid;
                //
                // GET THE ENTITY from the mid tier 
                //
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                DataSet ds = accountService.GetAccountInterestProfileDataSet(oid);
                AccountInterestProfileEdit edit = new AccountInterestProfileEdit();
                edit.MdiParent = this.MdiParent;
                edit.DataSet = ds;
                edit.AcceptHandler = new BaseForm.Callback(EditCompleteCallback);
                edit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
                return;
            } // catch
        } // HandleEdit
        /// <summary>
        /// Deletes through the service first and only then removes the grid row, so if the service
        /// call throws the row stays in the grid and the error shows in the status strip.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                AccountInterestProfileDR dr = this.GetFromCurrentRow();
                if (dr == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                int oid = dr.Oid;
                //
                // Delete the entity through the mid tier
                //
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                accountService.DeleteAccountInterestProfile(oid);
                //
                // Update te grid row in browse level
                //
                this.DataTable.Rows.Remove(dr.Row);
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
                return;
            } // catch 
        } // HandleDelete
        /// <summary>
        /// Applies the base form's grid defaults, then runs the first search with the designer
        /// default of active profiles only.
        /// </summary>
        private void AccountInterestProfileBrowse_Load(object sender, EventArgs e)
        {
            SetDefaultControlDetails(this.dataGridViewBase1);
            loadDataSetAndAssignToGrid();
            this.dataGridViewBase1.Focus();
        }
	} // class AccountInterestProfileBrowse
} // Veldazo
