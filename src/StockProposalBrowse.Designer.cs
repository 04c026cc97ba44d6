namespace Veldazo
{
    partial class StockProposalBrowse
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridViewBase grdStockProposals;
        private IntegerEdit edtTopNumber;
        private UpperCaseEdit edtKeywords;
        private PayableAccountLookUp lkupSupplier;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Brand;
        private System.Windows.Forms.DataGridViewTextBoxColumn ManufactureMarkings;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyingInstructions;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn CostPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn SellingPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn BinLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn Branch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Staff;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockProposalBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdStockProposals = new Veldazo.DataGridViewBase();
            this.edtTopNumber = new Veldazo.IntegerEdit();
            this.edtKeywords = new Veldazo.UpperCaseEdit();
            this.lkupSupplier = new Veldazo.PayableAccountLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Brand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ManufactureMarkings = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyingInstructions = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SellingPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BinLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Staff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdStockProposals)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(533, 437);
            this.button_Search.TabIndex = 5;
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(643, 437);
            this.button_Clear.TabIndex = 6;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(863, 437);
            this.button_Cancel.TabIndex = 8;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(753, 437);
            this.button_Accept.TabIndex = 7;
            // 
            // grdStockProposals
            // 
            this.grdStockProposals.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdStockProposals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdStockProposals.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.Description,
            this.Brand,
            this.ManufactureMarkings,
            this.Unit,
            this.BuyingInstructions,
            this.StockGroup,
            this.DiscountGroup,
            this.CostPrice,
            this.SellingPrice,
            this.BinLocation,
            this.Branch,
            this.Quantity,
            this.Staff});
            this.grdStockProposals.Location = new System.Drawing.Point(12, 12);
            this.grdStockProposals.Name = "grdStockProposals";
            this.grdStockProposals.Size = new System.Drawing.Size(942, 336);
            this.grdStockProposals.TabIndex = 1;
            this.grdStockProposals.DoubleClick += new System.EventHandler(this.grdStockProposals_DoubleClick);
            // 
            // edtTopNumber
            // 
            this.edtTopNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.edtTopNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edtTopNumber.Location = new System.Drawing.Point(854, 367);
            this.edtTopNumber.Name = "edtTopNumber";
            this.edtTopNumber.Size = new System.Drawing.Size(100, 20);
            this.edtTopNumber.TabIndex = 4;
            // 
            // edtKeywords
            // 
            this.edtKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edtKeywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtKeywords.Location = new System.Drawing.Point(12, 367);
            this.edtKeywords.Name = "edtKeywords";
            this.edtKeywords.Size = new System.Drawing.Size(226, 20);
            this.edtKeywords.TabIndex = 2;
            // 
            // lkupSupplier
            // 
            this.lkupSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lkupSupplier.IntValue = 0;
            this.lkupSupplier.Location = new System.Drawing.Point(12, 406);
            this.lkupSupplier.Name = "lkupSupplier";
            this.lkupSupplier.ReadOnly = false;
            this.lkupSupplier.Size = new System.Drawing.Size(226, 20);
            this.lkupSupplier.TabIndex = 3;
            this.lkupSupplier.Value = ((object)(0));
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 351);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 107;
            this.label1.Text = "Keywords";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 390);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 108;
            this.label2.Text = "Supplier";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(851, 351);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 109;
            this.label3.Text = "Top Number";
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            // 
            // Description
            // 
            this.Description.DataPropertyName = "DescriptionLineOne";
            this.Description.FillWeight = 300F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // Brand
            // 
            this.Brand.HeaderText = "Brand";
            this.Brand.Name = "Brand";
            // 
            // ManufactureMarkings
            // 
            this.ManufactureMarkings.DataPropertyName = "ManufactureMarking";
            this.ManufactureMarkings.HeaderText = "Manufacture Markings";
            this.ManufactureMarkings.Name = "ManufactureMarkings";
            // 
            // Unit
            // 
            this.Unit.HeaderText = "Unit";
            this.Unit.Name = "Unit";
            // 
            // BuyingInstructions
            // 
            this.BuyingInstructions.HeaderText = "Buying Instructions";
            this.BuyingInstructions.Name = "BuyingInstructions";
            // 
            // StockGroup
            // 
            this.StockGroup.HeaderText = "Stock Group";
            this.StockGroup.Name = "StockGroup";
            // 
            // DiscountGroup
            // 
            this.DiscountGroup.HeaderText = "DiscountGroup";
            this.DiscountGroup.Name = "DiscountGroup";
            // 
            // CostPrice
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N3";
            this.CostPrice.DefaultCellStyle = dataGridViewCellStyle1;
            this.CostPrice.HeaderText = "Cost Price";
            this.CostPrice.Name = "CostPrice";
            // 
            // SellingPrice
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N3";
            this.SellingPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.SellingPrice.HeaderText = "Selling Price";
            this.SellingPrice.Name = "SellingPrice";
            // 
            // BinLocation
            // 
            this.BinLocation.HeaderText = "Bin Location";
            this.BinLocation.Name = "BinLocation";
            // 
            // Branch
            // 
            this.Branch.DataPropertyName = "BranchCode";
            this.Branch.HeaderText = "Branch";
            this.Branch.Name = "Branch";
            // 
            // Quantity
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N1";
            this.Quantity.DefaultCellStyle = dataGridViewCellStyle3;
            this.Quantity.HeaderText = "Quantity";
            this.Quantity.Name = "Quantity";
            // 
            // Staff
            // 
            this.Staff.DataPropertyName = "StaffCode";
            this.Staff.HeaderText = "Staff";
            this.Staff.Name = "Staff";
            // 
            // StockProposalBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(966, 485);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.grdStockProposals);
            this.Controls.Add(this.edtTopNumber);
            this.Controls.Add(this.edtKeywords);
            this.Controls.Add(this.lkupSupplier);
            this.Controls.Add(this.label1);
            this.Name = "StockProposalBrowse";
            this.Text = "Stock Proposal Browse";
            this.Load += new System.EventHandler(this.StockProposalBrowse_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupSupplier, 0);
            this.Controls.SetChildIndex(this.edtKeywords, 0);
            this.Controls.SetChildIndex(this.edtTopNumber, 0);
            this.Controls.SetChildIndex(this.grdStockProposals, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdStockProposals)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Data.DataTable DataTable;




    }
}
