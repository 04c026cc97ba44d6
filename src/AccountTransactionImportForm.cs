/*
 * Lets an administrator load a CSV of account codes and amounts and post one account transaction
 * per row, using the date, transaction type and general ledger account chosen on the form.
 * HandleAccept checks the form inputs and the system month-end date, then loads the file into a
 * DataTable. It passes that table to CheckTableIsValid, which collects row errors, and calls
 * PostTransactions only when no errors are found. The running and alreadyPosted flags are shared
 * by accept and cancel: they refuse a second accept while one is in progress, refuse cancel during
 * a run, and allow only one batch per form instance. Progress and error messages go to the list
 * box and the status strip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
namespace Veldazo
{
    public class AccountTransactionImportForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set by the caller before accepting; selects the receivable month-end date and adds a
        /// receivable-account check on each row.
        /// </summary>
        public bool IsReceivableAccount; // else it is a payable account
        /// <summary>
        /// Set by the caller; when both flags are true the payable month-end date replaces the
        /// receivable one and each row is checked against both account kinds. When neither is set,
        /// accept fails because no month-end date is found.
        /// </summary>
        public bool IsPayableAccount; // else it is a receivable account

        private DateEdit dateEdit1;
        private Label label1;
        private Label label2;
        private AccountTransactionTypeLookup accountTransactionTypeLookup1;
        private Label label3;
        private PathFilenameEdit pathFilenameEdit1;
        private Label label_Help;
        private BaseListBox baseListBox1;
        private Label label4;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
        /// <summary>
        /// Set during HandleAccept once the re-entry checks pass, and cleared on success or by the
        /// catch; HandleCancel refuses to close while it is true.
        /// </summary>
        private bool running = false;
        /// <summary>
        /// Once true, further accepts are refused, so the form must be closed and reopened to post
        /// another batch. PostTransactions sets it as soon as the first row is created, so a batch
        /// that stops partway also blocks a repeat.
        /// </summary>
        private bool alreadyPosted = false;

        public AccountTransactionImportForm()
        {
            InitializeComponent();

            // The admin check runs in the constructor, so creating the form as a non-administrator
            // throws before it can be shown; outside design mode only.
            if (!this.DesignMode && !ClientApplicationManager.Instance.IsUserAdmin)
                throw new Exception("Only administrators are permitted to import account transactions");
        }

        private void AccountTransactionImportForm_Load(object sender, EventArgs e)
        {
            // The help text is built here, replacing the designer placeholder with the names of
            // the required CSV columns.
            MoveCancelAndAcceptButton();
            this.label_Help.Text = "The Import file must be a csv file";
            this.label_Help.Text += "\r\nThe following columns must be in the file";
            this.label_Help.Text += "\r\n  'Code' -  The account code to post";
            this.label_Help.Text += "\r\n  'Amount' -  The amount to post";
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.accountTransactionTypeLookup1 = new Veldazo.AccountTransactionTypeLookup();
            this.label3 = new System.Windows.Forms.Label();
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
            this.label_Help = new System.Windows.Forms.Label();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(738, 410);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(638, 410);
            this.button_Accept.Text = "Load and Post (F10)";
            // 
            // dateEdit1
            // 
            this.dateEdit1.Location = new System.Drawing.Point(12, 23);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(110, 20);
            this.dateEdit1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Transaction Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(385, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Account Transaction Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // accountTransactionTypeLookup1
            // 
            this.accountTransactionTypeLookup1.IntValue = 0;
            this.accountTransactionTypeLookup1.Location = new System.Drawing.Point(12, 63);
            this.accountTransactionTypeLookup1.Name = "accountTransactionTypeLookup1";
            this.accountTransactionTypeLookup1.ReadOnly = false;
            this.accountTransactionTypeLookup1.Size = new System.Drawing.Size(385, 20);
            this.accountTransactionTypeLookup1.TabIndex = 3;
            this.accountTransactionTypeLookup1.Value = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(385, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Import File (csv)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(12, 143);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(385, 20);
            this.pathFilenameEdit1.TabIndex = 7;
            this.pathFilenameEdit1.Value = "";
            // 
            // label_Help
            // 
            this.label_Help.Location = new System.Drawing.Point(453, 60);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(385, 103);
            this.label_Help.TabIndex = 9;
            this.label_Help.Text = "Help notes set up on the load event";
            this.label_Help.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(12, 182);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(826, 225);
            this.baseListBox1.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(385, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "General Ledger Account";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp1
            // 
            this.generalLedgerAccountLookUp1.IntValue = 0;
            this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(12, 103);
            this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
            this.generalLedgerAccountLookUp1.ReadOnly = false;
            this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(385, 20);
            this.generalLedgerAccountLookUp1.TabIndex = 5;
            this.generalLedgerAccountLookUp1.Value = 0;
            // 
            // AccountTransactionImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 444);
            this.Controls.Add(this.generalLedgerAccountLookUp1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.accountTransactionTypeLookup1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "AccountTransactionImportForm";
            this.Text = "Account Transaction Import";
            this.Load += new System.EventHandler(this.AccountTransactionImportForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.accountTransactionTypeLookup1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            this.Controls.SetChildIndex(this.label_Help, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Checks run in order: date, month-end, transaction type, ledger account, then file. On
        /// the first failure the offending control gets focus and the method throws. The single
        /// catch shows the message and clears running. The method always returns false, even after
        /// a successful post.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                if (this.running)
                    throw new Exception("Already processing transaction");

                if (this.alreadyPosted)
                    throw new Exception("Already posted.  You must exit before posting a second batch of transactions");

                // Any exception from here on, including a validation failure, is caught below, and
                // the catch clears this flag again.
                this.running = true;

                if (this.dateEdit1.DateTimeValue == DateTime.MinValue)
                {                    
                    this.dateEdit1.Focus();
                    throw new Exception("A valid Date must be entered");                    
                }

                // Stays DateTime.MinValue unless an account-kind flag is set and its manager
                // supplies a month-end date.
                DateTime endOfMonth = DateTime.MinValue;

                if ( this.IsReceivableAccount ) 
                {
                    ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    ReceivableManagerDR recMgr = rs.GetReceivableManagerDR();
                    endOfMonth = recMgr.MonthEndingDate;
                }

                if ( this.IsPayableAccount ) 
                {
                    PayableService ps = ClientApplicationManager.Instance.Factory.GetPayableService();
                    PayableManagerDR payMgr = ps.GetPayableManagerDR();
                    endOfMonth = payMgr.MonthEndingDate;
                }

                if ( endOfMonth == DateTime.MinValue )
                    throw new Exception("The system end of month date has not been set");
                
                // Dates before the month-begin date derived from the system month-end are
                // rejected; no upper limit is applied here.
                if ( this.dateEdit1.DateTimeValue < HelperDate.GetMonthBeginDate(endOfMonth) )
                {
                    this.dateEdit1.Focus();
                    throw new Exception("The date entered must be in the current month end of " + endOfMonth.ToString("dd-MMM-yy"));
                }

                if ( this.accountTransactionTypeLookup1.IntValue == 0)
                {
                    this.accountTransactionTypeLookup1.Focus();
                    throw new Exception("A valid Account Transaction Type must be entered");
                }

                if ( this.generalLedgerAccountLookUp1.IntValue == 0)
                {
                    this.generalLedgerAccountLookUp1.Focus();
                    throw new Exception("A General Ledger Account must be entered");
                }

                string pathFilename = this.pathFilenameEdit1.Text;

                if (String.IsNullOrEmpty(pathFilename))
                {
                    this.pathFilenameEdit1.Focus();
                    throw new Exception("A valid import path and filename must be entered");
                }

                // FileInfo only parses the name here; the extension is upper-cased before
                // comparing, so 'data.Csv' passes and 'data.txt' is refused.
                FileInfo fi = new FileInfo(pathFilename);
                if (String.IsNullOrEmpty(fi.Extension))
                {
                    this.pathFilenameEdit1.Focus();
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }
                if (fi.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only Comma separated value files (.csv) are supported");                    
                }

                DataTable table = null;

                table = HelperImport.LoadTableFromCSV(pathFilename, "table");

                // A missing column throws straight to the catch below. Row problems come back as
                // error lines instead, so every bad row is shown together in the error dialog
                // before anything is posted.
                DataSet ds = this.CheckTableIsValid(table);

                if (LLErrorDR.DataSetContainsErrors(ds))
                {
                    LLErrorDisplayDialog ld = new LLErrorDisplayDialog();
                    ld.Init(ds);
                    ld.ShowDialog();
                    throw new Exception("Errors found.  Processing aborted");
                }

                PostTransactions(table);

                this.baseListBox1.DisplayProgressInListBox("POSTING COMPLETE");

                this.running = false;
                this.alreadyPosted = true;                
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
                this.baseListBox1.DisplayProgressInListBox( ex.Message );
                this.running = false;
            }
            return false;
        }

        /// <summary>
        /// Loads the transaction type and its tax record once. Then, for each row, it looks up the
        /// account by code, splits the amount with TaxDR.CalculateNetTax and creates one
        /// transaction, passing the form date for both date parameters. It relies on
        /// CheckTableIsValid having already accepted every account code.
        /// </summary>
        private void PostTransactions( DataTable table ) 
        {
            AccountService aset = ClientApplicationManager.Instance.Factory.GetAccountService();
            CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();

            DataSet ds = aset.GetAccountTransactionTypeDataSet(this.accountTransactionTypeLookup1.IntValue);
            AccountTransactionTypeDR accountTransactionTypeDR = new AccountTransactionTypeDR(ds);            

            DataSet uds = cs.GetUserDataSet(false, ClientApplicationManager.Instance.UserOid);
            UserDR userDR = new UserDR(uds);

            DataSet tds = cs.GetTaxDataSet(false, accountTransactionTypeDR.Tax);
            TaxDR taxDR = new TaxDR(tds);

            foreach (DataRow dr in table.Rows)
            {
                string accountCode = HelperObject.ObjectToString(dr["Code"]);                
                decimal amount = HelperObject.ObjectToDecimal(dr["Amount"]);

                this.baseListBox1.DisplayProgressInListBox("Posting transaction for account " + accountCode + " Amount " + amount.ToString("n2"));

                DataSet adrset = aset.GetAccountDataSet(accountCode);
                AccountDR accountRecordDR = new AccountDR(adrset);

                if ((AccountTransactionTypeDR.enumAllocationType)accountTransactionTypeDR.AllocationType == AccountTransactionTypeDR.enumAllocationType.CREDIT_ALLOCATION && 
                     accountRecordDR.AutoAllocateTransactions) 
                {
                    this.baseListBox1.DisplayProgressInListBox("Allocating ...");
                }

                decimal netAmount;
                decimal taxAmount1;
                decimal taxAmount2;
                decimal taxAmount3;

                // The full row amount is passed to the transaction together with the three tax
                // amounts from this split; the tax record comes from the transaction type, not
                // from the account.
                taxDR.CalculateNetTax(amount, out netAmount, out taxAmount1, out taxAmount2, out taxAmount3);

                aset.CreateSimpleAccountTransaction(accountRecordDR.Oid, this.accountTransactionTypeLookup1.IntValue, "", "",
                    "", this.dateEdit1.DateTimeValue, this.dateEdit1.DateTimeValue, this.generalLedgerAccountLookUp1.IntValue,
                    0, 0, amount, taxDR.Oid, taxAmount1, taxAmount2, taxAmount3);
                this.alreadyPosted = true;
            }
        }

        /// <summary>
        /// Returns an error data set rather than throwing for row problems, so all bad rows are
        /// collected; only a missing required column throws.
        /// </summary>
        private DataSet CheckTableIsValid(DataTable table)
        {
            if (!table.Columns.Contains("Code"))
            {
                throw new Exception("Table must contain a 'Code' column ");
            }

            if (!table.Columns.Contains("Amount"))
            {
                throw new Exception("Table must contain an 'Amount' column");
            }

            DataSet errorDataSet = LLErrorDR.ConstructDataSet();

            AccountService aset = ClientApplicationManager.Instance.Factory.GetAccountService();
            ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
            PayableService ps = ClientApplicationManager.Instance.Factory.GetPayableService();

            this.baseListBox1.DisplayProgressInListBox("Check table details are valid");

            int lineNo = 1; // not line 1 - header
            foreach (DataRow dr in table.Rows)
            {
                lineNo++;
                string accountCode = HelperObject.ObjectToString(dr["Code"]);
                decimal amount     = HelperObject.ObjectToDecimal(dr["Amount"]);

                // A zero amount is recorded but checking goes on, so the same row may also report
                // an invalid account.
                if ( amount == 0.0M )
                {
                    LLErrorDR.AddErrorLine(errorDataSet, "Line " + lineNo + " Amount is zero" );
                }
                
                DataSet accountSetDataSet = aset.GetAccountDataSet(accountCode);
                // An unknown code skips the receivable and payable checks, which need the
                // account's Oid.
                if (accountSetDataSet == null)
                {
                    LLErrorDR.AddErrorLine(errorDataSet, "Line "+ lineNo + " Account Code [" + accountCode + "] is invalid");
                    continue;
                }

                AccountDR accountTestDR = new AccountDR(accountSetDataSet);

                if (this.IsReceivableAccount)
                {                    
                    // The service reports a non-receivable account by throwing, so any exception
                    // here becomes an error line for this row.
                    try
                    {
                        rs.GetReceivableAccountDataSet(false, accountTestDR.Oid, false, false);
                    }
                    catch
                    {                        
                        LLErrorDR.AddErrorLine(errorDataSet, "Line " + lineNo + " Account Code [" + accountCode + "] is not a valid receivable account");
                    }
                }

                if (this.IsPayableAccount)
                {
                    try
                    {
                        ps.GetPayableAccountDataSet(false, accountTestDR.Oid);
                    }
                    catch
                    {
                        LLErrorDR.AddErrorLine(errorDataSet, "Line " + lineNo + " Account Code [" + accountCode + "] is not a valid payable account");
                    }
                }
            }

            return errorDataSet;
        }

        /// <summary>
        /// Returns true to allow closing unless posting is running, in which case the message is
        /// shown and false is returned.
        /// </summary>
        public override bool HandleCancel()
        {
            try
            {
                if (this.running)
                    throw new Exception("Currently posting.  Cancel not permitted");

                return true;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
                this.baseListBox1.DisplayProgressInListBox(ex.Message);
            }
            return false;
        }
    }
}
