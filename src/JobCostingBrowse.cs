/*
 * A browse form for job costings. It builds a SQL query from the search controls, loads the
 * results into the shared DataTable field and binds that table to the grid. Add and edit open a
 * JobCostingEdit form without blocking, under the same MDI parent. Their callbacks refresh only
 * the one affected grid row, by re-querying its Oid and copying the result into that row. The
 * services are assigned in the Load handler, so any search, add, edit or delete depends on Load
 * having run first.
 */
using VeldazoClient;
using VeldazoAbstractClientServices;
using System.Windows.Forms;
using System;
using Veldazo;
using System.Data;
using VeldazoV7Communication;
using VeldazoV7DataDefinition;
using System.Collections.Generic;

namespace Veldazo
{
    public partial class JobCostingBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Holds the table from the last full search, which is also the grid's data source.
        /// EditCompleteCallback searches it and HandleDelete removes rows from it, and it is null
        /// until the first search.
        /// </summary>
        private DataTable DataTable;
        private CommonService cService;
        private ReceivableService rService;

        public JobCostingBrowse()
        {
            InitializeComponent();
            // Starting on Selection_NotSet means the first search applies no status filter.
            baseComboStatus.InitialiseComboUsingEnum(typeof(enumJobCostingStatusSelection),
                enumJobCostingStatusSelection.Selection_NotSet);
        }

