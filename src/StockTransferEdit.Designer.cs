namespace Veldazo
{
    partial class StockTransferEdit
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.edtCode = new Veldazo.UpperCaseEdit();
            this.stockTransferDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cmbStatus = new Veldazo.BaseCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.lkupTransferOutStaff = new Veldazo.StaffLookup();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lkupTransferInStaff = new Veldazo.StaffLookup();
            this.label5 = new System.Windows.Forms.Label();
            this.lkupRequestedByStaff = new Veldazo.StaffLookup();
            this.lkupFromBranch = new Veldazo.BranchLookUp();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lkupToBranch = new Veldazo.BranchLookUp();
            this.label8 = new System.Windows.Forms.Label();
            this.edtNotes = new Veldazo.GeneralTextEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnConfirmOut = new Veldazo.Button();
            this.btnConfirmIn = new Veldazo.Button();
            this.grpBoxAddStockItem = new System.Windows.Forms.GroupBox();
            this.btnAddStock = new Veldazo.Button();
            this.edtPrice = new Veldazo.DecimalEdit();
            this.edtQuantity = new Veldazo.DecimalEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.edtAddStockNotes = new Veldazo.GeneralTextEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.lkupStock = new Veldazo.StockLookUp();
            this.grdStockTransferLines = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransferPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPreview = new Veldazo.Button();
            this.edtTransferOutDate = new Veldazo.DateEditReadOnly();
            this.edtTransferInDate = new Veldazo.DateEditReadOnly();
            ((System.ComponentModel.ISupportInitialize)(this.stockTransferDRBindingSource)).BeginInit();
            this.grpBoxAddStockItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStockTransferLines)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(710, 514);
            this.button_Cancel.TabIndex = 26;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(610, 514);
            this.button_Accept.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            // 
            // edtCode
            // 
            this.edtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stockTransferDRBindingSource, "Code", true));
            this.edtCode.Location = new System.Drawing.Point(15, 25);
            this.edtCode.Name = "edtCode";
            this.edtCode.Size = new System.Drawing.Size(114, 20);
            this.edtCode.TabIndex = 1;
            this.edtCode.TabStop = false;
            // 
            // stockTransferDRBindingSource
            // 
            this.stockTransferDRBindingSource.DataSource = typeof(Veldazo.StockTransferDR);
            // 
            // cmbStatus
            // 
            this.cmbStatus.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.stockTransferDRBindingSource, "Status", true));
            this.cmbStatus.DataSource = null;
            this.cmbStatus.DisplayMember = "";
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.Enabled = false;
            this.cmbStatus.Location = new System.Drawing.Point(146, 24);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.ReadOnly = false;
            this.cmbStatus.Size = new System.Drawing.Size(114, 21);
            this.cmbStatus.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(143, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Status";
            // 
            // lkupTransferOutStaff
            // 
            this.lkupTransferOutStaff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTransferDRBindingSource, "TransferOutByStaff", true));
            this.lkupTransferOutStaff.IntValue = 0;
            this.lkupTransferOutStaff.Location = new System.Drawing.Point(287, 25);
            this.lkupTransferOutStaff.Name = "lkupTransferOutStaff";
            this.lkupTransferOutStaff.ReadOnly = false;
            this.lkupTransferOutStaff.Size = new System.Drawing.Size(245, 20);
            this.lkupTransferOutStaff.TabIndex = 9;
            this.lkupTransferOutStaff.TabStop = false;
            this.lkupTransferOutStaff.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(284, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Sent By";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(553, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Received In By";
            // 
            // lkupTransferInStaff
            // 
            this.lkupTransferInStaff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTransferDRBindingSource, "TransferInByStaff", true));
            this.lkupTransferInStaff.IntValue = 0;
            this.lkupTransferInStaff.Location = new System.Drawing.Point(556, 25);
            this.lkupTransferInStaff.Name = "lkupTransferInStaff";
            this.lkupTransferInStaff.ReadOnly = false;
            this.lkupTransferInStaff.Size = new System.Drawing.Size(245, 20);
            this.lkupTransferInStaff.TabIndex = 16;
            this.lkupTransferInStaff.TabStop = false;
            this.lkupTransferInStaff.Value = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Requested By";
            // 
            // lkupRequestedByStaff
            // 
            this.lkupRequestedByStaff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTransferDRBindingSource, "RequestedByStaff", true));
            this.lkupRequestedByStaff.IntValue = 0;
            this.lkupRequestedByStaff.Location = new System.Drawing.Point(15, 64);
            this.lkupRequestedByStaff.Name = "lkupRequestedByStaff";
            this.lkupRequestedByStaff.ReadOnly = false;
            this.lkupRequestedByStaff.Size = new System.Drawing.Size(245, 20);
            this.lkupRequestedByStaff.TabIndex = 5;
            this.lkupRequestedByStaff.Value = 0;
            // 
            // lkupFromBranch
            // 
            this.lkupFromBranch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTransferDRBindingSource, "FromBranch", true));
            this.lkupFromBranch.IntValue = 0;
            this.lkupFromBranch.Location = new System.Drawing.Point(287, 64);
            this.lkupFromBranch.Name = "lkupFromBranch";
            this.lkupFromBranch.ReadOnly = false;
            this.lkupFromBranch.Size = new System.Drawing.Size(245, 20);
            this.lkupFromBranch.TabIndex = 11;
            this.lkupFromBranch.Value = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(284, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "From Branch";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(553, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "To Branch";
            // 
            // lkupToBranch
            // 
            this.lkupToBranch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTransferDRBindingSource, "ToBranch", true));
            this.lkupToBranch.IntValue = 0;
            this.lkupToBranch.Location = new System.Drawing.Point(556, 64);
            this.lkupToBranch.Name = "lkupToBranch";
            this.lkupToBranch.ReadOnly = false;
            this.lkupToBranch.Size = new System.Drawing.Size(245, 20);
            this.lkupToBranch.TabIndex = 18;
            this.lkupToBranch.Value = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 87);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Notes";
            // 
            // edtNotes
            // 
            this.edtNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stockTransferDRBindingSource, "Notes", true));
            this.edtNotes.Location = new System.Drawing.Point(15, 103);
            this.edtNotes.Name = "edtNotes";
            this.edtNotes.Size = new System.Drawing.Size(245, 20);
            this.edtNotes.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(284, 87);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "Transfer Out Date";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(553, 87);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "Transfer In Date";
            // 
            // btnConfirmOut
            // 
            this.btnConfirmOut.Location = new System.Drawing.Point(432, 103);
            this.btnConfirmOut.Name = "btnConfirmOut";
            this.btnConfirmOut.Size = new System.Drawing.Size(100, 23);
            this.btnConfirmOut.TabIndex = 14;
            this.btnConfirmOut.TabStop = false;
            this.btnConfirmOut.Text = "Confirm Out";
            this.btnConfirmOut.UseVisualStyleBackColor = true;
            this.btnConfirmOut.Click += new System.EventHandler(this.btnConfirmOut_Click);
            // 
            // btnConfirmIn
            // 
            this.btnConfirmIn.Location = new System.Drawing.Point(701, 100);
            this.btnConfirmIn.Name = "btnConfirmIn";
            this.btnConfirmIn.Size = new System.Drawing.Size(100, 23);
            this.btnConfirmIn.TabIndex = 21;
            this.btnConfirmIn.TabStop = false;
            this.btnConfirmIn.Text = "Confirm In";
            this.btnConfirmIn.UseVisualStyleBackColor = true;
            this.btnConfirmIn.Click += new System.EventHandler(this.btnConfirmIn_Click);
            // 
            // grpBoxAddStockItem
            // 
            this.grpBoxAddStockItem.Controls.Add(this.btnAddStock);
            this.grpBoxAddStockItem.Controls.Add(this.edtPrice);
            this.grpBoxAddStockItem.Controls.Add(this.edtQuantity);
            this.grpBoxAddStockItem.Controls.Add(this.label14);
            this.grpBoxAddStockItem.Controls.Add(this.label13);
            this.grpBoxAddStockItem.Controls.Add(this.label12);
            this.grpBoxAddStockItem.Controls.Add(this.edtAddStockNotes);
            this.grpBoxAddStockItem.Controls.Add(this.label11);
            this.grpBoxAddStockItem.Controls.Add(this.lkupStock);
            this.grpBoxAddStockItem.Location = new System.Drawing.Point(15, 129);
            this.grpBoxAddStockItem.Name = "grpBoxAddStockItem";
            this.grpBoxAddStockItem.Size = new System.Drawing.Size(786, 105);
            this.grpBoxAddStockItem.TabIndex = 22;
            this.grpBoxAddStockItem.TabStop = false;
            this.grpBoxAddStockItem.Text = "Add Stock Items";
            // 
            // btnAddStock
            // 
            this.btnAddStock.Location = new System.Drawing.Point(695, 71);
            this.btnAddStock.Name = "btnAddStock";
            this.btnAddStock.Size = new System.Drawing.Size(85, 23);
            this.btnAddStock.TabIndex = 8;
            this.btnAddStock.Text = "&Add Stock";
            this.btnAddStock.UseVisualStyleBackColor = true;
            this.btnAddStock.Click += new System.EventHandler(this.btnAddStock_Click);
            // 
            // edtPrice
            // 
            this.edtPrice.Location = new System.Drawing.Point(541, 71);
            this.edtPrice.Name = "edtPrice";
            this.edtPrice.Size = new System.Drawing.Size(139, 20);
            this.edtPrice.TabIndex = 7;
            // 
            // edtQuantity
            // 
            this.edtQuantity.Location = new System.Drawing.Point(541, 32);
            this.edtQuantity.Name = "edtQuantity";
            this.edtQuantity.Size = new System.Drawing.Size(139, 20);
            this.edtQuantity.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(504, 74);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(31, 13);
            this.label14.TabIndex = 5;
            this.label14.Text = "Price";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(489, 35);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(46, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "Quantity";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 55);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Notes";
            // 
            // edtAddStockNotes
            // 
            this.edtAddStockNotes.Location = new System.Drawing.Point(6, 71);
            this.edtAddStockNotes.Name = "edtAddStockNotes";
            this.edtAddStockNotes.Size = new System.Drawing.Size(466, 20);
            this.edtAddStockNotes.TabIndex = 3;
            this.edtAddStockNotes.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Stock";
            // 
            // lkupStock
            // 
            this.lkupStock.IntValue = 0;
            this.lkupStock.Location = new System.Drawing.Point(9, 32);
            this.lkupStock.Name = "lkupStock";
            this.lkupStock.ReadOnly = false;
            this.lkupStock.Size = new System.Drawing.Size(463, 20);
            this.lkupStock.TabIndex = 1;
            this.lkupStock.Value = 0;
            this.lkupStock.Leave += new System.EventHandler(this.lkupStock_Leave);
            // 
            // grdStockTransferLines
            // 
            this.grdStockTransferLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdStockTransferLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdStockTransferLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Stock,
            this.Notes,
            this.Quantity,
            this.TransferPrice,
            this.Amount});
            this.grdStockTransferLines.Location = new System.Drawing.Point(15, 240);
            this.grdStockTransferLines.Name = "grdStockTransferLines";
            this.grdStockTransferLines.Size = new System.Drawing.Size(786, 268);
            this.grdStockTransferLines.TabIndex = 23;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "StockCode";
            this.Column1.HeaderText = "Code";
            this.Column1.Name = "Column1";
            // 
            // Stock
            // 
            this.Stock.DataPropertyName = "StockFullDescription";
            this.Stock.FillWeight = 300F;
            this.Stock.HeaderText = "Description";
            this.Stock.Name = "Stock";
            // 
            // Notes
            // 
            this.Notes.DataPropertyName = "Notes";
            this.Notes.HeaderText = "Notes";
            this.Notes.Name = "Notes";
            // 
            // Quantity
            // 
            this.Quantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.Quantity.DefaultCellStyle = dataGridViewCellStyle1;
            this.Quantity.HeaderText = "Quantity";
            this.Quantity.Name = "Quantity";
            // 
            // TransferPrice
            // 
            this.TransferPrice.DataPropertyName = "TransferPrice";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TransferPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.TransferPrice.HeaderText = "Transfer Price";
            this.TransferPrice.Name = "TransferPrice";
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.Amount.DefaultCellStyle = dataGridViewCellStyle3;
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.Location = new System.Drawing.Point(15, 513);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(129, 23);
            this.btnPreview.TabIndex = 24;
            this.btnPreview.Text = "Save && Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // edtTransferOutDate
            // 
            this.edtTransferOutDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTransferDRBindingSource, "TransferOutDate", true));
            this.edtTransferOutDate.Location = new System.Drawing.Point(287, 103);
            this.edtTransferOutDate.Name = "edtTransferOutDate";
            this.edtTransferOutDate.ReadOnly = true;
            this.edtTransferOutDate.Size = new System.Drawing.Size(139, 20);
            this.edtTransferOutDate.TabIndex = 13;
            this.edtTransferOutDate.TabStop = false;
            // 
            // edtTransferInDate
            // 
            this.edtTransferInDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTransferDRBindingSource, "TransferInDate", true));
            this.edtTransferInDate.Location = new System.Drawing.Point(556, 103);
            this.edtTransferInDate.Name = "edtTransferInDate";
            this.edtTransferInDate.ReadOnly = true;
            this.edtTransferInDate.Size = new System.Drawing.Size(139, 20);
            this.edtTransferInDate.TabIndex = 20;
            this.edtTransferInDate.TabStop = false;
            // 
            // StockTransferEdit
            // 
            this.AcceptButton = this.btnAddStock;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 561);
            this.Controls.Add(this.edtTransferInDate);
            this.Controls.Add(this.edtTransferOutDate);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.grdStockTransferLines);
            this.Controls.Add(this.grpBoxAddStockItem);
            this.Controls.Add(this.btnConfirmIn);
            this.Controls.Add(this.btnConfirmOut);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.edtNotes);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lkupToBranch);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lkupFromBranch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lkupRequestedByStaff);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lkupTransferInStaff);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lkupTransferOutStaff);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edtCode);
            this.Controls.Add(this.cmbStatus);
            this.Name = "StockTransferEdit";
            this.Text = "Stock Transfer Edit";
            this.Load += new System.EventHandler(this.StockTransferEdit_Load);
            this.Controls.SetChildIndex(this.cmbStatus, 0);
            this.Controls.SetChildIndex(this.edtCode, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lkupTransferOutStaff, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lkupTransferInStaff, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.lkupRequestedByStaff, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.lkupFromBranch, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.lkupToBranch, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.edtNotes, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.btnConfirmOut, 0);
            this.Controls.SetChildIndex(this.btnConfirmIn, 0);
            this.Controls.SetChildIndex(this.grpBoxAddStockItem, 0);
            this.Controls.SetChildIndex(this.grdStockTransferLines, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.edtTransferOutDate, 0);
            this.Controls.SetChildIndex(this.edtTransferInDate, 0);
            ((System.ComponentModel.ISupportInitialize)(this.stockTransferDRBindingSource)).EndInit();
            this.grpBoxAddStockItem.ResumeLayout(false);
            this.grpBoxAddStockItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStockTransferLines)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private UpperCaseEdit edtCode;
        private BaseCombo cmbStatus;
        private System.Windows.Forms.Label label2;
        private StaffLookup lkupTransferOutStaff;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private StaffLookup lkupTransferInStaff;
        private System.Windows.Forms.Label label5;
        private StaffLookup lkupRequestedByStaff;
        private Veldazo.BranchLookUp lkupFromBranch;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private Veldazo.BranchLookUp lkupToBranch;
        private System.Windows.Forms.Label label8;
        private Veldazo.GeneralTextEdit edtNotes;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private Veldazo.Button btnConfirmOut;
        private Veldazo.Button btnConfirmIn;
        private System.Windows.Forms.GroupBox grpBoxAddStockItem;
        private System.Windows.Forms.Label label11;
        private Veldazo.StockLookUp lkupStock;
        private System.Windows.Forms.Label label12;
        private Veldazo.GeneralTextEdit edtAddStockNotes;
        private Veldazo.Button btnAddStock;
        private Veldazo.DecimalEdit edtPrice;
        private Veldazo.DecimalEdit edtQuantity;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private DataGridViewBase grdStockTransferLines;
        private System.Windows.Forms.BindingSource stockTransferDRBindingSource;
        private Veldazo.Button btnPreview;
        private DateEditReadOnly edtTransferOutDate;
        private DateEditReadOnly edtTransferInDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransferPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
    }
}
