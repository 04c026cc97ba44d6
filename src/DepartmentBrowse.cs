/*
 * Implements a browse window listing Departments, filtered by an Active switch, a code prefix and
 * space-separated keywords. When InLookup is set, accepting returns the highlighted row to the
 * caller as a DepartmentDR; otherwise, accepting opens it for editing. Add and edit open
 * DepartmentEdit, and their callbacks refresh or insert the affected grid row by re-querying it by
 * oid. They then scroll to it and select it. The DataTable field holds the most recently loaded
 * rows, which the edit callback searches and from which deletes remove rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class DepartmentBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Set only by a successful load, so it keeps the previous table when a load returns null.
        /// </summary>
        private DataTable DataTable;

        #region Constructors

        public DepartmentBrowse()
        {
            InitializeComponent();
        }

        #endregion

        #region Overrides
        public override bool HandleAccept()
        {
            // In lookup mode the result is passed to AcceptHandler, and true is returned only when
            // no exception occurred; when not in lookup, accepting opens the editor and returns
            // false.
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        DepartmentDR department = new DepartmentDR(dataRow);
                        AcceptHandler(department);
                    }
                }
                catch (Exception e)
                {
                    this.StatusStripText = e.Message;
                    return false;
                }

                return true;
            }
            else
            {
                this.HandleEdit();
                return false;
            }
        }

        public override void HandleClear()
        {
            // Resets every filter to its startup state (active only, no code, no keywords) and
            // reloads the grid.
            switchEdit_Active.Checked = true;
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";
            HandleSearch();
        }

        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            this.dataGridViewBase1.Focus();
        }
        #endregion

        #region Database Loading

        private string GetBaseSelectSql()
        {
            string result = "SELECT ";
            result += " Department.*";
            result += " FROM Department ";
            return result;
        }

        private void loadDataSetAndAssignToGrid()
        {
            //always add good where clause with no criteria so that we always only get Not Deleted Items - no need to add own where
            string wherePredicate = " WHERE Department.OID is not null ";

            // The always-true OID condition lets every optional filter below begin with AND,
            // whichever filters are in use.
            if (switchEdit_Active.Checked)
            {
                wherePredicate += " AND Department.Active = 1";
            }

            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string code = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                // A code filter is a prefix match; "AB" matches "AB" and "ABC".
                wherePredicate += " AND Department.Code like '" + code + "%'";
            }

            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string tempKeyWords = upperCaseEdit_Keywords.Text;
                // Each word adds its own AND clause, so every word must appear somewhere in the
                // code and description joined by a space. "NORTH SALES" gives two LIKE clauses,
                // '%NORTH%' and '%SALES%'.
                for (int i = 0; i < HelperString.FieldCount(tempKeyWords, ' '); i++)
                {
                    string individualKeyWord = HelperString.SqlSafe(HelperString.Field(tempKeyWords, i, ' '));
                    wherePredicate += " AND coalesce(Department.Code,'') +' '+ coalesce(Description,'') like '%" + individualKeyWord + "%' ";
                }
            }

            string sql = GetBaseSelectSql();
            sql += wherePredicate;
            sql += " ORDER BY Department.Code ";

            CommonService serv = ClientApplicationManager.Instance.Factory.GetCommonService();
            // A null result clears the grid instead of keeping stale rows on screen.
            DataSet ds = serv.GetDataSetFromSql(sql);
            if (ds != null)
            {
                DataTable = ds.Tables[0];
                dataGridViewBase1.DataSource = DataTable;
            }
            else
            {
                dataGridViewBase1.DataSource = null;
            }
        }

        #endregion

        #region Child Data Updating


        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            //query the database to get the most updated record according to the oid
            string sql = GetBaseSelectSql();
            // Reads the current database values for one oid so that the grid reflects what was
            // saved.
            sql += " WHERE Department.Oid=" + oid + " ";
            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet updatedDataSet = service.GetDataSetFromSql(sql);
            // The three displayed fields are copied only when exactly one row comes back;
            // otherwise the browse row keeps its current values.
            if (updatedDataSet != null && updatedDataSet.Tables[0].Rows.Count == 1)
            {
                DataRow updatedRow = updatedDataSet.Tables[0].Rows[0];
                DepartmentDR browseDR = new DepartmentDR(browseRow);
                DepartmentDR updatedRowData = new DepartmentDR(updatedRow);

			    browseDR.Active = updatedRowData.Active;
			    browseDR.Code = updatedRowData.Code;
			    browseDR.Description = updatedRowData.Description;
		    }

            //focus on the row with that correspond to the row
            foreach (DataGridViewRow dataGridViewRow in dataGridViewBase1.Rows)
            {
                DataRowView drv = (DataRowView)dataGridViewRow.DataBoundItem;
                DataView view = drv.DataView;
                // Rows are matched by reference to the given DataRow, and the grid scrolls only
                // when that row is not already visible.
                if (drv.Row == browseRow)
                {
                    if (!dataGridViewRow.Displayed) dataGridViewBase1.FirstDisplayedScrollingRowIndex = dataGridViewRow.Index;
                    dataGridViewBase1.CurrentCell = dataGridViewRow.Cells[0];
                    dataGridViewRow.Selected = true;
                    dataGridViewRow.Cells[0].Selected = true;
                    break;
                }
            }
        }

        #endregion

        #region InsertForm Methods and Callbacks
        /// <summary>
        /// Add completed callback. Is passed in to InsertForm object and called when the accept button is pressed.
        /// </summary>
        /// <param name="callBackObject">Must be dataset that at least contains the oid of new row.</param>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The callback can arrive after this window has closed, so a disposed window
                // returns at once.
                if (this.IsDisposed) return;
                DataSet answerDataSet = callBackObject as DataSet;
                if (answerDataSet == null) return;
                DataTable dataTable = dataGridViewBase1.DataSource as DataTable;
                if (dataTable == null)
                {
                    dataTable = new DataTable();
                    dataGridViewBase1.DataSource = dataTable;
                }
                DataRow newRow = dataTable.NewRow();
                // The new row is added first, and then only its Oid is set, leaving
                // UpdateRowFromSelectQuery to fill in the remaining fields from the database.
                dataTable.Rows.Add(newRow);
                DepartmentDR dataForTable = new DepartmentDR(answerDataSet.Tables[0].Rows[0]);
			    newRow["Oid"] = dataForTable.Oid;
                UpdateRowFromSelectQuery(dataForTable.Oid, newRow);
            }
            catch (System.Exception e)
            {
                StatusStripText = e.Message;
            }
        }
        #endregion

        #region Editing Methods and Callbacks
        /// <summary>
        /// Edit Complete Callback. This is registered with the edit form in HandleEdit()
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed) return;
            try
            {
                DataSet dataSet = callbackObject as DataSet;
                if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    // The oid is read from the first row of the returned dataset and then searched
                    // for in the loaded table; the search stops at the first match, and rows not
                    // currently loaded are ignored.
                    int oid = (int)dataSet.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow dataRow in this.DataTable.Rows)
                    {
                        DepartmentDR browseRow = new DepartmentDR(dataRow);
                        if (browseRow.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, dataRow);
                            break;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                StatusStripText = e.Message;
            }
        }
        #endregion

        #region Manipulation

        private DepartmentDR GetFromCurrentRow()
        {
            DataGridViewRow row = dataGridViewBase1.CurrentRow;
            // Each missing link (no current row, no bound DataRowView, no row) returns null, which
            // the callers turn into a status-strip message.
            if (row == null) return null;
            DataRowView rowView = row.DataBoundItem as DataRowView;
            if (rowView == null) return null;
            DataRow dataRow = rowView.Row;
            if (dataRow == null) return null;
            return new DepartmentDR(dataRow);
        }

        public override void HandleAdd()
        {
            try
            {
                DataTable dataTable = new DataTable("Department");
                // Builds a one-row Department table with the defaults Active, "NEW" and "New",
                // which the edit form receives as its starting data.
                VeldazoDR.AddColumnsToTable(dataTable, DepartmentDR.DBColumnDefinitions);
                DataRow dataRow = dataTable.NewRow();
                DepartmentDR dataAsRow = new DepartmentDR(dataRow);
                dataAsRow.Active = true;
                dataAsRow.Code = "NEW";
                dataAsRow.Description = "New";
                dataTable.Rows.Add(dataRow);
                DepartmentEdit insertForm = new DepartmentEdit();
                insertForm.MdiParent = this.MdiParent;
                insertForm.DataSet = new DataSet();
                insertForm.DataSet.Tables.Add(dataTable);
                // Only an accept handler is set, so cancelling the insert leaves the grid
                // untouched.
                insertForm.AcceptHandler = new Callback(AddCompleteCallback);
                //Statically passing in an AddComplete callback to the InsertForm
                insertForm.Show();
            }
            catch (System.Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        public override void HandleEdit()
        {
            try
            {
                DepartmentDR fromCurrentRow = GetFromCurrentRow();
                if (fromCurrentRow == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }
                int oid = fromCurrentRow.Oid;
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds = service.GetDepartmentDataSet(oid);
                DepartmentEdit editForm = new DepartmentEdit();
                editForm.MdiParent = this.MdiParent;
                editForm.DataSet = ds;
                editForm.AcceptHandler = new Callback(EditCompleteCallback);
                editForm.Show();
            }
            catch (System.Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        public override void HandleDelete()
        {
            try
            {
                DepartmentDR fromCurrentRow = GetFromCurrentRow();
                if (fromCurrentRow == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                int oid = fromCurrentRow.Oid;
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The database delete runs before the grid row is removed, so a failed delete
                // leaves the row in place and shows the error.
                service.DeleteDepartment(oid);
                DataTable.Rows.Remove(fromCurrentRow.Row);
            }
            catch (System.Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        #endregion

        private void DepartmentBrowse_Load(object sender, EventArgs e)
        {
            // Control defaults are applied before the first load, which fills the grid with active
            // departments because the designer starts the Active switch checked.
            SetDefaultControlDetails(dataGridViewBase1);
            this.loadDataSetAndAssignToGrid();
            this.dataGridViewBase1.Focus();
        }
    }
}
