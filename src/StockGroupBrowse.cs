#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

#endregion

namespace Veldazo
{
    /// <summary>
    /// Browse StockGroup UI
    /// </summary>
    public partial class StockGroupBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Instantiate a StockGroupBrowse object.
        /// </summary>
        public StockGroupBrowse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets back the underlying DataTable which has been returned from the StockGroup look up.
        /// </summary>
        private DataTable DataTable;

        /// <summary>
        /// Builds the base select SQL for the StockGroup browse, optionally limited to a top number of rows
        /// </summary>
        private string GetBaseSelectSql(int topNumber)
        {
            // CONCAT_NULL_YIELDS_NULL OFF makes the '+' joins below treat a NULL side as empty, so
            // a group with no category still gets a StockCategoryString instead of NULL.
            string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; " +
                         "SELECT ";
            // Zero means no limit, so no TOP clause is added; any other value caps the rows
            // returned.
            if (topNumber != 0)
            {
                sql += " TOP " + topNumber;
            }

            // Every StockGroup column is selected so rows from this query can be copied over grid
            // rows and wrapped by StockGroupDR.
            sql += " StockGroup.*, ";
            sql += " StockCategory.Code + ' '+  StockCategory.Description as StockCategoryString, ";
            sql += " Rebate.Code as RebateCode ";
            
            sql += " FROM StockGroup ";
            // Left joins keep groups that have no category or no rebate; those columns simply come
            // back empty.
            sql += "	LEFT OUTER JOIN StockCategory on StockCategory.Oid = StockGroup.StockCategory ";
            sql += "	LEFT OUTER JOIN Rebate on Rebate.oid = StockGroup.Rebate ";

            return sql;
        }

