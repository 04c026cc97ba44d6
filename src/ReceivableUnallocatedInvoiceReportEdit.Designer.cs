namespace Veldazo
{
    partial class ReceivableUnallocatedInvoiceReportEdit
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
            this.label11 = new System.Windows.Forms.Label();
            this.switchEdit_SummaryOnly = new SwitchEdit();
            this.dateMonthEndEdit1 = new DateMonthEndEdit();
            this.switchEdit_SingleMonthOnly = new SwitchEdit();
            this.switchEdit_CashSaleAccountsOnly = new SwitchEdit();
            this.baseCombo_PaymentTerms = new BaseCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.branchLookUp1 = new BranchLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.entityGroupLookup1 = new EntityGroupLookup();
            this.label3 = new System.Windows.Forms.Label();
            this.receivableAccountLookUp1 = new ReceivableAccountLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.switchEdit_ShowInternalNotes = new SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(309, 311);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(209, 311);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(30, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 20);
            this.label11.TabIndex = 0;
            this.label11.Text = "Month End Date";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_SummaryOnly
            // 
            this.switchEdit_SummaryOnly.Location = new System.Drawing.Point(203, 33);
            this.switchEdit_SummaryOnly.Name = "switchEdit_SummaryOnly";
            this.switchEdit_SummaryOnly.Size = new System.Drawing.Size(104, 20);
            this.switchEdit_SummaryOnly.TabIndex = 2;
            this.switchEdit_SummaryOnly.Text = "Summary Only";
            this.switchEdit_SummaryOnly.UseVisualStyleBackColor = true;
            // 
            // dateMonthEndEdit1
            // 
            this.dateMonthEndEdit1.Location = new System.Drawing.Point(33, 33);
            this.dateMonthEndEdit1.Name = "dateMonthEndEdit1";
            this.dateMonthEndEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateMonthEndEdit1.TabIndex = 1;
            // 
            // switchEdit_SingleMonthOnly
            // 
            this.switchEdit_SingleMonthOnly.Location = new System.Drawing.Point(23, 61);
            this.switchEdit_SingleMonthOnly.Name = "switchEdit_SingleMonthOnly";
            this.switchEdit_SingleMonthOnly.Size = new System.Drawing.Size(112, 20);
            this.switchEdit_SingleMonthOnly.TabIndex = 3;
            this.switchEdit_SingleMonthOnly.Text = "Single Month Only";
            this.switchEdit_SingleMonthOnly.UseVisualStyleBackColor = true;
            // 
            // switchEdit_CashSaleAccountsOnly
            // 
            this.switchEdit_CashSaleAccountsOnly.Location = new System.Drawing.Point(33, 180);
            this.switchEdit_CashSaleAccountsOnly.Name = "switchEdit_CashSaleAccountsOnly";
            this.switchEdit_CashSaleAccountsOnly.Size = new System.Drawing.Size(151, 20);
            this.switchEdit_CashSaleAccountsOnly.TabIndex = 9;
            this.switchEdit_CashSaleAccountsOnly.Text = "Cash Sale Accounts Only";
            this.switchEdit_CashSaleAccountsOnly.UseVisualStyleBackColor = true;
            // 
            // baseCombo_PaymentTerms
            // 
            this.baseCombo_PaymentTerms.DataSource = null;
            this.baseCombo_PaymentTerms.DisplayMember = "";
            this.baseCombo_PaymentTerms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_PaymentTerms.Location = new System.Drawing.Point(33, 153);
            this.baseCombo_PaymentTerms.Name = "baseCombo_PaymentTerms";
            this.baseCombo_PaymentTerms.ReadOnly = false;
            this.baseCombo_PaymentTerms.Size = new System.Drawing.Size(246, 21);
            this.baseCombo_PaymentTerms.TabIndex = 8;
            this.baseCombo_PaymentTerms.ValueMember = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(33, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(246, 20);
            this.label1.TabIndex = 7;
            this.label1.Text = "Payment Terms";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.IntValue = ((int)(0));
            this.branchLookUp1.Location = new System.Drawing.Point(33, 107);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(344, 20);
            this.branchLookUp1.TabIndex = 6;
            this.branchLookUp1.Value = ((object)(0));
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(33, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(246, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "Invoice Branch";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // entityGroupLookup1
            // 
            this.entityGroupLookup1.IntValue = ((int)(0));
            this.entityGroupLookup1.Location = new System.Drawing.Point(33, 226);
            this.entityGroupLookup1.Name = "entityGroupLookup1";
            this.entityGroupLookup1.ReadOnly = false;
            this.entityGroupLookup1.Size = new System.Drawing.Size(344, 20);
            this.entityGroupLookup1.TabIndex = 11;
            this.entityGroupLookup1.Value = ((object)(0));
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(33, 203);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(246, 20);
            this.label3.TabIndex = 10;
            this.label3.Text = "Entity Group";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.IntValue = ((int)(0));
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(33, 272);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(344, 20);
            this.receivableAccountLookUp1.TabIndex = 13;
            this.receivableAccountLookUp1.Value = ((object)(0));
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(33, 249);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(344, 20);
            this.label4.TabIndex = 12;
            this.label4.Text = "Receivable Account";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_ShowInternalNotes
            // 
            this.switchEdit_ShowInternalNotes.AutoSize = true;
            this.switchEdit_ShowInternalNotes.Location = new System.Drawing.Point(185, 64);
            this.switchEdit_ShowInternalNotes.Name = "switchEdit_ShowInternalNotes";
            this.switchEdit_ShowInternalNotes.Size = new System.Drawing.Size(122, 17);
            this.switchEdit_ShowInternalNotes.TabIndex = 4;
            this.switchEdit_ShowInternalNotes.Text = "Show Internal Notes";
            this.switchEdit_ShowInternalNotes.UseVisualStyleBackColor = true;
            // 
            // ReceivableUnallocatedInvoiceReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 358);
            this.Controls.Add(this.switchEdit_ShowInternalNotes);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.entityGroupLookup1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.baseCombo_PaymentTerms);
            this.Controls.Add(this.switchEdit_CashSaleAccountsOnly);
            this.Controls.Add(this.switchEdit_SingleMonthOnly);
            this.Controls.Add(this.dateMonthEndEdit1);
            this.Controls.Add(this.switchEdit_SummaryOnly);
            this.Controls.Add(this.label11);
            this.Name = "ReceivableUnallocatedInvoiceReportEdit";
            this.Text = "Receivable Unallocated Invoice Report";
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.switchEdit_SummaryOnly, 0);
            this.Controls.SetChildIndex(this.dateMonthEndEdit1, 0);
            this.Controls.SetChildIndex(this.switchEdit_SingleMonthOnly, 0);
            this.Controls.SetChildIndex(this.switchEdit_CashSaleAccountsOnly, 0);
            this.Controls.SetChildIndex(this.baseCombo_PaymentTerms, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.entityGroupLookup1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.switchEdit_ShowInternalNotes, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label11;
        private SwitchEdit switchEdit_SummaryOnly;
        private DateMonthEndEdit dateMonthEndEdit1;
        private SwitchEdit switchEdit_SingleMonthOnly;
        private SwitchEdit switchEdit_CashSaleAccountsOnly;
        private BaseCombo baseCombo_PaymentTerms;
        private System.Windows.Forms.Label label1;
        private BranchLookUp branchLookUp1;
        private System.Windows.Forms.Label label2;
        private EntityGroupLookup entityGroupLookup1;
        private System.Windows.Forms.Label label3;
        private ReceivableAccountLookUp receivableAccountLookUp1;
        private System.Windows.Forms.Label label4;
        private SwitchEdit switchEdit_ShowInternalNotes;
    }
}
