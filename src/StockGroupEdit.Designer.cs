namespace Veldazo
{
    partial class StockGroupEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockGroupEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.nameEdit1 = new Veldazo.NameEdit();
            this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.stockCategoryLookUp1 = new Veldazo.StockCategoryLookUp();
            this.discountGroupLookUp1 = new Veldazo.DiscountGroupLookUp();
            this.percentEdit1 = new Veldazo.PercentEdit();
            this.groupBox_PreferredSupplier = new System.Windows.Forms.GroupBox();
            this.button1 = new Button();
            this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
            this.label_Rebate = new System.Windows.Forms.Label();
            this.payableRebateLookup1 = new Veldazo.PayableRebateLookup();
            this.button_Audit = new Button();
            this.label_Payable = new System.Windows.Forms.Label();
            this.label_Receivable = new System.Windows.Forms.Label();
            this.dataGridViewBase_Payable = new Veldazo.DataGridViewBase();
            this.dataGridViewBase_Receivable = new Veldazo.DataGridViewBase();
            this.ContractGroupCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReceivableDiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BestMargin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SupplierContractRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinimumOrderQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BranchCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.groupBox_PreferredSupplier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Payable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Receivable)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(558, 373);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(458, 373);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.StockGroupDR);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(239, 28);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
            this.switchEdit_Active.TabIndex = 8;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // nameEdit1
            // 
            this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.nameEdit1.Location = new System.Drawing.Point(22, 66);
            this.nameEdit1.Name = "nameEdit1";
            this.nameEdit1.Size = new System.Drawing.Size(321, 20);
            this.nameEdit1.TabIndex = 3;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(22, 28);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(103, 20);
            this.upperCaseEdit1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(22, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(321, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(22, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(374, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 20);
            this.label5.TabIndex = 9;
            this.label5.Text = "Year End Adjust %";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(22, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(321, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Discount Group";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(22, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(321, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Stock Category";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockCategoryLookUp1
            // 
            this.stockCategoryLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockCategory", true));
            this.stockCategoryLookUp1.IntValue = 0;
            this.stockCategoryLookUp1.Location = new System.Drawing.Point(22, 106);
            this.stockCategoryLookUp1.Name = "stockCategoryLookUp1";
            this.stockCategoryLookUp1.ReadOnly = false;
            this.stockCategoryLookUp1.Size = new System.Drawing.Size(321, 20);
            this.stockCategoryLookUp1.TabIndex = 5;
            this.stockCategoryLookUp1.Value = 0;
            // 
            // discountGroupLookUp1
            // 
            this.discountGroupLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "OverrideDiscountGroup", true));
            this.discountGroupLookUp1.IntValue = 0;
            this.discountGroupLookUp1.Location = new System.Drawing.Point(22, 146);
            this.discountGroupLookUp1.Name = "discountGroupLookUp1";
            this.discountGroupLookUp1.ReadOnly = false;
            this.discountGroupLookUp1.Size = new System.Drawing.Size(321, 20);
            this.discountGroupLookUp1.TabIndex = 7;
            this.discountGroupLookUp1.Value = 0;
            // 
            // percentEdit1
            // 
            this.percentEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "YearEndAdjustPercent", true));
            this.percentEdit1.Location = new System.Drawing.Point(377, 32);
            this.percentEdit1.Name = "percentEdit1";
            this.percentEdit1.Size = new System.Drawing.Size(109, 20);
            this.percentEdit1.TabIndex = 10;
            // 
            // groupBox_PreferredSupplier
            // 
            this.groupBox_PreferredSupplier.Controls.Add(this.button1);
            this.groupBox_PreferredSupplier.Controls.Add(this.payableAccountLookUp1);
            this.groupBox_PreferredSupplier.Location = new System.Drawing.Point(25, 186);
            this.groupBox_PreferredSupplier.Name = "groupBox_PreferredSupplier";
            this.groupBox_PreferredSupplier.Size = new System.Drawing.Size(318, 102);
            this.groupBox_PreferredSupplier.TabIndex = 21;
            this.groupBox_PreferredSupplier.TabStop = false;
            this.groupBox_PreferredSupplier.Text = "Preferred Supplier";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(18, 55);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(289, 25);
            this.button1.TabIndex = 1;
            this.button1.Text = "Apply to all stock items in this Stock Group";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(18, 29);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(289, 20);
            this.payableAccountLookUp1.TabIndex = 0;
            this.payableAccountLookUp1.Value = 0;
            // 
            // label_Rebate
            // 
            this.label_Rebate.Location = new System.Drawing.Point(22, 304);
            this.label_Rebate.Name = "label_Rebate";
            this.label_Rebate.Size = new System.Drawing.Size(321, 20);
            this.label_Rebate.TabIndex = 103;
            this.label_Rebate.Text = "Rebate";
            this.label_Rebate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // payableRebateLookup1
            // 
            this.payableRebateLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Rebate", true));
            this.payableRebateLookup1.IntValue = 0;
            this.payableRebateLookup1.Location = new System.Drawing.Point(25, 328);
            this.payableRebateLookup1.Name = "payableRebateLookup1";
            this.payableRebateLookup1.ReadOnly = false;
            this.payableRebateLookup1.Size = new System.Drawing.Size(318, 20);
            this.payableRebateLookup1.TabIndex = 104;
            this.payableRebateLookup1.Value = 0;
            // 
            // button_Audit
            // 
            this.button_Audit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Audit.Location = new System.Drawing.Point(355, 373);
            this.button_Audit.Name = "button_Audit";
            this.button_Audit.Size = new System.Drawing.Size(100, 22);
            this.button_Audit.TabIndex = 105;
            this.button_Audit.Text = "Audit";
            this.button_Audit.UseVisualStyleBackColor = true;
            this.button_Audit.Click += new System.EventHandler(this.button_Audit_Click);
            // 
            // label_Payable
            // 
            this.label_Payable.Location = new System.Drawing.Point(377, 55);
            this.label_Payable.Name = "label_Payable";
            this.label_Payable.Size = new System.Drawing.Size(240, 20);
            this.label_Payable.TabIndex = 107;
            this.label_Payable.Text = "Payable Contracts with this Stock Group";
            this.label_Payable.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Receivable
            // 
            this.label_Receivable.Location = new System.Drawing.Point(374, 163);
            this.label_Receivable.Name = "label_Receivable";
            this.label_Receivable.Size = new System.Drawing.Size(252, 20);
            this.label_Receivable.TabIndex = 109;
            this.label_Receivable.Text = "Receivable Contract Groups with this Stock Group";
            this.label_Receivable.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_Payable
            // 
            this.dataGridViewBase_Payable.AllowUserToAddRows = false;
            this.dataGridViewBase_Payable.AllowUserToDeleteRows = false;
            this.dataGridViewBase_Payable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_Payable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SupplierContractRef,
            this.DiscountPercent,
            this.MinimumOrderQuantity,
            this.BranchCode});
            this.dataGridViewBase_Payable.Location = new System.Drawing.Point(380, 79);
            this.dataGridViewBase_Payable.Name = "dataGridViewBase_Payable";
            this.dataGridViewBase_Payable.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewBase_Payable.Size = new System.Drawing.Size(240, 87);
            this.dataGridViewBase_Payable.TabIndex = 110;
            this.dataGridViewBase_Payable.SelectionChanged += new System.EventHandler(this.dataGridViewBase_Payable_SelectionChanged);
            this.dataGridViewBase_Payable.DoubleClick += new System.EventHandler(this.dataGridViewBase_Payable_DoubleClick);
            // 
            // dataGridViewBase_Receivable
            // 
            this.dataGridViewBase_Receivable.AllowUserToAddRows = false;
            this.dataGridViewBase_Receivable.AllowUserToDeleteRows = false;
            this.dataGridViewBase_Receivable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridViewBase_Receivable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_Receivable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ContractGroupCode,
            this.ReceivableDiscountPercent,
            this.BestMargin});
            this.dataGridViewBase_Receivable.Location = new System.Drawing.Point(377, 187);
            this.dataGridViewBase_Receivable.Name = "dataGridViewBase_Receivable";
            this.dataGridViewBase_Receivable.ReadOnly = true;
            this.dataGridViewBase_Receivable.Size = new System.Drawing.Size(240, 150);
            this.dataGridViewBase_Receivable.TabIndex = 111;
            this.dataGridViewBase_Receivable.DoubleClick += new System.EventHandler(this.dataGridViewBase_Receivable_DoubleClick);
            // 
            // ContractGroupCode
            // 
            this.ContractGroupCode.DataPropertyName = "ContractGroupCode";
            this.ContractGroupCode.HeaderText = "Contract Group ";
            this.ContractGroupCode.Name = "ContractGroupCode";
            this.ContractGroupCode.ReadOnly = true;
            this.ContractGroupCode.Width = 98;
            // 
            // ReceivableDiscountPercent
            // 
            this.ReceivableDiscountPercent.DataPropertyName = "DiscountPercent";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N1";
            dataGridViewCellStyle1.NullValue = null;
            this.ReceivableDiscountPercent.DefaultCellStyle = dataGridViewCellStyle1;
            this.ReceivableDiscountPercent.HeaderText = "Discount Percent";
            this.ReceivableDiscountPercent.Name = "ReceivableDiscountPercent";
            this.ReceivableDiscountPercent.ReadOnly = true;
            this.ReceivableDiscountPercent.Width = 105;
            // 
            // BestMargin
            // 
            this.BestMargin.DataPropertyName = "Margin";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N1";
            dataGridViewCellStyle2.NullValue = null;
            this.BestMargin.DefaultCellStyle = dataGridViewCellStyle2;
            this.BestMargin.HeaderText = "Best Margin";
            this.BestMargin.Name = "BestMargin";
            this.BestMargin.ReadOnly = true;
            this.BestMargin.Width = 81;
            // 
            // SupplierContractRef
            // 
            this.SupplierContractRef.DataPropertyName = "SupplierContractRef";
            this.SupplierContractRef.HeaderText = "Contract Ref";
            this.SupplierContractRef.Name = "SupplierContractRef";
            this.SupplierContractRef.ReadOnly = true;
            // 
            // DiscountPercent
            // 
            this.DiscountPercent.DataPropertyName = "DiscountPercent";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N1";
            dataGridViewCellStyle3.NullValue = null;
            this.DiscountPercent.DefaultCellStyle = dataGridViewCellStyle3;
            this.DiscountPercent.HeaderText = "Discount Percent";
            this.DiscountPercent.Name = "DiscountPercent";
            this.DiscountPercent.ReadOnly = true;
            this.DiscountPercent.Width = 50;
            // 
            // MinimumOrderQuantity
            // 
            this.MinimumOrderQuantity.DataPropertyName = "MinimumOrderQuantity";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.MinimumOrderQuantity.DefaultCellStyle = dataGridViewCellStyle4;
            this.MinimumOrderQuantity.HeaderText = "Min. Qty.";
            this.MinimumOrderQuantity.Name = "MinimumOrderQuantity";
            this.MinimumOrderQuantity.ReadOnly = true;
            this.MinimumOrderQuantity.Width = 50;
            // 
            // BranchCode
            // 
            this.BranchCode.DataPropertyName = "BranchCode";
            this.BranchCode.FillWeight = 50F;
            this.BranchCode.HeaderText = "Brn";
            this.BranchCode.Name = "BranchCode";
            this.BranchCode.Width = 50;
            // 
            // StockGroupEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 420);
            this.Controls.Add(this.dataGridViewBase_Receivable);
            this.Controls.Add(this.dataGridViewBase_Payable);
            this.Controls.Add(this.label_Receivable);
            this.Controls.Add(this.label_Payable);
            this.Controls.Add(this.button_Audit);
            this.Controls.Add(this.payableRebateLookup1);
            this.Controls.Add(this.label_Rebate);
            this.Controls.Add(this.groupBox_PreferredSupplier);
            this.Controls.Add(this.percentEdit1);
            this.Controls.Add(this.discountGroupLookUp1);
            this.Controls.Add(this.stockCategoryLookUp1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.nameEdit1);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "StockGroupEdit";
            this.Text = "Stock Group Edit";
            this.Load += new System.EventHandler(this.StockGroupEdit_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.nameEdit1, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.stockCategoryLookUp1, 0);
            this.Controls.SetChildIndex(this.discountGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.percentEdit1, 0);
            this.Controls.SetChildIndex(this.groupBox_PreferredSupplier, 0);
            this.Controls.SetChildIndex(this.label_Rebate, 0);
            this.Controls.SetChildIndex(this.payableRebateLookup1, 0);
            this.Controls.SetChildIndex(this.button_Audit, 0);
            this.Controls.SetChildIndex(this.label_Payable, 0);
            this.Controls.SetChildIndex(this.label_Receivable, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase_Payable, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase_Receivable, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.groupBox_PreferredSupplier.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Payable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Receivable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSource1;
        private Veldazo.SwitchEdit switchEdit_Active;
        private Veldazo.NameEdit nameEdit1;
        private Veldazo.UpperCaseEdit upperCaseEdit1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Veldazo.StockCategoryLookUp stockCategoryLookUp1;
        private Veldazo.DiscountGroupLookUp discountGroupLookUp1;
        private PercentEdit percentEdit1;
        private System.Windows.Forms.GroupBox groupBox_PreferredSupplier;
        private Button button1;
        private PayableAccountLookUp payableAccountLookUp1;
        private System.Windows.Forms.Label label_Rebate;
        private PayableRebateLookup payableRebateLookup1;
        private Button button_Audit;
        private System.Windows.Forms.Label label_Payable;
        private System.Windows.Forms.Label label_Receivable;
        private DataGridViewBase dataGridViewBase_Payable;
        private DataGridViewBase dataGridViewBase_Receivable;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContractGroupCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceivableDiscountPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn BestMargin;
        private System.Windows.Forms.DataGridViewTextBoxColumn SupplierContractRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinimumOrderQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn BranchCode;
    }
}
