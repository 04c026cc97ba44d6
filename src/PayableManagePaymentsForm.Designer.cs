namespace Veldazo
{
    partial class PayableManagePaymentsForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button_PayListedAccounts = new Veldazo.Button();
            this.button_ManageAccount = new Veldazo.Button();
            this.button_PreviewRemittanceAdice = new Veldazo.Button();
            this.button_PrintPaymentsDue = new Veldazo.Button();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_SearchAccounts = new Veldazo.Button();
            this.dateEdit_Due = new Veldazo.DateEdit();
            this.switchEdit_Approved = new Veldazo.SwitchEdit();
            this.switchEdit_NotApproved = new Veldazo.SwitchEdit();
            this.switchEdit_NoBank = new Veldazo.SwitchEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.payableAccountTypeLookUp1 = new Veldazo.PayableAccountTypeLookUp();
            this.moneyEdit_Total = new Veldazo.MoneyEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
            this.button_EditPayableAccount = new Veldazo.Button();
            this.button_ApproveAll = new Veldazo.Button();
            this.switchEdit_Urgent = new Veldazo.SwitchEdit();
            this.button_UnapproveHighlighted = new Veldazo.Button();
            this.dateEdit_OverridePaymentDate = new Veldazo.DateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.button_PayHighlighedAccounts = new Veldazo.Button();
            this.moneyEdit_Approved = new Veldazo.MoneyEdit();
            this.label_Approved = new System.Windows.Forms.Label();
            this.label_NotApproved = new System.Windows.Forms.Label();
            this.moneyEdit_NotApproved = new Veldazo.MoneyEdit();
            this.moneyEdit_ApprovedCheckedButNotApproved = new Veldazo.MoneyEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(681, 539);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(581, 539);
            // 
            // button_PayListedAccounts
            // 
            this.button_PayListedAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PayListedAccounts.Location = new System.Drawing.Point(377, 498);
            this.button_PayListedAccounts.Name = "button_PayListedAccounts";
            this.button_PayListedAccounts.Size = new System.Drawing.Size(103, 23);
            this.button_PayListedAccounts.TabIndex = 18;
            this.button_PayListedAccounts.Text = "Pay LISTED";
            this.button_PayListedAccounts.UseVisualStyleBackColor = true;
            this.button_PayListedAccounts.Click += new System.EventHandler(this.button_PayAccounts_Click);
            // 
            // button_ManageAccount
            // 
            this.button_ManageAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_ManageAccount.Location = new System.Drawing.Point(206, 498);
            this.button_ManageAccount.Name = "button_ManageAccount";
            this.button_ManageAccount.Size = new System.Drawing.Size(165, 23);
            this.button_ManageAccount.TabIndex = 16;
            this.button_ManageAccount.Text = "View Transactions and Manage";
            this.button_ManageAccount.UseVisualStyleBackColor = true;
            this.button_ManageAccount.Click += new System.EventHandler(this.button_ManageAccount_Click);
            // 
            // button_PreviewRemittanceAdice
            // 
            this.button_PreviewRemittanceAdice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PreviewRemittanceAdice.Location = new System.Drawing.Point(11, 525);
            this.button_PreviewRemittanceAdice.Name = "button_PreviewRemittanceAdice";
            this.button_PreviewRemittanceAdice.Size = new System.Drawing.Size(189, 23);
            this.button_PreviewRemittanceAdice.TabIndex = 15;
            this.button_PreviewRemittanceAdice.Text = "Preview/Print Remittance Advice";
            this.button_PreviewRemittanceAdice.UseVisualStyleBackColor = true;
            this.button_PreviewRemittanceAdice.Click += new System.EventHandler(this.button_PreviewRemittanceAdvice_Click);
            // 
            // button_PrintPaymentsDue
            // 
            this.button_PrintPaymentsDue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PrintPaymentsDue.Location = new System.Drawing.Point(11, 498);
            this.button_PrintPaymentsDue.Name = "button_PrintPaymentsDue";
            this.button_PrintPaymentsDue.Size = new System.Drawing.Size(189, 23);
            this.button_PrintPaymentsDue.TabIndex = 14;
            this.button_PrintPaymentsDue.Text = "Print Payments Due (Accounts listed)";
            this.button_PrintPaymentsDue.UseVisualStyleBackColor = true;
            this.button_PrintPaymentsDue.Click += new System.EventHandler(this.button_PrintPaymentsDue_Click);
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5,
            this.Column4,
            this.Column1,
            this.Column2,
            this.Column3});
            this.dataGridViewBase1.Location = new System.Drawing.Point(1, 87);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(790, 404);
            this.dataGridViewBase1.TabIndex = 13;
            this.dataGridViewBase1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewBase1_CellFormatting);
            this.dataGridViewBase1.DoubleClick += new System.EventHandler(this.dataGridViewBase1_DoubleClick);
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "AccountTypeCode";
            this.Column5.HeaderText = "Account Type";
            this.Column5.Name = "Column5";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "EntityCode";
            this.Column4.HeaderText = "Entity Code";
            this.Column4.Name = "Column4";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Code";
            this.Column1.HeaderText = "Account Code";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Description";
            this.Column2.FillWeight = 300F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "AmountDue";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.Column3.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column3.HeaderText = "Amount To Pay";
            this.Column3.Name = "Column3";
            // 
            // button_SearchAccounts
            // 
            this.button_SearchAccounts.Location = new System.Drawing.Point(405, 61);
            this.button_SearchAccounts.Name = "button_SearchAccounts";
            this.button_SearchAccounts.Size = new System.Drawing.Size(375, 23);
            this.button_SearchAccounts.TabIndex = 12;
            this.button_SearchAccounts.Text = "Search Accounts";
            this.button_SearchAccounts.UseVisualStyleBackColor = true;
            this.button_SearchAccounts.Click += new System.EventHandler(this.button_SearchAccounts_Click_1);
            // 
            // dateEdit_Due
            // 
            this.dateEdit_Due.Location = new System.Drawing.Point(272, 21);
            this.dateEdit_Due.Name = "dateEdit_Due";
            this.dateEdit_Due.Size = new System.Drawing.Size(108, 20);
            this.dateEdit_Due.TabIndex = 5;
            this.dateEdit_Due.Leave += new System.EventHandler(this.dateEdit_Due_Leave);
            // 
            // switchEdit_Approved
            // 
            this.switchEdit_Approved.Location = new System.Drawing.Point(706, 21);
            this.switchEdit_Approved.Name = "switchEdit_Approved";
            this.switchEdit_Approved.Size = new System.Drawing.Size(72, 20);
            this.switchEdit_Approved.TabIndex = 10;
            this.switchEdit_Approved.Text = "Approved";
            this.switchEdit_Approved.UseVisualStyleBackColor = true;
            this.switchEdit_Approved.CheckedChanged += new System.EventHandler(this.switchEdit_Approved_CheckedChanged);
            // 
            // switchEdit_NotApproved
            // 
            this.switchEdit_NotApproved.Location = new System.Drawing.Point(615, 21);
            this.switchEdit_NotApproved.Name = "switchEdit_NotApproved";
            this.switchEdit_NotApproved.Size = new System.Drawing.Size(93, 20);
            this.switchEdit_NotApproved.TabIndex = 9;
            this.switchEdit_NotApproved.Text = "Not Approved";
            this.switchEdit_NotApproved.UseVisualStyleBackColor = true;
            this.switchEdit_NotApproved.CheckedChanged += new System.EventHandler(this.switchEdit_NotApproved_CheckedChanged);
            // 
            // switchEdit_NoBank
            // 
            this.switchEdit_NoBank.Location = new System.Drawing.Point(502, 21);
            this.switchEdit_NoBank.Name = "switchEdit_NoBank";
            this.switchEdit_NoBank.Size = new System.Drawing.Size(116, 20);
            this.switchEdit_NoBank.TabIndex = 8;
            this.switchEdit_NoBank.Text = "No Bank Account";
            this.switchEdit_NoBank.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(271, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Due Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(273, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Account type";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // payableAccountTypeLookUp1
            // 
            this.payableAccountTypeLookUp1.IntValue = 0;
            this.payableAccountTypeLookUp1.Location = new System.Drawing.Point(4, 21);
            this.payableAccountTypeLookUp1.Name = "payableAccountTypeLookUp1";
            this.payableAccountTypeLookUp1.ReadOnly = false;
            this.payableAccountTypeLookUp1.Size = new System.Drawing.Size(258, 20);
            this.payableAccountTypeLookUp1.TabIndex = 1;
            this.payableAccountTypeLookUp1.Value = 0;
            // 
            // moneyEdit_Total
            // 
            this.moneyEdit_Total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_Total.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_Total.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_Total.Location = new System.Drawing.Point(672, 497);
            this.moneyEdit_Total.Name = "moneyEdit_Total";
            this.moneyEdit_Total.ReadOnly = true;
            this.moneyEdit_Total.Size = new System.Drawing.Size(119, 20);
            this.moneyEdit_Total.TabIndex = 20;
            this.moneyEdit_Total.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(391, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Account";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(4, 61);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(391, 20);
            this.payableAccountLookUp1.TabIndex = 3;
            this.payableAccountLookUp1.Value = 0;
            this.payableAccountLookUp1.Leave += new System.EventHandler(this.payableAccountLookUp1_Leave);
            // 
            // button_EditPayableAccount
            // 
            this.button_EditPayableAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_EditPayableAccount.Location = new System.Drawing.Point(206, 525);
            this.button_EditPayableAccount.Name = "button_EditPayableAccount";
            this.button_EditPayableAccount.Size = new System.Drawing.Size(165, 23);
            this.button_EditPayableAccount.TabIndex = 17;
            this.button_EditPayableAccount.Text = "Edit Payable Account";
            this.button_EditPayableAccount.UseVisualStyleBackColor = true;
            this.button_EditPayableAccount.Click += new System.EventHandler(this.button_EditPayableAccount_Click);
            // 
            // button_ApproveAll
            // 
            this.button_ApproveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_ApproveAll.Location = new System.Drawing.Point(460, 439);
            this.button_ApproveAll.Name = "button_ApproveAll";
            this.button_ApproveAll.Size = new System.Drawing.Size(248, 23);
            this.button_ApproveAll.TabIndex = 19;
            this.button_ApproveAll.Text = "Approve All Listed (advertising)";
            this.button_ApproveAll.UseVisualStyleBackColor = true;
            this.button_ApproveAll.Visible = false;
            this.button_ApproveAll.Click += new System.EventHandler(this.button_ApproveAll_Click);
            // 
            // switchEdit_Urgent
            // 
            this.switchEdit_Urgent.Location = new System.Drawing.Point(706, 41);
            this.switchEdit_Urgent.Name = "switchEdit_Urgent";
            this.switchEdit_Urgent.Size = new System.Drawing.Size(74, 20);
            this.switchEdit_Urgent.TabIndex = 11;
            this.switchEdit_Urgent.Text = "Urgent";
            this.switchEdit_Urgent.UseVisualStyleBackColor = true;
            // 
            // button_UnapproveHighlighted
            // 
            this.button_UnapproveHighlighted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_UnapproveHighlighted.Location = new System.Drawing.Point(460, 461);
            this.button_UnapproveHighlighted.Name = "button_UnapproveHighlighted";
            this.button_UnapproveHighlighted.Size = new System.Drawing.Size(248, 23);
            this.button_UnapproveHighlighted.TabIndex = 103;
            this.button_UnapproveHighlighted.Text = "Unapprove Highlighted (advertising)";
            this.button_UnapproveHighlighted.UseVisualStyleBackColor = true;
            this.button_UnapproveHighlighted.Visible = false;
            this.button_UnapproveHighlighted.Click += new System.EventHandler(this.button_UnapproveHighlighted_Click);
            // 
            // dateEdit_OverridePaymentDate
            // 
            this.dateEdit_OverridePaymentDate.Location = new System.Drawing.Point(392, 21);
            this.dateEdit_OverridePaymentDate.Name = "dateEdit_OverridePaymentDate";
            this.dateEdit_OverridePaymentDate.Size = new System.Drawing.Size(108, 20);
            this.dateEdit_OverridePaymentDate.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(387, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Override Payment Date";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_PayHighlighedAccounts
            // 
            this.button_PayHighlighedAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PayHighlighedAccounts.Location = new System.Drawing.Point(377, 525);
            this.button_PayHighlighedAccounts.Name = "button_PayHighlighedAccounts";
            this.button_PayHighlighedAccounts.Size = new System.Drawing.Size(103, 23);
            this.button_PayHighlighedAccounts.TabIndex = 104;
            this.button_PayHighlighedAccounts.Text = "Pay Highlighted";
            this.button_PayHighlighedAccounts.UseVisualStyleBackColor = true;
            this.button_PayHighlighedAccounts.Click += new System.EventHandler(this.button_PayHighlighedAccounts_Click);
            // 
            // moneyEdit_Approved
            // 
            this.moneyEdit_Approved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_Approved.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_Approved.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_Approved.Location = new System.Drawing.Point(540, 497);
            this.moneyEdit_Approved.Name = "moneyEdit_Approved";
            this.moneyEdit_Approved.ReadOnly = true;
            this.moneyEdit_Approved.Size = new System.Drawing.Size(110, 20);
            this.moneyEdit_Approved.TabIndex = 105;
            this.moneyEdit_Approved.TabStop = false;
            // 
            // label_Approved
            // 
            this.label_Approved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Approved.Location = new System.Drawing.Point(483, 495);
            this.label_Approved.Name = "label_Approved";
            this.label_Approved.Size = new System.Drawing.Size(57, 20);
            this.label_Approved.TabIndex = 107;
            this.label_Approved.Text = "Approved";
            this.label_Approved.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_NotApproved
            // 
            this.label_NotApproved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_NotApproved.Location = new System.Drawing.Point(482, 516);
            this.label_NotApproved.Name = "label_NotApproved";
            this.label_NotApproved.Size = new System.Drawing.Size(57, 29);
            this.label_NotApproved.TabIndex = 109;
            this.label_NotApproved.Text = "Not\r\nApproved";
            this.label_NotApproved.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // moneyEdit_NotApproved
            // 
            this.moneyEdit_NotApproved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_NotApproved.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_NotApproved.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_NotApproved.Location = new System.Drawing.Point(540, 519);
            this.moneyEdit_NotApproved.Name = "moneyEdit_NotApproved";
            this.moneyEdit_NotApproved.ReadOnly = true;
            this.moneyEdit_NotApproved.Size = new System.Drawing.Size(110, 20);
            this.moneyEdit_NotApproved.TabIndex = 108;
            this.moneyEdit_NotApproved.TabStop = false;
            // 
            // moneyEdit_ApprovedCheckedButNotApproved
            // 
            this.moneyEdit_ApprovedCheckedButNotApproved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_ApprovedCheckedButNotApproved.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_ApprovedCheckedButNotApproved.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_ApprovedCheckedButNotApproved.Location = new System.Drawing.Point(672, 519);
            this.moneyEdit_ApprovedCheckedButNotApproved.Name = "moneyEdit_ApprovedCheckedButNotApproved";
            this.moneyEdit_ApprovedCheckedButNotApproved.ReadOnly = true;
            this.moneyEdit_ApprovedCheckedButNotApproved.Size = new System.Drawing.Size(119, 20);
            this.moneyEdit_ApprovedCheckedButNotApproved.TabIndex = 110;
            this.moneyEdit_ApprovedCheckedButNotApproved.TabStop = false;
            // 
            // PayableManagePaymentsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.moneyEdit_ApprovedCheckedButNotApproved);
            this.Controls.Add(this.label_NotApproved);
            this.Controls.Add(this.moneyEdit_NotApproved);
            this.Controls.Add(this.label_Approved);
            this.Controls.Add(this.moneyEdit_Approved);
            this.Controls.Add(this.button_PayHighlighedAccounts);
            this.Controls.Add(this.dateEdit_OverridePaymentDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button_UnapproveHighlighted);
            this.Controls.Add(this.switchEdit_Urgent);
            this.Controls.Add(this.button_ApproveAll);
            this.Controls.Add(this.button_EditPayableAccount);
            this.Controls.Add(this.payableAccountLookUp1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.moneyEdit_Total);
            this.Controls.Add(this.payableAccountTypeLookUp1);
            this.Controls.Add(this.button_PayListedAccounts);
            this.Controls.Add(this.button_ManageAccount);
            this.Controls.Add(this.button_PreviewRemittanceAdice);
            this.Controls.Add(this.button_PrintPaymentsDue);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.button_SearchAccounts);
            this.Controls.Add(this.dateEdit_Due);
            this.Controls.Add(this.switchEdit_Approved);
            this.Controls.Add(this.switchEdit_NotApproved);
            this.Controls.Add(this.switchEdit_NoBank);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "PayableManagePaymentsForm";
            this.Text = "Payable Manage Payments";
            this.Load += new System.EventHandler(this.PayableManagePaymentsForm_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.switchEdit_NoBank, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotApproved, 0);
            this.Controls.SetChildIndex(this.switchEdit_Approved, 0);
            this.Controls.SetChildIndex(this.dateEdit_Due, 0);
            this.Controls.SetChildIndex(this.button_SearchAccounts, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.button_PrintPaymentsDue, 0);
            this.Controls.SetChildIndex(this.button_PreviewRemittanceAdice, 0);
            this.Controls.SetChildIndex(this.button_ManageAccount, 0);
            this.Controls.SetChildIndex(this.button_PayListedAccounts, 0);
            this.Controls.SetChildIndex(this.payableAccountTypeLookUp1, 0);
            this.Controls.SetChildIndex(this.moneyEdit_Total, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.button_EditPayableAccount, 0);
            this.Controls.SetChildIndex(this.button_ApproveAll, 0);
            this.Controls.SetChildIndex(this.switchEdit_Urgent, 0);
            this.Controls.SetChildIndex(this.button_UnapproveHighlighted, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.dateEdit_OverridePaymentDate, 0);
            this.Controls.SetChildIndex(this.button_PayHighlighedAccounts, 0);
            this.Controls.SetChildIndex(this.moneyEdit_Approved, 0);
            this.Controls.SetChildIndex(this.label_Approved, 0);
            this.Controls.SetChildIndex(this.moneyEdit_NotApproved, 0);
            this.Controls.SetChildIndex(this.label_NotApproved, 0);
            this.Controls.SetChildIndex(this.moneyEdit_ApprovedCheckedButNotApproved, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button button_PayListedAccounts;
        private Button button_ManageAccount;
        private Button button_PreviewRemittanceAdice;
        private Button button_PrintPaymentsDue;
        private DataGridViewBase dataGridViewBase1;
        private Button button_SearchAccounts;
        private DateEdit dateEdit_Due;
        private SwitchEdit switchEdit_Approved;
        private SwitchEdit switchEdit_NotApproved;
        private SwitchEdit switchEdit_NoBank;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private PayableAccountTypeLookUp payableAccountTypeLookUp1;
        private MoneyEdit moneyEdit_Total;
        private System.Windows.Forms.Label label3;
        private PayableAccountLookUp payableAccountLookUp1;
        private Button button_EditPayableAccount;
        private Button button_ApproveAll;
        private SwitchEdit switchEdit_Urgent;
        private Button button_UnapproveHighlighted;
        private DateEdit dateEdit_OverridePaymentDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private Button button_PayHighlighedAccounts;
        private MoneyEdit moneyEdit_Approved;
        private System.Windows.Forms.Label label_Approved;
        private System.Windows.Forms.Label label_NotApproved;
        private MoneyEdit moneyEdit_NotApproved;
        private MoneyEdit moneyEdit_ApprovedCheckedButNotApproved;
    }
}
