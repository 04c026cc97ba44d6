/*
 * Runs a form where a user enters one till receipt (branch, staff, account, payment method,
 * amount, notes, date and cheque details), saves it, and can also print or email it. On load the
 * form builds a one-row "CashBookTillReceipt" table in its DataSet and binds the controls to that
 * row through the binding source. The staff lookup is not bound, so its choice is copied into the
 * row only at save time. Accept, Print and Save, and Print Email and Save each call EndEdit and
 * then SaveReceipt, which checks the input, fills the derived columns and swaps in the DataSet the
 * cash book service returns. Failures are shown in the status strip text instead of escaping the
 * handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;

using Veldazo;

using DevExpress.XtraReports.UI;

using Veldazo.Report;

namespace Veldazo
{
	public class CashBookNewTillReceiptEdit: Veldazo.BaseEditForm	{
		/// <summary>
		/// Holds the receipt row being edited. It is created empty in the constructor, gets its
		/// table in the Load handler and is replaced on every save, so SaveReceipt depends on Load
		/// having run first.
		/// </summary>
		private System.Data.DataSet DataSet;

        #region Designer Stuff
        #region Windows Form Designer generated code


        private System.ComponentModel.IContainer components = null;
		private Veldazo.AccountLookup lkupAccount;
        private Veldazo.BranchLookUp lkupBranch;
        private Veldazo.BaseCombo cmbPaymentMethod;
		private Veldazo.MoneyEdit edtAmount;
		private Veldazo.UpperCaseEdit edtAdditionalNotes;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private Veldazo.DateEdit edtReceiptDate;
		private System.Windows.Forms.Label label6;
		private Veldazo.UpperCaseEdit edtChequeBank;
		private Veldazo.UpperCaseEdit edtChequeBranch;
		private Veldazo.NameEdit edtChequeDrawer;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private Veldazo.Button btnPrintAndSave;
		private System.Windows.Forms.BindingSource cashBookTillReceiptDRBindingSource;
        private System.Windows.Forms.Label label10;
        private Veldazo.StaffLookup lkupStaff;
        private Veldazo.Button button_PrintEmailAndSave;

		public CashBookNewTillReceiptEdit()	{

            this.InitializeComponent();

            // Fills the combo from the payment method enum with Cash preselected. Load also writes
            // Cash into the row, so the bound combo and the data start out the same.
            this.cmbPaymentMethod.InitialiseComboUsingEnum(typeof(enumPaymentMethod), enumPaymentMethod.Cash);

            this.DataSet = new System.Data.DataSet();
        }


        #endregion
        #endregion

        /// <summary>
        /// EndEdit pushes any pending control edits into the row before saving. True is returned
        /// only when SaveReceipt finishes; any exception puts its message in the status strip and
        /// returns false.
        /// </summary>
        public override bool HandleAccept()
		{
            bool handleAccept = false;

            this.cashBookTillReceiptDRBindingSource.EndEdit();

			try	{

                this.SaveReceipt();

                handleAccept = true;
            }
            catch (System.Exception ex) {

                this.StatusStripText = ex.Message;
            }
            return handleAccept;
		}

		/// <summary>
		/// Always returns true without touching the DataSet, so the unsaved row is simply dropped
		/// with the form.
		/// </summary>
		public override bool HandleCancel()	{

            bool handleCancel = false;

            try	{

                handleCancel = true;
            }
            catch (System.Exception ex) {

                this.StatusStripText = ex.Message;
            }
            return handleCancel;
		}

        /// <summary>
        /// Checks staff, branch, account and amount in that order and throws on the first that
        /// fails. Amount is rejected only when exactly zero, so -5.00 passes. It then follows
        /// account to account type to account type group to find the default cash book bank
        /// account, stamps the entry time and staff, and hands the DataSet to the service.
        /// </summary>
        private CashBookTillReceiptDR SaveReceipt() {
          

                CashBookService service = ClientApplicationManager.Instance.Factory.GetCashBookService();

                // Lookups start at 0, so a value of zero or less means nothing has been chosen.
                if ((int)this.lkupStaff.Value <= 0)
                    throw new System.Exception("Staff must be entered for a till receipt");

                if ((int)this.lkupBranch.Value <= 0)
                    throw new System.Exception("Branch must be entered for a till receipt");

                if ((int)this.lkupAccount.Value <= 0)
                    throw new System.Exception("Account must be entered for a till receipt");

                if (this.edtAmount.DecimalValue == 0)
                    throw new System.Exception("Amount must be entered for a till receipt");


                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                // Get the account:
                DataSet accountDS = accountService.GetAccountDataSet((int)this.lkupAccount.Value);
                AccountDR accountDR = new AccountDR(accountDS.Tables[0].Rows[0]);

                // Get the account type:
                accountDS = accountService.GetAccountTypeDataSet(accountDR.AccountType);
                AccountTypeDR accountTypeDR = new AccountTypeDR(accountDS.Tables[0].Rows[0]);

                // The group record supplies the default cash book bank account written into the
                // receipt row just below.
                accountDS = accountService.GetAccountTypeGroupDataSet(false, accountTypeDR.AccountTypeGroup);
                AccountTypeGroupDR accountTypeGroupDR = new AccountTypeGroupDR(accountDS.Tables[0].Rows[0]);

                // Set the default bank account on the receipt: 
                this.DataSet.Tables["CashBookTillReceipt"].Rows[0]["CashBookBankAccount"]
                    = accountTypeGroupDR.DefaultCashBookBankAccount;

                // Now enter the till receipt
                this.DataSet.Tables["CashBookTillReceipt"].Rows[0]["EnteredDateTime"] = DateTime.Now;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                // And set the staff from the control
                int staff = this.lkupStaff.IntValue;
                DataSet staffDS = commonService.GetStaffDataSet(false, staff, false, true, true);
                StaffDR staffDR = new StaffDR(staffDS.Tables[0].Rows[0]);
                
                // The staff lookup has no binding, so the chosen staff's Oid, code and description
                // are written into the row by hand here.
                this.DataSet.Tables["CashBookTillReceipt"].Rows[0]["EnteredByStaff"] = staffDR.Oid;
                this.DataSet.Tables["CashBookTillReceipt"].Rows[0]["StaffCode"] = staffDR.Code;
                this.DataSet.Tables["CashBookTillReceipt"].Rows[0]["StaffDescription"] = staffDR.Description;

                // The service returns a new DataSet. The binding source is pointed at its table so
                // the controls show the saved values, and the returned wrapper on row 0 supplies
                // the Oid the print paths use.
                this.DataSet = service.SetCashBookTillReceiptDataSet(this.DataSet);
                this.cashBookTillReceiptDRBindingSource.DataSource = this.DataSet.Tables["CashBookTillReceipt"];
                return new CashBookTillReceiptDR(this.DataSet.Tables["CashBookTillReceipt"].Rows[0]);

        }

		/// <summary>
		/// Builds the table from the database column definitions plus the extra non-database
		/// columns and adds one blank row, which every later Rows[0] access relies on. It then
		/// defaults the payment method to Cash and the date to today.
		/// </summary>
		private void CashBookNewTillReceiptEdit_Load(object sender, System.EventArgs e)	{

            System.Data.DataTable cashBookTillReceiptDataTable = new System.Data.DataTable("CashBookTillReceipt");

            VeldazoDR.AddColumnsToTable(cashBookTillReceiptDataTable, CashBookTillReceiptDR.DBColumnDefinitions);
            CashBookTillReceiptDR.AddNonDBColumnsToTable(cashBookTillReceiptDataTable);

            cashBookTillReceiptDataTable.Rows.Add(cashBookTillReceiptDataTable.NewRow());

            this.DataSet.Tables.Add(cashBookTillReceiptDataTable);

            this.DataSet.Tables["CashBookTillReceipt"].Rows[0]["PaymentMethod"] = (int)enumPaymentMethod.Cash;

            this.DataSet.Tables["CashBookTillReceipt"].Rows[0]["ReceiptDate"] = DateTime.Today;

            // At design time the binding source points at the row type. Here it is rebound to the
            // real table so each control binding resolves to a column.
            this.cashBookTillReceiptDRBindingSource.DataSource = this.DataSet.Tables["CashBookTillReceipt"];

            // Set the branch to the current user's branch
            int staffOid = ClientApplicationManager.Instance.StaffOid;
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet staffDS = commonService.GetStaffDataSet(false, staffOid, false, true, true);
            StaffDR staffDR = new StaffDR(staffDS);

            // The branch defaults to the branch on the logged-in user's staff record, not to the
            // staff picked in the form.
            this.lkupBranch.IntValue = staffDR.Branch;

        }

		/// <summary>
		/// A date later than today is reset to today and focus is sent back to the field. The
		/// exception only routes the message to the status strip. For example, tomorrow's date
		/// becomes today's.
		/// </summary>
		private void edtReceiptDate_Leave(object sender, System.EventArgs e)	{

			try	{

                if ((System.DateTime)this.edtReceiptDate.Value > System.DateTime.Today) {

                    this.edtReceiptDate.Value = System.DateTime.Today;
                    this.edtReceiptDate.Focus();
                    throw new System.Exception ("Receipt Date cannot be in advance of today");

                }
			}
			catch (System.Exception ex) {

                this.StatusStripText = ex.Message;

            } 
        }

		/// <summary>
		/// Skipped while the lookup is in its browse handling. Otherwise it reads the account's
		/// main entity, looks for a bank account on that entity and, if one exists, prefills the
		/// cheque bank, branch and drawer. Any exception is swallowed, so with no account chosen
		/// (value 0) the query finds no row and the fields stay as they were.
		/// </summary>
		private void lkupAccount_Leave(object sender, System.EventArgs e) {

            // Bail out if the look up is handling stuff

            if (this.lkupAccount.InHandleBrowse)
                return;



            Veldazo.CommonService commonService = Veldazo.ClientApplicationManager.Instance.Factory.GetCommonService();


            try {

                // Get the account record to get the main entity:
                string accountSql = "SELECT * FROM Account WHERE Oid=" + (int)this.lkupAccount.Value;
                DataSet accountDS = commonService.GetDataSetFromSql(accountSql);
                AccountDR accountDR = new AccountDR(accountDS.Tables[0].Rows[0]);

                // Get the bank account
                if (accountDR != null) {

                    string bankSql = "SELECT * FROM BankAccount WHERE BankAccount.Entity=" + accountDR.MainEntity;
                    System.Data.DataTable bankDT = commonService.GetDataTableFromSql(bankSql);
                    if (bankDT.Rows.Count > 0) {
                        BankAccountDR bankDR = new BankAccountDR(bankDT);

                        this.edtChequeBank.Text = bankDR.BankName;
                        this.edtChequeBranch.Text = bankDR.BranchName;
                        this.edtChequeDrawer.Text = bankDR.AccountName;
                    }
                }
            } catch {}
        }


        /// <summary>
        /// The receipt is saved first and the report is built from the saved Oid. If the save
        /// throws, nothing prints and the form stays open with the message shown.
        /// </summary>
        private void btnPrintAndSave_Click(object sender, System.EventArgs e) {

            this.cashBookTillReceiptDRBindingSource.EndEdit();
			
			try	{

                CashBookTillReceiptDR receiptDR = this.SaveReceipt();

                CashBookTillReceiptReport report = new CashBookTillReceiptReport();
                report.Init(receiptDR.Oid);
                report.Print();

                this.Close();
            }
            catch (System.Exception ex) {

                this.StatusStripText = ex.Message;
            }


        }

        /// <summary>
        /// Saves and prints before looking for any address. A later failure, such as no email
        /// address, therefore leaves the receipt saved and printed with the form still open.
        /// </summary>
        private void button_PrintEmailAndSave_Click(object sender, EventArgs e) {

            this.cashBookTillReceiptDRBindingSource.EndEdit();

			try	{

                CashBookTillReceiptDR receiptDR = this.SaveReceipt();

                CashBookTillReceiptReport report = new CashBookTillReceiptReport();
                report.Init(receiptDR.Oid);
                report.Print();

                // Get the pdf:
                Byte[] pdfBytes = report.GetPDF(); 

                // The PDF bytes are taken from the report instance that has just been printed.
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                // get the account name:
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                DataSet accountDS = accountService.GetAccountDataSet(this.lkupAccount.IntValue);
                AccountDR accountDR = new AccountDR(accountDS);
   
                // Get the receivable account for the invoice address if the account statement is null:
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                DataSet receivableAccountDS = receivableService.GetReceivableAccountDataSet(false, this.lkupAccount.IntValue, false, false);
                ReceivableAccountDR receivableAccountDR = new ReceivableAccountDR(receivableAccountDS);

                // Get a Contact Point. Account statement takes precendence:  
                string emailAddress = string.Empty;
                DataSet contactPointDS;
                ContactPointDR contactPointDR;

                // The account's statement contact point wins, but only if it is of email type.
                // Otherwise the receivable account's invoice contact point is tried, again only if
                // it is email. For example, a statement contact point of a phone type falls
                // through to the invoice one. If neither gives an address, an exception is thrown.
                if (accountDR.StatementContactPoint > 0) {

                    contactPointDS = commonService.GetContactPointDataSet(false, accountDR.StatementContactPoint);
                    contactPointDR = new ContactPointDR(contactPointDS);
                    if ((int)contactPointDR.Type == (int)enumContactPointType.Email) {
                        emailAddress = contactPointDR.DeliveryAddress;
                    }
                }
                if (string.IsNullOrEmpty(emailAddress)) {
                    if (receivableAccountDR.InvoiceContactPoint > 0) {

                        contactPointDS = commonService.GetContactPointDataSet(false, receivableAccountDR.InvoiceContactPoint);
                        contactPointDR = new ContactPointDR(contactPointDS);
                        if ((int)contactPointDR.Type == (int)enumContactPointType.Email) {
                            emailAddress = contactPointDR.DeliveryAddress;
                        }
                    }
                }

                if (string.IsNullOrEmpty(emailAddress))
                    throw new System.Exception("Account record does not have a Statement or Invoice email address");

                CommunicationManagerDR communicationManagerDR = commonService.GetCommunicationManagerDR();
                // The temp directory path is joined directly to the file name, so it must end with
                // a separator. Branch code 01 and account code ABC give
                // SundryTillReceipt01ABC.pdf, which a later receipt for the same branch and
                // account overwrites.
                string tempPath = communicationManagerDR.TempDirectoryPath + "SundryTillReceipt" + receiptDR.BranchCode + accountDR.Code + ".pdf";
                HelperIO.WriteBytesToFile(tempPath, pdfBytes);

                // Get the email address from the sales person:
                EmailManagerDR emailManagerDR = commonService.GetEmailManagerDR();

                // The sender is the logged-in user's staff record, not the staff chosen in the
                // form, and a missing address stops the send.
                DataSet staffDS = commonService.GetStaffDataSet(false, ClientApplicationManager.Instance.StaffOid, false, false, false);
                StaffDR staffDR = new StaffDR(staffDS);
                string staffEmailAddress = StaffDR.GetEmailAddress(staffDS);
                if (string.IsNullOrEmpty(staffEmailAddress))
                    throw new System.Exception("Staff record does not have an email address");

                DatabaseManagerDR dmDR = commonService.GetDatabaseManagerDR();
                string subject = "Till Receipt for Account " + accountDR.Code;
                if (!string.IsNullOrEmpty(accountDR.ClientAccountNo))
                    subject += "[" + accountDR.ClientAccountNo + "]";

                // Sends from the staff address to the contact address. The subject combines the
                // account code with the database manager name, and the PDF written above is
                // attached.
                commonService.SendEmail(staffEmailAddress, staffDR.Description, emailAddress, string.Empty, "Till Receipt for Account " + accountDR.Code + " from " + dmDR.Name, "Please see attached pdf for details of a payment made at " + receiptDR.BranchDescription, tempPath, null, null);

                this.StatusStripText = "Till Receipt emailed to " + emailAddress;
 		        this.Close();
            }
            catch (System.Exception exc) {

                this.StatusStripText = exc.Message;
            }
       }



        #region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Disposes the designer container, which also owns the binding source created in
				// InitializeComponent.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookNewTillReceiptEdit));
            this.lkupAccount = new Veldazo.AccountLookup();
            this.cashBookTillReceiptDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.cmbPaymentMethod = new Veldazo.BaseCombo();
            this.edtAmount = new Veldazo.MoneyEdit();
            this.edtAdditionalNotes = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.edtReceiptDate = new Veldazo.DateEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.edtChequeBank = new Veldazo.UpperCaseEdit();
            this.edtChequeBranch = new Veldazo.UpperCaseEdit();
            this.edtChequeDrawer = new Veldazo.NameEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnPrintAndSave = new Veldazo.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.lkupStaff = new Veldazo.StaffLookup();
            this.button_PrintEmailAndSave = new Veldazo.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cashBookTillReceiptDRBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(395, 257);
            this.button_Cancel.TabIndex = 91;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(289, 257);
            this.button_Accept.TabIndex = 91;
            // 
            // lkupAccount
            // 
            this.lkupAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookTillReceiptDRBindingSource, "Account", true));
            this.lkupAccount.IntValue = 0;
            this.lkupAccount.Location = new System.Drawing.Point(15, 109);
            this.lkupAccount.Name = "lkupAccount";
            this.lkupAccount.ReadOnly = false;
            this.lkupAccount.Size = new System.Drawing.Size(253, 20);
            this.lkupAccount.TabIndex = 5;
            this.lkupAccount.Value = 0;
            this.lkupAccount.Leave += new System.EventHandler(this.lkupAccount_Leave);
            // 
            // cashBookTillReceiptDRBindingSource
            // 
            this.cashBookTillReceiptDRBindingSource.DataSource = typeof(Veldazo.CashBookTillReceiptDR);
            // 
            // lkupBranch
            // 
            this.lkupBranch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookTillReceiptDRBindingSource, "Branch", true));
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(15, 29);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(253, 20);
            this.lkupBranch.TabIndex = 1;
            this.lkupBranch.Value = 0;
            // 
            // cmbPaymentMethod
            // 
            this.cmbPaymentMethod.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.cashBookTillReceiptDRBindingSource, "PaymentMethod", true));
            this.cmbPaymentMethod.DataSource = null;
            this.cmbPaymentMethod.DisplayMember = "";
            this.cmbPaymentMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaymentMethod.Location = new System.Drawing.Point(15, 149);
            this.cmbPaymentMethod.Name = "cmbPaymentMethod";
            this.cmbPaymentMethod.ReadOnly = false;
            this.cmbPaymentMethod.Size = new System.Drawing.Size(192, 21);
            this.cmbPaymentMethod.TabIndex = 7;
            this.cmbPaymentMethod.ValueMember = "";
            // 
            // edtAmount
            // 
            this.edtAmount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookTillReceiptDRBindingSource, "Amount", true));
            this.edtAmount.Location = new System.Drawing.Point(15, 190);
            this.edtAmount.Name = "edtAmount";
            this.edtAmount.Size = new System.Drawing.Size(192, 20);
            this.edtAmount.TabIndex = 9;
            // 
            // edtAdditionalNotes
            // 
            this.edtAdditionalNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtAdditionalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cashBookTillReceiptDRBindingSource, "AdditionalNotes", true));
            this.edtAdditionalNotes.Location = new System.Drawing.Point(15, 230);
            this.edtAdditionalNotes.Name = "edtAdditionalNotes";
            this.edtAdditionalNotes.Size = new System.Drawing.Size(192, 20);
            this.edtAdditionalNotes.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(253, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Branch";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(253, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Account";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(192, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Payment Method";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(15, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(192, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "Amount";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(15, 210);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(192, 20);
            this.label5.TabIndex = 10;
            this.label5.Text = "Additional Notes";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtReceiptDate
            // 
            this.edtReceiptDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookTillReceiptDRBindingSource, "ReceiptDate", true));
            this.edtReceiptDate.Location = new System.Drawing.Point(306, 29);
            this.edtReceiptDate.Name = "edtReceiptDate";
            this.edtReceiptDate.Size = new System.Drawing.Size(176, 20);
            this.edtReceiptDate.TabIndex = 13;
            this.edtReceiptDate.Leave += new System.EventHandler(this.edtReceiptDate_Leave);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(306, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 20);
            this.label6.TabIndex = 12;
            this.label6.Text = "Receipt Date";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtChequeBank
            // 
            this.edtChequeBank.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtChequeBank.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cashBookTillReceiptDRBindingSource, "ChequeBank", true));
            this.edtChequeBank.Location = new System.Drawing.Point(306, 109);
            this.edtChequeBank.Name = "edtChequeBank";
            this.edtChequeBank.Size = new System.Drawing.Size(176, 20);
            this.edtChequeBank.TabIndex = 15;
            // 
            // edtChequeBranch
            // 
            this.edtChequeBranch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtChequeBranch.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cashBookTillReceiptDRBindingSource, "ChequeBranch", true));
            this.edtChequeBranch.Location = new System.Drawing.Point(306, 149);
            this.edtChequeBranch.Name = "edtChequeBranch";
            this.edtChequeBranch.Size = new System.Drawing.Size(176, 20);
            this.edtChequeBranch.TabIndex = 17;
            // 
            // edtChequeDrawer
            // 
            this.edtChequeDrawer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cashBookTillReceiptDRBindingSource, "ChequeDrawer", true));
            this.edtChequeDrawer.Location = new System.Drawing.Point(306, 189);
            this.edtChequeDrawer.Name = "edtChequeDrawer";
            this.edtChequeDrawer.Size = new System.Drawing.Size(176, 20);
            this.edtChequeDrawer.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(306, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(176, 20);
            this.label7.TabIndex = 14;
            this.label7.Text = "Cheque Bank";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(306, 129);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(176, 20);
            this.label8.TabIndex = 16;
            this.label8.Text = "Cheque Branch";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(306, 169);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(176, 20);
            this.label9.TabIndex = 18;
            this.label9.Text = "Cheque Drawer";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnPrintAndSave
            // 
            this.btnPrintAndSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintAndSave.Location = new System.Drawing.Point(183, 256);
            this.btnPrintAndSave.Name = "btnPrintAndSave";
            this.btnPrintAndSave.Size = new System.Drawing.Size(100, 23);
            this.btnPrintAndSave.TabIndex = 90;
            this.btnPrintAndSave.Text = "Print and Save";
            this.btnPrintAndSave.UseVisualStyleBackColor = true;
            this.btnPrintAndSave.Click += new System.EventHandler(this.btnPrintAndSave_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(15, 49);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(253, 20);
            this.label10.TabIndex = 2;
            this.label10.Text = "Staff";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupStaff
            // 
            this.lkupStaff.IntValue = 0;
            this.lkupStaff.Location = new System.Drawing.Point(15, 69);
            this.lkupStaff.Name = "lkupStaff";
            this.lkupStaff.ReadOnly = false;
            this.lkupStaff.Size = new System.Drawing.Size(253, 20);
            this.lkupStaff.TabIndex = 3;
            this.lkupStaff.Value = 0;
            // 
            // button_PrintEmailAndSave
            // 
            this.button_PrintEmailAndSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_PrintEmailAndSave.Location = new System.Drawing.Point(42, 256);
            this.button_PrintEmailAndSave.Name = "button_PrintEmailAndSave";
            this.button_PrintEmailAndSave.Size = new System.Drawing.Size(135, 23);
            this.button_PrintEmailAndSave.TabIndex = 89;
            this.button_PrintEmailAndSave.Text = "Print Email and Save";
            this.button_PrintEmailAndSave.UseVisualStyleBackColor = true;
            this.button_PrintEmailAndSave.Click += new System.EventHandler(this.button_PrintEmailAndSave_Click);
            // 
            // CashBookNewTillReceiptEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 304);
            this.Controls.Add(this.button_PrintEmailAndSave);
            this.Controls.Add(this.lkupStaff);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnPrintAndSave);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.edtChequeDrawer);
            this.Controls.Add(this.edtChequeBranch);
            this.Controls.Add(this.edtChequeBank);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.edtReceiptDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lkupAccount);
            this.Controls.Add(this.edtAmount);
            this.Controls.Add(this.edtAdditionalNotes);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPaymentMethod);
            this.Controls.Add(this.lkupBranch);
            this.Name = "CashBookNewTillReceiptEdit";
            this.Text = "Cash Book New Till Receipt Edit";
            this.Load += new System.EventHandler(this.CashBookNewTillReceiptEdit_Load);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.cmbPaymentMethod, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.edtAdditionalNotes, 0);
            this.Controls.SetChildIndex(this.edtAmount, 0);
            this.Controls.SetChildIndex(this.lkupAccount, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.edtReceiptDate, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.edtChequeBank, 0);
            this.Controls.SetChildIndex(this.edtChequeBranch, 0);
            this.Controls.SetChildIndex(this.edtChequeDrawer, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.btnPrintAndSave, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.lkupStaff, 0);
            this.Controls.SetChildIndex(this.button_PrintEmailAndSave, 0);
            ((System.ComponentModel.ISupportInitialize)(this.cashBookTillReceiptDRBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion

	}
}
