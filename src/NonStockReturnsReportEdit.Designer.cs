namespace Veldazo
{
    partial class NonStockReturnsReportEdit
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
            this.cmbReportOrder = new Veldazo.BaseCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lkupReceivableAccount = new Veldazo.ReceivableAccountLookUp();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.edtPackingSlipDateRange = new Veldazo.DateRangeEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.staffLookup_PackingSlipStaff = new Veldazo.StaffLookup();
            this.switchEdit_IgnoreFreight = new Veldazo.SwitchEdit();
            this.switchEdit_NotReturnedToSuppplierViaLinkedPurchaseOrderLine = new Veldazo.SwitchEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.switchEdit_NotReturnedToSupplierViaExactlyMatchingDescription = new Veldazo.SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(356, 443);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(250, 443);
            // 
            // cmbReportOrder
            // 
            this.cmbReportOrder.DataSource = null;
            this.cmbReportOrder.DisplayMember = "";
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point(21, 25);
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.ReadOnly = false;
            this.cmbReportOrder.Size = new System.Drawing.Size(121, 21);
            this.cmbReportOrder.TabIndex = 1;
            this.cmbReportOrder.ValueMember = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report Order";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 245);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Receivable Account";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Branch";
            // 
            // lkupReceivableAccount
            // 
            this.lkupReceivableAccount.IntValue = 0;
            this.lkupReceivableAccount.Location = new System.Drawing.Point(21, 261);
            this.lkupReceivableAccount.Name = "lkupReceivableAccount";
            this.lkupReceivableAccount.ReadOnly = false;
            this.lkupReceivableAccount.Size = new System.Drawing.Size(293, 20);
            this.lkupReceivableAccount.TabIndex = 7;
            this.lkupReceivableAccount.Value = 0;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(21, 72);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(293, 20);
            this.lkupBranch.TabIndex = 9;
            this.lkupBranch.Value = 0;
            // 
            // edtPackingSlipDateRange
            // 
            this.edtPackingSlipDateRange.Location = new System.Drawing.Point(21, 122);
            this.edtPackingSlipDateRange.Name = "edtPackingSlipDateRange";
            this.edtPackingSlipDateRange.Size = new System.Drawing.Size(171, 60);
            this.edtPackingSlipDateRange.TabIndex = 25;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(21, 105);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(127, 13);
            this.label13.TabIndex = 24;
            this.label13.Text = "Packing Slip Date Range";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 196);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 103;
            this.label2.Text = "Packing Slip Staff";
            // 
            // staffLookup_PackingSlipStaff
            // 
            this.staffLookup_PackingSlipStaff.IntValue = 0;
            this.staffLookup_PackingSlipStaff.Location = new System.Drawing.Point(21, 213);
            this.staffLookup_PackingSlipStaff.Name = "staffLookup_PackingSlipStaff";
            this.staffLookup_PackingSlipStaff.ReadOnly = false;
            this.staffLookup_PackingSlipStaff.Size = new System.Drawing.Size(293, 20);
            this.staffLookup_PackingSlipStaff.TabIndex = 104;
            this.staffLookup_PackingSlipStaff.Value = 0;
            // 
            // switchEdit_IgnoreFreight
            // 
            this.switchEdit_IgnoreFreight.AutoSize = true;
            this.switchEdit_IgnoreFreight.Location = new System.Drawing.Point(21, 395);
            this.switchEdit_IgnoreFreight.Name = "switchEdit_IgnoreFreight";
            this.switchEdit_IgnoreFreight.Size = new System.Drawing.Size(91, 17);
            this.switchEdit_IgnoreFreight.TabIndex = 105;
            this.switchEdit_IgnoreFreight.Text = "Ignore Freight";
            this.switchEdit_IgnoreFreight.UseVisualStyleBackColor = true;
            // 
            // switchEdit_NotReturnedToSuppplierViaLinkedPurchaseOrderLine
            // 
            this.switchEdit_NotReturnedToSuppplierViaLinkedPurchaseOrderLine.AutoSize = true;
            this.switchEdit_NotReturnedToSuppplierViaLinkedPurchaseOrderLine.Location = new System.Drawing.Point(27, 349);
            this.switchEdit_NotReturnedToSuppplierViaLinkedPurchaseOrderLine.Name = "switchEdit_NotReturnedToSuppplierViaLinkedPurchaseOrderLine";
            this.switchEdit_NotReturnedToSuppplierViaLinkedPurchaseOrderLine.Size = new System.Drawing.Size(299, 17);
            this.switchEdit_NotReturnedToSuppplierViaLinkedPurchaseOrderLine.TabIndex = 106;
            this.switchEdit_NotReturnedToSuppplierViaLinkedPurchaseOrderLine.Text = "Not Returned To Supplier via Linked Purchase Order Line";
            this.switchEdit_NotReturnedToSuppplierViaLinkedPurchaseOrderLine.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 293);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 107;
            this.label3.Text = "Keywords";
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(21, 309);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(292, 20);
            this.upperCaseEdit_Keywords.TabIndex = 108;
            // 
            // switchEdit_NotReturnedToSupplierViaExactlyMatchingDescription
            // 
            this.switchEdit_NotReturnedToSupplierViaExactlyMatchingDescription.AutoSize = true;
            this.switchEdit_NotReturnedToSupplierViaExactlyMatchingDescription.Location = new System.Drawing.Point(21, 372);
            this.switchEdit_NotReturnedToSupplierViaExactlyMatchingDescription.Name = "switchEdit_NotReturnedToSupplierViaExactlyMatchingDescription";
            this.switchEdit_NotReturnedToSupplierViaExactlyMatchingDescription.Size = new System.Drawing.Size(305, 17);
            this.switchEdit_NotReturnedToSupplierViaExactlyMatchingDescription.TabIndex = 109;
            this.switchEdit_NotReturnedToSupplierViaExactlyMatchingDescription.Text = "Not Returned To Supplier Via Exactly Matching Description";
            this.switchEdit_NotReturnedToSupplierViaExactlyMatchingDescription.UseVisualStyleBackColor = true;
            // 
            // NonStockReturnsReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 490);
            this.Controls.Add(this.switchEdit_NotReturnedToSupplierViaExactlyMatchingDescription);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_NotReturnedToSuppplierViaLinkedPurchaseOrderLine);
            this.Controls.Add(this.switchEdit_IgnoreFreight);
            this.Controls.Add(this.staffLookup_PackingSlipStaff);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.edtPackingSlipDateRange);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.lkupReceivableAccount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbReportOrder);
            this.Controls.Add(this.label1);
            this.Name = "NonStockReturnsReportEdit";
            this.Text = "Non Stock Returns Report";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.lkupReceivableAccount, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.edtPackingSlipDateRange, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.staffLookup_PackingSlipStaff, 0);
            this.Controls.SetChildIndex(this.switchEdit_IgnoreFreight, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotReturnedToSuppplierViaLinkedPurchaseOrderLine, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotReturnedToSupplierViaExactlyMatchingDescription, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BaseCombo cmbReportOrder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private ReceivableAccountLookUp lkupReceivableAccount;
        private BranchLookUp lkupBranch;
        private DateRangeEdit edtPackingSlipDateRange;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label2;
        private StaffLookup staffLookup_PackingSlipStaff;
        private SwitchEdit switchEdit_IgnoreFreight;
        private SwitchEdit switchEdit_NotReturnedToSuppplierViaLinkedPurchaseOrderLine;
        private System.Windows.Forms.Label label3;
        private UpperCaseEdit upperCaseEdit_Keywords;
        private SwitchEdit switchEdit_NotReturnedToSupplierViaExactlyMatchingDescription;
    }
}
