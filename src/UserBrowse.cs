/*
 * Loads user records into a grid and lets the user filter, add, edit, delete or pick one for a
 * lookup. Searches build SQL from the filter controls and bind the first returned table to the
 * grid. The DataTable field keeps that table so that edit and delete callbacks can find and change
 * rows in place. Add and edit open a UserEdit form and pass a callback; when editing is accepted,
 * the callback re-queries the single user by Oid and copies the display columns into the grid row.
 * Lookup mode instead hands the highlighted row to the caller's AcceptHandler.
 */
#region usings

using VeldazoV7DataDefinition;
using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace Veldazo
{
    public partial class UserBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Table last bound by a search; EditCompleteCallback scans it for the edited Oid and
        /// HandleDelete removes rows from it.
        /// </summary>
        private DataTable DataTable;

        public UserBrowse()
        {
            InitializeComponent();
        }


        #region Support

        /// <summary>
        /// Shared by the full search and by the single-row refresh, so both produce the same
        /// columns, including StaffCode and StaffDescription. The LEFT OUTER JOIN keeps users that
        /// have no staff record; their staff columns come back null.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string sqlStatement = "SELECT ";

            sqlStatement += " [User].*,  ";
            sqlStatement += " Staff.Code as StaffCode,";
            sqlStatement += " Staff.Description as StaffDescription ";
            
            sqlStatement += " FROM [User] ";
            sqlStatement += "  LEFT OUTER JOIN Staff on staff.Oid = [User].Staff ";
            return sqlStatement;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // Starts with an always-true condition so that every optional filter below can simply
            // append " AND ...".
            string criteria = " WHERE [User].OID is not null ";
            
            // Active
            if (switchEdit_Active.Checked == true)
            {
                criteria = criteria + " AND [User].Active = 1";
            }
            
            // Administrator
            if (switchEdit_Administrators.Checked == true)
            {
                criteria = criteria + " AND [User].IsAdmin = 1";
            }

            // Code
            if (string.IsNullOrEmpty(upperCaseEdit_Code.Text) == false)
            {
                string codeSearch = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                criteria += " AND [User].Code like '" + codeSearch + "%'";
            }

            // Keywords
            if (string.IsNullOrEmpty(upperCaseEdit_Keywords.Text) == false)
            {
                string keyWords = upperCaseEdit_Keywords.Text;
                // Every keyword must match, because each adds its own AND. For example, keywords
                // "RED BOX" with Code "AB" and only Active on give: Active = 1 AND Code like 'AB%'
                // AND Code+' '+Description like '%RED%' AND ... like '%BOX%'.
                for (int i = 0; i < HelperString.FieldCount(keyWords, ' '); i++)
                {
                    string keyword = HelperString.SqlSafe(HelperString.Field(keyWords, i, ' '));
                    // coalesce turns a null Code or Description into an empty string, so a null in
                    // one of them does not make the whole concatenation null and drop the row.
                    criteria += " AND coalesce([User].Code,'') +' '+ coalesce([User].Description,'') like '%" + keyword + "%' ";
                }
            }

            string sql = GetBaseSelectSql();
            sql += criteria;
            
            sql += " ORDER BY [User].Code ";

            CommonService fcommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet userDataSet = fcommonService.GetDataSetFromSql(sql);

            // With no data set returned, the grid is unbound rather than left showing the previous
            // results.
            if (userDataSet != null)
            {
                DataTable = userDataSet.Tables[0];
                dataGridViewBase1.DataSource = DataTable;
            }
            else
            {
                dataGridViewBase1.DataSource = null;
            }
        }

        #endregion

        #region Base Overiddes

        /// <summary>
        /// The Accept button handler
        /// This version of HandleAccept is used for edit and lookup
        /// </summary>
        public override bool HandleAccept()
        {
            // In lookup mode, returning true lets the parent close the window. If AcceptHandler is
            // null, nothing is passed back, but true is still returned.
            if (InLookup == true)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow browseRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        UserDR userDR = new UserDR(browseRow);
                        AcceptHandler(userDR);
                    }
                }
                catch (Exception ex)
                {
                    // A failure while reading the highlighted row or in the handler is shown on
                    // the status strip, and the window stays open.
                    this.StatusStripText = ex.Message;
                    return false;
                }
                return true;
            }

            // If not used for a lookup then it is being used for edit so drop through.
            HandleEdit();
            return false; // parent should not close the window
        }

        /// <summary>
        /// The clear button is used to clear the search criteria and then perform an empty search
        /// </summary>
        public override void HandleClear()
        {
            // Restores the same defaults the designer sets: Active on and Administrators off. The
            // search that follows then runs with only the Active filter.
            switchEdit_Active.Checked = true;
            switchEdit_Administrators.Checked = false;
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";
            HandleSearch();
        }

        /// <summary>
        /// The search button causes a search based on the search criteria.
        /// </summary>
        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Refreshes one grid row from the database and makes it the selected, visible row. The
        /// five display fields are copied only when exactly one row comes back; a missing user
        /// leaves the row unchanged but still selects it.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sql = GetBaseSelectSql();
            sql += " WHERE [User].Oid=" + oid + " ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = commonService.GetDataSetFromSql(sql);

            if (dataSet != null && dataSet.Tables[0].Rows.Count == 1)
            {
                DataRow dataRow = dataSet.Tables[0].Rows[0];
                UserDR destination = new UserDR(browseRow);
                UserDR source = new UserDR(dataRow);
                destination.Active= source.Active;
                destination.IsAdmin = source.IsAdmin;
                destination.Code = source.Code;
                destination.Description = source.Description;
                destination.StaffDescription = source.StaffDescription;
            }

            // Grid rows are matched by reference to the bound DataRow, not by Oid.
            foreach (DataGridViewRow gridRow in dataGridViewBase1.Rows)
            {
                DataRowView dataRowView = gridRow.DataBoundItem as DataRowView;
                DataView dataView = dataRowView.DataView;
                if (dataRowView.Row == browseRow)
                {
                    if (gridRow.Displayed == false)
                    {
                        // Scrolls only when the row is off screen, so a visible row does not jump
                        // to the top.
                        dataGridViewBase1.FirstDisplayedScrollingRowIndex = gridRow.Index;
                    }
                    dataGridViewBase1.CurrentCell = gridRow.Cells[0];
                    gridRow.Selected = true;
                    gridRow.Cells[0].Selected = true;
                    break;
                }
            }
        }
        
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The browse form may have been closed while the UserEdit form stayed open.
                if (this.IsDisposed == true) return;

                DataSet dataSet = callBackObject as DataSet;
                
                if (dataSet == null)
                {
                    return;
                }

                DataTable dataTable1 = dataGridViewBase1.DataSource as DataTable;
                
                // The grid may have no table yet, for example after an earlier search returned no
                // data set. In that case a table with the user columns plus the extra
                // CommonAccountGroupString column is built and bound.
                if (dataTable1 == null)
                {
                    // Create the DataTable for the grid.
                    dataTable1 = new DataTable();
                    VeldazoDR.AddColumnsToTable(dataTable1, UserDR.DBColumnDefinitions);

                    // Add any additional columns required for the grid here

                    dataTable1.Columns.Add("CommonAccountGroupString", typeof(string));
                    this.dataGridViewBase1.DataSource = dataTable1;
                }

                // Create and add a new DataRow to the grid DataTable
                DataRow dataRow02 = dataTable1.NewRow();
                // Only Oid is set here. UpdateRowFromSelectQuery then fills the remaining display
                // columns from the database and selects the new row.
                dataTable1.Rows.Add(dataRow02);
                
                // Copy over the Code fields from the master record into the grid row
                UserDR masterUserDR = new UserDR(dataSet.Tables[0].Rows[0]);
                dataRow02["Oid"] = masterUserDR.Oid;
                
                // Do the query to get the rest of the grids columns for both the new row and existing rows
                this.UpdateRowFromSelectQuery(masterUserDR.Oid,  dataRow02);

            }
            catch (Exception error)
            {
                this.StatusStripText = error.Message;
            }
        }
        /// <summary>
        /// The add button handler. It creates a new UserEdit form passing it
        /// the delegate that needs to be called(AddCompleteCallback) 
        /// after the editing is accepted
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                // The order of tables matters: both callbacks read Tables[0] as the user table, so
                // "User" must be added first.
                DataSet masterDataSet = new DataSet();
                DataTable userDataTable = new DataTable("User");
                VeldazoDR.AddColumnsToTable(userDataTable, UserDR.DBColumnDefinitions);
                DataRow userDataRow = userDataTable.NewRow();
                UserDR newUserDR = new UserDR(userDataRow);
                newUserDR.Active = true;
                newUserDR.IsAdmin = false;
                newUserDR.Code = "NEW";
                newUserDR.Description = "New";
               
                // Runs on the new row before it is added to its table, so these defaults are
                // already in place when the row is added.
                UserDR.SetDefaultFieldsForNewUser(newUserDR);
                masterDataSet.Tables.Add(userDataTable);
                userDataTable.Rows.Add(userDataRow);

                // SecurityRoleTable
                DataTable userXSecurityRoleTable = new DataTable("UserXSecurityRole");
                VeldazoDR.AddColumnsToTable(userXSecurityRoleTable, UserXSecurityRoleDR.DBColumnDefinitions);
                UserXSecurityRoleDR.AddNonDBColumnsToTable(userXSecurityRoleTable);
                masterDataSet.Tables.Add(userXSecurityRoleTable);

                // SecurityGroupTable
                userXSecurityRoleTable = new DataTable("UserXSecurityGroup");
                VeldazoDR.AddColumnsToTable(userXSecurityRoleTable, UserXSecurityGroupDR.DBColumnDefinitions);
                UserXSecurityGroupDR.AddNonDBColumnsToTable(userXSecurityRoleTable);
                masterDataSet.Tables.Add(userXSecurityRoleTable);

                // AccountTable
                userXSecurityRoleTable = new DataTable("UserXAccount");
                VeldazoDR.AddColumnsToTable(userXSecurityRoleTable, UserXAccountDR.DBColumnDefinitions);
                UserXAccountDR.AddNonDBColumnsToTable(userXSecurityRoleTable);
                masterDataSet.Tables.Add(userXSecurityRoleTable);

                UserEdit f = new UserEdit();
                f.MdiParent = this.MdiParent;
                f.DataSet = masterDataSet;
                // AddCompleteCallback receives the accepted DataSet; the browse grid changes only
                // after the edit form accepts.
                f.AcceptHandler = AddCompleteCallback;
                f.Show();
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Returns null whenever any link from the current grid row to its DataRow is missing, such
        /// as no current row or an unbound row.
        /// </summary>
        private UserDR GetFromCurrentRow()
        {
            DataGridViewRow currentRow = this.dataGridViewBase1.CurrentRow;
            if (currentRow == null)
            {
                return null;
            }
            DataRowView dataRowView = currentRow.DataBoundItem as DataRowView;
            if (dataRowView == null)
            {
                return null;
            }
            DataRow browseRow = dataRowView.Row;
            if (browseRow == null)
            {
                return null;
            }
            return new UserDR(browseRow);
        }
        
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed == true) return;
            
            try
            {
                DataSet dataSet = callbackObject as DataSet;
                
                if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    // The cast assumes Oid is stored as an int; any other type throws and is
                    // reported on the status strip.
                    int editedUserOid = (int)dataSet.Tables[0].Rows[0]["Oid"];
                    // Find the row in the grid to update .. 
                    foreach (DataRow browseRow in DataTable.Rows)
                    {
                        UserDR userDR = new UserDR(browseRow);
                        if (userDR.Oid == editedUserOid)
                        {
                            // Stops at the first match. If the edited user is not in the current
                            // results, for example because it was filtered out, the grid is left
                            // as it is.
                            UpdateRowFromSelectQuery(editedUserOid, browseRow);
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

        public override void HandleEdit()
        {
            
            try
            {
                UserDR highlightedUserDR = GetFromCurrentRow();
                
                if (highlightedUserDR == null)
                {
                    // Thrown so that the catch below reports the message on the status strip, the
                    // same path as service errors.
                    throw new Exception("Highlighted record not found to edit");
                }

                int userOid = highlightedUserDR.Oid;

                // Do a Get for this user.
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The edit form gets a fresh data set from the service rather than the browse row,
                // whose columns come only from the search query.
                DataSet userDetailsDataSet = commonService.GetUserDataSet(true, userOid);

                UserEdit f = new UserEdit();
                f.MdiParent = this.MdiParent;
                f.DataSet = userDetailsDataSet;
                f.AcceptHandler = EditCompleteCallback;
                f.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Delete a user.
        /// Get the currently selected user from the grid, delete it
        /// and then remove its row from the grid's DataTable
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                UserDR highlightedUserDR = GetFromCurrentRow();
                
                if (highlightedUserDR == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }

                int userOid = highlightedUserDR.Oid;
                
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The service delete runs first; if it throws, the grid row is kept and only the
                // message is shown.
                commonService.DeleteUser(userOid);
                // remove from dataset
                this.DataTable.Rows.Remove(highlightedUserDR.Row);
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void UserBrowse_Load(object sender, EventArgs e)
        {
            // Grid settings are applied before the first load binds data.
            SetDefaultControlDetails(dataGridViewBase1);

            this.loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

        #endregion
    }
}
