namespace Veldazo
{
    partial class AccountTransactionTypeEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountTransactionTypeEdit));
            this.switchEdit_Active = new SwitchEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.nameEdit_Description = new NameEdit();
            this.upperCaseEdit_Code = new UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.switchEdit_ShowClient = new SwitchEdit();
            this.switchEdit_PostInterestPaid = new SwitchEdit();
            this.switchEdit_PostInterestCharged = new SwitchEdit();
            this.switchEdit_ReportTaxDepartmentInterest = new SwitchEdit();
            this.switchEdit_ReportTaxDepartmentWithholdTax = new SwitchEdit();
            this.baseCombo_InputType = new BaseCombo();
            this.baseCombo_Ledger = new BaseCombo();
            this.baseCombo_Analysis = new BaseCombo();
            this.baseCombo_AllocationType = new BaseCombo();
            this.generalLedgerAccountLookUp_GeneralLedgerAccount = new GeneralLedgerAccountLookUp();
            this.taxLookUp_Tax = new TaxLookUp();
            this.letterMasterLookup_CreateLetterMaster = new LetterMasterLookup();
            this.button_Audit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(579, 356);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(479, 356);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(413, 24);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(239, 20);
            this.switchEdit_Active.TabIndex = 18;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(AccountTransactionTypeDR);
            // 
            // nameEdit_Description
            // 
            this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.nameEdit_Description.Location = new System.Drawing.Point(18, 62);
            this.nameEdit_Description.Name = "nameEdit_Description";
            this.nameEdit_Description.Size = new System.Drawing.Size(369, 20);
            this.nameEdit_Description.TabIndex = 3;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(18, 24);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(139, 20);
            this.upperCaseEdit_Code.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(18, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(387, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(18, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(18, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(369, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "Input Type";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(18, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(369, 18);
            this.label4.TabIndex = 6;
            this.label4.Text = "Ledger To Post To";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(18, 160);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(369, 18);
            this.label5.TabIndex = 8;
            this.label5.Text = "Analysis To Post To";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(18, 199);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(369, 18);
            this.label6.TabIndex = 10;
            this.label6.Text = "Allocation Type";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(18, 238);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(369, 18);
            this.label7.TabIndex = 12;
            this.label7.Text = "Letter Master Communication To Create";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(18, 276);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(369, 18);
            this.label8.TabIndex = 14;
            this.label8.Text = "General Ledger Account";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(18, 314);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(369, 18);
            this.label9.TabIndex = 16;
            this.label9.Text = "Tax";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_ShowClient
            // 
            this.switchEdit_ShowClient.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ShowClient", true));
            this.switchEdit_ShowClient.Location = new System.Drawing.Point(413, 60);
            this.switchEdit_ShowClient.Name = "switchEdit_ShowClient";
            this.switchEdit_ShowClient.Size = new System.Drawing.Size(239, 20);
            this.switchEdit_ShowClient.TabIndex = 19;
            this.switchEdit_ShowClient.Text = "Show Client (When transaction amount = 0)";
            this.switchEdit_ShowClient.UseVisualStyleBackColor = true;
            // 
            // switchEdit_PostInterestPaid
            // 
            this.switchEdit_PostInterestPaid.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "PostInterestPaid", true));
            this.switchEdit_PostInterestPaid.Location = new System.Drawing.Point(413, 96);
            this.switchEdit_PostInterestPaid.Name = "switchEdit_PostInterestPaid";
            this.switchEdit_PostInterestPaid.Size = new System.Drawing.Size(239, 20);
            this.switchEdit_PostInterestPaid.TabIndex = 20;
            this.switchEdit_PostInterestPaid.Text = "Post Interest Paid";
            this.switchEdit_PostInterestPaid.UseVisualStyleBackColor = true;
            // 
            // switchEdit_PostInterestCharged
            // 
            this.switchEdit_PostInterestCharged.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "PostInterestCharged", true));
            this.switchEdit_PostInterestCharged.Location = new System.Drawing.Point(413, 132);
            this.switchEdit_PostInterestCharged.Name = "switchEdit_PostInterestCharged";
            this.switchEdit_PostInterestCharged.Size = new System.Drawing.Size(239, 20);
            this.switchEdit_PostInterestCharged.TabIndex = 21;
            this.switchEdit_PostInterestCharged.Text = "Post Interest Charged";
            this.switchEdit_PostInterestCharged.UseVisualStyleBackColor = true;
            // 
            // switchEdit_ReportTaxDepartmentInterest
            // 
            this.switchEdit_ReportTaxDepartmentInterest.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ReportTaxDepartmentInterest", true));
            this.switchEdit_ReportTaxDepartmentInterest.Location = new System.Drawing.Point(413, 168);
            this.switchEdit_ReportTaxDepartmentInterest.Name = "switchEdit_ReportTaxDepartmentInterest";
            this.switchEdit_ReportTaxDepartmentInterest.Size = new System.Drawing.Size(239, 20);
            this.switchEdit_ReportTaxDepartmentInterest.TabIndex = 22;
            this.switchEdit_ReportTaxDepartmentInterest.Text = "Report Tax Department as Interest";
            this.switchEdit_ReportTaxDepartmentInterest.UseVisualStyleBackColor = true;
            // 
            // switchEdit_ReportTaxDepartmentWithholdTax
            // 
            this.switchEdit_ReportTaxDepartmentWithholdTax.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ReportTaxDepartmentWithholdTax", true));
            this.switchEdit_ReportTaxDepartmentWithholdTax.Location = new System.Drawing.Point(413, 204);
            this.switchEdit_ReportTaxDepartmentWithholdTax.Name = "switchEdit_ReportTaxDepartmentWithholdTax";
            this.switchEdit_ReportTaxDepartmentWithholdTax.Size = new System.Drawing.Size(239, 20);
            this.switchEdit_ReportTaxDepartmentWithholdTax.TabIndex = 23;
            this.switchEdit_ReportTaxDepartmentWithholdTax.Text = "Report Tax Department as Withholding Tax";
            this.switchEdit_ReportTaxDepartmentWithholdTax.UseVisualStyleBackColor = true;
            // 
            // baseCombo_InputType
            // 
            this.baseCombo_InputType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "InputType", true));
            this.baseCombo_InputType.DataSource = null;
            this.baseCombo_InputType.DisplayMember = "";
            this.baseCombo_InputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_InputType.Location = new System.Drawing.Point(18, 100);
            this.baseCombo_InputType.Name = "baseCombo_InputType";
            this.baseCombo_InputType.ReadOnly = false;
            this.baseCombo_InputType.Size = new System.Drawing.Size(369, 21);
            this.baseCombo_InputType.TabIndex = 5;
            this.baseCombo_InputType.ValueMember = "";
            // 
            // baseCombo_Ledger
            // 
            this.baseCombo_Ledger.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "Ledger", true));
            this.baseCombo_Ledger.DataSource = null;
            this.baseCombo_Ledger.DisplayMember = "";
            this.baseCombo_Ledger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Ledger.Location = new System.Drawing.Point(18, 139);
            this.baseCombo_Ledger.Name = "baseCombo_Ledger";
            this.baseCombo_Ledger.ReadOnly = false;
            this.baseCombo_Ledger.Size = new System.Drawing.Size(369, 21);
            this.baseCombo_Ledger.TabIndex = 7;
            this.baseCombo_Ledger.ValueMember = "";
            // 
            // baseCombo_Analysis
            // 
            this.baseCombo_Analysis.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "Analysis", true));
            this.baseCombo_Analysis.DataSource = null;
            this.baseCombo_Analysis.DisplayMember = "";
            this.baseCombo_Analysis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Analysis.Location = new System.Drawing.Point(18, 178);
            this.baseCombo_Analysis.Name = "baseCombo_Analysis";
            this.baseCombo_Analysis.ReadOnly = false;
            this.baseCombo_Analysis.Size = new System.Drawing.Size(369, 21);
            this.baseCombo_Analysis.TabIndex = 9;
            this.baseCombo_Analysis.ValueMember = "";
            // 
            // baseCombo_AllocationType
            // 
            this.baseCombo_AllocationType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "AllocationType", true));
            this.baseCombo_AllocationType.DataSource = null;
            this.baseCombo_AllocationType.DisplayMember = "";
            this.baseCombo_AllocationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_AllocationType.Location = new System.Drawing.Point(18, 217);
            this.baseCombo_AllocationType.Name = "baseCombo_AllocationType";
            this.baseCombo_AllocationType.ReadOnly = false;
            this.baseCombo_AllocationType.Size = new System.Drawing.Size(369, 21);
            this.baseCombo_AllocationType.TabIndex = 11;
            this.baseCombo_AllocationType.ValueMember = "";
            // 
            // generalLedgerAccountLookUp_GeneralLedgerAccount
            // 
            this.generalLedgerAccountLookUp_GeneralLedgerAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "GeneralLedgerAccount", true));
            this.generalLedgerAccountLookUp_GeneralLedgerAccount.IntValue = ((int)(0));
            this.generalLedgerAccountLookUp_GeneralLedgerAccount.Location = new System.Drawing.Point(18, 294);
            this.generalLedgerAccountLookUp_GeneralLedgerAccount.Name = "generalLedgerAccountLookUp_GeneralLedgerAccount";
            this.generalLedgerAccountLookUp_GeneralLedgerAccount.ReadOnly = false;
            this.generalLedgerAccountLookUp_GeneralLedgerAccount.Size = new System.Drawing.Size(369, 20);
            this.generalLedgerAccountLookUp_GeneralLedgerAccount.TabIndex = 15;
            this.generalLedgerAccountLookUp_GeneralLedgerAccount.Value = 0;
            // 
            // taxLookUp_Tax
            // 
            this.taxLookUp_Tax.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Tax", true));
            this.taxLookUp_Tax.IntValue = ((int)(0));
            this.taxLookUp_Tax.Location = new System.Drawing.Point(18, 332);
            this.taxLookUp_Tax.Name = "taxLookUp_Tax";
            this.taxLookUp_Tax.ReadOnly = false;
            this.taxLookUp_Tax.Size = new System.Drawing.Size(369, 20);
            this.taxLookUp_Tax.TabIndex = 17;
            this.taxLookUp_Tax.Value = 0;
            // 
            // letterMasterLookup_CreateLetterMaster
            // 
            this.letterMasterLookup_CreateLetterMaster.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "CreateLetterMaster", true));
            this.letterMasterLookup_CreateLetterMaster.IntValue = ((int)(0));
            this.letterMasterLookup_CreateLetterMaster.Location = new System.Drawing.Point(18, 256);
            this.letterMasterLookup_CreateLetterMaster.Name = "letterMasterLookup_CreateLetterMaster";
            this.letterMasterLookup_CreateLetterMaster.ReadOnly = false;
            this.letterMasterLookup_CreateLetterMaster.Size = new System.Drawing.Size(369, 20);
            this.letterMasterLookup_CreateLetterMaster.TabIndex = 13;
            this.letterMasterLookup_CreateLetterMaster.Value = 0;
            // 
            // button_Audit
            // 
            this.button_Audit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Audit.Location = new System.Drawing.Point(377, 356);
            this.button_Audit.Name = "button_Audit";
            this.button_Audit.Size = new System.Drawing.Size(100, 22);
            this.button_Audit.TabIndex = 99;
            this.button_Audit.Text = "Audit";
            this.button_Audit.UseVisualStyleBackColor = true;
            this.button_Audit.Click += new System.EventHandler(this.button_Audit_Click);
            // 
            // AccountTransactionTypeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 403);
            this.Controls.Add(this.button_Audit);
            this.Controls.Add(this.letterMasterLookup_CreateLetterMaster);
            this.Controls.Add(this.taxLookUp_Tax);
            this.Controls.Add(this.generalLedgerAccountLookUp_GeneralLedgerAccount);
            this.Controls.Add(this.baseCombo_AllocationType);
            this.Controls.Add(this.baseCombo_Analysis);
            this.Controls.Add(this.baseCombo_Ledger);
            this.Controls.Add(this.baseCombo_InputType);
            this.Controls.Add(this.switchEdit_ReportTaxDepartmentWithholdTax);
            this.Controls.Add(this.switchEdit_ReportTaxDepartmentInterest);
            this.Controls.Add(this.switchEdit_PostInterestCharged);
            this.Controls.Add(this.switchEdit_PostInterestPaid);
            this.Controls.Add(this.switchEdit_ShowClient);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.nameEdit_Description);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "AccountTransactionTypeEdit";
            this.Text = "Account Transaction Type";
            this.Load += new System.EventHandler(this.AccountTransactionTypeEdit_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.nameEdit_Description, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.switchEdit_ShowClient, 0);
            this.Controls.SetChildIndex(this.switchEdit_PostInterestPaid, 0);
            this.Controls.SetChildIndex(this.switchEdit_PostInterestCharged, 0);
            this.Controls.SetChildIndex(this.switchEdit_ReportTaxDepartmentInterest, 0);
            this.Controls.SetChildIndex(this.switchEdit_ReportTaxDepartmentWithholdTax, 0);
            this.Controls.SetChildIndex(this.baseCombo_InputType, 0);
            this.Controls.SetChildIndex(this.baseCombo_Ledger, 0);
            this.Controls.SetChildIndex(this.baseCombo_Analysis, 0);
            this.Controls.SetChildIndex(this.baseCombo_AllocationType, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp_GeneralLedgerAccount, 0);
            this.Controls.SetChildIndex(this.taxLookUp_Tax, 0);
            this.Controls.SetChildIndex(this.letterMasterLookup_CreateLetterMaster, 0);
            this.Controls.SetChildIndex(this.button_Audit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SwitchEdit switchEdit_Active;
        private NameEdit nameEdit_Description;
        private UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private SwitchEdit switchEdit_ShowClient;
        private SwitchEdit switchEdit_PostInterestPaid;
        private SwitchEdit switchEdit_PostInterestCharged;
        private SwitchEdit switchEdit_ReportTaxDepartmentInterest;
        private SwitchEdit switchEdit_ReportTaxDepartmentWithholdTax;
        private BaseCombo baseCombo_InputType;
        private BaseCombo baseCombo_Ledger;
        private BaseCombo baseCombo_Analysis;
        private BaseCombo baseCombo_AllocationType;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp_GeneralLedgerAccount;
        private TaxLookUp taxLookUp_Tax;
        private LetterMasterLookup letterMasterLookup_CreateLetterMaster;
        private System.Windows.Forms.Button button_Audit;
    }
}
