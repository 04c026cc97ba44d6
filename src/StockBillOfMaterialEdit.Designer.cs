namespace Veldazo
{
    partial class StockBillOfMaterialEdit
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.generalTextEdit1 = new Veldazo.GeneralTextEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.quantityEdit1 = new Veldazo.QuantityEdit();
            this.stockLookUp1 = new Veldazo.StockLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_TransferMadeItems = new System.Windows.Forms.Button();
            this.button_PickList = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(380, 456);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(280, 456);
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.generalTextEdit1.Location = new System.Drawing.Point(26, 68);
            this.generalTextEdit1.MaxLength = 70;
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.Size = new System.Drawing.Size(436, 20);
            this.generalTextEdit1.TabIndex = 3;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.StockBillOfMaterialDR);
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(26, 28);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(103, 20);
            this.upperCaseEdit1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(26, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(436, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(26, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(26, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(436, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Stock Item to Make";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // quantityEdit1
            // 
            this.quantityEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Quantity", true));
            this.quantityEdit1.Location = new System.Drawing.Point(26, 188);
            this.quantityEdit1.Name = "quantityEdit1";
            this.quantityEdit1.Size = new System.Drawing.Size(100, 20);
            this.quantityEdit1.TabIndex = 7;
            // 
            // stockLookUp1
            // 
            this.stockLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Stock", true));
            this.stockLookUp1.IntValue = 0;
            this.stockLookUp1.Location = new System.Drawing.Point(26, 108);
            this.stockLookUp1.Name = "stockLookUp1";
            this.stockLookUp1.ReadOnly = false;
            this.stockLookUp1.Size = new System.Drawing.Size(436, 20);
            this.stockLookUp1.TabIndex = 5;
            this.stockLookUp1.Value = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(26, 168);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Quantity made in a batch";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.ColSort});
            this.dataGridViewBase1.Location = new System.Drawing.Point(12, 226);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(468, 222);
            this.dataGridViewBase1.TabIndex = 10;
            this.dataGridViewBase1.DoubleClick += new System.EventHandler(this.HandleEditEventStockBillOfMaterialLine);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "StockCode";
            this.Column1.HeaderText = "Code";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "StockFullDescription";
            this.Column2.FillWeight = 200F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Quantity";
            this.Column3.HeaderText = "Quantity";
            this.Column3.Name = "Column3";
            // 
            // ColSort
            // 
            this.ColSort.DataPropertyName = "SortOrder";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n0";
            this.ColSort.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColSort.HeaderText = "Sort Order";
            this.ColSort.Name = "ColSort";
            // 
            // button_TransferMadeItems
            // 
            this.button_TransferMadeItems.Location = new System.Drawing.Point(301, 185);
            this.button_TransferMadeItems.Name = "button_TransferMadeItems";
            this.button_TransferMadeItems.Size = new System.Drawing.Size(161, 23);
            this.button_TransferMadeItems.TabIndex = 9;
            this.button_TransferMadeItems.Text = "Transfer Made Items To Stock";
            this.button_TransferMadeItems.UseVisualStyleBackColor = true;
            this.button_TransferMadeItems.Click += new System.EventHandler(this.button_TransferMadeItems_Click);
            // 
            // button_PickList
            // 
            this.button_PickList.Location = new System.Drawing.Point(184, 185);
            this.button_PickList.Name = "button_PickList";
            this.button_PickList.Size = new System.Drawing.Size(111, 23);
            this.button_PickList.TabIndex = 8;
            this.button_PickList.Text = "Print Pick List";
            this.button_PickList.UseVisualStyleBackColor = true;
            this.button_PickList.Click += new System.EventHandler(this.button_PrintPickList_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(26, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(436, 20);
            this.label5.TabIndex = 103;
            this.label5.Text = "Branch";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Branch", true));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(26, 148);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(436, 20);
            this.branchLookUp1.TabIndex = 6;
            this.branchLookUp1.Value = 0;
            // 
            // StockBillOfMaterialEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 505);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button_PickList);
            this.Controls.Add(this.button_TransferMadeItems);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.stockLookUp1);
            this.Controls.Add(this.quantityEdit1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.generalTextEdit1);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "StockBillOfMaterialEdit";
            this.Text = "Stock Bill Of Material";
            this.Load += new System.EventHandler(this.StockBillOfMaterialEdit_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.generalTextEdit1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.quantityEdit1, 0);
            this.Controls.SetChildIndex(this.stockLookUp1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.button_TransferMadeItems, 0);
            this.Controls.SetChildIndex(this.button_PickList, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GeneralTextEdit generalTextEdit1;
        private UpperCaseEdit upperCaseEdit1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label label3;
        private QuantityEdit quantityEdit1;
        private StockLookUp stockLookUp1;
        private System.Windows.Forms.Label label4;
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.Button button_TransferMadeItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSort;
        private System.Windows.Forms.Button button_PickList;
        private System.Windows.Forms.Label label5;
        private BranchLookUp branchLookUp1;
    }
}
