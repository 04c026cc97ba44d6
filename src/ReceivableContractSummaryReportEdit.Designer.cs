namespace Veldazo
{
	partial class ReceivableContractSummaryReportEdit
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
			this.label1 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.stockCategoryLookUp1 = new Veldazo.StockCategoryLookUp();
			this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
			this.switchEdit_IgnoreEquivalentStockGroupAndSecondaryDiscountGroup = new Veldazo.SwitchEdit();
			this.switchEdit_IncludeOnlyGroupsWithContractLines = new Veldazo.SwitchEdit();
			this.switchEdit_IncludeOnlyGroupsAssignedInStockItems = new Veldazo.SwitchEdit();
			this.decimalEdit1 = new Veldazo.DecimalEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.switchEdit_IgnoreStockGroupWithMultipleSuppliers = new Veldazo.SwitchEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.switchEdit_IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup = new Veldazo.SwitchEdit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(542, 297);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(442, 297);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(35, 61);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(288, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Preferred Payable Account";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(35, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(288, 20);
			this.label6.TabIndex = 0;
			this.label6.Text = "Stock Category";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// stockCategoryLookUp1
			// 
			this.stockCategoryLookUp1.IntValue = 0;
			this.stockCategoryLookUp1.Location = new System.Drawing.Point(35, 28);
			this.stockCategoryLookUp1.Name = "stockCategoryLookUp1";
			this.stockCategoryLookUp1.ReadOnly = false;
			this.stockCategoryLookUp1.Size = new System.Drawing.Size(310, 20);
			this.stockCategoryLookUp1.TabIndex = 1;
			this.stockCategoryLookUp1.Value = ((object)(0));
			// 
			// payableAccountLookUp1
			// 
			this.payableAccountLookUp1.IntValue = 0;
			this.payableAccountLookUp1.Location = new System.Drawing.Point(35, 85);
			this.payableAccountLookUp1.Name = "payableAccountLookUp1";
			this.payableAccountLookUp1.ReadOnly = false;
			this.payableAccountLookUp1.Size = new System.Drawing.Size(310, 20);
			this.payableAccountLookUp1.TabIndex = 3;
			this.payableAccountLookUp1.Value = ((object)(0));
			// 
			// switchEdit_IgnoreEquivalentStockGroupAndSecondaryDiscountGroup
			// 
			this.switchEdit_IgnoreEquivalentStockGroupAndSecondaryDiscountGroup.AutoSize = true;
			this.switchEdit_IgnoreEquivalentStockGroupAndSecondaryDiscountGroup.Location = new System.Drawing.Point(38, 198);
			this.switchEdit_IgnoreEquivalentStockGroupAndSecondaryDiscountGroup.Name = "switchEdit_IgnoreEquivalentStockGroupAndSecondaryDiscountGroup";
			this.switchEdit_IgnoreEquivalentStockGroupAndSecondaryDiscountGroup.Size = new System.Drawing.Size(325, 17);
			this.switchEdit_IgnoreEquivalentStockGroupAndSecondaryDiscountGroup.TabIndex = 7;
			this.switchEdit_IgnoreEquivalentStockGroupAndSecondaryDiscountGroup.Text = "Ignore Equivalent Stock Group And Secondary Discount Group";
			this.switchEdit_IgnoreEquivalentStockGroupAndSecondaryDiscountGroup.UseVisualStyleBackColor = true;
			// 
			// switchEdit_IncludeOnlyGroupsWithContractLines
			// 
			this.switchEdit_IncludeOnlyGroupsWithContractLines.AutoSize = true;
			this.switchEdit_IncludeOnlyGroupsWithContractLines.Location = new System.Drawing.Point(145, 267);
			this.switchEdit_IncludeOnlyGroupsWithContractLines.Name = "switchEdit_IncludeOnlyGroupsWithContractLines";
			this.switchEdit_IncludeOnlyGroupsWithContractLines.Size = new System.Drawing.Size(218, 17);
			this.switchEdit_IncludeOnlyGroupsWithContractLines.TabIndex = 10;
			this.switchEdit_IncludeOnlyGroupsWithContractLines.Text = "Include Only Groups With Contract Lines";
			this.switchEdit_IncludeOnlyGroupsWithContractLines.UseVisualStyleBackColor = true;
			// 
			// switchEdit_IncludeOnlyGroupsAssignedInStockItems
			// 
			this.switchEdit_IncludeOnlyGroupsAssignedInStockItems.AutoSize = true;
			this.switchEdit_IncludeOnlyGroupsAssignedInStockItems.Location = new System.Drawing.Point(124, 244);
			this.switchEdit_IncludeOnlyGroupsAssignedInStockItems.Name = "switchEdit_IncludeOnlyGroupsAssignedInStockItems";
			this.switchEdit_IncludeOnlyGroupsAssignedInStockItems.Size = new System.Drawing.Size(239, 17);
			this.switchEdit_IncludeOnlyGroupsAssignedInStockItems.TabIndex = 9;
			this.switchEdit_IncludeOnlyGroupsAssignedInStockItems.Text = "Include Only Groups Assigned In Stock Items";
			this.switchEdit_IncludeOnlyGroupsAssignedInStockItems.UseVisualStyleBackColor = true;
			// 
			// decimalEdit1
			// 
			this.decimalEdit1.Location = new System.Drawing.Point(233, 160);
			this.decimalEdit1.Name = "decimalEdit1";
			this.decimalEdit1.Size = new System.Drawing.Size(115, 20);
			this.decimalEdit1.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(35, 158);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(199, 20);
			this.label2.TabIndex = 5;
			this.label2.Text = "Stock Group Annual Sales Greater Than";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// switchEdit_IgnoreStockGroupWithMultipleSuppliers
			// 
			this.switchEdit_IgnoreStockGroupWithMultipleSuppliers.AutoSize = true;
			this.switchEdit_IgnoreStockGroupWithMultipleSuppliers.Location = new System.Drawing.Point(35, 112);
			this.switchEdit_IgnoreStockGroupWithMultipleSuppliers.Name = "switchEdit_IgnoreStockGroupWithMultipleSuppliers";
			this.switchEdit_IgnoreStockGroupWithMultipleSuppliers.Size = new System.Drawing.Size(234, 17);
			this.switchEdit_IgnoreStockGroupWithMultipleSuppliers.TabIndex = 4;
			this.switchEdit_IgnoreStockGroupWithMultipleSuppliers.Text = "Ignore Stock Groups With Multiple Suppliers";
			this.switchEdit_IgnoreStockGroupWithMultipleSuppliers.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.SystemColors.Info;
			this.label3.Location = new System.Drawing.Point(351, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(239, 32);
			this.label3.TabIndex = 11;
			this.label3.Text = "Show Stock Groups with at least one Stock Item \r\nwith this Preferred Supplier";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.SystemColors.Info;
			this.label4.Location = new System.Drawing.Point(369, 166);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(273, 70);
			this.label4.TabIndex = 12;
			this.label4.Text = "This report is to aid in cleaning up Receivable Contracts.\r\n\r\nYou can use this re" +
    "port to help transtion from writing contract lines using the Stock Group to using" +
    " the Secondary Discount Group";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// switchEdit_IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup
			// 
			this.switchEdit_IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup.AutoSize = true;
			this.switchEdit_IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup.Location = new System.Drawing.Point(9, 221);
			this.switchEdit_IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup.Name = "switchEdit_IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup";
			this.switchEdit_IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup.Size = new System.Drawing.Size(354, 17);
			this.switchEdit_IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup.TabIndex = 8;
			this.switchEdit_IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup.Text = "Include Only Equivalent Stock Group And Secondary Discount Group";
			this.switchEdit_IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup.UseVisualStyleBackColor = true;
			// 
			// ReceivableContractSummaryReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(654, 344);
			this.Controls.Add(this.switchEdit_IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.switchEdit_IgnoreStockGroupWithMultipleSuppliers);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.decimalEdit1);
			this.Controls.Add(this.switchEdit_IncludeOnlyGroupsAssignedInStockItems);
			this.Controls.Add(this.switchEdit_IncludeOnlyGroupsWithContractLines);
			this.Controls.Add(this.switchEdit_IgnoreEquivalentStockGroupAndSecondaryDiscountGroup);
			this.Controls.Add(this.payableAccountLookUp1);
			this.Controls.Add(this.stockCategoryLookUp1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label1);
			this.Name = "ReceivableContractSummaryReportEdit";
			this.Text = "Receivable Contract Summary Report";
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.stockCategoryLookUp1, 0);
			this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
			this.Controls.SetChildIndex(this.switchEdit_IgnoreEquivalentStockGroupAndSecondaryDiscountGroup, 0);
			this.Controls.SetChildIndex(this.switchEdit_IncludeOnlyGroupsWithContractLines, 0);
			this.Controls.SetChildIndex(this.switchEdit_IncludeOnlyGroupsAssignedInStockItems, 0);
			this.Controls.SetChildIndex(this.decimalEdit1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.switchEdit_IgnoreStockGroupWithMultipleSuppliers, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.switchEdit_IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private StockCategoryLookUp stockCategoryLookUp1;
        private PayableAccountLookUp payableAccountLookUp1;
        private SwitchEdit switchEdit_IgnoreEquivalentStockGroupAndSecondaryDiscountGroup;
        private SwitchEdit switchEdit_IncludeOnlyGroupsWithContractLines;
        private SwitchEdit switchEdit_IncludeOnlyGroupsAssignedInStockItems;
        private DecimalEdit decimalEdit1;
        private System.Windows.Forms.Label label2;
        private SwitchEdit switchEdit_IgnoreStockGroupWithMultipleSuppliers;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private SwitchEdit switchEdit_IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup;
	}
}
