/*
 * Lets the user filter cash book cross references and browse them in a grid, and add, edit or
 * delete entries from there. Each search, clear and the form's load call
 * LoadDataSetAndAssignToGrid, which turns the filter controls into one SQL query and binds the
 * result to the grid. The context menu items and the accept action open CashBookCrossReferenceEdit
 * forms. Their accept callbacks re-query only the changed row through UpdateRowFromSelectQuery, so
 * the rest of the grid is not reloaded. In lookup mode, accepting hands the highlighted row to
 * AcceptHandler instead of opening an editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Browse form whose Handle* overrides supply the search, clear, accept, add, edit and delete
    /// behaviour for cash book cross references.
    /// </summary>
    public class CashBookCrossReferenceBrowse : BaseBrowseForm
    {
		private System.ComponentModel.IContainer components;
		private DataGridViewBase grdCashBookCrossReference;
		private UpperCaseEdit edtKeywords;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
		private BaseCombo cmbTransactionType;
		private System.Windows.Forms.Label label3;
		private UpperCaseEdit edtCode;
		private UpperCaseEdit edtParticulars;
		private UpperCaseEdit edtReference;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private AccountLookup lkupAccount;
		private GeneralLedgerAccountLookUp lkupGLAccount;
		private AccountTypeLookUp lkupAccountType;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private MoneyEdit edtAmount;
		private System.Windows.Forms.Label label10;
		private CashBookBankAccountLookUp lkupCashBookBankAccount;
		private IntegerEdit edtTopNumber;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.DataGridViewTextBoxColumn BankAccount;
		private System.Windows.Forms.DataGridViewTextBoxColumn ExpiryDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn Particulars;
		private System.Windows.Forms.DataGridViewTextBoxColumn Code;
		private System.Windows.Forms.DataGridViewTextBoxColumn Reference;
		private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
		private System.Windows.Forms.DataGridViewTextBoxColumn AccountCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn BankTransactionType;
		/// <summary>
		/// Bound to OtherPartyDescription in the designer, while the other bound columns get their
		/// DataPropertyName in LoadDataSetAndAssignToGrid.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		/// <summary>
		/// Holds the most recent query result; TransactionEditAcceptCallback searches its first
		/// table for the row to refresh.
		/// </summary>
		private DataSet DataSet;

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookCrossReferenceBrowse));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.grdCashBookCrossReference = new Veldazo.DataGridViewBase();
			this.edtKeywords = new Veldazo.UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbTransactionType = new Veldazo.BaseCombo();
			this.label3 = new System.Windows.Forms.Label();
			this.edtCode = new Veldazo.UpperCaseEdit();
			this.edtParticulars = new Veldazo.UpperCaseEdit();
			this.edtReference = new Veldazo.UpperCaseEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lkupAccount = new Veldazo.AccountLookup();
			this.lkupGLAccount = new Veldazo.GeneralLedgerAccountLookUp();
			this.lkupAccountType = new Veldazo.AccountTypeLookUp();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.edtAmount = new Veldazo.MoneyEdit();
			this.label10 = new System.Windows.Forms.Label();
			this.lkupCashBookBankAccount = new Veldazo.CashBookBankAccountLookUp();
			this.edtTopNumber = new Veldazo.IntegerEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.BankAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ExpiryDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Particulars = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Reference = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AccountCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BankTransactionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.grdCashBookCrossReference)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Search
			// 
			this.button_Search.BackColor = System.Drawing.Color.White;
			this.button_Search.ForeColor = System.Drawing.Color.Black;
			this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
			this.button_Search.Location = new System.Drawing.Point(506, 491);
			this.button_Search.TabIndex = 10;
			this.button_Search.UseVisualStyleBackColor = false;
			// 
			// button_Clear
			// 
			this.button_Clear.BackColor = System.Drawing.Color.White;
			this.button_Clear.ForeColor = System.Drawing.Color.Black;
			this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
			this.button_Clear.Location = new System.Drawing.Point(616, 491);
			this.button_Clear.TabIndex = 11;
			this.button_Clear.UseVisualStyleBackColor = false;
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(836, 491);
			this.button_Cancel.TabIndex = 13;
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(726, 491);
			this.button_Accept.TabIndex = 12;
			// 
			// grdCashBookCrossReference
			// 
			this.grdCashBookCrossReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.grdCashBookCrossReference.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdCashBookCrossReference.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BankAccount,
            this.ExpiryDate,
            this.Particulars,
            this.Code,
            this.Reference,
            this.Amount,
            this.AccountCode,
            this.BankTransactionType,
            this.Column1});
			this.grdCashBookCrossReference.Location = new System.Drawing.Point(12, 12);
			this.grdCashBookCrossReference.Name = "grdCashBookCrossReference";
			this.grdCashBookCrossReference.Size = new System.Drawing.Size(917, 318);
			this.grdCashBookCrossReference.TabIndex = 103;
			// 
			// edtKeywords
			// 
			this.edtKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.edtKeywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtKeywords.Location = new System.Drawing.Point(12, 366);
			this.edtKeywords.Name = "edtKeywords";
			this.edtKeywords.Size = new System.Drawing.Size(251, 20);
			this.edtKeywords.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 350);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(198, 13);
			this.label1.TabIndex = 105;
			this.label1.Text = "Keywords (Particulars, Code, Reference)";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 389);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(75, 13);
			this.label2.TabIndex = 107;
			this.label2.Text = "Bank Account";
			// 
			// cmbTransactionType
			// 
			this.cmbTransactionType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmbTransactionType.DataSource = null;
			this.cmbTransactionType.DisplayMember = "";
			this.cmbTransactionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTransactionType.Location = new System.Drawing.Point(12, 444);
			this.cmbTransactionType.Name = "cmbTransactionType";
			this.cmbTransactionType.ReadOnly = false;
			this.cmbTransactionType.Size = new System.Drawing.Size(251, 21);
			this.cmbTransactionType.TabIndex = 3;
			this.cmbTransactionType.ValueMember = "";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 428);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 13);
			this.label3.TabIndex = 109;
			this.label3.Text = "Transaction Type";
			// 
			// edtCode
			// 
			this.edtCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.edtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtCode.Location = new System.Drawing.Point(280, 405);
			this.edtCode.Name = "edtCode";
			this.edtCode.Size = new System.Drawing.Size(192, 20);
			this.edtCode.TabIndex = 5;
			// 
			// edtParticulars
			// 
			this.edtParticulars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.edtParticulars.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtParticulars.Location = new System.Drawing.Point(280, 366);
			this.edtParticulars.Name = "edtParticulars";
			this.edtParticulars.Size = new System.Drawing.Size(192, 20);
			this.edtParticulars.TabIndex = 4;
			// 
			// edtReference
			// 
			this.edtReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.edtReference.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edtReference.Location = new System.Drawing.Point(280, 445);
			this.edtReference.Name = "edtReference";
			this.edtReference.Size = new System.Drawing.Size(192, 20);
			this.edtReference.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(277, 389);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 13);
			this.label4.TabIndex = 113;
			this.label4.Text = "Code";
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(277, 350);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 13);
			this.label5.TabIndex = 114;
			this.label5.Text = "Particulars";
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(277, 428);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(57, 13);
			this.label6.TabIndex = 115;
			this.label6.Text = "Reference";
			// 
			// lkupAccount
			// 
			this.lkupAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lkupAccount.IntValue = 0;
			this.lkupAccount.Location = new System.Drawing.Point(491, 366);
			this.lkupAccount.Name = "lkupAccount";
			this.lkupAccount.ReadOnly = false;
			this.lkupAccount.Size = new System.Drawing.Size(228, 20);
			this.lkupAccount.TabIndex = 7;
			this.lkupAccount.Value = 0;
			// 
			// lkupGLAccount
			// 
			this.lkupGLAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lkupGLAccount.IntValue = 0;
			this.lkupGLAccount.Location = new System.Drawing.Point(491, 405);
			this.lkupGLAccount.Name = "lkupGLAccount";
			this.lkupGLAccount.ReadOnly = false;
			this.lkupGLAccount.Size = new System.Drawing.Size(228, 20);
			this.lkupGLAccount.TabIndex = 8;
			this.lkupGLAccount.Value = 0;
			// 
			// lkupAccountType
			// 
			this.lkupAccountType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lkupAccountType.IntValue = 0;
			this.lkupAccountType.Location = new System.Drawing.Point(491, 445);
			this.lkupAccountType.Name = "lkupAccountType";
			this.lkupAccountType.ReadOnly = false;
			this.lkupAccountType.Size = new System.Drawing.Size(228, 20);
			this.lkupAccountType.TabIndex = 9;
			this.lkupAccountType.TabStop = false;
			this.lkupAccountType.Value = 0;
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(488, 350);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(47, 13);
			this.label7.TabIndex = 119;
			this.label7.Text = "Account";
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(488, 389);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 13);
			this.label8.TabIndex = 120;
			this.label8.Text = "GL Account";
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(488, 428);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(74, 13);
			this.label9.TabIndex = 121;
			this.label9.Text = "Account Type";
			// 
			// edtAmount
			// 
			this.edtAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.edtAmount.Location = new System.Drawing.Point(739, 366);
			this.edtAmount.Name = "edtAmount";
			this.edtAmount.Size = new System.Drawing.Size(190, 20);
			this.edtAmount.TabIndex = 9;
			// 
			// label10
			// 
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(736, 350);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(43, 13);
			this.label10.TabIndex = 123;
			this.label10.Text = "Amount";
			// 
			// lkupCashBookBankAccount
			// 
			this.lkupCashBookBankAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lkupCashBookBankAccount.IntValue = 0;
			this.lkupCashBookBankAccount.Location = new System.Drawing.Point(12, 405);
			this.lkupCashBookBankAccount.Name = "lkupCashBookBankAccount";
			this.lkupCashBookBankAccount.ReadOnly = false;
			this.lkupCashBookBankAccount.Size = new System.Drawing.Size(251, 20);
			this.lkupCashBookBankAccount.TabIndex = 2;
			this.lkupCashBookBankAccount.Value = 0;
			// 
			// edtTopNumber
			// 
			this.edtTopNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.edtTopNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.edtTopNumber.Location = new System.Drawing.Point(739, 405);
			this.edtTopNumber.Name = "edtTopNumber";
			this.edtTopNumber.Size = new System.Drawing.Size(111, 20);
			this.edtTopNumber.TabIndex = 124;
			// 
			// label11
			// 
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(736, 389);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(66, 13);
			this.label11.TabIndex = 125;
			this.label11.Text = "Top Number";
			// 
			// BankAccount
			// 
			this.BankAccount.HeaderText = "Bank Account";
			this.BankAccount.Name = "BankAccount";
			// 
			// ExpiryDate
			// 
			this.ExpiryDate.HeaderText = "Expiry Date";
			this.ExpiryDate.Name = "ExpiryDate";
			// 
			// Particulars
			// 
			this.Particulars.HeaderText = "Particulars";
			this.Particulars.Name = "Particulars";
			this.Particulars.Width = 120;
			// 
			// Code
			// 
			this.Code.HeaderText = "Code";
			this.Code.Name = "Code";
			// 
			// Reference
			// 
			this.Reference.HeaderText = "Reference";
			this.Reference.Name = "Reference";
			this.Reference.Width = 120;
			// 
			// Amount
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Format = "n2";
			dataGridViewCellStyle1.NullValue = null;
			this.Amount.DefaultCellStyle = dataGridViewCellStyle1;
			this.Amount.HeaderText = "Amount";
			this.Amount.Name = "Amount";
			// 
			// AccountCode
			// 
			this.AccountCode.HeaderText = "Account Code";
			this.AccountCode.Name = "AccountCode";
			// 
			// BankTransactionType
			// 
			this.BankTransactionType.HeaderText = "Bank Transaction Type";
			this.BankTransactionType.Name = "BankTransactionType";
			this.BankTransactionType.Width = 120;
			// 
			// Column1
			// 
			this.Column1.DataPropertyName = "OtherPartyDescription";
			this.Column1.HeaderText = "Other Party";
			this.Column1.Name = "Column1";
			// 
			// CashBookCrossReferenceBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(939, 539);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.edtTopNumber);
			this.Controls.Add(this.lkupCashBookBankAccount);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.edtAmount);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lkupAccountType);
			this.Controls.Add(this.lkupGLAccount);
			this.Controls.Add(this.lkupAccount);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.edtReference);
			this.Controls.Add(this.edtParticulars);
			this.Controls.Add(this.edtCode);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbTransactionType);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.grdCashBookCrossReference);
			this.Controls.Add(this.edtKeywords);
			this.Controls.Add(this.label1);
			this.MinimumSize = new System.Drawing.Size(600, 407);
			this.Name = "CashBookCrossReferenceBrowse";
			this.Text = "Cash Book Cross Reference Browse";
			this.Load += new System.EventHandler(this.CashBookCrossReferenceBrowse_Load);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.edtKeywords, 0);
			this.Controls.SetChildIndex(this.grdCashBookCrossReference, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Search, 0);
			this.Controls.SetChildIndex(this.button_Clear, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.cmbTransactionType, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.edtCode, 0);
			this.Controls.SetChildIndex(this.edtParticulars, 0);
			this.Controls.SetChildIndex(this.edtReference, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.lkupAccount, 0);
			this.Controls.SetChildIndex(this.lkupGLAccount, 0);
			this.Controls.SetChildIndex(this.lkupAccountType, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.edtAmount, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.lkupCashBookBankAccount, 0);
			this.Controls.SetChildIndex(this.edtTopNumber, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			((System.ComponentModel.ISupportInitialize)(this.grdCashBookCrossReference)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public CashBookCrossReferenceBrowse()
		{
			InitializeComponent();
			
			// Allow security to be checked
			if (!DesignMode)
			{
				// Force a security check
				CashBookService service = ClientApplicationManager.Instance.Factory.GetCashBookService();
				// The role check runs only outside DesignMode, so the form designer can build the
				// form without reaching the services.
				CashBookManagerDR manager = service.GetCashBookManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(manager.MaintenanceSecurityRole);
			}
		}

		/// <summary>
		/// Every query starts from this text. The WHERE clause matches every row, so each filter
		/// can simply append "AND ...". For example, topNumber 50 gives "SELECT  TOP 50
		/// CashBookCrossReference.*, ...", and 0 adds no TOP at all.
		/// </summary>
		private string GetBaseSelectSql(int topNumber)
		{
			string sql = "SELECT ";

			if (topNumber != 0)
			{
				sql += " TOP " + topNumber;
			}

			sql += " CashBookCrossReference.*, ";
			sql += " CashBookBankAccount.Description AS CashBookBankAccountDescription, ";
			sql += " CashBookBankAccount.Code AS CashBookBankAccountCode ";
			sql += "FROM CashBookCrossReference ";
			// A LEFT JOIN keeps cross references with no matching bank account; their description
			// and code columns come back null.
			sql += "LEFT JOIN CashBookBankAccount ON CashBookCrossReference.CashBookBankAccount=CashBookBankAccount.Oid ";
			sql += "WHERE CashBookCrossReference.OID is not null ";

			return sql;
		}

        /// <summary>
        /// Re-reads one record with the same columns as the grid query and copies them into
        /// browseRow. The copy happens only when exactly one row comes back. The row is made
        /// visible in the grid whether or not it was updated.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            // Build the sql select from query
            string sql = GetBaseSelectSql(0);
            // Passing 0 to GetBaseSelectSql leaves out TOP, so the Top Number box cannot hide the
            // record being refreshed.
            sql += " AND CashBookCrossReference.Oid=" + oid + " ";
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

            // Refresh 
            DataSet set = commonService.GetDataSetFromSql(sql);
            if (set != null && set.Tables[0].Rows.Count == 1)
            {
                DataRow informationRow = set.Tables[0].Rows[0];
                CashBookCrossReferenceDR cashBookCrossReferenceDR = new CashBookCrossReferenceDR(informationRow);
                
				// Update the browse row with the new values
                VeldazoDR.CopyFromOneRowToAnotherRow(informationRow, browseRow);
            }

			// Make sure this is viewable
			DataGridViewBase.SetRowVisibleInDataGridView(grdCashBookCrossReference, browseRow);
		}

		/// <summary>
		/// Builds the query from every filter control, runs it, and rebinds the grid. Empty text,
		/// zero amounts and zero lookups add no condition. Any failure is rethrown with a
		/// browse-specific message prefix for the callers to show.
		/// </summary>
		private void LoadDataSetAndAssignToGrid()
		{
			string sql = GetBaseSelectSql(edtTopNumber.IntValue);

			if (!string.IsNullOrEmpty(edtKeywords.Text))
			{
				// Each keyword is tried against all three columns and any single match is enough.
				// For "ABC DEF" the result is "AND ((Code LIKE '%ABC%') OR (Code LIKE '%DEF%') OR
				// (Particulars ...) ... OR (Reference LIKE '%DEF%')) ".
				string [] keywords = edtKeywords.Text.Split(' ');

				// Append the keywords
				sql += "AND (";

				string [] columns =
				{
					"CashBookCrossReference.Code",
					"CashBookCrossReference.Particulars",
					"CashBookCrossReference.Reference"
				};

				foreach (string column in columns)
				{
					foreach (string keyword in keywords)
					{
						// Single quotes are doubled so that the keyword stays inside the SQL
						// string literal.
						sql += "(" + column + " LIKE '%" + keyword.Replace("'", "''") + "%') ";
						sql += "OR ";
					}

					// Remove the last OR
					sql = sql.Remove(sql.Length - 4);
					sql += " OR ";
				}

				// Remove the last OR
				sql = sql.Remove(sql.Length - 4);
				sql += ") ";
			}

			if (lkupCashBookBankAccount.IntValue > 0)
			{
				sql += "AND CashBookCrossReference.CashBookBankAccount=" + ((int) lkupCashBookBankAccount.Value) + " ";
			}

			// The combo must already hold a value, because it is cast to int here. Only selected
			// values of zero or above add a transaction type condition.
			if ((int)cmbTransactionType.SelectedValue >= 0)
			{
				sql += "AND CashBookCrossReference.BankTransactionType=" + ((int) cmbTransactionType.SelectedValue) + " ";
			}

			if (!string.IsNullOrEmpty(edtReference.Text))
			{
				// Reference, Particulars and Code match on a prefix (text followed by %), whereas
				// keywords match anywhere in the column.
				sql += "AND CashBookCrossReference.Reference LIKE '" + edtReference.Text.Replace("'", "''") + "%' ";
			}

			if (!string.IsNullOrEmpty(edtParticulars.Text))
			{
				sql += "AND CashBookCrossReference.Particulars LIKE '" + edtParticulars.Text.Replace("'", "''") + "%' ";
			}

			if (!string.IsNullOrEmpty(edtCode.Text))
			{
				sql += "AND CashBookCrossReference.Code LIKE '" + edtCode.Text.Replace("'", "''") + "%' ";
			}

			if ((decimal) edtAmount.Value != 0.0m)
			{
				// InvariantCulture keeps '.' as the decimal separator whatever the user's locale
				// is, so 12.50 becomes "Amount=12.50".
				sql += "AND CashBookCrossReference.Amount=" + ((decimal) edtAmount.Value).ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
			}

			// Check for the account
			if ((int) lkupAccount.Value > 0)
			{
				// The account, GL account and account type filters match through the transaction
				// analysis lines. A cross reference qualifies when any one of its lines matches.
				sql += "AND CashBookCrossReference.Oid IN (SELECT CashBookCrossReference FROM CashBookCrossReferenceTransactionAnalysis WHERE ";
				sql += "Account" + "=" + ((int) lkupAccount.Value) + ") ";
			}
		
			if ((int) lkupGLAccount.Value > 0)
			{
				sql += "AND CashBookCrossReference.Oid IN (SELECT CashBookCrossReference FROM CashBookCrossReferenceTransactionAnalysis WHERE ";
				sql += "GeneralLedgerAccount" + "=" + ((int) lkupGLAccount.Value) + ") ";
			}

			if ((int) lkupAccountType.Value > 0)
			{
				// Account type needs a second subquery, because the analysis lines store the
				// account and the account holds the type.
				sql += "AND CashBookCrossReference.Oid IN (SELECT CashBookCrossReference FROM CashBookCrossReferenceTransactionAnalysis WHERE " +
					"CashBookCrossReferenceTransactionAnalysis.Account IN (SELECT Oid FROM Account WHERE AccountType=" + (int) lkupAccountType.Value + ")) ";
			}

			CommonService service;
			try
			{
				// Build the sql in a generic way so we can swap in/out the service that is called
				service = ClientApplicationManager.Instance.Factory.GetCommonService();

				// Run the query
				DataSet = service.GetDataSetFromSql(sql);
				// The table is renamed so that the later lookups by name and the grid binding all
				// use "CashBookCrossReference".
				DataSet.Tables[0].TableName = "CashBookCrossReference";
				DataSet.Tables["CashBookCrossReference"].Columns.Add("BankTransactionTypeDescription", typeof(string));
				foreach (DataRow row in DataSet.Tables["CashBookCrossReference"].Rows)
				{
					// Fills an extra column with each row's BankTransactionType cast to the enum,
					// so the grid binds to that column and not to the raw number.
					row["BankTransactionTypeDescription"] = (enumCashBookStatementTransactionBankTransactionType) ((int) row["BankTransactionType"]);
				}
				grdCashBookCrossReference.DataSource = DataSet.Tables["CashBookCrossReference"];

				// Assign the datasource to the grid
				grdCashBookCrossReference.Columns["BankAccount"].DataPropertyName = "CashBookBankAccountDescription";
				grdCashBookCrossReference.Columns["Reference"].DataPropertyName = "Reference";
				grdCashBookCrossReference.Columns["Code"].DataPropertyName = "Code";
				grdCashBookCrossReference.Columns["Particulars"].DataPropertyName = "Particulars";
				grdCashBookCrossReference.Columns["Amount"].DataPropertyName = "Amount";
				grdCashBookCrossReference.Columns["BankTransactionType"].DataPropertyName = "BankTransactionTypeDescription";
			}
			catch (Exception e)
			{
				throw new Exception("Error loading the Cash Book Cross Reference browse: " + e.Message, e);
			}
		}
		
		private void CashBookCrossReferenceBrowse_Load(object sender, EventArgs e)
		{
			SetDefaultControlDetails(grdCashBookCrossReference);

			// The combo is filled and set to AL before the first load, because
			// LoadDataSetAndAssignToGrid casts its SelectedValue to int.
			cmbTransactionType.InitialiseComboUsingEnum(typeof(enumCashBookStatementTransactionBankTransactionTypeSelector), enumCashBookStatementTransactionBankTransactionTypeSelector.AL);

			// Runs here without a try, so a load error escapes this handler instead of appearing
			// in the status strip.
			LoadDataSetAndAssignToGrid();

			// Set datagrid defaults
			DataGridViewBase.SetDefaultsForADataGridView(grdCashBookCrossReference);

			// Default Dataview menu
			ContextMenuStrip menu = DataGridViewBase.GetContextMenuStripForADataGridView(grdCashBookCrossReference);
			// Shortcuts: F8 adds, F12 edits and Shift+F9 deletes, each through the same Handle*
			// methods as the form's other actions.
			menu.Items.Add(new ToolStripMenuItem("Add Cross Reference", Image.Add, new EventHandler(this.HandleAddEvent), Keys.F8));
			menu.Items.Add(new ToolStripMenuItem("Edit Cross Reference", Image.Edit, new EventHandler(this.HandleEditEvent), Keys.F12));
			menu.Items.Add(new ToolStripMenuItem("Delete Cross Reference", Image.Clear, new EventHandler(this.HandleDeleteEvent), Keys.F9 | Keys.Shift));
		}

		private void HandleAddEvent(object sender, EventArgs e)
		{
			// Fire conditions based on the active grid
			HandleAdd();
		}

		private void HandleEditEvent(object sender, EventArgs e)
		{
			// Fire conditions based on the active grid
			HandleEdit();
		}

		private void HandleDeleteEvent(object sender, EventArgs e)
		{
			// Fire conditions based on the active grid
			HandleDelete();
		}

		/// <summary>
		/// Returns true only in lookup mode and when no exception occurs, even if no AcceptHandler
		/// is set. Outside lookup mode it opens the editor for the current row and returns false.
		/// </summary>
		public override bool HandleAccept()
		{
			bool result = false;

			if (InLookup)
			{
				try
				{
					if (AcceptHandler != null)
					{
						DataRow row = grdCashBookCrossReference.GetHighlightedDataRowFromDataGridView();
						CashBookCrossReferenceDR dr = new CashBookCrossReferenceDR(row);
						AcceptHandler(dr);
					}
					result = true;
				}
				catch (Exception exception)
				{
					// A failed conversion or a handler error is shown on the status strip and
					// leaves the result false.
					StatusStripText = exception.Message;
				}
			}
			else
			{
				HandleEdit();
			}

			return result;
		}

		public override void HandleSearch()
		{
			try
			{
				LoadDataSetAndAssignToGrid();
			}
			catch (Exception e)
			{
				StatusStripText = e.Message;
			}
		}

		public override void HandleAdd()
		{
			try
			{
				CashBookCrossReferenceEdit cbcre = new CashBookCrossReferenceEdit();
				// Init(0) starts the editor on a new record. Its accept callback appends the saved
				// row to this grid.
				cbcre.Init(0);
				cbcre.MdiParent = MdiParent;
				cbcre.CancelHandler = TransactionAddCancelCallback;
				cbcre.AcceptHandler = TransactionAddAcceptCallback;
				cbcre.Show();
			}
			catch (Exception e)
			{
				StatusStripText = e.Message;
			}
		}

		public override void HandleEdit()
		{
			try
			{
				// If no row is current, CurrentRow is null and the exception goes to the status
				// strip like the other errors.
				DataGridViewRow row = grdCashBookCrossReference.Rows[grdCashBookCrossReference.CurrentRow.Index];

				// Get the datarow
				DataRow dataRow = ((DataRowView)row.DataBoundItem).Row;
				int oid = (int) dataRow["Oid"];

				// Make sure this is a valid record
				if (oid <= 0)
				{
					throw new Exception("Highlighted record not found to edit");
				}

				CashBookCrossReferenceEdit cbcre = new CashBookCrossReferenceEdit();
				cbcre.Init(oid);
				cbcre.MdiParent = MdiParent;
				// Only an accept callback is wired here; cancelling the edit leaves the grid as it
				// is.
				cbcre.AcceptHandler = TransactionEditAcceptCallback;
				cbcre.Show();
			}
			catch (Exception e)
			{
				StatusStripText = e.Message;
			}
		}

		public override void HandleDelete()
		{
			try
			{
				DataGridViewRow row = grdCashBookCrossReference.Rows[grdCashBookCrossReference.CurrentRow.Index];

				// Get the datarow
				DataRow dataRow = ((DataRowView)row.DataBoundItem).Row;
				int oid = (int) dataRow["Oid"];

				// Make sure this is a valid record
				if (oid <= 0)
				{
					throw new Exception("Highlighted record not found to delete");
				}

				CashBookService service = ClientApplicationManager.Instance.Factory.GetCashBookService();
				// The record is deleted through the service first, so if that call throws, the
				// grid and the dataset stay unchanged.
				service.DeleteCashBookCrossReference(oid);

				// Delete from the grid
				grdCashBookCrossReference.Rows.Remove(row);		// Delete the from the grid	
				// Marking the DataRow deleted keeps the bound table in step with the grid row that
				// was just removed.
				dataRow.Delete();								// Delete the row from the dataset
				grdCashBookCrossReference.Refresh();
			}
			catch (Exception e)
			{
				StatusStripText = e.Message;
			}
		}

		/// <summary>
		/// Resets most filters and reloads. The GL account, account type and top number controls
		/// keep their values, so they still apply to the reload.
		/// </summary>
		public override void HandleClear()
		{
			try
			{
				edtParticulars.Text = "";
				edtCode.Text = "";
				edtReference.Text = "";
				edtKeywords.Text = "";
				lkupCashBookBankAccount.Value = 0;
				cmbTransactionType.SelectedValue = enumCashBookStatementTransactionBankTransactionTypeSelector.AL;
				edtAmount.Value = 0.0m;
				lkupAccount.Value = 0;

				// Load the data 
				LoadDataSetAndAssignToGrid();
			}
			catch (Exception e)
			{
				StatusStripText = e.Message;
			}
		}

		private void TransactionAddCancelCallback(object canceled)
		{
			// Do nothing
		}

		private void TransactionEditAcceptCallback(object altered)
		{
			// The editor can outlive this browse form, so a callback that arrives after disposal
			// does nothing.
			if (IsDisposed)
			{
				return;
			}

			try
			{
				// Only the first row's Oid is used. The matching row in the loaded DataSet is
				// refreshed in place, and nothing changes if that Oid is not loaded.
				DataSet dataSet = altered as DataSet;
				if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
				{
					// Get the first (and only) oid
					int altOid = (int) dataSet.Tables[0].Rows[0]["Oid"];

					// Update the value of the update row in the grid for all the changed details
					foreach (DataRow informationRow in DataSet.Tables[0].Rows)
					{
						CashBookCrossReferenceDR cashBookCrossReferenceDR = new CashBookCrossReferenceDR(informationRow);
						// Find the row in the dataset
						if (cashBookCrossReferenceDR.Oid == altOid)
						{
							// Found it
							UpdateRowFromSelectQuery(altOid, informationRow);
							break;
						}
					}
				}
			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Appends a row for a newly saved record and then fills its columns from the database. A
		/// non-DataSet argument is ignored.
		/// </summary>
		private void TransactionAddAcceptCallback(object altered)
		{
			if (IsDisposed)
			{
				return;
			}

			try
			{
				DataSet dataSet = altered as DataSet;
				if (dataSet == null)
				{
					return;
				}

				// Create a new row in the grid
				DataTable dataTable = grdCashBookCrossReference.DataSource as DataTable;
				// If the grid has not been bound yet, a table is built with the record's columns
				// plus the two joined bank account columns, so the copied query row fits.
				if (dataTable == null)
				{
					dataTable = new DataTable();
					VeldazoDR.AddColumnsToTable(dataTable, CashBookCrossReferenceDR.DBColumnDefinitions);	// Add the normal columns
					dataTable.Columns.Add("CashBookBankAccountDescription", typeof(string));		// Add the missing data columns
					dataTable.Columns.Add("CashBookBankAccountCode", typeof(string));				// Add the missing data columns
					grdCashBookCrossReference.DataSource = dataTable;
				}
				DataRow row = dataTable.NewRow();
				dataTable.Rows.Add(row);

				// Populate for a basic save
				CashBookCrossReferenceDR cashBookCrossReferenceDR = new CashBookCrossReferenceDR(dataSet.Tables[0].Rows[0]);
				// Only Oid is set here; UpdateRowFromSelectQuery copies the remaining values from
				// a fresh query for that Oid.
				row["Oid"] = cashBookCrossReferenceDR.Oid;

				// Update the rest of the row from the Database
				UpdateRowFromSelectQuery(cashBookCrossReferenceDR.Oid, row);
			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}
    }
}
