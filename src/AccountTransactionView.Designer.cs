namespace Veldazo
{
	public partial class AccountTransactionView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountTransactionView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.button_ViewGeneralledgerJournal = new System.Windows.Forms.Button();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.OverrideBranchString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GeneralLedgerAccountString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcludingTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource_Trasaction = new System.Windows.Forms.BindingSource(this.components);
            this.dateEdit1 = new Veldazo.DateEdit();
            this.dateEdit2 = new Veldazo.DateEdit();
            this.generalTextEdit1 = new Veldazo.GeneralTextEdit();
            this.generalTextEdit2 = new Veldazo.GeneralTextEdit();
            this.generalTextEdit3 = new Veldazo.GeneralTextEdit();
            this.moneyEdit1 = new Veldazo.MoneyEdit();
            this.moneyEdit2 = new Veldazo.MoneyEdit();
            this.moneyEdit3 = new Veldazo.MoneyEdit();
            this.dataGridViewBase_AssociatedTransactions = new Veldazo.DataGridViewBase();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.button_PrintTransactions = new System.Windows.Forms.Button();
            this.TransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountTransactionTypeString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OurReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YourReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllocatedAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnallocatedAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Trasaction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AssociatedTransactions)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(680, 539);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(574, 539);
            this.button_Accept.Text = "Invisible Save (F10)";
            this.button_Accept.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(192, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 20);
            this.label1.TabIndex = 104;
            this.label1.Text = "Due Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 20);
            this.label2.TabIndex = 103;
            this.label2.Text = "Transaction Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 20);
            this.label3.TabIndex = 105;
            this.label3.Text = "Our Reference";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(192, 45);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(149, 20);
            this.label11.TabIndex = 106;
            this.label11.Text = "Your Reference";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(329, 20);
            this.label4.TabIndex = 107;
            this.label4.Text = "Description";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(374, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 20);
            this.label5.TabIndex = 108;
            this.label5.Text = "Amount";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(374, 45);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(118, 20);
            this.label10.TabIndex = 109;
            this.label10.Text = "Unallocated Amount";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(374, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(118, 20);
            this.label6.TabIndex = 110;
            this.label6.Text = "Disputed Amount";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_ViewGeneralledgerJournal
            // 
            this.button_ViewGeneralledgerJournal.Location = new System.Drawing.Point(514, 102);
            this.button_ViewGeneralledgerJournal.Name = "button_ViewGeneralledgerJournal";
            this.button_ViewGeneralledgerJournal.Size = new System.Drawing.Size(187, 23);
            this.button_ViewGeneralledgerJournal.TabIndex = 111;
            this.button_ViewGeneralledgerJournal.Text = "View General Ledger Journal";
            this.button_ViewGeneralledgerJournal.UseVisualStyleBackColor = true;
            this.button_ViewGeneralledgerJournal.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OverrideBranchString,
            this.Column1,
            this.GeneralLedgerAccountString,
            this.Amount,
            this.ExcludingTaxAmount,
            this.TaxString,
            this.TaxAmount});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 150);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(792, 120);
            this.dataGridViewBase1.TabIndex = 112;
            // 
            // OverrideBranchString
            // 
            this.OverrideBranchString.DataPropertyName = "OverrideBranchString";
            this.OverrideBranchString.HeaderText = "Override Branch";
            this.OverrideBranchString.Name = "OverrideBranchString";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "OverrideDepartmentString";
            this.Column1.HeaderText = "Override Dept";
            this.Column1.Name = "Column1";
            // 
            // GeneralLedgerAccountString
            // 
            this.GeneralLedgerAccountString.DataPropertyName = "GeneralLedgerAccountString";
            this.GeneralLedgerAccountString.FillWeight = 300F;
            this.GeneralLedgerAccountString.HeaderText = "General Ledger Account";
            this.GeneralLedgerAccountString.Name = "GeneralLedgerAccountString";
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n2";
            this.Amount.DefaultCellStyle = dataGridViewCellStyle1;
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            // 
            // ExcludingTaxAmount
            // 
            this.ExcludingTaxAmount.DataPropertyName = "ExcludingTaxAmount";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.ExcludingTaxAmount.DefaultCellStyle = dataGridViewCellStyle2;
            this.ExcludingTaxAmount.HeaderText = "Excluding Tax Amount";
            this.ExcludingTaxAmount.Name = "ExcludingTaxAmount";
            // 
            // TaxString
            // 
            this.TaxString.DataPropertyName = "TaxString";
            this.TaxString.HeaderText = "Tax";
            this.TaxString.Name = "TaxString";
            // 
            // TaxAmount
            // 
            this.TaxAmount.DataPropertyName = "TaxAmount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n2";
            this.TaxAmount.DefaultCellStyle = dataGridViewCellStyle3;
            this.TaxAmount.HeaderText = "Tax Amount";
            this.TaxAmount.Name = "TaxAmount";
            // 
            // bindingSource_Trasaction
            // 
            this.bindingSource_Trasaction.DataSource = typeof(Veldazo.AccountTransactionDR);
            // 
            // dateEdit1
            // 
            this.dateEdit1.BackColor = System.Drawing.Color.DimGray;
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Trasaction, "TransactionDate", true));
            this.dateEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.dateEdit1.Location = new System.Drawing.Point(12, 25);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.ReadOnly = true;
            this.dateEdit1.Size = new System.Drawing.Size(149, 20);
            this.dateEdit1.TabIndex = 113;
            this.dateEdit1.TabStop = false;
            // 
            // dateEdit2
            // 
            this.dateEdit2.BackColor = System.Drawing.Color.DimGray;
            this.dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Trasaction, "DueDate", true));
            this.dateEdit2.ForeColor = System.Drawing.Color.Magenta;
            this.dateEdit2.Location = new System.Drawing.Point(192, 25);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.ReadOnly = true;
            this.dateEdit2.Size = new System.Drawing.Size(149, 20);
            this.dateEdit2.TabIndex = 114;
            this.dateEdit2.TabStop = false;
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.BackColor = System.Drawing.Color.DimGray;
            this.generalTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Trasaction, "OurReference", true));
            this.generalTextEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.generalTextEdit1.Location = new System.Drawing.Point(12, 65);
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.ReadOnly = true;
            this.generalTextEdit1.Size = new System.Drawing.Size(149, 20);
            this.generalTextEdit1.TabIndex = 115;
            // 
            // generalTextEdit2
            // 
            this.generalTextEdit2.BackColor = System.Drawing.Color.DimGray;
            this.generalTextEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Trasaction, "YourReference", true));
            this.generalTextEdit2.ForeColor = System.Drawing.Color.Magenta;
            this.generalTextEdit2.Location = new System.Drawing.Point(192, 65);
            this.generalTextEdit2.Name = "generalTextEdit2";
            this.generalTextEdit2.ReadOnly = true;
            this.generalTextEdit2.Size = new System.Drawing.Size(149, 20);
            this.generalTextEdit2.TabIndex = 116;
            // 
            // generalTextEdit3
            // 
            this.generalTextEdit3.BackColor = System.Drawing.Color.DimGray;
            this.generalTextEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Trasaction, "Description", true));
            this.generalTextEdit3.ForeColor = System.Drawing.Color.Magenta;
            this.generalTextEdit3.Location = new System.Drawing.Point(12, 105);
            this.generalTextEdit3.Name = "generalTextEdit3";
            this.generalTextEdit3.ReadOnly = true;
            this.generalTextEdit3.Size = new System.Drawing.Size(329, 20);
            this.generalTextEdit3.TabIndex = 117;
            // 
            // moneyEdit1
            // 
            this.moneyEdit1.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Trasaction, "Amount", true));
            this.moneyEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit1.Location = new System.Drawing.Point(374, 25);
            this.moneyEdit1.Name = "moneyEdit1";
            this.moneyEdit1.ReadOnly = true;
            this.moneyEdit1.Size = new System.Drawing.Size(118, 20);
            this.moneyEdit1.TabIndex = 118;
            this.moneyEdit1.TabStop = false;
            // 
            // moneyEdit2
            // 
            this.moneyEdit2.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Trasaction, "UnallocatedAmount", true));
            this.moneyEdit2.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit2.Location = new System.Drawing.Point(374, 65);
            this.moneyEdit2.Name = "moneyEdit2";
            this.moneyEdit2.ReadOnly = true;
            this.moneyEdit2.Size = new System.Drawing.Size(118, 20);
            this.moneyEdit2.TabIndex = 119;
            this.moneyEdit2.TabStop = false;
            // 
            // moneyEdit3
            // 
            this.moneyEdit3.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_Trasaction, "DisputedAmount", true));
            this.moneyEdit3.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit3.Location = new System.Drawing.Point(374, 105);
            this.moneyEdit3.Name = "moneyEdit3";
            this.moneyEdit3.ReadOnly = true;
            this.moneyEdit3.Size = new System.Drawing.Size(118, 20);
            this.moneyEdit3.TabIndex = 120;
            this.moneyEdit3.TabStop = false;
            // 
            // dataGridViewBase_AssociatedTransactions
            // 
            this.dataGridViewBase_AssociatedTransactions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_AssociatedTransactions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_AssociatedTransactions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TransactionDate,
            this.AccountTransactionTypeString,
            this.OurReference,
            this.YourReference,
            this.Description,
            this.dataGridViewTextBoxColumn1,
            this.AllocatedAmount,
            this.UnallocatedAmount,
            this.Column2});
            this.dataGridViewBase_AssociatedTransactions.Location = new System.Drawing.Point(0, 294);
            this.dataGridViewBase_AssociatedTransactions.Name = "dataGridViewBase_AssociatedTransactions";
            this.dataGridViewBase_AssociatedTransactions.ReadOnly = true;
            this.dataGridViewBase_AssociatedTransactions.Size = new System.Drawing.Size(792, 252);
            this.dataGridViewBase_AssociatedTransactions.TabIndex = 121;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(0, 130);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(329, 20);
            this.label7.TabIndex = 122;
            this.label7.Text = "Transaction analysis details";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(0, 274);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(329, 20);
            this.label8.TabIndex = 123;
            this.label8.Text = "Associated transactions (allocation details)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_PrintTransactions
            // 
            this.button_PrintTransactions.Location = new System.Drawing.Point(605, 271);
            this.button_PrintTransactions.Name = "button_PrintTransactions";
            this.button_PrintTransactions.Size = new System.Drawing.Size(187, 23);
            this.button_PrintTransactions.TabIndex = 124;
            this.button_PrintTransactions.Text = "Print Transactions";
            this.button_PrintTransactions.UseVisualStyleBackColor = true;
            this.button_PrintTransactions.Click += new System.EventHandler(this.button_PrintTransactions_Click);
            // 
            // TransactionDate
            // 
            this.TransactionDate.DataPropertyName = "TransactionDate";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "dd-MMM-yy";
            this.TransactionDate.DefaultCellStyle = dataGridViewCellStyle4;
            this.TransactionDate.HeaderText = "Transaction Date";
            this.TransactionDate.Name = "TransactionDate";
            this.TransactionDate.ReadOnly = true;
            // 
            // AccountTransactionTypeString
            // 
            this.AccountTransactionTypeString.DataPropertyName = "AccountTransactionTypeString";
            this.AccountTransactionTypeString.HeaderText = "Transaction Type";
            this.AccountTransactionTypeString.Name = "AccountTransactionTypeString";
            this.AccountTransactionTypeString.ReadOnly = true;
            // 
            // OurReference
            // 
            this.OurReference.DataPropertyName = "OurReference";
            this.OurReference.HeaderText = "Our Reference";
            this.OurReference.Name = "OurReference";
            this.OurReference.ReadOnly = true;
            // 
            // YourReference
            // 
            this.YourReference.DataPropertyName = "YourReference";
            this.YourReference.HeaderText = "Your Reference";
            this.YourReference.Name = "YourReference";
            this.YourReference.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Amount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n2";
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn1.HeaderText = "Amount";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // AllocatedAmount
            // 
            this.AllocatedAmount.DataPropertyName = "AllocatedAmount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n2";
            this.AllocatedAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.AllocatedAmount.HeaderText = "Allocated";
            this.AllocatedAmount.Name = "AllocatedAmount";
            this.AllocatedAmount.ReadOnly = true;
            // 
            // UnallocatedAmount
            // 
            this.UnallocatedAmount.DataPropertyName = "UnallocatedAmount";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "n2";
            this.UnallocatedAmount.DefaultCellStyle = dataGridViewCellStyle7;
            this.UnallocatedAmount.HeaderText = "Unallocated";
            this.UnallocatedAmount.Name = "UnallocatedAmount";
            this.UnallocatedAmount.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "SpreadAmount";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle8.Format = "n2";
            this.Column2.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column2.HeaderText = "Spread";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // AccountTransactionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.button_PrintTransactions);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dataGridViewBase_AssociatedTransactions);
            this.Controls.Add(this.moneyEdit3);
            this.Controls.Add(this.moneyEdit2);
            this.Controls.Add(this.moneyEdit1);
            this.Controls.Add(this.generalTextEdit3);
            this.Controls.Add(this.generalTextEdit2);
            this.Controls.Add(this.generalTextEdit1);
            this.Controls.Add(this.dateEdit2);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.button_ViewGeneralledgerJournal);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Name = "AccountTransactionView";
            this.Text = "Account Transaction View";
            this.Load += new System.EventHandler(this.AccountTransactionView_Load);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.button_ViewGeneralledgerJournal, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.dateEdit2, 0);
            this.Controls.SetChildIndex(this.generalTextEdit1, 0);
            this.Controls.SetChildIndex(this.generalTextEdit2, 0);
            this.Controls.SetChildIndex(this.generalTextEdit3, 0);
            this.Controls.SetChildIndex(this.moneyEdit1, 0);
            this.Controls.SetChildIndex(this.moneyEdit2, 0);
            this.Controls.SetChildIndex(this.moneyEdit3, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase_AssociatedTransactions, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_PrintTransactions, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Trasaction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AssociatedTransactions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button_ViewGeneralledgerJournal;
        private Veldazo.DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.DataGridViewTextBoxColumn OverrideBranchString;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn GeneralLedgerAccountString;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludingTaxAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxString;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxAmount;
        private System.Windows.Forms.BindingSource bindingSource_Trasaction;
        private Veldazo.DateEdit dateEdit1;
        private Veldazo.DateEdit dateEdit2;
        private Veldazo.GeneralTextEdit generalTextEdit1;
        private Veldazo.GeneralTextEdit generalTextEdit2;
        private Veldazo.GeneralTextEdit generalTextEdit3;
        private Veldazo.MoneyEdit moneyEdit1;
        private Veldazo.MoneyEdit moneyEdit2;
        private Veldazo.MoneyEdit moneyEdit3;
        private Veldazo.DataGridViewBase dataGridViewBase_AssociatedTransactions;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransactionDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountTransactionTypeString;
        private System.Windows.Forms.DataGridViewTextBoxColumn OurReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn YourReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllocatedAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnallocatedAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button_PrintTransactions;
    }
}