        /// <summary>
        /// call a server method and retrieve a collection of information
        /// data is retrieved in a dataset in which you can find a table of the name StockGroup
        /// you can navigate to the rows contained in that tabe  
        /// you will need to use the StockGroupDR wrapper class
        /// </summary>
        private void loadDataSetAndAssignToGrid()
        {
            // Always-true base condition, so each filter below can be added with a plain " AND
            // ...".
            string criteria = " WHERE StockGroup.OID is not null ";

            if (switchEdit_Active.Checked)
            {
                criteria += " AND StockGroup.Active = 1";
            }
            
            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                // The code filter is a prefix match, so "AB" finds "AB1" and "ABC" but not "XAB".
                string safeVal = HelperString.SqlSafe( upperCaseEdit_Code.Text );
                criteria += " AND StockGroup.Code like '" + safeVal + "%'";
            }

            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string safeStringFull = upperCaseEdit_Keywords.Text;
                // Each space-separated word adds its own AND clause, so every word must appear
                // somewhere in code or description, in any order. For example "RED BOLT" finds
                // "BOLT M6 RED".
                for ( int iWord = 0; iWord < HelperString.FieldCount( safeStringFull, ' ' ); iWord++ )
                {
                    string safeVal = HelperString.SqlSafe( HelperString.Field( safeStringFull, iWord, ' ' ) );
                    // The coalesce calls stop a NULL code or description from hiding a row that
                    // matches on the other field.
                    criteria += " AND coalesce(StockGroup.Code,'') +' '+ coalesce(StockGroup.Description,'') like '%" + safeVal + "%' ";
                }
            }
            // Zero means no category is chosen, so no category filter is added.
            if (stockCategoryLookUp1.IntValue != 0)
            {
                criteria += " AND StockCategory = " + stockCategoryLookUp1.IntValue;
            }            

            // Get back table joins
            string sql = GetBaseSelectSql( integerEdit_TopNumber.IntValue );
            sql += criteria;
            // Results are always sorted by code, so TOP keeps the lowest codes.
            sql += " ORDER BY StockGroup.Code ";

            CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = cs.GetDataSetFromSql(sql);
            // The table is kept so Edit, Delete and the callbacks find rows by Oid.
            setNonDBFieldsInDataSet(ds);
            DataTable = ds.Tables[0];

            dataGridViewBase1.DataSource = DataTable;
            StatusStripText = "Count: " + DataTable.Rows.Count;
        }

        /// <summary>
        /// HandleAccept is called after the user has pressed the Accept button
        /// </summary>
        public override bool HandleAccept()
        {
            // In lookup mode Accept sends the highlighted row back to the caller. Otherwise it
            // opens the editor and returns false, so the browse stays open.
            if (InLookup)
            {
                try
                {
                    // Call back into the calling method with a StockGroupDR object representing the row that has just been looked up
                    if (AcceptHandler != null)
                    {
                        DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        StockGroupDR stockGroupDR = new StockGroupDR(row);
                        AcceptHandler(stockGroupDR);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are shown in the status strip, and returning false leaves the form
                    // open.
                    StatusStripText = ex.Message;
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

        /// <summary>
        /// HandleClear is called after the user has pressed the Clear button
        /// </summary>
        public override void HandleClear()
        {
            switchEdit_Active.Checked = true;
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";
            // Clearing also searches again, so the grid matches the reset filters. The category
            // and top-number filters are not reset here.
            HandleSearch();
        }

        /// <summary>
        /// HandleSearch is called after the user has pressed the Search button
        /// </summary>
        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Update a DataRow from the database given the select SQL statement
        /// </summary>
        /// <param name="oid"></param>
        /// <param name="browseRow"></param>
        private void UpdateRowFromSelectQuery( int oid, DataRow browseRow )
        {
            // Get back table joins
            string sql = GetBaseSelectSql(0);
            // With no TOP clause this fetches the single joined row for one Oid, with the same
            // columns as the grid.
            sql += " WHERE StockGroup.Oid=" + oid + " ";

           CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
           DataSet newRowDs = cs.GetDataSetFromSql(sql);
           if ( newRowDs != null )
           {
               setNonDBFieldsInDataSet(newRowDs);
               // The browse row is only refreshed when exactly one row comes back. If the record
               // has gone, the row keeps its old values.
               if ( newRowDs.Tables[0].Rows.Count == 1 )
               {
                   DataRow newRow = newRowDs.Tables[0].Rows[0];
                   VeldazoDR.CopyFromOneRowToAnotherRow(newRow, browseRow);
               }
           }

           // The refreshed row is scrolled into view either way.
           DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
        }

        /// <summary>
        /// This currently returns the first table unchanged. It is kept as the place to fill
        /// columns that do not come from the database.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet( DataSet ds )
        {
            DataTable table = ds.Tables[0];
            return table;
        }

        /// <summary>
        /// This is a callback that is used by the subsequent Edit form to call us back and inform us that an add of a new record has been performed.
        /// For example, use this method for an add where it is desirable to continue adding new records, and add the new record into the grid view
        /// automatically.
        /// </summary>
        /// <param name="callBackObject"></param>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The edit form can finish after this browse has closed, so the callback does
                // nothing on a disposed form.
                if ( IsDisposed )
                {
                    return;
                }
                DataSet ds = callBackObject as DataSet;
                if ( ds == null )
                {
                    return;
                }
                // The edit form passes back a DataSet whose first row is the saved group; only its
                // Oid is used here.
                StockGroupDR aRow = new StockGroupDR(ds.Tables[0].Rows[0]);
                DataTable table = dataGridViewBase1.DataSource as DataTable;
                // If no search has bound a DataTable yet, the grid is bound to a table holding
                // just the new row.
                if ( table == null )
                {
                    string sql = GetBaseSelectSql(0);
                    sql += " WHERE StockGroup.Oid = " + aRow.Oid;
                    CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
                    DataSet newRowDs = cs.GetDataSetFromSql(sql);
                    setNonDBFieldsInDataSet(newRowDs);
                    dataGridViewBase1.DataSource = newRowDs.Tables[0];
                }
                else
                {
                    DataRow newRow = table.NewRow();
                    // The row is added first, holding only its Oid, and the query then fills in
                    // the joined columns such as category and rebate.
                    table.Rows.Add(newRow);

                    // Force the new row to be added into the list - the UpdateRowFromSelectQuery will update the rest of the columns
                    newRow["Oid"] = aRow.Oid;
                    
                    UpdateRowFromSelectQuery(aRow.Oid, newRow);
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        
        /// <summary>
        /// HandleAdd is called after the user has pressed the Add button
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                StockService ws = ClientApplicationManager.Instance.Factory.GetStockService();
                DataTable table = ws.GetStockGroupNewCrudTable();
                // The permission check runs before any form opens, so a refusal only shows in the
                // status strip.
                SecurityCrudDR.CheckCreatePermitted(table);
                DataTable emptyTable = new DataTable("StockGroup");
                // A blank in-memory row is built from the column definitions, with defaults of
                // active, code "NEW" and description "New". Nothing is saved until the edit form
                // accepts.
                VeldazoDR.AddColumnsToTable(emptyTable, StockGroupDR.DBColumnDefinitions);
                DataRow row = emptyTable.NewRow();
                StockGroupDR dr = new StockGroupDR(row);
                dr.Active = true;
                dr.Code = "NEW" ;
                dr.Description = "New";
                emptyTable.Rows.Add(row);

                StockGroupEdit form = new StockGroupEdit();
                form.MdiParent = MdiParent;
                form.DataSet = new DataSet();
                form.DataSet.Tables.Add(emptyTable);
                form.AcceptHandler = AddCompleteCallback;
                form.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Get the StockGroupDR object corresponding to the highlighted row in the grid.
        /// </summary>
        /// <returns></returns>
        private StockGroupDR GetFromCurrentRow() 
        {
            DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
            return new StockGroupDR(row);
        }

        /// <summary>
        /// This a callback that is used by the subsequent form to call us back and inform us that an edit of a new record has been performed.
        /// For example, use this method for an edit where it is desirable to continue editing records, and update the edited row in
        /// the grid view.
        /// </summary>
        /// <param name="callbackObject"></param>
        private void EditCompleteCallback(object callbackObject)
        {
            if (IsDisposed)
            {
                return;
            }

            try
            {
                DataSet ds = callbackObject as DataSet;
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    int oid = (int)ds.Tables[0].Rows[0]["Oid"];
                    // Rows are matched on Oid and only the first match is refreshed. An edited
                    // group that is not in the current results is left alone.
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        StockGroupDR aRow = new StockGroupDR(dr);
                        if (aRow.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, dr);
                            break;
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                StatusStripText = ex.Message;
            }
        }
        
        /// <summary>
        /// HandleEdit is called after the user has pressed the Edit button, or after the user has pressed Accept in lookup mode
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                StockGroupDR selectedItem = GetFromCurrentRow();
                if (selectedItem == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }
                int oid = selectedItem.Oid;

                StockService ws = ClientApplicationManager.Instance.Factory.GetStockService();
                // A fresh copy is loaded from the service, so the editor does not work on the
                // grid's row.
                DataSet ds = ws.GetStockGroupDataSet(true, oid);

                StockGroupEdit form = new StockGroupEdit();
                form.MdiParent = MdiParent;
                form.DataSet = ds;
                form.AcceptHandler = EditCompleteCallback;
                form.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// HandleDelete is called after the user has pressed the Delete button
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                StockGroupDR selectedItem = GetFromCurrentRow();
                if (selectedItem == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                int oid = selectedItem.Oid;
                StockService ws = ClientApplicationManager.Instance.Factory.GetStockService();
                // The grid row is removed only after the service delete returns, so a failed
                // delete leaves it shown.
                ws.DeleteStockGroup(oid, false);
                DataTable.Rows.Remove(selectedItem.Row);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Handle the Load of the StockGroupBrowse
        /// </summary>
        private void StockGroupBrowse_Load(object sender, EventArgs e)
        {
            PayableService ws = ClientApplicationManager.Instance.Factory.GetPayableService();
            PayableManagerDR payableManagerDR = ws.GetPayableManagerDR();
            // Users without the rebate view role never see the rebate code or the year-end adjust
            // percent columns.
            if ( !ClientApplicationManager.Instance.DoesUserContainSecurityRole( payableManagerDR.RebateViewSecurityRole ) )
            {
                Column_YearEndAdjustPercent.Visible = false;
                RebateCode.Visible = false;
            }

            SetDefaultControlDetails(dataGridViewBase1);
            // The grid loads as soon as the form opens, using the default filters: active only, no
            // top limit.
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

        private void button_TryKeywords_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the code text into the keywords, so a prefix search becomes a word search
                // across code and description.
                if ( !string.IsNullOrEmpty( upperCaseEdit_Code.Text ) )
                {
                    upperCaseEdit_Keywords.Text = upperCaseEdit_Keywords.Text + " " + upperCaseEdit_Code.Text;
                    upperCaseEdit_Code.Text = "";
                }
                HandleSearch();
            }
            catch ( Exception ex )
            {
                StatusStripText = ex.Message;
            }
        }
    }
}
