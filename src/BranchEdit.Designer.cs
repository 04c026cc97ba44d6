namespace Veldazo
{
	partial class BranchEdit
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BranchEdit));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.nameEdit_Description = new Veldazo.NameEdit();
			this.nameEdit_BranchName = new Veldazo.NameEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.generalTextEdit_ActualAddress = new Veldazo.GeneralTextEdit();
			this.generalTextEdit_PostalAddress = new Veldazo.GeneralTextEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.generalTextEdit_ContactDetails = new Veldazo.GeneralTextEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.staffLookup_BranchManager = new Veldazo.StaffLookup();
			this.label8 = new System.Windows.Forms.Label();
			this.branchLookUp_SalesOrderPostingBranch = new Veldazo.BranchLookUp();
			this.button1 = new Veldazo.Button();
			this.button_EditBudgets = new Veldazo.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.llPrinterLookUp_AddressLabelPrinter = new Veldazo.LLPrinterLookUp();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.dataGridViewBase_ContactPoints = new Veldazo.DataGridViewBase();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.button_Audit = new Veldazo.Button();
			this.button_SetActual = new Veldazo.Button();
			this.button_SetPostal = new Veldazo.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.memoEdit1 = new Veldazo.MemoEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.memoEdit2 = new Veldazo.MemoEdit();
			this.label12 = new System.Windows.Forms.Label();
			this.cashBookBankAccountLookUp1 = new Veldazo.CashBookBankAccountLookUp();
			this.label13 = new System.Windows.Forms.Label();
			this.companyLookUp1 = new Veldazo.CompanyLookUp();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.nameEdit1 = new Veldazo.NameEdit();
			this.label80 = new System.Windows.Forms.Label();
			this.generalTextEdit_AccountsReceivableFromEmailAddress = new Veldazo.GeneralTextEdit();
			this.label77 = new System.Windows.Forms.Label();
			this.staffLookup1 = new Veldazo.StaffLookup();
			this.label14 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_ContactPoints)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(680, 526);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(574, 526);
			// 
			// upperCaseEdit_Code
			// 
			this.upperCaseEdit_Code.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(11, 23);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_Code.TabIndex = 1;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.BranchDR);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(11, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(11, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(300, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(11, 83);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(300, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "Branch Name (To be displayed on Client Documents)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// nameEdit_Description
			// 
			this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.nameEdit_Description.Location = new System.Drawing.Point(11, 63);
			this.nameEdit_Description.Name = "nameEdit_Description";
			this.nameEdit_Description.Size = new System.Drawing.Size(300, 20);
			this.nameEdit_Description.TabIndex = 3;
			// 
			// nameEdit_BranchName
			// 
			this.nameEdit_BranchName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "BranchName", true));
			this.nameEdit_BranchName.Location = new System.Drawing.Point(11, 103);
			this.nameEdit_BranchName.Name = "nameEdit_BranchName";
			this.nameEdit_BranchName.Size = new System.Drawing.Size(300, 20);
			this.nameEdit_BranchName.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(11, 166);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(300, 30);
			this.label4.TabIndex = 6;
			this.label4.Text = "Actual Address";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// generalTextEdit_ActualAddress
			// 
			this.generalTextEdit_ActualAddress.BackColor = System.Drawing.Color.DimGray;
			this.generalTextEdit_ActualAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ActualAddress", true));
			this.generalTextEdit_ActualAddress.ForeColor = System.Drawing.Color.Magenta;
			this.generalTextEdit_ActualAddress.Location = new System.Drawing.Point(11, 196);
			this.generalTextEdit_ActualAddress.Multiline = true;
			this.generalTextEdit_ActualAddress.Name = "generalTextEdit_ActualAddress";
			this.generalTextEdit_ActualAddress.ReadOnly = true;
			this.generalTextEdit_ActualAddress.Size = new System.Drawing.Size(300, 60);
			this.generalTextEdit_ActualAddress.TabIndex = 7;
			// 
			// generalTextEdit_PostalAddress
			// 
			this.generalTextEdit_PostalAddress.BackColor = System.Drawing.Color.DimGray;
			this.generalTextEdit_PostalAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "PostalAddress", true));
			this.generalTextEdit_PostalAddress.ForeColor = System.Drawing.Color.Magenta;
			this.generalTextEdit_PostalAddress.Location = new System.Drawing.Point(11, 309);
			this.generalTextEdit_PostalAddress.Multiline = true;
			this.generalTextEdit_PostalAddress.Name = "generalTextEdit_PostalAddress";
			this.generalTextEdit_PostalAddress.ReadOnly = true;
			this.generalTextEdit_PostalAddress.Size = new System.Drawing.Size(300, 60);
			this.generalTextEdit_PostalAddress.TabIndex = 10;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(11, 279);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(300, 30);
			this.label5.TabIndex = 9;
			this.label5.Text = "Postal Address";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// generalTextEdit_ContactDetails
			// 
			this.generalTextEdit_ContactDetails.BackColor = System.Drawing.Color.DimGray;
			this.generalTextEdit_ContactDetails.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ContactDetails", true));
			this.generalTextEdit_ContactDetails.ForeColor = System.Drawing.Color.Magenta;
			this.generalTextEdit_ContactDetails.Location = new System.Drawing.Point(11, 422);
			this.generalTextEdit_ContactDetails.Multiline = true;
			this.generalTextEdit_ContactDetails.Name = "generalTextEdit_ContactDetails";
			this.generalTextEdit_ContactDetails.ReadOnly = true;
			this.generalTextEdit_ContactDetails.Size = new System.Drawing.Size(300, 60);
			this.generalTextEdit_ContactDetails.TabIndex = 13;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(11, 392);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(300, 30);
			this.label6.TabIndex = 12;
			this.label6.Text = "Contact Details";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(335, 46);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(300, 20);
			this.label7.TabIndex = 14;
			this.label7.Text = "Branch Manager";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// staffLookup_BranchManager
			// 
			this.staffLookup_BranchManager.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BranchManager", true));
			this.staffLookup_BranchManager.IntValue = 0;
			this.staffLookup_BranchManager.Location = new System.Drawing.Point(335, 66);
			this.staffLookup_BranchManager.Name = "staffLookup_BranchManager";
			this.staffLookup_BranchManager.ReadOnly = false;
			this.staffLookup_BranchManager.Size = new System.Drawing.Size(300, 20);
			this.staffLookup_BranchManager.TabIndex = 15;
			this.staffLookup_BranchManager.Value = ((object)(0));
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(471, 113);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(300, 20);
			this.label8.TabIndex = 8;
			this.label8.Text = "Sales Order Posting Branch";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// branchLookUp_SalesOrderPostingBranch
			// 
			this.branchLookUp_SalesOrderPostingBranch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SalesOrderPostingBranch", true));
			this.branchLookUp_SalesOrderPostingBranch.IntValue = 0;
			this.branchLookUp_SalesOrderPostingBranch.Location = new System.Drawing.Point(471, 133);
			this.branchLookUp_SalesOrderPostingBranch.Name = "branchLookUp_SalesOrderPostingBranch";
			this.branchLookUp_SalesOrderPostingBranch.ReadOnly = false;
			this.branchLookUp_SalesOrderPostingBranch.Size = new System.Drawing.Size(300, 20);
			this.branchLookUp_SalesOrderPostingBranch.TabIndex = 9;
			this.branchLookUp_SalesOrderPostingBranch.Value = ((object)(0));
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(471, 153);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(300, 23);
			this.button1.TabIndex = 10;
			this.button1.TabStop = false;
			this.button1.Text = "Transfer Past Sales To Posting Branch";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// button_EditBudgets
			// 
			this.button_EditBudgets.Location = new System.Drawing.Point(659, 106);
			this.button_EditBudgets.Name = "button_EditBudgets";
			this.button_EditBudgets.Size = new System.Drawing.Size(104, 23);
			this.button_EditBudgets.TabIndex = 28;
			this.button_EditBudgets.Text = "Edit Sales Budgets";
			this.button_EditBudgets.UseVisualStyleBackColor = true;
			this.button_EditBudgets.Click += new System.EventHandler(this.button_EditBudgets_Click);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(335, 166);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(300, 20);
			this.label9.TabIndex = 21;
			this.label9.Text = "Address Label Printer";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// llPrinterLookUp_AddressLabelPrinter
			// 
			this.llPrinterLookUp_AddressLabelPrinter.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "AddressLabelPrinter", true));
			this.llPrinterLookUp_AddressLabelPrinter.IntValue = 0;
			this.llPrinterLookUp_AddressLabelPrinter.Location = new System.Drawing.Point(335, 186);
			this.llPrinterLookUp_AddressLabelPrinter.Name = "llPrinterLookUp_AddressLabelPrinter";
			this.llPrinterLookUp_AddressLabelPrinter.ReadOnly = false;
			this.llPrinterLookUp_AddressLabelPrinter.Size = new System.Drawing.Size(300, 20);
			this.llPrinterLookUp_AddressLabelPrinter.TabIndex = 22;
			this.llPrinterLookUp_AddressLabelPrinter.Value = ((object)(0));
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
			this.switchEdit_Active.Location = new System.Drawing.Point(656, 68);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
			this.switchEdit_Active.TabIndex = 25;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// dataGridViewBase_ContactPoints
			// 
			this.dataGridViewBase_ContactPoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase_ContactPoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Description,
            this.Address,
            this.Active});
			this.dataGridViewBase_ContactPoints.Location = new System.Drawing.Point(338, 256);
			this.dataGridViewBase_ContactPoints.Name = "dataGridViewBase_ContactPoints";
			this.dataGridViewBase_ContactPoints.Size = new System.Drawing.Size(425, 226);
			this.dataGridViewBase_ContactPoints.TabIndex = 23;
			this.dataGridViewBase_ContactPoints.DoubleClick += new System.EventHandler(this.HandleEditEvent);
			// 
			// Description
			// 
			this.Description.DataPropertyName = "Description";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.Description.DefaultCellStyle = dataGridViewCellStyle1;
			this.Description.FillWeight = 300F;
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			// 
			// Address
			// 
			this.Address.DataPropertyName = "Address";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Address.DefaultCellStyle = dataGridViewCellStyle2;
			this.Address.FillWeight = 300F;
			this.Address.HeaderText = "Details";
			this.Address.Name = "Address";
			// 
			// Active
			// 
			this.Active.DataPropertyName = "Active";
			this.Active.HeaderText = "Active";
			this.Active.Name = "Active";
			this.Active.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// button_Audit
			// 
			this.button_Audit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Audit.Location = new System.Drawing.Point(468, 526);
			this.button_Audit.Name = "button_Audit";
			this.button_Audit.Size = new System.Drawing.Size(100, 22);
			this.button_Audit.TabIndex = 99;
			this.button_Audit.TabStop = false;
			this.button_Audit.Text = "Audit";
			this.button_Audit.UseVisualStyleBackColor = true;
			this.button_Audit.Click += new System.EventHandler(this.button_Audit_Click);
			// 
			// button_SetActual
			// 
			this.button_SetActual.Location = new System.Drawing.Point(11, 256);
			this.button_SetActual.Name = "button_SetActual";
			this.button_SetActual.Size = new System.Drawing.Size(300, 23);
			this.button_SetActual.TabIndex = 8;
			this.button_SetActual.TabStop = false;
			this.button_SetActual.Text = "Set Actual Address to Highlighted Contact Point";
			this.button_SetActual.UseVisualStyleBackColor = true;
			this.button_SetActual.Click += new System.EventHandler(this.button_SetActual_Click);
			// 
			// button_SetPostal
			// 
			this.button_SetPostal.Location = new System.Drawing.Point(11, 369);
			this.button_SetPostal.Name = "button_SetPostal";
			this.button_SetPostal.Size = new System.Drawing.Size(300, 23);
			this.button_SetPostal.TabIndex = 11;
			this.button_SetPostal.TabStop = false;
			this.button_SetPostal.Text = "Set Postal Address to Highlighted Contact Point";
			this.button_SetPostal.UseVisualStyleBackColor = true;
			this.button_SetPostal.Click += new System.EventHandler(this.button_SetPostal_Click);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 93);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(440, 20);
			this.label10.TabIndex = 2;
			this.label10.Text = "Override Receivable Account Statement Standard Message";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// memoEdit1
			// 
			this.memoEdit1.AcceptsReturn = true;
			this.memoEdit1.BackColor = System.Drawing.Color.White;
			this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "OverrideReceivableInvoiceStandardMessage", true));
			this.memoEdit1.Location = new System.Drawing.Point(8, 33);
			this.memoEdit1.Multiline = true;
			this.memoEdit1.Name = "memoEdit1";
			this.memoEdit1.Size = new System.Drawing.Size(440, 60);
			this.memoEdit1.TabIndex = 1;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(8, 13);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(440, 20);
			this.label11.TabIndex = 0;
			this.label11.Text = "Override Receivable Account Invoice Standard Message";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// memoEdit2
			// 
			this.memoEdit2.AcceptsReturn = true;
			this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "OverrideReceivableStatementStandardMessage", true));
			this.memoEdit2.Location = new System.Drawing.Point(8, 113);
			this.memoEdit2.Multiline = true;
			this.memoEdit2.Name = "memoEdit2";
			this.memoEdit2.Size = new System.Drawing.Size(440, 60);
			this.memoEdit2.TabIndex = 3;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(335, 126);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(300, 20);
			this.label12.TabIndex = 16;
			this.label12.Text = "Company";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cashBookBankAccountLookUp1
			// 
			this.cashBookBankAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultCashBookBankAccount", true));
			this.cashBookBankAccountLookUp1.IntValue = 0;
			this.cashBookBankAccountLookUp1.Location = new System.Drawing.Point(11, 146);
			this.cashBookBankAccountLookUp1.Name = "cashBookBankAccountLookUp1";
			this.cashBookBankAccountLookUp1.ReadOnly = false;
			this.cashBookBankAccountLookUp1.Size = new System.Drawing.Size(300, 20);
			this.cashBookBankAccountLookUp1.TabIndex = 5;
			this.cashBookBankAccountLookUp1.Value = ((object)(0));
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(11, 123);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(300, 23);
			this.label13.TabIndex = 5;
			this.label13.Text = "Default Cash Book Bank Account";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// companyLookUp1
			// 
			this.companyLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Company", true));
			this.companyLookUp1.IntValue = 0;
			this.companyLookUp1.Location = new System.Drawing.Point(335, 146);
			this.companyLookUp1.Name = "companyLookUp1";
			this.companyLookUp1.ReadOnly = false;
			this.companyLookUp1.Size = new System.Drawing.Size(300, 20);
			this.companyLookUp1.TabIndex = 17;
			this.companyLookUp1.Value = ((object)(0));
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(792, 520);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.staffLookup1);
			this.tabPage1.Controls.Add(this.label14);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.companyLookUp1);
			this.tabPage1.Controls.Add(this.staffLookup_BranchManager);
			this.tabPage1.Controls.Add(this.button_SetPostal);
			this.tabPage1.Controls.Add(this.button_EditBudgets);
			this.tabPage1.Controls.Add(this.llPrinterLookUp_AddressLabelPrinter);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.cashBookBankAccountLookUp1);
			this.tabPage1.Controls.Add(this.button_SetActual);
			this.tabPage1.Controls.Add(this.label13);
			this.tabPage1.Controls.Add(this.label12);
			this.tabPage1.Controls.Add(this.generalTextEdit_ContactDetails);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.switchEdit_Active);
			this.tabPage1.Controls.Add(this.generalTextEdit_PostalAddress);
			this.tabPage1.Controls.Add(this.dataGridViewBase_ContactPoints);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.generalTextEdit_ActualAddress);
			this.tabPage1.Controls.Add(this.upperCaseEdit_Code);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.nameEdit_BranchName);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.nameEdit_Description);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(784, 494);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "General";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.nameEdit1);
			this.tabPage2.Controls.Add(this.label80);
			this.tabPage2.Controls.Add(this.generalTextEdit_AccountsReceivableFromEmailAddress);
			this.tabPage2.Controls.Add(this.label77);
			this.tabPage2.Controls.Add(this.label11);
			this.tabPage2.Controls.Add(this.label10);
			this.tabPage2.Controls.Add(this.memoEdit2);
			this.tabPage2.Controls.Add(this.memoEdit1);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.branchLookUp_SalesOrderPostingBranch);
			this.tabPage2.Controls.Add(this.button1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(784, 494);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Accounts Receivable Options";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// nameEdit1
			// 
			this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AccountsReceivableFromSenderName", true));
			this.nameEdit1.Location = new System.Drawing.Point(471, 33);
			this.nameEdit1.Name = "nameEdit1";
			this.nameEdit1.Size = new System.Drawing.Size(300, 20);
			this.nameEdit1.TabIndex = 5;
			// 
			// label80
			// 
			this.label80.Location = new System.Drawing.Point(471, 13);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(300, 20);
			this.label80.TabIndex = 4;
			this.label80.Text = "Accounts Receivable From Sender Name";
			this.label80.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// generalTextEdit_AccountsReceivableFromEmailAddress
			// 
			this.generalTextEdit_AccountsReceivableFromEmailAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AccountsReceivableFromEmailAddress", true));
			this.generalTextEdit_AccountsReceivableFromEmailAddress.Location = new System.Drawing.Point(471, 73);
			this.generalTextEdit_AccountsReceivableFromEmailAddress.Name = "generalTextEdit_AccountsReceivableFromEmailAddress";
			this.generalTextEdit_AccountsReceivableFromEmailAddress.Size = new System.Drawing.Size(300, 20);
			this.generalTextEdit_AccountsReceivableFromEmailAddress.TabIndex = 7;
			// 
			// label77
			// 
			this.label77.Location = new System.Drawing.Point(471, 53);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(300, 20);
			this.label77.TabIndex = 6;
			this.label77.Text = "Accounts Receivable From Email Address";
			this.label77.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// staffLookup1
			// 
			this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SalesOrderCoordinatorStaff", true));
			this.staffLookup1.IntValue = 0;
			this.staffLookup1.Location = new System.Drawing.Point(335, 106);
			this.staffLookup1.Name = "staffLookup1";
			this.staffLookup1.ReadOnly = false;
			this.staffLookup1.Size = new System.Drawing.Size(300, 20);
			this.staffLookup1.TabIndex = 16;
			this.staffLookup1.Value = ((object)(0));
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(335, 86);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(300, 20);
			this.label14.TabIndex = 29;
			this.label14.Text = "Sales Order Coordinator";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// BranchEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.button_Audit);
			this.Name = "BranchEdit";
			this.Text = "Branch";
			this.Load += new System.EventHandler(this.BranchEdit_Load_1);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Audit, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_ContactPoints)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private StaffLookup staffLookup_BranchManager;
		private System.Windows.Forms.Label label8;
		private BranchLookUp branchLookUp_SalesOrderPostingBranch;
		private Button button1;
		private Button button_EditBudgets;
		private System.Windows.Forms.Label label9;
		private LLPrinterLookUp llPrinterLookUp_AddressLabelPrinter;
		private SwitchEdit switchEdit_Active;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewTextBoxColumn Address;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private CashBookBankAccountLookUp cashBookBankAccountLookUp1;
		private System.Windows.Forms.Label label13;
		private CompanyLookUp companyLookUp1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label label80;
		private System.Windows.Forms.Label label77;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TabPage tabPage2;
		private UpperCaseEdit upperCaseEdit_Code;
		private NameEdit nameEdit_Description;
		private NameEdit nameEdit_BranchName;
		private GeneralTextEdit generalTextEdit_ActualAddress;
		private GeneralTextEdit generalTextEdit_PostalAddress;
		private GeneralTextEdit generalTextEdit_ContactDetails;
		private DataGridViewBase dataGridViewBase_ContactPoints;
		private Button button_Audit;
		private Button button_SetActual;
		private Button button_SetPostal;
		private MemoEdit memoEdit1;
		private MemoEdit memoEdit2;
		private NameEdit nameEdit1;
		private GeneralTextEdit generalTextEdit_AccountsReceivableFromEmailAddress;
		private StaffLookup staffLookup1;
		public System.Data.DataSet DataSet;
	}
}
