/*
 * A browse form for payable accounts. The user sets filters, and HandleSearch turns them into a
 * SQL query: GetBaseSelectSql supplies the SELECT and joins, and LoadDataSetAndAssignToGrid
 * appends the WHERE clause. The query runs through CommonService, the computed payment-terms
 * column is filled in, and the first table is bound to the grid. Add and Edit open a
 * PayableAccountEdit window whose accept callback re-queries the single affected account, then
 * appends it to the grid's DataTable or refreshes its row there. Accept passes the highlighted row
 * to a lookup caller's AcceptHandler, or opens it for editing when the form is not in lookup mode.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
	public class PayableAccountBrowse : BaseBrowseForm
	{

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
				components.Dispose();

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Grid columns bind by DataPropertyName to the aliases produced by GetBaseSelectSql. For
		/// example, the PayablePaymentTerms column reads PayablePaymentTermsString, which the query
		/// returns empty and setNonDBFieldsInDataSet fills in afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayableAccountBrowse));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.switchEdit_Active = new SwitchEdit();
			this.upperCaseEdit_Keywords = new UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.button_TryKeywords = new Button();
			this.switchEdit_Balances = new SwitchEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.integerEdit_TopNumber = new IntegerEdit();
			this.dataGridViewBase1 = new DataGridViewBase();
			this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AccountString = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AccountTypeString = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpecialBuyingInstructions = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.InternalNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CompanyString = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.LastPrimaryInitiatorTransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.LastSettlorTransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PayablePaymentTerms = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Currency = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BranchString = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.label5 = new System.Windows.Forms.Label();
			this.lkupCompany = new CompanyLookUp();
			this.label4 = new System.Windows.Forms.Label();
			this.branchLookUp1 = new BranchLookUp();
			this.switchEdit_AlsoShowMainCompany = new SwitchEdit();
			this.switchEdit_NationalSupplier = new SwitchEdit();
			this.switchEdit_NoNationalSupplier = new SwitchEdit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Search
			// 
			this.button_Search.BackColor = System.Drawing.Color.White;
			this.button_Search.ForeColor = System.Drawing.Color.Black;
			this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
			this.button_Search.Location = new System.Drawing.Point(359, 548);
			this.button_Search.UseVisualStyleBackColor = false;
			// 
			// button_Clear
			// 
			this.button_Clear.BackColor = System.Drawing.Color.White;
			this.button_Clear.ForeColor = System.Drawing.Color.Black;
			this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
			this.button_Clear.Location = new System.Drawing.Point(469, 548);
			this.button_Clear.UseVisualStyleBackColor = false;
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(689, 548);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(579, 548);
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_Active.Checked = true;
			this.switchEdit_Active.Location = new System.Drawing.Point(550, 443);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
			this.switchEdit_Active.TabIndex = 11;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// upperCaseEdit_Keywords
			// 
			this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Keywords.BackColor = System.Drawing.Color.White;
			this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(12, 499);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(214, 20);
			this.upperCaseEdit_Keywords.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(12, 479);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(214, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "Keywords";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit_Code
			// 
			this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Code.BackColor = System.Drawing.Color.White;
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 459);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(12, 439);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// button_TryKeywords
			// 
			this.button_TryKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_TryKeywords.BackColor = System.Drawing.Color.White;
			this.button_TryKeywords.Location = new System.Drawing.Point(128, 456);
			this.button_TryKeywords.Name = "button_TryKeywords";
			this.button_TryKeywords.Size = new System.Drawing.Size(98, 23);
			this.button_TryKeywords.TabIndex = 3;
			this.button_TryKeywords.Text = "&Try Keywords";
			this.button_TryKeywords.UseVisualStyleBackColor = true;
			this.button_TryKeywords.Click += new System.EventHandler(this.button_TryKeywords_Click);
			// 
			// switchEdit_Balances
			// 
			this.switchEdit_Balances.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_Balances.Location = new System.Drawing.Point(550, 463);
			this.switchEdit_Balances.Name = "switchEdit_Balances";
			this.switchEdit_Balances.Size = new System.Drawing.Size(100, 20);
			this.switchEdit_Balances.TabIndex = 12;
			this.switchEdit_Balances.Text = "Balances";
			this.switchEdit_Balances.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.Location = new System.Drawing.Point(680, 443);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 20);
			this.label3.TabIndex = 15;
			this.label3.Text = "Top Number";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// integerEdit_TopNumber
			// 
			this.integerEdit_TopNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.integerEdit_TopNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.integerEdit_TopNumber.Location = new System.Drawing.Point(680, 463);
			this.integerEdit_TopNumber.Name = "integerEdit_TopNumber";
			this.integerEdit_TopNumber.Size = new System.Drawing.Size(100, 20);
			this.integerEdit_TopNumber.TabIndex = 16;
			// 
			// dataGridViewBase1
			// 
			this.dataGridViewBase1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.AccountString,
            this.AccountTypeString,
            this.Balance,
            this.SpecialBuyingInstructions,
            this.InternalNotes,
            this.CompanyString,
            this.LastPrimaryInitiatorTransactionDate,
            this.LastSettlorTransactionDate,
            this.PayablePaymentTerms,
            this.Currency,
            this.BranchString,
            this.Active});
			this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(789, 437);
			this.dataGridViewBase1.TabIndex = 0;
			// 
			// Code
			// 
			this.Code.DataPropertyName = "Code";
			this.Code.HeaderText = "Code";
			this.Code.Name = "Code";
			// 
			// AccountString
			// 
			this.AccountString.DataPropertyName = "AccountString";
			this.AccountString.FillWeight = 300F;
			this.AccountString.HeaderText = "Account";
			this.AccountString.Name = "AccountString";
			// 
			// AccountTypeString
			// 
			this.AccountTypeString.DataPropertyName = "AccountTypeString";
			this.AccountTypeString.HeaderText = "Account Type";
			this.AccountTypeString.Name = "AccountTypeString";
			// 
			// Balance
			// 
			this.Balance.DataPropertyName = "Balance";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Format = "N2";
			this.Balance.DefaultCellStyle = dataGridViewCellStyle1;
			this.Balance.HeaderText = "Balance";
			this.Balance.Name = "Balance";
			// 
			// SpecialBuyingInstructions
			// 
			this.SpecialBuyingInstructions.DataPropertyName = "SpecialBuyingInstructions";
			this.SpecialBuyingInstructions.FillWeight = 300F;
			this.SpecialBuyingInstructions.HeaderText = "Special Buying Instructions";
			this.SpecialBuyingInstructions.Name = "SpecialBuyingInstructions";
			// 
			// InternalNotes
			// 
			this.InternalNotes.DataPropertyName = "InternalNotes";
			this.InternalNotes.HeaderText = "Internal Notes";
			this.InternalNotes.Name = "InternalNotes";
			// 
			// CompanyString
			// 
			this.CompanyString.DataPropertyName = "CompanyString";
			this.CompanyString.HeaderText = "Company";
			this.CompanyString.Name = "CompanyString";
			// 
			// LastPrimaryInitiatorTransactionDate
			// 
			this.LastPrimaryInitiatorTransactionDate.DataPropertyName = "LastPrimaryInitiatorTransactionDate";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.Format = "dd-MMM-yy";
			this.LastPrimaryInitiatorTransactionDate.DefaultCellStyle = dataGridViewCellStyle2;
			this.LastPrimaryInitiatorTransactionDate.HeaderText = "Last Purchase Date";
			this.LastPrimaryInitiatorTransactionDate.Name = "LastPrimaryInitiatorTransactionDate";
			// 
			// LastSettlorTransactionDate
			// 
			this.LastSettlorTransactionDate.DataPropertyName = "LastSettlorTransactionDate";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.Format = "dd-MMM-yy";
			this.LastSettlorTransactionDate.DefaultCellStyle = dataGridViewCellStyle3;
			this.LastSettlorTransactionDate.HeaderText = "Last Payment Date";
			this.LastSettlorTransactionDate.Name = "LastSettlorTransactionDate";
			// 
			// PayablePaymentTerms
			// 
			this.PayablePaymentTerms.DataPropertyName = "PayablePaymentTermsString";
			this.PayablePaymentTerms.HeaderText = "Payment Terms";
			this.PayablePaymentTerms.Name = "PayablePaymentTerms";
			// 
			// Currency
			// 
			this.Currency.DataPropertyName = "CurrencyString";
			this.Currency.HeaderText = "Currency";
			this.Currency.Name = "Currency";
			// 
			// BranchString
			// 
			this.BranchString.DataPropertyName = "BranchString";
			this.BranchString.HeaderText = "Brn";
			this.BranchString.Name = "BranchString";
			// 
			// Active
			// 
			this.Active.DataPropertyName = "Active";
			this.Active.HeaderText = "Active";
			this.Active.Name = "Active";
			this.Active.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label5.Location = new System.Drawing.Point(253, 439);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(230, 20);
			this.label5.TabIndex = 6;
			this.label5.Text = "Company";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupCompany
			// 
			this.lkupCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lkupCompany.IntValue = 0;
			this.lkupCompany.Location = new System.Drawing.Point(253, 459);
			this.lkupCompany.Name = "lkupCompany";
			this.lkupCompany.ReadOnly = false;
			this.lkupCompany.Size = new System.Drawing.Size(230, 20);
			this.lkupCompany.TabIndex = 7;
			this.lkupCompany.Value = 0;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.Location = new System.Drawing.Point(253, 499);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(230, 20);
			this.label4.TabIndex = 9;
			this.label4.Text = "Branch";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// branchLookUp1
			// 
			this.branchLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.branchLookUp1.IntValue = 0;
			this.branchLookUp1.Location = new System.Drawing.Point(253, 519);
			this.branchLookUp1.Name = "branchLookUp1";
			this.branchLookUp1.ReadOnly = false;
			this.branchLookUp1.Size = new System.Drawing.Size(230, 20);
			this.branchLookUp1.TabIndex = 10;
			this.branchLookUp1.Value = 0;
			// 
			// switchEdit_AlsoShowMainCompany
			// 
			this.switchEdit_AlsoShowMainCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_AlsoShowMainCompany.Location = new System.Drawing.Point(253, 479);
			this.switchEdit_AlsoShowMainCompany.Name = "switchEdit_AlsoShowMainCompany";
			this.switchEdit_AlsoShowMainCompany.Size = new System.Drawing.Size(230, 20);
			this.switchEdit_AlsoShowMainCompany.TabIndex = 8;
			this.switchEdit_AlsoShowMainCompany.Text = "Also Show Main/Primary Company";
			this.switchEdit_AlsoShowMainCompany.UseVisualStyleBackColor = true;
			// 
			// switchEdit_NationalSupplier
			// 
			this.switchEdit_NationalSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_NationalSupplier.Location = new System.Drawing.Point(527, 503);
			this.switchEdit_NationalSupplier.Name = "switchEdit_NationalSupplier";
			this.switchEdit_NationalSupplier.Size = new System.Drawing.Size(123, 20);
			this.switchEdit_NationalSupplier.TabIndex = 14;
			this.switchEdit_NationalSupplier.Text = "Nat. Price File Link";
			this.switchEdit_NationalSupplier.UseVisualStyleBackColor = true;
			// 
			// switchEdit_NoNationalSupplier
			// 
			this.switchEdit_NoNationalSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchEdit_NoNationalSupplier.Location = new System.Drawing.Point(509, 483);
			this.switchEdit_NoNationalSupplier.Name = "switchEdit_NoNationalSupplier";
			this.switchEdit_NoNationalSupplier.Size = new System.Drawing.Size(141, 20);
			this.switchEdit_NoNationalSupplier.TabIndex = 13;
			this.switchEdit_NoNationalSupplier.Text = "No Nat. Price File Link";
			this.switchEdit_NoNationalSupplier.UseVisualStyleBackColor = true;
			// 
			// PayableAccountBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 596);
			this.Controls.Add(this.switchEdit_NationalSupplier);
			this.Controls.Add(this.switchEdit_NoNationalSupplier);
			this.Controls.Add(this.switchEdit_AlsoShowMainCompany);
			this.Controls.Add(this.branchLookUp1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.lkupCompany);
			this.Controls.Add(this.dataGridViewBase1);
			this.Controls.Add(this.integerEdit_TopNumber);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.switchEdit_Balances);
			this.Controls.Add(this.button_TryKeywords);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Name = "PayableAccountBrowse";
			this.Text = "Payable Account Browse";
			this.Load += new System.EventHandler(this.PayableAccountBrowse_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Search, 0);
			this.Controls.SetChildIndex(this.button_Clear, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			this.Controls.SetChildIndex(this.button_TryKeywords, 0);
			this.Controls.SetChildIndex(this.switchEdit_Balances, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.integerEdit_TopNumber, 0);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			this.Controls.SetChildIndex(this.lkupCompany, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.branchLookUp1, 0);
			this.Controls.SetChildIndex(this.switchEdit_AlsoShowMainCompany, 0);
			this.Controls.SetChildIndex(this.switchEdit_NoNationalSupplier, 0);
			this.Controls.SetChildIndex(this.switchEdit_NationalSupplier, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        #region Variables

        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        private Button button_TryKeywords;
        public SwitchEdit switchEdit_Balances;
        private System.Windows.Forms.Label label3;
        private IntegerEdit integerEdit_TopNumber;
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountString;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountTypeString;
        private System.Windows.Forms.DataGridViewTextBoxColumn Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn SpecialBuyingInstructions;
        private System.Windows.Forms.DataGridViewTextBoxColumn InternalNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompanyString;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastPrimaryInitiatorTransactionDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastSettlorTransactionDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayablePaymentTerms;
        private System.Windows.Forms.DataGridViewTextBoxColumn Currency;
        private System.Windows.Forms.DataGridViewTextBoxColumn BranchString;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
        private System.Windows.Forms.Label label5;
        public CompanyLookUp lkupCompany;
        private System.Windows.Forms.Label label4;
        public BranchLookUp branchLookUp1;
        public SwitchEdit switchEdit_AlsoShowMainCompany;
        private SwitchEdit switchEdit_NationalSupplier;
        private SwitchEdit switchEdit_NoNationalSupplier;
        /// <summary>
        /// Holds the table currently bound to the grid. A successful search or AddCompleteCallback
        /// sets it, and EditCompleteCallback and HandleDelete read it, so those fail into the
        /// status strip until a table has been bound.
        /// </summary>
        private System.Data.DataTable DataTable;

        #endregion

		public PayableAccountBrowse()
		{
			this.InitializeComponent();

		}
		/// <summary>
		/// Returns SELECT, column list, FROM and joins with no WHERE, so callers must append a
		/// clause that starts with a space. A topNumber of 0 means no limit; 50 yields "SELECT  TOP
		/// 50 PayableAccount.*, ...".
		/// </summary>
		private string GetBaseSelectSql(int topNumber)
		{
			string sqlSelect = "SELECT ";

			if ( topNumber != 0 )
			{
				sqlSelect += " TOP "+topNumber;
			}

			sqlSelect += " PayableAccount.*, Account.*, ";

			// An empty placeholder column, so every returned row has a slot that
			// setNonDBFieldsInDataSet can overwrite with readable payment-terms text.
			sqlSelect += " '' as PayablePaymentTermsString, ";

			sqlSelect += " AccountType.Description as AccountTypeString, ";
			sqlSelect += " Company.Code as CompanyString, ";
			sqlSelect += " Currency.Code as CurrencyString, ";
			sqlSelect += " Branch.Code as BranchString,  ";


			// Coalesce keeps AccountString from turning NULL when either the entity or the account
			// description is missing; the two parts are separated by two spaces.
			sqlSelect += " Coalesce(Entity.Description,'') + '  ' + coalesce(Account.Description,'') AS AccountString ";

			sqlSelect += " FROM PayableAccount ";
			// The inner join keeps only payable accounts with a matching Account row. The
			// remaining joins are outer, so a missing type, company, currency, branch or entity
			// just gives NULL for that column.
			sqlSelect += "	INNER JOIN Account on Account.Oid = PayableAccount.Oid ";
			sqlSelect += "	LEFT OUTER JOIN AccountType on AccountType.oid = Account.AccountType ";
			sqlSelect += "	LEFT OUTER JOIN Company on Company.oid = Account.Company ";
			sqlSelect += "	LEFT OUTER JOIN Currency on Currency.oid = Account.Currency ";
			sqlSelect += "	LEFT OUTER JOIN Branch on Branch.oid = Account.Branch ";
			sqlSelect += "	LEFT OUTER JOIN Entity on Entity.oid = Account.MainEntity ";

			return sqlSelect;
		}

		/// <summary>
		/// The flag go records whether a narrowing filter was entered. Active, company and branch
		/// do not set it, so a search with only those set clears the grid instead of loading every
		/// account.
		/// </summary>
		public void LoadDataSetAndAssignToGrid()
		{
			this.Cursor = Cursors.WaitCursor;
			bool go = false;

            // An always-true base condition, so every later filter can begin with AND.
            string sqlWhere = " WHERE Account.OID is not null ";
			if ( switchEdit_Active.Checked )
			{
				sqlWhere += " AND Account.Active = 1";
			}
			if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
			{
				string code = HelperString.SqlSafe(upperCaseEdit_Code.Text);
				// The code is prefix-matched against four fields. For example, "AB" matches an
				// Account.Code of "AB12" or an Entity.SecondaryCode of "ABX".
				sqlWhere += " AND (Account.Code like '" + code + "%' OR Account.ClientAccountNo like '"+code+"%' OR Entity.Code like '" + code + "%' OR Entity.SecondaryCode like '"+code+"%' ) ";

				go = true;
			}

			if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
			{
				string keywords = upperCaseEdit_Keywords.Text;
				// Each space-separated word adds its own AND clause over the concatenated code,
				// account number and descriptions, so every word must appear somewhere. "ACME
				// BOLT" needs both "ACME" and "BOLT".
				for (int i = 0; i < HelperString.FieldCount(keywords,' '); i++)
				{
					string keyword = HelperString.SqlSafe(HelperString.Field(keywords,i,' '));

					sqlWhere += " AND coalesce(Account.Code,'') +' '+ coalesce(Account.ClientAccountNo,'') +' '+ coalesce(Entity.Description,'') +' '+ coalesce(Account.Description,'') like '%"+keyword+"%' ";
					go = true;
				}
			}
			
			if ( lkupCompany.IntValue != 0 )
			{
				// The parenthesis opened here, and closed after the optional default-company OR,
				// keeps that OR from escaping the surrounding AND chain. AlsoShowMainCompany has
				// effect only when a company is chosen.
				sqlWhere += " AND ( Account.Company="+lkupCompany.IntValue ;
                if (switchEdit_AlsoShowMainCompany.Checked)
                {
                    DatabaseManagerDR dbmDR = ClientApplicationManager.Instance.DatabaseManagerDR;
                    sqlWhere += " OR Account.Company="+dbmDR.DefaultCompany;
                }

                sqlWhere += " ) ";
			}

            if ( branchLookUp1.IntValue != 0 )
			{
                
				sqlWhere += " AND  Account.Branch="+branchLookUp1.IntValue;

			}

			if ( switchEdit_Balances.Checked )
			{
				sqlWhere += " AND Account.Balance <> 0";
					
				go = true;
			}

			// If both national switches are checked, the two conditions exclude each other and the
			// query returns no rows.
			if ( switchEdit_NationalSupplier.Checked )
			{
				sqlWhere += " AND PayableAccount.NationalSupplier <> 0";
					
				go = true;
			}

			if ( switchEdit_NoNationalSupplier.Checked )
			{
				sqlWhere += " AND ( PayableAccount.NationalSupplier = 0 or PayableAccount.NationalSupplier is null ) ";
					
				go = true;
			}





			// A non-zero top number alone is enough to run the query, returning the first N
			// accounts ordered by code.
			if ( integerEdit_TopNumber.IntValue != 0 )
			{
				go = true;
			}

			if ( go )
			{
				string sqlSelect = GetBaseSelectSql(integerEdit_TopNumber.IntValue);

				sqlSelect += sqlWhere;


				sqlSelect += " ORDER BY Account.Code ";

				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				System.Data.DataSet ds = cs.GetDataSetFromSql(sqlSelect);

				// The terms text is filled in before binding, so the grid never shows the empty
				// placeholder.
				if ( ds != null ) this.setNonDBFieldsInDataSet(ds);
				

				if ( ds != null )
				{
					this.DataTable = ds.Tables[0];
					dataGridViewBase1.DataSource = this.DataTable;
					dataGridViewBase1.Focus();
				}
				else
				{
					dataGridViewBase1.DataSource = null;
					this.upperCaseEdit_Code.Focus();
				}
			}
			else
			{
				dataGridViewBase1.DataSource = null;
				this.upperCaseEdit_Code.Focus();
			}

			this.Cursor = Cursors.Default;
		}


		/// <summary>
		/// In lookup mode, the highlighted row is wrapped as a PayableAccountDR and handed to
		/// AcceptHandler, returning true even when no handler is set. An exception puts its message
		/// in the status strip and returns false. Outside lookup mode it opens the editor and
		/// returns false.
		/// </summary>
		public override bool HandleAccept()
		{


			if ( this.InLookup )
			{

                   try
                   {
                       if (this.AcceptHandler != null)
			            {
                           DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);

                           PayableAccountDR drGeneral = new PayableAccountDR(dr);

				           this.AcceptHandler(drGeneral);
			            }
                   }
                   catch ( Exception ex )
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
		/// Resets only the active, balances, code and keyword filters. Company, branch, top number
		/// and the national switches keep their values.
		/// </summary>
		public override void HandleClear()
		{
			this.switchEdit_Active.Checked = true;
			this.switchEdit_Balances.Checked = false;
			this.upperCaseEdit_Code.Text = "";
			this.upperCaseEdit_Keywords.Text = "";
			this.upperCaseEdit_Code.Focus();
		}


		public override void HandleSearch()
		{
			this.LoadDataSetAndAssignToGrid();
		}

		/// <summary>
		/// Re-runs the base select for one Oid and copies the result into the existing grid row
		/// only when exactly one row comes back. Otherwise the row keeps its current values. In
		/// both cases the row is then scrolled into view.
		/// </summary>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			string sql = GetBaseSelectSql(0);
			sql += " WHERE PayableAccount.Oid="+oid+" ";

            CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
			System.Data.DataSet ds = cs.GetDataSetFromSql(sql);
			this.setNonDBFieldsInDataSet(ds);
			if ( ds.Tables[0].Rows.Count == 1 )
			{
				DataRow dr = ds.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(dr, browseRow);
			}

            DataGridViewBase.SetRowVisibleInDataGridView(this.dataGridViewBase1, browseRow);
		}

		/// <summary>
		/// Works in place on ds.Tables[0], replacing each row's placeholder with
		/// ExplodePascalCaseString applied to the PayablePaymentTerms value. Callers ignore the
		/// returned table because it is the same object.
		/// </summary>
		private DataTable setNonDBFieldsInDataSet(DataSet ds)
		{
			DataTable dataTable = ds.Tables[0];

			foreach ( DataRow dr in dataTable.Rows )
			{
				PayableAccountDR payable = new PayableAccountDR(dr);

				dr["PayablePaymentTermsString"] = HelperString.ExplodePascalCaseString(payable.PayablePaymentTerms.ToString());
			}

			return dataTable;
		}

        /// <summary>
        /// Runs when the add editor accepts. It returns quietly if this form has been disposed or
        /// the payload is not a DataSet, and reads the new Oid from the payload's first row.
        /// </summary>
        private void AddCompleteCallback(Object callBackObject)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }

                DataSet ds = callBackObject as DataSet;
                if ( ds == null )
                {
                    return;
                }

                GeneralLedgerAccountTypeDR payableDR = new GeneralLedgerAccountTypeDR(ds.Tables[0].Rows[0]);

                System.Data.DataTable gridTable = this.dataGridViewBase1.DataSource as System.Data.DataTable;

                // With no table bound yet, a single-account query becomes the grid's whole table.
                // Otherwise a new row is appended first, because UpdateRowFromSelectQuery fills
                // and scrolls to a row that must already be in the table.
                if ( gridTable == null )
                {
                    string sql = GetBaseSelectSql(0);
                    sql += " WHERE PayableAccount.Oid="+payableDR.Oid+" ";

                    CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
                    System.Data.DataSet selectedDataSet = cs.GetDataSetFromSql(sql);
                    this.setNonDBFieldsInDataSet(selectedDataSet);
                    this.dataGridViewBase1.DataSource = selectedDataSet.Tables[0];
                    this.DataTable = selectedDataSet.Tables[0];
                }
                else
                {
                    DataRow browseRow = gridTable.NewRow();
                    gridTable.Rows.Add(browseRow);

                    browseRow["Oid"] = payableDR.Oid;

                    this.UpdateRowFromSelectQuery(payableDR.Oid, browseRow);
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Opens a non-modal editor in the same MDI parent on an empty payable-account DataSet. The
        /// saved account comes back later through AddCompleteCallback.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                DataSet ds = payableService.GetNewPayableAccountDataSet();

                PayableAccountEdit accountEdit = new PayableAccountEdit();

                accountEdit.MdiParent = this.MdiParent;

                accountEdit.DataSet = ds;
                accountEdit.AcceptHandler = new Callback(AddCompleteCallback);
                accountEdit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private PayableAccountDR GetFromCurrentRow()
        {
            DataRow theDataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);

            return new PayableAccountDR(theDataRow);
        }

        /// <summary>
        /// Finds the grid row whose Oid matches the saved account and refreshes it from the
        /// database. If no row matches, the grid is left unchanged. The cast assumes the Oid column
        /// holds a boxed int.
        /// </summary>
        private void EditCompleteCallback(Object callbackObject)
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
                    int oid = (int) ds.Tables[0].Rows[0]["Oid"];

                    foreach (DataRow browseRow in this.DataTable.Rows)
                    {
                        PayableAccountDR dr = new PayableAccountDR(browseRow);
                        // Check for the row that has this id.
                        if (dr.Oid == oid)
                        {
                            this.UpdateRowFromSelectQuery(oid, browseRow);
                            break;
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                this.StatusStripText = ex.Message;
            }
        }


        /// <summary>
        /// Loads the full DataSet for the highlighted account's Oid and opens it in a non-modal
        /// editor. Changes return through EditCompleteCallback.
        /// </summary>
        public override void HandleEdit()
		{
            try
            {
                PayableAccountDR payable = GetFromCurrentRow();

                if (payable == null)
                {
                    throw new Exception("Highlighted record not found to edit");
                }

                int Oid = payable.Oid;

                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();

                DataSet ds = payableService.GetPayableAccountDataSet(true, Oid);

                PayableAccountEdit accountEdit = new PayableAccountEdit();

                accountEdit.MdiParent = this.MdiParent;

                accountEdit.DataSet = ds;
                accountEdit.AcceptHandler = new Callback(this.EditCompleteCallback);
				accountEdit.MaximiseHeight = true;

                accountEdit.Show();

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
		}


		/// <summary>
		/// Reads the Oid through AccountDR, since each grid row carries both PayableAccount and
		/// Account columns. The service's HTML summary is shown in a modal 800 by 600 window.
		/// </summary>
		public override void HandleViewSummary()
		{
            try
            {
			    DataRow dataRow = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();

                AccountDR accountDR = new AccountDR(dataRow);

                int oid = accountDR.Oid;;

                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();

                string html = payableService.GetPayableAccountSummaryHtml(oid);

                BaseDisplayHtmlForm displayHtmlForm = new BaseDisplayHtmlForm();

                displayHtmlForm.Text = "Payable Account Summary";

                displayHtmlForm.Initialise(html);

                displayHtmlForm.StartPosition = FormStartPosition.CenterScreen;

                displayHtmlForm.Size = new System.Drawing.Size(800, 600);

                displayHtmlForm.ShowDialog();

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
		}



		/// <summary>
		/// Deletes through the service first and only then removes the row from DataTable. If the
		/// service throws, the row stays and the message goes to the status strip.
		/// </summary>
		public override void HandleDelete()
		{
            try
            {
                PayableAccountDR payableDR = GetFromCurrentRow();

                if (payableDR == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }

                int Oid = payableDR.Oid;

                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();

                payableService.DeletePayableAccount(Oid);

                DataTable.Rows.Remove(payableDR.Row);


            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
		}

		private void PayableAccountBrowse_Load(object sender, System.EventArgs e)
		{

			base.SetDefaultControlDetails(this.dataGridViewBase1);
			
			upperCaseEdit_Code.Focus();
		}

		/// <summary>
		/// Moves any code text into the keywords box, so the same text is matched as a substring
		/// across descriptions instead of as a code prefix, then searches. If the code box is
		/// empty, existing keywords are kept.
		/// </summary>
		private void button_TryKeywords_Click(object sender, EventArgs e)
		{
			if ( !string.IsNullOrEmpty(this.upperCaseEdit_Code.Text) )
			{
				this.upperCaseEdit_Keywords.Text = this.upperCaseEdit_Code.Text;
				this.upperCaseEdit_Code.Text = "";
			}

			HandleSearch();
		}
	}
}