        public override bool HandleAccept()
        {
            // In lookup mode the highlighted row goes to the caller as a JobCostingDR and the
            // browse closes. Otherwise it opens the editor and stays open.
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow R = dataGridViewJobCostings.GetHighlightedDataRowFromDataGridView();
                        JobCostingDR JobCostingDR = new JobCostingDR(R);
                        AcceptHandler(JobCostingDR);
                    };
                }
                catch (Exception e)
                {
                    StatusStripText = e.Message;
                    return false;
                }
                return true; //close browse window
            }
            else
            {
                HandleEdit();
                return false; //do not close browse window
            }
        }

        /// <summary>
        /// Resets the code, keywords, branch, status and top-number filters, then searches again.
        /// The receivable account and entered-date range keep their values.
        /// </summary>
        public override void HandleClear()
        {
            upperCaseEditCode.Text = "";
            upperCaseEditKeywords.Text = "";
            branchLookUp1.IntValue = 0;
            baseComboStatus.SelectedValue = enumJobCostingStatusSelection.Selection_NotSet;
            integerEdit1.IntValue = 0;
            HandleSearch();
        }

        public override void HandleSearch()
        {
            LoadDataSetAndAssignToGrid();
            dataGridViewJobCostings.Focus();
        }

        /// <summary>
        /// Runs when the add editor accepts. It checks IsDisposed because the editor is shown
        /// without blocking, so it can finish after this browse has closed. The Oid is taken from
        /// the first row of the returned data set.
        /// </summary>
        void AddCompleteCallback(object callBackObject)
        {
            try
            {
                if (this.IsDisposed) { return; }
                DataSet ds = callBackObject as DataSet;
                if (ds == null) { return; }
                JobCostingDR dr = new JobCostingDR(ds.Tables[0].Rows[0]);
                DataTable BrowseDataTable = dataGridViewJobCostings.DataSource as DataTable;
                // With no table bound yet, a one-row query for the new Oid becomes the grid's data
                // source.
                if (BrowseDataTable == null)
                {//datasource was null - assign a search to grid
                    string sql = GetBaseSelectSql(0);
                    sql += " WHERE JobCosting.Oid = " + dr.Oid;
                    DataSet NewDataSet = cService.GetDataSetFromSql(sql);
                    setNonDBFieldsInDataSet(NewDataSet);
                    dataGridViewJobCostings.DataSource = NewDataSet.Tables[0];
                }
                else
                {//datasource is not null then add the new row that was entered
                    // The blank row is added and given its Oid first, then
                    // UpdateRowFromSelectQuery fills the browse columns and scrolls to it.
                    DataRow newBrowseRow = BrowseDataTable.NewRow();
                    BrowseDataTable.Rows.Add(newBrowseRow);
                    newBrowseRow["Oid"] = dr.Oid;
                    UpdateRowFromSelectQuery(dr.Oid, newBrowseRow);
                }
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Builds an empty job costing that is Active, has a new code from the receivable service,
        /// and is stamped with the current time and staff. It then opens the editor with
        /// AddCompleteCallback.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                //Create a new job costing row
                DataSet ds = JobCostingDR.ConstructDataSet();
                JobCostingDR dr = new JobCostingDR(ds);
                dr.Status = enumJobCostingStatus.Active;
                dr.Code = rService.JobCostingGetNewCode();
                dr.EnteredDateTime = DateTime.Now;
                dr.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;

                //Load a job costing form to add a job
                JobCostingEdit f = new JobCostingEdit();
                f.MdiParent = this.MdiParent;
                f.DataSet = ds;
                f.AcceptHandler = AddCompleteCallback; 
                f.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }
        
        /// <summary>
        /// Refreshes only the row whose Oid matches the saved data set. If the row is not in the
        /// DataTable, nothing changes.
        /// </summary>
        void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed) return;
            try
            {
                //Only update the one row that had a successful edit call - not all rows
                DataSet ds = callbackObject as DataSet;
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    int oid = (int)ds.Tables[0].Rows[0]["Oid"];
                    //update only the row that was passed in.
                    foreach (DataRow R in DataTable.Rows)
                    {
                        JobCostingDR dr = new JobCostingDR(R);
                        if (dr.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, R);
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

        /// <summary>
        /// Reloads the full job costing by Oid from the receivable service, because the grid row
        /// holds the joined browse columns rather than the edit data set.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                DataRow R = dataGridViewJobCostings.GetHighlightedDataRowFromDataGridView();
                JobCostingDR dr = new JobCostingDR(R);
                int oid = dr.Oid;
                DataSet ds = rService.GetJobCostingDataSet(oid);

                JobCostingEdit f = new JobCostingEdit();
                f.MdiParent = this.MdiParent;
                f.DataSet = ds;
                f.AcceptHandler = EditCompleteCallback;
                f.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// The row leaves the local table only after the service delete returns. A delete that
        /// throws leaves the row in the grid.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                DataRow R = dataGridViewJobCostings.GetHighlightedDataRowFromDataGridView();
                JobCostingDR dr = new JobCostingDR(R);
                int oid = dr.Oid;
                rService.DeleteJobCosting(oid);
                DataTable.Rows.Remove(dr.Row);
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Re-runs the base select for a single Oid and copies the values in only when exactly one
        /// row comes back. Otherwise the browse row keeps its values, and it is scrolled into view
        /// either way.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sql = GetBaseSelectSql(0);
            sql += " WHERE JobCosting.Oid=" + oid + " ";
            DataSet ds = cService.GetDataSetFromSql(sql);
            setNonDBFieldsInDataSet(ds);
            if (ds.Tables[0].Rows.Count == 1)
            {
                DataRow updatedRow = ds.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(updatedRow, browseRow);
            }
            dataGridViewJobCostings.SetRowVisibleInDataGridView(browseRow);
        }
        
        /// <summary>
        /// Fills the columns that are not stored in the database. Line breaks in the description
        /// become commas, so "A\r\nB" shows as "A, B", and StatusString is built from the status
        /// enum name.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            DataTable dt = ds.Tables[0];
            foreach (DataRow R in dt.Rows)
            {
                JobCostingDR dr = new JobCostingDR(R);
                dr.Description = dr.Description.Replace("\r\n", ", ");
                R["StatusString"] = HelperString.ExplodePascalCaseString(dr.Status.ToString());
            }
            return dt;
        }

        /// <summary>
        /// A top of 0 adds no TOP clause, and 1000 gives "SELECT TOP 1000 JobCosting.*, ...".
        /// Callers append their own WHERE.
        /// </summary>
        private string GetBaseSelectSql(int top)
        {
            string SQL = " SELECT ";
            if (top != 0) { SQL += " TOP " + top; }
            SQL += " JobCosting.*, ";
            SQL += " Branch.Code as BranchCode, ";
            SQL += " Branch.Description as BranchDescription, ";
            // Each description is wrapped in coalesce, so a missing entity or account gives an
            // empty part instead of making the whole AccountDescription null.
            SQL += " coalesce(Entity.Description,'') + ' ' + coalesce(Account.Description,'') as AccountDescription, ";
            // An empty placeholder column that setNonDBFieldsInDataSet fills on the client.
            SQL += " '' as StatusString ";
            SQL += " FROM JobCosting ";
            // Outer joins keep job costings that have no branch or receivable account.
            SQL += "\tLEFT OUTER JOIN Branch on Branch.Oid = JobCosting.Branch ";
            SQL += "\tLEFT OUTER JOIN Account on Account.Oid = JobCosting.ReceivableAccount ";
            SQL += "\tLEFT OUTER JOIN Entity on Entity.Oid = Account.MainEntity ";
            return SQL;
        }

        public void LoadDataSetAndAssignToGrid()
        {
            // This condition always holds, so every filter below can start with AND.
            string WhereClause = " WHERE JobCosting.Oid is not null ";

            enumJobCostingStatusSelection stat = (enumJobCostingStatusSelection)baseComboStatus.SelectedValue;
            if (stat != enumJobCostingStatusSelection.Selection_NotSet) 
                WhereClause += " AND JobCosting.Status = " + (int)stat;

            if (!string.IsNullOrEmpty(upperCaseEditCode.Text))
            {
                string searchvalue = HelperString.SqlSafe(upperCaseEditCode.Text);
                WhereClause += " AND JobCosting.Code like '" + searchvalue + "%'";
            }

            if (!string.IsNullOrEmpty(upperCaseEditKeywords.Text))
            {
                string kw = upperCaseEditKeywords.Text;
                // The keywords are split on spaces, and each word must appear somewhere in code,
                // description or internal notes. "PUMP REPAIR" adds two LIKE clauses that must
                // both match.
                for (int i = 0; i < HelperString.FieldCount(kw, ' '); i++)
                {
                    string searchvalue = HelperString.SqlSafe(HelperString.Field(kw, i, ' '));
                    WhereClause += " AND coalesce(JobCosting.Code,'') +' '+ coalesce(JobCosting.Description,'') +' '+ coalesce(JobCosting.InternalNotes,'') LIKE '%"+searchvalue+"%' ";
                }
            }

            if (branchLookUp1.IntValue != 0) 
                WhereClause += " AND JobCosting.Branch = " + branchLookUp1.IntValue;
            if (receivableAccountLookUp1.IntValue != 0) 
                WhereClause += " AND JobCosting.ReceivableAccount = " + receivableAccountLookUp1.IntValue;

            // DateTime.MinValue marks an unset end of the range.
            if (dateRangeEdit_Entered.DateRange.ActualBeginDate != DateTime.MinValue)
                WhereClause += " AND JobCosting.EnteredDateTime >= " + HelperDate.SqlSafe(dateRangeEdit_Entered.DateRange.ActualBeginDate);
            if (dateRangeEdit_Entered.DateRange.ActualEndDate != DateTime.MinValue)
                WhereClause += " AND JobCosting.EnteredDateTime < " + HelperDate.SqlSafe(dateRangeEdit_Entered.DateRange.ActualEndDate.AddDays(1));

            // A top number of 0 or blank means 1000 rows, and 50 means TOP 50. Rows come back
            // newest first.
            int Top = 0;
            if (integerEdit1.IntValue != 0) { Top = integerEdit1.IntValue; }
            if (Top == 0) { Top = 1000; }
            string sql = GetBaseSelectSql(Top);
            sql += WhereClause;
            sql += " ORDER BY JobCosting.EnteredDateTime DESC ";
            DataSet ds = cService.GetDataSetFromSql(sql);
            setNonDBFieldsInDataSet(ds);
            DataTable = ds.Tables[0];
            dataGridViewJobCostings.DataSource = DataTable;
            StatusStripText = "Count: " + dataGridViewJobCostings.Rows.Count;
            // An empty result moves focus to the code box and replaces the count with a message.
            if (DataTable.Rows.Count > 0)
                dataGridViewJobCostings.Focus();
            else
            {
                upperCaseEditCode.Focus();
                this.StatusStripText = "No job costings found";
            }

            dataGridViewJobCostings.Cursor = Cursors.Default;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The services are assigned here, before the first search, which runs as soon as the form
        /// opens.
        /// </summary>
        private void JobCostingBrowse_Load(object sender, EventArgs e)
        {
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            SetDefaultControlDetails(dataGridViewJobCostings);
            LoadDataSetAndAssignToGrid();
            this.dataGridViewJobCostings.Focus(); 
        }

        /// <summary>
        /// Moves the code text onto the end of the keywords, after a space, and clears the code.
        /// The text is then matched anywhere in code, description or notes, instead of only as a
        /// code prefix.
        /// </summary>
        private void button_TryKeywords_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(upperCaseEditCode.Text))
                {
                    this.upperCaseEditKeywords.Text = this.upperCaseEditKeywords.Text + " " + this.upperCaseEditCode.Text;
                    this.upperCaseEditCode.Text = "";
                }
                HandleSearch();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
    }
}
