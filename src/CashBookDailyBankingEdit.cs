/*
 * Builds one daily banking entry in a DataSet that belongs to this form. The entry has a single
 * header row in CashBookStatementTransaction and any number of lines in
 * CashBookStatementTransactionAnalysis. Lines come from two places: the embedded quick-analysis
 * control, which calls back into AddAnalyisCallback, or the grid's context menu, which uses the
 * edit dialog. The Load handler must run before any other handler, because it creates both tables
 * and the header row that every other method indexes by name. On accept, the header amount is
 * rebuilt from the lines, the set is saved and posted through CashBookService, and each posted
 * line's created account transaction is allocated against the instigator transactions recorded for
 * that line. updateTotal keeps moneyEdit_Total in step after every add, edit, delete or cancel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class CashBookDailyBankingEdit : BaseEditForm
    {
        // not using the dataset of the form for amputation.
        private DataSet DataSet;

        // at the time of adding, catalog and remember the instigator transactions
        // of each analysis line, so when the daily banking is posted
        // it is allocated against them

        private Dictionary<DataRow, ArrayList> analysisInstigators;  

        /// <summary>
        /// Connects the quick-analysis control to this form and relabels its Reference and
        /// Description fields for banking use. Outside the designer it also passes the manager's
        /// DailyBankingInputSecurityRole to CheckUserContainsSecurityRole for the current user.
        /// </summary>
        public CashBookDailyBankingEdit()
        {
            InitializeComponent();

            // when the analysis control adds a line it calls back here
            cashBookQuickTransactionAnalysis1.HandleAddCallback = new Callback(AddAnalyisCallback);

            // These labels are set after InitializeComponent because the control's labels only
            // exist once it has been constructed.
            cashBookQuickTransactionAnalysis1.label_Reference.Text = "Bank and Branch";            
            cashBookQuickTransactionAnalysis1.label_Description.Text = "Drawer or leave blank";

            // tell the user that its being used for banking
            cashBookQuickTransactionAnalysis1.EnteringBanking = true;

            // Service calls are skipped when DesignMode is set, so the designer can host the form
            // without a running client application.
            if (!this.DesignMode)
            {
                CashBookService service = ClientApplicationManager.Instance.Factory.GetCashBookService();

                CashBookManagerDR manager = service.GetCashBookManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(manager.DailyBankingInputSecurityRole);
            }

            // Pressing Enter clicks the quick-analysis Add button, so Enter adds an analysis line
            // instead of posting the banking. This replaces the null AcceptButton that
            // InitializeComponent assigns.
            AcceptButton = this.cashBookQuickTransactionAnalysis1.button_Add;
        }

        /// <summary>
        /// Returns true only after the banking has been validated, saved, posted, allocated and its
        /// report previewed. Any exception is shown in the status strip and the form stays open.
        /// Work that the services finished before the exception is not rolled back here.
        /// </summary>
        public override bool HandleAccept()
        {
            bool formClosesOnRecordAddition = false;

            //..insure that all the edits are moved across
            cashBookStatementTransactionDRBindingSource.EndEdit();

            try
            {
                // here we will need to relate the banking to the analysis.
                CashBookStatementTransactionDR banking = new CashBookStatementTransactionDR(
                    DataSet.Tables["CashBookStatementTransaction"].Rows[0]);

                // The header's CashBookBankAccount is bound to the lookup, which starts at
                // IntValue 0, so zero or less means no account was chosen.
                if (banking.CashBookBankAccount <= 0)
                {
                    throw new Exception("A Cash Book Bank Account must be entered");
                }

                // insure that the use who has entered it is in the DR
                banking.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
                // These header fields are set here rather than by the user. Amount is reset to
                // zero so the loop below rebuilds it from the lines. For example, lines of 120.00
                // and 30.50 give 150.50, whatever AddAnalyisCallback stored earlier.
                banking.EnteredDateTime = DateTime.Now;
                banking.BankTransactionType = enumCashBookStatementTransactionBankTransactionType.DailyBankingIn;
                banking.Reference = "BANKING";
                banking.Amount = 0.0M;

                bool anyLines = false;
                foreach (DataRow row in DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows)
                {
                    CashBookStatementTransactionAnalysisDR analysis = new CashBookStatementTransactionAnalysisDR(row);

                    banking.Amount += analysis.Amount;
                    anyLines = true;
                }

                // With no analysis rows, the method stops here, before anything is sent to the
                // service.
                if (!anyLines)
                {
                    throw new Exception("No lines entered for this daily banking");
                }

                CashBookService service = ClientApplicationManager.Instance.Factory.GetCashBookService();

                // The whole local set, header and lines together, is saved. The returned set is
                // used from here on because the header's Oid is only read back from it.
                DataSet transactionSet = service.SetCashBookStatementTransactionDataSet(DataSet);

                // ok there isnt another transaction involed here - its just the banking trans, adn analysis
                // that need to get posted.
                banking = new CashBookStatementTransactionDR(
                    transactionSet.Tables["CashBookStatementTransaction"].Rows[0]);

                // post this to the system ...
                DataSet postingResultSet = service.PostCashBookStatementTransactionToSubSystems(banking.Oid);

                // here were attempt to allocated postings with their resepective instigator
                // this is assuming that the daily banking had a created instigator to reference.

                // work through the resulting statement inserts
                // and allocate them
                foreach (DataRow row in postingResultSet.Tables["CashBookStatementTransactionAnalysis"].Rows)
                {
                    // some statement updated
                    int createdAccountTransactionOid =
                         HelperObject.ObjectToInt(row["CreatedAccountTransaction"]);

                    // the transaction analysis datarow at the same position
                    DataRow transactionAnalysisRow = DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows[
                        postingResultSet.Tables["CashBookStatementTransactionAnalysis"].Rows.IndexOf(row)];

                    // Posted lines are paired with local lines by position: the posted row at
                    // index 2 is matched with local row 2. This relies on the posting result
                    // listing the analysis lines in the same order and number as they were sent.
                    // The local row is the lookup key because instigators were keyed on the row
                    // objects created in AddAnalyisCallback.
                    ArrayList instigators;
                    // analysisInstigators stays null until a line is added through the
                    // quick-analysis control. Lines added through HandleAdd never get an entry, so
                    // they are skipped.
                    if (analysisInstigators == null
                        || !analysisInstigators.TryGetValue(transactionAnalysisRow, out instigators))
                    {
                        // no instigators were recorded for this line, nothing to allocate
                        continue;
                    }

                    // Passes the account transaction created for this line, together with the
                    // instigators recorded when the line was added, to the allocation routine.
                    CashBookDailyBankingAllocateEdit.AllocateAllAmountsToFirstTransaction(
                        createdAccountTransactionOid, instigators);
                }

                // The preview runs only after posting and allocation succeed. Setting the flag
                // afterwards means a preview failure also keeps the form open.
                Veldazo.Report.CashBookTransactionAnalysisReport preview =
                    new Veldazo.Report.CashBookTransactionAnalysisReport();
                preview.CashBookStatementTransactionOid = banking.Oid;
                preview.Init();
                preview.ShowPreview();
                formClosesOnRecordAddition = true;
            }
            catch (Exception ex)
            {
                // Errors are reported in the status strip, not in a dialog, and the form stays
                // open.
                StatusStripText = ex.Message;
                formClosesOnRecordAddition = false;
            }

            return formClosesOnRecordAddition;
        }       
        
        /// <summary>
        /// Decides whether the form may close. Any analysis row, or a chosen bank account, counts
        /// as a change; a changed date alone does not. Yes saves through HandleAccept, so the form
        /// closes only if saving succeeds. No discards the edits. The dialog offers only these two
        /// buttons.
        /// </summary>
        public override bool HandleCancel()
        {
            bool formClosesOnRecordAddition = false;            

            try
            {
                // some checking here.

                // a) have we entered some transactions ...
                bool anyEntries = false;
                // A line in the grid is enough to count as a change, even if no bank account has
                // been chosen.
                if (DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows.Count > 0)
                {
                    // were dirty
                    anyEntries = true;
                }
                else if (lkupCashBookBankAccount.IntValue > 0)
                {
                    // still haavent added an instance of the HDR
                    // that has a FK of the bank account id
                    // - assume no changed are made to the date.
                    anyEntries = true;
                }

                // With no changes the form closes straight away, without asking.
                if (anyEntries)
                {
                    // before cancelling, insure user is aware that they will lose changes.
                    DialogResult result = MessageBox.Show(
                        "Closing when details have been amended. Save Changes?",
                        "Warning",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Exclamation);

                    if (result == DialogResult.Yes)
                    {
                        formClosesOnRecordAddition = HandleAccept();
                    }
                    else if (result == DialogResult.No)
                    {
                        // abandon the edits
                        formClosesOnRecordAddition = true;
                    }
                }
                else
                {
                    // no changes have been made so ..
                    formClosesOnRecordAddition = true;
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;                
            }

            return formClosesOnRecordAddition;
        }

        /// <summary>
        /// Creates both tables that every other method reads by name, so renaming a table here
        /// means renaming every DataSet.Tables lookup in this class. Column definitions come from
        /// the DR classes, both database columns and extra columns, so the DR wrappers used
        /// elsewhere find every column they read.
        /// </summary>
        private void CashBookDailyBankingEdit_Load(object sender, EventArgs e)
        {
            DataSet = new DataSet();

            // tell the lookup which account its associated with for description
            cashBookQuickTransactionAnalysis1.ParentCashBookBankAccountLookUp = lkupCashBookBankAccount;

            // create the table and the columns that well be using
            DataTable transactionHdrTable = new DataTable("CashBookStatementTransaction");
            VeldazoDR.AddColumnsToTable(transactionHdrTable, CashBookStatementTransactionDR.DBColumnDefinitions);
            CashBookStatementTransactionDR.AddNonDBColumnsToTable(transactionHdrTable);
            DataSet.Tables.Add(transactionHdrTable);

            // just add the empty hdr instance to this table so 
            transactionHdrTable.Rows.Add(transactionHdrTable.NewRow());

            // as we have to populated basic defaults
            transactionHdrTable.Rows[0]["TransactionDate"] = DateTime.Today;
            // The header starts with the lookup's current IntValue, which is 0 from the designer
            // at load, so HandleAccept rejects it until the user picks an account. The binding
            // source is then pointed at this table, so the lookup and date editors, bound to
            // CashBookBankAccount and TransactionDate, write straight into row 0.
            transactionHdrTable.Rows[0]["CashBookBankAccount"] = lkupCashBookBankAccount.IntValue;
                        

            // use that table as the bindingsource for the linking to the form
            this.cashBookStatementTransactionDRBindingSource.DataSource =
                DataSet.Tables["CashBookStatementTransaction"];

            // create the table and the columns that well be using
            DataTable transactionAnalysisTable = new DataTable("CashBookStatementTransactionAnalysis");
            // The analysis table starts empty; rows are added later by AddAnalysisLine or
            // HandleAdd.
            VeldazoDR.AddColumnsToTable(transactionAnalysisTable, CashBookStatementTransactionAnalysisDR.DBColumnDefinitions);
            CashBookStatementTransactionAnalysisDR.AddNonDBColumnsToTable(transactionAnalysisTable);
            DataSet.Tables.Add(transactionAnalysisTable);

            // now bind the analysis talble to the associated grid
            this.grdTransactionAnalysis.SetDefaultsForADataGridView();
            this.grdTransactionAnalysis.DataSource = DataSet.Tables["CashBookStatementTransactionAnalysis"];
            // The designer's Description and Amount columns are mapped to the AccountDescription
            // and Amount columns, so the grid shows the account text stored on each line, not its
            // Description field.
            this.grdTransactionAnalysis.Columns["Description"].DataPropertyName = "AccountDescription";
            this.grdTransactionAnalysis.Columns["Amount"].DataPropertyName = "Amount";

            // The grid's context menu gains Add (F8), Edit (F12) and Delete (Shift+F9); each entry
            // runs the matching Handle method.
            ContextMenuStrip cms = DataGridViewBase.GetContextMenuStripForADataGridView(this.grdTransactionAnalysis);
            cms.Items.Add(new ToolStripMenuItem("Add Transaction Analysis",
                Image.Add,
                new EventHandler(HandleAddEvent), Keys.F8));
            cms.Items.Add(new ToolStripMenuItem("Edit Transaction Analysis",
                Image.Edit,
                new EventHandler(HandleEditEvent), Keys.F12));
            cms.Items.Add(new ToolStripMenuItem("Delete Transaction Analysis",
                Image.Clear,
                new EventHandler(HandleDeleteEvent), (Keys.F9 | Keys.Shift)));
        }

        /// <summary>
        /// Double-clicking a row opens the same edit dialog as the context menu's Edit.
        /// </summary>
        private void grdTransactionAnalysis_DoubleClick(object sender, EventArgs e)
        {
            HandleEdit();
        }

        /// <summary>
        /// Runs when the quick-analysis control's Add is pressed. It reads the control's current
        /// fields and builds one line from them. A blank description falls back to the account
        /// description. The bank account is passed as 0 with an empty bank reference. There is no
        /// try block here, so an exception from AddAnalysisLine, such as a zero tax code, leaves
        /// before any instigators are recorded or the total is updated.
        /// </summary>
        private void AddAnalyisCallback(object objNotUsed)
        {
            // ok add the counter to this screen
            decimal amount = this.cashBookQuickTransactionAnalysis1.Amount;
            string reference = this.cashBookQuickTransactionAnalysis1.Reference;
            string description = this.cashBookQuickTransactionAnalysis1.Description;

            // see if the description is blank
            if (string.IsNullOrEmpty(description))
            {
                // ok take any text from the account description
                description = this.cashBookQuickTransactionAnalysis1.AccountDescription;
            }
              
            // well this is the callback from the user control add button   
            DataRow addedAnalysisRow =
                AddAnalysisLine(
                ClientApplicationManager.Instance.StaffOid,
                (DateTime)this.edtTransactionDate.Value,
                this.cashBookQuickTransactionAnalysis1.Account,
                this.cashBookQuickTransactionAnalysis1.AccountTransactionType,
                this.cashBookQuickTransactionAnalysis1.GeneralLedgerAccount,
                this.cashBookQuickTransactionAnalysis1.Company,
                this.cashBookQuickTransactionAnalysis1.Branch,
                this.cashBookQuickTransactionAnalysis1.Department,
                this.cashBookQuickTransactionAnalysis1.Tax,
                amount,
                reference,
                description,
                0, // no yet on posting - this needs filling with the bank account....,
                "");                        

            // The grid is refreshed so the newly attached row appears at once.
            grdTransactionAnalysis.Refresh();

            // ok as you add transaction analysis this may have an effect upon the
            // transaction amount
            CashBookStatementTransactionDR banking = new CashBookStatementTransactionDR(
                DataSet.Tables["CashBookStatementTransaction"].Rows[0]);

            // just not during editing
            if (banking.Amount == 0.0M && banking.PresentedDate == DateTime.MinValue)
            {
                // This block runs only while the header Amount is still zero and PresentedDate is
                // unset, which is normally the first line added. For example, adding 100 sets
                // Amount to 100; a later line of 50 leaves it at 100 because Amount is no longer
                // zero. HandleAccept rebuilds the sum in any case.
                decimal total = 0.0M;

                // see if there are any analysis lines that contribute to the total - and make them
                // entry so they are aligned to the total also.
                foreach (DataRow row in DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows)
                {
                    CashBookStatementTransactionAnalysisDR analysis = new CashBookStatementTransactionAnalysisDR(row);

                    total += analysis.Amount;
                }

                banking.Amount = total;
            }                       

            // this is how want to beable to compare after allocation -
            // is to put this link as one against the transaction analysis row
            if (analysisInstigators == null)
            {
                // The dictionary is created when the first line is added, which is why
                // HandleAccept also checks for null.
                analysisInstigators = new Dictionary<DataRow, ArrayList>();
            }

            ArrayList instigators = cashBookQuickTransactionAnalysis1.GetInstigatorTransactions();
            // Keys are the row objects returned by AddAnalysisLine. Each call creates a new row,
            // so Add does not meet a duplicate key. The instigator list is read from the control
            // at the moment this line is added.
            analysisInstigators.Add(addedAnalysisRow, instigators);

            // to update the total control on the screen
            updateTotal();
        }

        #region Handler events for context menu strip

        // Handler events for context menu strip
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

        #endregion Handler events for context menu strip

        #region Function onclick events

        /// <summary>
        /// Appends an empty row and opens a modal edit dialog on it. The accept callback is shared
        /// with HandleEdit. The cancel callback removes the table's last row, which is this one
        /// because it was appended last and the dialog is modal. Lines added here never get
        /// instigator entries.
        /// </summary>
        public void HandleAdd()
        {
            try
            {
                // create the table and the columns that well be using
                DataTable analysisTable = DataSet.Tables["CashBookStatementTransactionAnalysis"];

                // putting into this function in case we can abstract the behavious a bit.
                DataRow rowNew = analysisTable.NewRow();
                // The row is attached before the dialog opens, so the dialog edits a live row that
                // the grid already shows.
                analysisTable.Rows.Add(rowNew);

                // as we have to populated basic defaults
                rowNew["TransactionDate"] = DateTime.Today;

                //..and push out the edit screen
                CashBookStatementTransactionAnalysisEdit baEdit = new CashBookStatementTransactionAnalysisEdit();
                baEdit.DataRowPassed = rowNew;

                //.. in the event that they leave without saving we want to remove
                // the new entry added to the table
                baEdit.CancelHandler = new Callback(TransactionAddCancelCallback);
                baEdit.AcceptHandler = new Callback(TransactionEditAcceptCallback);

                baEdit.StartPosition = FormStartPosition.CenterScreen;
                // ShowDialog blocks until the dialog closes, so its accept or cancel callback has
                // run before HandleAdd returns.
                baEdit.ShowDialog();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Edits the highlighted row in place through the same dialog used for adding. On cancel
        /// the row is left as the dialog leaves it, and only the total is recounted.
        /// </summary>
        public void HandleEdit()
        {
            try
            {
                DataRow dataRowToEdit = this.grdTransactionAnalysis.GetHighlightedDataRowFromDataGridView();

                CashBookStatementTransactionAnalysisEdit baEdit = new CashBookStatementTransactionAnalysisEdit();
                baEdit.DataRowPassed = dataRowToEdit;

                baEdit.AcceptHandler = new Callback(TransactionEditAcceptCallback);
                baEdit.CancelHandler = new Callback(TransactionEditCancelCallback);

                baEdit.StartPosition = FormStartPosition.CenterScreen;
                baEdit.ShowDialog();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Finds the DataRow behind the grid's current row, removes it from the grid, deletes it,
        /// and recounts the total. A missing current row, or one with a negative index, is reported
        /// as the same error in the status strip.
        /// </summary>
        public void HandleDelete()
        {
            try
            {
                // this is the only way that i could get the highlighted
                // index or the corresponding datarow
                if (this.grdTransactionAnalysis.CurrentRow == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }

                if (this.grdTransactionAnalysis.CurrentRow.Index  < 0)
                {
                    throw new Exception("Highlighted record not found to delete");
                }

                DataGridViewRow dataGridViewRow =
                    this.grdTransactionAnalysis.Rows[this.grdTransactionAnalysis.CurrentRow.Index];

                // The grid is bound to a DataTable, so each bound item is a DataRowView whose Row
                // is the underlying DataRow.
                DataRow dataRow = ((System.Data.DataRowView)dataGridViewRow.DataBoundItem).Row;

                // hmm - be carefull of these 2, it might be managed flase in the derived
                // bindingsource
                this.grdTransactionAnalysis.Rows.Remove(dataGridViewRow);
                // The grid is refreshed after its row is removed, so the display matches before
                // the data row itself is deleted.
                this.grdTransactionAnalysis.Refresh();

                //.. for deletion, just mark as deleted
                dataRow.Delete();

                // For rows still in the Added state, Delete removes them from the table
                // completely, so the recount no longer includes them.
                updateTotal();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        #endregion Function onclick events

        #region Functions/Methods

        /// <summary>
        /// Note this is for the first source in the analysis
        /// </summary>
        private DataRow AddAnalysisLine(
            int staffOid,
            DateTime transactionDate,
            int accountOid,
            int accountTransactionTypeOid,
            int generalLedgerAccountOid,
            int companyOid,
            int branchOid,
            int departmentOid,
            int taxOid,
            decimal amount,
            string reference,
            string description,
            int bankAccountOid,
            string bankReference)
        {
            // oid, code etc etc
            CashBookStatementTransactionAnalysisDR transaction
                = new CashBookStatementTransactionAnalysisDR(
                    DataSet.Tables["CashBookStatementTransactionAnalysis"].NewRow());

            // there no way from the data row of obtaining account detail, we get these from the service
            AccountDR account = null;

            // The account record is loaded only for a positive account Oid; otherwise account
            // stays null.
            if (accountOid > 0)
            {
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                account = new AccountDR(accountService.GetAccountDataSet(accountOid).Tables[0].Rows[0]);
            }

            // The grid's description text comes from the quick-analysis control, not from the
            // account record loaded above.
            transaction.Row["AccountDescription"] = this.cashBookQuickTransactionAnalysis1.AccountDescription;
            transaction.TransactionDate = transactionDate;
            transaction.Account = accountOid;
            transaction.AccountTransactionType = accountTransactionTypeOid;

            // if its an account then no point posting these bits - they come from the account
            // the branch mightnt be correct - if the user has entered a tax code of another branch,
            // but thats all accounted for (dont abuse your privlidges) and there just to work out controlaccounts
            // only when we need them.
            if (transaction.Account != 0)
            {
                // For account lines, company, branch and department are copied from the account
                // record, and the values passed in are ignored. Without an account, the passed
                // values are used.
                transaction.Branch = account.Branch;
                transaction.Department = account.Department;
                transaction.Company = account.Company;
            }
            else
            {
                transaction.Branch = branchOid;
                transaction.Department = departmentOid;
                transaction.Company = companyOid;
            }

            transaction.GeneralLedgerAccount = generalLedgerAccountOid;
            transaction.Amount = amount;
            transaction.Reference = reference;
            transaction.Description = description;

            // ok store bank account (will relate to the banking)
            transaction.BankAccount = bankAccountOid;
            // The callback passes bank account 0 and an empty bank reference, so lines are stored
            // without them.
            transaction.BankReference = bankReference;
            transaction.EnteredDateTime = DateTime.Now;
            transaction.EnteredByStaff = staffOid;
            transaction.Tax = taxOid;

            // A zero tax code makes the method throw. The message also names the account when
            // there is one. The row is only attached at the end of the method, so the table is
            // left unchanged.
            if (taxOid == 0)
            {
                string msg = "";
                
                if (accountOid != 0)
                {
                    msg = HelperString.AddWithComma( msg, "Check account " + account.Description + " (likely default tax code not set for account type)");
                }

                // or were using the afformentioned 
                msg = HelperString.AddWithComma(msg, "A valid tax code must be entered");

                throw new Exception(msg);
            }

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            // The tax record supplies up to three rates, their decimal places, and flags saying
            // whether a later tax includes an earlier one.
            TaxDR tax = new TaxDR(commonService.GetTaxDataSet(false, taxOid).Tables[0].Rows[0]);

            decimal netAmount;
            decimal taxAmount1 = transaction.TaxAmount1;
            decimal taxAmount2 = transaction.TaxAmount2;
            decimal taxAmount3 = transaction.TaxAmount3;

            // work out the tax portion of the entered amount
            HelperMath.CalculateNetTax(
                transaction.Amount,
                out netAmount,
                out taxAmount1,
                out taxAmount2,
                out taxAmount3,
                tax.TaxRate1,
                tax.TaxDecimalPlace1,
                tax.TaxRate2,
                tax.TaxDecimalPlace2,
                tax.Tax2IncludesTax1,
                tax.TaxRate3,
                tax.TaxDecimalPlace3,
                tax.Tax3IncludesTax1,
                tax.Tax3IncludesTax2);
            // send back the updated tax amounts

            transaction.TaxAmount1 = taxAmount1;
            // Only the three tax amounts are written back. Amount stays as entered, and the
            // computed netAmount is not stored on the row.
            transaction.TaxAmount2 = taxAmount2;
            transaction.TaxAmount3 = taxAmount3;

            // The row joins the table only after every check has passed, so any exception above
            // leaves the grid and the total as they were.
            DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows.Add(transaction.Row);

            // return the added row
            return transaction.Row;
        }

        /// <summary>
        /// Sums Amount over every row in the analysis table and shows the result in the read-only
        /// total box. An empty table shows 0.
        /// </summary>
        private void updateTotal()
        {
            DataTable stagingLinesTable = DataSet.Tables["CashBookStatementTransactionAnalysis"];

            decimal total = 0;

            foreach (DataRow row in stagingLinesTable.Rows)
            {
                CashBookStatementTransactionAnalysisDR dr = new CashBookStatementTransactionAnalysisDR(row);

                total += dr.Amount;
            }

            moneyEdit_Total.DecimalValue = total;
        }

        #endregion Functions/Methods

        #region Callback event handlers

        /// <summary>
        /// If the edit dialog hands back a DataSet, it replaces this form's DataSet and the grid is
        /// rebound to its analysis table. In every case the total is recounted.
        /// </summary>
        private void TransactionEditAcceptCallback(object altered)
        {
            // see if this callback returned anything
            if (altered is DataSet)
            {
                // ok assuming a complete bindingsource - not valied while
                // complete lines dr not existing yet.
                DataSet = altered as DataSet;
                grdTransactionAnalysis.DataSource = DataSet.Tables["CashBookStatementTransactionAnalysis"];
            }

            updateTotal();
        }

        /// <summary>
        /// dont need this we dont add the instance to the dataset until
        /// the first trans appears.
        /// </summary>
        private void TransactionEditCancelCallback(object unaltered)
        {
            // Nothing was changed, but the total is recounted so the display stays consistent.
            updateTotal();
        }

        /// <summary>
        /// Used only for cancelled adds. The last row of the analysis table is the one HandleAdd
        /// just appended, because that dialog is modal.
        /// </summary>
        private void TransactionAddCancelCallback(object altered)
        {
            // we arent saving - so remove the added row from the dataset
            DataRow rowToRemove =
                DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows[DataSet.Tables
                ["CashBookStatementTransactionAnalysis"].Rows.Count - 1];

            DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows.Remove(rowToRemove);

            rowToRemove.Delete();

            updateTotal();
        }

        #endregion Callback event handlers
    }
}
