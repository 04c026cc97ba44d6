namespace Veldazo
{

	public partial class CashBookImportAndAnalyseEdit
	{

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookImportAndAnalyseEdit));
			this.grdCashBookStatementTransaction = new DataGridViewBase();
			this.label1 = new System.Windows.Forms.Label();
			this.btnLoadUnanalysed = new System.Windows.Forms.Button();
			this.btnMatchAll = new System.Windows.Forms.Button();
			this.btnCreateCrossRef = new System.Windows.Forms.Button();
			this.btnImportFromBank = new System.Windows.Forms.Button();
			this.btnConsolidateTwoTrans = new System.Windows.Forms.Button();
			this.lkupCashBookCrossReference = new CashBookCrossReferenceLookup();
			this.edtFileDate = new DateEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnReconcile = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.edtStatementNumber = new IntegerEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.edtClosingBalance = new MoneyEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.edtStatementDate = new DateEdit();
			this.cashBookQuickTransactionAnalysis1 = new CashBookQuickTransactionAnalysis();
			this.lkupCashBookBankAccount = new CashBookBankAccountLookUp();
			this.moneyEdit_AmountTotal = new MoneyEdit();
			this.label14 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.moneyEdit_StillToAnalyse = new MoneyEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.TransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PresentedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DescriptionParticulars = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DescriptionCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Reference = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StillToAnalyse = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OtherPartyDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)this.grdCashBookStatementTransaction).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = (System.Drawing.Image)resources.GetObject("button_Cancel.Image");
			this.button_Cancel.Location = new System.Drawing.Point(686, 526);
			this.button_Cancel.TabIndex = 15;
			this.button_Cancel.Text = "Close (ESC)";
			// 
			// button_Accept
			// 
			this.button_Accept.Image = (System.Drawing.Image)resources.GetObject("button_Accept.Image");
			this.button_Accept.Location = new System.Drawing.Point(580, 526);
			this.button_Accept.TabIndex = 14;
			this.button_Accept.Visible = false;
			// 
			// grdCashBookStatementTransaction
			// 
			this.grdCashBookStatementTransaction.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.grdCashBookStatementTransaction.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdCashBookStatementTransaction.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.TransactionDate, this.PresentedDate, this.DescriptionParticulars, this.DescriptionCode, this.Reference, this.Amount, this.StillToAnalyse, this.OtherPartyDescription });
			this.grdCashBookStatementTransaction.Location = new System.Drawing.Point(0, 0);
			this.grdCashBookStatementTransaction.Name = "grdCashBookStatementTransaction";
			this.grdCashBookStatementTransaction.Size = new System.Drawing.Size(792, 160);
			this.grdCashBookStatementTransaction.TabIndex = 103;
			this.grdCashBookStatementTransaction.DoubleClick += HandleEditEvent;
			this.grdCashBookStatementTransaction.CellFormatting += grdCashBookStatementTransaction_CellFormatting;
			this.grdCashBookStatementTransaction.SelectionChanged += grdCashBookStatementTransaction_SelectionChanged;
			// 
			// label1
			// 
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label1.Location = new System.Drawing.Point(13, 197);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(387, 20);
			this.label1.TabIndex = 106;
			this.label1.Text = "Cash Book Bank Account";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// btnLoadUnanalysed
			// 
			this.btnLoadUnanalysed.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnLoadUnanalysed.Location = new System.Drawing.Point(14, 245);
			this.btnLoadUnanalysed.Name = "btnLoadUnanalysed";
			this.btnLoadUnanalysed.Size = new System.Drawing.Size(130, 35);
			this.btnLoadUnanalysed.TabIndex = 2;
			this.btnLoadUnanalysed.Text = "Load Unanalysed";
			this.btnLoadUnanalysed.UseVisualStyleBackColor = true;
			this.btnLoadUnanalysed.Click += new System.EventHandler(this.btnLoadUnanalysed_Click);
			// 
			// btnMatchAll
			// 
			this.btnMatchAll.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnMatchAll.Location = new System.Drawing.Point(14, 286);
			this.btnMatchAll.Name = "btnMatchAll";
			this.btnMatchAll.Size = new System.Drawing.Size(130, 23);
			this.btnMatchAll.TabIndex = 5;
			this.btnMatchAll.Text = "Attempt To Match All";
			this.btnMatchAll.UseVisualStyleBackColor = true;
			this.btnMatchAll.Click += new System.EventHandler(this.btnMatchAll_Click);
			// 
			// btnCreateCrossRef
			// 
			this.btnCreateCrossRef.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnCreateCrossRef.Location = new System.Drawing.Point(13, 315);
			this.btnCreateCrossRef.Name = "btnCreateCrossRef";
			this.btnCreateCrossRef.Size = new System.Drawing.Size(130, 39);
			this.btnCreateCrossRef.TabIndex = 7;
			this.btnCreateCrossRef.Text = "Create Cross Ref For Transaction";
			this.btnCreateCrossRef.UseVisualStyleBackColor = true;
			this.btnCreateCrossRef.Click += new System.EventHandler(this.btnCreateCrossRef_Click);
			// 
			// btnImportFromBank
			// 
			this.btnImportFromBank.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnImportFromBank.Location = new System.Drawing.Point(276, 245);
			this.btnImportFromBank.Name = "btnImportFromBank";
			this.btnImportFromBank.Size = new System.Drawing.Size(124, 35);
			this.btnImportFromBank.TabIndex = 4;
			this.btnImportFromBank.Text = "Import From Bank";
			this.btnImportFromBank.UseVisualStyleBackColor = true;
			this.btnImportFromBank.Click += new System.EventHandler(this.btnImportFromBank_Click);
			// 
			// btnConsolidateTwoTrans
			// 
			this.btnConsolidateTwoTrans.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnConsolidateTwoTrans.Location = new System.Drawing.Point(150, 286);
			this.btnConsolidateTwoTrans.Name = "btnConsolidateTwoTrans";
			this.btnConsolidateTwoTrans.Size = new System.Drawing.Size(250, 23);
			this.btnConsolidateTwoTrans.TabIndex = 6;
			this.btnConsolidateTwoTrans.Text = "Consolidate Two Transactions";
			this.btnConsolidateTwoTrans.UseVisualStyleBackColor = true;
			this.btnConsolidateTwoTrans.Click += new System.EventHandler(this.btnConsolidateTwoTrans_Click);
			// 
			// lkupCashBookCrossReference
			// 
			this.lkupCashBookCrossReference.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.lkupCashBookCrossReference.IntValue = 0;
			this.lkupCashBookCrossReference.Location = new System.Drawing.Point(152, 334);
			this.lkupCashBookCrossReference.Name = "lkupCashBookCrossReference";
			this.lkupCashBookCrossReference.ReadOnly = false;
			this.lkupCashBookCrossReference.Size = new System.Drawing.Size(248, 20);
			this.lkupCashBookCrossReference.TabIndex = 8;
			this.lkupCashBookCrossReference.Value = 0;
			// 
			// edtFileDate
			// 
			this.edtFileDate.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.edtFileDate.Location = new System.Drawing.Point(150, 259);
			this.edtFileDate.Name = "edtFileDate";
			this.edtFileDate.Size = new System.Drawing.Size(120, 20);
			this.edtFileDate.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(147, 242);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(49, 13);
			this.label2.TabIndex = 114;
			this.label2.Text = "File Date";
			// 
			// label3
			// 
			this.label3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(149, 315);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(141, 13);
			this.label3.TabIndex = 115;
			this.label3.Text = "Cash Book Cross Reference";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.groupBox1.Controls.Add(this.btnReconcile);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.edtStatementNumber);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.edtClosingBalance);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.edtStatementDate);
			this.groupBox1.Location = new System.Drawing.Point(12, 367);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(388, 151);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Reconcile Statement";
			// 
			// btnReconcile
			// 
			this.btnReconcile.Location = new System.Drawing.Point(199, 94);
			this.btnReconcile.Name = "btnReconcile";
			this.btnReconcile.Size = new System.Drawing.Size(138, 23);
			this.btnReconcile.TabIndex = 13;
			this.btnReconcile.Text = "Reconcile";
			this.btnReconcile.UseVisualStyleBackColor = true;
			this.btnReconcile.Click += new System.EventHandler(this.btnReconcile_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(46, 80);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(95, 13);
			this.label6.TabIndex = 121;
			this.label6.Text = "Statement Number";
			// 
			// edtStatementNumber
			// 
			this.edtStatementNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.edtStatementNumber.Location = new System.Drawing.Point(46, 96);
			this.edtStatementNumber.Name = "edtStatementNumber";
			this.edtStatementNumber.Size = new System.Drawing.Size(138, 20);
			this.edtStatementNumber.TabIndex = 12;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(196, 33);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 13);
			this.label5.TabIndex = 119;
			this.label5.Text = "Closing Balance";
			// 
			// edtClosingBalance
			// 
			this.edtClosingBalance.Location = new System.Drawing.Point(199, 52);
			this.edtClosingBalance.Name = "edtClosingBalance";
			this.edtClosingBalance.Size = new System.Drawing.Size(138, 20);
			this.edtClosingBalance.TabIndex = 11;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(46, 36);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(81, 13);
			this.label4.TabIndex = 117;
			this.label4.Text = "Statement Date";
			// 
			// edtStatementDate
			// 
			this.edtStatementDate.Location = new System.Drawing.Point(46, 52);
			this.edtStatementDate.Name = "edtStatementDate";
			this.edtStatementDate.Size = new System.Drawing.Size(138, 20);
			this.edtStatementDate.TabIndex = 10;
			// 
			// cashBookQuickTransactionAnalysis1
			// 
			this.cashBookQuickTransactionAnalysis1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cashBookQuickTransactionAnalysis1.Location = new System.Drawing.Point(411, 192);
			this.cashBookQuickTransactionAnalysis1.Name = "cashBookQuickTransactionAnalysis1";
			this.cashBookQuickTransactionAnalysis1.Size = new System.Drawing.Size(375, 327);
			this.cashBookQuickTransactionAnalysis1.TabIndex = 117;
			// 
			// lkupCashBookBankAccount
			// 
			this.lkupCashBookBankAccount.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.lkupCashBookBankAccount.IntValue = 0;
			this.lkupCashBookBankAccount.Location = new System.Drawing.Point(13, 217);
			this.lkupCashBookBankAccount.Name = "lkupCashBookBankAccount";
			this.lkupCashBookBankAccount.ReadOnly = false;
			this.lkupCashBookBankAccount.Size = new System.Drawing.Size(387, 20);
			this.lkupCashBookBankAccount.TabIndex = 1;
			this.lkupCashBookBankAccount.Value = 0;
			this.lkupCashBookBankAccount.Leave += new System.EventHandler(this.lkupCashBookBankAccount_Leave);
			// 
			// moneyEdit_AmountTotal
			// 
			this.moneyEdit_AmountTotal.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.moneyEdit_AmountTotal.BackColor = System.Drawing.Color.DimGray;
			this.moneyEdit_AmountTotal.ForeColor = System.Drawing.Color.Magenta;
			this.moneyEdit_AmountTotal.Location = new System.Drawing.Point(462, 166);
			this.moneyEdit_AmountTotal.Name = "moneyEdit_AmountTotal";
			this.moneyEdit_AmountTotal.ReadOnly = true;
			this.moneyEdit_AmountTotal.Size = new System.Drawing.Size(108, 20);
			this.moneyEdit_AmountTotal.TabIndex = 134;
			this.moneyEdit_AmountTotal.TabStop = false;
			// 
			// label14
			// 
			this.label14.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label14.Location = new System.Drawing.Point(354, 166);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(108, 20);
			this.label14.TabIndex = 133;
			this.label14.Text = "Total Amount";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// button1
			// 
			this.button1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.button1.Location = new System.Drawing.Point(13, 522);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(167, 23);
			this.button1.TabIndex = 135;
			this.button1.Text = "Print Highlighted Transaction";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// moneyEdit_StillToAnalyse
			// 
			this.moneyEdit_StillToAnalyse.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.moneyEdit_StillToAnalyse.BackColor = System.Drawing.Color.DimGray;
			this.moneyEdit_StillToAnalyse.ForeColor = System.Drawing.Color.Magenta;
			this.moneyEdit_StillToAnalyse.Location = new System.Drawing.Point(678, 166);
			this.moneyEdit_StillToAnalyse.Name = "moneyEdit_StillToAnalyse";
			this.moneyEdit_StillToAnalyse.ReadOnly = true;
			this.moneyEdit_StillToAnalyse.Size = new System.Drawing.Size(108, 20);
			this.moneyEdit_StillToAnalyse.TabIndex = 136;
			this.moneyEdit_StillToAnalyse.TabStop = false;
			// 
			// label7
			// 
			this.label7.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label7.Location = new System.Drawing.Point(570, 166);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(108, 20);
			this.label7.TabIndex = 137;
			this.label7.Text = "Total Still to Analyse";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TransactionDate
			// 
			System.Windows.Forms.DataGridViewCellStyle argdataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			argdataGridViewCellStyle.Format = "dd-MMM-yy";
			argdataGridViewCellStyle.NullValue = null;
			this.TransactionDate.DefaultCellStyle = argdataGridViewCellStyle;
			this.TransactionDate.HeaderText = "Transaction Date";
			this.TransactionDate.Name = "TransactionDate";
			// 
			// PresentedDate
			// 
			System.Windows.Forms.DataGridViewCellStyle argdataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			argdataGridViewCellStyle1.Format = "dd-MMM-yy";
			argdataGridViewCellStyle1.NullValue = null;
			this.PresentedDate.DefaultCellStyle = argdataGridViewCellStyle1;
			this.PresentedDate.HeaderText = "Presented Date";
			this.PresentedDate.Name = "PresentedDate";
			// 
			// DescriptionParticulars
			// 
			this.DescriptionParticulars.HeaderText = "Description (Particulars)";
			this.DescriptionParticulars.Name = "DescriptionParticulars";
			// 
			// DescriptionCode
			// 
			this.DescriptionCode.HeaderText = "Description (Code)";
			this.DescriptionCode.Name = "DescriptionCode";
			// 
			// Reference
			// 
			this.Reference.HeaderText = "Reference";
			this.Reference.Name = "Reference";
			// 
			// Amount
			// 
			System.Windows.Forms.DataGridViewCellStyle argdataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			argdataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			argdataGridViewCellStyle2.Format = "N2";
			argdataGridViewCellStyle2.NullValue = null;
			this.Amount.DefaultCellStyle = argdataGridViewCellStyle2;
			this.Amount.HeaderText = "Amount";
			this.Amount.Name = "Amount";
			// 
			// StillToAnalyse
			// 
			System.Windows.Forms.DataGridViewCellStyle argdataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			argdataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			argdataGridViewCellStyle3.Format = "N2";
			this.StillToAnalyse.DefaultCellStyle = argdataGridViewCellStyle3;
			this.StillToAnalyse.HeaderText = "Still To Analyse";
			this.StillToAnalyse.Name = "StillToAnalyse";
			// 
			// OtherPartyDescription
			// 
			this.OtherPartyDescription.DataPropertyName = "OtherPartyDescription";
			this.OtherPartyDescription.HeaderText = "Description (Other Party)";
			this.OtherPartyDescription.Name = "OtherPartyDescription";
			// 
			// CashBookImportAndAnalyseEdit
			// 
			this.AcceptButton = null;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.moneyEdit_StillToAnalyse);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.moneyEdit_AmountTotal);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.lkupCashBookBankAccount);
			this.Controls.Add(this.cashBookQuickTransactionAnalysis1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.edtFileDate);
			this.Controls.Add(this.lkupCashBookCrossReference);
			this.Controls.Add(this.btnConsolidateTwoTrans);
			this.Controls.Add(this.btnImportFromBank);
			this.Controls.Add(this.btnCreateCrossRef);
			this.Controls.Add(this.btnMatchAll);
			this.Controls.Add(this.btnLoadUnanalysed);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.grdCashBookStatementTransaction);
			this.MinimumSize = new System.Drawing.Size(0, 0);
			this.Name = "CashBookImportAndAnalyseEdit";
			this.Text = "Cash Book Import And Analyse Transactions";
			this.Load += new System.EventHandler(this.CashBookImportAndAnalyseEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.grdCashBookStatementTransaction, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.btnLoadUnanalysed, 0);
			this.Controls.SetChildIndex(this.btnMatchAll, 0);
			this.Controls.SetChildIndex(this.btnCreateCrossRef, 0);
			this.Controls.SetChildIndex(this.btnImportFromBank, 0);
			this.Controls.SetChildIndex(this.btnConsolidateTwoTrans, 0);
			this.Controls.SetChildIndex(this.lkupCashBookCrossReference, 0);
			this.Controls.SetChildIndex(this.edtFileDate, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.cashBookQuickTransactionAnalysis1, 0);
			this.Controls.SetChildIndex(this.lkupCashBookBankAccount, 0);
			this.Controls.SetChildIndex(this.label14, 0);
			this.Controls.SetChildIndex(this.moneyEdit_AmountTotal, 0);
			this.Controls.SetChildIndex(this.button1, 0);
			this.Controls.SetChildIndex(this.moneyEdit_StillToAnalyse, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			((System.ComponentModel.ISupportInitialize)this.grdCashBookStatementTransaction).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.ComponentModel.IContainer components;
		private DataGridViewBase grdCashBookStatementTransaction;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnLoadUnanalysed;
		private System.Windows.Forms.Button btnMatchAll;
		private System.Windows.Forms.Button btnCreateCrossRef;
		private System.Windows.Forms.Button btnImportFromBank;
		private System.Windows.Forms.Button btnConsolidateTwoTrans;
		private CashBookCrossReferenceLookup lkupCashBookCrossReference;
		private DateEdit edtFileDate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label6;
		private IntegerEdit edtStatementNumber;
		private System.Windows.Forms.Label label5;
		private MoneyEdit edtClosingBalance;
		private System.Windows.Forms.Label label4;
		private DateEdit edtStatementDate;
		private System.Windows.Forms.Button btnReconcile;
		private CashBookQuickTransactionAnalysis cashBookQuickTransactionAnalysis1;
		private CashBookBankAccountLookUp lkupCashBookBankAccount;
		private MoneyEdit moneyEdit_AmountTotal;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button button1;
		private MoneyEdit moneyEdit_StillToAnalyse;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.DataGridViewTextBoxColumn TransactionDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn PresentedDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn DescriptionParticulars;
		private System.Windows.Forms.DataGridViewTextBoxColumn DescriptionCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn Reference;
		private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
		private System.Windows.Forms.DataGridViewTextBoxColumn StillToAnalyse;
		private System.Windows.Forms.DataGridViewTextBoxColumn OtherPartyDescription;
		private System.Data.DataSet DataSet;
	}
}
