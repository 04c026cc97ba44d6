namespace Veldazo
{
    partial class PayableReceiveGoodsInEdit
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.quantityEdit_QuickIn = new QuantityEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.stockLookUp_QuickIn = new StockLookUp();
            this.label11 = new System.Windows.Forms.Label();
            this.switchEdit_Urgent = new SwitchEdit();
            this.button_AddFreight = new Button();
            this.moneyEdit_FreightSalesOrder = new MoneyEdit();
            this.moneyEdit_FreightPurchaseOrder = new MoneyEdit();
            this.memoEdit1 = new MemoEdit();
            this.upperCaseEdit_SupplierDeliveryNoteNo = new UpperCaseEdit();
            this.branchLookUp1 = new BranchLookUp();
            this.purchaseOrderLookUp1 = new PurchaseOrderLookUp();
            this.staffLookup1 = new StaffLookup();
            this.dataGridViewBase_NotYetReceived = new DataGridViewBase();
            this.StockCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuppliedQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockFullDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReceivedToday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReturnedToday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1_Branch = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes = new UpperCaseEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.switchEdit_ReplacementRequired = new SwitchEdit();
            this.upperCaseEdit_SupplierGoodsReturnNotes = new UpperCaseEdit();
            this.upperCaseEdit_SupplierGRA = new UpperCaseEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dataGridViewBase_AlreadyReceived = new DataGridViewBase();
            this.ARStockCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ARStockFullDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ARSupplierNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ARPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ARQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ARSupplied = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ARReceivedToday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ARReturnedToday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.button_SetAllReceivedToZero = new Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_NotYetReceived)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AlreadyReceived)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(690, 526);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(590, 526);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ControlText;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.quantityEdit_QuickIn);
            this.splitContainer1.Panel1.Controls.Add(this.label12);
            this.splitContainer1.Panel1.Controls.Add(this.stockLookUp_QuickIn);
            this.splitContainer1.Panel1.Controls.Add(this.label11);
            this.splitContainer1.Panel1.Controls.Add(this.switchEdit_Urgent);
            this.splitContainer1.Panel1.Controls.Add(this.button_AddFreight);
            this.splitContainer1.Panel1.Controls.Add(this.moneyEdit_FreightSalesOrder);
            this.splitContainer1.Panel1.Controls.Add(this.moneyEdit_FreightPurchaseOrder);
            this.splitContainer1.Panel1.Controls.Add(this.memoEdit1);
            this.splitContainer1.Panel1.Controls.Add(this.upperCaseEdit_SupplierDeliveryNoteNo);
            this.splitContainer1.Panel1.Controls.Add(this.branchLookUp1);
            this.splitContainer1.Panel1.Controls.Add(this.purchaseOrderLookUp1);
            this.splitContainer1.Panel1.Controls.Add(this.staffLookup1);
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewBase_NotYetReceived);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.Controls.Add(this.label1_Branch);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewBase_AlreadyReceived);
            this.splitContainer1.Panel2.Controls.Add(this.label7);
            this.splitContainer1.Size = new System.Drawing.Size(792, 520);
            this.splitContainer1.SplitterDistance = 430;
            this.splitContainer1.TabIndex = 0;
            // 
            // quantityEdit_QuickIn
            // 
            this.quantityEdit_QuickIn.Location = new System.Drawing.Point(720, 138);
            this.quantityEdit_QuickIn.Name = "quantityEdit_QuickIn";
            this.quantityEdit_QuickIn.Size = new System.Drawing.Size(70, 20);
            this.quantityEdit_QuickIn.TabIndex = 11;
            this.quantityEdit_QuickIn.Leave += new System.EventHandler(this.quantityEdit_QuickIn_Leave);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(720, 118);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 20);
            this.label12.TabIndex = 11;
            this.label12.Text = "Quantity";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockLookUp_QuickIn
            // 
            this.stockLookUp_QuickIn.IntValue = 0;
            this.stockLookUp_QuickIn.Location = new System.Drawing.Point(463, 138);
            this.stockLookUp_QuickIn.Name = "stockLookUp_QuickIn";
            this.stockLookUp_QuickIn.ReadOnly = false;
            this.stockLookUp_QuickIn.Size = new System.Drawing.Size(251, 20);
            this.stockLookUp_QuickIn.TabIndex = 10;
            this.stockLookUp_QuickIn.Value = 0;
            this.stockLookUp_QuickIn.Leave += new System.EventHandler(this.stockLookUp_QuickIn_Leave);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(463, 118);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(251, 20);
            this.label11.TabIndex = 10;
            this.label11.Text = "Quick Delivery Stock";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_Urgent
            // 
            this.switchEdit_Urgent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Urgent.AutoSize = true;
            this.switchEdit_Urgent.Location = new System.Drawing.Point(608, 403);
            this.switchEdit_Urgent.Name = "switchEdit_Urgent";
            this.switchEdit_Urgent.Size = new System.Drawing.Size(58, 17);
            this.switchEdit_Urgent.TabIndex = 16;
            this.switchEdit_Urgent.Text = "Urgent";
            this.switchEdit_Urgent.UseVisualStyleBackColor = true;
            // 
            // button_AddFreight
            // 
            this.button_AddFreight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_AddFreight.Location = new System.Drawing.Point(690, 399);
            this.button_AddFreight.Name = "button_AddFreight";
            this.button_AddFreight.Size = new System.Drawing.Size(90, 23);
            this.button_AddFreight.TabIndex = 17;
            this.button_AddFreight.Text = "Add Freight";
            this.button_AddFreight.UseVisualStyleBackColor = true;
            this.button_AddFreight.Click += new System.EventHandler(this.button_AddFreight_Click);
            // 
            // moneyEdit_FreightSalesOrder
            // 
            this.moneyEdit_FreightSalesOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.moneyEdit_FreightSalesOrder.Location = new System.Drawing.Point(502, 401);
            this.moneyEdit_FreightSalesOrder.Name = "moneyEdit_FreightSalesOrder";
            this.moneyEdit_FreightSalesOrder.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_FreightSalesOrder.TabIndex = 15;
            // 
            // moneyEdit_FreightPurchaseOrder
            // 
            this.moneyEdit_FreightPurchaseOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.moneyEdit_FreightPurchaseOrder.Location = new System.Drawing.Point(142, 403);
            this.moneyEdit_FreightPurchaseOrder.Name = "moneyEdit_FreightPurchaseOrder";
            this.moneyEdit_FreightPurchaseOrder.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_FreightPurchaseOrder.TabIndex = 13;
            // 
            // memoEdit1
            // 
            this.memoEdit1.AcceptsReturn = true;
            this.memoEdit1.BackColor = System.Drawing.Color.DimGray;
            this.memoEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.memoEdit1.Location = new System.Drawing.Point(246, 60);
            this.memoEdit1.Multiline = true;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.ReadOnly = true;
            this.memoEdit1.Size = new System.Drawing.Size(209, 50);
            this.memoEdit1.TabIndex = 9;
            this.memoEdit1.TabStop = false;
            // 
            // upperCaseEdit_SupplierDeliveryNoteNo
            // 
            this.upperCaseEdit_SupplierDeliveryNoteNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SupplierDeliveryNoteNo.Location = new System.Drawing.Point(246, 20);
            this.upperCaseEdit_SupplierDeliveryNoteNo.MaxLength = 70;
            this.upperCaseEdit_SupplierDeliveryNoteNo.Name = "upperCaseEdit_SupplierDeliveryNoteNo";
            this.upperCaseEdit_SupplierDeliveryNoteNo.Size = new System.Drawing.Size(209, 20);
            this.upperCaseEdit_SupplierDeliveryNoteNo.TabIndex = 7;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(14, 90);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(209, 20);
            this.branchLookUp1.TabIndex = 5;
            this.branchLookUp1.TabStop = false;
            this.branchLookUp1.Value = 0;
            // 
            // purchaseOrderLookUp1
            // 
            this.purchaseOrderLookUp1.IntValue = 0;
            this.purchaseOrderLookUp1.Location = new System.Drawing.Point(14, 57);
            this.purchaseOrderLookUp1.Name = "purchaseOrderLookUp1";
            this.purchaseOrderLookUp1.ReadOnly = false;
            this.purchaseOrderLookUp1.Size = new System.Drawing.Size(209, 20);
            this.purchaseOrderLookUp1.TabIndex = 3;
            this.purchaseOrderLookUp1.Value = 0;
            this.purchaseOrderLookUp1.Enter += new System.EventHandler(this.purchaseOrderLookUp1_Enter);
            this.purchaseOrderLookUp1.Leave += new System.EventHandler(this.purchaseOrderLookUp1_Leave_1);
            // 
            // staffLookup1
            // 
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(14, 20);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(209, 20);
            this.staffLookup1.TabIndex = 1;
            this.staffLookup1.Value = 0;
            // 
            // dataGridViewBase_NotYetReceived
            // 
            this.dataGridViewBase_NotYetReceived.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_NotYetReceived.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_NotYetReceived.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StockCode,
            this.Column1,
            this.Price,
            this.Quantity,
            this.SuppliedQuantity,
            this.StockFullDescription,
            this.ReceivedToday,
            this.ReturnedToday});
            this.dataGridViewBase_NotYetReceived.Location = new System.Drawing.Point(3, 161);
            this.dataGridViewBase_NotYetReceived.Name = "dataGridViewBase_NotYetReceived";
            this.dataGridViewBase_NotYetReceived.Size = new System.Drawing.Size(789, 229);
            this.dataGridViewBase_NotYetReceived.TabIndex = 12;
            this.dataGridViewBase_NotYetReceived.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewBase_NotYetReceived_CellValidating_1);
            this.dataGridViewBase_NotYetReceived.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBase_NotYetReceived_CellValueChanged_1);
            this.dataGridViewBase_NotYetReceived.Enter += new System.EventHandler(this.dataGridViewBase_NotYetReceived_Enter_1);
            // 
            // StockCode
            // 
            this.StockCode.DataPropertyName = "StockCode";
            this.StockCode.HeaderText = "Stock Code";
            this.StockCode.Name = "StockCode";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "StockCodeDescriptionAndSupplierNotes";
            this.Column1.FillWeight = 300F;
            this.Column1.HeaderText = "Stock Code / Supplier Code  Description And Supplier Notes";
            this.Column1.Name = "Column1";
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n3";
            this.Price.DefaultCellStyle = dataGridViewCellStyle1;
            this.Price.HeaderText = "Price";
            this.Price.Name = "Price";
            // 
            // Quantity
            // 
            this.Quantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n1";
            this.Quantity.DefaultCellStyle = dataGridViewCellStyle2;
            this.Quantity.HeaderText = "Ordered";
            this.Quantity.Name = "Quantity";
            // 
            // SuppliedQuantity
            // 
            this.SuppliedQuantity.DataPropertyName = "SuppliedQuantity";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n1";
            this.SuppliedQuantity.DefaultCellStyle = dataGridViewCellStyle3;
            this.SuppliedQuantity.HeaderText = "Supplied";
            this.SuppliedQuantity.Name = "SuppliedQuantity";
            // 
            // StockFullDescription
            // 
            this.StockFullDescription.DataPropertyName = "StockManufactureMarking";
            this.StockFullDescription.HeaderText = "Manufacture Marking";
            this.StockFullDescription.Name = "StockFullDescription";
            // 
            // ReceivedToday
            // 
            this.ReceivedToday.DataPropertyName = "ReceivedToday";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n1";
            this.ReceivedToday.DefaultCellStyle = dataGridViewCellStyle4;
            this.ReceivedToday.HeaderText = "Received Today (+ve)";
            this.ReceivedToday.Name = "ReceivedToday";
            // 
            // ReturnedToday
            // 
            this.ReturnedToday.DataPropertyName = "ReturnedToday";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n1";
            this.ReturnedToday.DefaultCellStyle = dataGridViewCellStyle5;
            this.ReturnedToday.HeaderText = "Returned Today (+ve)";
            this.ReturnedToday.Name = "ReturnedToday";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(11, 401);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(125, 20);
            this.label9.TabIndex = 12;
            this.label9.Text = "Freight (Purchase Order)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(3, 128);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(327, 30);
            this.label8.TabIndex = 10;
            this.label8.Text = "Enter the quantities for the items on this order that have been received today AND/OR Quantity of goods being returned";
            // 
            // label1_Branch
            // 
            this.label1_Branch.AutoSize = true;
            this.label1_Branch.Location = new System.Drawing.Point(14, 77);
            this.label1_Branch.Name = "label1_Branch";
            this.label1_Branch.Size = new System.Drawing.Size(125, 13);
            this.label1_Branch.TabIndex = 4;
            this.label1_Branch.Text = "Override Delivery Branch";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(14, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(209, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "Purchase Order";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(258, 401);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(238, 20);
            this.label10.TabIndex = 14;
            this.label10.Text = "Freight (Override Sales Order Amount to charge)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(246, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(209, 20);
            this.label2.TabIndex = 8;
            this.label2.Text = "Purchase Order Internal Notes";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(246, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(209, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Supplier Delivery Note No";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Received in by";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.upperCaseEdit_SupplierGoodsReturnMethodNotes);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.switchEdit_ReplacementRequired);
            this.groupBox1.Controls.Add(this.upperCaseEdit_SupplierGoodsReturnNotes);
            this.groupBox1.Controls.Add(this.upperCaseEdit_SupplierGRA);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(461, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(331, 115);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            // 
            // upperCaseEdit_SupplierGoodsReturnMethodNotes
            // 
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.Location = new System.Drawing.Point(6, 68);
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.MaxLength = 70;
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.Name = "upperCaseEdit_SupplierGoodsReturnMethodNotes";
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.Size = new System.Drawing.Size(313, 20);
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 48);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(313, 20);
            this.label13.TabIndex = 5;
            this.label13.Text = "Goods Returned -  Method ( Courier ticket or how returned )";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_ReplacementRequired
            // 
            this.switchEdit_ReplacementRequired.Location = new System.Drawing.Point(6, 91);
            this.switchEdit_ReplacementRequired.Name = "switchEdit_ReplacementRequired";
            this.switchEdit_ReplacementRequired.Size = new System.Drawing.Size(169, 20);
            this.switchEdit_ReplacementRequired.TabIndex = 6;
            this.switchEdit_ReplacementRequired.Text = "Replacement Goods Required";
            this.switchEdit_ReplacementRequired.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_SupplierGoodsReturnNotes
            // 
            this.upperCaseEdit_SupplierGoodsReturnNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SupplierGoodsReturnNotes.Location = new System.Drawing.Point(150, 29);
            this.upperCaseEdit_SupplierGoodsReturnNotes.MaxLength = 255;
            this.upperCaseEdit_SupplierGoodsReturnNotes.Name = "upperCaseEdit_SupplierGoodsReturnNotes";
            this.upperCaseEdit_SupplierGoodsReturnNotes.Size = new System.Drawing.Size(169, 20);
            this.upperCaseEdit_SupplierGoodsReturnNotes.TabIndex = 3;
            // 
            // upperCaseEdit_SupplierGRA
            // 
            this.upperCaseEdit_SupplierGRA.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SupplierGRA.Location = new System.Drawing.Point(6, 28);
            this.upperCaseEdit_SupplierGRA.MaxLength = 70;
            this.upperCaseEdit_SupplierGRA.Name = "upperCaseEdit_SupplierGRA";
            this.upperCaseEdit_SupplierGRA.Size = new System.Drawing.Size(135, 20);
            this.upperCaseEdit_SupplierGRA.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "Supplier GRA";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(150, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(169, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "Goods Returned  - Reason";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_AlreadyReceived
            // 
            this.dataGridViewBase_AlreadyReceived.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_AlreadyReceived.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_AlreadyReceived.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ARStockCode,
            this.ARStockFullDescription,
            this.ARSupplierNotes,
            this.ARPrice,
            this.ARQuantity,
            this.ARSupplied,
            this.ARReceivedToday,
            this.ARReturnedToday});
            this.dataGridViewBase_AlreadyReceived.Location = new System.Drawing.Point(3, 15);
            this.dataGridViewBase_AlreadyReceived.Name = "dataGridViewBase_AlreadyReceived";
            this.dataGridViewBase_AlreadyReceived.Size = new System.Drawing.Size(789, 71);
            this.dataGridViewBase_AlreadyReceived.TabIndex = 1;
            this.dataGridViewBase_AlreadyReceived.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewBase_AlreadyReceived_CellValidating_1);
            this.dataGridViewBase_AlreadyReceived.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBase_AlreadyReceived_CellValueChanged_1);
            this.dataGridViewBase_AlreadyReceived.Enter += new System.EventHandler(this.dataGridViewBase_AlreadyReceived_Enter);
            // 
            // ARStockCode
            // 
            this.ARStockCode.DataPropertyName = "StockCode";
            this.ARStockCode.HeaderText = "Stock Code";
            this.ARStockCode.Name = "ARStockCode";
            // 
            // ARStockFullDescription
            // 
            this.ARStockFullDescription.DataPropertyName = "StockFullDescription";
            this.ARStockFullDescription.FillWeight = 300F;
            this.ARStockFullDescription.HeaderText = "Stock Full Description";
            this.ARStockFullDescription.Name = "ARStockFullDescription";
            // 
            // ARSupplierNotes
            // 
            this.ARSupplierNotes.DataPropertyName = "SupplierNotes";
            this.ARSupplierNotes.FillWeight = 200F;
            this.ARSupplierNotes.HeaderText = "Supplier Notes";
            this.ARSupplierNotes.Name = "ARSupplierNotes";
            // 
            // ARPrice
            // 
            this.ARPrice.DataPropertyName = "Price";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n3";
            this.ARPrice.DefaultCellStyle = dataGridViewCellStyle6;
            this.ARPrice.HeaderText = "Price";
            this.ARPrice.Name = "ARPrice";
            // 
            // ARQuantity
            // 
            this.ARQuantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "n1";
            this.ARQuantity.DefaultCellStyle = dataGridViewCellStyle7;
            this.ARQuantity.HeaderText = "Ordered";
            this.ARQuantity.Name = "ARQuantity";
            // 
            // ARSupplied
            // 
            this.ARSupplied.DataPropertyName = "SuppliedQuantity";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "n1";
            this.ARSupplied.DefaultCellStyle = dataGridViewCellStyle8;
            this.ARSupplied.HeaderText = "Supplied";
            this.ARSupplied.Name = "ARSupplied";
            // 
            // ARReceivedToday
            // 
            this.ARReceivedToday.DataPropertyName = "ReceivedToday";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "n1";
            this.ARReceivedToday.DefaultCellStyle = dataGridViewCellStyle9;
            this.ARReceivedToday.HeaderText = "Received Today (+ve)";
            this.ARReceivedToday.Name = "ARReceivedToday";
            // 
            // ARReturnedToday
            // 
            this.ARReturnedToday.DataPropertyName = "ReturnedToday";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "n1";
            this.ARReturnedToday.DefaultCellStyle = dataGridViewCellStyle10;
            this.ARReturnedToday.HeaderText = "Returned Today (+ve)";
            this.ARReturnedToday.Name = "ARReturnedToday";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(789, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "Already Received ";
            // 
            // button_SetAllReceivedToZero
            // 
            this.button_SetAllReceivedToZero.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_SetAllReceivedToZero.Location = new System.Drawing.Point(3, 525);
            this.button_SetAllReceivedToZero.Name = "button_SetAllReceivedToZero";
            this.button_SetAllReceivedToZero.Size = new System.Drawing.Size(185, 23);
            this.button_SetAllReceivedToZero.TabIndex = 1;
            this.button_SetAllReceivedToZero.Text = "Set All Received To Zero";
            this.button_SetAllReceivedToZero.UseVisualStyleBackColor = true;
            this.button_SetAllReceivedToZero.Click += new System.EventHandler(this.button_SetAllReceivedToZero_Click);
            // 
            // PayableReceiveGoodsInEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.button_SetAllReceivedToZero);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "PayableReceiveGoodsInEdit";
            this.Text = "Receive Goods In";
            this.Load += new System.EventHandler(this.PayableReceiveGoodsInEdit_Load_1);
            this.Controls.SetChildIndex(this.button_SetAllReceivedToZero, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_NotYetReceived)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AlreadyReceived)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private DataGridViewBase dataGridViewBase_NotYetReceived;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1_Branch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private StaffLookup staffLookup1;
        private MemoEdit memoEdit1;
        private UpperCaseEdit upperCaseEdit_SupplierDeliveryNoteNo;
        private BranchLookUp branchLookUp1;
        private SwitchEdit switchEdit_ReplacementRequired;
        private UpperCaseEdit upperCaseEdit_SupplierGoodsReturnNotes;
        private UpperCaseEdit upperCaseEdit_SupplierGRA;
        private Button button_AddFreight;
        private MoneyEdit moneyEdit_FreightSalesOrder;
        private MoneyEdit moneyEdit_FreightPurchaseOrder;
        private DataGridViewBase dataGridViewBase_AlreadyReceived;
        private System.Windows.Forms.Label label7;
        private Button button_SetAllReceivedToZero;
        private System.Windows.Forms.DataGridViewTextBoxColumn ARStockCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ARStockFullDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn ARSupplierNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn ARPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ARQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ARSupplied;
        private System.Windows.Forms.DataGridViewTextBoxColumn ARReceivedToday;
        private System.Windows.Forms.DataGridViewTextBoxColumn ARReturnedToday;
        private SwitchEdit switchEdit_Urgent;
        public PurchaseOrderLookUp purchaseOrderLookUp1;
        private StockLookUp stockLookUp_QuickIn;
        private System.Windows.Forms.Label label11;
        private QuantityEdit quantityEdit_QuickIn;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn SuppliedQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockFullDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceivedToday;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnedToday;
        private UpperCaseEdit upperCaseEdit_SupplierGoodsReturnMethodNotes;
        private System.Windows.Forms.Label label13;
    }
}
