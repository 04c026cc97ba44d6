/*
 * Finds payable accounts that are owed money as at a due date, lists them in the grid, and pays
 * all of them or the highlighted ones through one cash book statement transaction. searchAccounts
 * builds a SQL filter from the lookups and switches, reads each account's summary as at the due
 * date, keeps those that pass the amount and approval tests, and binds the resulting
 * AccountListMaster to the grid. The searchIsUpToDate flag is set only when a search finishes
 * without error; several edits clear it, and both pay buttons refuse to run while it is false. A
 * payment validates and saves the cash book transaction, posts it, creates remittance advices,
 * clears the approvals, allocates the posted transactions against the due invoices, and sends the
 * remittances, in that order, before the form closes itself.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.Report;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
    public partial class PayableManagePaymentsForm : BaseEditForm
    {
        /// <summary>
        /// Accounts produced by the last search, in grid order, because the grid is bound straight
        /// to this list. Grid row indexes are used as indexes into it by the view, edit, remittance
        /// and unapprove handlers. It stays null until the first search reaches the point where a
        /// new list is created.
        /// </summary>
        private List<AccountSummaryDR.AccountToPay> AccountListMaster;
        /// <summary>
        /// True only after searchAccounts has rebuilt the list and totals without an exception. It
        /// is cleared at the start of each search, when the due date field is left, when the
        /// Approved or Not Approved switch changes, when the transactions form is opened, and when
        /// the account edit form is accepted. Both pay handlers throw while it is false.
        /// </summary>
        private bool searchIsUpToDate;

        /// <summary>
        /// The security check runs here, before the form loads, using the role that is named on the
        /// payable manager record.
        /// </summary>
        public PayableManagePaymentsForm()
        {
            InitializeComponent();

            // Skipped in the designer so that building the form there does not call the payable
            // service.
            if (!DesignMode)
            {
                // check security
                PayableService service = ClientApplicationManager.Instance.Factory.GetPayableService(); ;
                PayableManagerDR payableManager = service.GetPayableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(
                    payableManager.ManagePaymentSecurityRole);
            }
        }

        /// <summary>
        /// Prepares the grid and shows the advertising-only controls only when the advertising
        /// system is active. MultiSelect is switched on so that Pay Highlighted can take several
        /// rows at once.
        /// </summary>
        private void PayableManagePaymentsForm_Load_1(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
            dataGridViewBase1.SetDefaultsForADataGridView();
            dataGridViewBase1.MultiSelect = true;

            // switchEdit_Urgent is hidden along with the approve and unapprove buttons.
            // searchAccounts also checks Visible, so a hidden Urgent switch that is still ticked
            // has no effect on the SQL.
            if (ClientApplicationManager.Instance.IsAdvertisingSystemActive)
            {
                button_ApproveAll.Visible = true;
                button_UnapproveHighlighted.Visible = true;
                switchEdit_Urgent.Visible = true;

            }
            else
            {
                button_ApproveAll.Visible = false;
                button_UnapproveHighlighted.Visible = false;
                switchEdit_Urgent.Visible = false;
            }

            // A freshly loaded form has no search results, so payment stays blocked until Search
            // has run.
            searchIsUpToDate = false;
        }
        

        /// <summary>
        /// Rebuilds AccountListMaster and returns how many accounts it holds. The SQL picks
        /// candidate accounts and each one is then checked against its summary as at the due date.
        /// Only accounts whose amount due is below zero and which pass the approval switches are
        /// kept. The search is also rerun from the transactions form callback and, through the
        /// click handler, from the approve, unapprove and account lookup handlers.
        /// </summary>
        private int searchAccounts()
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            
            DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
            // Cleared first so that an exception part way through leaves payment blocked.
            searchIsUpToDate = false;

            try
            { 
                // get accounts to check

                string sql = "SELECT * FROM Account ";
                // The joins to AccountType and Entity supply the account type group filter and the
                // Entity.Code sort used below.
                sql += " INNER JOIN AccountType on AccountType.oid = Account.AccountType ";
                sql += " INNER JOIN Entity on Entity.Oid = Account.MainEntity";
                sql += " WHERE Account.OID is not null";
                sql += " AND Account.Balance < 0"; // if the account is in debit we need the amount in credit to allocate to it
                // The SQL keeps only accounts in the default currency whose balance is below zero.
                // Below-zero amounts are the ones owed to the payee, and the per-account amount
                // test later uses the same sign.
                sql += " AND Account.Currency = " + databaseManagerDR.DefaultCurrency;

                // An account type picked in the lookup narrows the search to that one type. With
                // no type picked (IntValue 0), every type in the payable manager's account type
                // group is searched.
                if (payableAccountTypeLookUp1.IntValue != 0)
                {
                    sql += " AND Account.AccountType = " + payableAccountTypeLookUp1.IntValue;
                }
                else
                {
                    sql += " AND AccountType.AccountTypeGroup = " + payableManagerDR.AccountTypeGroup;                    
                }

                // A specific account picked in the lookup restricts the search to that single
                // account, on top of the type filter.
                if (payableAccountLookUp1.IntValue != 0)
                {
                    sql +=" AND Account.Oid = "+payableAccountLookUp1.IntValue;
                }

                if (switchEdit_NoBank.Checked)
                {

                    // With No Bank Account ticked, only accounts that have no direct credit bank
                    // account are listed. Such accounts fail the direct credit check if payment is
                    // attempted.
                    sql += " AND Account.DirectCreditBankAccount is null";
                }

                if (switchEdit_Urgent.Checked && switchEdit_Urgent.Visible)
                {
                    // The subquery keeps accounts with at least one transaction that still has an
                    // unallocated amount and is linked to a payable invoice flagged UrgentPayment
                    // = 1.
                    sql += " AND Account.Oid in (";
                    sql += " select AccountTransaction.Account from AccountTransaction";
                    sql += " inner join PayableInvoice on PayableInvoice.AccountTransaction = AccountTransaction.OID";
                    sql += " where AccountTransaction.UnallocatedAmount <> 0 and PayableInvoice.UrgentPayment = 1";
                    sql += " )";
                }

                // Sets the grid order: entity code first, then account oid. Cache hits in
                // CreateCashBookTransaction and
                // CheckAccountSummariesAreValidForDirectCreditProcessing also depend on this
                // order, because each cache only remembers the last item loaded.
                sql += " ORDER BY Entity.Code asc, Account.Oid asc";

               
                System.Data.DataTable accountTable = commonService.GetDataTableFromSql(sql);

                // A new list replaces the previous results, sized to the number of candidate rows.
                // Usually fewer accounts end up in it, because the per-account tests below drop
                // some.
                AccountListMaster = new List<AccountSummaryDR.AccountToPay>(accountTable.Rows.Count);

                StatusStripText = "Checking accounts";
                int index = 0;
                decimal approvedAmount = 0;

                foreach (System.Data.DataRow row in accountTable.Rows)
                {
                    AccountDR accountDR = new AccountDR(row);
                    index++;
                    // The progress text counts candidate rows, not accounts kept. For example,
                    // "Checking 3 of 40" can appear even if only 10 accounts are finally listed.
                    StatusStripText = "Checking " + index + " of " + accountTable.Rows.Count + " Account " + accountDR.Code;
                    // Lets the status strip repaint and the window stay responsive between the
                    // per-account service calls.
                    Application.DoEvents();

                    // Gets the summary as at the due date. The amount due is the unallocated
                    // amount less any disputed amount, and it is compared with the approved amount
                    // stored on the account.
                    System.Data.DataSet accountSummaryDataSet = accountService.GetAccountSummaryDataSet(accountDR.Oid, this.dateEdit_Due.DateTimeValue);
                    decimal amountDue = AccountSummaryDR.GetTransactionUnallocatedAmountLessDisputedAmount(accountSummaryDataSet);
                    decimal approvedPaymentAmount = accountDR.ApprovedPaymentAmount;
                    bool accountQualifies = false;

                    // Example: an amount due of -500 qualifies, while 0 or +20 does not, whatever
                    // the switches are set to.
                    if (amountDue < 0)
                    {
                        accountQualifies = true;
                    }

                    // Approved keeps only accounts whose approved amount equals the amount due
                    // exactly. Example: due -500 with approved -500 stays listed; due -500 with
                    // approved -300 is dropped.
                    if (switchEdit_Approved.Checked && amountDue != approvedPaymentAmount)
                    {
                        accountQualifies = false;
                        // the account isn't approved yet and it can't pass the approved condition
                    }

                    // Not Approved keeps only the accounts that differ. If both switches are
                    // ticked, every account fails one of the two tests and the list comes back
                    // empty.
                    if (switchEdit_NotApproved.Checked && amountDue == approvedPaymentAmount)
                    {
                        accountQualifies = false;
                    }

                    if (accountQualifies)
                    {
                        // Entity and account type data are loaded only for accounts that qualify,
                        // so accounts that are dropped cost just the summary call.
                        System.Data.DataSet entityDS = commonService.GetEntityDataSet(
                                    false,
                                    accountDR.MainEntity,
                                    false,
                                    false,
                                    false,
                                    false,
                                    false,
                                    false,
                                    false,
                                    false);

                        EntityDR entityDR = new EntityDR(entityDS);

                        System.Data.DataSet accountTypeDS = accountService.GetAccountTypeDataSet(
                            accountDR.AccountType);
                    
                        AccountTypeDR accountTypeDR = new AccountTypeDR(accountTypeDS);

                        // collect accounts to pay
                        AccountSummaryDR.AccountToPay atp 
                            = new AccountSummaryDR.AccountToPay();

                        // The AccountToPay brings together the summary, account, account type and
                        // entity. Later steps read DataSet (its AccountTransactionDue table),
                        // AccountDR, AccountTypeDR and AmountDue from it.
                        atp.SetDetails(accountSummaryDataSet,
                                        accountDR,
                                        accountTypeDR,
                                        entityDR);

                                    

                        AccountListMaster.Add(atp);
                    }

                    // This runs for every candidate row, whether or not it was kept. With Approved
                    // ticked, it adds up the difference for each account that the Approved test
                    // dropped. Example: due -500 with approved -300 adds -200; two such accounts
                    // with -200 and -50 give -250 in the box.
                    if (switchEdit_Approved.Checked && amountDue != approvedPaymentAmount )
                    {
                        // these ones are seemingly approved if they don't match - sum them up for an error message to user
                        approvedAmount += amountDue - approvedPaymentAmount;
                    }

                }

                // With Approved unticked, the loop adds nothing and this box shows 0.
                moneyEdit_ApprovedCheckedButNotApproved.DecimalValue = approvedAmount;
                // Binding the list itself keeps grid row N in step with AccountListMaster[N],
                // which the row-based handlers rely on.
                dataGridViewBase1.DataSource = AccountListMaster;
                
                redisplayTotals();

                // Set only here, after the list, grid and totals are all in place.
                searchIsUpToDate = true;

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            finally
            {
                // The click handler disables the button while it runs; re-enabling it here covers
                // the case where the search fails.
                this.button_SearchAccounts.Enabled = true;
            }
            
            return AccountListMaster.Count;
            

        }
        /// <summary>
        /// Handles the Search button and is also called directly by the approve, unapprove and
        /// account lookup handlers, which pass their own sender. A due date of DateTime.MinValue
        /// means the field is empty, and the search is refused.
        /// </summary>
        private void button_SearchAccounts_Click_1(object sender, EventArgs e)
        {
            int count = 0;

            try
            {
                button_SearchAccounts.Enabled = false;

                if (dateEdit_Due.DateTimeValue == DateTime.MinValue)
                {
                    // Focus moves to the date field only when the Search button itself was
                    // clicked, not when another handler started the search.
                    if (sender == button_SearchAccounts)
                    {
                        dateEdit_Due.Focus();
                    }
                    // Caught just below, so the message appears in the status strip instead of as
                    // a dialog.
                    throw new Exception("A due date must be entered");
                }

                count = searchAccounts();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            finally
            {
                button_SearchAccounts.Enabled = true;
            }

            StatusStripText = "Found " + count + " accounts to pay";
        }

        /// <summary>
        /// Recomputes the three totals over the listed accounts, so changing the filters changes
        /// them. Example: accounts due -500 with approved -500, and due -200 with approved 0, give
        /// Total -700, Approved -500 and Not Approved -200.
        /// </summary>
        private void redisplayTotals()
        {
            decimal total = 0;
            decimal approved = 0;
            decimal notApproved = 0;

            foreach (AccountSummaryDR.AccountToPay accountToPay in this.AccountListMaster)
            {
                total += accountToPay.AmountDue;
                approved += accountToPay.AccountDR.ApprovedPaymentAmount;
                // Not Approved is the sum of the differences between amount due and approved
                // amount, so it is 0 only when those differences add up to zero.
                notApproved += (accountToPay.AmountDue - accountToPay.AccountDR.ApprovedPaymentAmount);
            }

            moneyEdit_Total.DecimalValue = total;
            moneyEdit_Approved.DecimalValue = approved;
            moneyEdit_NotApproved.DecimalValue = notApproved;
        }

        private void button_ManageAccount_Click(object sender, EventArgs e)
        {
            viewTransactions();
        }

        /// <summary>
        /// Runs when the transactions form is accepted. The search is rerun, which sets
        /// searchIsUpToDate again if it succeeds, and then the message handed back by that form
        /// replaces the search's status text.
        /// </summary>
        private void viewTransactionsCompleteCallBack(object objPromptPaymentMessage)
        {
            // The transactions form is modeless, so it can finish after this form has closed; the
            // check stops a disposed form from searching.
            if (IsDisposed) return;
            this.searchAccounts();

            string promptPaymentMessage 
                = HelperObject.ObjectToString(objPromptPaymentMessage);

            StatusStripText = promptPaymentMessage;
        }

        /// <summary>
        /// Opens the transactions form for the current grid row, using that account's summary
        /// dataset, the account and the due date. The row index doubles as the list index because
        /// the grid is bound to AccountListMaster.
        /// </summary>
        private void viewTransactions()
        {
            try
            {
                DataGridViewRow row = dataGridViewBase1.CurrentRow;
                if (row == null)
                {
                    throw new Exception("No Current Row Found");
                }

                int index = row.Index;

                AccountSummaryDR.AccountToPay account
                    = AccountListMaster[index];

                PayableManagePaymentsViewTransactionsForm form
                    = new PayableManagePaymentsViewTransactionsForm();

                form.Init(account.DataSet, account.AccountDR, dateEdit_Due.DateTimeValue);

                // The form is opened modeless inside the same MDI parent, so the user can keep
                // using this form while it is open.
                form.MdiParent = MdiParent;
                form.DefaultsArePermittedOnForm = true;
                form.GetDefaults();
                form.MaximiseHeight = true;
                // When the form is accepted, viewTransactionsCompleteCallBack reruns the search.
                form.AcceptHandler = new Callback(
                    this.viewTransactionsCompleteCallBack);

                // Cleared before Show because transactions may be changed in the child form. Until
                // the search runs again, payment stays blocked.
                searchIsUpToDate = false;

                form.Show();

            }
            catch (Exception ex)
            {
                StatusStripText = (ex.Message);
            }
        }

        /// <summary>
        /// A double click on the grid does the same as the View Transactions and Manage button.
        /// </summary>
        private void dataGridViewBase1_DoubleClick(object sender, EventArgs e)
        {
            viewTransactions();
        }

        /// <summary>
        /// Accept does no work of its own here; payment happens only through the pay buttons.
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
        /// Shows a preview report of whatever is currently in AccountListMaster, that is, the
        /// accounts as listed by the last search.
        /// </summary>
        private void button_PrintPaymentsDue_Click(object sender, EventArgs e)
        {
            try
            {
                AccountPaymentsDueReport report = new AccountPaymentsDueReport();
                report.Init(AccountListMaster);
                report.ShowPreview();
            }
            catch (Exception ex)
            {
                StatusStripText = (ex.Message);
            }
        }

        /// <summary>
        /// Previews the remittance advice for the current row. It uses the due transactions held
        /// from the last search and the due date, not the override payment date.
        /// </summary>
        private void button_PreviewRemittanceAdvice_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow row = dataGridViewBase1.CurrentRow;
                if (row == null)
                {
                    throw new Exception("No Current Row Found");
                }

                int index = row.Index;

                AccountSummaryDR.AccountToPay account
                    = AccountListMaster[index];

                AccountRemittanceReport report = new AccountRemittanceReport();

                report.Init(
                    account.AccountDR.Oid,
                    this.dateEdit_Due.DateTimeValue,
                    account.DataSet.Tables["AccountTransactionDue"],
                    false,
                    "");


                report.ShowPreview();

            }
            catch (Exception ex)
            {
                StatusStripText = (ex.Message);
            }
        }

        /// <summary>
        /// Pays every account in AccountListMaster. The checks in front of the confirmation are:
        /// results up to date, Approved switch ticked, and not more than one row highlighted.
        /// </summary>
        private void button_PayAccounts_Click(object sender, EventArgs e)
        {
            try
            {
                if (!searchIsUpToDate)
                {
                    throw new Exception("You need to choose the Search button to bring the Account to Pay up to date");
                }

                // Requiring Approved means the list holds only accounts whose approved amount
                // equals their amount due. CheckPaymentApproved enforces the same equality again
                // before anything is saved.
                if (!switchEdit_Approved.Checked)
                {
                    throw new Exception("You must tick the Approved button to choose the Approved for Payment accounts");
                }

                DataGridViewSelectedRowCollection selectedRows = dataGridViewBase1.SelectedRows;
                // Several highlighted rows point the user to Pay Highlighted. A single highlighted
                // row, such as the current row, does not block paying the whole list.
                if (selectedRows.Count > 1)
                {
                    throw new Exception("All accounts have been selected to be paid but more than one account is selected");
                }

                string message = "";
                message = message = "You have selected to pay ALL listed accounts.  Please confirm";

                // The warning names the Not Approved total whenever it is non-zero, so the user
                // sees the unapproved amount before confirming.
                if (moneyEdit_NotApproved.DecimalValue != 0)
                {
                    message = "You have selected to pay ALL listed accounts. But there unapproved amounts totalling " +
                        this.moneyEdit_NotApproved.DecimalValue.ToString("n2")
                        + ". Please confirm";
                }

                // The default button is No, so pressing Enter cancels the payment.
                if (MessageBox.Show(
                     message,
                     "WARNING",
                     MessageBoxButtons.YesNo,
                     MessageBoxIcon.Exclamation,
                     MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    System.Data.DataSet cashBookDS;

                    if (AccountListMaster == null)
                    { throw new Exception("No accounts are listed to be paid.  Have you selected the appropriate due date?"); }

                    if (AccountListMaster.Count == 0)
                    { throw new Exception("No accounts are listed to be paid.  Have you selected the appropriate due date?"); }

                    // Validation runs inside CreateCashBookTransaction, and any failure there
                    // throws before anything is saved. The saved header is then read back to get
                    // the oid that posting needs.
                    cashBookDS = CreateCashBookTransaction(AccountListMaster);
                    CashBookStatementTransactionDR cashBookStatementTransactionDR = new CashBookStatementTransactionDR(cashBookDS);

                    // The posting result replaces cashBookDS. Its analysis rows carry the
                    // CreatedAccountTransaction values that the allocation step reads.
                    cashBookDS = PostCashBookTransaction(cashBookStatementTransactionDR.Oid);

                    // from this point on it is a transaction have to do these three steps
                    ArrayList CommunicationsOids = CreateRemittances(AccountListMaster);

                    // clearing everything out
                    ResetApprovalDetails(AccountListMaster);

                    // Each step from remittances onward catches and reports its own errors, so a
                    // failure in one step does not stop the later steps or the form from closing.
                    AllocatePaymentTransactionsBasedOnPostingResult(AccountListMaster, cashBookDS);

                    TransportRemittances(CommunicationsOids);

                    // The close is marked as program-requested before Close is called, so the form
                    // shuts once the payment run is done.
                    FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;

                    this.Close();
                }
            }
            catch (Exception ex)
            {
                StatusStripText = (ex.Message);
            }
        }

        /// <summary>
        /// Clears the approved amount and remittance notes on each account that was paid. Each
        /// account is reloaded from the service before the change is saved, not taken from the copy
        /// held since the search. One try wraps the whole loop, so the first failure leaves the
        /// remaining accounts unchanged and shows a message telling the user not to pay again.
        /// </summary>
        private void ResetApprovalDetails(List<AccountSummaryDR.AccountToPay> accountListToPay)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();

            StatusStripText = "Resetting payable approval details";

            try
            {
                int index = 0;
                foreach (AccountSummaryDR.AccountToPay accountToPay in accountListToPay)
                {

                    index++;

                    StatusStripText = "Resetting approval status " + index + " of " + accountListToPay.Count
                        + " for account " + accountToPay.AccountDR.Code;

                    DataSet dataSet = accountService.GetAccountDataSet(accountToPay.AccountDR.Oid);
                    AccountDR accountDR = new AccountDR(dataSet);
                    accountDR.ApprovedPaymentAmount = 0;
                    accountDR.RemittanceAdviceNotes = "";
                    accountService.SetAccountDataSet(dataSet);
                }
            }
            catch (Exception ex)
            {
                string str = "Reset account payment details failed.  Please contact Support.  This process should not have failed.  Do not re process payments as the cash book transaction has already been created";
                DisplayException(new Exception(str, ex));
            }
        }

        /// <summary>
        /// Creates one remittance advice per paid account and returns the communication oids that
        /// were created. Each account has its own try, so a failure there is logged and shown and
        /// the loop moves on, leaving that account out of the returned list. If setup fails before
        /// the loop, the empty list is returned.
        /// </summary>
        private ArrayList CreateRemittances(List<AccountSummaryDR.AccountToPay> accountListToPay)
        {
            CommonService commonService 
                = ClientApplicationManager.Instance.Factory.GetCommonService();
            PayableService payableService 
                = ClientApplicationManager.Instance.Factory.GetPayableService();

            DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();


            ArrayList CommunicationOids = new ArrayList(accountListToPay.Count);
            try
            {
                CommunicationManagerDR communicationManagerDR
                    = commonService.GetCommunicationManagerDR();

                DataSet communicationTypeDS = commonService.GetCommunicationTypeDataSet(
                    communicationManagerDR.OutboundCommunicationType);

                CommunicationTypeDR communicationTypeDR = new CommunicationTypeDR(communicationTypeDS);

                StatusStripText = "Create remittance advices";
                int index = 0;

                foreach (AccountSummaryDR.AccountToPay accountToPay in accountListToPay)
                {
                    try
                    {
                        index++;
                        // The override payment date, when entered, replaces the due date. This is
                        // the same choice CreateCashBookTransaction makes for the transaction
                        // date.
                        DateTime useDate = this.dateEdit_Due.DateTimeValue;
                        if (this.dateEdit_OverridePaymentDate.DateTimeValue != DateTime.MinValue)
                        {
                            useDate = this.dateEdit_OverridePaymentDate.DateTimeValue;
                        }


                        // The advice is built from the due transactions held since the search, so
                        // it lists the invoices that were due when the search ran.
                        int communicationOid = payableService.MakeRemittanceAdvice(
                            ClientApplicationManager.Instance.StaffOid,
                                                                        accountToPay.AccountDR.Oid,
                                                                        useDate,
                                                                        accountToPay.DataSet.Tables["AccountTransactionDue"]);

                        CommunicationOids.Add(communicationOid);
                    }
                    catch (Exception ex)
                    {
                        string str = "Remittance Advice not created for " + accountToPay.AccountDR.Code
                            + ". Inner message " + ex.Message;
                        LogException(new Exception(str, ex));
                        DisplayException(new Exception(str, ex));
                    }
                    
                }
                return CommunicationOids;
            }
            catch (Exception ex)
            {
                
                string str = "Remittance Advices have not been created. This process should not have failed.  Do not re process payments as the cash book transaction has already been created";
                LogException(new Exception(str, ex));
                DisplayException(new Exception(str, ex));

                return CommunicationOids;
            }
        }

        /// <summary>
        /// Sends the remittances that were created. Email goes from the payable manager's Accounts
        /// Payable address when one is set, and otherwise both sender values are left empty.
        /// Communications that already have a transport time are left alone and not saved.
        /// </summary>
        private void TransportRemittances(ArrayList CommunicationsOids)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            PayableService payableService
                = ClientApplicationManager.Instance.Factory.GetPayableService();

            DatabaseManagerDR databaseManagerDR 
                = commonService.GetDatabaseManagerDR();

            try
            {
                StatusStripText = "Transporting remittance advices";
                string fromEmailAddress = string.Empty;
                string fromEmailDescription = string.Empty;

                PayableManagerDR paymanDR = payableService.GetPayableManagerDR();
                if (!string.IsNullOrEmpty(paymanDR.AccountsPayableFromEmailAddress))
                {
                    fromEmailAddress = paymanDR.AccountsPayableFromEmailAddress;
                    fromEmailDescription = "Accounts Payable";
                }

                foreach (int communicationOid in CommunicationsOids)
                {
                    bool saveIt = false;

                    DataSet communicationDS 
                        = commonService.GetCommunicationDataSet(
                            false,
                            communicationOid);

                    CommunicationDR communicationDR = new CommunicationDR(communicationDS);

                    // DateTime.MinValue in TransportDateTime marks a communication that has not
                    // been sent yet.
                    if (communicationDR.TransportDateTime == DateTime.MinValue)
                    {

                        if (communicationDR.TransportMethod == enumCommunicationTransportMethod.Email)
                        {
                            try
                            {
                                // The time is stamped and saved only after the email goes out. If
                                // the email fails, the message is shown, nothing is saved, and the
                                // communication still reads as not sent.
                                commonService.EmailCommunication(communicationDR.Oid, fromEmailAddress, fromEmailDescription);
                                communicationDR.TransportDateTime = DateTime.Now;
                                saveIt = true;
                            }
                            catch (Exception ex)
                            {
                                string name = "Remittance Advice";
                                if (!string.IsNullOrEmpty(communicationDR.Description))
                                {
                                    name = communicationDR.Description;
                                }
                                DisplayException(
                                    new Exception(             
                                        name + " created but not emailed.",
                                        ex));
                            }
                        }
                        else if (communicationDR.TransportMethod == enumCommunicationTransportMethod.Fax)
                        {
                            // Fax communications are saved without a transport time, so they still
                            // read as not sent afterwards.
                            saveIt = true;
                        }
                        else
                        {
                            // NOT email, must be print, but the code defaults to print so don't bother, just update the transport date time
                            communicationDR.TransportDateTime = DateTime.Now;
                            // Print and any other method are treated as done: stamped with the
                            // current time and saved.
                            saveIt = true;
                        }
                    }

                    if (saveIt)
                    {
                        commonService.SetCommunicationDataSet(communicationDS);
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure here stops the remaining communications. Those not reached keep no
                // transport time.
                string str = "Some Remittance Advices have not been Sent. This process should not have failed.  Do not re process payments as the cash book transaction has already been created";
                LogException(new Exception(str, ex));
                DisplayException(new Exception(str, ex));
            }
        }

        /// <summary>
        /// Allocates each payment created by posting against that account's due invoices. It reads
        /// the posted analysis rows, matches each row to an AccountToPay by account oid, passes the
        /// oids of every row in that account's AccountTransactionDue table, and then recalculates
        /// the account's month totals. Each analysis row has its own try, so one failure does not
        /// stop the others.
        /// </summary>
        private void AllocatePaymentTransactionsBasedOnPostingResult(
            List<AccountSummaryDR.AccountToPay> accountListToPay,
            DataSet cashBookStatementTransactionDS)
        {
            CashBookService cashBookService 
                = ClientApplicationManager.Instance.Factory.GetCashBookService();
            AccountService accountService 
                = ClientApplicationManager.Instance.Factory.GetAccountService();

            int index = 0;

            DataTable analysisTable = cashBookStatementTransactionDS.Tables["CashBookStatementTransactionAnalysis"];

            foreach (DataRow analysisRow in analysisTable.Rows)
            {
                try
                {
                    int cbStatementTransasactionOid
                        = HelperObject.ObjectToInt(analysisRow["CreatedAccountTransaction"]);

                    // Analysis rows whose CreatedAccountTransaction is 0 are skipped.
                    if (cbStatementTransasactionOid != 0)
                    {
                        CashBookStatementTransactionAnalysisDR cbStatementTransasactionAnalysisDR = new CashBookStatementTransactionAnalysisDR(analysisRow);

                        int accountOid = cbStatementTransasactionAnalysisDR.Account;

                        // find the account in the list
                        foreach (AccountSummaryDR.AccountToPay accountToPay in accountListToPay)
                        {
                            if (accountToPay.AccountDR.Oid == accountOid)
                            {
                                // The counter moves only for matched rows, while the total shown
                                // is the full analysis row count, so progress can read "2 of 3"
                                // when a row was skipped.
                                index++;

                                StatusStripText = "Allocating transaction " + index + " of " + analysisTable.Rows.Count
                                    + " for account " + accountToPay.AccountDR.Code;

                                ArrayList invoiceIds = new ArrayList();

                                foreach (DataRow row in accountToPay.DataSet.Tables["AccountTransactionDue"].Rows)
                                {

                                    AccountTransactionDR accountTransactionDR = new AccountTransactionDR(row);
                                    invoiceIds.Add(accountTransactionDR.Oid);
                                }


                                // The invoice list comes from the summary loaded at search time,
                                // not from a fresh read.
                                int result = accountService.AllocateTransactions(cbStatementTransasactionOid, invoiceIds, true, false, true);


                                accountService.CalculateAndSaveAccountMonthTotals(accountOid);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string str = "Allocate transaction failed.  Please contact Support.  This process should not have failed.  Do not re process payments as the cash book transaction has already been created and so have the remittance advices";
                    DisplayException(new Exception(str, ex));
                }
            }
            
        }

        /// <summary>
        /// Checks the dates, the bank account and the account setup, then builds and saves one cash
        /// book statement transaction with one analysis line per account whose amount due is not
        /// zero. It returns the saved dataset. Every check that can throw runs before the save, so
        /// a rejected run writes nothing.
        /// </summary>
        private DataSet CreateCashBookTransaction(List<AccountSummaryDR.AccountToPay> accountListToPay)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();

            int cashBookId = payableManagerDR.CashBookBankAccount;

            if (this.dateEdit_Due.DateTimeValue == DateTime.MinValue)
            { throw new Exception("A Due Date date must be entered"); }

            // The transaction date is the due date unless an override payment date has been
            // entered.
            DateTime eftDate = dateEdit_Due.DateTimeValue;

            if (this.dateEdit_OverridePaymentDate.DateTimeValue != DateTime.MinValue)
            {

                // The override must fall within 30 days either side of the due date, with both
                // ends allowed. Example: due date today+10 allows any override from today-20 to
                // today+40.
                if (dateEdit_OverridePaymentDate.DateTimeValue < (dateEdit_Due.DateTimeValue.AddDays(-30)))
                { throw new Exception("Override Payment Date can be a maximum of 30 days behind Due Date"); }

                if (dateEdit_OverridePaymentDate.DateTimeValue >
                     (dateEdit_Due.DateTimeValue.AddDays(30)))
                { throw new Exception("Override Payment Date can be a maximum of 30 days ahead of Due Date"); }


                eftDate = dateEdit_OverridePaymentDate.DateTimeValue;

            }

            if (eftDate == DateTime.MinValue)
            { throw new Exception("A transaction date must be entered"); }


            if (cashBookId == 0)
            { throw new Exception("The Payable Manager bank account to pay these transactions has not been set up."); }

            // This second limit is measured from today. Example: due today+10 with override
            // today+35 passes the due-date window but is rejected here.
            if ((eftDate > System.DateTime.Today.AddDays(30)))
            {
                throw new Exception("Transaction date can be a maximum of 30 days in advance of today");
            }
            // Do all approval checks
            StatusStripText = "Checking all accounts have been approved";
            // Throws one message listing every account whose approved amount differs from its
            // amount due.
            this.CheckPaymentApproved(accountListToPay);

            // Check accounts have direct credit details etc.
            StatusStripText = "Checking all accounts have direct credit accounts";
            // Throws one message listing every missing bank account, bank reference, cash payment
            // transaction type or tax code.
            CheckAccountSummariesAreValidForDirectCreditProcessing(accountListToPay);
                       
            // Create Cash book 
            CommunicationManagerDR communicationManagerDR = commonService.GetCommunicationManagerDR();
            // The outbound communication type is used by CreateRemittances after posting. Checking
            // it now stops the run before the cash book is touched.
            if (communicationManagerDR.OutboundCommunicationType == 0)
            { throw new Exception("The outbound communication type has not been set up on the communication manager.  Please correct before paying these accounts"); }

            StatusStripText = "Creating cash book payment transaction";

            // The dataset holds two tables with the database columns plus the extra non-database
            // columns: the statement transaction header and its analysis lines.
            DataSet accountTransactionForPayableInvoicesDS = new DataSet();

            DataTable cashBookStatementTransactionT = new DataTable();
            cashBookStatementTransactionT.TableName = "CashBookStatementTransaction";
            VeldazoDR.AddColumnsToTable(
                cashBookStatementTransactionT,
                CashBookStatementTransactionDR.DBColumnDefinitions);
            CashBookStatementTransactionDR.AddNonDBColumnsToTable(cashBookStatementTransactionT);

            accountTransactionForPayableInvoicesDS.Tables.Add(cashBookStatementTransactionT); // account transactions from the created payable invoices

            DataRow cashBookStatementTransactionRow = cashBookStatementTransactionT.NewRow();
            // The single header row stands for the whole payment run; each paid account is one
            // analysis line beneath it.
            cashBookStatementTransactionT.Rows.Add(cashBookStatementTransactionRow);    // only one statement transaction for the whole run.
            CashBookStatementTransactionDR cashBookStatementTransactionDR = new CashBookStatementTransactionDR(cashBookStatementTransactionRow);


            DataTable cashBookStatementTransactionAnalysisT = new DataTable();
            cashBookStatementTransactionAnalysisT.TableName = "CashBookStatementTransactionAnalysis";
            VeldazoDR.AddColumnsToTable(
                cashBookStatementTransactionAnalysisT,
                CashBookStatementTransactionAnalysisDR.DBColumnDefinitions);

            CashBookStatementTransactionAnalysisDR.AddNonDBColumnsToTable(cashBookStatementTransactionAnalysisT);

            accountTransactionForPayableInvoicesDS.Tables.Add(cashBookStatementTransactionAnalysisT); // account transaction analyses from the created payable invoices

            cashBookStatementTransactionDR.CashBookBankAccount = cashBookId;
            cashBookStatementTransactionDR.TransactionDate = eftDate;
            cashBookStatementTransactionDR.Code = "Payables"; // generate code
            cashBookStatementTransactionDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
            cashBookStatementTransactionDR.EnteredDateTime = DateTime.Now;
            cashBookStatementTransactionDR.Particulars = "Payables";
            cashBookStatementTransactionDR.Reference = "Payables"; // generate reference
            // Starts at zero and grows by each AmountDue that is added as a line, so the header
            // equals the sum of its lines.
            cashBookStatementTransactionDR.Amount = 0; //will grow to the sum of the accounts added as lines


            // These caches hold only the last type and tax loaded. Consecutive accounts that share
            // a cash payment transaction type, or a tax code, skip the reload.
            AccountTransactionTypeDR cacheAccountTransactionTypeDR = null;
            TaxDR cacheTaxDR = null;

            // now go through the accounts to pay
            foreach (AccountSummaryDR.AccountToPay accountToPay in accountListToPay)
            {
                StatusStripText = "Creating cash book payment transaction - Processing Account " + accountToPay.AccountDR.Code;

                // Accounts with a zero amount due get no line and add nothing to the header
                // amount.
                if (accountToPay.AmountDue != 0)
                {

                    // add a line to the cash book transaction statement
                    DataRow cbStatementTransactionAnalysisRow = cashBookStatementTransactionAnalysisT.NewRow();
                    cashBookStatementTransactionAnalysisT.Rows.Add(cbStatementTransactionAnalysisRow);
                    CashBookStatementTransactionAnalysisDR cbStatementTransactionAnalysisDR = new CashBookStatementTransactionAnalysisDR(cbStatementTransactionAnalysisRow);

                    cbStatementTransactionAnalysisDR.Account = accountToPay.AccountDR.Oid;
                    cbStatementTransactionAnalysisDR.Amount = accountToPay.AmountDue;
                    // The line takes its transaction type from the account type's default cash
                    // payment type, and its bank details and branch, company and department from
                    // the account.
                    cbStatementTransactionAnalysisDR.AccountTransactionType = accountToPay.AccountTypeDR.DefaultCashPaymentAccountTransactionType;
                    cbStatementTransactionAnalysisDR.BankAccount = accountToPay.AccountDR.DirectCreditBankAccount;
                    cbStatementTransactionAnalysisDR.BankReference = accountToPay.AccountDR.DirectCreditBankReference;
                    cbStatementTransactionAnalysisDR.Branch = accountToPay.AccountDR.Branch;
                    cbStatementTransactionAnalysisDR.Company = accountToPay.AccountDR.Company;
                    cbStatementTransactionAnalysisDR.Department = accountToPay.AccountDR.Department;
                    cbStatementTransactionAnalysisDR.Description = "";
                    cbStatementTransactionAnalysisDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
                    cbStatementTransactionAnalysisDR.EnteredDateTime = DateTime.Now;
                    cbStatementTransactionAnalysisDR.Reference = "";

                    if (cacheAccountTransactionTypeDR == null || 
                        accountToPay.AccountTypeDR.DefaultCashPaymentAccountTransactionType != cacheAccountTransactionTypeDR.Oid)
                    {
                        DataSet atDS = accountService.GetAccountTransactionTypeDataSet(
                            accountToPay.AccountTypeDR.DefaultCashPaymentAccountTransactionType);

                        cacheAccountTransactionTypeDR = new AccountTransactionTypeDR(atDS);
                    }

                    if (cacheTaxDR == null ||
                        cacheAccountTransactionTypeDR.Tax != cacheTaxDR.Oid)
                    {
                        DataSet taxDS = commonService.GetTaxDataSet(false, cacheAccountTransactionTypeDR.Tax);
                        cacheTaxDR = new TaxDR(taxDS);
                    }

                    decimal tax;
                    decimal tax1;
                    decimal tax2;
                    decimal tax3;
                    // Tax is worked out from the line amount using the tax code on the cash
                    // payment transaction type. The three component amounts are stored on the
                    // line.
                    cacheTaxDR.CalculateNetTax(accountToPay.AmountDue,
                        out tax,
                        out tax1,
                        out tax2,
                        out tax3);

                    cbStatementTransactionAnalysisDR.Tax = cacheTaxDR.Oid;
                    cbStatementTransactionAnalysisDR.TaxAmount1 = tax1;
                    cbStatementTransactionAnalysisDR.TaxAmount2 = tax2;
                    cbStatementTransactionAnalysisDR.TaxAmount3 = tax3;

                    cbStatementTransactionAnalysisDR.TransactionDate = eftDate;

                    cashBookStatementTransactionDR.Amount += accountToPay.AmountDue;

                }
            }
            
            StatusStripText = "Creating cash book payment transaction - Posting transaction";
            // Saving and posting are separate steps. The caller reads the saved header's oid from
            // this result and passes it to PostCashBookTransaction.
            DataSet ds = cashBookService.SetCashBookStatementTransactionDataSet(accountTransactionForPayableInvoicesDS);
            return ds;
        }

        /// <summary>
        /// Posts the saved statement transaction to the sub-systems. The returned dataset's
        /// CashBookStatementTransactionAnalysis table is what
        /// AllocatePaymentTransactionsBasedOnPostingResult reads.
        /// </summary>
        private DataSet PostCashBookTransaction(int cashBookStatementTransactionOid)
        {
            CashBookService cashBookService 
                = ClientApplicationManager.Instance.Factory.GetCashBookService();
            
            StatusStripText = "Updating Cash Book.  Posting transaction... Please wait";
            DataSet resultDS = cashBookService.PostCashBookStatementTransactionToSubSystems(cashBookStatementTransactionOid);
            return resultDS;
        }

        /// <summary>
        /// Gathers every direct credit problem across all the accounts before throwing, so the user
        /// sees the whole list at once, one line per problem.
        /// </summary>
        private void CheckAccountSummariesAreValidForDirectCreditProcessing(List<AccountSummaryDR.AccountToPay> AccountListToPay)
        {
            CommonService commonService 
                = ClientApplicationManager.Instance.Factory.GetCommonService();
            AccountService accountService 
                = ClientApplicationManager.Instance.Factory.GetAccountService();
            
            string errors = "";

            AccountTransactionTypeDR transtype = null;

            foreach (AccountSummaryDR.AccountToPay accountToPay in AccountListToPay)
            {
                AccountDR accountDR = accountToPay.AccountDR;

                if (accountDR.DirectCreditBankAccount == 0)
                {
                    errors = HelperString.AddLine(errors,
                        "Account " + accountDR.Code + " Direct Credit bank account not set up");
                }

                // A null or empty bank reference counts as missing.
                if (accountDR.DirectCreditBankReference == null || accountDR.DirectCreditBankReference.Length == 0)
                {
                    errors = HelperString.AddLine(errors,
                            "Account " + accountDR.Code + " Direct Credit bank account Reference details not set up");
                }

                if (accountToPay.AccountTypeDR.DefaultCashPaymentAccountTransactionType == 0)
                {
                    errors = HelperString.AddLine(errors,
                            "Account " + accountDR.Code + " Cash Payment Account Transaction Type not set up");
                }
                else
                {
                    // The transaction type is loaded, and its tax checked, only when it differs
                    // from the previous account's type. Example: three accounts in a row sharing a
                    // type with no tax code give one tax error, not three.
                    if (transtype == null || transtype.Oid != accountToPay.AccountTypeDR.DefaultCashPaymentAccountTransactionType)
                    {
                        DataSet ds = accountService.GetAccountTransactionTypeDataSet(accountToPay.AccountTypeDR.DefaultCashPaymentAccountTransactionType);
                        transtype = new AccountTransactionTypeDR(ds);
                        if (transtype.Tax == 0)
                        {
                            errors = HelperString.AddLine(errors,
                            "Account " + accountDR.Code + " Tax Code on the Cash Payment Account Transaction Type not set up");
                        }
                    }
                    
                }
            }

            if (errors.Length > 0)
            {
                throw new Exception(errors);
            }
        }

        /// <summary>
        /// Throws when any account's stored approved amount does not exactly equal the amount due
        /// being paid. Example: approved -450 against due -500 adds the line "Approved amount
        /// -450.00 To Pay Amount -500.00".
        /// </summary>
        private void CheckPaymentApproved(List<AccountSummaryDR.AccountToPay> AccountListToPay)
        {
            //need to check that the to pay and not paid amounts are correct
            string errors = "";
            foreach (AccountSummaryDR.AccountToPay accountToPay in AccountListToPay)
            {
                AccountDR accountDR = accountToPay.AccountDR;
                decimal transaction = accountToPay.AmountDue;
                if (accountDR.ApprovedPaymentAmount != transaction)
                {
                    errors = HelperString.AddLine(errors,
                        "Account " + accountDR.Code + " Approved amount "
                       + accountDR.ApprovedPaymentAmount.ToString("n2")
                       + " To Pay Amount " + accountToPay.AmountDue.ToString("n2"));
                }
            }

            if (errors.Length > 0)
            {
                throw new Exception(errors);
            }


        }

        /// <summary>
        /// Leaving the due date field always marks the results as stale, even if the date was not
        /// changed.
        /// </summary>
        private void dateEdit_Due_Leave(object sender, EventArgs e)
        {
            try
            {
                searchIsUpToDate = false;
                DateTime dueDate = this.dateEdit_Due.DateTimeValue;

                // A due date more than 10 days after today asks for confirmation. Answering No
                // resets the date to today.
                if (dueDate > System.DateTime.Today.AddDays(10))
                {
                    
                    if (MessageBox.Show(
                        "Due date should normally be a maximum of 10 days in advance of today, to ensure you pay only the amount due by the next Payable run. Do you still want to keep the due date entered?",
                        "Warning",
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Exclamation,
                        System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        this.dateEdit_Due.DateTimeValue = System.DateTime.Today;
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        /// <summary>
        /// Opens the payable account editor for the current grid row's account, modeless inside the
        /// same MDI parent. The results stay marked as current until the editor is accepted.
        /// </summary>
        private void button_EditPayableAccount_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow row = dataGridViewBase1.CurrentRow;
                if (row == null)
                {
                    throw new Exception("No Current Row Found");
                }

                int index = row.Index;

                AccountSummaryDR.AccountToPay accountToPay
                    = AccountListMaster[index];

                PayableAccountEdit edit = new PayableAccountEdit();

                PayableService payableService 
                    = ClientApplicationManager.Instance.Factory.GetPayableService();

                DataSet ds = payableService.GetPayableAccountDataSet(true, accountToPay.AccountDR.Oid);

                edit.DataSet = ds;
                edit.MdiParent = MdiParent;




                edit.MaximiseHeight = true;
                edit.AcceptHandler = new Callback(
                    EditPayableAccountCompleteCallback);

                edit.Show();
            }
            catch (Exception ex)
            {
                StatusStripText= (ex.Message);
            }
        }

        /// <summary>
        /// Runs when the account editor is accepted. It marks the results stale and moves focus to
        /// Search, but does not search again itself.
        /// </summary>
        private void EditPayableAccountCompleteCallback(object callbackObject)
        {
            searchIsUpToDate = false;
            this.button_SearchAccounts.Focus();
            MessageBox.Show(
                "If you changed any transactions, allocations or disputed amounts you must reload by choosing the search button",
                "Careful!",
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Sets every listed account's approved amount to its current amount due, reloading each
        /// account before saving, and then searches again. The button is visible only when the
        /// advertising system is active.
        /// </summary>
        private void button_ApproveAll_Click(object sender, EventArgs e)
        {
            try
            {

                if (AccountListMaster == null)
                { throw new Exception("No accounts are listed to be paid.  Have you selected the appropriate due date?"); }

                if (AccountListMaster.Count == 0)
                { throw new Exception("No accounts are listed to be paid.  Have you selected the appropriate due date?"); }


                if (MessageBox.Show(
                     "You have selected to approve all the account amounts listed.  Please confirm",
                     "WARNING",
                     MessageBoxButtons.YesNo,
                     MessageBoxIcon.Exclamation,
                     MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    int index = 0;
                    AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                    foreach (AccountSummaryDR.AccountToPay accountToPay in AccountListMaster)
                    {
                        index++;
                        StatusStripText = "Setting account status to approved " + index + " of " + AccountListMaster.Count
                             + " for account " + accountToPay.AccountDR.Code;

                        DataSet ds = accountService.GetAccountDataSet(accountToPay.AccountDR.Oid);
                        AccountDR accountDR = new AccountDR(ds);
                        accountDR.ApprovedPaymentAmount = accountToPay.AmountDue;
                        accountService.SetAccountDataSet(ds);
                    }

                    // The search is called with this button as sender, so the due-date focus step
                    // in the search handler does not fire.
                    button_SearchAccounts_Click_1(sender, e);

                   
                }
            }
            catch (Exception ex)
            {
                StatusStripText = (ex.Message);
            }
        }

        /// <summary>
        /// Clears the approved amount for the current row only, not every highlighted row, and then
        /// searches again so the grid and totals reflect the change.
        /// </summary>
        private void button_UnapproveHighlighted_Click(object sender, EventArgs e)
        {
            try
            {
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();

                if (AccountListMaster == null)
                { throw new Exception("No accounts are listed to be paid.  Have you selected the appropriate due date?"); }

                if (AccountListMaster.Count == 0)
                { throw new Exception("No accounts are listed to be paid.  Have you selected the appropriate due date?"); }

                DataGridViewRow row = dataGridViewBase1.CurrentRow;
                if (row == null)
                {
                    throw new Exception("No Current Row Found");
                }

                int index = row.Index;

                AccountSummaryDR.AccountToPay accountToPay
                    = AccountListMaster[index];

                DataSet ds = accountService.GetAccountDataSet(accountToPay.AccountDR.Oid);
                AccountDR accountDR = new AccountDR(ds);
                accountDR.ApprovedPaymentAmount =0;
                accountService.SetAccountDataSet(ds);


                button_SearchAccounts_Click_1(sender, e);

            }
            catch (Exception ex)
            {
                StatusStripText = (ex.Message);
            }

        }

        /// <summary>
        /// When an account has been picked in the lookup and focus leaves it, the search runs at
        /// once and focus moves to the grid. Nothing happens while InHandleBrowse is true, or when
        /// the lookup is empty (IntValue 0).
        /// </summary>
        private void payableAccountLookUp1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!payableAccountLookUp1.InHandleBrowse)
                {
                    if (payableAccountLookUp1.IntValue  != 0)
                    {
                        button_SearchAccounts_Click_1(sender, e);
                        this.dataGridViewBase1.Focus();
                    }
                    
                }
            }
            catch (Exception ex)
            {
                StatusStripText = (ex.Message);
            }
        }

        /// <summary>
        /// Pays only the highlighted rows, taking each AccountToPay straight from the row's bound
        /// item. Unlike Pay LISTED it does not require the Approved switch, but
        /// CheckPaymentApproved still rejects any highlighted account whose approved amount differs
        /// from its amount due.
        /// </summary>
        private void button_PayHighlighedAccounts_Click(object sender, EventArgs e)
        {
            try
            {
              
                if (!searchIsUpToDate)
                {
                    throw new Exception("You need to choose the Search button to bring the Account to Pay up to date");
                }

                // take note of the highlighted accounts
                List<AccountSummaryDR.AccountToPay> accountListToPay = new List<AccountSummaryDR.AccountToPay>();
                DataGridViewSelectedRowCollection selectedRows = dataGridViewBase1.SelectedRows;
                // compile the list
                foreach (DataGridViewRow item in selectedRows)
                {
                    AccountSummaryDR.AccountToPay accountToPay = item.DataBoundItem as AccountSummaryDR.AccountToPay;
                    if (accountToPay != null)
                    {
                        accountListToPay.Add(accountToPay);
                    }
                }

                // The confirmation comes before the empty-list check, so with no rows highlighted
                // the user confirms first and then gets the error.
                if (MessageBox.Show(
                 "You have selected to pay ONLY the highlighted accounts listed.  Please confirm",
                 "WARNING",
                 MessageBoxButtons.YesNo,
                 MessageBoxIcon.Exclamation,
                 MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    System.Data.DataSet cashBookDS;

                    if (accountListToPay == null)
                    { throw new Exception("No accounts are listed to be paid.  Have you selected the appropriate due date?"); }

                    if (accountListToPay.Count == 0)
                    { throw new Exception("No accounts are listed to be paid.  Have you selected the appropriate due date?"); }

                    cashBookDS = CreateCashBookTransaction(accountListToPay);
                    CashBookStatementTransactionDR cashBookStatementTransactionDR = new CashBookStatementTransactionDR(cashBookDS);

                    cashBookDS = PostCashBookTransaction(cashBookStatementTransactionDR.Oid);

                    // from this point on it is a transaction have to do these three steps
                    ArrayList CommunicationsOids = CreateRemittances(accountListToPay);

                    // clearing everything out
                    ResetApprovalDetails(accountListToPay);

                    // The same post-posting steps as Pay LISTED follow, limited to the highlighted
                    // accounts.
                    AllocatePaymentTransactionsBasedOnPostingResult(accountListToPay, cashBookDS);

                    TransportRemittances(CommunicationsOids);

                    FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;

                    this.Close();
                }
            }
            catch (Exception ex)
            {
                StatusStripText = (ex.Message);
            }
        }

        #region formatting

        /// <summary>
        /// Colours each row by approval state: White when the approved amount equals the amount
        /// due, LightGray when some other non-zero amount is approved, and Linen when nothing is
        /// approved. Example: due -500 gives White for approved -500, LightGray for -300 and Linen
        /// for 0. It runs for every cell, so each row's colour is set once per cell.
        /// </summary>
        private void dataGridViewBase1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                Int32 colIndex = e.ColumnIndex;
                Int32 rowIndex = e.RowIndex;
                // Negative indexes are header cells, which have no bound account.
                if (rowIndex >= 0 && colIndex >= 0)
                {

                    DataGridViewRow row = dataGridViewBase1.Rows[rowIndex];
                    AccountSummaryDR.AccountToPay accountToPay = row.DataBoundItem as AccountSummaryDR.AccountToPay;

                    Color rowBackColour = Color.White;

                    if (accountToPay.AmountDue == accountToPay.AccountDR.ApprovedPaymentAmount)
                    {
                        rowBackColour = Color.White;
                    }
                    else if (accountToPay.AccountDR.ApprovedPaymentAmount != 0)
                    {
                        rowBackColour = Color.LightGray;
                    }
                    else
                    {
                        rowBackColour = Color.Linen;
                    }
                    row.DefaultCellStyle.BackColor = rowBackColour;

                }
            }
            catch (Exception ex)
            {
                StatusStripText = (ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Changing Approved changes which accounts qualify, so payment stays blocked until the
        /// search runs again.
        /// </summary>
        private void switchEdit_Approved_CheckedChanged(object sender, EventArgs e)
        {
            this.searchIsUpToDate = false;
        }

        /// <summary>
        /// The same applies to Not Approved, which controls the opposite approval test.
        /// </summary>
        private void switchEdit_NotApproved_CheckedChanged(object sender, EventArgs e)
        {
            this.searchIsUpToDate = false;
        }

    }
}
