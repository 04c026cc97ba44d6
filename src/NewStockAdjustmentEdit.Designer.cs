namespace Veldazo
{
    partial class NewStockAdjustmentEdit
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lkupStock = new Veldazo.StockLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.edtDescription = new Veldazo.GeneralTextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.edtNewOnShelfQuantity = new Veldazo.QuantityEdit();
            this.edtAdjustQuantityBy = new Veldazo.QuantityEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_NewAverageCost = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.edtOnShelfQuantity = new Veldazo.QuantityEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbStockPolicy = new Veldazo.BaseCombo();
            this.label9 = new System.Windows.Forms.Label();
            this.edtNewAverageCost = new Veldazo.MoneyEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(456, 194);
            this.button_Cancel.TabIndex = 8;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(350, 194);
            this.button_Accept.TabIndex = 7;
            // 
            // lkupStock
            // 
            this.lkupStock.IntValue = 0;
            this.lkupStock.Location = new System.Drawing.Point(12, 25);
            this.lkupStock.Name = "lkupStock";
            this.lkupStock.ReadOnly = false;
            this.lkupStock.Size = new System.Drawing.Size(339, 20);
            this.lkupStock.TabIndex = 1;
            this.lkupStock.Value = 0;
            this.lkupStock.Leave += new System.EventHandler(this.lkupStock_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Stock";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 105;
            this.label2.Text = "Branch";
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(12, 64);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(339, 20);
            this.lkupBranch.TabIndex = 2;
            this.lkupBranch.Value = 0;
            this.lkupBranch.Leave += new System.EventHandler(this.lkupBranch_Leave);
            // 
            // edtDescription
            // 
            this.edtDescription.Location = new System.Drawing.Point(12, 103);
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.Size = new System.Drawing.Size(339, 20);
            this.edtDescription.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(164, 13);
            this.label3.TabIndex = 108;
            this.label3.Text = "Description (Reason For Change)";
            // 
            // edtNewOnShelfQuantity
            // 
            this.edtNewOnShelfQuantity.Location = new System.Drawing.Point(12, 151);
            this.edtNewOnShelfQuantity.Name = "edtNewOnShelfQuantity";
            this.edtNewOnShelfQuantity.Size = new System.Drawing.Size(152, 20);
            this.edtNewOnShelfQuantity.TabIndex = 4;
            this.edtNewOnShelfQuantity.Leave += new System.EventHandler(this.edtNewOnShelfQuantity_Leave);
            // 
            // edtAdjustQuantityBy
            // 
            this.edtAdjustQuantityBy.Location = new System.Drawing.Point(199, 151);
            this.edtAdjustQuantityBy.Name = "edtAdjustQuantityBy";
            this.edtAdjustQuantityBy.Size = new System.Drawing.Size(152, 20);
            this.edtAdjustQuantityBy.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 13);
            this.label4.TabIndex = 111;
            this.label4.Text = "New On Shelf Quantity";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(196, 135);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(149, 13);
            this.label5.TabIndex = 112;
            this.label5.Text = "Adjust On Shelf Quantity By +-";
            // 
            // label_NewAverageCost
            // 
            this.label_NewAverageCost.AutoSize = true;
            this.label_NewAverageCost.Location = new System.Drawing.Point(400, 135);
            this.label_NewAverageCost.Name = "label_NewAverageCost";
            this.label_NewAverageCost.Size = new System.Drawing.Size(96, 13);
            this.label_NewAverageCost.TabIndex = 114;
            this.label_NewAverageCost.Text = "New Average Cost";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(170, 154);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 13);
            this.label7.TabIndex = 115;
            this.label7.Text = "OR";
            // 
            // edtOnShelfQuantity
            // 
            this.edtOnShelfQuantity.Enabled = false;
            this.edtOnShelfQuantity.Location = new System.Drawing.Point(403, 24);
            this.edtOnShelfQuantity.Name = "edtOnShelfQuantity";
            this.edtOnShelfQuantity.Size = new System.Drawing.Size(152, 20);
            this.edtOnShelfQuantity.TabIndex = 116;
            this.edtOnShelfQuantity.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(400, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 13);
            this.label8.TabIndex = 117;
            this.label8.Text = "On Shelf Quantity";
            // 
            // cmbStockPolicy
            // 
            this.cmbStockPolicy.DataSource = null;
            this.cmbStockPolicy.DisplayMember = "";
            this.cmbStockPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStockPolicy.Location = new System.Drawing.Point(403, 64);
            this.cmbStockPolicy.Name = "cmbStockPolicy";
            this.cmbStockPolicy.ReadOnly = false;
            this.cmbStockPolicy.Size = new System.Drawing.Size(152, 21);
            this.cmbStockPolicy.TabIndex = 118;
            this.cmbStockPolicy.ValueMember = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(400, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 13);
            this.label9.TabIndex = 119;
            this.label9.Text = "Stock Policy";
            // 
            // edtNewAverageCost
            // 
            this.edtNewAverageCost.Location = new System.Drawing.Point(403, 151);
            this.edtNewAverageCost.Name = "edtNewAverageCost";
            this.edtNewAverageCost.Size = new System.Drawing.Size(152, 20);
            this.edtNewAverageCost.TabIndex = 6;
            // 
            // NewStockAdjustmentEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 241);
            this.Controls.Add(this.edtNewAverageCost);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbStockPolicy);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.edtOnShelfQuantity);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label_NewAverageCost);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.edtAdjustQuantityBy);
            this.Controls.Add(this.edtNewOnShelfQuantity);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edtDescription);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lkupStock);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "NewStockAdjustmentEdit";
            this.Text = "Stock Adjustment";
            this.Load += new System.EventHandler(this.NewStockAdjustmentEdit_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupStock, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.edtDescription, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.edtNewOnShelfQuantity, 0);
            this.Controls.SetChildIndex(this.edtAdjustQuantityBy, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label_NewAverageCost, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.edtOnShelfQuantity, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.cmbStockPolicy, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.edtNewAverageCost, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Veldazo.StockLookUp lkupStock;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Veldazo.BranchLookUp lkupBranch;
        private Veldazo.GeneralTextEdit edtDescription;
        private System.Windows.Forms.Label label3;
        private Veldazo.QuantityEdit edtNewOnShelfQuantity;
        private Veldazo.QuantityEdit edtAdjustQuantityBy;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_NewAverageCost;
        private System.Windows.Forms.Label label7;
        private Veldazo.QuantityEdit edtOnShelfQuantity;
        private System.Windows.Forms.Label label8;
        private Veldazo.BaseCombo cmbStockPolicy;
        private System.Windows.Forms.Label label9;
        private Veldazo.MoneyEdit edtNewAverageCost;
    }
}
