/*
 * Loads the statement transactions of one cash book bank account that are either not fully
 * analysed or not yet presented, shows them in a grid with amount and still-to-analyse totals, and
 * lets the user code, match, consolidate, cross-reference, import, edit, delete and reconcile
 * them. The selected bank account drives everything: LoadUnanalysed reads it, runs the query from
 * GetBaseSelectSql, and replaces the shared DataSet field, whose table is renamed
 * "CashBookStatementTransaction" so the other methods can find it by that name. Each action writes
 * through a service call straight away. Afterwards it either reloads the whole table or re-queries
 * single rows through UpdateRowFromSelectQuery, and then updateTotal recomputes the two totals.
 * Most handlers read the DataSet field, so they only work after a successful load. The quick
 * analysis panel calls back into AddAnalyisCallback, which codes the highlighted row and moves on
 * to the next one.
 */
using Veldazo.Report;
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace Veldazo
{
    public partial class CashBookImportAndAnalyseEdit : BaseEditForm
    {
        /// <summary>
        /// Checks the input-and-analyse security role, connects the quick analysis panel, and binds
        /// each grid column to the matching column of the query from GetBaseSelectSql.
        /// </summary>
        public CashBookImportAndAnalyseEdit()
        {
            InitializeComponent();

            // The role check is skipped when the designer hosts the form; at run time it uses the
            // role name held in the cash book manager settings.
            if (!this.DesignMode)
            {
                CashBookService aCashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                CashBookManagerDR aCashBookManagerDR = aCashBookService.GetCashBookManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(aCashBookManagerDR.InputAndAnalyseSecurityRole);
            }
            // The panel invokes this delegate to add an analysis line, and AddAnalyisCallback
            // applies that line to the grid's highlighted transaction. The panel's own amount edit
            // is hidden because the callback always passes the transaction's full Amount.
            cashBookQuickTransactionAnalysis1.HandleAddCallback = this.AddAnalyisCallback;
            cashBookQuickTransactionAnalysis1.HideAmountEdit();
            this.grdCashBookStatementTransaction.SetDefaultsForADataGridView();
            this.grdCashBookStatementTransaction.MultiSelect = true;
            this.grdCashBookStatementTransaction.Columns["TransactionDate"].DataPropertyName = "TransactionDate";
            this.grdCashBookStatementTransaction.Columns["PresentedDate"].DataPropertyName = "PresentedDate";
            this.grdCashBookStatementTransaction.Columns["Reference"].DataPropertyName = "Reference";
            // The description columns bind to the table's Code and Particulars fields, and
            // StillToAnalyse binds to the StillToAnalyseAmount column that GetBaseSelectSql
            // computes.
            this.grdCashBookStatementTransaction.Columns["DescriptionCode"].DataPropertyName = "Code";
            this.grdCashBookStatementTransaction.Columns["DescriptionParticulars"].DataPropertyName = "Particulars";
            this.grdCashBookStatementTransaction.Columns["Amount"].DataPropertyName = "Amount";
            this.grdCashBookStatementTransaction.Columns["StillToAnalyse"].DataPropertyName = "StillToAnalyseAmount";
        }

        /// <summary>
        /// Returns true unconditionally. The form holds no pending edits to validate, because every
        /// action saves through a service as soon as it runs.
        /// </summary>
        public override bool HandleAccept()
        {
            return true;
        }

        public override bool HandleCancel()
        {
            return true;
        }

        /// <summary>
        /// Builds a SELECT of every statement transaction column plus StillToAnalyseAmount, which
        /// is Amount minus the sum of the transaction's analysis lines, or minus 0 when it has
        /// none. Example: an Amount of -150 with lines of -100 and -20 gives -30. A topNumber of 0
        /// adds no TOP clause, while 50 adds " TOP 50". The text ends inside a WHERE clause so that
        /// callers can append " AND ..." conditions.
        /// </summary>
        private String GetBaseSelectSql(int topNumber)
        {
            String strSQL = "SELECT ";
            if (topNumber != 0)
                strSQL += " TOP " + topNumber;
            strSQL += " C.*, " +
                "(C.Amount - ISNULL((SELECT SUM(Amount) FROM CashBookStatementTransactionAnalysis A " +
                "WHERE A.CashBookStatementTransaction=C.Oid), 0)) AS StillToAnalyseAmount ";
            strSQL += "FROM CashBookStatementTransaction C ";
            // This condition makes sure a WHERE clause always exists, so callers can append AND
            // terms without checking for one.
            strSQL += "WHERE C.OID is not null ";
            return strSQL;
        }

        /// <summary>
        /// Re-reads one transaction and copies the fresh values into the existing grid row. This
        /// shows a recalculated StillToAnalyseAmount without reloading the whole table or losing
        /// the grid position.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            String strSQL = GetBaseSelectSql(0);
            strSQL += " AND C.Oid=" + oid + " ";
            CommonService aCommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet updatedRow = aCommonService.GetDataSetFromSql(strSQL);
            // If the Oid matches no row, or somehow matches more than one, the grid row keeps its
            // old values. It is still scrolled into view below.
            if (updatedRow != null && updatedRow.Tables[0].Rows.Count == 1)
            {
                DataRow row = updatedRow.Tables[0].Rows[0];
                CashBookStatementTransactionDR dr = new CashBookStatementTransactionDR(row);
                VeldazoDR.CopyFromOneRowToAnotherRow(row, browseRow);
            }
            grdCashBookStatementTransaction.SetRowVisibleInDataGridView(browseRow);
        }

        /// <summary>
        /// Reloads the grid, recalculates the totals and shows the row count. Any failure goes to
        /// the status strip instead of propagating. For example, when no bank account is chosen,
        /// LoadUnanalysed throws before the DataSet is replaced, so the totals and count are
        /// skipped.
        /// </summary>
        private void loadDataSetAndAssignToGrid()
        {
            try
            {
                LoadUnanalysed();
                updateTotal();
                StatusStripText = "Count: " + DataSet.Tables["CashBookStatementTransaction"].Rows.Count;
            }
            catch (Exception ae_)
            {
                StatusStripText = ae_.Message;
            }
        }

        /// <summary>
        /// Adds one analysis line to the highlighted transaction, using the coding held in the
        /// quick analysis panel and the transaction's full Amount. It then saves the dataset,
        /// refreshes the row and advances to the next row so the user can code rows one after
        /// another. The argument is ignored.
        /// </summary>
        private void AddAnalyisCallback(Object notUsed)
        {
            // The callback can arrive after this form has closed, so it returns before touching
            // the disposed grid.
            if (IsDisposed)
                return;

            CashBookService aCashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
            AccountService anAccountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            CommonService aCommonService = ClientApplicationManager.Instance.Factory.GetCommonService();

            try
            {
                DataRow row = grdCashBookStatementTransaction.GetHighlightedDataRowFromDataGridView();
                CashBookStatementTransactionDR statementTransactionDR = new CashBookStatementTransactionDR(row);
                int cashBookStatementTransactionOid = statementTransactionDR.Oid;

                DataSet dataSet = aCashBookService.GetCashBookStatementTransactionDataSet(cashBookStatementTransactionOid);

                AccountDR anAccountDR = null;
                // A panel Account of 0 means no account was chosen, so a null AccountDR is passed
                // on.
                if (cashBookQuickTransactionAnalysis1.Account != 0)
                {
                    DataSet anAccountDataSet = anAccountService.GetAccountDataSet(cashBookQuickTransactionAnalysis1.Account);
                    anAccountDR = new AccountDR(anAccountDataSet);
                }

                TaxDR aTaxDR = null;
                // Unlike the account, the tax row is always looked up, whatever the panel's Tax
                // value is.
                DataSet taxDataSet = aCommonService.GetTaxDataSet(false, cashBookQuickTransactionAnalysis1.Tax);
                aTaxDR = new TaxDR(taxDataSet);

                CashBookStatementTransactionDR.AddAnalysisLine(
                         dataSet,
                         ClientApplicationManager.Instance.StaffOid,
                          statementTransactionDR.TransactionDate,
                          anAccountDR,
                          cashBookQuickTransactionAnalysis1.AccountTransactionType,
                          cashBookQuickTransactionAnalysis1.GeneralLedgerAccount,
                          cashBookQuickTransactionAnalysis1.Company,
                          cashBookQuickTransactionAnalysis1.Branch,
                          cashBookQuickTransactionAnalysis1.Department,
                          aTaxDR,
                          statementTransactionDR.Amount,
                          cashBookQuickTransactionAnalysis1.Reference,
                          cashBookQuickTransactionAnalysis1.Description,
                          0,
                          "");

                // The dataset must be saved before the refresh, so that the re-query includes the
                // new line and StillToAnalyseAmount falls by its amount.
                aCashBookService.SetCashBookStatementTransactionDataSet(dataSet);
                UpdateRowFromSelectQuery(cashBookStatementTransactionOid, row);
                grdCashBookStatementTransaction.MoveNextRow();
            }
            catch (Exception ae)
            {
                StatusStripText = ae.Message;
            }
        }

        /// <summary>
        /// Makes Enter trigger the panel's add button and loads the grid. It also adds context menu
        /// entries for add (F8), edit (F12) and delete (Shift+F9), and sets the statement date
        /// default and the panel's company tab behaviour.
        /// </summary>
        private void CashBookImportAndAnalyseEdit_Load(object sender, EventArgs e)
        {
            this.AcceptButton = cashBookQuickTransactionAnalysis1.button_Add;
            loadDataSetAndAssignToGrid();
            cashBookQuickTransactionAnalysis1.ParentCashBookBankAccountLookUp = lkupCashBookBankAccount;

            ContextMenuStrip aContextMenuStrip = grdCashBookStatementTransaction.GetContextMenuStripForADataGridView();
            aContextMenuStrip.Items.Add(new ToolStripMenuItem("Add", Image.Add, HandleAddEvent, Keys.F8));
            aContextMenuStrip.Items.Add(new ToolStripMenuItem("Edit", Image.Edit, HandleEditEvent, Keys.F12));
            aContextMenuStrip.Items.Add(new ToolStripMenuItem("Delete", Image.Clear, HandleDeleteEvent, Keys.F9 | Keys.Shift));

            // The statement date is defaulted here only when the lookup already holds an account.
            // Otherwise it is defaulted later, when the user leaves the lookup.
            if (lkupCashBookBankAccount.IntValue != 0)
                SetDefaultReconciliationDate(lkupCashBookBankAccount.IntValue);

            // Only tab to the company field when more than one company is active
            CommonService aCommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataTable aDataTable = aCommonService.GetDataTableFromSql("Select Oid FROM Company WHERE Active = 1");

            if (aDataTable.Rows.Count > 1)
            {
                cashBookQuickTransactionAnalysis1.TabToCompany = true;
            }
            else
            {
                cashBookQuickTransactionAnalysis1.TabToCompany = false;
            }
        }

        /// <summary>
        /// Reloads the grid without recalculating the totals. The cursor is reset after the catch,
        /// so it is restored on failure as well.
        /// </summary>
        private void btnLoadUnanalysed_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                LoadUnanalysed();
            }
            catch (Exception ae)
            {
                StatusStripText = ae.Message;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Makes two matching passes over the loaded rows. The first asks the service to apply
        /// cross-reference analysis to every row that is not fully analysed. The second
        /// consolidates presented withdrawals that have no analysis yet by cheque reference and
        /// amount. Both passes use rows from the last load, not live data.
        /// </summary>
        private void btnMatchAll_Click(object sender, EventArgs e)
        {
            try
            {
                CashBookService aCashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                Int32 userOid = ClientApplicationManager.Instance.UserOid;

                StatusStripText = "Attempting to match via Cross Reference details";
                this.Cursor = Cursors.WaitCursor;
                // Needs LoadUnanalysed to have run. If the DataSet is null, the exception lands in
                // the status strip.
                foreach (DataRow tr in DataSet.Tables["CashBookStatementTransaction"].Rows)
                {
                    CashBookStatementTransactionDR dr = new CashBookStatementTransactionDR(tr);
                    if (!dr.FullyAnalysed)
                    {
                        aCashBookService.AddAnalysisDetailsUsingCrossReference(dr.Oid);
                    }
                }

                // The reload between passes is required because the second pass compares Amount
                // with StillToAnalyseAmount, and the first pass may have changed that value on the
                // server.
                LoadUnanalysed();

                StatusStripText = "Attempting to match via Cheque Reference and Amount";
                foreach (DataRow tr in DataSet.Tables["CashBookStatementTransaction"].Rows)
                {
                    CashBookStatementTransactionDR dr = new CashBookStatementTransactionDR(tr);
                    // Example: Amount -250, StillToAnalyseAmount -250 and a presented date is a
                    // candidate. A deposit of +250 is skipped, and so is -250 with only -100 left
                    // to analyse, because it already has some analysis.
                    if (dr.Amount == dr.StillToAnalyseAmount && dr.PresentedDate != DateTime.MinValue && dr.Amount < 0)
                    {
                        aCashBookService.ConsolidateUsingChequeReferenceAndAmount(dr.Oid);
                    }
                }

                LoadUnanalysed();
            }
            catch (Exception ae)
            {
                StatusStripText = ae.Message;
            }
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Builds an unsaved cross reference in memory from the highlighted transaction and its
        /// existing analysis lines, then opens CashBookCrossReferenceEdit on it. Nothing is written
        /// to the database here.
        /// </summary>
        private void btnCreateCrossRef_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow row = grdCashBookStatementTransaction.GetHighlightedDataRowFromDataGridView();
                CashBookStatementTransactionDR statementTransactionDR = new CashBookStatementTransactionDR(row);

                if (statementTransactionDR.FullyAnalysed)
                {
                    throw new Exception("Cannot Cross Reference a Fully Analysed CashBook Statement Transaction");
                }

                DataSet dataSet = new DataSet();

                //
                // 1) Create the Cross Reference
                // 
                DataTable cashBookCrossReferenceTable = new DataTable("CashBookCrossReference");
                // Each table gets the database columns and the non-database columns, so the DR
                // wrappers have a column for every property they set.
                VeldazoDR.AddColumnsToTable(cashBookCrossReferenceTable, CashBookCrossReferenceDR.DBColumnDefinitions);
                CashBookCrossReferenceDR.AddNonDBColumnsToTable(cashBookCrossReferenceTable);

                DataRow newRow = cashBookCrossReferenceTable.NewRow();
                CashBookCrossReferenceDR cashBookCrossReferenceDR = new CashBookCrossReferenceDR(newRow);
                cashBookCrossReferenceDR.CashBookBankAccount = statementTransactionDR.CashBookBankAccount;
                cashBookCrossReferenceDR.BankTransactionType = statementTransactionDR.BankTransactionType;
                cashBookCrossReferenceDR.Reference = statementTransactionDR.Reference;
                cashBookCrossReferenceDR.Code = statementTransactionDR.Code;
                cashBookCrossReferenceDR.Particulars = statementTransactionDR.Particulars;
                cashBookCrossReferenceDR.OtherPartyDescription = statementTransactionDR.OtherPartyDescription;
                cashBookCrossReferenceDR.Amount = statementTransactionDR.Amount;
                cashBookCrossReferenceTable.Rows.Add(cashBookCrossReferenceDR.Row);


                // 
                // 2) Create the analysis rows for the cross reference
                // 
                DataTable cashBookCrossReferenceTransactionAnalysisTable = new DataTable("CashBookCrossReferenceTransactionAnalysis");
                VeldazoDR.AddColumnsToTable(cashBookCrossReferenceTransactionAnalysisTable, CashBookCrossReferenceTransactionAnalysisDR.DBColumnDefinitions);
                CashBookCrossReferenceTransactionAnalysisDR.AddNonDBColumnsToTable(cashBookCrossReferenceTransactionAnalysisTable);

                CommonService aCommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The analysis lines are read from the database, so lines added since the grid
                // loaded are included. Each line becomes one cross-reference line with the same
                // coding and amount. A transaction with no lines produces an empty analysis table.
                String query = "SELECT * FROM CashBookStatementTransactionAnalysis WHERE CashBookStatementTransaction=" + statementTransactionDR.Oid;
                DataTable analysisDataTable = aCommonService.GetDataSetFromSql(query).Tables[0];
                foreach (DataRow analysisRow in analysisDataTable.Rows)
                {
                    CashBookStatementTransactionAnalysisDR analysisDR = new CashBookStatementTransactionAnalysisDR(analysisRow);

                    // For Each analysis line, create a corresponding Cross Reference Analysis Line
                    DataRow newXrefRow = cashBookCrossReferenceTransactionAnalysisTable.NewRow();
                    CashBookCrossReferenceTransactionAnalysisDR newXRefAnalysisDR = new CashBookCrossReferenceTransactionAnalysisDR(newXrefRow);

                    newXRefAnalysisDR.Tax = analysisDR.Tax;
                    newXRefAnalysisDR.Account = analysisDR.Account;
                    newXRefAnalysisDR.AccountTransactionType = analysisDR.AccountTransactionType;
                    newXRefAnalysisDR.GeneralLedgerAccount = analysisDR.GeneralLedgerAccount;
                    newXRefAnalysisDR.Company = analysisDR.Company;
                    newXRefAnalysisDR.Branch = analysisDR.Branch;
                    newXRefAnalysisDR.Department = analysisDR.Department;
                    newXRefAnalysisDR.Amount = analysisDR.Amount;
                    cashBookCrossReferenceTransactionAnalysisTable.Rows.Add(newXRefAnalysisDR.Row);
                }

                // The cross-reference table is added before its analysis table. Both handlers are
                // null, so closing the editor neither calls back nor refreshes this grid.
                CashBookCrossReferenceEdit anEdit = new CashBookCrossReferenceEdit();
                dataSet.Tables.Add(cashBookCrossReferenceTable);
                dataSet.Tables.Add(cashBookCrossReferenceTransactionAnalysisTable);
                anEdit.Init(dataSet);

                anEdit.MdiParent = this.MdiParent;
                anEdit.CancelHandler = null;
                anEdit.AcceptHandler = null;
                anEdit.Show();
            }
            catch (Exception ae)
            {
                StatusStripText = ae.Message;
            }
        }

        /// <summary>
        /// Imports statement transactions for the chosen bank account and file date through the
        /// service, then reloads the grid. An account value of 0 or less stops the import before
        /// any service call.
        /// </summary>
        private void btnImportFromBank_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Int32 staffOid = ClientApplicationManager.Instance.StaffOid;
                Int32 cashBookBankAccountOid = (Int32)lkupCashBookBankAccount.Value;
                if (cashBookBankAccountOid <= 0)
                {
                    throw new Exception("Cash Book Bank Account not entered.  Please correct before importing statement transactions");
                }

                CashBookService aCashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                aCashBookService.ImportAndProcessTransactions(cashBookBankAccountOid, edtFileDate.DateTimeValue);

                LoadUnanalysed();
            }
            catch (Exception ae)
            {
                StatusStripText = ae.Message;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Merges exactly two selected transactions through the service. The service returns the
        /// Oid that survives; the other row is dropped from the in-memory table, the survivor is
        /// re-queried, and the totals are recalculated. With no selection nothing happens, and any
        /// other count reports an error.
        /// </summary>
        private void btnConsolidateTwoTrans_Click(object sender, EventArgs e)
        {
            ArrayList selectedTransactions = new ArrayList();
            try
            {
                if (grdCashBookStatementTransaction.SelectedRows.Count > 0)
                {
                    selectedTransactions = grdCashBookStatementTransaction.GetSelectedDataRows();
                    if (selectedTransactions.Count == 2)
                        {
                        CashBookStatementTransactionDR dr1 = new CashBookStatementTransactionDR((DataRow)selectedTransactions[0]);
                        CashBookStatementTransactionDR dr2 = new CashBookStatementTransactionDR((DataRow)selectedTransactions[1]);
                        if (dr1.Amount != dr2.Amount)
                        {
                            // The default button is No, so pressing Enter does not confirm
                            // consolidating unequal amounts.
                            if (MessageBox.Show("Consolidating different amounts.  Are you sure?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                return;
                        }

                        CashBookService aCashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                        Int32 consolidatedOid = aCashBookService.Consolidate(dr1.Oid, dr2.Oid);

                        // Manipulate the dataset in memory - doesn't need saving to the database. 
                        if (consolidatedOid == dr1.Oid)
                        {
                            RemoveTransactionFromGrid(dr2.Oid);
                        }
                        else
                        {
                            RemoveTransactionFromGrid(dr1.Oid);
                        }

                        // The surviving row is re-queried so its Amount and StillToAnalyseAmount
                        // show the merged values.
                        UpdateTransactionInGrid(consolidatedOid);

                        updateTotal();
                    }
                    else
                    {
                        throw new Exception("Only two transactions can be consolidated at a time");
                    }
                }
            }
            catch (Exception ae)
            {
                StatusStripText = ae.Message;
            }
        }

        /// <summary>
        /// Removes the first row whose Oid matches. Returning straight after Remove matters,
        /// because continuing to enumerate a collection that has just changed throws. If no row
        /// matches, nothing changes.
        /// </summary>
        private void RemoveTransactionFromGrid(int transactionOid)
        {
            DataTable dt = DataSet.Tables["CashBookStatementTransaction"];
            foreach (DataRow tr in dt.Rows)
            {
                CashBookStatementTransactionDR dr = new CashBookStatementTransactionDR(tr);
                if (dr.Oid == transactionOid)
                {
                    dt.Rows.Remove(tr);
                    return;
                }
            }
        }

        /// <summary>
        /// Finds the row with the given Oid and refreshes it from the database. A missing Oid is
        /// ignored.
        /// </summary>
        private void UpdateTransactionInGrid(int transactionOid)
        {
            DataTable dt = DataSet.Tables["CashBookStatementTransaction"];
            foreach (DataRow tr in dt.Rows)
            {
                CashBookStatementTransactionDR dr = new CashBookStatementTransactionDR(tr);
                if (dr.Oid == transactionOid)
                {
                    UpdateRowFromSelectQuery(transactionOid, tr);
                    return;
                }
            }
        }

        /// <summary>
        /// Validates the bank account, a statement date no later than yesterday, a confirmed
        /// closing balance, and a statement number that defaults to 0 when empty, then asks the
        /// service to reconcile. Errors appear in a message box, not the status strip.
        /// </summary>
        private void btnReconcile_Click(object sender, EventArgs e)
        {
            try
            {
                int cashBookBankAccountOid = lkupCashBookBankAccount.IntValue;
                if (cashBookBankAccountOid == 0)
                {
                    throw new Exception("CashBook Bank Account must be entered");
                }

                DateTime statementDate = (DateTime)edtStatementDate.Value;
                if (statementDate == DateTime.MinValue)
                {
                    throw new Exception("Statement Date must be entered");
                }
                // Today.AddDays(-1) is midnight yesterday, so yesterday's date passes. Example:
                // today the 10th, the 9th is accepted and the 10th is rejected.
                if (statementDate > DateTime.Today.AddDays(-1))
                {
                    throw new Exception("Statement Date must not be greater than yesterday");
                }

                // A zero closing balance goes ahead only after OK. Cancel moves focus back to the
                // field and aborts with an error.
                if ((decimal)edtClosingBalance.Value == 0.0m)
                {
                    if (MessageBox.Show("Reconcile to 0 Balance?", "0 Balance Entered", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        edtClosingBalance.Focus();
                        throw new Exception("Closing Balance must be entered");
                    }
                }

                int statementNo = 0;
                if (edtStatementNumber.Value != null)
                {
                    statementNo = (int)edtStatementNumber.Value;
                }


                CashBookService aCashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                aCashBookService.ReconcileCashBookStatement(cashBookBankAccountOid, statementDate, statementNo, (decimal)edtClosingBalance.Value);

                // Only Yes closes the form. No and Cancel leave it open without reloading the
                // grid.
                if (MessageBox.Show("Reconciliation Complete! Have you finished working in the CashBook Statement Transaction Browse?", "Processing Complete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
                    Close();
                }

            }
            catch (Exception ae)
            {
                MessageBox.Show(ae.Message);
            }

        }

        /// <summary>
        /// Defaults the statement date to the day after the account's latest statement, but only
        /// when that latest date is before yesterday. Example: today the 20th, last statement the
        /// 15th gives the 16th. A last statement of the 19th or 20th is kept unchanged.
        /// </summary>
        private void SetDefaultReconciliationDate(int cashBookBankAccountOid)
        {
            CommonService aCommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataTable lastStatementDate = aCommonService.GetDataTableFromSql("SELECT MAX(StatementDate) FROM CashBookStatement " +
                                                                        "WHERE CashBookBankAccount = " + cashBookBankAccountOid);
            DateTime defaultReconciliationDate = DateTime.Today.AddDays(-1);
            // A MAX with no GROUP BY returns one row even when the account has no statements. In
            // that case the value converts to MinValue and the date falls back to yesterday.
            if (lastStatementDate != null && lastStatementDate.Rows.Count == 1)
            {
                defaultReconciliationDate = HelperObject.ObjectToDateTime(lastStatementDate.Rows[0][0]);
                if (defaultReconciliationDate == DateTime.MinValue)
                    defaultReconciliationDate = DateTime.Today.AddDays(-1);
            }

            if (defaultReconciliationDate < DateTime.Today.AddDays(-1))
                defaultReconciliationDate = defaultReconciliationDate.AddDays(1);
            edtStatementDate.DateTimeValue = defaultReconciliationDate;
        }

        /// <summary>
        /// When the user leaves the lookup with an account chosen, loads that account. It then
        /// proposes the next statement number, for example 42 after a LastStatementNo of 41, and
        /// defaults the statement date. The grid is not reloaded here.
        /// </summary>
        private void lkupCashBookBankAccount_Leave(object sender, EventArgs e)
        {
            try
            {
                // Skipped while the lookup reports InHandleBrowse.
                if (!lkupCashBookBankAccount.InHandleBrowse)
                {
                    int CashBookBankAccountOid = lkupCashBookBankAccount.IntValue;
                    if (CashBookBankAccountOid != 0)
                    {
                        CashBookService aCashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                        DataSet cashBookBankAccountDataSet = aCashBookService.GetCashBookBankAccountDataSet(CashBookBankAccountOid);
                        CashBookBankAccountDR cashBookBankAccountDR = new CashBookBankAccountDR(cashBookBankAccountDataSet.Tables[0].Rows[0]);
                        edtStatementNumber.Value = cashBookBankAccountDR.LastStatementNo  + 1;
                        SetDefaultReconciliationDate(cashBookBankAccountDR.Oid);
                    }
                }
            }
            catch (Exception ae)
            {
                // On failure, focus returns to the lookup so the account can be corrected.
                lkupCashBookBankAccount.Focus();
                StatusStripText = ae.Message;
            }
        }

        /// <summary>
        /// Replaces the DataSet field with the transactions for the chosen account and rebinds the
        /// grid. It does not recalculate totals. Without an account it moves focus to the lookup
        /// and throws, and the previous DataSet stays in place.
        /// </summary>
        private void LoadUnanalysed()
        {
            String strSQL = GetBaseSelectSql(0);

            Int32 cashBookBankAccountOid = lkupCashBookBankAccount.IntValue;
            if (cashBookBankAccountOid == 0)
            {
                lkupCashBookBankAccount.Focus();
                throw new Exception("Cash Book Bank Account MUST be entered");
            }
            strSQL += " AND C.CashBookBankAccount=" + cashBookBankAccountOid;

            // A row stays listed if either test holds. Example: fully analysed but with no
            // presented date stays; fully analysed and presented is dropped.
            strSQL += " AND (C.FullyAnalysed=0 OR C.PresentedDate IS NULL) AND C.OID is not null";

            CommonService aCommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet = aCommonService.GetDataSetFromSql(strSQL);
            // The result table is renamed because every other method looks it up by this name.
            DataSet.Tables[0].TableName = "CashBookStatementTransaction";
            grdCashBookStatementTransaction.DataSource = DataSet.Tables["CashBookStatementTransaction"];
            grdCashBookStatementTransaction.Focus();
        }

        /// <summary>
        /// Sums Amount and StillToAnalyseAmount over every loaded row into the two read-only boxes.
        /// Example: rows of -100 (all still to analyse) and +250 (fully analysed) give totals of
        /// 150 and -100.
        /// </summary>
        private void updateTotal()
        {
            DataTable dataTable = DataSet.Tables["CashBookStatementTransaction"];
            Decimal total = 0.0m;
            Decimal totalStillToAnalyse = 0.0m;
            foreach (DataRow row in dataTable.Rows)
            {
                CashBookStatementTransactionDR dr = new CashBookStatementTransactionDR(row);
                total = total + dr.Amount;
                totalStillToAnalyse = totalStillToAnalyse + dr.StillToAnalyseAmount;
            }
            moneyEdit_AmountTotal.DecimalValue = total;
            moneyEdit_StillToAnalyse.DecimalValue = totalStillToAnalyse;

        }

        private void HandleAddEvent(object sender, EventArgs e)
        {
            HandleAdd();
        }

        private void HandleEditEvent(object sender, EventArgs e)
        {
            HandleEdit();
        }

        private void HandleDeleteEvent(object sender, EventArgs e)
        {
            HandleDelete();
        }


        /// <summary>
        /// Loads the grid first if nothing is loaded yet, then opens a blank transaction editor. A
        /// new transaction's Oid matches no loaded row, so on accept only the totals change until
        /// the next reload.
        /// </summary>
        public void HandleAdd()
        {
            try
            {
                if (DataSet == null)
                {
                    LoadUnanalysed();
                }

                CashBookStatementTransactionEdit anEdit = new CashBookStatementTransactionEdit();
                anEdit.Init(0);

                anEdit.MdiParent = this.MdiParent;
                anEdit.CancelHandler = this.TransactionAddCancelCallback;
                anEdit.AcceptHandler = this.TransactionEditAcceptCallback;
                anEdit.Show();
            }
            catch (Exception ae)
            {
                StatusStripText = ae.Message;
            }
        }

        /// <summary>
        /// Opens the editor for the highlighted row. On accept, TransactionEditAcceptCallback
        /// re-queries that row; no cancel handler is set.
        /// </summary>
        public void HandleEdit()
        {
            try
            {
                DataRow row = grdCashBookStatementTransaction.GetHighlightedDataRowFromDataGridView();
                int oid = (int)row["Oid"];

                if (oid <= 0)
                {
                    throw new Exception("Highlighted record not found to edit");
                }

                CashBookStatementTransactionEdit anEdit = new CashBookStatementTransactionEdit();
                anEdit.Init(oid);
                anEdit.MdiParent = this.MdiParent;
                anEdit.AcceptHandler = this.TransactionEditAcceptCallback;
                anEdit.Show();
            }
            catch (Exception ae)
            {
                StatusStripText = ae.Message;
            }
        }

        /// <summary>
        /// Deletes the highlighted transaction through the service, then reloads the grid and
        /// selects the row above the old position. Example: deleting at index 5 selects index 4;
        /// deleting at index 0 selects nothing.
        /// </summary>
        public void HandleDelete()
        {
            try
            {
                DataRow row = grdCashBookStatementTransaction.GetHighlightedDataRowFromDataGridView();
                int oid = (int)row["Oid"];

                if (oid <= 0)
                {
                    throw new Exception("Highlighted record not found to edit");
                }

                CashBookService aCashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                aCashBookService.DeleteCashBookStatementTransaction(oid);

                row.Delete();
                // The index is read before the reload, because the reload rebinds the grid.
                int thisRowIndex = grdCashBookStatementTransaction.CurrentRow.Index;
                loadDataSetAndAssignToGrid();
                if (thisRowIndex > 0 && thisRowIndex <= grdCashBookStatementTransaction.Rows.Count)
                    grdCashBookStatementTransaction.Rows[thisRowIndex - 1].Selected = true;

                updateTotal();
            }
            catch (Exception ae)
            {
                StatusStripText = ae.Message;
            }
        }


        /// <summary>
        /// Cancelling an add only recalculates the totals, unless this form has already been
        /// disposed.
        /// </summary>
        private void TransactionAddCancelCallback(Object altered)
        {
            if (IsDisposed)
                return;
            updateTotal();
        }

        /// <summary>
        /// Expects a DataSet whose first table's first row carries the saved Oid. It re-queries the
        /// matching loaded row, then recalculates the totals even if that step failed.
        /// </summary>
        private void TransactionEditAcceptCallback(Object altered)
        {
            if (IsDisposed)
                return;

            try
            {
                DataSet ds = altered as DataSet;
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    int oid = (int)ds.Tables[0].Rows[0]["Oid"];

                    foreach (DataRow tr in DataSet.Tables[0].Rows)
                    {
                        CashBookStatementTransactionDR dr = new CashBookStatementTransactionDR(tr);
                        if (dr.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, tr);
                            break;
                        }
                    }
                }
            }
            catch (Exception ae)
            {
                StatusStripText = ae.Message;
            }

            updateTotal();
        }

        /// <summary>
        /// Builds an unsaved one-row analysis dataset. When an account is given, company, branch
        /// and department come from the account; otherwise they come from the parameters. A tax
        /// code is required, and the three tax amounts are worked out from the amount and the tax
        /// rates.
        /// </summary>
        private DataSet AddAnalysisLine(int staffOid, DateTime transactionDate, int accountOid, int accountTransactionTypeOid, int generalLedgerAccountOid, int companyOid, int branchOid, int departmentOid, int taxOid, decimal amount, string reference, string description, int bankAccountOid, string bankReference)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable("CashBookStatementTransactionAnalysis");
            VeldazoDR.AddColumnsToTable(dt, CashBookStatementTransactionAnalysisDR.DBColumnDefinitions);
            CashBookStatementTransactionAnalysisDR.AddNonDBColumnsToTable(dt);
            ds.Tables.Add(dt);

            DataRow newItem = ds.Tables["CashBookStatementTransactionAnalysis"].NewRow();
            CashBookStatementTransactionAnalysisDR detail = new CashBookStatementTransactionAnalysisDR(newItem);

            AccountDR anAccountDR = null;
            if (accountOid > 0)
            {
                AccountService anAccountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                anAccountDR = new AccountDR(anAccountService.GetAccountDataSet(accountOid).Tables[0].Rows[0]);
            }

            detail.TransactionDate = transactionDate;
            detail.Account = accountOid;
            detail.AccountTransactionType = accountTransactionTypeOid;
            // Reading back detail.Account keeps the branch choice tied to the value actually
            // stored in the row.
            if (detail.Account != 0)
            {
                detail.Branch = anAccountDR.Branch;
                detail.Department = anAccountDR.Department;
                detail.Company = anAccountDR.Company;
            }
            else
            {
                detail.Branch = branchOid;
                detail.Department = departmentOid;
                detail.Company = companyOid;
            }
            detail.GeneralLedgerAccount = generalLedgerAccountOid;

            detail.Amount = amount;
            detail.Reference = reference;
            detail.Description = description;
            detail.BankAccount = bankAccountOid;
            detail.BankReference = bankReference;
            detail.EnteredDateTime = DateTime.Now;
            detail.EnteredByStaff = staffOid;
            detail.Tax = taxOid;

            // A tax Oid of 0 throws before the row is added. When an account was given, the
            // message first points at that account's default tax code, joined by
            // HelperString.AddWithComma to "A valid tax code must be entered".
            if (taxOid == 0)
            {
                String message = "";
                if (accountOid != 0)
                    message = HelperString.AddWithComma(message, "Check account " + anAccountDR.Description + " (likely default tax code not set for account type)");
                message = HelperString.AddWithComma(message, "A valid tax code must be entered");
                throw new Exception(message);
            }

            CommonService aCommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            TaxDR aTaxDR = new TaxDR(aCommonService.GetTaxDataSet(false, taxOid).Tables[0].Rows[0]);

            decimal netAmount;

            // These initial values do not matter: the out parameters overwrite them, and only the
            // tax amounts are written back.
            decimal TaxAmount1 = detail.TaxAmount1;
            decimal TaxAmount2 = detail.TaxAmount2;
            decimal TaxAmount3 = detail.TaxAmount3;
            HelperMath.CalculateNetTax(detail.Amount, out netAmount, out TaxAmount1, out TaxAmount2, out TaxAmount3,
                                                        aTaxDR.TaxRate1, aTaxDR.TaxDecimalPlace1,
                                                        aTaxDR.TaxRate2, aTaxDR.TaxDecimalPlace2, aTaxDR.Tax2IncludesTax1,
                                                        aTaxDR.TaxRate3, aTaxDR.TaxDecimalPlace3, aTaxDR.Tax3IncludesTax1, aTaxDR.Tax3IncludesTax2);

            detail.TaxAmount1 = TaxAmount1;
            detail.TaxAmount2 = TaxAmount2;
            detail.TaxAmount3 = TaxAmount3;

            ds.Tables["CashBookStatementTransactionAnalysis"].Rows.Add(detail.Row);
            updateTotal();
            return ds;
        }

        /// <summary>
        /// Prints the transaction analysis report for the highlighted row's Oid. Any failure goes
        /// to the status strip.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow row = grdCashBookStatementTransaction.GetHighlightedDataRowFromDataGridView();
                CashBookStatementTransactionDR theSelectedTransaction = new CashBookStatementTransactionDR(row);
                if (theSelectedTransaction != null)
                {
                    CashBookTransactionAnalysisReport aCashBookTransactionAnalysisReport = new CashBookTransactionAnalysisReport();
                    aCashBookTransactionAnalysisReport.CashBookStatementTransactionOid = theSelectedTransaction.Oid;
                    aCashBookTransactionAnalysisReport.Init();
                    aCashBookTransactionAnalysisReport.Print();
                }
            }
            catch(Exception ae)
            {
                StatusStripText = ae.Message;
            }
        }


        /// <summary>
        /// Turns the PresentedDate cell orange when it holds a date. RowIndex -1 is the header row,
        /// and an empty date that converts to MinValue keeps the default colour.
        /// </summary>
        private void grdCashBookStatementTransaction_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == PresentedDate.Index)
            {
                DateTime presentedDate = HelperObject.ObjectToDateTime(e.Value);
                if (presentedDate != DateTime.MinValue)
                {
                    e.CellStyle.BackColor = Color.Orange;
                }
            }
        }

        /// <summary>
        /// Keeps the panel's OutsideAmount equal to the highlighted row's Amount, or 0 when no row
        /// is highlighted.
        /// </summary>
        private void grdCashBookStatementTransaction_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                DataRow row = grdCashBookStatementTransaction.GetHighlightedDataRowFromDataGridView();
                if (row == null)
                {
                    cashBookQuickTransactionAnalysis1.OutsideAmount = 0;
                }
                else
                {
                    CashBookStatementTransactionDR dr = new CashBookStatementTransactionDR(row);
                    cashBookQuickTransactionAnalysis1.OutsideAmount = dr.Amount;
                }

            }
            catch(Exception ae)
            {
                StatusStripText = ae.Message;
            }

        }

    }
}
