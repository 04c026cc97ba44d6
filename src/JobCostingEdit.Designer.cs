namespace Veldazo
{
    partial class JobCostingEdit
    {
        // ReSharper disable once RedundantNameQualifier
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
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.jobCostingDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
            this.memoEditDescription = new Veldazo.MemoEdit();
            this.memoEditNotes = new Veldazo.MemoEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.staffLookup1 = new Veldazo.StaffLookup();
            this.label19 = new System.Windows.Forms.Label();
            this.dateTimeReadOnly1 = new Veldazo.DateTimeReadOnly();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonInvoice = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.stockListLookup1 = new Veldazo.StockListLookup();
            this.label38 = new System.Windows.Forms.Label();
            this.moneyEdit_TotalIncluding = new Veldazo.MoneyEdit();
            this.moneyEdit_TotalExc = new Veldazo.MoneyEdit();
            this.label22 = new System.Windows.Forms.Label();
            this.nameEdit_ClientNotes = new Veldazo.NameEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.priceEdit_Price = new Veldazo.PriceEdit();
            this.rateEdit_Discount = new Veldazo.RateEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.dataGridViewJobCostingLines = new Veldazo.DataGridViewBase();
            this.button_JobCostingLineAdd = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.quantityEdit_Add = new Veldazo.QuantityEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.stockLookUp1 = new Veldazo.StockLookUp();
            this.nameEdit_Code = new Veldazo.NameEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.baseCombo_Status = new Veldazo.BaseCombo();
            this.label12 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button_PrintJobSheet = new System.Windows.Forms.Button();
            this.button_PreviewInvoice = new System.Windows.Forms.Button();
            this.buttonCreatePurchaseOrder = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.button_EditHighlightedPurchaseOrder = new System.Windows.Forms.Button();
            this.buttonImportPurchaseOrder = new System.Windows.Forms.Button();
            this.dataGridCostingPurchaseOrders = new Veldazo.DataGridViewBase();
            this.PurchaseOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Supplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Invoiced = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Imported = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.StockCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_CostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarginCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClientNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.jobCostingDRBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewJobCostingLines)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCostingPurchaseOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(680, 524);
            this.button_Cancel.TabIndex = 17;
            // 
            // button_Accept
            // 
            this.button_Accept.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.button_Accept.Location = new System.Drawing.Point(574, 524);
            this.button_Accept.TabIndex = 16;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jobCostingDRBindingSource, "Branch", true));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(5, 19);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(282, 20);
            this.branchLookUp1.TabIndex = 1;
            this.branchLookUp1.Value = 0;
            // 
            // jobCostingDRBindingSource
            // 
            this.jobCostingDRBindingSource.DataSource = typeof(Veldazo.JobCostingDR);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Branch";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 105;
            this.label2.Text = "Receivable Account";
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jobCostingDRBindingSource, "ReceivableAccount", true));
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(5, 58);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(282, 20);
            this.receivableAccountLookUp1.TabIndex = 2;
            this.receivableAccountLookUp1.Value = 0;
            // 
            // memoEditDescription
            // 
            this.memoEditDescription.AcceptsReturn = true;
            this.memoEditDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.jobCostingDRBindingSource, "Description", true));
            this.memoEditDescription.Location = new System.Drawing.Point(324, 19);
            this.memoEditDescription.Multiline = true;
            this.memoEditDescription.Name = "memoEditDescription";
            this.memoEditDescription.Size = new System.Drawing.Size(267, 40);
            this.memoEditDescription.TabIndex = 4;
            // 
            // memoEditNotes
            // 
            this.memoEditNotes.AcceptsReturn = true;
            this.memoEditNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.jobCostingDRBindingSource, "InternalNotes", true));
            this.memoEditNotes.Location = new System.Drawing.Point(324, 79);
            this.memoEditNotes.Multiline = true;
            this.memoEditNotes.Name = "memoEditNotes";
            this.memoEditNotes.Size = new System.Drawing.Size(267, 40);
            this.memoEditNotes.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(324, 59);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(208, 20);
            this.label11.TabIndex = 111;
            this.label11.Text = "Internal Notes";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(324, -1);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(208, 20);
            this.label10.TabIndex = 109;
            this.label10.Text = "Description";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup1
            // 
            this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jobCostingDRBindingSource, "EnteredByStaff", true));
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(631, 100);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = true;
            this.staffLookup1.Size = new System.Drawing.Size(142, 20);
            this.staffLookup1.TabIndex = 115;
            this.staffLookup1.TabStop = false;
            this.staffLookup1.Value = 0;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(628, 84);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(97, 13);
            this.label19.TabIndex = 116;
            this.label19.Text = "Entered By Staff";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateTimeReadOnly1
            // 
            this.dateTimeReadOnly1.BackColor = System.Drawing.Color.DimGray;
            this.dateTimeReadOnly1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jobCostingDRBindingSource, "EnteredDateTime", true));
            this.dateTimeReadOnly1.ForeColor = System.Drawing.Color.Magenta;
            this.dateTimeReadOnly1.Location = new System.Drawing.Point(631, 61);
            this.dateTimeReadOnly1.Name = "dateTimeReadOnly1";
            this.dateTimeReadOnly1.ReadOnly = true;
            this.dateTimeReadOnly1.Size = new System.Drawing.Size(142, 20);
            this.dateTimeReadOnly1.TabIndex = 113;
            this.dateTimeReadOnly1.TabStop = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(628, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 13);
            this.label4.TabIndex = 114;
            this.label4.Text = "Entered Date Time";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // buttonInvoice
            // 
            this.buttonInvoice.Location = new System.Drawing.Point(163, 139);
            this.buttonInvoice.Name = "buttonInvoice";
            this.buttonInvoice.Size = new System.Drawing.Size(150, 23);
            this.buttonInvoice.TabIndex = 6;
            this.buttonInvoice.Text = "Invoice This Job Costing";
            this.buttonInvoice.UseVisualStyleBackColor = true;
            this.buttonInvoice.Click += new System.EventHandler(this.buttonInvoice_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.stockListLookup1);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.moneyEdit_TotalIncluding);
            this.groupBox1.Controls.Add(this.moneyEdit_TotalExc);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.nameEdit_ClientNotes);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.priceEdit_Price);
            this.groupBox1.Controls.Add(this.rateEdit_Discount);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.dataGridViewJobCostingLines);
            this.groupBox1.Controls.Add(this.button_JobCostingLineAdd);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.quantityEdit_Add);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.stockLookUp1);
            this.groupBox1.Location = new System.Drawing.Point(5, 169);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(776, 316);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Required Items";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 13);
            this.label8.TabIndex = 134;
            this.label8.Text = "Stock List";
            // 
            // stockListLookup1
            // 
            this.stockListLookup1.IntValue = 0;
            this.stockListLookup1.Location = new System.Drawing.Point(6, 75);
            this.stockListLookup1.Name = "stockListLookup1";
            this.stockListLookup1.ReadOnly = false;
            this.stockListLookup1.Size = new System.Drawing.Size(324, 20);
            this.stockListLookup1.TabIndex = 12;
            this.stockListLookup1.Value = 0;
            // 
            // label38
            // 
            this.label38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label38.Location = new System.Drawing.Point(594, 290);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(73, 20);
            this.label38.TabIndex = 131;
            this.label38.Text = "Total (inc)";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // moneyEdit_TotalIncluding
            // 
            this.moneyEdit_TotalIncluding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_TotalIncluding.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_TotalIncluding.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_TotalIncluding.Location = new System.Drawing.Point(667, 290);
            this.moneyEdit_TotalIncluding.Name = "moneyEdit_TotalIncluding";
            this.moneyEdit_TotalIncluding.ReadOnly = true;
            this.moneyEdit_TotalIncluding.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_TotalIncluding.TabIndex = 129;
            this.moneyEdit_TotalIncluding.TabStop = false;
            // 
            // moneyEdit_TotalExc
            // 
            this.moneyEdit_TotalExc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_TotalExc.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_TotalExc.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_TotalExc.Location = new System.Drawing.Point(494, 290);
            this.moneyEdit_TotalExc.Name = "moneyEdit_TotalExc";
            this.moneyEdit_TotalExc.ReadOnly = true;
            this.moneyEdit_TotalExc.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_TotalExc.TabIndex = 132;
            this.moneyEdit_TotalExc.TabStop = false;
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.Location = new System.Drawing.Point(421, 290);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(73, 20);
            this.label22.TabIndex = 130;
            this.label22.Text = "Total (exc)";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nameEdit_ClientNotes
            // 
            this.nameEdit_ClientNotes.Location = new System.Drawing.Point(336, 74);
            this.nameEdit_ClientNotes.MaxLength = 250;
            this.nameEdit_ClientNotes.Name = "nameEdit_ClientNotes";
            this.nameEdit_ClientNotes.Size = new System.Drawing.Size(312, 20);
            this.nameEdit_ClientNotes.TabIndex = 13;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(336, 59);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(39, 13);
            this.label18.TabIndex = 128;
            this.label18.Text = "Notes";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // priceEdit_Price
            // 
            this.priceEdit_Price.Location = new System.Drawing.Point(442, 35);
            this.priceEdit_Price.Name = "priceEdit_Price";
            this.priceEdit_Price.Size = new System.Drawing.Size(100, 20);
            this.priceEdit_Price.TabIndex = 10;
            // 
            // rateEdit_Discount
            // 
            this.rateEdit_Discount.Location = new System.Drawing.Point(548, 35);
            this.rateEdit_Discount.Name = "rateEdit_Discount";
            this.rateEdit_Discount.Size = new System.Drawing.Size(100, 20);
            this.rateEdit_Discount.TabIndex = 11;
            this.rateEdit_Discount.Leave += new System.EventHandler(this.rateEdit_Discount_Leave);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(548, 16);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(56, 20);
            this.label21.TabIndex = 126;
            this.label21.Text = "Discount";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(442, 16);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(33, 20);
            this.label20.TabIndex = 124;
            this.label20.Text = "Price";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridViewJobCostingLines
            // 
            this.dataGridViewJobCostingLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewJobCostingLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewJobCostingLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StockCode,
            this.StockDescription,
            this.Quantity,
            this.Price,
            this.DiscountPercent,
            this.Column_CostPrice,
            this.MarginCol,
            this.ClientNotes});
            this.dataGridViewJobCostingLines.Location = new System.Drawing.Point(6, 100);
            this.dataGridViewJobCostingLines.Name = "dataGridViewJobCostingLines";
            this.dataGridViewJobCostingLines.Size = new System.Drawing.Size(761, 187);
            this.dataGridViewJobCostingLines.TabIndex = 15;
            this.dataGridViewJobCostingLines.DoubleClick += new System.EventHandler(this.HandleEditJobCostingLineEvent);
            // 
            // button_JobCostingLineAdd
            // 
            this.button_JobCostingLineAdd.Location = new System.Drawing.Point(668, 72);
            this.button_JobCostingLineAdd.Name = "button_JobCostingLineAdd";
            this.button_JobCostingLineAdd.Size = new System.Drawing.Size(91, 23);
            this.button_JobCostingLineAdd.TabIndex = 14;
            this.button_JobCostingLineAdd.Text = "&Add";
            this.button_JobCostingLineAdd.UseVisualStyleBackColor = true;
            this.button_JobCostingLineAdd.Click += new System.EventHandler(this.button_JobCostingLineAdd_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(336, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 121;
            this.label6.Text = "Quantity";
            // 
            // quantityEdit_Add
            // 
            this.quantityEdit_Add.Location = new System.Drawing.Point(336, 36);
            this.quantityEdit_Add.Name = "quantityEdit_Add";
            this.quantityEdit_Add.Size = new System.Drawing.Size(100, 20);
            this.quantityEdit_Add.TabIndex = 9;
            this.quantityEdit_Add.Leave += new System.EventHandler(this.quantityEdit_Add_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 119;
            this.label5.Text = "Stock";
            // 
            // stockLookUp1
            // 
            this.stockLookUp1.IntValue = 0;
            this.stockLookUp1.Location = new System.Drawing.Point(6, 35);
            this.stockLookUp1.Name = "stockLookUp1";
            this.stockLookUp1.ReadOnly = false;
            this.stockLookUp1.Size = new System.Drawing.Size(324, 20);
            this.stockLookUp1.TabIndex = 8;
            this.stockLookUp1.Value = 0;
            this.stockLookUp1.Leave += new System.EventHandler(this.stockLookUp1_Leave);
            // 
            // nameEdit_Code
            // 
            this.nameEdit_Code.BackColor = System.Drawing.Color.DimGray;
            this.nameEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.jobCostingDRBindingSource, "Code", true));
            this.nameEdit_Code.ForeColor = System.Drawing.Color.Magenta;
            this.nameEdit_Code.Location = new System.Drawing.Point(631, 22);
            this.nameEdit_Code.Name = "nameEdit_Code";
            this.nameEdit_Code.ReadOnly = true;
            this.nameEdit_Code.Size = new System.Drawing.Size(142, 20);
            this.nameEdit_Code.TabIndex = 119;
            this.nameEdit_Code.TabStop = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(628, -1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(145, 20);
            this.label7.TabIndex = 120;
            this.label7.Text = "Job Costing Number";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_Status
            // 
            this.baseCombo_Status.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.jobCostingDRBindingSource, "Status", true));
            this.baseCombo_Status.DataSource = null;
            this.baseCombo_Status.DisplayMember = "";
            this.baseCombo_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Status.Location = new System.Drawing.Point(631, 139);
            this.baseCombo_Status.Name = "baseCombo_Status";
            this.baseCombo_Status.ReadOnly = true;
            this.baseCombo_Status.Size = new System.Drawing.Size(142, 21);
            this.baseCombo_Status.TabIndex = 122;
            this.baseCombo_Status.ValueMember = "";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(628, 123);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 13);
            this.label12.TabIndex = 121;
            this.label12.Text = "Status";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(792, 517);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.button_PrintJobSheet);
            this.tabPage1.Controls.Add(this.button_PreviewInvoice);
            this.tabPage1.Controls.Add(this.buttonCreatePurchaseOrder);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.branchLookUp1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.receivableAccountLookUp1);
            this.tabPage1.Controls.Add(this.baseCombo_Status);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.nameEdit_Code);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.memoEditNotes);
            this.tabPage1.Controls.Add(this.buttonInvoice);
            this.tabPage1.Controls.Add(this.memoEditDescription);
            this.tabPage1.Controls.Add(this.staffLookup1);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.dateTimeReadOnly1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(784, 491);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Job Costing";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // button_PrintJobSheet
            // 
            this.button_PrintJobSheet.Location = new System.Drawing.Point(477, 139);
            this.button_PrintJobSheet.Name = "button_PrintJobSheet";
            this.button_PrintJobSheet.Size = new System.Drawing.Size(150, 23);
            this.button_PrintJobSheet.TabIndex = 125;
            this.button_PrintJobSheet.Text = "Save && Print Job Sheet";
            this.button_PrintJobSheet.UseVisualStyleBackColor = true;
            this.button_PrintJobSheet.Click += new System.EventHandler(this.button_PrintJobSheet_Click);
            // 
            // button_PreviewInvoice
            // 
            this.button_PreviewInvoice.Location = new System.Drawing.Point(320, 139);
            this.button_PreviewInvoice.Name = "button_PreviewInvoice";
            this.button_PreviewInvoice.Size = new System.Drawing.Size(150, 23);
            this.button_PreviewInvoice.TabIndex = 124;
            this.button_PreviewInvoice.Text = "Preview Invoice";
            this.button_PreviewInvoice.UseVisualStyleBackColor = true;
            this.button_PreviewInvoice.Click += new System.EventHandler(this.button_PreviewInvoice_Click);
            // 
            // buttonCreatePurchaseOrder
            // 
            this.buttonCreatePurchaseOrder.Location = new System.Drawing.Point(6, 139);
            this.buttonCreatePurchaseOrder.Name = "buttonCreatePurchaseOrder";
            this.buttonCreatePurchaseOrder.Size = new System.Drawing.Size(150, 23);
            this.buttonCreatePurchaseOrder.TabIndex = 123;
            this.buttonCreatePurchaseOrder.Text = "Create New Purchase Order";
            this.buttonCreatePurchaseOrder.UseVisualStyleBackColor = true;
            this.buttonCreatePurchaseOrder.Click += new System.EventHandler(this.buttonCreatePurchaseOrder_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.button_EditHighlightedPurchaseOrder);
            this.tabPage2.Controls.Add(this.buttonImportPurchaseOrder);
            this.tabPage2.Controls.Add(this.dataGridCostingPurchaseOrders);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(784, 491);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Related Purchase Orders";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // button_EditHighlightedPurchaseOrder
            // 
            this.button_EditHighlightedPurchaseOrder.Location = new System.Drawing.Point(349, 461);
            this.button_EditHighlightedPurchaseOrder.Name = "button_EditHighlightedPurchaseOrder";
            this.button_EditHighlightedPurchaseOrder.Size = new System.Drawing.Size(206, 23);
            this.button_EditHighlightedPurchaseOrder.TabIndex = 18;
            this.button_EditHighlightedPurchaseOrder.Text = "Edit Highlighted Purchase Order";
            this.button_EditHighlightedPurchaseOrder.UseVisualStyleBackColor = true;
            this.button_EditHighlightedPurchaseOrder.Click += new System.EventHandler(this.button_EditHighlightedPurchaseOrder_Click);
            // 
            // buttonImportPurchaseOrder
            // 
            this.buttonImportPurchaseOrder.Location = new System.Drawing.Point(570, 461);
            this.buttonImportPurchaseOrder.Name = "buttonImportPurchaseOrder";
            this.buttonImportPurchaseOrder.Size = new System.Drawing.Size(206, 23);
            this.buttonImportPurchaseOrder.TabIndex = 17;
            this.buttonImportPurchaseOrder.Text = "Import Highlighted Purchase Order";
            this.buttonImportPurchaseOrder.UseVisualStyleBackColor = true;
            this.buttonImportPurchaseOrder.Click += new System.EventHandler(this.buttonImportPurchaseOrder_Click);
            // 
            // dataGridCostingPurchaseOrders
            // 
            this.dataGridCostingPurchaseOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridCostingPurchaseOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridCostingPurchaseOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PurchaseOrder,
            this.Supplier,
            this.Invoiced,
            this.Imported});
            this.dataGridCostingPurchaseOrders.Location = new System.Drawing.Point(6, 6);
            this.dataGridCostingPurchaseOrders.Name = "dataGridCostingPurchaseOrders";
            this.dataGridCostingPurchaseOrders.Size = new System.Drawing.Size(770, 449);
            this.dataGridCostingPurchaseOrders.TabIndex = 16;
            this.dataGridCostingPurchaseOrders.DoubleClick += new System.EventHandler(this.button_EditHighlightedPurchaseOrder_Click);
            // 
            // PurchaseOrder
            // 
            this.PurchaseOrder.DataPropertyName = "PurchaseOrderNo";
            this.PurchaseOrder.HeaderText = "Purchase Order";
            this.PurchaseOrder.Name = "PurchaseOrder";
            // 
            // Supplier
            // 
            this.Supplier.DataPropertyName = "Supplier";
            this.Supplier.FillWeight = 300F;
            this.Supplier.HeaderText = "Supplier";
            this.Supplier.Name = "Supplier";
            // 
            // Invoiced
            // 
            this.Invoiced.DataPropertyName = "Invoiced";
            this.Invoiced.HeaderText = "Invoiced";
            this.Invoiced.Name = "Invoiced";
            // 
            // Imported
            // 
            this.Imported.DataPropertyName = "Imported";
            this.Imported.HeaderText = "Imported";
            this.Imported.Name = "Imported";
            // 
            // StockCode
            // 
            this.StockCode.DataPropertyName = "StockCode";
            this.StockCode.HeaderText = "Stock Code";
            this.StockCode.Name = "StockCode";
            // 
            // StockDescription
            // 
            this.StockDescription.DataPropertyName = "StockFullDescription";
            this.StockDescription.FillWeight = 200F;
            this.StockDescription.HeaderText = "Stock Description";
            this.StockDescription.Name = "StockDescription";
            // 
            // Quantity
            // 
            this.Quantity.DataPropertyName = "Quantity";
            this.Quantity.HeaderText = "Quantity";
            this.Quantity.Name = "Quantity";
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            this.Price.HeaderText = "Price";
            this.Price.Name = "Price";
            // 
            // DiscountPercent
            // 
            this.DiscountPercent.DataPropertyName = "DiscountPercent";
            this.DiscountPercent.HeaderText = "Discount Percent";
            this.DiscountPercent.Name = "DiscountPercent";
            // 
            // Column_CostPrice
            // 
            this.Column_CostPrice.DataPropertyName = "CostPriceMarginReport";
            this.Column_CostPrice.HeaderText = "Cost Price";
            this.Column_CostPrice.Name = "Column_CostPrice";
            // 
            // MarginCol
            // 
            this.MarginCol.DataPropertyName = "Margin";
            this.MarginCol.HeaderText = "Margin";
            this.MarginCol.Name = "MarginCol";
            // 
            // ClientNotes
            // 
            this.ClientNotes.DataPropertyName = "ClientNotes";
            this.ClientNotes.FillWeight = 200F;
            this.ClientNotes.HeaderText = "Client Notes";
            this.ClientNotes.Name = "ClientNotes";
            // 
            // JobCostingEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "JobCostingEdit";
            this.Text = "Job Costing Edit";
            this.Load += new System.EventHandler(this.JobCostingEdit_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.jobCostingDRBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewJobCostingLines)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCostingPurchaseOrders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BranchLookUp branchLookUp1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ReceivableAccountLookUp receivableAccountLookUp1;
        private MemoEdit memoEditDescription;
        private MemoEdit memoEditNotes;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private StaffLookup staffLookup1;
        private System.Windows.Forms.Label label19;
        private DateTimeReadOnly dateTimeReadOnly1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonInvoice;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private QuantityEdit quantityEdit_Add;
        private System.Windows.Forms.Label label5;
        private StockLookUp stockLookUp1;
        private System.Windows.Forms.Button button_JobCostingLineAdd;
        private DataGridViewBase dataGridViewJobCostingLines;
        private System.Windows.Forms.BindingSource jobCostingDRBindingSource;
        private NameEdit nameEdit_Code;
        private System.Windows.Forms.Label label7;
        private PriceEdit priceEdit_Price;
        private RateEdit rateEdit_Discount;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private NameEdit nameEdit_ClientNotes;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label38;
        private MoneyEdit moneyEdit_TotalIncluding;
        private MoneyEdit moneyEdit_TotalExc;
        private System.Windows.Forms.Label label22;
        private BaseCombo baseCombo_Status;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private StockListLookup stockListLookup1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DataGridViewBase dataGridCostingPurchaseOrders;
        private System.Windows.Forms.Button buttonCreatePurchaseOrder;
        private System.Windows.Forms.Button buttonImportPurchaseOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchaseOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn Supplier;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Invoiced;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Imported;
        private System.Windows.Forms.Button button_EditHighlightedPurchaseOrder;
        private System.Windows.Forms.Button button_PreviewInvoice;
        private System.Windows.Forms.Button button_PrintJobSheet;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_CostPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarginCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClientNotes;
    }
}
