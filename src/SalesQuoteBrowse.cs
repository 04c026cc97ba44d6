/*
 * Shows a searchable grid of sales quotes with filter controls, and opens the quote editor to add
 * or change them. LoadDataSetAndAssignToGrid turns each filled-in filter into an AND condition,
 * appends it to the shared SELECT from GetBaseSelectSql, runs it through the common service and
 * fills the Status, Type and Probability text columns from enum names. Add and edit open a
 * SalesQuoteEdit window and come back through AddCompleteCallback or EditCompleteCallback. These
 * re-read one quote with the same SELECT via UpdateRowFromSelectQuery, so a refreshed row has the
 * same columns as a searched one. The DataTable field holds the rows bound to the grid and is
 * shared by search, the callbacks and delete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Reports;


namespace Veldazo
{
    public class SalesQuoteBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Rows bound to the grid. Null until a search with at least one filter runs or an added
        /// quote forces an empty table to be built. HandleDelete and both editor callbacks read it.
        /// </summary>
        DataTable DataTable;
        /// <summary>
        /// Used for manager settings (default quote type, points type, admin-only lock reset), for
        /// loading a quote to edit, and for unlocking.
        /// </summary>
        ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
        CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        private System.ComponentModel.IContainer components;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private Label label2;
        private DataGridViewBase dataGridView1;
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewTextBoxColumn colType;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn colReceivableAccount;
        private DataGridViewTextBoxColumn colClientRef;
        private DataGridViewTextBoxColumn ColBrn;
        private DataGridViewTextBoxColumn colStaff;
        private DataGridViewTextBoxColumn colValue;
        private DataGridViewTextBoxColumn colFollowUp;
        private DataGridViewTextBoxColumn colEntered;
        private DataGridViewTextBoxColumn colExpiry;
        private Label label1;
        private Label label3;
        private ReceivableAccountLookUp receivableAccountLookUp1;
        private StockLookUp stockLookUp1;
        private Label label4;
        private NameEdit nameEdit_ItemDescription;
        private Label label5;
        private BranchLookUp branchLookUp1;
        private Label label6;
        private BaseCombo baseCombo1;
        private Label label7;
        private StaffLookup staffLookup1;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private DateEdit dateEdit_StartDate;
        private DateEdit dateEdit_EndDate;
        private DateEdit dateEdit_FollowUpDate;
        /// <summary>
        /// Row limit passed to GetBaseSelectSql. Zero means the default of 1000, and any non-zero
        /// value also counts as a filter, so a search runs.
        /// </summary>
        private IntegerEdit integerEdit1;
        private Label label12;
        private Label label13;
        private StockCategoryLookUp stockCategoryLookUp1;
        private StockGroupLookUp stockGroupLookUp1;
        private Label label14;
        private BaseCombo baseCombo_Probability;

        public SalesQuoteBrowse()
        {
            InitializeComponent();
            // Both combos start at their NotSelected member, so a first search applies no status
            // or probability condition.
            baseCombo1.InitialiseComboUsingEnum(typeof(enumSalesQuoteStatusSelection), enumSalesQuoteStatusSelection.NotSelected);
            baseCombo_Probability.InitialiseComboUsingEnum(typeof(enumSalesQuoteProbabilitySelection), enumSalesQuoteProbabilitySelection.NotSelected);
        }

        /// <summary>
        /// Builds the SELECT and FROM part shared by the search and the single-row refresh. Callers
        /// append their own WHERE, and the search also adds JOIN and ORDER BY. Example: topNumber 0
        /// gives TOP 1000 and topNumber 25 gives TOP 25.
        /// </summary>
        string GetBaseSelectSql(int topNumber)
        {
            // With CONCAT_NULL_YIELDS_NULL OFF, SQL Server treats NULL as empty in string
            // concatenation. So the account description below still shows text when either the
            // Entity or the Account description is NULL.
            string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT DISTINCT ";
            if (topNumber == 0)
                topNumber = 1000;
            sql += " TOP " + topNumber + " " ;
            sql += " SalesQuote.Oid, SalesQuote.Code, SalesQuote.Status, SalesQuote.Type, SalesQuote.Probability, SalesQuote.ClientReferenceNo, ";
            sql += " SalesQuote.FollowUpDate, SalesQuote.EnteredDateTime, SalesQuote.ExpiryDate, ";
            // Sums only lines with LineType 0 or 1. Dividing by 100.0 keeps the discount from
            // being truncated by integer division. Example: Quantity 2, Price 50, DiscountPercent
            // 10 gives 2 × 50 × 0.9 = 90.
            sql += " (SELECT SUM(Quantity * Price* (1 - DiscountPercent / 100.0)) FROM SalesQuoteLine WHERE (LineType IN (0, 1)) AND (SalesQuote = SalesQuote.OID) GROUP BY SalesQuote) AS QuoteValue, ";
            sql += " Entity.Description + ' - ' + Account.Description AS ReceivableAccountDescription, ";
            sql += " Branch.Code AS BranchCode, Staff.Code AS  StaffCode, ";
            // Placeholder text columns that are filled on the client from the enum names after the
            // query returns. The grid columns bind to these names.
            sql += " ' ' AS TypeString, ";
            sql += " ' ' AS ProbabilityString, ";
            sql += " ' ' AS StatusString ";
            sql += " FROM SalesQuote ";
            sql += " LEFT JOIN Staff ON SalesQuote.EnteredByStaff = Staff.OID ";
            sql += " LEFT JOIN Account ON Account.OID = SalesQuote.ReceivableAccount ";
            sql += " LEFT JOIN Entity ON Account.MainEntity = Entity.OID ";
            sql += " LEFT JOIN Branch ON SalesQuote.Branch = Branch.OID ";
            // The line join lets the stock and item-description filters refer to SalesQuoteLine
            // columns. Because it yields one row per line, the DISTINCT above collapses the result
            // back to one row per quote.
            sql += " LEFT JOIN SalesQuoteLine ON SalesQuote.OID = SalesQuoteLine.SalesQuote ";

            return sql;
        }





        /// <summary>
        /// Collects the filter controls into a WHERE clause, runs the query only when at least one
        /// filter is set, then binds the result and moves focus.
        /// </summary>
        public void LoadDataSetAndAssignToGrid()
        {
            Cursor = Cursors.WaitCursor;
            // Cleared first, so a search with no filters leaves the field null rather than holding
            // old rows.
            DataTable = null;
            bool runSearch = false;
            // An always-true starting condition, so every filter below can simply begin with AND.
            string where = " WHERE SalesQuote.OID is not null ";
            string join = "";
            if (receivableAccountLookUp1.IntValue != 0)
            {
                where += " AND SalesQuote.ReceivableAccount = " + receivableAccountLookUp1.IntValue;
                runSearch = true;
            }
            if (branchLookUp1.IntValue != 0)
            {
                runSearch = true;
                where += " AND SalesQuote.Branch = " + branchLookUp1.IntValue;
            }
            if (staffLookup1.IntValue != 0)
            {
                runSearch = true;
                where += " AND SalesQuote.EnteredByStaff = " + staffLookup1.IntValue;
            }
            if (stockLookUp1.IntValue != 0)
            {
                runSearch = true;
                where += " AND SalesQuoteLine.Stock = " + stockLookUp1.IntValue;
            }
            // Each space-separated word must appear somewhere in a line's client notes joined with
            // its stock description. The words are ANDed, so "RED CHAIR" needs both words. Each
            // word is passed through HelperString.SqlSafe.
            if (!string.IsNullOrEmpty(nameEdit_ItemDescription.Text))
            {
                runSearch = true;
                string itemDescription = nameEdit_ItemDescription.Text;
                for (int i = 0; i < HelperString.FieldCount(itemDescription, ' '); i++)
                {
                    string aWord = HelperString.SqlSafe(HelperString.Field(itemDescription, i, ' '));
                    where += @"
 AND ( coalesce(SalesQuoteLine.ClientNotes,'') +' '+ coalesce(Stock.DescriptionLineOne,'') like '%" + aWord + @"%' ) ";
                }
                join += " INNER JOIN Stock on Stock.Oid = SalesQuoteLine.Stock ";
            }
            // A subquery matches quotes that have any line whose stock belongs to a group in the
            // chosen category.
            if (stockCategoryLookUp1.IntValue != 0)
            {
                runSearch = true;
                where += @"
 AND SalesQuote.Oid in ( ";
                where += @"	SELECT SalesQuoteLine.SalesQuote";
                where += @"	FROM SalesQuoteLine ";
                where += @"	INNER JOIN Stock on Stock.Oid = SalesQuoteLine.Stock ";
                where += @"	INNER JOIN StockGroup on StockGroup.Oid = Stock.StockGroup ";
                where += @"	WHERE StockGroup.StockCategory=" + stockCategoryLookUp1.IntValue;
                where += " )";
            }
            // Like the category filter, but it matches the stock group on the line's stock
            // directly.
            if (stockGroupLookUp1.IntValue != 0)
            {
                runSearch = true;
                where += @"
 AND SalesQuote.Oid in ( ";
                where += @"	SELECT SalesQuoteLine.SalesQuote";
                where += @"	FROM SalesQuoteLine ";
                where += @"	INNER JOIN Stock on Stock.Oid = SalesQuoteLine.Stock ";
                where += @"	WHERE Stock.StockGroup=" + stockGroupLookUp1.IntValue;
                where += " )";
            }
            enumSalesQuoteStatusSelection status = (enumSalesQuoteStatusSelection)baseCombo1.SelectedValue;
            // "All" matches every status except InActive. Any other choice has its integer
            // compared directly with the stored Status, so the selection enum's values must equal
            // the status enum's values.
            if (status != enumSalesQuoteStatusSelection.NotSelected)
            {
                runSearch = true;
                if (status == enumSalesQuoteStatusSelection.All)
                    where += " AND SalesQuote.Status!=" + (int)enumSalesQuoteStatus.InActive;
                else
                    where += " AND SalesQuote.Status=" + (int)status;
            }

            enumSalesQuoteProbabilitySelection probability = (enumSalesQuoteProbabilitySelection)baseCombo_Probability.SelectedValue;
            if (probability != enumSalesQuoteProbabilitySelection.NotSelected)
            {
                runSearch = true;
                where += " AND SalesQuote.Probability = " + (int)probability;
            }
            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                runSearch = true;
                // HelperString.SqlSafe is applied to the whole keyword text before it is split,
                // and each word must appear in the code or the client reference.
                string keywords = HelperString.SqlSafe(upperCaseEdit_Keywords.Text);
                for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
                {
                    string aWord = HelperString.Field(keywords, i, ' ');
                    where += " AND coalesce(SalesQuote.Code,'') +' '+ coalesce(SalesQuote.ClientReferenceNo,'') like '%" + aWord + "%' ";
                }
            }
            if (dateEdit_FollowUpDate.DateTimeValue != DateTime.MinValue)
            {
                runSearch = true;
                where += " AND ( SalesQuote.FollowUpDate is null OR SalesQuote.FollowUpDate <=  " + HelperDate.SqlSafe(dateEdit_FollowUpDate.DateTimeValue) + " ) ";
            }
            if (dateEdit_StartDate.DateTimeValue != DateTime.MinValue)
            {
                runSearch = true;
                where += " AND SalesQuote.EnteredDateTime >=  " + HelperDate.SqlSafe(dateEdit_StartDate.DateTimeValue);
            }
            if (dateEdit_EndDate.DateTimeValue != DateTime.MinValue)
            {
                runSearch = true;
                where += " AND SalesQuote.EnteredDateTime < " + HelperDate.SqlSafe(dateEdit_EndDate.DateTimeValue.AddDays(1));
            }
            // A row limit on its own is enough to run a search, for example to list the latest N
            // quotes.
            if (integerEdit1.IntValue != 0)
            {
                runSearch = true;
            }

            if (runSearch)
            {
                string sql = GetBaseSelectSql(integerEdit1.IntValue);
                sql += join;                    // extra join if needed
                sql += where;
                sql += " ORDER BY SalesQuote.OID DESC ";
                // ORDER BY OID descending puts the newest quotes first, and TOP keeps those.
                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds = cService.GetDataSetFromSql(sql);
                this.DataTable = ds.Tables[0];

                // Turns the stored integers into enum names for the placeholder columns. NULL
                // values leave the single space from the SELECT.
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    if (dr["Status"] != DBNull.Value)
                    {
                        dr["StatusString"] = ((enumSalesQuoteStatus)dr["Status"]).ToString();
                    }
                    if (dr["Type"] != DBNull.Value)
                    {
                        dr["TypeString"] = ((enumSalesQuoteType)dr["Type"]).ToString();
                    }
                    if (dr["Probability"] != DBNull.Value)
                    {
                        dr["ProbabilityString"] = ((enumSalesQuoteProbability)dr["Probability"]).ToString();
                    }
                }
                this.dataGridView1.DataSource = this.DataTable;
                // The count comes from the grid rows, which match the table rows because adding
                // rows in the grid is turned off.
                this.DisplayProgress("Count: " + this.dataGridView1.Rows.Count.ToString());
                if (this.dataGridView1.Rows.Count > 0)
                {
                    this.dataGridView1.Focus();
                }
                else
                {
                    this.upperCaseEdit_Keywords.Focus();
                }
            }
            else
            {
                // With no filter set the grid is emptied and nothing is queried, so the user can
                // start typing keywords.
                this.dataGridView1.DataSource = null;
                this.upperCaseEdit_Keywords.Focus();
            }
            this.Cursor = Cursors.Default;
            this.dataGridView1.Cursor = Cursors.Default;
        }

        /// <summary>
        /// In lookup mode it passes the highlighted row, wrapped as a SalesQuoteDR, to the caller's
        /// AcceptHandler. It returns false and shows the message when that throws. Outside lookup
        /// mode it opens the current quote for editing and returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (InLookup)
            {
                try
                {
                    if (this.AcceptHandler != null)
                    {
                        DataRow highlightedRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridView1);
                        SalesQuoteDR salesQuoteDR = new SalesQuoteDR(highlightedRow);
                        this.AcceptHandler(salesQuoteDR);
                    }
                }
                catch (Exception ex)
                {
                    this.StatusStripText = ex.Message;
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
        /// Resets every filter to its empty value and then searches again. With all filters cleared
        /// the search only blanks the grid.
        /// </summary>
        public override void HandleClear()
        {
            this.dateEdit_EndDate.DateTimeValue = DateTime.MinValue;
            this.dateEdit_FollowUpDate.DateTimeValue = DateTime.MinValue;
            this.dateEdit_StartDate.DateTimeValue = DateTime.MinValue;
            this.baseCombo1.SelectedValue = -1;
            this.baseCombo_Probability.SelectedValue = -1;
            this.branchLookUp1.IntValue = 0;
            this.integerEdit1.IntValue = 0;
            this.nameEdit_ItemDescription.Text = "";
            this.receivableAccountLookUp1.IntValue = 0;
            this.staffLookup1.IntValue = 0;
            this.stockLookUp1.IntValue = 0;
            this.stockCategoryLookUp1.IntValue = 0;
            this.stockGroupLookUp1.IntValue = 0;
            this.upperCaseEdit_Keywords.Text = "";
            HandleSearch();
        }

        public override void HandleSearch()
        {
            LoadDataSetAndAssignToGrid();
        }


        /// <summary>
        /// Re-reads one quote with the same SELECT as the search and copies it into an existing
        /// grid row, so that row shows current values. If the query does not return exactly one
        /// row, for example because the quote no longer exists, the row is left as it was.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            // TOP 1 is enough because DISTINCT already reduces the joined line rows to one row per
            // quote.
            string sql = GetBaseSelectSql(1);
            sql += " WHERE SalesQuote.Oid=" + oid + " ";
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataTable dt = cService.GetDataTableFromSql(sql);
            if (dt.Rows.Count == 1)
            {
                DataRow returnRow = dt.Rows[0];
                // The same enum-name fill as the search, so a refreshed row shows the same text
                // columns as a searched one.
                if (returnRow["Status"] != DBNull.Value)
                {
                    returnRow["StatusString"] = ((enumSalesQuoteStatus)returnRow["Status"]).ToString();
                }
                if (returnRow["Type"] != DBNull.Value)
                {
                    returnRow["TypeString"] = ((enumSalesQuoteType)returnRow["Type"]).ToString();
                }
                if (returnRow["Probability"] != DBNull.Value)
                {
                    returnRow["ProbabilityString"] = ((enumSalesQuoteProbability)returnRow["Probability"]).ToString();
                }
                VeldazoDR.CopyFromOneRowToAnotherRow(returnRow, browseRow);
                this.dataGridView1.SetRowVisibleInDataGridView(browseRow);
            }
        }



        /// <summary>
        /// Called by the editor opened in HandleAdd with its result. A DataSet means a saved quote,
        /// which is appended to the grid as a new row and then filled from the database.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The browse form may have been closed while the editor stayed open, so nothing is
                // done on a disposed form.
                if (this.IsDisposed)
                {
                    return;
                }
                var callbackDS = callBackObject as DataSet;
                if (callbackDS == null)
                {
                    return;  // user clicked cancel and so cancel was returned rather than the datarow
                }

                SalesQuoteDR dr = new SalesQuoteDR(callbackDS);
                // No search has run yet, so an empty table with the search's columns is built: no
                // row has Oid -1. It is bound to the grid so the new row has a table to join.
                if (this.DataTable == null)
                {
                    string sql = GetBaseSelectSql(1);
                    sql += " WHERE SalesQuote.Oid= -1";
                    CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    this.DataTable = cService.GetDataTableFromSql(sql);
                    this.dataGridView1.DataSource = this.DataTable;
                }
                // The row is added before it is filled, and the Oid is set first, so the refresh
                // has a row already in the grid to copy into and make visible.
                DataRow browseRow = this.DataTable.NewRow();
                this.DataTable.Rows.Add(browseRow);
                browseRow["Oid"] = dr.Oid;
                UpdateRowFromSelectQuery(dr.Oid, browseRow);
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Builds a new quote data set with default values, gets a new code from the receivable
        /// service, and opens the editor without waiting. The result comes back through
        /// AddCompleteCallback.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                DataSet callbackDstOut = SalesQuoteDR.ConstructDataSet();
                var dr = new SalesQuoteDR(callbackDstOut);

                dr.EnteredDateTime = DateTime.Now;
                dr.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
                // Example: on 10 March the expiry becomes 10 April and the follow-up becomes 17
                // March.
                dr.ExpiryDate = DateTime.Today.AddMonths(1);
                dr.FollowUpDate = DateTime.Today.AddDays(7);
                // The branch is copied from the logged-in staff record only when a staff Oid is
                // known. If no Staff row comes back, indexing Rows[0] throws and the message goes
                // to the status strip.
                if (dr.EnteredByStaff != 0)
                {
                    DataSet ds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql("Select Branch from Staff Where Oid=" + dr.EnteredByStaff);
                    dr.Branch = HelperObject.ObjectToInt(ds.Tables[0].Rows[0][0]);
                }
                dr.WonOptionA = false;
                dr.WonOptionB = false;
                dr.WonOptionC = false;
                dr.LossReason = enumSalesQuoteLossReason.None;
                ReceivableManagerDR rMgrDr = rService.GetReceivableManagerDR();
                // The default type and points method come from the receivable manager settings
                // rather than being fixed here.
                dr.Type = rMgrDr.SalesQuoteDefaultType;
                dr.Status = enumSalesQuoteStatus.Active;
                dr.Probability = enumSalesQuoteProbability.Neutral;
                dr.PresentationOption = enumSalesQuotePresentationOption.NotSelected;
                dr.PointsCalculationMethod = rMgrDr.SalesQuoteDefaultPointsType;
                dr.Code = ClientApplicationManager.Instance.Factory.GetReceivableService().SalesQuoteGetNewCode();
                SalesQuoteEdit f = new SalesQuoteEdit();
                f.MdiParent = this.MdiParent;
                f.DataSet = callbackDstOut;
                f.AcceptHandler = AddCompleteCallback;
                f.MaximiseHeight = true;
                f.Show();
                f.receivableAccountLookUp_ReceivableAccount.Focus();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Returns the grid's current row as a SalesQuoteDR, or null when there is no current row
        /// or it is not bound to a DataRow.
        /// </summary>
        SalesQuoteDR GetFromCurrentRow()
        {
            DataGridViewRow dgr = this.dataGridView1.CurrentRow;
            if (dgr == null)
            {
                return null;
            }
            else
            {
                DataRowView drv = dgr.DataBoundItem as DataRowView;
                if (drv == null)
                {
                    return null;
                }
                else
                {
                    DataRow dr = drv.Row;
                    if (dr == null)
                    {
                        return null;
                    }
                    else
                    {
                        return new SalesQuoteDR(dr);
                    }
                }
            }
        }


        /// <summary>
        /// Called by the editor opened in HandleEdit. It finds the grid row with the saved quote's
        /// Oid and refreshes only that row from the database. An Oid that is not in the grid
        /// changes nothing.
        /// </summary>
        void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }

            try
            {
                DataSet ds = callbackObject as DataSet;
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    int oid = (int)ds.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow dr in this.DataTable.Rows)
                    {
                        var repeatOrderRow = new SalesQuoteDR(dr);
                        if (repeatOrderRow.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, dr);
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

        /// <summary>
        /// Checks the quote's edit lock before opening it. If it is locked, the user sees who
        /// locked it and when. Non-admins are blocked only when the manager setting restricts
        /// resets to administrators. Otherwise a Yes (the default button is No) clears the lock and
        /// continues.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                SalesQuoteDR dr = GetFromCurrentRow();

                if (dr == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }
                int oid = dr.Oid;

                bool bContinueToEdit = true;
                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds = cService.GetDataSetFromSql(@"Select EditLockByUser, EditLockDateTime, U.Description from .[dbo].[SalesQuote] SO
				left outer join .[dbo].[User] U On SO.EditLockByUser = U.Oid 
				WHERE SO.Oid=" + oid);
                // A missing table or row means the lock columns could not be read. The thrown
                // message ends up in the status strip and no editor opens.
                if (ds == null || ds.Tables.Count == 0)
                {
                    throw new Exception("Quote cannot be unlocked for edit access.  Contact Veldazo Support");
                }
                DataTable dtLock = ds.Tables[0];
                if (dtLock == null || dtLock.Rows.Count == 0)
                {
                    throw new Exception("Order cannot be unlocked for edit access.  Contact Veldazo Support");
                }
                DataRow drLock = dtLock.Rows[0];
                int editingOid = HelperObject.ObjectToInt(drLock["EditLockByUser"]);
                DateTime editDateTime = HelperObject.ObjectToDateTime(drLock["EditLockDateTime"]);

                // A zero or missing EditLockByUser means the quote is free, so the editor opens
                // without any prompt.
                if (editingOid != 0)
                {
                    string msg = "Sales Quote is currently being edited by " + HelperObject.ObjectToString(drLock["Description"]) + ".\r\n";
                    msg += "The edit was started " + editDateTime.ToLongDateString() + " at " + editDateTime.ToLongTimeString() + ".\r\n";
                    bool bResetAllowed = true;
                    ReceivableManagerDR rMgrDr = rService.GetReceivableManagerDR();
                    if (rMgrDr.OnlyAdministratorsCanResetSalesQuotes && ClientApplicationManager.Instance.IsUserAdmin == false)
                    {
                        msg += "Only an Administrator can reset the Sales Quote and free it for Editing.";
                        bResetAllowed = false;
                    }
                    if (bResetAllowed == true)
                    {
                        msg += "Are you sure you wish to continue?";
                        if (MessageBox.Show(msg, "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            bContinueToEdit = true;
                            clearEditLock(oid);
                        }
                        else
                        {
                            bContinueToEdit = false;
                        }
                    }
                    else
                    {
                        bContinueToEdit = false;
                        MessageBox.Show(msg);
                    }
                }

                if (bContinueToEdit == true)
                {
                    // The quote is loaded fresh from the service rather than from the grid row,
                    // which only holds the browse columns.
                    DataSet ds2 = rService.GetSalesQuoteDataSet(true, oid);
                    SalesQuoteEdit f = new SalesQuoteEdit();
                    f.MdiParent = this.MdiParent;
                    f.DataSet = ds2;
                    f.AcceptHandler = EditCompleteCallback;
                    f.Show();
                    f.MaximiseHeight = true;
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Releases the edit lock through the receivable service so the quote can be opened again.
        /// </summary>
        private void clearEditLock(int oid)
        {
            rService.UnlockSalesQuote(oid);
        }


        /// <summary>
        /// Deletes on the server first and removes the grid row only after that succeeds. If the
        /// service throws, the row stays and the message shows in the status strip.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                var dr = GetFromCurrentRow();

                if (dr == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                int oid = dr.Oid;

                var rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                rService.DeleteSalesQuote(oid);
                this.DataTable.Rows.Remove(dr.Row);
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Hooked to the form's Load event in InitializeComponent. It applies the base form's
        /// default grid setup.
        /// </summary>
        private void SalesQuoteBrowse_Load_1(object sender, EventArgs e)
        {
            base.SetDefaultControlDetails(this.dataGridView1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid columns bind by DataPropertyName to the aliases in
        /// GetBaseSelectSql, for example Status to StatusString, Value to QuoteValue shown as N2,
        /// and Brn to BranchCode. The filter controls sit below the grid, anchored bottom-left.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesQuoteBrowse));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.upperCaseEdit_Keywords = new UpperCaseEdit();
            this.label2 = new Label();
            this.dataGridView1 = new DataGridViewBase();
            this.label1 = new Label();
            this.label3 = new Label();
            this.receivableAccountLookUp1 = new ReceivableAccountLookUp();
            this.stockLookUp1 = new StockLookUp();
            this.label4 = new Label();
            this.nameEdit_ItemDescription = new NameEdit();
            this.label5 = new Label();
            this.branchLookUp1 = new BranchLookUp();
            this.label6 = new Label();
            this.baseCombo1 = new BaseCombo();
            this.label7 = new Label();
            this.staffLookup1 = new StaffLookup();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.dateEdit_StartDate = new DateEdit();
            this.dateEdit_EndDate = new DateEdit();
            this.dateEdit_FollowUpDate = new DateEdit();
            this.integerEdit1 = new IntegerEdit();
            this.label12 = new Label();
            this.label13 = new Label();
            this.stockCategoryLookUp1 = new StockCategoryLookUp();
            this.stockGroupLookUp1 = new StockGroupLookUp();
            this.label14 = new Label();
            this.baseCombo_Probability = new BaseCombo();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceivableAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClientRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBrn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStaff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFollowUp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEntered = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExpiry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = Color.White;
            this.button_Search.ForeColor = Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new Point(360, 525);
            this.button_Search.Size = new Size(103, 23);
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = Color.White;
            this.button_Clear.ForeColor = Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new Point(466, 525);
            this.button_Clear.Size = new Size(103, 23);
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new Point(678, 525);
            this.button_Cancel.Size = new Size(103, 22);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new Point(572, 525);
            this.button_Accept.Size = new Size(103, 22);
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new Point(5, 366);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new Size(223, 20);
            this.upperCaseEdit_Keywords.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label2.Location = new Point(5, 346);
            this.label2.Name = "label2";
            this.label2.Size = new Size(223, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Keywords (Code, Client Reference No)";
            this.label2.TextAlign = ContentAlignment.BottomLeft;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Code,
            this.colStatus,
            this.colType,
            this.Column1,
            this.colReceivableAccount,
            this.colClientRef,
            this.ColBrn,
            this.colStaff,
            this.colValue,
            this.colFollowUp,
            this.colEntered,
            this.colExpiry});
            this.dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(792, 339);
            this.dataGridView1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label1.Location = new Point(5, 386);
            this.label1.Name = "label1";
            this.label1.Size = new Size(223, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Receivable Account";
            this.label1.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label3.Location = new Point(5, 426);
            this.label3.Name = "label3";
            this.label3.Size = new Size(223, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Stock";
            this.label3.TextAlign = ContentAlignment.BottomLeft;
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new Point(5, 406);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new Size(223, 20);
            this.receivableAccountLookUp1.TabIndex = 4;
            this.receivableAccountLookUp1.Value = 0;
            // 
            // stockLookUp1
            // 
            this.stockLookUp1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.stockLookUp1.IntValue = 0;
            this.stockLookUp1.Location = new Point(5, 446);
            this.stockLookUp1.Name = "stockLookUp1";
            this.stockLookUp1.ReadOnly = false;
            this.stockLookUp1.Size = new Size(223, 20);
            this.stockLookUp1.TabIndex = 6;
            this.stockLookUp1.Value = 0;
            // 
            // label4
            // 
            this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label4.Location = new Point(5, 466);
            this.label4.Name = "label4";
            this.label4.Size = new Size(223, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Line Item Description";
            this.label4.TextAlign = ContentAlignment.BottomLeft;
            // 
            // nameEdit_ItemDescription
            // 
            this.nameEdit_ItemDescription.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.nameEdit_ItemDescription.Location = new Point(5, 486);
            this.nameEdit_ItemDescription.Name = "nameEdit_ItemDescription";
            this.nameEdit_ItemDescription.Size = new Size(223, 20);
            this.nameEdit_ItemDescription.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label5.Location = new Point(261, 347);
            this.label5.Name = "label5";
            this.label5.Size = new Size(223, 20);
            this.label5.TabIndex = 9;
            this.label5.Text = "Branch";
            this.label5.TextAlign = ContentAlignment.BottomLeft;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new Point(261, 367);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new Size(223, 20);
            this.branchLookUp1.TabIndex = 10;
            this.branchLookUp1.Value = 0;
            // 
            // label6
            // 
            this.label6.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label6.Location = new Point(513, 347);
            this.label6.Name = "label6";
            this.label6.Size = new Size(148, 20);
            this.label6.TabIndex = 17;
            this.label6.Text = "Status";
            this.label6.TextAlign = ContentAlignment.BottomLeft;
            // 
            // baseCombo1
            // 
            this.baseCombo1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.baseCombo1.DataSource = null;
            this.baseCombo1.DisplayMember = "";
            this.baseCombo1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.baseCombo1.Location = new Point(513, 367);
            this.baseCombo1.Name = "baseCombo1";
            this.baseCombo1.ReadOnly = false;
            this.baseCombo1.Size = new Size(148, 21);
            this.baseCombo1.TabIndex = 18;
            // 
            // label7
            // 
            this.label7.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label7.Location = new Point(261, 387);
            this.label7.Name = "label7";
            this.label7.Size = new Size(223, 20);
            this.label7.TabIndex = 11;
            this.label7.Text = "Staff";
            this.label7.TextAlign = ContentAlignment.BottomLeft;
            // 
            // staffLookup1
            // 
            this.staffLookup1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new Point(261, 407);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new Size(223, 20);
            this.staffLookup1.TabIndex = 12;
            this.staffLookup1.Value = 0;
            // 
            // label8
            // 
            this.label8.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label8.Location = new Point(513, 429);
            this.label8.Name = "label8";
            this.label8.Size = new Size(88, 20);
            this.label8.TabIndex = 19;
            this.label8.Text = "Start Date";
            this.label8.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label9.Location = new Point(628, 469);
            this.label9.Name = "label9";
            this.label9.Size = new Size(88, 20);
            this.label9.TabIndex = 25;
            this.label9.Text = "Top Number";
            this.label9.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label10.Location = new Point(513, 469);
            this.label10.Name = "label10";
            this.label10.Size = new Size(88, 20);
            this.label10.TabIndex = 21;
            this.label10.Text = "End Date";
            this.label10.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label11.Location = new Point(628, 429);
            this.label11.Name = "label11";
            this.label11.Size = new Size(88, 20);
            this.label11.TabIndex = 23;
            this.label11.Text = "Follow Up Date";
            this.label11.TextAlign = ContentAlignment.BottomLeft;
            // 
            // dateEdit_StartDate
            // 
            this.dateEdit_StartDate.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.dateEdit_StartDate.Location = new Point(513, 449);
            this.dateEdit_StartDate.Name = "dateEdit_StartDate";
            this.dateEdit_StartDate.Size = new Size(88, 20);
            this.dateEdit_StartDate.TabIndex = 20;
            // 
            // dateEdit_EndDate
            // 
            this.dateEdit_EndDate.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.dateEdit_EndDate.Location = new Point(513, 489);
            this.dateEdit_EndDate.Name = "dateEdit_EndDate";
            this.dateEdit_EndDate.Size = new Size(88, 20);
            this.dateEdit_EndDate.TabIndex = 22;
            // 
            // dateEdit_FollowUpDate
            // 
            this.dateEdit_FollowUpDate.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.dateEdit_FollowUpDate.Location = new Point(628, 449);
            this.dateEdit_FollowUpDate.Name = "dateEdit_FollowUpDate";
            this.dateEdit_FollowUpDate.Size = new Size(88, 20);
            this.dateEdit_FollowUpDate.TabIndex = 24;
            // 
            // integerEdit1
            // 
            this.integerEdit1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.integerEdit1.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit1.Location = new Point(628, 489);
            this.integerEdit1.Name = "integerEdit1";
            this.integerEdit1.Size = new Size(88, 20);
            this.integerEdit1.TabIndex = 26;
            // 
            // label12
            // 
            this.label12.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label12.Location = new Point(261, 427);
            this.label12.Name = "label12";
            this.label12.Size = new Size(223, 20);
            this.label12.TabIndex = 13;
            this.label12.Text = "Stock Category";
            this.label12.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label13
            // 
            this.label13.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label13.Location = new Point(261, 467);
            this.label13.Name = "label13";
            this.label13.Size = new Size(223, 20);
            this.label13.TabIndex = 15;
            this.label13.Text = "Stock Group";
            this.label13.TextAlign = ContentAlignment.BottomLeft;
            // 
            // stockCategoryLookUp1
            // 
            this.stockCategoryLookUp1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.stockCategoryLookUp1.IntValue = 0;
            this.stockCategoryLookUp1.Location = new Point(261, 447);
            this.stockCategoryLookUp1.Name = "stockCategoryLookUp1";
            this.stockCategoryLookUp1.ReadOnly = false;
            this.stockCategoryLookUp1.Size = new Size(223, 20);
            this.stockCategoryLookUp1.TabIndex = 14;
            this.stockCategoryLookUp1.Value = 0;
            // 
            // stockGroupLookUp1
            // 
            this.stockGroupLookUp1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.stockGroupLookUp1.IntValue = 0;
            this.stockGroupLookUp1.Location = new Point(261, 487);
            this.stockGroupLookUp1.Name = "stockGroupLookUp1";
            this.stockGroupLookUp1.ReadOnly = false;
            this.stockGroupLookUp1.Size = new Size(223, 20);
            this.stockGroupLookUp1.TabIndex = 16;
            this.stockGroupLookUp1.Value = 0;
            // 
            // label14
            // 
            this.label14.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label14.Location = new Point(513, 388);
            this.label14.Name = "label14";
            this.label14.Size = new Size(148, 20);
            this.label14.TabIndex = 19;
            this.label14.Text = "Probability";
            this.label14.TextAlign = ContentAlignment.BottomLeft;
            // 
            // baseCombo_Probability
            // 
            this.baseCombo_Probability.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.baseCombo_Probability.DataSource = null;
            this.baseCombo_Probability.DisplayMember = "";
            this.baseCombo_Probability.DropDownStyle = ComboBoxStyle.DropDownList;
            this.baseCombo_Probability.Location = new Point(513, 408);
            this.baseCombo_Probability.Name = "baseCombo_Probability";
            this.baseCombo_Probability.ReadOnly = false;
            this.baseCombo_Probability.Size = new Size(148, 21);
            this.baseCombo_Probability.TabIndex = 19;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.FillWeight = 50F;
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            this.Code.Width = 50;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "StatusString";
            this.colStatus.FillWeight = 40F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // colType
            // 
            this.colType.DataPropertyName = "TypeString";
            this.colType.FillWeight = 40F;
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "ProbabilityString";
            this.Column1.FillWeight = 40F;
            this.Column1.HeaderText = "Probability";
            this.Column1.Name = "Column1";
            // 
            // colReceivableAccount
            // 
            this.colReceivableAccount.DataPropertyName = "ReceivableAccountDescription";
            this.colReceivableAccount.FillWeight = 200F;
            this.colReceivableAccount.HeaderText = "Receivable Account";
            this.colReceivableAccount.Name = "colReceivableAccount";
            this.colReceivableAccount.ReadOnly = true;
            // 
            // colClientRef
            // 
            this.colClientRef.DataPropertyName = "ClientReferenceNo";
            this.colClientRef.FillWeight = 150F;
            this.colClientRef.HeaderText = "Client Ref";
            this.colClientRef.Name = "colClientRef";
            this.colClientRef.ReadOnly = true;
            // 
            // ColBrn
            // 
            this.ColBrn.DataPropertyName = "BranchCode";
            this.ColBrn.FillWeight = 20F;
            this.ColBrn.HeaderText = "Brn";
            this.ColBrn.Name = "ColBrn";
            this.ColBrn.ReadOnly = true;
            // 
            // colStaff
            // 
            this.colStaff.DataPropertyName = "StaffCode";
            this.colStaff.FillWeight = 30F;
            this.colStaff.HeaderText = "Staff";
            this.colStaff.Name = "colStaff";
            this.colStaff.ReadOnly = true;
            // 
            // colValue
            // 
            this.colValue.DataPropertyName = "QuoteValue";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            this.colValue.DefaultCellStyle = dataGridViewCellStyle1;
            this.colValue.FillWeight = 75F;
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            // 
            // colFollowUp
            // 
            this.colFollowUp.DataPropertyName = "FollowUpDate";
            dataGridViewCellStyle2.Format = "dd-MMM-yy";
            this.colFollowUp.DefaultCellStyle = dataGridViewCellStyle2;
            this.colFollowUp.FillWeight = 50F;
            this.colFollowUp.HeaderText = "Follow Up";
            this.colFollowUp.Name = "colFollowUp";
            this.colFollowUp.ReadOnly = true;
            // 
            // colEntered
            // 
            this.colEntered.DataPropertyName = "EnteredDatetime";
            dataGridViewCellStyle3.Format = "dd-MMM-yy";
            this.colEntered.DefaultCellStyle = dataGridViewCellStyle3;
            this.colEntered.FillWeight = 50F;
            this.colEntered.HeaderText = "Entered";
            this.colEntered.Name = "colEntered";
            this.colEntered.ReadOnly = true;
            // 
            // colExpiry
            // 
            this.colExpiry.DataPropertyName = "ExpiryDate";
            dataGridViewCellStyle4.Format = "dd-MMM-yy";
            this.colExpiry.DefaultCellStyle = dataGridViewCellStyle4;
            this.colExpiry.FillWeight = 50F;
            this.colExpiry.HeaderText = "Expiry";
            this.colExpiry.Name = "colExpiry";
            this.colExpiry.ReadOnly = true;
            // 
            // SalesQuoteBrowse
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(792, 573);
            this.Controls.Add(this.baseCombo_Probability);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.stockGroupLookUp1);
            this.Controls.Add(this.stockCategoryLookUp1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.integerEdit1);
            this.Controls.Add(this.dateEdit_FollowUpDate);
            this.Controls.Add(this.dateEdit_EndDate);
            this.Controls.Add(this.dateEdit_StartDate);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.staffLookup1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.baseCombo1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nameEdit_ItemDescription);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.stockLookUp1);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.Name = "SalesQuoteBrowse";
            this.Text = "Sales Quote Browse";
            this.Load += new System.EventHandler(this.SalesQuoteBrowse_Load_1);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.stockLookUp1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.nameEdit_ItemDescription, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.baseCombo1, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.staffLookup1, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.dateEdit_StartDate, 0);
            this.Controls.SetChildIndex(this.dateEdit_EndDate, 0);
            this.Controls.SetChildIndex(this.dateEdit_FollowUpDate, 0);
            this.Controls.SetChildIndex(this.integerEdit1, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.stockCategoryLookUp1, 0);
            this.Controls.SetChildIndex(this.stockGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.baseCombo_Probability, 0);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
