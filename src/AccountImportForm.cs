/*
 * Imports accounts from a CSV file picked on the form, and only administrators may open it.
 * Accepting runs HandleAccept, which checks the file name, loads the CSV into a DataTable and
 * passes it to CheckTableIsValid. Any errors found are shown together in a dialog, and the import
 * stops before anything is written. Only a table with no errors reaches CreateAccounts, which
 * builds a receivable account, a payable account or both for each row, as the two public flags
 * choose, and writes progress lines to the list box. The running and alreadyPosted fields are
 * shared by accept and cancel, so that cancel is refused during a run and one form instance posts
 * at most one batch.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;


using Veldazo.BusinessObject;
using Veldazo.DataAccess;
using Veldazo.Commands;

namespace Veldazo
{
    public class AccountImportForm : BaseEditForm
    {
        private IContainer components;
        private BaseListBox baseListBox1;
        private Label label_Help;
        private PathFilenameEdit pathFilenameEdit1;
        private Label label3;
        /// <summary>
        /// Chooses which kinds of account each row produces. If both are true, each row gives one
        /// receivable and one payable account with the same code. If neither is true, rows are only
        /// looked up and nothing is saved.
        /// </summary>
        public bool IsReceivableAccount;
        public bool IsPayableAccount;
        /// <summary>
        /// Set once the checks in HandleAccept begin and cleared on success or failure; while it is
        /// set, HandleCancel refuses to close the form.
        /// </summary>
        private bool running;
        /// <summary>
        /// Set only after a successful import and never cleared, so one form instance posts a
        /// single batch.
        /// </summary>
        private bool alreadyPosted;

        /// <summary>
        /// Lays out the help banner, the file picker and the progress list above the inherited
        /// accept and cancel buttons; the help text is read from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AccountImportForm));
            this.baseListBox1 = new BaseListBox();
            this.label_Help = new Label();
            this.pathFilenameEdit1 = new PathFilenameEdit();
            this.label3 = new Label();
            SuspendLayout();
            this.button_Cancel.Location = new Point(738, 410);
            this.button_Accept.Location = new Point(638, 410);
            this.button_Accept.Text = "Import (F10)";
            this.baseListBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new Point(12, 153);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new Size(826, 251);
            this.baseListBox1.TabIndex = 111;
            this.label_Help.BackColor = SystemColors.Info;
            this.label_Help.Location = new Point(12, 9);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new Size(826, 99);
            this.label_Help.TabIndex = 112;
            this.label_Help.Text = componentResourceManager.GetString("label_Help.Text");
            this.label_Help.TextAlign = ContentAlignment.MiddleLeft;
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new Point(12, 128);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new Size(826, 20);
            this.pathFilenameEdit1.TabIndex = 110;
            this.pathFilenameEdit1.Value = "";
            this.label3.Location = new Point(12, 108);
            this.label3.Name = "label3";
            this.label3.Size = new Size(826, 20);
            this.label3.TabIndex = 109;
            this.label3.Text = "Import File (csv)";
            this.label3.TextAlign = ContentAlignment.BottomLeft;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(850, 444);
            base.Controls.Add(this.baseListBox1);
            base.Controls.Add(this.label_Help);
            base.Controls.Add(this.pathFilenameEdit1);
            base.Controls.Add(this.label3);
            this.MinimumSize = new Size(0, 0);
            base.Name = "AccountImportForm";
            this.Text = "Account Import";
            base.Load += new EventHandler(AccountImportForm_Load);
            base.Controls.SetChildIndex(this.button_Cancel, 0);
            base.Controls.SetChildIndex(this.button_Accept, 0);
            base.Controls.SetChildIndex(this.label3, 0);
            base.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            base.Controls.SetChildIndex(this.label_Help, 0);
            base.Controls.SetChildIndex(this.baseListBox1, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Throws for non-administrators, so the form cannot be built for them; the check is
        /// skipped in design mode so the designer can still open it.
        /// </summary>
        public AccountImportForm()
        {
            this.InitializeComponent();
            if (!base.DesignMode && !ClientApplicationManager.Instance.IsUserAdmin)
            {
                throw new Exception("Only administrators are permitted to import accounts");
            }
        }

        private void AccountImportForm_Load(object sender, EventArgs e)
        {
            base.MoveCancelAndAcceptButton();
        }

        /// <summary>
        /// Returns false on every path, success included. Failures are not passed on; they are
        /// reported as status text and as a progress line.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                if (this.running)
                {
                    throw new Exception("Already processing transaction");
                }
                if (this.alreadyPosted)
                {
                    throw new Exception("Already posted.  You must exit before posting a second batch of transactions");
                }
                this.running = true;
                string filename = this.pathFilenameEdit1.Text;
                if (string.IsNullOrEmpty(filename))
                {
                    this.pathFilenameEdit1.Focus();
                    throw new Exception("A valid import path and filename must be entered");
                }
                FileInfo fi = new FileInfo(filename);
                if (string.IsNullOrEmpty(fi.Extension))
                {
                    this.pathFilenameEdit1.Focus();
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }
                // The extension is compared in upper case, so ".csv", ".CSV" and ".Csv" are all
                // accepted.
                if (fi.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only Comma separated value files (.csv) are supported");
                }
                DataTable table = null;
                table = HelperImport.LoadTableFromCSV(filename, "table");
                // A missing column throws here and ends up in the catch below as a status message.
                // Problems in single rows are returned instead, so all of them can be listed at
                // once.
                DataSet errors = this.CheckTableIsValid(table);
                if (LLErrorDR.DataSetContainsErrors(errors))
                {
                    LLErrorDisplayDialog display = new LLErrorDisplayDialog();
                    display.Init(errors);
                    display.ShowDialog();
                    // Throwing after the dialog skips CreateAccounts, so a file with any invalid
                    // row creates no accounts at all.
                    throw new Exception("Errors found.  Processing aborted");
                }
                this.CreateAccounts(table);
                this.baseListBox1.DisplayProgressInListBox("Account creation complete");
                this.running = false;
                // alreadyPosted is not set on failure, so a corrected file can be tried again in
                // the same form.
                this.alreadyPosted = true;
            }
            catch (Exception ex)
            {
                base.StatusStripText = ex.Message;
                this.baseListBox1.DisplayProgressInListBox(ex.Message);
                this.running = false;
            }
            return false;
        }
        /// <summary>
        /// Relies on CheckTableIsValid having passed: each EntityCode is taken to match exactly one
        /// Entity row, because Rows[0] is read without checking the count. Branch, company,
        /// department and account types come from defaults fetched once, before the loop.
        /// </summary>
        private void CreateAccounts(DataTable table)
        {
            CommonService cs_ = ClientApplicationManager.Instance.Factory.GetCommonService();
            AccountService as_ = ClientApplicationManager.Instance.Factory.GetAccountService();
            ReceivableService rs_ = ClientApplicationManager.Instance.Factory.GetReceivableService();
            PayableService ps_ = ClientApplicationManager.Instance.Factory.GetPayableService();

            ReceivableManagerDR rmgr = rs_.GetReceivableManagerDR();
            PayableManagerDR pmgr = ps_.GetPayableManagerDR();
            // Receivable accounts get the default type of the receivable manager's account type
            // group, and payable accounts (typeRec2) get the default type of the payable manager's
            // group.
            DataSet dsType = as_.GetAccountTypeGroupDataSet(false, rmgr.AccountTypeGroup);
            AccountTypeGroupDR typeRec = new AccountTypeGroupDR(dsType);
            DataSet dsType2 = as_.GetAccountTypeGroupDataSet(false, pmgr.AccountTypeGroup);
            AccountTypeGroupDR typeRec2 = new AccountTypeGroupDR(dsType2);

            DatabaseManagerDR dmgr = cs_.GetDatabaseManagerDR();
            // The counter starts at 0 and is incremented first, so progress reads "1 of N" for the
            // first row.
            int i = 0;
            foreach (DataRow row in table.Rows)
            {
                i++;

                string EntityCode = HelperObject.ObjectToString(row["EntityCode"]);
                string AccountCode = HelperObject.ObjectToString(row["AccountCode"]);
                string ContractGroupCode = HelperObject.ObjectToString(row["ContractGroupCode"]);
                bool Active = HelperObject.ObjectToBool(row["Active"]);
                string BankAccount = HelperObject.ObjectToString(row["BankAccount"]);

                this.baseListBox1.DisplayProgressInListBox("Creating account " + i + " of " + table.Rows.Count + " Code " + AccountCode);

                string sql = "SELECT Oid FROM Entity WHERE Code = '" + HelperString.SqlSafe(EntityCode) + "'";
                DataTable tEntity = cs_.GetDataTableFromSql(sql);
                // The lookup gives only the Oid; the full entity data set is loaded next, and its
                // Oid is the one stored on the new accounts.
                EntityDR findEntity = new EntityDR(tEntity.Rows[0]);

                DataSet dsEntity = cs_.GetEntityDataSet(false, findEntity.Oid, false, false, false, false, false, false, false, false);
                tEntity = dsEntity.Tables["Entity"];
                EntityDR entRec = new EntityDR(dsEntity);

                if (this.IsReceivableAccount)
                {

                    DataSet ds = rs_.GetNewReceivableAccountDataSet();
                    DataTable table1 = ds.Tables["Account"];
                    AccountDR accdr = new AccountDR(table1.Rows[0]);
                    DataTable table2 = ds.Tables["ReceivableAccount"];
                    ReceivableAccountDR rec = new ReceivableAccountDR(table2.Rows[0]);

                    accdr.MainEntity = entRec.Oid;
                    accdr.Code = AccountCode;
                    accdr.AccountType = typeRec.DefaultAccountType;
                    accdr.Active = Active;
                    accdr.Branch = dmgr.DefaultBranch;
                    accdr.Company = dmgr.DefaultCompany;
                    accdr.Department = dmgr.DefaultDepartment;

                    rec.InvoiceCreateTime = enumReceivableAccountInvoiceCreateTime.WhenPosted;
                    rec.InvoiceDeliverTime = enumReceivableAccountInvoiceDeliverTime.WhenCreated;
                    rec.PackingSlipFormat = enumReceivableAccountPackingSlipFormat.Quantities;
                    rec.PaymentTerms = enumReceivableAccountPaymentTerms.OfMonth;
                    rec.StockCodeFormat = enumReceivableAccountStockCodeFormat.Ignore;
                    // Codes that are empty or one character long are ignored. If no
                    // ReceivableContractGroup has the code, the field keeps its default value.
                    if (ContractGroupCode.Length > 1)
                    {
                        string sql2 = "SELECT * from ReceivableContractGroup where code = '" + HelperString.SqlSafe(ContractGroupCode) + "'";
                        DataTable t = cs_.GetDataTableFromSql(sql2);
                        if (t.Rows.Count > 0)
                        {
                            rec.ReceivableContractGroup = HelperObject.ObjectToInt(t.Rows[0]["Oid"]);
                        }
                    }


                    // Each account is saved in its own call, so if a later row throws, accounts
                    // saved for earlier rows remain.
                    rs_.SetReceivableAccountDataSet(false, ds);
                }

                if (this.IsPayableAccount)
                {

                    DataSet ds = ps_.GetNewPayableAccountDataSet();
                    DataTable table1 = ds.Tables["Account"];
                    AccountDR accdr = new AccountDR(table1.Rows[0]);
                    DataTable table2 = ds.Tables["PayableAccount"];
                    PayableAccountDR rec = new PayableAccountDR(table2.Rows[0]);

                    accdr.MainEntity = entRec.Oid;
                    accdr.Code = AccountCode;
                    accdr.AccountType = typeRec2.DefaultAccountType;
                    accdr.Active = Active;

                    accdr.Branch = dmgr.DefaultBranch;
                    accdr.Company = dmgr.DefaultCompany;
                    accdr.Department = dmgr.DefaultDepartment;
                    accdr.Currency = dmgr.DefaultCurrency;
                    rec.DefaultPurchaseOrderDeliveryType = enumPurchaseOrderDeliveryType._DeliverToCostCenter;
                    rec.PayablePaymentTerms = enumPayablePaymentTerms.CashOnDelivery;
                    // Only values longer than five characters are treated as bank accounts; for
                    // example, "12345" is skipped.
                    if (BankAccount.Length > 5)
                    {
                        DataSet dsBank1 = BankAccountDR.ConstructDataSet();
                        BankAccountDR bank1 = new BankAccountDR(dsBank1);
                        bank1.Entity = entRec.Oid;
                        bank1.Currency = dmgr.DefaultCurrency;
                        bank1.Parse(BankAccount);
                        // The bank account is saved first, then wrapped again from the returned
                        // data set, so that its Oid can be linked to the payable account.
                        dsBank1 = cs_.SetBankAccountDataSet(dsBank1);
                        bank1 = new BankAccountDR(dsBank1);
                        accdr.DirectCreditBankAccount = bank1.Oid;
                        // The reference is the database manager's name with spaces removed; for
                        // example, "Main Office" becomes "MainOffice".
                        accdr.DirectCreditBankReference = dmgr.Name.Replace(" ", "");
                    }

                    ps_.SetPayableAccountDataSet(ds);
                }
            }
        }
        /// <summary>
        /// Collects an error line for each row problem rather than stopping at the first one; only
        /// a missing required column throws straight away. Nothing is written to the database here.
        /// </summary>
        private DataSet CheckTableIsValid(DataTable table)
        {
            if (!table.Columns.Contains("AccountCode"))
            {
                throw new Exception("Table must contain an 'AcountCode' column ");
            }
            if (!table.Columns.Contains("EntityCode"))
            {
                throw new Exception("Table must contain an 'EntityCode' column ");
            }
            if (!table.Columns.Contains("Active"))
            {
                throw new Exception("Table must contain an 'Active' column ");
            }
            if (!table.Columns.Contains("ContractGroupCode"))
            {
                throw new Exception("Table must contain an 'ContractGroupCode' column ");
            }
            if (!table.Columns.Contains("BankAccount"))
            {
                throw new Exception("Table must contain an 'BankAccount' column ");
            }

            DataSet dsError = LLErrorDR.ConstructDataSet();
            CommonService cs_ = ClientApplicationManager.Instance.Factory.GetCommonService();
            AccountService acs = ClientApplicationManager.Instance.Factory.GetAccountService();
            ReceivableService rs_ = ClientApplicationManager.Instance.Factory.GetReceivableService();
            PayableService ps_ = ClientApplicationManager.Instance.Factory.GetPayableService();
            DatabaseManagerDR dmgr = cs_.GetDatabaseManagerDR();
            this.baseListBox1.DisplayProgressInListBox("Check table details are valid");

            int i = 1;
            foreach (DataRow row in table.Rows)
            {
                i++;
                this.baseListBox1.DisplayProgressInListBox("Checking " + i + " of " + table.Rows.Count + " Records");
                string AccountCode = HelperObject.ObjectToString(row["AccountCode"]);
                string EntityCode = HelperObject.ObjectToString(row["EntityCode"]);
                string BankAccount = HelperObject.ObjectToString(row["BankAccount"]);

                // Check Entity
                if (string.IsNullOrEmpty(EntityCode))
                {
                    LLErrorDR.AddErrorLine(dsError, "Line " + i + " EntityCode is not entered");
                }
                else
                {
                    string sql = "SELECT Oid FROM Entity WHERE Code = '" + HelperString.SqlSafe(EntityCode) + "'";
                    DataTable tEntity = cs_.GetDataTableFromSql(sql);
                    // Zero matching entities and several matching entities are both errors, and
                    // the count is put into the message.
                    if (tEntity.Rows.Count != 1)
                    {
                        LLErrorDR.AddErrorLine(dsError, "Line " + i + " EntityCode [" + EntityCode + "] is invalid as there are " + tEntity.Rows.Count + " entries in the database ");
                    }
                    else
                    {
                        EntityDR findEntity = new EntityDR(tEntity.Rows[0]);
                        DataSet dsEntity = cs_.GetEntityDataSet(false, findEntity.Oid, false, false, false, false, false, false, false, false);
                        tEntity = dsEntity.Tables["Entity"];
                        EntityDR entRec = new EntityDR(dsEntity);
                    
                        // Check its not already in the database
                        DataSet dsSeeIfAccountAlreadyExists = acs.GetAccountDataSet(AccountCode);
                        // Any non-null result from the lookup by account code is treated as an
                        // existing account.
                        if (dsSeeIfAccountAlreadyExists != null)
                        {
                            LLErrorDR.AddErrorLine(dsError, "Line " + i + " Account Code [" + AccountCode + "] already exists");
                        }
                    }
                }
                // Uses the same more-than-five-characters rule as CreateAccounts, so each bank
                // account that would be saved is parsed and validated here first; IsValid puts its
                // reason into error_.
                if (BankAccount.Length > 5)
                {
                    DataSet dsBank1 = BankAccountDR.ConstructDataSet();
                    BankAccountDR bank1 = new BankAccountDR(dsBank1);
                    bank1.Currency = dmgr.DefaultCurrency;
                    string error_ = "";
                    bank1.Parse(BankAccount);
                    if (!bank1.IsValid(ref error_))
                    {
                        LLErrorDR.AddErrorLine(dsError, "Line " + i + " Bank account [" + BankAccount + "] [" + error_ + "]");
                    }
                }

            }
            return dsError;

        }


		/// <summary>
		/// Closes only when no import is running; otherwise it reports the refusal and returns
		/// false.
		/// </summary>
		public override bool HandleCancel()
		{
            try
            {
                if (running)
                {
                    throw new Exception("Currently posting.  Cancel not permitted");
                }
                return true;
            }
            catch (Exception ex)
            {
                base.StatusStripText = ex.Message;
                this.baseListBox1.DisplayProgressInListBox(ex.Message);
            }
			return false;
		}
		
		
	}
}
