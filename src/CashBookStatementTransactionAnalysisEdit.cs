/*
 * Edits a single cash book statement transaction analysis row in a form whose controls are bound
 * to a copy of the caller's row. Load clones DataRowPassed into a private table and binds
 * BindingSource1 to it. Leave handlers on the account, GL account, tax and amount fields fill in
 * defaults or recompute tax through services. HandleAccept validates the copy, writes it back into
 * DataRowPassed and notifies AcceptHandler, while HandleCancel discards the copy. DataRowPassed
 * must be set before the form is shown, because both Show and Load read it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Fields are created in InitializeComponent; the status strip, Accept and Cancel buttons and
    /// the accept/cancel handlers come from BaseEditForm.
    /// </summary>
    public class CashBookStatementTransactionAnalysisEdit : BaseEditForm
    {
        /// <summary>
        /// Owns designer components such as BindingSource1, so they are released when the form is
        /// disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private AccountLookup lkupAccount;
        private AccountTransactionTypeLookup lkupAccountTransactionType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private GeneralLedgerAccountLookUp lkupGLAccount;
        private CompanyLookUp lkupCompany;
        private BranchLookUp lkupBranch;
        private DepartmentLookUp lkupDepartment;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private TaxLookUp lkupTax;
        private System.Windows.Forms.Label label7;
        private MoneyEdit edtCashBookAmount;
        private MoneyEdit edtTotalTax;
        private MoneyEdit edtOtherCurrencyAmount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private UpperCaseEdit edtReference;
        private NameEdit edtDescription;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private BankAccountLookUp lkupBankAccount;
        private UpperCaseEdit edtBankReference;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private GeneralLedgerJournalLookUp lkupGLJournal;
        private System.Windows.Forms.Label label15;
        private StaffLookup lkupStaff;
        private DateEditReadOnly edtEnteredDate;
        private DateEdit edtTransactionDate;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// The designer gives this only the row type; Load swaps in the cloned row wrapper, and
        /// every handler casts DataSource back to CashBookStatementTransactionAnalysisDR, so it
        /// must not be rebound to anything else.
        /// </summary>
        private System.Windows.Forms.BindingSource BindingSource1;
        private Button button_ViewJournal;

        #region Public Members
        /// <summary>
        /// The caller's row, which Accept overwrites; Show reads its Table.DataSet, so the row must
        /// belong to a table that sits in a DataSet.
        /// </summary>
        public System.Data.DataRow DataRowPassed;
        #endregion Public Members

        #region Dispose

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion Dispose
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookStatementTransactionAnalysisEdit));
            this.lkupAccount = new Veldazo.AccountLookup();
            this.BindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.lkupAccountTransactionType = new Veldazo.AccountTransactionTypeLookup();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lkupGLAccount = new Veldazo.GeneralLedgerAccountLookUp();
            this.lkupCompany = new Veldazo.CompanyLookUp();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.lkupDepartment = new Veldazo.DepartmentLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lkupTax = new Veldazo.TaxLookUp();
            this.label7 = new System.Windows.Forms.Label();
            this.edtCashBookAmount = new Veldazo.MoneyEdit();
            this.edtTotalTax = new Veldazo.MoneyEdit();
            this.edtOtherCurrencyAmount = new Veldazo.MoneyEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.edtReference = new Veldazo.UpperCaseEdit();
            this.edtDescription = new Veldazo.NameEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lkupBankAccount = new Veldazo.BankAccountLookUp();
            this.edtBankReference = new Veldazo.UpperCaseEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lkupGLJournal = new Veldazo.GeneralLedgerJournalLookUp();
            this.label15 = new System.Windows.Forms.Label();
            this.lkupStaff = new Veldazo.StaffLookup();
            this.edtEnteredDate = new Veldazo.DateEditReadOnly();
            this.edtTransactionDate = new Veldazo.DateEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.button_ViewJournal = new Veldazo.Button();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(586, 345);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(486, 345);
            this.button_Accept.Text = "Accept (F10)";
            // 
            // lkupAccount
            // 
            this.lkupAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "Account", true));
            this.lkupAccount.IntValue = 0;
            this.lkupAccount.Location = new System.Drawing.Point(150, 12);
            this.lkupAccount.Name = "lkupAccount";
            this.lkupAccount.ReadOnly = false;
            this.lkupAccount.Size = new System.Drawing.Size(190, 20);
            this.lkupAccount.TabIndex = 1;
            this.lkupAccount.Value = 0;
            this.lkupAccount.Leave += new System.EventHandler(this.lkupAccount_Leave);
            // 
            // BindingSource1
            // 
            this.BindingSource1.DataSource = typeof(Veldazo.CashBookStatementTransactionAnalysisDR);
            // 
            // lkupAccountTransactionType
            // 
            this.lkupAccountTransactionType.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "AccountTransactionType", true));
            this.lkupAccountTransactionType.IntValue = 0;
            this.lkupAccountTransactionType.Location = new System.Drawing.Point(150, 38);
            this.lkupAccountTransactionType.Name = "lkupAccountTransactionType";
            this.lkupAccountTransactionType.ReadOnly = false;
            this.lkupAccountTransactionType.Size = new System.Drawing.Size(190, 20);
            this.lkupAccountTransactionType.TabIndex = 2;
            this.lkupAccountTransactionType.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(97, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 105;
            this.label1.Text = "Account";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 13);
            this.label2.TabIndex = 106;
            this.label2.Text = "Account Transaction Type";
            // 
            // lkupGLAccount
            // 
            this.lkupGLAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "GeneralLedgerAccount", true));
            this.lkupGLAccount.IntValue = 0;
            this.lkupGLAccount.Location = new System.Drawing.Point(151, 85);
            this.lkupGLAccount.Name = "lkupGLAccount";
            this.lkupGLAccount.ReadOnly = false;
            this.lkupGLAccount.Size = new System.Drawing.Size(190, 20);
            this.lkupGLAccount.TabIndex = 3;
            this.lkupGLAccount.Value = 0;
            this.lkupGLAccount.Leave += new System.EventHandler(this.lkupGLAccount_Leave);
            // 
            // lkupCompany
            // 
            this.lkupCompany.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "Company", true));
            this.lkupCompany.IntValue = 0;
            this.lkupCompany.Location = new System.Drawing.Point(151, 111);
            this.lkupCompany.Name = "lkupCompany";
            this.lkupCompany.ReadOnly = false;
            this.lkupCompany.Size = new System.Drawing.Size(190, 20);
            this.lkupCompany.TabIndex = 4;
            this.lkupCompany.Value = 0;
            // 
            // lkupBranch
            // 
            this.lkupBranch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "Branch", true));
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(151, 137);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(190, 20);
            this.lkupBranch.TabIndex = 5;
            this.lkupBranch.Value = 0;
            // 
            // lkupDepartment
            // 
            this.lkupDepartment.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "Department", true));
            this.lkupDepartment.IntValue = 0;
            this.lkupDepartment.Location = new System.Drawing.Point(150, 164);
            this.lkupDepartment.Name = "lkupDepartment";
            this.lkupDepartment.ReadOnly = false;
            this.lkupDepartment.Size = new System.Drawing.Size(190, 20);
            this.lkupDepartment.TabIndex = 6;
            this.lkupDepartment.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(81, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 111;
            this.label3.Text = "GL Account";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(94, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 112;
            this.label4.Text = "Company";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(104, 140);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 113;
            this.label5.Text = "Branch";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(83, 167);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 114;
            this.label6.Text = "Department";
            // 
            // lkupTax
            // 
            this.lkupTax.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "Tax", true));
            this.lkupTax.IntValue = 0;
            this.lkupTax.Location = new System.Drawing.Point(150, 209);
            this.lkupTax.Name = "lkupTax";
            this.lkupTax.ReadOnly = false;
            this.lkupTax.Size = new System.Drawing.Size(190, 20);
            this.lkupTax.TabIndex = 7;
            this.lkupTax.Value = 0;
            this.lkupTax.Leave += new System.EventHandler(this.lkupTax_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(119, 212);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 13);
            this.label7.TabIndex = 116;
            this.label7.Text = "Tax";
            // 
            // edtCashBookAmount
            // 
            this.edtCashBookAmount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "Amount", true));
            this.edtCashBookAmount.Location = new System.Drawing.Point(150, 253);
            this.edtCashBookAmount.Name = "edtCashBookAmount";
            this.edtCashBookAmount.Size = new System.Drawing.Size(191, 20);
            this.edtCashBookAmount.TabIndex = 8;
            this.edtCashBookAmount.Leave += new System.EventHandler(this.edtCashBookAmount_Leave);
            // 
            // edtTotalTax
            // 
            this.edtTotalTax.BackColor = System.Drawing.Color.DimGray;
            this.edtTotalTax.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "TotalTax", true));
            this.edtTotalTax.ForeColor = System.Drawing.Color.Magenta;
            this.edtTotalTax.Location = new System.Drawing.Point(150, 279);
            this.edtTotalTax.Name = "edtTotalTax";
            this.edtTotalTax.ReadOnly = true;
            this.edtTotalTax.Size = new System.Drawing.Size(191, 20);
            this.edtTotalTax.TabIndex = 118;
            this.edtTotalTax.TabStop = false;
            // 
            // edtOtherCurrencyAmount
            // 
            this.edtOtherCurrencyAmount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "OtherCurrencyAmount", true));
            this.edtOtherCurrencyAmount.Location = new System.Drawing.Point(150, 305);
            this.edtOtherCurrencyAmount.Name = "edtOtherCurrencyAmount";
            this.edtOtherCurrencyAmount.Size = new System.Drawing.Size(191, 20);
            this.edtOtherCurrencyAmount.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(46, 256);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 13);
            this.label8.TabIndex = 120;
            this.label8.Text = "Cash Book Amount";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(81, 282);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 121;
            this.label9.Text = "Total Tax";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(27, 308);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(117, 13);
            this.label10.TabIndex = 122;
            this.label10.Text = "Other Currency Amount";
            // 
            // edtReference
            // 
            this.edtReference.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtReference.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource1, "Reference", true));
            this.edtReference.Location = new System.Drawing.Point(461, 12);
            this.edtReference.Name = "edtReference";
            this.edtReference.Size = new System.Drawing.Size(190, 20);
            this.edtReference.TabIndex = 10;
            // 
            // edtDescription
            // 
            this.edtDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource1, "Description", true));
            this.edtDescription.Location = new System.Drawing.Point(461, 38);
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.Size = new System.Drawing.Size(190, 20);
            this.edtDescription.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(398, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(57, 13);
            this.label11.TabIndex = 125;
            this.label11.Text = "Reference";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(395, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 13);
            this.label12.TabIndex = 126;
            this.label12.Text = "Description";
            // 
            // lkupBankAccount
            // 
            this.lkupBankAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "BankAccount", true));
            this.lkupBankAccount.IntValue = 0;
            this.lkupBankAccount.Location = new System.Drawing.Point(461, 80);
            this.lkupBankAccount.Name = "lkupBankAccount";
            this.lkupBankAccount.ReadOnly = false;
            this.lkupBankAccount.Size = new System.Drawing.Size(190, 20);
            this.lkupBankAccount.TabIndex = 12;
            this.lkupBankAccount.Value = 0;
            // 
            // edtBankReference
            // 
            this.edtBankReference.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtBankReference.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource1, "BankReference", true));
            this.edtBankReference.Location = new System.Drawing.Point(461, 106);
            this.edtBankReference.Name = "edtBankReference";
            this.edtBankReference.Size = new System.Drawing.Size(190, 20);
            this.edtBankReference.TabIndex = 13;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(380, 83);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 13);
            this.label13.TabIndex = 129;
            this.label13.Text = "Bank Account";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(371, 109);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 13);
            this.label14.TabIndex = 130;
            this.label14.Text = "Bank Reference";
            // 
            // lkupGLJournal
            // 
            this.lkupGLJournal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "GeneralLedgerJournal", true));
            this.lkupGLJournal.IntValue = 0;
            this.lkupGLJournal.Location = new System.Drawing.Point(461, 132);
            this.lkupGLJournal.Name = "lkupGLJournal";
            this.lkupGLJournal.ReadOnly = true;
            this.lkupGLJournal.Size = new System.Drawing.Size(190, 20);
            this.lkupGLJournal.TabIndex = 131;
            this.lkupGLJournal.Value = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(397, 135);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(58, 13);
            this.label15.TabIndex = 132;
            this.label15.Text = "GL Journal";
            // 
            // lkupStaff
            // 
            this.lkupStaff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "EnteredByStaff", true));
            this.lkupStaff.IntValue = 0;
            this.lkupStaff.Location = new System.Drawing.Point(462, 189);
            this.lkupStaff.Name = "lkupStaff";
            this.lkupStaff.ReadOnly = true;
            this.lkupStaff.Size = new System.Drawing.Size(190, 20);
            this.lkupStaff.TabIndex = 133;
            this.lkupStaff.Value = 0;
            // 
            // edtEnteredDate
            // 
            this.edtEnteredDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "EnteredDateTime", true));
            this.edtEnteredDate.Location = new System.Drawing.Point(462, 215);
            this.edtEnteredDate.Name = "edtEnteredDate";
            this.edtEnteredDate.ReadOnly = true;
            this.edtEnteredDate.Size = new System.Drawing.Size(190, 20);
            this.edtEnteredDate.TabIndex = 134;
            this.edtEnteredDate.TabStop = false;
            // 
            // edtTransactionDate
            // 
            this.edtTransactionDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource1, "TransactionDate", true));
            this.edtTransactionDate.Location = new System.Drawing.Point(462, 241);
            this.edtTransactionDate.Name = "edtTransactionDate";
            this.edtTransactionDate.Size = new System.Drawing.Size(190, 20);
            this.edtTransactionDate.TabIndex = 14;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(373, 192);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 13);
            this.label16.TabIndex = 136;
            this.label16.Text = "Entered By Staff";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(387, 218);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 13);
            this.label17.TabIndex = 137;
            this.label17.Text = "Entered Date";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(367, 244);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(89, 13);
            this.label18.TabIndex = 138;
            this.label18.Text = "Transaction Date";
            // 
            // button_ViewJournal
            // 
            this.button_ViewJournal.Location = new System.Drawing.Point(461, 157);
            this.button_ViewJournal.Name = "button_ViewJournal";
            this.button_ViewJournal.Size = new System.Drawing.Size(190, 23);
            this.button_ViewJournal.TabIndex = 139;
            this.button_ViewJournal.Text = "View GL Journal";
            this.button_ViewJournal.UseVisualStyleBackColor = true;
            this.button_ViewJournal.Click += new System.EventHandler(this.button1_Click);
            // 
            // CashBookStatementTransactionAnalysisEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 392);
            this.Controls.Add(this.button_ViewJournal);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.edtTransactionDate);
            this.Controls.Add(this.edtEnteredDate);
            this.Controls.Add(this.lkupStaff);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.lkupGLJournal);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.edtBankReference);
            this.Controls.Add(this.lkupBankAccount);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.edtDescription);
            this.Controls.Add(this.edtReference);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.edtOtherCurrencyAmount);
            this.Controls.Add(this.edtTotalTax);
            this.Controls.Add(this.edtCashBookAmount);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lkupTax);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lkupDepartment);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.lkupCompany);
            this.Controls.Add(this.lkupGLAccount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lkupAccount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupAccountTransactionType);
            this.MinimumSize = new System.Drawing.Size(500, 307);
            this.Name = "CashBookStatementTransactionAnalysisEdit";
            this.Text = "Cash Book Statement Transaction Analysis Edit";
            this.Load += new System.EventHandler(this.CashBookStatementTransactionAnalysisEdit_Load);
            this.Controls.SetChildIndex(this.lkupAccountTransactionType, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupAccount, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lkupGLAccount, 0);
            this.Controls.SetChildIndex(this.lkupCompany, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.lkupDepartment, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.lkupTax, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.edtCashBookAmount, 0);
            this.Controls.SetChildIndex(this.edtTotalTax, 0);
            this.Controls.SetChildIndex(this.edtOtherCurrencyAmount, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.edtReference, 0);
            this.Controls.SetChildIndex(this.edtDescription, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.lkupBankAccount, 0);
            this.Controls.SetChildIndex(this.edtBankReference, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.lkupGLJournal, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.lkupStaff, 0);
            this.Controls.SetChildIndex(this.edtEnteredDate, 0);
            this.Controls.SetChildIndex(this.edtTransactionDate, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.label17, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.button_ViewJournal, 0);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Constructors
        public CashBookStatementTransactionAnalysisEdit()
        {
            // Only builds the controls; data binding waits for Load, once DataRowPassed has been
            // set.
            InitializeComponent();
        }
        #endregion Constructors

        #region Event Handlers
        private void CashBookStatementTransactionAnalysisEdit_Load(
            object sender,
            System.EventArgs e
            )
        {
            // Limits the GL account lookup before any value is bound to it.
            this.lkupGLAccount.RestrictToAllowedOnly = true;

            // The form edits a clone, so the caller's row changes only through HandleAccept and a
            // cancel needs no undo.
            DataTable localDataTable = VeldazoDR.CreateTableAndCloneRow( DataRowPassed );
            CashBookStatementTransactionAnalysisDR rowToUse = new CashBookStatementTransactionAnalysisDR( localDataTable.Rows[0] );

            BindingSource1.DataSource = rowToUse;

            // The column is optional; when it is present and non-empty it is added to the caption
            // after " - ".
            if( localDataTable.Columns.Contains("AccountDescription") )
            {
                string accountDescription =HelperObject.ObjectToString( rowToUse.Row["AccountDescription"] );

                if( !string.IsNullOrEmpty( accountDescription ) )
                {
                    this.Text = this.Text + " - " + accountDescription;
                }
            }

            // Only a positive Oid is shown in the status panel.
            if( rowToUse.Oid > 0 )
            {
                this.SetStatusPanelOid( rowToUse.Oid.ToString() );
            }

            // The three controls are enabled after SetFormReadOnly so the journal view, the bank
            // account and Accept stay usable on a posted row.
            if( rowToUse.Posted == true )
            {
                SetFormReadOnly();
                this.button_ViewJournal.Enabled = true;
                this.lkupBankAccount.Enabled = true;
                this.button_Accept.Enabled = true;
                this.StatusStripText = "Posted Transactions cannot be updated";
            }

            // The row's Description is appended after any account description, with no separator.
            this.Text += rowToUse.Description;
        }

        /// <summary>
        /// This hides the base Show, so the security check runs only when the form is shown through
        /// this type.
        /// </summary>
        public void Show()
        {
            System.Data.DataSet dataSet = DataRowPassed.Table.DataSet;
            System.Data.DataTable tempSecurityCrudTable = null;

            // With no SecurityCrud table the form opens with no permission checks; only the
            // table's first row is consulted.
            if( dataSet.Tables.Contains( "SecurityCrud" ) == true )
            {
                tempSecurityCrudTable = dataSet.Tables["SecurityCrud"];
                SecurityCrudDR security = new SecurityCrudDR( tempSecurityCrudTable.Rows[0] );

                if( security.Read == false )
                {
                    // The exception is raised before base.Show, so a caller without read rights
                    // never sees the form.
                    throw new System.Exception( security.ReadErrorText );
                }

                if( security.Update == false )
                {
                    SetFormReadOnly();
                    this.StatusStripText = security.UpdateErrorText;
                }
            }
            base.Show();
        }

        /// <summary>
        /// Returns true only when the row was valid and copied back; any failure becomes status
        /// text and the method returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                // Commits values still pending in the bound controls so that IsValid checks what
                // is on screen.
                this.BindingSource1.EndEdit();
                CashBookStatementTransactionAnalysisDR sourceRow = this.BindingSource1.DataSource as CashBookStatementTransactionAnalysisDR;
                string isValid = sourceRow.IsValid();

                // IsValid reports failure as a non-empty message; null or empty means the row is
                // acceptable.
                if( string.IsNullOrEmpty( isValid ) == false )
                {
                    throw new System.Exception( isValid );
                }

                // Copies the edited clone into the caller's row; this is the only place the
                // caller's row is changed.
                VeldazoDR.CopyFromBindingSourceToRow( this.BindingSource1, this.DataRowPassed );

                System.Data.DataTable localDataTable = DataRowPassed.Table;

                if( localDataTable.Columns.Contains("AccountDescription") )
                {
                    string accountDescription = "";

                    // A customer account's lookup text wins, then the GL account's; for example
                    // Account 0 with GL account 42 stores the GL lookup text, and both zero store
                    // an empty string.
                    if( lkupAccount.IntValue > 0 )
                    {
                        accountDescription = this.lkupAccount.Text;
                    }
                    else if( this.lkupGLAccount.IntValue > 0 )
                    {
                        accountDescription = this.lkupGLAccount.Text;
                    }
                    DataRowPassed["AccountDescription"] = accountDescription;
                }

                if( this.AcceptHandler != null )
                {
                    // The handler receives the caller's row, which by now holds the accepted
                    // values.
                    AcceptHandler( DataRowPassed );
                }
                return true;
            }
            catch( System.Exception ex )
            {
                this.StatusStripText = ex.Message;
            }
            return false;
        }

        public override bool HandleCancel()
        {
            // Only the binding is rolled back; the caller's row was never touched, so nothing else
            // needs undoing.
            this.BindingSource1.CancelEdit();

            if( this.CancelHandler != null )
            {
                CancelHandler( DataRowPassed );
            }
            return true;
        }
        #endregion Event Handlers

        #region Event Helpers
        /// <summary>
        /// Called from Leave events, which may fire before binding has written the control values,
        /// so amount and tax are copied onto the row first.
        /// </summary>
        private void RecalculateTax()
        {
            CashBookStatementTransactionAnalysisDR theRow = this.BindingSource1.DataSource as CashBookStatementTransactionAnalysisDR;
            theRow.Amount = ( decimal )this.edtCashBookAmount.Value;
            theRow.Tax = ( int )this.lkupTax.Value;

            // With tax 0 no service call is made and the row's tax amounts keep their earlier
            // values.
            if( theRow.Tax != 0 )
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                decimal netAmount = 0.0M;
                decimal taxAmount1 = 0.0M;
                decimal taxAmount2 = 0.0M;
                decimal taxAmount3 = 0.0M;

                // The service returns three tax components through ref arguments; the net amount
                // it returns is not stored.
                commonService.CalculateNetTax( theRow.Tax,
                                               theRow.Amount,
                                               ref netAmount,
                                               ref taxAmount1,
                                               ref taxAmount2,
                                               ref taxAmount3
                                               );
                theRow.TaxAmount1 = taxAmount1;
                theRow.TaxAmount2 = taxAmount2;
                theRow.TaxAmount3 = taxAmount3;

                // Total tax is read-only on screen, so it is pushed to the control explicitly.
                this.edtTotalTax.Value = theRow.TotalTax;
            }
        }
        #endregion Event Helpers

        private void edtCashBookAmount_Leave(
            object sender,
            System.EventArgs e
            )
        {
            try
            {
                this.RecalculateTax();
            }
            catch( System.Exception ex )
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void lkupTax_Leave(
            object sender,
            System.EventArgs e
            )
        {
            // Recalculation is skipped while the lookup's browse is running.
            if( this.lkupTax.InHandleBrowse == false )
            {
                try
                {
                    this.RecalculateTax();
                }
                catch( System.Exception ex )
                {
                    this.StatusStripText = ex.Message;
                }
            }
        }

        private void lkupAccount_Leave(
            object sender,
            System.EventArgs e
            )
        {
            if( this.lkupAccount.InHandleBrowse == false )
            {
                // For a chosen account the chain is account, then its account type, then that
                // type's default cash receipt transaction type; each step reads the first row of
                // the returned DataSet.
                if( ( int )this.lkupAccount.Value != 0 )
                {
                    AccountService localAccountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                    System.Data.DataSet localDataSet = localAccountService.GetAccountDataSet( ( int )this.lkupAccount.Value );
                    AccountDR account = new AccountDR( localDataSet.Tables[0].Rows[0] );

                    if( account != null )
                    {
                        CashBookStatementTransactionAnalysisDR row = this.BindingSource1.DataSource as CashBookStatementTransactionAnalysisDR;

                        localDataSet = localAccountService.GetAccountTypeDataSet( account.AccountType );
                        AccountTypeDR accountType = new AccountTypeDR( localDataSet.Tables[0].Rows[0] );

                        localDataSet = localAccountService.GetAccountTransactionTypeDataSet( accountType.DefaultCashReceiptAccountTransactionType );
                        AccountTransactionTypeDR accountTransactionType = new AccountTransactionTypeDR( localDataSet.Tables[0].Rows[0] );

                        if( accountTransactionType != null )
                        {
                            // set the transaction type to default for the account type
                            // if a transaction type is already nominated leave it
                            if( ( int )this.lkupAccountTransactionType.Value == 0 )
                            {
                                row.AccountTransactionType = accountType.DefaultCashReceiptAccountTransactionType;
                                row.Tax = accountTransactionType.Tax;
                            }
                        }

                        // default the Company, Branch and Department from the account
                        row.Company = account.Company;
                        row.Branch = account.Branch;
                        row.Department = account.Department;

                        // Moves the user on to the amount once the defaults are filled in.
                        this.edtCashBookAmount.Focus();
                    }
                }
            }
        }

        private void lkupGLAccount_Leave(
            object sender,
            System.EventArgs e
            )
        {
            if( this.lkupGLAccount.InHandleBrowse == false )
            {
                try
                {
                    int glAccountOid = this.lkupGLAccount.IntValue;
                    CashBookStatementTransactionAnalysisDR row = this.BindingSource1.DataSource as CashBookStatementTransactionAnalysisDR;

                    // Defaults are filled only for a chosen GL account on a row with no company
                    // yet.
                    if( ( glAccountOid != 0 ) && ( row.Company == 0 ) )
                    {
                        // get the defaults from the Database Manager, the local copy
                        CommonService localCommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                        DatabaseManagerDR localDatabaseManager = localCommonService.GetDatabaseManagerDR();

                        if( row.Company == 0 )
                        {
                            row.Company = localDatabaseManager.DefaultCompany;
                        }

                        // Branch and department are filled one by one, only where zero; Company 0
                        // with Branch 3 takes the default company and department but keeps branch
                        // 3.
                        if( row.Branch == 0 )
                        {
                            row.Branch = localDatabaseManager.DefaultBranch;
                        }

                        if( row.Department == 0 )
                        {
                            row.Department = localDatabaseManager.DefaultDepartment;
                        }
                    }
                }
                catch( System.Exception ex )
                {
                    this.StatusStripText = ex.Message;
                }
            }
        }

        private void button1_Click( object sender, EventArgs e )
        {
            try
            {
                int generalLedgerJournalOid = this.lkupGLJournal.IntValue;

                // Zero means no journal is linked to the row yet, so there is nothing to preview
                // and the message goes to the status strip.
                if( generalLedgerJournalOid == 0 )
                {
                    throw new System.Exception( "Journal has not yet been posted" );
                }

                // create the report
                Veldazo.Report.GeneralLedgerJournalReport report = new Veldazo.Report.GeneralLedgerJournalReport();

                // The report must be initialised with the journal Oid before ShowPreview.
                report.Init( generalLedgerJournalOid );
                report.ShowPreview();
            }
            catch( System.Exception ex )
            {
                this.StatusStripText = ex.Message;
            }
        }

    }
}
