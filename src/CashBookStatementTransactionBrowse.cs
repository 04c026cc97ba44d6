/*
 * A Windows Forms browse screen that turns the filter controls into a SQL SELECT over statement
 * transactions, runs it through the common service and binds the result to the grid. Every query
 * comes from GetBaseSelectSql, which adds a computed StillToAnalyseAmount column. The form keeps
 * the loaded DataSet in a field. updateTotal and the edit and add callbacks all read that field,
 * so a search or an add must create it before they run. Edit and add open a separate, non-modal
 * edit form. When that form accepts, a callback re-reads the one affected transaction and copies
 * it into its grid row. The direct debit, direct credit and print buttons act on the highlighted
 * transaction through the cash book service or a report.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Veldazo.Report;
using VeldazoClient;
using VeldazoAbstractClientServices;

namespace Veldazo
{
	/// <summary>
	/// Browse form for cash book statement transactions.
	/// </summary>

	public class CashBookStatementTransactionBrowse : BaseBrowseForm
	{

        /// <summary>
        /// Holds designer-created components; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DataGridViewBase grdStatementTransactions;
        private CashBookBankAccountLookUp lkupBankAccount;
        private NameEdit edtKeywords;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DateEdit edtStartDate;
        private DateEdit edtEndDate;
        private DateEdit edtPresStartDate;
        private DateEdit edtPresEndDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private MoneyEdit edtAmount;
        private System.Windows.Forms.Label label7;
        private SwitchEdit swedtNotReconciled;
        private Button btnDirectDebit;
        private Button btnDirectCredit;
        private Button btnPrintAnalysis;
        /// <summary>
        /// Its value becomes the TOP n limit of the query; 0 means no limit.
        /// </summary>
        private IntegerEdit edtTopNumber;
        private System.Windows.Forms.Label label8;
        private MoneyEdit edtAmountTotal;
        private System.Windows.Forms.Label label9;
        private MoneyEdit edtRemainingTotal;
        private SwitchEdit switchEdit_NotAnalysed;
        private DataGridViewTextBoxColumn TransactionDate;
        private DataGridViewTextBoxColumn PresentedDate;
        private DataGridViewTextBoxColumn DescriptionParticulars;
        private DataGridViewTextBoxColumn DescriptionCode;
        private DataGridViewTextBoxColumn Reference;
        private DataGridViewTextBoxColumn Amount;
        /// <summary>
        /// Bound to the computed StillToAnalyseAmount column, not to a stored column.
        /// </summary>
        private DataGridViewTextBoxColumn Remaining;

		/// <summary>
		/// Data set holding the browse results.
		/// </summary>
		private DataSet DataSet;
		/// 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, but the base class is
			// always called.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookStatementTransactionBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdStatementTransactions = new DataGridViewBase();
            this.TransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptionParticulars = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptionCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Reference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remaining = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lkupBankAccount = new Veldazo.CashBookBankAccountLookUp();
            this.edtKeywords = new Veldazo.NameEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edtStartDate = new Veldazo.DateEdit();
            this.edtEndDate = new Veldazo.DateEdit();
            this.edtPresStartDate = new Veldazo.DateEdit();
            this.edtPresEndDate = new Veldazo.DateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.edtAmount = new Veldazo.MoneyEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.swedtNotReconciled = new Veldazo.SwitchEdit();
            this.btnDirectDebit = new Veldazo.Button();
            this.btnDirectCredit = new Veldazo.Button();
            this.btnPrintAnalysis = new Veldazo.Button();
            this.edtTopNumber = new Veldazo.IntegerEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.edtAmountTotal = new Veldazo.MoneyEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.edtRemainingTotal = new Veldazo.MoneyEdit();
            this.switchEdit_NotAnalysed = new Veldazo.SwitchEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStatementTransactions)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(359, 518);
            this.button_Search.TabIndex = 13;
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(469, 518);
            this.button_Clear.TabIndex = 14;
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(689, 518);
            this.button_Cancel.TabIndex = 131;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(579, 518);
            this.button_Accept.TabIndex = 130;
            // 
            // grdStatementTransactions
            // 
            this.grdStatementTransactions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdStatementTransactions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdStatementTransactions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TransactionDate,
            this.PresentedDate,
            this.DescriptionParticulars,
            this.DescriptionCode,
            this.Reference,
            this.Amount,
            this.Remaining});
            this.grdStatementTransactions.Location = new System.Drawing.Point(0, 0);
            this.grdStatementTransactions.Name = "grdStatementTransactions";
            this.grdStatementTransactions.Size = new System.Drawing.Size(792, 341);
            this.grdStatementTransactions.TabIndex = 103;
            // 
            // TransactionDate
            // 
            this.TransactionDate.DataPropertyName = "TransactionDate";
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            dataGridViewCellStyle1.NullValue = null;
            this.TransactionDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.TransactionDate.HeaderText = "TransactionDate";
            this.TransactionDate.Name = "TransactionDate";
            // 
            // PresentedDate
            // 
            this.PresentedDate.DataPropertyName = "PresentedDate";
            dataGridViewCellStyle2.Format = "dd-MMM-yy";
            this.PresentedDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.PresentedDate.HeaderText = "PresentedDate";
            this.PresentedDate.Name = "PresentedDate";
            // 
            // DescriptionParticulars
            // 
            this.DescriptionParticulars.DataPropertyName = "Particulars";
            this.DescriptionParticulars.HeaderText = "Description (Particulars)";
            this.DescriptionParticulars.Name = "DescriptionParticulars";
            // 
            // DescriptionCode
            // 
            this.DescriptionCode.DataPropertyName = "Code";
            this.DescriptionCode.HeaderText = "Description (Code)";
            this.DescriptionCode.Name = "DescriptionCode";
            // 
            // Reference
            // 
            this.Reference.DataPropertyName = "Reference";
            this.Reference.HeaderText = "Reference";
            this.Reference.Name = "Reference";
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.Amount.DefaultCellStyle = dataGridViewCellStyle3;
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            // 
            // Remaining
            // 
            this.Remaining.DataPropertyName = "StillToAnalyseAmount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.Remaining.DefaultCellStyle = dataGridViewCellStyle4;
            this.Remaining.HeaderText = "Remaining";
            this.Remaining.Name = "Remaining";
            // 
            // lkupBankAccount
            // 
            this.lkupBankAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lkupBankAccount.IntValue = 0;
            this.lkupBankAccount.Location = new System.Drawing.Point(12, 379);
            this.lkupBankAccount.Name = "lkupBankAccount";
            this.lkupBankAccount.ReadOnly = false;
            this.lkupBankAccount.Size = new System.Drawing.Size(375, 20);
            this.lkupBankAccount.TabIndex = 0;
            this.lkupBankAccount.Value = 0;
            // 
            // edtKeywords
            // 
            this.edtKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtKeywords.Location = new System.Drawing.Point(12, 418);
            this.edtKeywords.Name = "edtKeywords";
            this.edtKeywords.Size = new System.Drawing.Size(375, 20);
            this.edtKeywords.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 363);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 106;
            this.label1.Text = "Bank Account";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 402);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(419, 13);
            this.label2.TabIndex = 107;
            this.label2.Text = "Keywords (Particulars, Code, Reference, Other Party, Analysis Reference && Descri" +
                "ption)";
            // 
            // edtStartDate
            // 
            this.edtStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtStartDate.Location = new System.Drawing.Point(12, 469);
            this.edtStartDate.Name = "edtStartDate";
            this.edtStartDate.Size = new System.Drawing.Size(112, 20);
            this.edtStartDate.TabIndex = 4;
            // 
            // edtEndDate
            // 
            this.edtEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtEndDate.Location = new System.Drawing.Point(142, 469);
            this.edtEndDate.Name = "edtEndDate";
            this.edtEndDate.Size = new System.Drawing.Size(112, 20);
            this.edtEndDate.TabIndex = 5;
            // 
            // edtPresStartDate
            // 
            this.edtPresStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtPresStartDate.Location = new System.Drawing.Point(12, 515);
            this.edtPresStartDate.Name = "edtPresStartDate";
            this.edtPresStartDate.Size = new System.Drawing.Size(112, 20);
            this.edtPresStartDate.TabIndex = 8;
            // 
            // edtPresEndDate
            // 
            this.edtPresEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtPresEndDate.Location = new System.Drawing.Point(142, 515);
            this.edtPresEndDate.Name = "edtPresEndDate";
            this.edtPresEndDate.Size = new System.Drawing.Size(112, 20);
            this.edtPresEndDate.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 453);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 112;
            this.label3.Text = "Start Date";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(139, 453);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 113;
            this.label4.Text = "End Date";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 499);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 13);
            this.label5.TabIndex = 114;
            this.label5.Text = "Presented Start Date";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(139, 499);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(103, 13);
            this.label6.TabIndex = 115;
            this.label6.Text = "Presented End Date";
            // 
            // edtAmount
            // 
            this.edtAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtAmount.Location = new System.Drawing.Point(287, 469);
            this.edtAmount.Name = "edtAmount";
            this.edtAmount.Size = new System.Drawing.Size(100, 20);
            this.edtAmount.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(284, 453);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 117;
            this.label7.Text = "Amount";
            // 
            // swedtNotReconciled
            // 
            this.swedtNotReconciled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.swedtNotReconciled.Location = new System.Drawing.Point(403, 379);
            this.swedtNotReconciled.Name = "swedtNotReconciled";
            this.swedtNotReconciled.Size = new System.Drawing.Size(111, 20);
            this.swedtNotReconciled.TabIndex = 1;
            this.swedtNotReconciled.Text = "Not Reconciled";
            this.swedtNotReconciled.UseVisualStyleBackColor = true;
            // 
            // btnDirectDebit
            // 
            this.btnDirectDebit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDirectDebit.Location = new System.Drawing.Point(559, 379);
            this.btnDirectDebit.Name = "btnDirectDebit";
            this.btnDirectDebit.Size = new System.Drawing.Size(192, 23);
            this.btnDirectDebit.TabIndex = 10;
            this.btnDirectDebit.Text = "Create Direct Debit";
            this.btnDirectDebit.UseVisualStyleBackColor = true;
            this.btnDirectDebit.Click += new System.EventHandler(this.btnDirectDebit_Click);
            // 
            // btnDirectCredit
            // 
            this.btnDirectCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDirectCredit.Location = new System.Drawing.Point(559, 408);
            this.btnDirectCredit.Name = "btnDirectCredit";
            this.btnDirectCredit.Size = new System.Drawing.Size(192, 23);
            this.btnDirectCredit.TabIndex = 11;
            this.btnDirectCredit.Text = "Create Direct Credit";
            this.btnDirectCredit.UseVisualStyleBackColor = true;
            this.btnDirectCredit.Click += new System.EventHandler(this.btnDirectCredit_Click);
            // 
            // btnPrintAnalysis
            // 
            this.btnPrintAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrintAnalysis.Location = new System.Drawing.Point(559, 437);
            this.btnPrintAnalysis.Name = "btnPrintAnalysis";
            this.btnPrintAnalysis.Size = new System.Drawing.Size(192, 23);
            this.btnPrintAnalysis.TabIndex = 12;
            this.btnPrintAnalysis.Text = "Print Transaction Analysis";
            this.btnPrintAnalysis.UseVisualStyleBackColor = true;
            this.btnPrintAnalysis.Click += new System.EventHandler(this.btnPrintAnalysis_Click);
            // 
            // edtTopNumber
            // 
            this.edtTopNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtTopNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edtTopNumber.Location = new System.Drawing.Point(403, 469);
            this.edtTopNumber.Name = "edtTopNumber";
            this.edtTopNumber.Size = new System.Drawing.Size(111, 20);
            this.edtTopNumber.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.Location = new System.Drawing.Point(403, 449);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(111, 20);
            this.label8.TabIndex = 123;
            this.label8.Text = "Top Number";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtAmountTotal
            // 
            this.edtAmountTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.edtAmountTotal.BackColor = System.Drawing.Color.DimGray;
            this.edtAmountTotal.ForeColor = System.Drawing.Color.Magenta;
            this.edtAmountTotal.Location = new System.Drawing.Point(559, 344);
            this.edtAmountTotal.Name = "edtAmountTotal";
            this.edtAmountTotal.ReadOnly = true;
            this.edtAmountTotal.Size = new System.Drawing.Size(100, 20);
            this.edtAmountTotal.TabIndex = 125;
            this.edtAmountTotal.TabStop = false;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Location = new System.Drawing.Point(512, 344);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 20);
            this.label9.TabIndex = 124;
            this.label9.Text = "Totals";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edtRemainingTotal
            // 
            this.edtRemainingTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.edtRemainingTotal.BackColor = System.Drawing.Color.DimGray;
            this.edtRemainingTotal.ForeColor = System.Drawing.Color.Magenta;
            this.edtRemainingTotal.Location = new System.Drawing.Point(680, 344);
            this.edtRemainingTotal.Name = "edtRemainingTotal";
            this.edtRemainingTotal.ReadOnly = true;
            this.edtRemainingTotal.Size = new System.Drawing.Size(100, 20);
            this.edtRemainingTotal.TabIndex = 126;
            this.edtRemainingTotal.TabStop = false;
            // 
            // switchEdit_NotAnalysed
            // 
            this.switchEdit_NotAnalysed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_NotAnalysed.Location = new System.Drawing.Point(403, 418);
            this.switchEdit_NotAnalysed.Name = "switchEdit_NotAnalysed";
            this.switchEdit_NotAnalysed.Size = new System.Drawing.Size(111, 20);
            this.switchEdit_NotAnalysed.TabIndex = 3;
            this.switchEdit_NotAnalysed.Text = "Not Analysed";
            this.switchEdit_NotAnalysed.UseVisualStyleBackColor = true;
            // 
            // CashBookStatementTransactionBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.switchEdit_NotAnalysed);
            this.Controls.Add(this.edtRemainingTotal);
            this.Controls.Add(this.edtAmountTotal);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.edtTopNumber);
            this.Controls.Add(this.btnPrintAnalysis);
            this.Controls.Add(this.btnDirectCredit);
            this.Controls.Add(this.btnDirectDebit);
            this.Controls.Add(this.swedtNotReconciled);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.edtAmount);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edtPresEndDate);
            this.Controls.Add(this.edtPresStartDate);
            this.Controls.Add(this.edtEndDate);
            this.Controls.Add(this.edtStartDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.grdStatementTransactions);
            this.Controls.Add(this.lkupBankAccount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edtKeywords);
            this.Name = "CashBookStatementTransactionBrowse";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Cash Book Statement Transaction Browse";
            this.Load += new System.EventHandler(this.CashBookStatementTransactionBrowse_Load);
            this.Controls.SetChildIndex(this.edtKeywords, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupBankAccount, 0);
            this.Controls.SetChildIndex(this.grdStatementTransactions, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.edtStartDate, 0);
            this.Controls.SetChildIndex(this.edtEndDate, 0);
            this.Controls.SetChildIndex(this.edtPresStartDate, 0);
            this.Controls.SetChildIndex(this.edtPresEndDate, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.edtAmount, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.swedtNotReconciled, 0);
            this.Controls.SetChildIndex(this.btnDirectDebit, 0);
            this.Controls.SetChildIndex(this.btnDirectCredit, 0);
            this.Controls.SetChildIndex(this.btnPrintAnalysis, 0);
            this.Controls.SetChildIndex(this.edtTopNumber, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.edtAmountTotal, 0);
            this.Controls.SetChildIndex(this.edtRemainingTotal, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotAnalysed, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdStatementTransactions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// 
        /// <summary>
        /// Constructor for CashBookStatementTransactionBrowse
        /// </summary>
        public CashBookStatementTransactionBrowse() 
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

			// Check current user for access rights ...
			if (DesignMode == false)
			{
                // The view role check runs only when DesignMode is false, after the controls are
                // built.
                CashBookService mgr = ClientApplicationManager.Instance.Factory.GetCashBookService();
                CashBookManagerDR dr = mgr.GetCashBookManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dr.ViewSecurityRole);
			}
		}

	
		#region Local Functions
		/// <summary>
		/// GetBaseSelectSql
		/// </summary>
		/// <returns>string</returns>
		private string GetBaseSelectSql(int topNumber)
		{
			// For example, topNumber 50 gives "SELECT  TOP 50 C.*, ..."; topNumber 0 leaves out
			// the TOP clause.
			string sql = "SELECT ";

			if (topNumber != 0)
			{
				sql += " TOP " + topNumber;
			}
			sql += " C.*, (C.Amount - ISNULL((SELECT SUM(Amount) FROM CashBookStatementTransactionAnalysis A WHERE A.CashBookStatementTransaction=C.Oid), 0)) AS StillToAnalyseAmount ";

			sql += "FROM CashBookStatementTransaction C ";
			// The condition gives the query a WHERE clause, so every filter added later can start
			// with "AND".
			sql += "WHERE C.OID is not null ";

			return sql;
		}
		/// <summary>
		/// UpdateRowFromSelectQuery
		/// </summary>
		/// <param name="oid"></param>
		/// <param name="browseRow"></param>
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
		{
			// Reuses the browse query with no TOP limit, so the refreshed row also gets
			// StillToAnalyseAmount.
			string sql = GetBaseSelectSql(0);

			sql += " AND C.Oid=" + oid + " ";

			CommonService mgr = ClientApplicationManager.Instance.Factory.GetCommonService();
			
			DataSet set = mgr.GetDataSetFromSql(sql);

			// Values are copied only when exactly one row comes back; otherwise browseRow keeps
			// its old values.
			if (set != null && set.Tables[0].Rows.Count == 1)
            {
                //// Create dataAccountRow object
                DataRow row = set.Tables[0].Rows[0];
                CashBookStatementTransactionDR ar = new CashBookStatementTransactionDR(row);

				//// Then copy data into teh original row
                VeldazoDR.CopyFromOneRowToAnotherRow(row, browseRow);
			}

			// Runs whether or not the row was refreshed.
			DataGridViewBase.SetRowVisibleInDataGridView(this.grdStatementTransactions, browseRow);
		}
        #endregion

        /// <summary>
        /// Each filter that is set appends an "AND ..." fragment ending in a space and marks
        /// canSearch. The query runs only if at least one criterion is present; otherwise the grid
        /// and totals are left as they were.
        /// </summary>
        public void LoadDataSetAndAssignToGrid()
		{
			string sql = GetBaseSelectSql( edtTopNumber.IntValue);

			bool canSearch = false;

			//// Create a bank account drop down?
			if (this.lkupBankAccount.IntValue > 0)
			{
				// A value of 0 or less counts as no bank account chosen.
				sql += "AND C.CashBookBankAccount=" + this.lkupBankAccount.IntValue + " ";
				canSearch = true;
			}

            if (this.edtKeywords.Text.Length > 0 )
			{
				canSearch = true;

				// Single quotes are doubled before the text goes into the SQL literals. The text
				// is split on single spaces, so a double space yields an empty token that becomes
				// LIKE '%%'.
				string[] values = edtKeywords.Text.Replace("'", "''").Split(' ');

				sql += "AND (";
				string[] columns = {
					"C.Code",
					"C.Particulars",
					"C.Reference",
					"C.OtherPartyDescription" };

				// Each column gets a group where all tokens must match, and the groups are joined
				// with OR. For "rent may" this gives ((C.Code LIKE '%rent%') AND (C.Code LIKE
				// '%may%')) OR ((C.Particulars ...)) and so on.
				foreach (string columnName in columns)
				{
					sql += "(";
					foreach(string val in values)
					{
						sql += "(" + columnName + " LIKE '%" + val + "%') ";
						sql += "AND ";
					}
					// Removes the trailing " AND " left by the inner loop.
					sql = sql.Remove(sql.Length-5);
					sql += ") OR ";
				}
				// Removes the trailing " OR " left after the last column group.
				sql = sql.Remove(sql.Length-4);
                // The analysis match uses the whole keyword text as one phrase, not the split
                // tokens. The closing ")) " ends both this subquery and the "AND (" opened above.
                sql += " OR Oid IN (SELECT CashBookStatementTransaction FROM CashBookStatementTransactionAnalysis WHERE ";
                sql += "((CashBookStatementTransactionAnalysis.Reference LIKE '%" + edtKeywords.Text.Replace("'", "''") + "%') OR (CashBookStatementTransactionAnalysis.Description Like '%" + edtKeywords.Text.Replace("'", "''") + "%')) ";
                sql += ")) ";
			}
			// Zero means the amount filter is off.
			if ((decimal)edtAmount.Value != 0.0M)
            {
				canSearch = true;
				// InvariantCulture makes the decimal separator a dot in every locale, so 12.5 is
				// written as 12.5 and never 12,5.
				sql += "AND (C.Amount=" + ((decimal)edtAmount.Value).ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                sql += "OR Oid IN (SELECT CashBookStatementTransaction FROM CashBookStatementTransactionAnalysis WHERE ";
                // A transaction also matches when one of its analysis lines equals the value or
                // its negative. Entering 25 finds a transaction with an analysis line of -25.
                sql += "Amount=" + ((decimal)edtAmount.Value).ToString(System.Globalization.CultureInfo.InvariantCulture) + " OR Amount=" + (-(decimal)edtAmount.Value).ToString(System.Globalization.CultureInfo.InvariantCulture) + ")) ";
			}
			// DateTime.MinValue marks an empty date control.
			if (this.edtStartDate.DateTimeValue != DateTime.MinValue)
            {
				canSearch = true;
				sql += "AND C.TransactionDate>=" + HelperDate.FormatSQLDate(this.edtStartDate.DateTimeValue) + " ";
			}
			if (this.edtEndDate.DateTimeValue != DateTime.MinValue)
            {
				canSearch = true;
				// Makes the end date inclusive. An end date of the 31st becomes "< the 1st of the
				// next month", so times on the 31st are included.
				sql += "AND C.TransactionDate<" + HelperDate.FormatSQLDate(this.edtEndDate.DateTimeValue.AddDays(1)) + " ";
			}
			if (this.edtPresStartDate.DateTimeValue != DateTime.MinValue)
            {
				canSearch = true;
				sql += "AND C.PresentedDate>=" + HelperDate.FormatSQLDate(this.edtPresStartDate.DateTimeValue) + " ";
			}
			if (this.edtPresEndDate.DateTimeValue != DateTime.MinValue)
            {
				canSearch = true;
				// Applies the same inclusive next-day bound to the presented date.
				sql += "AND C.PresentedDate<" + HelperDate.FormatSQLDate(this.edtPresEndDate.DateTimeValue.AddDays(1)) + " ";
			}
			if (this.swedtNotReconciled.Checked)
			{
				canSearch = true;
				// Not reconciled means the row is linked to no statement.
				sql += " AND C.CashBookStatement IS NULL ";
			}
			if (this.switchEdit_NotAnalysed.Checked)
			{
				canSearch = true;
				// Keeps only rows whose FullyAnalysed is not 1.
				sql += " AND C.FullyAnalysed <> 1 ";
			}
			// A Top Number on its own is enough to allow a search.
			if (edtTopNumber.IntValue != 0)
            {
				canSearch = true;
			}

			// With TOP, ascending order means the earliest n matching transactions are returned.
			sql += "ORDER BY C.TransactionDate ASC";

			if (canSearch)
            {
                CommonService mgr = ClientApplicationManager.Instance.Factory.GetCommonService();
				
                // Replaces the DataSet field that updateTotal and the callbacks read.
                DataSet = mgr.GetDataSetFromSql(sql);
				//// We'll use a set table name here for later edit/save situations
                DataSet.Tables[0].TableName = "CashBookStatementTransaction";

				grdStatementTransactions.DataSource = DataSet.Tables[0];

                // Sets the column-to-field mapping again after binding, with the same names the
                // designer uses.
                grdStatementTransactions.Columns["TransactionDate"].DataPropertyName = "TransactionDate";
                grdStatementTransactions.Columns["PresentedDate"].DataPropertyName = "PresentedDate";
                grdStatementTransactions.Columns["Reference"].DataPropertyName = "Reference";
                grdStatementTransactions.Columns["DescriptionCode"].DataPropertyName = "Code";
                grdStatementTransactions.Columns["DescriptionParticulars"].DataPropertyName = "Particulars";
                grdStatementTransactions.Columns["Amount"].DataPropertyName = "Amount";
                grdStatementTransactions.Columns["Remaining"].DataPropertyName = "StillToAnalyseAmount";

				//// Finally display the number of rows found ...
                StatusStripText = "Count: " + this.DataSet.Tables["CashBookStatementTransaction"].Rows.Count.ToString();

				//// If there are no results ... set the focus to the first form control
                if (this.DataSet.Tables[0].Rows.Count > 0)
                {
					//// If a row is found focus on the grid
					grdStatementTransactions.Focus();
				}
                else
                {
					// Returns focus to the first filter when nothing matched.
					this.lkupBankAccount.Focus();
				}

                // Totals are recalculated only when a query actually ran.
                updateTotal();
            }
            else
            {
                this.lkupBankAccount.Focus();
            }
        }

		/// <summary>
		/// The shared grid defaults are applied when the form loads, not in the constructor.
		/// </summary>
		private void CashBookStatementTransactionBrowse_Load(object sender, System.EventArgs e)
		{
            //// Give the Browse grid control its default properties
            SetDefaultControlDetails(grdStatementTransactions);
        }

        /// <summary>
        /// Any exception from the role check, the row lookup or the service calls is shown through
        /// DisplayException.
        /// </summary>
        private void btnDirectDebit_Click(object sender, System.EventArgs e)
        {
            CashBookService mgr = ClientApplicationManager.Instance.Factory.GetCashBookService();
            CashBookManagerDR dr = mgr.GetCashBookManagerDR();

            try
            {
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dr.MaintenanceSecurityRole);

                DataRow currentRow = grdStatementTransactions.GetHighlightedDataRowFromDataGridView();

                CashBookStatementTransactionDR selectedDR = new CashBookStatementTransactionDR(currentRow);

                int stmtOid = selectedDR.Oid;

                // An Oid of 0 means no usable transaction, so nothing happens.
                if (stmtOid != 0) {

                    // A non-null result is shown in the dialog. Only Cancel stops here; any other
                    // dialog result goes on to create the file.
                    DataSet errors = mgr.CheckValidDirectDebitTransaction(stmtOid);

                    if (errors != null) {

                        LLErrorDisplayDialog dg = new LLErrorDisplayDialog();
                        dg.Init(errors);
                        DialogResult dr2 = dg.ShowDialog();

                        if (dr2 == System.Windows.Forms.DialogResult.Cancel) {
                            return;
                        }
                    }

                    // The service builds the file and returns its name, which the message box
                    // shows.
                    string filename = mgr.MakeDirectDebitFile(stmtOid);

                    DisplayProgress("Direct Debit file ready to upload");
                    MessageBox.Show("Direct Debit batch created.  Please process file [" + filename + "] through your banking software");
                }
            }
            catch (Exception ex) {
                DisplayException(ex);
            }
        }
        /// <summary>
        /// Follows the same steps as the direct debit handler, using the direct credit check and
        /// file methods.
        /// </summary>
        private void btnDirectCredit_Click(object sender, System.EventArgs e)
        {
            CashBookService mgr = ClientApplicationManager.Instance.Factory.GetCashBookService();
            CashBookManagerDR dr = mgr.GetCashBookManagerDR();

            try {
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dr.MaintenanceSecurityRole);

                DataRow currentRow = grdStatementTransactions.GetHighlightedDataRowFromDataGridView();

                CashBookStatementTransactionDR selectedDR = new CashBookStatementTransactionDR(currentRow);

                int stmtOid = selectedDR.Oid;

                // As for direct debit, an Oid of 0 does nothing.
                if (stmtOid != 0)
                {
                    DataSet errors = mgr.CheckValidDirectCreditTransaction(stmtOid);

                    if (errors != null)
                    {

                        LLErrorDisplayDialog dg = new LLErrorDisplayDialog();
                        dg.Init(errors);
                        DialogResult dr2 = dg.ShowDialog();

                        if (dr2 == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    string filename = mgr.MakeDirectCreditFile(stmtOid);

                    DisplayProgress("Direct Credit file ready to upload");
                    MessageBox.Show("Direct Credit batch created.  Please process file [" + filename + "] through your banking software");
                }
            }
            catch (Exception ex) {
                DisplayException(ex);
            }
        }

        /// <summary>
        /// If there is no current row, the exception from CurrentRow.Index is caught below and
        /// shown.
        /// </summary>
        private void btnPrintAnalysis_Click(object sender, System.EventArgs e)
        {
            try
            {
                //// Get the currently selected row
                DataGridViewRow currentRow = grdStatementTransactions.Rows[grdStatementTransactions.CurrentRow.Index];
                DataRow dataRow = ((DataRowView)currentRow.DataBoundItem).Row;
                int transactionOid = HelperObject.ObjectToInt(dataRow["Oid"]);

                // ObjectToInt gives the Oid as an int; 0 means no report is printed.
                if (transactionOid != 0)
                {
                    //// Create the transaction analysis report ...
                    CashBookTransactionAnalysisReport report = new Veldazo.Report.CashBookTransactionAnalysisReport();
                    report.CashBookStatementTransactionOid = transactionOid;

                    //// Setup the report ...
                    report.Init();

                    report.Print();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        /// <summary>
        /// Adds Amount and StillToAnalyseAmount over every row of the loaded table. Rows of 100/25
        /// and -40/-40 give totals of 60 and -15.
        /// </summary>
        void updateTotal()
        {
            DataTable dt = DataSet.Tables["CashBookStatementTransaction"];

            decimal rowTotal = 0;
            decimal remTotal = 0;

            foreach (DataRow r in dt.Rows)
            {
                CashBookStatementTransactionDR tDR = new CashBookStatementTransactionDR(r);
                rowTotal += tDR.Amount;
                remTotal += tDR.StillToAnalyseAmount;
            }

            edtAmountTotal.DecimalValue = rowTotal;
            edtRemainingTotal.DecimalValue = remTotal;
        }
        #region Instance Methods - Inherited & Overridden (from BaseControlData)
        /// <summary>
        /// These three handlers only forward to the matching overridden methods.
        /// </summary>
        private void HandleAddEvent(object sender, System.EventArgs e)
		{
			HandleAdd();
		}

		private void HandleEditEvent(object sender, System.EventArgs e)
		{
			HandleEdit();
		}

		private void HandleDeleteEvent(object sender, System.EventArgs e)
		{
			HandleDelete();
		}

		/// <summary>
		/// Opens the edit form for the highlighted row and returns false in every case. Errors go
		/// to the status strip.
		/// </summary>
		public override bool HandleAccept()
		{
			bool returnValue = false;

			try
			{
				HandleEdit();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
			
			return returnValue;
		}

		/// <summary>
		/// Search always rebuilds the query from the current filter values.
		/// </summary>
		public override void HandleSearch()
		{
			LoadDataSetAndAssignToGrid();    
		}
	

		/// <summary>
		/// Clears the bank account, date, keyword and amount filters, then searches again. Not
		/// Reconciled, Not Analysed and Top Number keep their values. If one of them is still set,
		/// the search runs; otherwise the grid stays as it is.
		/// </summary>
		public override void HandleClear()
		{
			try
			{
				//// Clear browse form data controls
				this.lkupBankAccount.Value = null;
				this.edtStartDate.Value = DateTime.MinValue;
				this.edtEndDate.Value = DateTime.MinValue;
                this.edtPresStartDate.Value = DateTime.MinValue;
                this.edtPresEndDate.Value = DateTime.MinValue;
				this.edtKeywords.Text = "";
				this.edtAmount.Value = 0.0M;

                this.lkupBankAccount.Focus();

				//// Refresh the grid data ...
				HandleSearch();
			}
			catch (Exception ex) 
			{
				StatusStripText = ex.Message;
			}
		}
		/// <summary>
		/// Needs the maintenance role. Init(0) puts the edit form into insert mode.
		/// </summary>
		public override void HandleAdd()
		{
			try
			{
				CashBookService mgr = ClientApplicationManager.Instance.Factory.GetCashBookService();
				CashBookManagerDR dr = mgr.GetCashBookManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dr.MaintenanceSecurityRole);

                CashBookStatementTransactionEdit form = new Veldazo.CashBookStatementTransactionEdit();
				//// Setup new row data to insert empty row into current data set
				//// NOTE: 0 will cause insert in child form ...
				form.Init(0);
				// Makes the edit form a sibling in the same MDI parent, not a child of this form.
				form.MdiParent = this.MdiParent;

				// Show is non-modal, so this callback may run after this form has closed; the
				// callbacks check IsDisposed for that reason.
				form.AcceptHandler = new Callback(TransactionAddAcceptCallback);
                form.Show();
			}
			catch (Exception ex) 
			{
				StatusStripText = ex.Message;
			}
		}
		/// <summary>
		/// A missing current row or a negative row index raises an exception, whose message goes to
		/// the status strip.
		/// </summary>
		public override void HandleEdit()
		{
			try
			{
				ClientApplicationManager.Instance.Factory.GetCashBookService();

				//// Get the currently selected row
                if (grdStatementTransactions.CurrentRow == null)
                    throw new Exception("Highlighted record not found to edit");

                if (grdStatementTransactions.CurrentRow.Index < 0)
                    throw new Exception("Highlighted record not found to edit");

				DataGridViewRow currentRow = grdStatementTransactions.Rows[grdStatementTransactions.CurrentRow.Index];
				DataRow dataRow = ((DataRowView)currentRow.DataBoundItem).Row;
				// This Oid goes to Init, so the edit form opens that transaction.
				int transactionOid = HelperObject.ObjectToInt(dataRow["Oid"]);

                CashBookStatementTransactionEdit form = new Veldazo.CashBookStatementTransactionEdit();
				//// Setup new row data to insert empty row into current data set
				form.Init(transactionOid);

				form.MdiParent = this.MdiParent;

				form.AcceptHandler = new Callback(TransactionEditAcceptCallback);
				form.Show();

			}
			catch (Exception ex) 
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Deletes on the server first. Only when that returns true is the local row removed and
		/// the totals recalculated; false is reported through the status strip.
		/// </summary>
		public override void HandleDelete()
		{
			try
			{
				CashBookService mgr = ClientApplicationManager.Instance.Factory.GetCashBookService();
				CashBookManagerDR dr = mgr.GetCashBookManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dr.MaintenanceSecurityRole);

                DataRow currentRow = grdStatementTransactions.GetHighlightedDataRowFromDataGridView();               
				DataGridViewRow currentGridRow = grdStatementTransactions.Rows[grdStatementTransactions.GetHighlightedDataViewIndexFromDataGridView()];

                // Converts the Oid column to an int before the delete call.
                int transactionOid = HelperObject.ObjectToInt(currentRow["Oid"]);
				CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
				if (cashBookService.DeleteCashBookStatementTransaction(transactionOid)) {
					//// Remove the row from the view ...
					currentRow.Table.Rows.Remove(currentRow);
					currentRow.Delete();


                    updateTotal();
                }
				else
					throw (new Exception("Could not delete transaction."));

			}
			catch (Exception ex) 
			{
				StatusStripText = ex.Message;
			}
		}
		#endregion

		#region Callback methods
		/// <summary>
		/// Recalculates the totals from the loaded table.
		/// </summary>
		private void TransactionEditCancelCallback(object canceled)
		{
            updateTotal();
        }
		
		/// <summary>
		/// Finds the grid row with the accepted Oid and refreshes it from the database. Only the
		/// first match is refreshed.
		/// </summary>
		private void TransactionEditAcceptCallback(object altered)
		{
			if (this.IsDisposed)
				return;

			try
			{
				//// Check data and update data to source as appropriate
				//// Check we have the added or edited row set
				DataSet set = altered as DataSet;
				// A callback argument that is not a DataSet, or one with no rows, changes nothing.
				if (set != null)
				{
					if (set.Tables[0].Rows.Count > 0) 
					{
						// Get Oid added or edited
						int oid = (int)set.Tables[0].Rows[0]["Oid"];

						//// From original row find row
						foreach (DataRow row in DataSet.Tables[0].Rows)
                        {
                            CashBookStatementTransactionDR r = new CashBookStatementTransactionDR(row);
                            if (r.Oid == oid)
							{
								//// If we found the row (we should) then update from the returned datasets record
								UpdateRowFromSelectQuery(oid, row);

								break;
							}
						}
					}
				}
			}
			catch (Exception ex) 
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Adds a grid row for a newly saved transaction. If no search has run yet, it first
		/// creates the table the grid needs.
		/// </summary>
		private void TransactionAddAcceptCallback(object altered)
		{
			if (this.IsDisposed)
            {
				return;
            }

			try
			{
				//// Check data and update data to source as appropriate
				//// Check we have the added or edited row set
                DataSet set = altered as DataSet;

                // With no DataSet there is nothing to add.
                if (set == null)
                {
                    return;
                }

                // The table is null when no search has run yet.
                DataTable dt = grdStatementTransactions.DataSource as DataTable;

                if (dt == null)
                {                    
                    // Builds a table with the same columns as the query, including the computed
                    // StillToAnalyseAmount. It is also stored in the DataSet field that the
                    // callbacks read.
                    dt = new DataTable("CashBookStatementTransaction");
                    VeldazoDR.AddColumnsToTable(dt, CashBookStatementTransactionDR.DBColumnDefinitions);
                    //// There is also the extra DB column
                    dt.Columns.Add("StillToAnalyseAmount", typeof(decimal));

                    DataSet = new DataSet();
                    DataSet.Tables.Add(dt);
                    grdStatementTransactions.DataSource = dt;
                }

                //// Create a new row in the grids dataset
                DataRow newRow = dt.NewRow();
                // The empty row is added to the table before it is filled.
                dt.Rows.Add(newRow);

                //// Get the data DR created in the edit form
                CashBookStatementTransactionDR newDR = new CashBookStatementTransactionDR(set.Tables[0].Rows[0]);

                //// Update the grid's row from the DR
                newRow["Oid"] = newDR.Oid;
                // The Oid is set on the new row first, and the row is then filled from a fresh
                // single-row query, which supplies the computed remaining amount.
                UpdateRowFromSelectQuery(newDR.Oid, newRow);

			}
			catch (Exception ex) 
			{
				StatusStripText = ex.Message;
			}
		}
		#endregion
	}
}
