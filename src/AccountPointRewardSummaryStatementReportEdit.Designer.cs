namespace Veldazo
{
	partial class AccountPointRewardSummaryStatementReportEdit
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
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.RegionLookUp1 = new Veldazo.RegionLookup();
            this.label4 = new System.Windows.Forms.Label();
            this.BranchLookUp1 = new Veldazo.BranchLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.AccountTypeLookUp1 = new Veldazo.AccountTypeLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.AccountTypeGroupLookUp1 = new Veldazo.AccountTypeGroupLookUp();
			this.DateMonthEndEdit1 = new Veldazo.DateMonthEndEdit();
			this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.accountLookup1 = new Veldazo.AccountLookup();
            this.label7 = new System.Windows.Forms.Label();
            this.entityGroupLookup1 = new Veldazo.EntityGroupLookup();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.memoEdit_LeftSide = new Veldazo.MemoEdit();
            this.memoEdit_BottomSide = new Veldazo.MemoEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(680, 539);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(580, 539);
            this.button_Accept.Text = "Report (F10)";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(3, 373);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(787, 160);
            this.baseListBox1.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(416, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(352, 20);
            this.label5.TabIndex = 10;
            this.label5.Text = "Region";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // RegionLookUp1
            // 
            this.RegionLookUp1.IntValue = 0;
            this.RegionLookUp1.Location = new System.Drawing.Point(416, 143);
            this.RegionLookUp1.Name = "RegionLookUp1";
            this.RegionLookUp1.ReadOnly = false;
            this.RegionLookUp1.Size = new System.Drawing.Size(352, 20);
            this.RegionLookUp1.TabIndex = 11;
            this.RegionLookUp1.Value = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(416, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(352, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "Branch";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // BranchLookUp1
            // 
            this.BranchLookUp1.IntValue = 0;
            this.BranchLookUp1.Location = new System.Drawing.Point(416, 103);
            this.BranchLookUp1.Name = "BranchLookUp1";
            this.BranchLookUp1.ReadOnly = false;
            this.BranchLookUp1.Size = new System.Drawing.Size(352, 20);
            this.BranchLookUp1.TabIndex = 9;
            this.BranchLookUp1.Value = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(352, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Account Type";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AccountTypeLookUp1
            // 
            this.AccountTypeLookUp1.IntValue = 0;
            this.AccountTypeLookUp1.Location = new System.Drawing.Point(15, 103);
            this.AccountTypeLookUp1.Name = "AccountTypeLookUp1";
            this.AccountTypeLookUp1.ReadOnly = false;
            this.AccountTypeLookUp1.Size = new System.Drawing.Size(352, 20);
            this.AccountTypeLookUp1.TabIndex = 5;
            this.AccountTypeLookUp1.Value = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(352, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Account Type Group";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AccountTypeGroupLookUp1
            // 
            this.AccountTypeGroupLookUp1.IntValue = 0;
            this.AccountTypeGroupLookUp1.Location = new System.Drawing.Point(15, 63);
            this.AccountTypeGroupLookUp1.Name = "AccountTypeGroupLookUp1";
            this.AccountTypeGroupLookUp1.ReadOnly = false;
            this.AccountTypeGroupLookUp1.Size = new System.Drawing.Size(352, 20);
            this.AccountTypeGroupLookUp1.TabIndex = 3;
            this.AccountTypeGroupLookUp1.Value = 0;
            // 
            // DateMonthEndEdit1
            // 
            this.DateMonthEndEdit1.Location = new System.Drawing.Point(15, 23);
            this.DateMonthEndEdit1.Name = "DateMonthEndEdit1";
            this.DateMonthEndEdit1.Size = new System.Drawing.Size(90, 20);
            this.DateMonthEndEdit1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Month End Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(15, 123);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(352, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Account";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // accountLookup1
            // 
            this.accountLookup1.IntValue = 0;
            this.accountLookup1.Location = new System.Drawing.Point(15, 143);
            this.accountLookup1.Name = "accountLookup1";
            this.accountLookup1.ReadOnly = false;
            this.accountLookup1.Size = new System.Drawing.Size(352, 20);
            this.accountLookup1.TabIndex = 7;
            this.accountLookup1.Value = 0;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(416, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(352, 20);
            this.label7.TabIndex = 103;
            this.label7.Text = "Entity Group";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // entityGroupLookup1
            // 
            this.entityGroupLookup1.IntValue = 0;
            this.entityGroupLookup1.Location = new System.Drawing.Point(416, 63);
            this.entityGroupLookup1.Name = "entityGroupLookup1";
            this.entityGroupLookup1.ReadOnly = false;
            this.entityGroupLookup1.Size = new System.Drawing.Size(352, 20);
            this.entityGroupLookup1.TabIndex = 8;
            this.entityGroupLookup1.Value = 0;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(15, 188);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(352, 20);
            this.label8.TabIndex = 104;
            this.label8.Text = "Left Side (Usually Promotional Details)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(416, 188);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(352, 20);
            this.label9.TabIndex = 105;
            this.label9.Text = "Bottom Statement Story (Usually Terms and Conditions)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // memoEdit_LeftSide
            // 
            this.memoEdit_LeftSide.AcceptsReturn = true;
            this.memoEdit_LeftSide.Location = new System.Drawing.Point(15, 208);
            this.memoEdit_LeftSide.Multiline = true;
            this.memoEdit_LeftSide.Name = "memoEdit_LeftSide";
            this.memoEdit_LeftSide.Size = new System.Drawing.Size(352, 148);
            this.memoEdit_LeftSide.TabIndex = 106;
            // 
            // memoEdit_BottomSide
            // 
            this.memoEdit_BottomSide.AcceptsReturn = true;
            this.memoEdit_BottomSide.Location = new System.Drawing.Point(416, 208);
            this.memoEdit_BottomSide.Multiline = true;
            this.memoEdit_BottomSide.Name = "memoEdit_BottomSide";
            this.memoEdit_BottomSide.Size = new System.Drawing.Size(352, 148);
            this.memoEdit_BottomSide.TabIndex = 107;
            // 
            // AccountPointRewardSummaryStatementReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.memoEdit_BottomSide);
            this.Controls.Add(this.memoEdit_LeftSide);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.entityGroupLookup1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.accountLookup1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.RegionLookUp1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.BranchLookUp1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.AccountTypeLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.AccountTypeGroupLookUp1);
            this.Controls.Add(this.DateMonthEndEdit1);
            this.Controls.Add(this.label1);
            this.Name = "AccountPointRewardSummaryStatementReportEdit";
            this.Text = "Account Point Reward Summary Statement Report";
            this.Load += new System.EventHandler(this.AccountPointRewardSummaryStatementReportEdit_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.DateMonthEndEdit1, 0);
            this.Controls.SetChildIndex(this.AccountTypeGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.AccountTypeLookUp1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.BranchLookUp1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.RegionLookUp1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.accountLookup1, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.entityGroupLookup1, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.memoEdit_LeftSide, 0);
            this.Controls.SetChildIndex(this.memoEdit_BottomSide, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
		private BaseListBox baseListBox1;
		private System.Windows.Forms.Label label5;
		private RegionLookup RegionLookUp1;
		private System.Windows.Forms.Label label4;
		private BranchLookUp BranchLookUp1;
		private System.Windows.Forms.Label label3;
		private AccountTypeLookUp AccountTypeLookUp1;
		private System.Windows.Forms.Label label2;
		public AccountTypeGroupLookUp AccountTypeGroupLookUp1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label6;
		private AccountLookup accountLookup1;
		private System.Windows.Forms.Label label7;
		private EntityGroupLookup entityGroupLookup1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private MemoEdit memoEdit_LeftSide;
		private MemoEdit memoEdit_BottomSide;
		public DateMonthEndEdit DateMonthEndEdit1;
	}
}
