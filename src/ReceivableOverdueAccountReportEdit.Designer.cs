namespace Veldazo
{
	partial class ReceivableOverdueAccountReportEdit
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.cmbOverdue = new Veldazo.BaseCombo();
            this.swedtSummary = new Veldazo.SwitchEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.switchEdit_HasCreditLimit = new Veldazo.SwitchEdit();
            this.accountTypeLookUp1 = new Veldazo.AccountTypeLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.switchEdit_HasNoCreditLimit = new Veldazo.SwitchEdit();
            this.switchEdit_ExceedsCreditLimit = new Veldazo.SwitchEdit();
            this.baseCombo_PaymentTermsSelection = new Veldazo.BaseCombo();
            this.label42 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(384, 208);
            this.button_Cancel.TabIndex = 13;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(278, 208);
            this.button_Accept.TabIndex = 12;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(29, 42);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(291, 20);
            this.lkupBranch.TabIndex = 1;
            this.lkupBranch.Value = 0;
            // 
            // cmbOverdue
            // 
            this.cmbOverdue.DataSource = null;
            this.cmbOverdue.DisplayMember = "";
            this.cmbOverdue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOverdue.Location = new System.Drawing.Point(29, 99);
            this.cmbOverdue.Name = "cmbOverdue";
            this.cmbOverdue.ReadOnly = false;
            this.cmbOverdue.Size = new System.Drawing.Size(291, 21);
            this.cmbOverdue.TabIndex = 4;
            this.cmbOverdue.ValueMember = "";
            // 
            // swedtSummary
            // 
            this.swedtSummary.AutoSize = true;
            this.swedtSummary.Location = new System.Drawing.Point(372, 42);
            this.swedtSummary.Name = "swedtSummary";
            this.swedtSummary.Size = new System.Drawing.Size(93, 17);
            this.swedtSummary.TabIndex = 2;
            this.swedtSummary.Text = "Summary Only";
            this.swedtSummary.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Branch";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(287, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Overdue Selection (None also shows 0 and Credit Balance)";
            // 
            // switchEdit_HasCreditLimit
            // 
            this.switchEdit_HasCreditLimit.AutoSize = true;
            this.switchEdit_HasCreditLimit.Location = new System.Drawing.Point(366, 99);
            this.switchEdit_HasCreditLimit.Name = "switchEdit_HasCreditLimit";
            this.switchEdit_HasCreditLimit.Size = new System.Drawing.Size(99, 17);
            this.switchEdit_HasCreditLimit.TabIndex = 9;
            this.switchEdit_HasCreditLimit.Text = "Has Credit Limit";
            this.switchEdit_HasCreditLimit.UseVisualStyleBackColor = true;
            // 
            // accountTypeLookUp1
            // 
            this.accountTypeLookUp1.IntValue = 0;
            this.accountTypeLookUp1.Location = new System.Drawing.Point(29, 145);
            this.accountTypeLookUp1.Name = "accountTypeLookUp1";
            this.accountTypeLookUp1.ReadOnly = false;
            this.accountTypeLookUp1.Size = new System.Drawing.Size(291, 20);
            this.accountTypeLookUp1.TabIndex = 6;
            this.accountTypeLookUp1.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(131, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Receivable Account Type";
            // 
            // switchEdit_HasNoCreditLimit
            // 
            this.switchEdit_HasNoCreditLimit.AutoSize = true;
            this.switchEdit_HasNoCreditLimit.Location = new System.Drawing.Point(349, 122);
            this.switchEdit_HasNoCreditLimit.Name = "switchEdit_HasNoCreditLimit";
            this.switchEdit_HasNoCreditLimit.Size = new System.Drawing.Size(116, 17);
            this.switchEdit_HasNoCreditLimit.TabIndex = 10;
            this.switchEdit_HasNoCreditLimit.Text = "Has No Credit Limit";
            this.switchEdit_HasNoCreditLimit.UseVisualStyleBackColor = true;
            // 
            // switchEdit_ExceedsCreditLimit
            // 
            this.switchEdit_ExceedsCreditLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_ExceedsCreditLimit.Location = new System.Drawing.Point(338, 145);
            this.switchEdit_ExceedsCreditLimit.Name = "switchEdit_ExceedsCreditLimit";
            this.switchEdit_ExceedsCreditLimit.Size = new System.Drawing.Size(127, 20);
            this.switchEdit_ExceedsCreditLimit.TabIndex = 11;
            this.switchEdit_ExceedsCreditLimit.Text = "Exceeds Credit Limit";
            this.switchEdit_ExceedsCreditLimit.UseVisualStyleBackColor = true;
            // 
            // baseCombo_PaymentTermsSelection
            // 
            this.baseCombo_PaymentTermsSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_PaymentTermsSelection.DataSource = null;
            this.baseCombo_PaymentTermsSelection.DisplayMember = "";
            this.baseCombo_PaymentTermsSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_PaymentTermsSelection.Location = new System.Drawing.Point(29, 189);
            this.baseCombo_PaymentTermsSelection.Name = "baseCombo_PaymentTermsSelection";
            this.baseCombo_PaymentTermsSelection.ReadOnly = false;
            this.baseCombo_PaymentTermsSelection.Size = new System.Drawing.Size(198, 21);
            this.baseCombo_PaymentTermsSelection.TabIndex = 8;
            this.baseCombo_PaymentTermsSelection.ValueMember = "";
            // 
            // label42
            // 
            this.label42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label42.Location = new System.Drawing.Point(29, 176);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(198, 14);
            this.label42.TabIndex = 7;
            this.label42.Text = "Invoice Payment terms";
            this.label42.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AutoScaleMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 255);
            this.Controls.Add(this.baseCombo_PaymentTermsSelection);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.switchEdit_ExceedsCreditLimit);
            this.Controls.Add(this.switchEdit_HasNoCreditLimit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.accountTypeLookUp1);
            this.Controls.Add(this.switchEdit_HasCreditLimit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.cmbOverdue);
            this.Controls.Add(this.swedtSummary);
            this.Name = "ReceivableOverdueAccountReportEdit";
            this.Text = "Receivable Overdue Account Report";
            this.Controls.SetChildIndex(this.swedtSummary, 0);
            this.Controls.SetChildIndex(this.cmbOverdue, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.switchEdit_HasCreditLimit, 0);
            this.Controls.SetChildIndex(this.accountTypeLookUp1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.switchEdit_HasNoCreditLimit, 0);
            this.Controls.SetChildIndex(this.switchEdit_ExceedsCreditLimit, 0);
            this.Controls.SetChildIndex(this.label42, 0);
            this.Controls.SetChildIndex(this.baseCombo_PaymentTermsSelection, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private BranchLookUp lkupBranch;
		private BaseCombo cmbOverdue;
		private SwitchEdit swedtSummary;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private SwitchEdit switchEdit_HasCreditLimit;
		private AccountTypeLookUp accountTypeLookUp1;
		private System.Windows.Forms.Label label3;
		private SwitchEdit switchEdit_HasNoCreditLimit;

		public SwitchEdit switchEdit_ExceedsCreditLimit;
		private BaseCombo baseCombo_PaymentTermsSelection;
		private System.Windows.Forms.Label label42;


	}
}
