namespace Veldazo
{
    partial class JobCostingLineEdit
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
            this.stockLookUp1 = new StockLookUp();
            this.jobCostingLineDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.quantityEdit1 = new QuantityEdit();
            this.memoEdit_ClientNotes = new MemoEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp1 = new GeneralLedgerAccountLookUp();
            this.taxLookUp1 = new TaxLookUp();
            this.label5 = new System.Windows.Forms.Label();
            this.percentEdit_DiscountPercent = new PercentEdit();
            this.priceEdit_Price = new PriceEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.moneyEdit_Including = new MoneyEdit();
            this.moneyEdit_Excluding = new MoneyEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.jobCostingLineDRBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(431, 255);
            this.button_Cancel.TabIndex = 9;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(325, 255);
            this.button_Accept.TabIndex = 8;
            // 
            // stockLookUp1
            // 
            this.stockLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jobCostingLineDRBindingSource, "Stock", true));
            this.stockLookUp1.IntValue = ((int)(0));
            this.stockLookUp1.Location = new System.Drawing.Point(12, 25);
            this.stockLookUp1.Name = "stockLookUp1";
            this.stockLookUp1.ReadOnly = false;
            this.stockLookUp1.Size = new System.Drawing.Size(227, 20);
            this.stockLookUp1.TabIndex = 1;
            this.stockLookUp1.Value = ((object)(0));
            // 
            // jobCostingLineDRBindingSource
            // 
            this.jobCostingLineDRBindingSource.DataSource = typeof(JobCostingLineDR);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Stock";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 105;
            this.label2.Text = "Quantity";
            // 
            // quantityEdit1
            // 
            this.quantityEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jobCostingLineDRBindingSource, "Quantity", true));
            this.quantityEdit1.Location = new System.Drawing.Point(12, 64);
            this.quantityEdit1.Name = "quantityEdit1";
            this.quantityEdit1.Size = new System.Drawing.Size(133, 20);
            this.quantityEdit1.TabIndex = 2;
            this.quantityEdit1.Leave += new System.EventHandler(this.quantityEdit1_Leave);
            this.quantityEdit1.Enter += new System.EventHandler(this.quantityEdit1_Enter);
            // 
            // memoEdit_ClientNotes
            // 
            this.memoEdit_ClientNotes.AcceptsReturn = true;
            this.memoEdit_ClientNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.jobCostingLineDRBindingSource, "ClientNotes", true));
            this.memoEdit_ClientNotes.Location = new System.Drawing.Point(288, 126);
            this.memoEdit_ClientNotes.Multiline = true;
            this.memoEdit_ClientNotes.Name = "memoEdit_ClientNotes";
            this.memoEdit_ClientNotes.Size = new System.Drawing.Size(243, 61);
            this.memoEdit_ClientNotes.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(287, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 108;
            this.label3.Text = "Client Notes";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(289, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 13);
            this.label4.TabIndex = 109;
            this.label4.Text = "General Ledger Account";
            // 
            // generalLedgerAccountLookUp1
            // 
            this.generalLedgerAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jobCostingLineDRBindingSource, "GeneralLedgerAccount", true));
            this.generalLedgerAccountLookUp1.IntValue = ((int)(0));
            this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(290, 65);
            this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
            this.generalLedgerAccountLookUp1.ReadOnly = false;
            this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(243, 20);
            this.generalLedgerAccountLookUp1.TabIndex = 6;
            this.generalLedgerAccountLookUp1.Value = ((object)(0));
            // 
            // taxLookUp1
            // 
            this.taxLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jobCostingLineDRBindingSource, "Tax", true));
            this.taxLookUp1.IntValue = ((int)(0));
            this.taxLookUp1.Location = new System.Drawing.Point(290, 25);
            this.taxLookUp1.Name = "taxLookUp1";
            this.taxLookUp1.ReadOnly = false;
            this.taxLookUp1.Size = new System.Drawing.Size(243, 20);
            this.taxLookUp1.TabIndex = 5;
            this.taxLookUp1.Value = ((object)(0));
            this.taxLookUp1.Leave += new System.EventHandler(this.taxLookUp1_Leave);
            this.taxLookUp1.Enter += new System.EventHandler(this.taxLookUp1_Enter);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(289, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 112;
            this.label5.Text = "Tax";
            // 
            // percentEdit_DiscountPercent
            // 
            this.percentEdit_DiscountPercent.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jobCostingLineDRBindingSource, "DiscountPercent", true));
            this.percentEdit_DiscountPercent.Location = new System.Drawing.Point(12, 142);
            this.percentEdit_DiscountPercent.Name = "percentEdit_DiscountPercent";
            this.percentEdit_DiscountPercent.Size = new System.Drawing.Size(133, 20);
            this.percentEdit_DiscountPercent.TabIndex = 4;
            // 
            // priceEdit_Price
            // 
            this.priceEdit_Price.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jobCostingLineDRBindingSource, "Price", true));
            this.priceEdit_Price.Location = new System.Drawing.Point(12, 103);
            this.priceEdit_Price.Name = "priceEdit_Price";
            this.priceEdit_Price.Size = new System.Drawing.Size(133, 20);
            this.priceEdit_Price.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 113;
            this.label6.Text = "Price";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 13);
            this.label7.TabIndex = 115;
            this.label7.Text = "Discount Percent";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // moneyEdit_Including
            // 
            this.moneyEdit_Including.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_Including.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jobCostingLineDRBindingSource, "IncludingTaxAmount", true));
            this.moneyEdit_Including.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_Including.Location = new System.Drawing.Point(12, 223);
            this.moneyEdit_Including.Name = "moneyEdit_Including";
            this.moneyEdit_Including.ReadOnly = true;
            this.moneyEdit_Including.Size = new System.Drawing.Size(133, 20);
            this.moneyEdit_Including.TabIndex = 119;
            this.moneyEdit_Including.TabStop = false;
            // 
            // moneyEdit_Excluding
            // 
            this.moneyEdit_Excluding.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_Excluding.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jobCostingLineDRBindingSource, "ExcludingTaxAmount", true));
            this.moneyEdit_Excluding.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_Excluding.Location = new System.Drawing.Point(12, 183);
            this.moneyEdit_Excluding.Name = "moneyEdit_Excluding";
            this.moneyEdit_Excluding.ReadOnly = true;
            this.moneyEdit_Excluding.Size = new System.Drawing.Size(133, 20);
            this.moneyEdit_Excluding.TabIndex = 117;
            this.moneyEdit_Excluding.TabStop = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 163);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 20);
            this.label8.TabIndex = 116;
            this.label8.Text = "Excluding Tax";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 203);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 20);
            this.label9.TabIndex = 118;
            this.label9.Text = "Including Tax";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // JobCostingLineEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 304);
            this.Controls.Add(this.moneyEdit_Including);
            this.Controls.Add(this.moneyEdit_Excluding);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.percentEdit_DiscountPercent);
            this.Controls.Add(this.priceEdit_Price);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.taxLookUp1);
            this.Controls.Add(this.generalLedgerAccountLookUp1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.memoEdit_ClientNotes);
            this.Controls.Add(this.quantityEdit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.stockLookUp1);
            this.Name = "JobCostingLineEdit";
            this.Text = "Job Costing Line Edit";
            this.Load += new System.EventHandler(this.JobCostingLineEdit_Load);
            this.Controls.SetChildIndex(this.stockLookUp1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.quantityEdit1, 0);
            this.Controls.SetChildIndex(this.memoEdit_ClientNotes, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.taxLookUp1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.priceEdit_Price, 0);
            this.Controls.SetChildIndex(this.percentEdit_DiscountPercent, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.moneyEdit_Excluding, 0);
            this.Controls.SetChildIndex(this.moneyEdit_Including, 0);
            ((System.ComponentModel.ISupportInitialize)(this.jobCostingLineDRBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private StockLookUp stockLookUp1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private QuantityEdit quantityEdit1;
        private MemoEdit memoEdit_ClientNotes;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
        private TaxLookUp taxLookUp1;
        private System.Windows.Forms.Label label5;
        private PercentEdit percentEdit_DiscountPercent;
        public PriceEdit priceEdit_Price;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.BindingSource jobCostingLineDRBindingSource;
        private MoneyEdit moneyEdit_Including;
        private MoneyEdit moneyEdit_Excluding;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
    }
}
