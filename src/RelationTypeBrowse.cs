/*
 * Runs the search-and-list screen for relation types: the criteria controls are turned into a SQL
 * WHERE clause, the common service runs the query, and the resulting table is bound to the grid.
 * Add and edit open a separate RelationTypeEdit form without waiting for it. That form later calls
 * AddCompleteCallback or EditCompleteCallback, which re-read the one changed row from the database
 * into the grid. The DataTable field is shared by search, edit callback and delete, so edit
 * refresh and delete act on the table from the last search that returned data.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class RelationTypeBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Set only when a search returns a data set; when a search returns null it keeps the
        /// previous table while the grid is cleared.
        /// </summary>
        DataTable DataTable;

        public RelationTypeBrowse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by the full search and the single-row refresh, so both read the same columns.
        /// </summary>
        String GetBaseSelectSql()
        {
            String strSql =
              "SELECT ";
            strSql += " RelationType.*";
            strSql += " FROM RelationType ";
            return strSql;
        }

        void loadDataSetAndAssignToGrid()
        {
            // The always-true base condition lets each optional filter below simply append " AND
            // ..." without tracking whether it is the first.
            String strCriteria = " WHERE RelationType.OID is not null ";

            if (switchEdit_Active.Checked == true)
            {
                strCriteria += " AND RelationType.Active = 1"; 
            }

            if (!String.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                var temp = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                // Prefix match: code "AB" adds Code like 'AB%', matching "ABC" but not "XAB".
                strCriteria += " AND RelationType.Code like '" + temp + "%'";
            }

            if (!String.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                var wholeKeys = upperCaseEdit_Keywords.Text;
                // Each space-separated keyword adds its own AND term, so all keywords must appear.
                // For example, "RED BIG" with Active checked yields: Active = 1 AND ... like
                // '%RED%' AND ... like '%BIG%'.
                for (var i = 0; i < HelperString.FieldCount(wholeKeys, ' '); i++)
                {
                    var key = HelperString.SqlSafe(HelperString.Field(wholeKeys, i, ' '));
                    //allow for nulls in the concatenation
                    strCriteria += " AND coalesce(RelationType.Code,'') +' '+ coalesce(Description,'') like '%" + key + "%' ";
                }
            }

            String strSql;
            strSql = GetBaseSelectSql();
            strSql += strCriteria;
            strSql += " ORDER BY RelationType.Code ";
            CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = cs.GetDataSetFromSql(strSql);
            // With no data set the grid is unbound and shows no rows.
            if (ds != null)
            {
                DataTable = ds.Tables[0];
                dataGridView1.DataSource = DataTable;
            }
            else
            {
                dataGridView1.DataSource = null;
            }
        }
        
        public override Boolean HandleAccept()
        {
            // In lookup mode the highlighted row is handed to the caller's AcceptHandler. The
            // method returns false if that throws; otherwise it returns true, including when no
            // handler is set.
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        var dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridView1);
                        RelationTypeDR dr = new RelationTypeDR(dataRow);
                        AcceptHandler(dr);
                    }
                }
                catch (Exception caught)
                {
                    StatusStripText = caught.Message;
                    return false;
                }
                return true;
            }
            // Outside lookup mode, accept opens the editor for the current row instead.
            HandleEdit();
            return false;
        }

        // clear screen criteria fields to allow new search
        public override void HandleClear()
        {
            // Restores the designer default (Checked = true), so a cleared screen lists only
            // active rows.
            switchEdit_Active.Checked = true;
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";
            // Re-runs the query at once, so clearing also refreshes the grid.
            HandleSearch();
        }

        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            dataGridView1.Focus();
        }

        /// <summary>
        /// Re-reads one row by Oid and copies Active, Code and Description into the given grid row.
        /// It then scrolls to that row and selects it.
        /// </summary>
        void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            String strSql = GetBaseSelectSql();
            strSql += " WHERE RelationType.Oid=" + oid + " ";
            CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = cs.GetDataSetFromSql(strSql);
            // Copies only when exactly one row comes back. On zero rows the grid row keeps its old
            // values but is still selected below.
            if ((ds != null) && (ds.Tables[0].Rows.Count == 1))
            {
                DataRow sourceDataRow = ds.Tables[0].Rows[0];
                RelationTypeDR targetDR = new RelationTypeDR(browseRow);
                RelationTypeDR sourceDR = new RelationTypeDR(sourceDataRow);

                targetDR.Active = sourceDR.Active;
                targetDR.Code = sourceDR.Code;
                targetDR.Description = sourceDR.Description;
            }

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                DataRowView drv = (System.Data.DataRowView)(row.DataBoundItem);
                DataView dataView = drv.DataView;
                if (drv.Row == browseRow)
                {
                    // Scrolls only when the row is off screen, so a visible row does not jump to
                    // the top.
                    if (!row.Displayed)
                    {
                        dataGridView1.FirstDisplayedScrollingRowIndex = row.Index;
                    }
                    dataGridView1.CurrentCell = row.Cells[0];
                    row.Selected = true;
                    row.Cells[0].Selected = true;
                    break;
                }
            }
        }

        void AddCompleteCallback(Object callBackObject)
        {
            try
            {
                // The edit form may call back after this browse form has closed, so the grid is
                // not touched then.
                if (IsDisposed != false)
                {
                    return;
                }
                DataSet dataSet = callBackObject as DataSet;
                if (dataSet == null)
                {
                    return;
                }
                DataTable browseTable = dataGridView1.DataSource as DataTable;
                // If no search has bound a table yet, a table with the RelationType column
                // definitions is built so the new row has somewhere to go.
                if (browseTable == null)
                {
                    browseTable = new DataTable();
                    VeldazoDR.AddColumnsToTable(browseTable, RelationTypeDR.DBColumnDefinitions);
                    dataGridView1.DataSource = browseTable;
                }
                DataRow browseRow = browseTable.NewRow();
                // Only Oid is set here; the rest comes from the refresh query in
                // UpdateRowFromSelectQuery.
                browseTable.Rows.Add(browseRow);
                RelationTypeDR dr = new RelationTypeDR(dataSet.Tables[0].Rows[0]);
                browseRow["Oid"] = dr.Oid;

                UpdateRowFromSelectQuery(dr.Oid, browseRow);
            }
            catch (Exception caught)
            {
                StatusStripText = caught.Message;
            }
        }

        public override void HandleAdd()
        {
            try
            {
                // Builds a one-row table with default values (Active true, Code "NEW", Description
                // "New") for the edit form to start from.
                DataTable table = new DataTable("RelationType");
                VeldazoDR.AddColumnsToTable(table, RelationTypeDR.DBColumnDefinitions);
                DataRow row = table.NewRow();
                RelationTypeDR dr = new RelationTypeDR(row);
                dr.Active = true;
                dr.Code = "NEW";
                dr.Description = "New";
                table.Rows.Add(row);
                RelationTypeEdit lae = new RelationTypeEdit();
                lae.MdiParent = MdiParent;
                lae.DataSet = new DataSet();
                lae.DataSet.Tables.Add(table);
                // Show is not modal, so the new row reaches the grid only when the edit form calls
                // AddCompleteCallback.
                lae.AcceptHandler = new Callback(AddCompleteCallback);
                lae.Show();
            }
            catch (Exception caught)
            {
                StatusStripText = caught.Message;
            }
        }
        
        /// <summary>
        /// Returns null if there is no current row, or if the row has no bound DataRowView or
        /// DataRow.
        /// </summary>
        private RelationTypeDR GetFromCurrentRow()
        {
            DataGridViewRow gridRow = dataGridView1.CurrentRow;
            if (gridRow == null)
            {
                return null;
            }
            DataRowView drv = gridRow.DataBoundItem as DataRowView;
            if (drv == null)
            {
                return null;
            }
            DataRow dataRow = drv.Row;
            if (dataRow == null)
            {
                return null;
            }
            return new RelationTypeDR(dataRow);
        }

        void EditCompleteCallback(Object callbackObject)
        {
            if (IsDisposed != false)
            {
                return;
            }
            try
            {
                var ds = callbackObject as DataSet;
                if ((ds != null) && (ds.Tables[0].Rows.Count > 0))
                {
                    // The saved row's Oid picks which row of the DataTable field to refresh. If no
                    // row matches, nothing changes.
                    int oid = (int)ds.Tables[0].Rows[0]["Oid"];

                    foreach (DataRow row in DataTable.Rows)
                    {
                        RelationTypeDR dr = new RelationTypeDR(row);
                        if (dr.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, row);
                            break;
                        }
                    }
                }
            }
            catch (Exception caught)
            {
                StatusStripText = caught.Message;
            }
        }

        // handle edit operation on grid
        public override void HandleEdit()
        {
            try
            {
                RelationTypeDR relationTypeDR = GetFromCurrentRow();
                if (relationTypeDR == null)
                {
                    // Throwing sends the message to the status strip through the catch below.
                    throw new Exception("Highlighted record not found to edit");
                }
                int oid = relationTypeDR.Oid;
                CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The editor gets a fresh copy from the service, not the grid row, so the grid
                // changes only through EditCompleteCallback.
                DataSet ds = cs.GetRelationTypeDataSet(oid);
                RelationTypeEdit lae = new RelationTypeEdit();
                lae.MdiParent = MdiParent;
                lae.DataSet = ds;
                lae.AcceptHandler = new Callback(EditCompleteCallback);
                lae.Show();
            }
            catch (Exception caught)
            {
                StatusStripText = caught.Message;
            }
        }

        // handle delete operation on grid
        public override void HandleDelete()
        {
            try
            {
                RelationTypeDR relationTypeDR = GetFromCurrentRow();
                if (relationTypeDR == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                int oid = relationTypeDR.Oid;
                CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
                cs.DeleteRelationType(oid);
                // The grid row is removed only after the service call returns. If the delete
                // throws, the row stays and the message is shown.
                DataTable.Rows.Remove(relationTypeDR.Row);
            }
            catch (Exception caught)
            {
                StatusStripText = caught.Message;
            }
        }

        void RelationTypeBrowse_Load_1(object sender, EventArgs e)
        {
            // Applies the shared grid settings before the first load so the initial result uses
            // them.
            SetDefaultControlDetails(dataGridView1);
            this.loadDataSetAndAssignToGrid();
            dataGridView1.Focus();
        }
    }
}
