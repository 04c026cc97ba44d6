/*
 * Lists account type groups in a filterable grid and opens an edit form to add or change them.
 * Every load builds SQL from a fixed SELECT plus a WHERE clause taken from the Active switch, the
 * Code box and the Keywords box, runs it through the common service and binds the first table to
 * the grid. Add and Edit show the edit form without blocking and pass it a callback; when the form
 * is accepted, the callback re-reads that one record by Oid and copies it into the matching grid
 * row, so the grid is never fully reloaded after an edit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class AccountTypeGroupBrowse : BaseBrowseForm
    {
        
        public AccountTypeGroupBrowse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by the full list query and the single-record refresh, so both return the same
        /// columns.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string sql = "SELECT ";
            sql += " AccountTypeGroup.* ";
            sql += " FROM AccountTypeGroup ";
            return sql;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // Always true for stored rows; it gives the clause a base so each optional filter
            // below can start with AND.
            string whereClause = " WHERE AccountTypeGroup.OID is not null ";
            if (switchEdit_Active.Checked)
            {
                whereClause += " AND AccountTypeGroup.Active = 1";
            }
            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string code = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                // Prefix match: typing AB matches codes such as AB and ABC.
                whereClause += " AND AccountTypeGroup.Code like '" + code + "%'";
            }
            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string keywords = upperCaseEdit_Keywords.Text;
                // Keywords are split on spaces and each one adds its own AND condition, so all
                // must appear; for CASH BANK a row matches only if both CASH and BANK occur in its
                // code plus description.
                for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
                {
                    string keyword = HelperString.SqlSafe(HelperString.Field(keywords, i, ' '));
                    // coalesce keeps a null Code or Description from turning the whole
                    // concatenated text into null, which would drop the row.
                    whereClause += " AND coalesce(AccountTypeGroup.Code,'') +' '+ coalesce(Description,'') like '%" + keyword + "%' ";
                }
            }

            string sql = GetBaseSelectSql();
            sql += whereClause;
            sql += " ORDER BY AccountTypeGroup.Code ";
            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = service.GetDataSetFromSql(sql);
            // With no result the grid is emptied instead of keeping rows from the last search.
            if (dataSet != null)
            {
                // Kept in a field so the edit and delete handlers work on the same table the grid
                // shows.
                DataTable = dataSet.Tables[0];
                dataGridViewBase1.DataSource = DataTable;
            }
            else
            {
                dataGridViewBase1.DataSource = null;
            }
        }

        public override bool HandleAccept()
        {
            // In lookup mode the highlighted row is handed to the caller's AcceptHandler and true
            // is returned; an exception is shown in the status strip and gives false. Outside
            // lookup, Accept opens the edit form and returns false.
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        AccountTypeGroupDR result = new AccountTypeGroupDR(row);
                        AcceptHandler(result);
                    }
                }
                catch (Exception e)
                {
                    StatusStripText = e.Message;
                    return false;
                }
                return true;
            }
            else
            {
                HandleEdit();
                return false;
            }
        }

        public override void HandleClear()
        {
            // Restores the same defaults the designer sets, then reloads.
            switchEdit_Active.Checked = true;
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";
            HandleSearch();
        }

        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Fetches the record again by Oid and copies Active, Code and Description into the grid
        /// row only when exactly one row comes back; the row is passed to
        /// SetRowVisibleInDataGridView either way.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string query = GetBaseSelectSql();
            query += " WHERE AccountTypeGroup.Oid=" + oid + " ";
            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = service.GetDataSetFromSql(query);
            if (dataSet != null && dataSet.Tables[0].Rows.Count == 1)
            {
                DataRow queryData = dataSet.Tables[0].Rows[0];
                AccountTypeGroupDR target = new AccountTypeGroupDR(browseRow);
                AccountTypeGroupDR source = new AccountTypeGroupDR(queryData);
                target.Active = source.Active;
                target.Code = source.Code;
                target.Description = source.Description;
            }
            DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
        }

        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The edit form is shown without blocking, so this browse may already be closed
                // when the callback arrives.
                if (IsDisposed) return;
                DataSet dataSet = callBackObject as DataSet;
                if (dataSet == null) return;
                DataTable dataTable = dataGridViewBase1.DataSource as DataTable;
                if (dataTable == null)
                {
                    dataTable = new DataTable();
                    dataGridViewBase1.DataSource = dataTable;
                }
                DataRow row = dataTable.NewRow();
                // The row is added before its fields are filled; only Oid is set here and the
                // other columns come from the re-query.
                dataTable.Rows.Add(row);
                // Uses only the first row of the returned set, which supplies the Oid of the
                // record just saved.
                AccountTypeGroupDR dr = new AccountTypeGroupDR(dataSet.Tables[0].Rows[0]);
                row["Oid"] = dr.Oid;
                UpdateRowFromSelectQuery(dr.Oid, row);
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        public override void HandleAdd()
        {
            try
            {
                // Builds an in-memory table with the record's column definitions holding one row
                // of defaults (Active, code NEW, description New), so the edit form receives the
                // same shape of data set as when editing.
                DataTable AccountTypeGroupTable = new DataTable("AccountTypeGroup");
                VeldazoDR.AddColumnsToTable(AccountTypeGroupTable, AccountTypeGroupDR.DBColumnDefinitions);
                DataRow row = AccountTypeGroupTable.NewRow();
                AccountTypeGroupDR dr = new AccountTypeGroupDR(row);
                dr.Active = true;
                dr.Code = "NEW";
                dr.Description = "New";
                AccountTypeGroupTable.Rows.Add(row);


                AccountTypeGroupEdit dlg = new AccountTypeGroupEdit();
                dlg.MdiParent = this.MdiParent;
                dlg.DataSet = new DataSet();
                dlg.DataSet.Tables.Add(AccountTypeGroupTable);
                // The browse grid gains the new row only when the edit form calls
                // AddCompleteCallback.
                dlg.AcceptHandler = new Callback(AddCompleteCallback);
                dlg.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        private AccountTypeGroupDR GetFromCurrentRow()
        {
            DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
            return new AccountTypeGroupDR(row);
        }

        private void EditCompleteCallback(object callbackObject)
        {
            if (IsDisposed) return;
            try
            {
                DataSet dataSet = callbackObject as DataSet;
                if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    // Scans the loaded table for the first row with the same Oid; if the record is
                    // not in the current list, nothing changes.
                    int oid = (int) dataSet.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow row in DataTable.Rows)
                    {
                        AccountTypeGroupDR dr = new AccountTypeGroupDR(row);
                        if (dr.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, row);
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

        public override void HandleEdit()
        {
            try
            {
                AccountTypeGroupDR AccountTypeGroupDR = GetFromCurrentRow();
                if (AccountTypeGroupDR == null)
                    throw new Exception("Highlighted record not found to edit");
                int AccountTypeGroupOid = AccountTypeGroupDR.Oid;
                AccountService service = ClientApplicationManager.Instance.Factory.GetAccountService();
                // The edit form gets a fresh data set from the account service, not the grid row,
                // so it starts from the stored values.
                DataSet AccountTypeGroupSet = service.GetAccountTypeGroupDataSet(true, AccountTypeGroupOid);
                AccountTypeGroupEdit AccountTypeGroupEdit = new AccountTypeGroupEdit();
                AccountTypeGroupEdit.MdiParent = this.MdiParent;
                AccountTypeGroupEdit.DataSet = AccountTypeGroupSet;
                AccountTypeGroupEdit.AcceptHandler = new Callback(EditCompleteCallback);
                AccountTypeGroupEdit.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        public override void HandleDelete()
        {
            try
            {
                AccountTypeGroupDR AccountTypeGroupDR = GetFromCurrentRow();
                if (AccountTypeGroupDR == null)
                    throw new Exception("Highlighted record not found to delete");
                int AccountTypeGroupOid = AccountTypeGroupDR.Oid;
                AccountService service = ClientApplicationManager.Instance.Factory.GetAccountService();
                // The row leaves the grid only after the service call returns; if it throws, the
                // message goes to the status strip and the row stays.
                service.DeleteAccountTypeGroup(AccountTypeGroupOid);
                DataTable.Rows.Remove(AccountTypeGroupDR.Row);
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        private void AccountTypeGroupBrowse_Load_1(object sender, EventArgs e)
        {
            // Runs before the first load so the grid is set up before data is bound to it.
            SetDefaultControlDetails(dataGridViewBase1);
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }
    }
}
