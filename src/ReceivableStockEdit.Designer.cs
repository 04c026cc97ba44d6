namespace Veldazo
{
    partial class ReceivableStockEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivableStockEdit));
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.stockLookUp_Stock = new Veldazo.StockLookUp();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
            this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(29, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(436, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Receivable Account";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(29, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Client Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockLookUp_Stock
            // 
            this.stockLookUp_Stock.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Stock", true));
            this.stockLookUp_Stock.IntValue = 0;
            this.stockLookUp_Stock.Location = new System.Drawing.Point(29, 27);
            this.stockLookUp_Stock.Name = "stockLookUp_Stock";
            this.stockLookUp_Stock.ReadOnly = true;
            this.stockLookUp_Stock.Size = new System.Drawing.Size(436, 20);
            this.stockLookUp_Stock.TabIndex = 1;
            this.stockLookUp_Stock.TabStop = false;
            this.stockLookUp_Stock.Value = 0;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.ReceivableStockDR);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(29, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(436, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "Stock Item";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReceivableAccount", true));
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(29, 67);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(436, 20);
            this.receivableAccountLookUp1.TabIndex = 3;
            this.receivableAccountLookUp1.Value = 0;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ClientCode", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(29, 107);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit1.TabIndex = 5;
            // 
            // ReceivableStockEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Controls.Add(this.stockLookUp_Stock);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "ReceivableStockEdit";
            this.Text = "Receivable Stock";
            this.Load += new System.EventHandler(this.ReceivableStockEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.stockLookUp_Stock, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private StockLookUp stockLookUp_Stock;
        private System.Windows.Forms.Label label2;
        private ReceivableAccountLookUp receivableAccountLookUp1;
        private UpperCaseEdit upperCaseEdit1;
        private System.Windows.Forms.BindingSource bindingSource1;
    }
}
