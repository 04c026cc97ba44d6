/*
 * Browse window for SourceA records. It builds a filtered SELECT from the Active switch, a code
 * prefix and keywords, shows the rows in a grid, and opens SourceAEdit forms to add or edit
 * records. When opened as a lookup, Accept hands the highlighted row to the caller's AcceptHandler
 * instead of editing it. Edit and add forms call back with the saved data set, and only the
 * matching grid row is refreshed, from a single-row query. The DataTable field holds the table
 * last loaded into the grid, and edits and deletes work on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


namespace Veldazo
{
    /// <summary>
    /// Summary description for SourceABrowse.
    /// </summary>
    public partial class SourceABrowse : BaseBrowseForm
    {
        /// <summary>
        /// Shared by the list query and the single-row refresh, so both fill the same columns.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string sql;
            sql = "SELECT ";
            sql += " SourceA.*  ";
            sql += " FROM SourceA ";
            return sql;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // This always-true condition lets every later filter begin with AND.
            string whereClause = " WHERE SourceA.OID is not null ";

            if (switchEdit_Active.Checked)
            {
                whereClause += " AND SourceA.Active = 1";
            }

            // Look for entry in the Code Field.
            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string lookCode = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                // Prefix match on code: "AB" finds AB1 and ABX but not XAB.
                whereClause += " AND SourceA.Code like '" + lookCode + "%'";

            }

            // Look for entry in the Keywords Field.
            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string keyWords = upperCaseEdit_Keywords.Text;
                // Each space-separated word adds its own AND clause, so every word must appear.
                // For example, "RED BOX" needs both RED and BOX somewhere in code plus
                // description.
                for (int j = 0; j < HelperString.FieldCount(keyWords, ' '); j++)
                {
                    string keyWord = HelperString.SqlSafe(HelperString.Field(keyWords, j, ' '));
                    whereClause += " AND coalesce(SourceA.Code,'') +' '+ coalesce(Description,'') like '%" + keyWord + "%' ";

                }
            }

            string sql;

            sql = GetBaseSelectSql();
            sql += whereClause;
            sql += " ORDER BY SourceA.Code ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet resultDataSet = commonService.GetDataSetFromSql(sql);

            // A null result clears the grid but leaves the DataTable field holding the previous
            // table.
            if (resultDataSet != null)
            {
                DataTable = resultDataSet.Tables[0];
                this.dataGridViewBase1.DataSource = DataTable;
            }
            else
            {
                this.dataGridViewBase1.DataSource = null;
            }

        }

        public SourceABrowse()
        {
            InitializeComponent();
        }

        public override bool HandleAccept()
        {
            // In lookup mode, accept returns true only after the caller's handler ran without
            // error. Outside lookup mode it opens the highlighted record for editing and returns
            // false.
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);

                        SourceADR sourceADR = new SourceADR(dataRow);

                        AcceptHandler(sourceADR);
                    }
                }
                catch (Exception e)
                {
                    this.StatusStripText = e.Message;
                    return false;
                }

                return true;
            }

            HandleEdit();

            return false;
        }

        public override void HandleClear()
        {
            // Filters return to their designer defaults before the search runs again.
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

        /// <summary>
        /// Copies Active, Code and Description from the database into the existing grid row, so the
        /// row keeps its place. If the Oid is not found, the row is left unchanged but is still
        /// scrolled into view.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string selectSql = GetBaseSelectSql();
            selectSql += " WHERE SourceA.Oid=" + oid + " ";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet resultDataSet = commonService.GetDataSetFromSql(selectSql);
            if (resultDataSet != null && resultDataSet.Tables[0].Rows.Count == 1)
            {
                DataRow dataRow = resultDataSet.Tables[0].Rows[0];

                SourceADR sourceADRBrowse = new SourceADR(browseRow);
                SourceADR sourceADR = new SourceADR(dataRow);

                sourceADRBrowse.Active = sourceADR.Active;
                sourceADRBrowse.Code = sourceADR.Code;
                sourceADRBrowse.Description = sourceADR.Description;
            }

            DataGridViewBase.SetRowVisibleInDataGridView(this.dataGridViewBase1, browseRow);
        }

        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }
                DataSet resultDataSet = callBackObject as DataSet;
                if (resultDataSet == null)
                {
                    return;
                }

                // The grid may hold no table yet if no load returned data, so one is built from
                // the SourceA column definitions.
                DataTable dataTable = dataGridViewBase1.DataSource as DataTable;
                if (dataTable == null)
                {
                    dataTable = new DataTable();
                    VeldazoDR.AddColumnsToTable(dataTable, SourceADR.DBColumnDefinitions);
                    //Need to add an extra column as it is not Database connected.
                    dataTable.Columns.Add("GeneralLedgerAccountGroupString", typeof(System.String));

                    this.dataGridViewBase1.DataSource = dataTable;
                }

                // The new row is appended and given only its Oid; UpdateRowFromSelectQuery fills
                // in the rest from the database.
                DataRow dataRow = dataTable.NewRow();
                dataTable.Rows.Add(dataRow);

                SourceADR sourceADR = new SourceADR(resultDataSet.Tables[0].Rows[0]);

                // Column lookup by name falls back to a case-insensitive match, so "OId" reaches
                // the Oid column.
                dataRow["OId"] = sourceADR.Oid;

                UpdateRowFromSelectQuery(sourceADR.Oid, dataRow);
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        public override void HandleAdd()
        {
            try
            {
                // The new record is built in memory with Active set, code NEW and description New,
                // in a table named SourceA. It reaches the database only through the edit form.
                DataTable dataTable = new DataTable("SourceA");
                VeldazoDR.AddColumnsToTable(dataTable, SourceADR.DBColumnDefinitions);

                DataRow dataRow = dataTable.NewRow();
                SourceADR sourceADRNew = new SourceADR(dataRow);

                sourceADRNew.Active = true;
                sourceADRNew.Code = "NEW";
                sourceADRNew.Description = "New";

                dataTable.Rows.Add(dataRow);

                SourceAEdit SourceAEdit = new SourceAEdit();

                SourceAEdit.MdiParent = this.MdiParent;
                SourceAEdit.DataSet = new DataSet();
                SourceAEdit.DataSet.Tables.Add(dataTable);

                SourceAEdit.AcceptHandler = AddCompleteCallback;
                SourceAEdit.Show();
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        private SourceADR GetFromCurrentRow()
        {
            DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);

            return new SourceADR(dataRow);
        }

        /// <summary>
        /// A Generic Callback for when called from the Edit and Add methods of child forms.
        /// </summary>
        /// <param name="callbackObject"></param>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }

            try
            {
                // Contains a row for the Item being edited.
                DataSet resultDataSet = callbackObject as DataSet;
                if (resultDataSet != null && resultDataSet.Tables[0].Rows.Count > 0)
                {
                    // The Oid of the edit form's first row is matched against the loaded rows; if
                    // it is not in the grid, nothing is refreshed. A non-int Oid makes the cast
                    // throw, which ends in the status strip.
                    int oid = (int)resultDataSet.Tables[0].Rows[0]["Oid"];

                    foreach (DataRow dataRow in DataTable.Rows)
                    {
                        SourceADR sourceADR = new SourceADR(dataRow);
                        if (sourceADR.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, dataRow);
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

        public override void HandleEdit()
        {
            try
            {
                SourceADR sourceADRSelect = GetFromCurrentRow();
                if (sourceADRSelect == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }
                int oid = sourceADRSelect.Oid;

                CommonService useService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The edit form works on a fresh data set from the service, not on the grid row.
                // The grid row changes only through EditCompleteCallback.
                DataSet dataSet = useService.GetSourceADataSet(oid);

                SourceAEdit SourceAEdit = new SourceAEdit();

                SourceAEdit.MdiParent = this.MdiParent;
                SourceAEdit.DataSet = dataSet;

                SourceAEdit.AcceptHandler = EditCompleteCallback;
                SourceAEdit.Show();
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        public override void HandleDelete()
        {
            try
            {
                SourceADR sourceADRSelect = GetFromCurrentRow();
                if (sourceADRSelect == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                int oid = sourceADRSelect.Oid;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                commonService.DeleteSourceA(oid);

                // The grid row is removed only after the service delete returns, so a failed
                // delete leaves it in place.
                DataTable.Rows.Remove(sourceADRSelect.Row);
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        private void SourceABrowse_Load(object sender, EventArgs e)
        {
            // Grid defaults are applied before the first load, which filters on active rows
            // because the switch starts checked.
            SetDefaultControlDetails(this.dataGridViewBase1);
            loadDataSetAndAssignToGrid();
            this.dataGridViewBase1.Focus();
        }
    }
}
