namespace Veldazo
{
    using System.Drawing;
    using System.Windows.Forms;
    public partial class ReceivableActivityReportEdit 
    {
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing) 
		{
			if ( disposing ) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivableActivityReportEdit));
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbReportOrder_ReportOrder2 = new Veldazo.BaseCombo();
            this.cmbReportOrder_ReportOrder = new Veldazo.BaseCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.dateEdit_OpenedDate = new Veldazo.DateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.staffLookup_Entity = new Veldazo.StaffLookup();
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.switchEdit_Balance = new Veldazo.SwitchEdit();
            this.switchEdit_Display4Month = new Veldazo.SwitchEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.baseCombo_AccountActivitySelection = new Veldazo.BaseCombo();
            this.label7 = new System.Windows.Forms.Label();
            this.lkupTradingChain = new Veldazo.TradingChainLookUp();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lkupChannel = new Veldazo.ChannelLookup();
            this.label17 = new System.Windows.Forms.Label();
            this.lkupIndustry = new Veldazo.IndustryLookUp();
            this.label8 = new System.Windows.Forms.Label();
            this.staffLookup_Account = new Veldazo.StaffLookup();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(648, 392);
            this.button_Cancel.TabIndex = 102;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(542, 392);
            this.button_Accept.TabIndex = 101;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(12, 189);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(393, 20);
            this.lkupBranch.TabIndex = 5;
            this.lkupBranch.Value = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 169);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Branch";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(172, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Report Order 2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(145, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Report Order";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbReportOrder_ReportOrder2
            // 
            this.cmbReportOrder_ReportOrder2.DataSource = null;
            this.cmbReportOrder_ReportOrder2.DisplayMember = "";
            this.cmbReportOrder_ReportOrder2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder_ReportOrder2.Location = new System.Drawing.Point(172, 148);
            this.cmbReportOrder_ReportOrder2.Name = "cmbReportOrder_ReportOrder2";
            this.cmbReportOrder_ReportOrder2.ReadOnly = false;
            this.cmbReportOrder_ReportOrder2.Size = new System.Drawing.Size(145, 21);
            this.cmbReportOrder_ReportOrder2.TabIndex = 3;
            this.cmbReportOrder_ReportOrder2.ValueMember = "";
            // 
            // cmbReportOrder_ReportOrder
            // 
            this.cmbReportOrder_ReportOrder.DataSource = null;
            this.cmbReportOrder_ReportOrder.DisplayMember = "";
            this.cmbReportOrder_ReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder_ReportOrder.Location = new System.Drawing.Point(12, 148);
            this.cmbReportOrder_ReportOrder.Name = "cmbReportOrder_ReportOrder";
            this.cmbReportOrder_ReportOrder.ReadOnly = false;
            this.cmbReportOrder_ReportOrder.Size = new System.Drawing.Size(145, 21);
            this.cmbReportOrder_ReportOrder.TabIndex = 1;
            this.cmbReportOrder_ReportOrder.ValueMember = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 289);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(145, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "Opened Date";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_OpenedDate
            // 
            this.dateEdit_OpenedDate.Location = new System.Drawing.Point(12, 309);
            this.dateEdit_OpenedDate.Name = "dateEdit_OpenedDate";
            this.dateEdit_OpenedDate.Size = new System.Drawing.Size(145, 20);
            this.dateEdit_OpenedDate.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 209);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(396, 20);
            this.label5.TabIndex = 6;
            this.label5.Text = "Staff responsible for Entity";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup_Entity
            // 
            this.staffLookup_Entity.IntValue = 0;
            this.staffLookup_Entity.Location = new System.Drawing.Point(12, 229);
            this.staffLookup_Entity.Name = "staffLookup_Entity";
            this.staffLookup_Entity.ReadOnly = false;
            this.staffLookup_Entity.Size = new System.Drawing.Size(393, 20);
            this.staffLookup_Entity.TabIndex = 7;
            this.staffLookup_Entity.Value = 0;
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.AutoSize = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(349, 309);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(56, 17);
            this.switchEdit_Active.TabIndex = 14;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // switchEdit_Balance
            // 
            this.switchEdit_Balance.AutoSize = true;
            this.switchEdit_Balance.Location = new System.Drawing.Point(316, 332);
            this.switchEdit_Balance.Name = "switchEdit_Balance";
            this.switchEdit_Balance.Size = new System.Drawing.Size(89, 17);
            this.switchEdit_Balance.TabIndex = 15;
            this.switchEdit_Balance.Text = "Balance Only";
            this.switchEdit_Balance.UseVisualStyleBackColor = true;
            // 
            // switchEdit_Display4Month
            // 
            this.switchEdit_Display4Month.AutoSize = true;
            this.switchEdit_Display4Month.Location = new System.Drawing.Point(265, 355);
            this.switchEdit_Display4Month.Name = "switchEdit_Display4Month";
            this.switchEdit_Display4Month.Size = new System.Drawing.Size(142, 17);
            this.switchEdit_Display4Month.TabIndex = 16;
            this.switchEdit_Display4Month.Text = "Display 4 Months Details";
            this.switchEdit_Display4Month.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Info;
            this.label6.Location = new System.Drawing.Point(12, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(736, 110);
            this.label6.TabIndex = 103;
            this.label6.Tag = "";
            this.label6.Text = resources.GetString("label6.Text");
            // 
            // baseCombo_AccountActivitySelection
            // 
            this.baseCombo_AccountActivitySelection.DataSource = null;
            this.baseCombo_AccountActivitySelection.DisplayMember = "";
            this.baseCombo_AccountActivitySelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_AccountActivitySelection.Location = new System.Drawing.Point(12, 349);
            this.baseCombo_AccountActivitySelection.Name = "baseCombo_AccountActivitySelection";
            this.baseCombo_AccountActivitySelection.ReadOnly = false;
            this.baseCombo_AccountActivitySelection.Size = new System.Drawing.Size(145, 21);
            this.baseCombo_AccountActivitySelection.TabIndex = 13;
            this.baseCombo_AccountActivitySelection.ValueMember = "";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 329);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(145, 20);
            this.label7.TabIndex = 12;
            this.label7.Text = "Trend";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupTradingChain
            // 
            this.lkupTradingChain.IntValue = 0;
            this.lkupTradingChain.Location = new System.Drawing.Point(459, 228);
            this.lkupTradingChain.Name = "lkupTradingChain";
            this.lkupTradingChain.ReadOnly = false;
            this.lkupTradingChain.Size = new System.Drawing.Size(272, 20);
            this.lkupTradingChain.TabIndex = 22;
            this.lkupTradingChain.Value = 0;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(459, 208);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(272, 20);
            this.label19.TabIndex = 21;
            this.label19.Text = "Trading Chain";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(459, 168);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(272, 20);
            this.label18.TabIndex = 19;
            this.label18.Text = "Channel";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupChannel
            // 
            this.lkupChannel.IntValue = 0;
            this.lkupChannel.Location = new System.Drawing.Point(459, 188);
            this.lkupChannel.Name = "lkupChannel";
            this.lkupChannel.ReadOnly = false;
            this.lkupChannel.Size = new System.Drawing.Size(272, 20);
            this.lkupChannel.TabIndex = 20;
            this.lkupChannel.Value = 0;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(459, 128);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(272, 20);
            this.label17.TabIndex = 17;
            this.label17.Text = "Industry";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupIndustry
            // 
            this.lkupIndustry.IntValue = 0;
            this.lkupIndustry.Location = new System.Drawing.Point(459, 148);
            this.lkupIndustry.Name = "lkupIndustry";
            this.lkupIndustry.ReadOnly = false;
            this.lkupIndustry.Size = new System.Drawing.Size(272, 20);
            this.lkupIndustry.TabIndex = 18;
            this.lkupIndustry.Value = 0;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 249);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(396, 20);
            this.label8.TabIndex = 8;
            this.label8.Text = "Staff responsible for Account";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup_Account
            // 
            this.staffLookup_Account.IntValue = 0;
            this.staffLookup_Account.Location = new System.Drawing.Point(12, 269);
            this.staffLookup_Account.Name = "staffLookup_Account";
            this.staffLookup_Account.ReadOnly = false;
            this.staffLookup_Account.Size = new System.Drawing.Size(393, 20);
            this.staffLookup_Account.TabIndex = 9;
            this.staffLookup_Account.Value = 0;
            // 
            // ReceivableActivityReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 439);
            this.Controls.Add(this.staffLookup_Account);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lkupTradingChain);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lkupChannel);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.lkupIndustry);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.baseCombo_AccountActivitySelection);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.switchEdit_Display4Month);
            this.Controls.Add(this.switchEdit_Balance);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.staffLookup_Entity);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dateEdit_OpenedDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbReportOrder_ReportOrder2);
            this.Controls.Add(this.cmbReportOrder_ReportOrder);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label1);
            this.Name = "ReceivableActivityReportEdit";
            this.Text = "Receivable Activity Report";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder_ReportOrder, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder_ReportOrder2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.dateEdit_OpenedDate, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.staffLookup_Entity, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.switchEdit_Balance, 0);
            this.Controls.SetChildIndex(this.switchEdit_Display4Month, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.baseCombo_AccountActivitySelection, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.lkupIndustry, 0);
            this.Controls.SetChildIndex(this.label17, 0);
            this.Controls.SetChildIndex(this.lkupChannel, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.label19, 0);
            this.Controls.SetChildIndex(this.lkupTradingChain, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.staffLookup_Account, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private BaseCombo cmbReportOrder_ReportOrder2;
        private BaseCombo cmbReportOrder_ReportOrder;
        private System.Windows.Forms.Label label4;
        private DateEdit dateEdit_OpenedDate;
        private System.Windows.Forms.Label label5;
        private StaffLookup staffLookup_Entity;
        private SwitchEdit switchEdit_Active;
        private SwitchEdit switchEdit_Balance;
        private SwitchEdit switchEdit_Display4Month;
        private System.Windows.Forms.Label label6;
        private BaseCombo baseCombo_AccountActivitySelection;
        private System.Windows.Forms.Label label7;
        private TradingChainLookUp lkupTradingChain;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private ChannelLookup lkupChannel;
        private System.Windows.Forms.Label label17;
        private IndustryLookUp lkupIndustry;
        private System.Windows.Forms.Label label8;
        private StaffLookup staffLookup_Account;
    }
}
