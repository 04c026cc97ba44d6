namespace Veldazo
{
    partial class BinLocationManagementEdit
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
            this.grdBinLocations = new Veldazo.DataGridViewBase();
            this.BinLocationCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BinLocationDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grdBinContent = new Veldazo.DataGridViewBase();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edtBinLocationCode = new Veldazo.UpperCaseEdit();
            this.btnLoadBinLocation = new Button();
            this.btnRecalculateSortOrder = new Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnTransferStockIn = new Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lkupStock = new Veldazo.StockLookUp();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnTransferStockOut = new Button();
            this.lkupBinLocation = new Veldazo.BinLocationLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSearchBinLocations = new Button();
            this.button_SaveOnly = new Button();
            this.button_PrintBinLocationDetails = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdBinContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBinLocations)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(580, 625);
            // 
            // button_Accept
            // 
            this.button_Accept.Enabled = false;
            this.button_Accept.Location = new System.Drawing.Point(474, 625);
            this.button_Accept.Text = "Invisible Save (F10)";
            this.button_Accept.Visible = false;
            // 
            // grdBinLocations
            // 
            this.grdBinLocations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grdBinLocations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdBinLocations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BinLocationCode,
            this.BinLocationDescription});
            this.grdBinLocations.Location = new System.Drawing.Point(12, 93);
            this.grdBinLocations.Name = "grdBinLocations";
            this.grdBinLocations.Size = new System.Drawing.Size(324, 261);
            this.grdBinLocations.TabIndex = 5;
            // 
            // BinLocationCode
            // 
            this.BinLocationCode.HeaderText = "Code";
            this.BinLocationCode.Name = "BinLocationCode";
            // 
            // BinLocationDescription
            // 
            this.BinLocationDescription.HeaderText = "Description";
            this.BinLocationDescription.Name = "BinLocationDescription";
            // 
            // grdBinContent
            // 
            this.grdBinContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdBinContent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdBinContent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.Description,
            this.Order});
            this.grdBinContent.Location = new System.Drawing.Point(342, 12);
            this.grdBinContent.Name = "grdBinContent";
            this.grdBinContent.Size = new System.Drawing.Size(338, 594);
            this.grdBinContent.TabIndex = 9;
            // 
            // Code
            // 
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.FillWeight = 200F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // Order
            // 
            this.Order.HeaderText = "Order";
            this.Order.Name = "Order";
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(12, 28);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(261, 20);
            this.lkupBranch.TabIndex = 1;
            this.lkupBranch.Value = ((object)(0));
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Branch";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Bin Location Code";
            // 
            // edtBinLocationCode
            // 
            this.edtBinLocationCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtBinLocationCode.Location = new System.Drawing.Point(12, 67);
            this.edtBinLocationCode.Name = "edtBinLocationCode";
            this.edtBinLocationCode.Size = new System.Drawing.Size(166, 20);
            this.edtBinLocationCode.TabIndex = 3;
            // 
            // btnLoadBinLocation
            // 
            this.btnLoadBinLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoadBinLocation.Location = new System.Drawing.Point(13, 360);
            this.btnLoadBinLocation.Name = "btnLoadBinLocation";
            this.btnLoadBinLocation.Size = new System.Drawing.Size(159, 23);
            this.btnLoadBinLocation.TabIndex = 6;
            this.btnLoadBinLocation.Text = "Load Highlighted Bin Location";
            this.btnLoadBinLocation.UseVisualStyleBackColor = true;
            this.btnLoadBinLocation.Click += new System.EventHandler(this.btnLoadBinLocation_Click);
            // 
            // btnRecalculateSortOrder
            // 
            this.btnRecalculateSortOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRecalculateSortOrder.Location = new System.Drawing.Point(342, 612);
            this.btnRecalculateSortOrder.Name = "btnRecalculateSortOrder";
            this.btnRecalculateSortOrder.Size = new System.Drawing.Size(232, 23);
            this.btnRecalculateSortOrder.TabIndex = 10;
            this.btnRecalculateSortOrder.Text = "Recalculate Sort Order and Save";
            this.btnRecalculateSortOrder.UseVisualStyleBackColor = true;
            this.btnRecalculateSortOrder.Click += new System.EventHandler(this.btnRecalculateSortOrder_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.btnTransferStockIn);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lkupStock);
            this.groupBox1.Location = new System.Drawing.Point(13, 390);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(323, 119);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Transfer Stock IN";
            // 
            // btnTransferStockIn
            // 
            this.btnTransferStockIn.Location = new System.Drawing.Point(10, 76);
            this.btnTransferStockIn.Name = "btnTransferStockIn";
            this.btnTransferStockIn.Size = new System.Drawing.Size(307, 23);
            this.btnTransferStockIn.TabIndex = 2;
            this.btnTransferStockIn.Text = "Transfer Stock IN To Bin Location";
            this.btnTransferStockIn.UseVisualStyleBackColor = true;
            this.btnTransferStockIn.Click += new System.EventHandler(this.btnTransferStockIn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Stock";
            // 
            // lkupStock
            // 
            this.lkupStock.IntValue = 0;
            this.lkupStock.Location = new System.Drawing.Point(10, 36);
            this.lkupStock.Name = "lkupStock";
            this.lkupStock.ReadOnly = false;
            this.lkupStock.Size = new System.Drawing.Size(307, 20);
            this.lkupStock.TabIndex = 1;
            this.lkupStock.Value = ((object)(0));
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.btnTransferStockOut);
            this.groupBox2.Controls.Add(this.lkupBinLocation);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(12, 515);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(323, 119);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Transfer Stock OUT";
            // 
            // btnTransferStockOut
            // 
            this.btnTransferStockOut.Location = new System.Drawing.Point(14, 77);
            this.btnTransferStockOut.Name = "btnTransferStockOut";
            this.btnTransferStockOut.Size = new System.Drawing.Size(303, 23);
            this.btnTransferStockOut.TabIndex = 2;
            this.btnTransferStockOut.Text = "Transfer Stock OUT To Bin Location";
            this.btnTransferStockOut.UseVisualStyleBackColor = true;
            this.btnTransferStockOut.Click += new System.EventHandler(this.btnTransferStockOut_Click);
            // 
            // lkupBinLocation
            // 
            this.lkupBinLocation.IntValue = 0;
            this.lkupBinLocation.Location = new System.Drawing.Point(14, 37);
            this.lkupBinLocation.Name = "lkupBinLocation";
            this.lkupBinLocation.ReadOnly = false;
            this.lkupBinLocation.Size = new System.Drawing.Size(303, 20);
            this.lkupBinLocation.TabIndex = 1;
            this.lkupBinLocation.Value = ((object)(0));
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Bin Location";
            // 
            // btnSearchBinLocations
            // 
            this.btnSearchBinLocations.Location = new System.Drawing.Point(193, 67);
            this.btnSearchBinLocations.Name = "btnSearchBinLocations";
            this.btnSearchBinLocations.Size = new System.Drawing.Size(142, 23);
            this.btnSearchBinLocations.TabIndex = 4;
            this.btnSearchBinLocations.Text = "Search Bin Locations";
            this.btnSearchBinLocations.UseVisualStyleBackColor = true;
            this.btnSearchBinLocations.Click += new System.EventHandler(this.btnSearchBinLocations_Click);
            // 
            // button_SaveOnly
            // 
            this.button_SaveOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SaveOnly.Location = new System.Drawing.Point(580, 612);
            this.button_SaveOnly.Name = "button_SaveOnly";
            this.button_SaveOnly.Size = new System.Drawing.Size(100, 23);
            this.button_SaveOnly.TabIndex = 11;
            this.button_SaveOnly.Text = "Save";
            this.button_SaveOnly.UseVisualStyleBackColor = true;
            this.button_SaveOnly.Click += new System.EventHandler(this.button_SaveOnly_Click);
            // 
            // button_PrintBinLocationDetails
            // 
            this.button_PrintBinLocationDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PrintBinLocationDetails.Location = new System.Drawing.Point(178, 360);
            this.button_PrintBinLocationDetails.Name = "button_PrintBinLocationDetails";
            this.button_PrintBinLocationDetails.Size = new System.Drawing.Size(159, 23);
            this.button_PrintBinLocationDetails.TabIndex = 6;
            this.button_PrintBinLocationDetails.Text = "Print Highlighted Bin Location";
            this.button_PrintBinLocationDetails.UseVisualStyleBackColor = true;
            this.button_PrintBinLocationDetails.Click += new System.EventHandler(this.button_PrintBinLocationDetails_Click);
            // 
            // BinLocationManagementEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 659);
            this.Controls.Add(this.button_PrintBinLocationDetails);
            this.Controls.Add(this.button_SaveOnly);
            this.Controls.Add(this.btnSearchBinLocations);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnRecalculateSortOrder);
            this.Controls.Add(this.btnLoadBinLocation);
            this.Controls.Add(this.grdBinLocations);
            this.Controls.Add(this.edtBinLocationCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.grdBinContent);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupBranch);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "BinLocationManagementEdit";
            this.Text = "Bin Location Management";
            this.Load += new System.EventHandler(this.BinLocationManagementEdit_Load);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.grdBinContent, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.edtBinLocationCode, 0);
            this.Controls.SetChildIndex(this.grdBinLocations, 0);
            this.Controls.SetChildIndex(this.btnLoadBinLocation, 0);
            this.Controls.SetChildIndex(this.btnRecalculateSortOrder, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.btnSearchBinLocations, 0);
            this.Controls.SetChildIndex(this.button_SaveOnly, 0);
            this.Controls.SetChildIndex(this.button_PrintBinLocationDetails, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdBinContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBinLocations)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DataGridViewBase grdBinContent;
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private UpperCaseEdit edtBinLocationCode;
        private DataGridViewBase grdBinLocations;
        private Button btnLoadBinLocation;
        private Button btnRecalculateSortOrder;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridViewTextBoxColumn BinLocationCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn BinLocationDescription;
        private Button btnSearchBinLocations;
        private Button btnTransferStockIn;
        private System.Windows.Forms.Label label3;
        private StockLookUp lkupStock;
        private Button btnTransferStockOut;
        private BinLocationLookUp lkupBinLocation;
        private System.Windows.Forms.Label label4;
        private Button button_SaveOnly;
        private Button button_PrintBinLocationDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Order;


    }
}
