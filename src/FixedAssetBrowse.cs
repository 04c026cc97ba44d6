/*
 * Fixed-asset browse form that filters, lists, adds, edits and deletes fixed assets in a grid.
 * loadDataSetAndAssignToGrid builds a WHERE clause from the filter controls, appends it to the
 * shared SELECT from GetBaseSelectSql, and fills the text columns with setNonDBFieldsInDataSet
 * before binding the result. Add and edit open a FixedAssetEdit window whose accept callback
 * refreshes one grid row by re-running the same SELECT for that Oid. The services are assigned in
 * the Load handler, so every search and callback depends on Load having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class FixedAssetBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Holds the table last bound by a search; EditCompleteCallback and HandleDelete look up
        /// and remove rows here.
        /// </summary>
        private DataTable DataTable;
        /// <summary>
        /// Assigned in FixedAssetBrowse_Load, not in the constructor; it is null until the form has
        /// loaded.
        /// </summary>
        CommonService cService;        
        FixedAssetService fService;

        public FixedAssetBrowse()
        {
            InitializeComponent();
            // Each combo starts on __Unknown__, which loadDataSetAndAssignToGrid reads as no
            // filter.
            baseCombo1.InitialiseComboUsingEnum(typeof(enumFixedAssetGroupSelection), enumFixedAssetGroupSelection.__Unknown__);
            baseCombo2.InitialiseComboUsingEnum(typeof(enumFixedAssetStatusSelection), enumFixedAssetStatusSelection.__Unknown__);
			// The service lookup and role check are skipped in the designer; this uses a local
			// service because fService is not yet assigned.
			if(!DesignMode)
			{
				FixedAssetService fixedAssetService = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
				FixedAssetManagerDR fixedAssetManager = fixedAssetService.GetFixedAssetManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(fixedAssetManager.ViewSecurityRole);
			}
        }
        /// <summary>
        /// Returns the SELECT and FROM parts with no WHERE, so each caller appends its own filter.
        /// </summary>
        private string GetBaseSelectSql()
        {
            // ==============================================================
            string sql = "SELECT ";
            sql += " FixedAsset.*, ";
            sql += " FixedAssetType.Code as FixedAssetTypeCode, ";
            sql += " FixedAssetType.Description as FixedAssetTypeDescription, ";
            sql += " FixedAssetType.DepreciationRate as FixedAssetTypeDepreciationRate, ";
            sql += " FixedAssetType.DepreciationMethod as FixedAssetTypeDepreciationMethod, ";
            sql += " FixedAssetType.FixedAssetGroup as FixedAssetTypeFixedAssetGroup, ";
            sql += " Branch.Code as BranchCode, ";

            // Empty placeholder columns give setNonDBFieldsInDataSet somewhere to write the enum
            // text; FixedAssetStatusString is bound to the grid's Status column.
            sql += " '' as FixedAssetTypeDepreciationMethodString, ";
            sql += " '' as FixedAssetTypeFixedAssetGroupString, ";
            sql += " '' as FixedAssetStatusString ";

            
            sql += " FROM FixedAsset ";
            // Outer joins keep assets that have no type or branch; those rows get null type and
            // branch columns.
            sql += "\tLEFT OUTER JOIN FixedAssetType on FixedAssetType.Oid = FixedAsset.FixedAssetType ";
            sql += "\tLEFT OUTER JOIN Branch on Branch.Oid = FixedAsset.Branch ";
            // ==============================================================

            return sql;
        }
        private void loadDataSetAndAssignToGrid()
        {
            // A condition true for every row, so each later filter can start with AND.
            string where = " WHERE FixedAsset.Oid is not null ";
            // ==============
            string _code;
            if (string.IsNullOrEmpty(upperCaseEdit_Code.Text) == false)
            {
                // Prefix match: a code of A1 matches A1, A10 and A105.
                _code = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                where += " AND FixedAsset.Code like '" + _code + "%'";
            }
            if (string.IsNullOrEmpty(upperCaseEdit_Keywords.Text) == false)
            {
                string keywords = upperCaseEdit_Keywords.Text;
                // Each space-separated word adds its own AND clause, so all words must appear; for
                // FORD UTE both must occur somewhere in code plus description.
                for (int w = 0; w < HelperString.FieldCount(keywords, ' '); w++)
                {
                    string keyword = HelperString.SqlSafe(HelperString.Field(keywords, w, ' '));
                    where += " AND coalesce(FixedAsset.Code,'') +' '+ coalesce(FixedAsset.Description,'') like '%" + keyword + "%' ";
                }
			}
            
            // ==============
            if (branchLookUp1.IntValue != 0)
            {
                where += " AND FixedAsset.Branch = " + branchLookUp1.IntValue.ToString();
            }
            // ==============
            if (switchEdit1.Checked == true)
            {
                // Upper bound is today plus 7 days, so anything already expired or expiring within
                // a week is listed.
                DateTime expiryDate = DateTime.Today.AddDays(7);
                // Only the warranty test uses this lower bound, so warranties that expired more
                // than a month ago drop out while other expired dates stay listed.
                DateTime expiredPastDate = DateTime.Today.AddMonths(-1);
                where += " AND FixedAssetStatus=" + ((int)enumFixedAssetStatus.Active).ToString();
                where = where + " AND ( ";
                where = where + "  (InsuranceExpiryDate is not null AND InsuranceExpiryDate <=" + HelperDate.SqlSafe(expiryDate) + " ) ";
                where = where + " OR (RegistrationExpiryDate is not null AND RegistrationExpiryDate <=" + HelperDate.SqlSafe(expiryDate) + " ) ";
                where = where + " OR (WarrantyExpiryDate is not null AND WarrantyExpiryDate <=" + HelperDate.SqlSafe(expiryDate) + " AND  WarrantyExpiryDate > " + HelperDate.SqlSafe(expiredPastDate) + " ) ";
                where = where + " OR (WOFExpiryDate is not null AND WOFExpiryDate <=" + HelperDate.SqlSafe(expiryDate) + " ) ";
                where += " ) ";
            }
            // SelectedValue is cast straight to the enum; __Unknown__ leaves the group unfiltered,
            // and any other value is compared as its integer.
            enumFixedAssetGroupSelection _fixedAssetGroupSelection = (enumFixedAssetGroupSelection)baseCombo1.SelectedValue;
            if (_fixedAssetGroupSelection != enumFixedAssetGroupSelection.__Unknown__)
            {
                where += " AND FixedAssetType.FixedAssetGroup =" + ((int)_fixedAssetGroupSelection).ToString();
            }
            enumFixedAssetStatusSelection _fixedAssetStatusSelection = (enumFixedAssetStatusSelection)baseCombo2.SelectedValue;
            if (_fixedAssetStatusSelection != enumFixedAssetStatusSelection.__Unknown__)
            {
                where += " AND FixedAsset.FixedAssetStatus =" + ((int)_fixedAssetStatusSelection).ToString();
            }
            // ==============
            string sql = GetBaseSelectSql();
            // Assets are always returned in code order.
            sql += where;
            sql += " ORDER BY FixedAsset.Code ";
            // ==============

            // ==============
            DataSet ds = cService.GetDataSetFromSql(sql);
            // Must run before binding so the status and other text columns are filled when the
            // grid first shows them.
            setNonDBFieldsInDataSet(ds);
            DataTable = ds.Tables[0];
            dataGridViewBase1.DataSource = DataTable;
            // The count comes from the grid's rows, not from the table.
            StatusStripText = "Count: " + dataGridViewBase1.Rows.Count.ToString();
            // Focus goes to the results when there are any, otherwise back to the code box for a
            // new search.
            if (DataTable.Rows.Count > 0)
            {
                dataGridViewBase1.Focus();
            }
            else
            {
                upperCaseEdit_Code.Focus();
            }
        }

        /// <summary>
        /// In lookup mode the highlighted row is wrapped as a FixedAssetDR and handed to
        /// AcceptHandler; a failure is shown in the status strip and false is returned. Outside
        /// lookup mode accept opens the editor instead and returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (this.InLookup == true)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow drBrowse = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        FixedAssetDR drFixedAsset = new FixedAssetDR(drBrowse);
                        AcceptHandler(drFixedAsset);

                    }
                }
                catch (Exception ex)
                {
                    StatusStripText = ex.Message;
                    return false;
                }
                // ==============
                return true;
                // ==============
            }
            else
            {
                // Accept then behaves like edit.
                HandleEdit();
                return false;
            }
        }
        /// <summary>
        /// Resets every filter to its no-filter value and runs the search again.
        /// </summary>
        public override void HandleClear()
        {
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";
            branchLookUp1.IntValue = 0;
            switchEdit1.Checked = false;
            baseCombo1.SelectedValue = enumFixedAssetGroupSelection.__Unknown__;
            baseCombo2.SelectedValue = enumFixedAssetStatusSelection.__Unknown__;
            HandleSearch();
            return;
        }
        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
            return;
        }
        /// <summary>
        /// Re-reads one asset with the shared SELECT and copies it into the given grid row; the
        /// copy happens only when exactly one row comes back, otherwise the row keeps its current
        /// values. The row is scrolled into view in both cases.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sql = GetBaseSelectSql();
            sql += " WHERE FixedAsset.Oid=" + oid + " ";
            DataSet ds = cService.GetDataSetFromSql(sql);
            setNonDBFieldsInDataSet(ds);
            if (ds.Tables[0].Rows.Count == 1)
            {
                DataRow fetchedRow = ds.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(fetchedRow, browseRow);
            }
            DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
        }
        /// <summary>
        /// Fills the three placeholder columns in the first table by turning each enum value into
        /// spaced words through ExplodePascalCaseString; the same table is returned.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            DataTable dt = ds.Tables[0];
            // ==============
            foreach (DataRow row in dt.Rows)
            {
                FixedAssetDR fixedAsset = new FixedAssetDR(row);
                row["FixedAssetTypeDepreciationMethodString"] = HelperString.ExplodePascalCaseString(fixedAsset.FixedAssetTypeDepreciationMethod.ToString());
                row["FixedAssetTypeFixedAssetGroupString"] = HelperString.ExplodePascalCaseString(fixedAsset.FixedAssetTypeFixedAssetGroup.ToString());
                row["FixedAssetStatusString"] = HelperString.ExplodePascalCaseString(fixedAsset.FixedAssetStatus.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Runs when the add editor is accepted. It returns at once if this form has been disposed
        /// or if the callback object is not a DataSet, and uses the first row of that DataSet as
        /// the new asset.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                if (IsDisposed == true)
                {
                    return;
                }
                // ==============
                DataSet dataSet = callBackObject as DataSet;
                if (dataSet == null)
                {
                    return;
                }
                FixedAssetDR fixedAsset = new FixedAssetDR(dataSet.Tables[0].Rows[0]);
                DataTable dataTable = dataGridViewBase1.DataSource as DataTable;
                // With no table bound yet, the grid is bound to a new table holding only the added
                // asset; the DataTable field is not set here.
                if (dataTable == null)
                {
                    string sql = GetBaseSelectSql();
                    sql += " WHERE FixedAsset.Oid = " + fixedAsset.Oid;
                    DataSet ds = cService.GetDataSetFromSql(sql);
                    setNonDBFieldsInDataSet(ds);
                    dataGridViewBase1.DataSource = ds.Tables[0];
                }
                else
                {
                    // The row is added and given its Oid first, then filled from the database by
                    // UpdateRowFromSelectQuery.
                    DataRow dataRow = dataTable.NewRow();
                    dataTable.Rows.Add(dataRow);
                    dataRow["Oid"] = fixedAsset.Oid;
                    UpdateRowFromSelectQuery(fixedAsset.Oid, dataRow);
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Checks create permission, takes the next asset number, builds a new asset in memory and
        /// opens it in an editor; errors are shown in the status strip.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                DatabaseManagerDR managerDR = cService.GetDatabaseManagerDR();
                DataTable crudTable = fService.GetFixedAssetNewCrudTable();
				SecurityCrudDR.CheckCreatePermitted(crudTable);
                DataSet dsFixedAssetManager = fService.GetFixedAssetManagerDataSet();
                FixedAssetManagerDR fixedAssetManager = new FixedAssetManagerDR(dsFixedAssetManager);
                // The incremented number is saved before the editor opens, so it is used up
                // whether or not the new asset is later accepted. If LastAssetNumber was 41 it
                // becomes 42 and the code becomes A42.
                fixedAssetManager.LastAssetNumber = fixedAssetManager.LastAssetNumber + 1;
                fService.SetFixedAssetManagerDataSet(dsFixedAssetManager);
                // ==============
                DataSet ds = FixedAssetDR.ConstructDataSet();
                FixedAssetDR fixedAsset = new FixedAssetDR(ds);
                fixedAsset.FixedAssetStatus = enumFixedAssetStatus.Active;
                // This code is replaced below by the numbered code.
                fixedAsset.Code = "NEW";
                fixedAsset.Description = "New";
                fixedAsset.EnteredDateTime = DateTime.Now;
                fixedAsset.Company = managerDR.DefaultCompany;
                fixedAsset.Department = managerDR.DefaultDepartment;
                fixedAsset.Code = "A" + fixedAssetManager.LastAssetNumber.ToString();
                // ==============
                FixedAssetEdit fixedAssetEdit = new FixedAssetEdit();
                fixedAssetEdit.MdiParent = this.MdiParent;
                fixedAssetEdit.DataSet = ds;
                // The editor reports back through AddCompleteCallback, which adds the row to this
                // grid.
                fixedAssetEdit.AcceptHandler = new Callback(AddCompleteCallback);
                fixedAssetEdit.Show();
                // ==============
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Runs when the edit window is accepted. It finds the browse row whose Oid matches the
        /// first returned row and refreshes only that row; nothing changes if no row matches.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (IsDisposed == true)
            {
                return;
            }
            try
            {
                DataSet ds = callbackObject as DataSet;
                // A null DataSet or one with no rows is ignored.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    // ==============
                    int oid = (int)row["Oid"];
                    // ==============
                    foreach (DataRow browseRow in DataTable.Rows)
                    {
                        FixedAssetDR fixedAsset = new FixedAssetDR(browseRow);
                        if (fixedAsset.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, browseRow);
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
        /// Loads the highlighted asset afresh from the service by its Oid rather than editing the
        /// grid row, then opens it in an editor that calls EditCompleteCallback.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                DataRow browseRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                FixedAssetDR fixedAsset = new FixedAssetDR(browseRow);
                int oid = fixedAsset.Oid;

                // ==============
                DataSet ds = fService.GetFixedAssetDataSet(oid);
                // ==============
                FixedAssetEdit fixedAssetEdit = new FixedAssetEdit();
                fixedAssetEdit.MdiParent = this.MdiParent;
                fixedAssetEdit.DataSet = ds;
                fixedAssetEdit.AcceptHandler = new Callback(EditCompleteCallback);
                fixedAssetEdit.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Deletes the highlighted asset through the service, then drops its row from DataTable. If
        /// the service call throws, the row is left in place and the message goes to the status
        /// strip.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                // ==============
                DataRow browseRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                FixedAssetDR fixedAsset = new FixedAssetDR(browseRow);
                int oid = fixedAsset.Oid;
                // ==============
                fService.DeleteFixedAsset(oid);
                // ==============
                // Remove from data table. 
                DataTable.Rows.Remove(fixedAsset.Row);
                // ==============

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
                return;
            }
        }

       /// <summary>
       /// The services must be assigned before the first search, since loadDataSetAndAssignToGrid
       /// and the callbacks use cService and fService.
       /// </summary>
       private void FixedAssetBrowse_Load(object sender, EventArgs e)
       {
           cService = ClientApplicationManager.Instance.Factory.GetCommonService();
           fService = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
           SetDefaultControlDetails(dataGridViewBase1);
           loadDataSetAndAssignToGrid();
           dataGridViewBase1.Focus();
           return;
       }
    }
}
