namespace Veldazo
{
    partial class StockDuplicateCodesDisplayForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockDuplicateCodesDisplayForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.payableAccountLookUp1 = new PayableAccountLookUp();
            this.button_Search = new Button();
            this.label3 = new System.Windows.Forms.Label();
            this.discountGroupLookUp1 = new DiscountGroupLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.stockGroupLookUp1 = new StockGroupLookUp();
            this.switchEdit_Invalid = new SwitchEdit();
            this.dataGridViewBase1 = new DataGridViewBase();
            this.BarCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BarCodeLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BarCodes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinBarCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxBarCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlternateCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PowerbaseCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ManufactureMarkings = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SupplierStockCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Brand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PreferredSupplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastChange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastPowerbaseUpdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LifeCycle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OnHand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GarleRixFile = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.StockOid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BarCodeOid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.button_Export = new Button();
            this.pathFilenameEdit1 = new PathFilenameEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.switchEdit_MultipleBarCodesPerStockItem = new SwitchEdit();
            this.switchEdit_IgnoreMatchingManMark = new SwitchEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(692, 381);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(534, 381);
            this.button_Accept.Size = new System.Drawing.Size(158, 22);
            this.button_Accept.Text = "Delete Highlighted  BarCodes (F10)";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(333, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(447, 52);
            this.label1.TabIndex = 7;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Preferred Supplier";
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(15, 40);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(312, 20);
            this.payableAccountLookUp1.TabIndex = 1;
            this.payableAccountLookUp1.Value = 0;
            // 
            // button_Search
            // 
            this.button_Search.Location = new System.Drawing.Point(336, 126);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(153, 23);
            this.button_Search.TabIndex = 11;
            this.button_Search.Text = "Search";
            this.button_Search.UseVisualStyleBackColor = true;
            this.button_Search.Click += new System.EventHandler(this.button_ShowDuplicateBarCodes_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Discount Group";
            // 
            // discountGroupLookUp1
            // 
            this.discountGroupLookUp1.IntValue = 0;
            this.discountGroupLookUp1.Location = new System.Drawing.Point(15, 80);
            this.discountGroupLookUp1.Name = "discountGroupLookUp1";
            this.discountGroupLookUp1.ReadOnly = false;
            this.discountGroupLookUp1.Size = new System.Drawing.Size(312, 20);
            this.discountGroupLookUp1.TabIndex = 3;
            this.discountGroupLookUp1.Value = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Stock Group";
            // 
            // stockGroupLookUp1
            // 
            this.stockGroupLookUp1.IntValue = 0;
            this.stockGroupLookUp1.Location = new System.Drawing.Point(15, 126);
            this.stockGroupLookUp1.Name = "stockGroupLookUp1";
            this.stockGroupLookUp1.ReadOnly = false;
            this.stockGroupLookUp1.Size = new System.Drawing.Size(312, 20);
            this.stockGroupLookUp1.TabIndex = 5;
            this.stockGroupLookUp1.Value = 0;
            // 
            // switchEdit_Invalid
            // 
            this.switchEdit_Invalid.AutoSize = true;
            this.switchEdit_Invalid.Location = new System.Drawing.Point(333, 80);
            this.switchEdit_Invalid.Name = "switchEdit_Invalid";
            this.switchEdit_Invalid.Size = new System.Drawing.Size(139, 17);
            this.switchEdit_Invalid.TabIndex = 8;
            this.switchEdit_Invalid.Text = "Not All Digits (8 or more)";
            this.switchEdit_Invalid.UseVisualStyleBackColor = true;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.AutoGenerateColumns = false;
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BarCode,
            this.BarCodeLength,
            this.BarCodes,
            this.MinBarCode,
            this.MaxBarCode,
            this.Code,
            this.AlternateCode,
            this.PowerbaseCode,
            this.ManufactureMarkings,
            this.SupplierStockCode,
            this.Brand,
            this.Description,
            this.StockGroup,
            this.DiscountGroup,
            this.PreferredSupplier,
            this.Unit,
            this.LastChange,
            this.LastPowerbaseUpdate,
            this.LifeCycle,
            this.OnHand,
            this.GarleRixFile,
            this.StockOid,
            this.BarCodeOid});
            this.dataGridViewBase1.DataSource = this.bindingSource1;
            this.dataGridViewBase1.Location = new System.Drawing.Point(15, 171);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.ReadOnly = true;
            this.dataGridViewBase1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBase1.Size = new System.Drawing.Size(765, 204);
            this.dataGridViewBase1.TabIndex = 104;
            // 
            // BarCode
            // 
            this.BarCode.DataPropertyName = "BarCode";
            this.BarCode.HeaderText = "BarCode";
            this.BarCode.Name = "BarCode";
            this.BarCode.ReadOnly = true;
            // 
            // BarCodeLength
            // 
            this.BarCodeLength.DataPropertyName = "BarCodeLength";
            this.BarCodeLength.HeaderText = "BarCode Length";
            this.BarCodeLength.Name = "BarCodeLength";
            this.BarCodeLength.ReadOnly = true;
            // 
            // BarCodes
            // 
            this.BarCodes.DataPropertyName = "BarCodes";
            this.BarCodes.HeaderText = "Stock Bar Codes";
            this.BarCodes.Name = "BarCodes";
            this.BarCodes.ReadOnly = true;
            // 
            // MinBarCode
            // 
            this.MinBarCode.DataPropertyName = "MinBarCode";
            this.MinBarCode.HeaderText = "Min BarCode";
            this.MinBarCode.Name = "MinBarCode";
            this.MinBarCode.ReadOnly = true;
            // 
            // MaxBarCode
            // 
            this.MaxBarCode.DataPropertyName = "MaxBarCode";
            this.MaxBarCode.HeaderText = "Max BarCode";
            this.MaxBarCode.Name = "MaxBarCode";
            this.MaxBarCode.ReadOnly = true;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            // 
            // AlternateCode
            // 
            this.AlternateCode.DataPropertyName = "AlternateCode";
            this.AlternateCode.HeaderText = "Alternate Code";
            this.AlternateCode.Name = "AlternateCode";
            this.AlternateCode.ReadOnly = true;
            // 
            // PowerbaseCode
            // 
            this.PowerbaseCode.DataPropertyName = "PowerbaseCode";
            this.PowerbaseCode.HeaderText = "Powerbase Code";
            this.PowerbaseCode.Name = "PowerbaseCode";
            this.PowerbaseCode.ReadOnly = true;
            // 
            // ManufactureMarkings
            // 
            this.ManufactureMarkings.DataPropertyName = "ManufactureMarking";
            this.ManufactureMarkings.HeaderText = "Manufacture Markings";
            this.ManufactureMarkings.Name = "ManufactureMarkings";
            this.ManufactureMarkings.ReadOnly = true;
            // 
            // SupplierStockCode
            // 
            this.SupplierStockCode.DataPropertyName = "SupplierStockCode";
            this.SupplierStockCode.HeaderText = "Supplier Stock Code";
            this.SupplierStockCode.Name = "SupplierStockCode";
            this.SupplierStockCode.ReadOnly = true;
            // 
            // Brand
            // 
            this.Brand.DataPropertyName = "Brand";
            this.Brand.HeaderText = "Brand";
            this.Brand.Name = "Brand";
            this.Brand.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "DescriptionLineOne";
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // StockGroup
            // 
            this.StockGroup.DataPropertyName = "StockGroup";
            this.StockGroup.HeaderText = "Stock Group";
            this.StockGroup.Name = "StockGroup";
            this.StockGroup.ReadOnly = true;
            // 
            // DiscountGroup
            // 
            this.DiscountGroup.DataPropertyName = "DiscountGroup";
            this.DiscountGroup.HeaderText = "Discount Group";
            this.DiscountGroup.Name = "DiscountGroup";
            this.DiscountGroup.ReadOnly = true;
            // 
            // PreferredSupplier
            // 
            this.PreferredSupplier.DataPropertyName = "PreferredSupplier";
            this.PreferredSupplier.HeaderText = "Preferred Supplier";
            this.PreferredSupplier.Name = "PreferredSupplier";
            this.PreferredSupplier.ReadOnly = true;
            // 
            // Unit
            // 
            this.Unit.DataPropertyName = "UnitDescription";
            this.Unit.HeaderText = "Unit";
            this.Unit.Name = "Unit";
            this.Unit.ReadOnly = true;
            // 
            // LastChange
            // 
            this.LastChange.DataPropertyName = "LastSignificantChangeDateTime";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.LastChange.DefaultCellStyle = dataGridViewCellStyle1;
            this.LastChange.HeaderText = "Last Change";
            this.LastChange.Name = "LastChange";
            this.LastChange.ReadOnly = true;
            // 
            // LastPowerbaseUpdate
            // 
            this.LastPowerbaseUpdate.DataPropertyName = "LastPriceFeedCheckedDateTime";
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = null;
            this.LastPowerbaseUpdate.DefaultCellStyle = dataGridViewCellStyle2;
            this.LastPowerbaseUpdate.HeaderText = "Last Pricefeed Update";
            this.LastPowerbaseUpdate.Name = "LastPowerbaseUpdate";
            this.LastPowerbaseUpdate.ReadOnly = true;
            // 
            // LifeCycle
            // 
            this.LifeCycle.DataPropertyName = "LifeCycle";
            this.LifeCycle.HeaderText = "Life Cycle";
            this.LifeCycle.Name = "LifeCycle";
            this.LifeCycle.ReadOnly = true;
            // 
            // OnHand
            // 
            this.OnHand.DataPropertyName = "OnHand";
            dataGridViewCellStyle3.Format = "N1";
            dataGridViewCellStyle3.NullValue = null;
            this.OnHand.DefaultCellStyle = dataGridViewCellStyle3;
            this.OnHand.HeaderText = "On Hand";
            this.OnHand.Name = "OnHand";
            this.OnHand.ReadOnly = true;
            // 
            // GarleRixFile
            // 
            this.GarleRixFile.DataPropertyName = "IsLinkedToGarleRixFile";
            this.GarleRixFile.HeaderText = "Nationa lStock File";
            this.GarleRixFile.Name = "GarleRixFile";
            this.GarleRixFile.ReadOnly = true;
            // 
            // StockOid
            // 
            this.StockOid.DataPropertyName = "StockOid";
            this.StockOid.HeaderText = "StockOid";
            this.StockOid.Name = "StockOid";
            this.StockOid.ReadOnly = true;
            this.StockOid.Visible = false;
            // 
            // BarCodeOid
            // 
            this.BarCodeOid.DataPropertyName = "BarCodeOid";
            this.BarCodeOid.HeaderText = "BarCodeOid";
            this.BarCodeOid.Name = "BarCodeOid";
            this.BarCodeOid.ReadOnly = true;
            this.BarCodeOid.Visible = false;
            // 
            // button_Export
            // 
            this.button_Export.Location = new System.Drawing.Point(618, 123);
            this.button_Export.Name = "button_Export";
            this.button_Export.Size = new System.Drawing.Size(153, 23);
            this.button_Export.TabIndex = 12;
            this.button_Export.Text = "Export";
            this.button_Export.UseVisualStyleBackColor = true;
            this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = false;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.InitialDirectory = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(512, 96);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(259, 20);
            this.pathFilenameEdit1.TabIndex = 10;
            this.pathFilenameEdit1.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(509, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(156, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Export .csv Path and File Name";
            // 
            // switchEdit_MultipleBarCodesPerStockItem
            // 
            this.switchEdit_MultipleBarCodesPerStockItem.AutoSize = true;
            this.switchEdit_MultipleBarCodesPerStockItem.Location = new System.Drawing.Point(15, 152);
            this.switchEdit_MultipleBarCodesPerStockItem.Name = "switchEdit_MultipleBarCodesPerStockItem";
            this.switchEdit_MultipleBarCodesPerStockItem.Size = new System.Drawing.Size(187, 17);
            this.switchEdit_MultipleBarCodesPerStockItem.TabIndex = 6;
            this.switchEdit_MultipleBarCodesPerStockItem.Text = "Multiple Bar Codes Per Stock Item";
            this.switchEdit_MultipleBarCodesPerStockItem.UseVisualStyleBackColor = true;
            // 
            // switchEdit_IgnoreMatchingManMark
            // 
            this.switchEdit_IgnoreMatchingManMark.AutoSize = true;
            this.switchEdit_IgnoreMatchingManMark.Location = new System.Drawing.Point(336, 152);
            this.switchEdit_IgnoreMatchingManMark.Name = "switchEdit_IgnoreMatchingManMark";
            this.switchEdit_IgnoreMatchingManMark.Size = new System.Drawing.Size(259, 17);
            this.switchEdit_IgnoreMatchingManMark.TabIndex = 105;
            this.switchEdit_IgnoreMatchingManMark.Text = "Ignore if Man.Mark Matches Payable Stock Code";
            this.switchEdit_IgnoreMatchingManMark.UseVisualStyleBackColor = true;
            // 
            // StockDuplicateCodesDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 428);
            this.Controls.Add(this.switchEdit_IgnoreMatchingManMark);
            this.Controls.Add(this.switchEdit_MultipleBarCodesPerStockItem);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.button_Export);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.switchEdit_Invalid);
            this.Controls.Add(this.stockGroupLookUp1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.discountGroupLookUp1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button_Search);
            this.Controls.Add(this.payableAccountLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximiseHeight = true;
            this.MaximiseWidth = true;
            this.Name = "StockDuplicateCodesDisplayForm";
            this.Text = "Stock Invalid or Duplicate Bar Codes Form";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.discountGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.stockGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.switchEdit_Invalid, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.button_Export, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.switchEdit_MultipleBarCodesPerStockItem, 0);
            this.Controls.SetChildIndex(this.switchEdit_IgnoreMatchingManMark, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private PayableAccountLookUp payableAccountLookUp1;
        private Button button_Search;
        private System.Windows.Forms.Label label3;
        private DiscountGroupLookUp discountGroupLookUp1;
        private System.Windows.Forms.Label label4;
        private StockGroupLookUp stockGroupLookUp1;
        private SwitchEdit switchEdit_Invalid;
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Button button_Export;
        private PathFilenameEdit pathFilenameEdit1;
        private System.Windows.Forms.Label label5;
        private SwitchEdit switchEdit_MultipleBarCodesPerStockItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn BarCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn BarCodeLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn BarCodes;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinBarCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxBarCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlternateCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn PowerbaseCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ManufactureMarkings;
        private System.Windows.Forms.DataGridViewTextBoxColumn SupplierStockCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Brand;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn PreferredSupplier;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastChange;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastPowerbaseUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn LifeCycle;
        private System.Windows.Forms.DataGridViewTextBoxColumn OnHand;
        private System.Windows.Forms.DataGridViewCheckBoxColumn GarleRixFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockOid;
        private System.Windows.Forms.DataGridViewTextBoxColumn BarCodeOid;
        private SwitchEdit switchEdit_IgnoreMatchingManMark;
        private System.Data.DataTable DataTable;
    }
}
