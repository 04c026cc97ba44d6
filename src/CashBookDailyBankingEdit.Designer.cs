namespace Veldazo
{
    partial class CashBookDailyBankingEdit
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookDailyBankingEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lkupCashBookBankAccount = new Veldazo.CashBookBankAccountLookUp();
            this.cashBookStatementTransactionDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.edtTransactionDate = new Veldazo.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.cashBookQuickTransactionAnalysis1 = new Veldazo.CashBookQuickTransactionAnalysis();
            this.grdTransactionAnalysis = new Veldazo.DataGridViewBase();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.moneyEdit_Total = new Veldazo.MoneyEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cashBookStatementTransactionDRBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTransactionAnalysis)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(641, 427);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(535, 427);
            // 
            // lkupCashBookBankAccount
            // 
            this.lkupCashBookBankAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookStatementTransactionDRBindingSource, "CashBookBankAccount", true));
            this.lkupCashBookBankAccount.IntValue = 0;
            this.lkupCashBookBankAccount.Location = new System.Drawing.Point(12, 25);
            this.lkupCashBookBankAccount.Name = "lkupCashBookBankAccount";
            this.lkupCashBookBankAccount.ReadOnly = false;
            this.lkupCashBookBankAccount.Size = new System.Drawing.Size(348, 20);
            this.lkupCashBookBankAccount.TabIndex = 1;
            this.lkupCashBookBankAccount.Value = ((object)(0));
            // 
            // cashBookStatementTransactionDRBindingSource
            // 
            this.cashBookStatementTransactionDRBindingSource.DataSource = typeof(Veldazo.CashBookStatementTransactionDR);
            // 
            // edtTransactionDate
            // 
            this.edtTransactionDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookStatementTransactionDRBindingSource, "TransactionDate", true));
            this.edtTransactionDate.Location = new System.Drawing.Point(366, 25);
            this.edtTransactionDate.Name = "edtTransactionDate";
            this.edtTransactionDate.Size = new System.Drawing.Size(135, 20);
            this.edtTransactionDate.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(366, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Transaction Date";
            // 
            // cashBookQuickTransactionAnalysis1
            // 
            this.cashBookQuickTransactionAnalysis1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cashBookQuickTransactionAnalysis1.Location = new System.Drawing.Point(366, 58);
            this.cashBookQuickTransactionAnalysis1.Name = "cashBookQuickTransactionAnalysis1";
            this.cashBookQuickTransactionAnalysis1.Size = new System.Drawing.Size(375, 365);
            this.cashBookQuickTransactionAnalysis1.TabIndex = 4;
            // 
            // grdTransactionAnalysis
            // 
            this.grdTransactionAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTransactionAnalysis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTransactionAnalysis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Description,
            this.Amount});
            this.grdTransactionAnalysis.Location = new System.Drawing.Point(12, 74);
            this.grdTransactionAnalysis.Name = "grdTransactionAnalysis";
            this.grdTransactionAnalysis.Size = new System.Drawing.Size(348, 343);
            this.grdTransactionAnalysis.TabIndex = 6;
            this.grdTransactionAnalysis.DoubleClick += new System.EventHandler(this.grdTransactionAnalysis_DoubleClick);
            // 
            // Description
            // 
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.Width = 250;
            // 
            // Amount
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.Amount.DefaultCellStyle = dataGridViewCellStyle1;
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(12, 424);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(242, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "Total";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // moneyEdit_Total
            // 
            this.moneyEdit_Total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_Total.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_Total.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_Total.Location = new System.Drawing.Point(260, 424);
            this.moneyEdit_Total.Name = "moneyEdit_Total";
            this.moneyEdit_Total.ReadOnly = true;
            this.moneyEdit_Total.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_Total.TabIndex = 8;
            this.moneyEdit_Total.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "CashBook Bank Account";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(151, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Details of Transaction Analysis";
            // 
            // CashBookDailyBankingEdit
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(753, 474);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.moneyEdit_Total);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.grdTransactionAnalysis);
            this.Controls.Add(this.cashBookQuickTransactionAnalysis1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lkupCashBookBankAccount);
            this.Controls.Add(this.edtTransactionDate);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "CashBookDailyBankingEdit";
            this.Text = "Cash Book Daily Banking";
            this.Load += new System.EventHandler(this.CashBookDailyBankingEdit_Load);
            this.Controls.SetChildIndex(this.edtTransactionDate, 0);
            this.Controls.SetChildIndex(this.lkupCashBookBankAccount, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cashBookQuickTransactionAnalysis1, 0);
            this.Controls.SetChildIndex(this.grdTransactionAnalysis, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.moneyEdit_Total, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            ((System.ComponentModel.ISupportInitialize)(this.cashBookStatementTransactionDRBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTransactionAnalysis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CashBookBankAccountLookUp lkupCashBookBankAccount;
        private DateEdit edtTransactionDate;
        private System.Windows.Forms.Label label2;
        private CashBookQuickTransactionAnalysis cashBookQuickTransactionAnalysis1;
        private DataGridViewBase grdTransactionAnalysis;
        private System.Windows.Forms.BindingSource cashBookStatementTransactionDRBindingSource;
        private System.Windows.Forms.Label label3;
        private MoneyEdit moneyEdit_Total;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
    }
}
